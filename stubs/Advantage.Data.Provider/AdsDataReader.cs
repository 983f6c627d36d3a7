// Stand-in for Advantage.Data.Provider.AdsDataReader and AdsExtendedReader (Advantage Database
// Server .NET provider). Reads SQLite rows and gives each column as the .NET type of its
// Advantage type: Integer as int, ShortInt as short, Logical as bool, Date/Time/Timestamp as
// DateTime, Money as decimal, Double as double, Blob as byte[], Char without trailing blanks
// when the connection asks for TrimTrailingSpaces. Computed columns keep the type of their
// first value (whole numbers as int, text holding a date as DateTime).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Advantage.Data.Provider
{
    public class AdsDataReader : DbDataReader
    {
        private readonly AdsCommand owner;
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;
        private readonly int affectedBefore;
        private readonly CommandBehavior behavior;
        private readonly bool trim;
        private Type[] types;
        private bool firstPending;
        private bool hasRow;
        private bool closed;

        internal AdsDataReader(AdsCommand owner, SqliteCommand command, SqliteDataReader inner, int affectedBefore, CommandBehavior behavior)
        {
            this.owner = owner;
            this.command = command;
            this.inner = inner;
            this.affectedBefore = affectedBefore;
            this.behavior = behavior;
            this.trim = owner.Connection != null && owner.Connection.TrimTrailingSpaces;
            // The first row is read ahead, so that computed columns can be typed by their value
            // before the caller reads (DataAdapter.Fill asks the types first).
            if (inner != null && inner.FieldCount > 0)
            {
                this.hasRow = inner.Read();
                this.firstPending = true;
            }
        }

        public override bool Read()
        {
            if (this.inner == null)
                return false;
            if (this.firstPending)
            {
                this.firstPending = false;
                return this.hasRow;
            }
            return this.hasRow = this.hasRow && this.inner.Read();
        }

        public override bool NextResult()
        {
            return false;
        }

        public override int FieldCount
        {
            get { return this.inner == null ? 0 : this.inner.FieldCount; }
        }

        public override int VisibleFieldCount
        {
            get { return this.FieldCount; }
        }

        public override bool HasRows
        {
            // HasRows turns false once Read has passed the last row. An ADO.NET data reader's
            // HasRows keeps saying whether the result had any rows at all.
            get { return this.hasRow; }
        }

        public override bool IsClosed
        {
            get { return this.closed; }
        }

        public override int RecordsAffected
        {
            get { return this.affectedBefore + (this.inner == null ? 0 : Math.Max(0, this.inner.RecordsAffected)); }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override string GetName(int ordinal)
        {
            return this.inner.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < this.FieldCount; i++)
                if (this.inner.GetName(i) == name)
                    return i;
            for (int i = 0; i < this.FieldCount; i++)
                if (string.Equals(this.inner.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException("No column named " + name + ".");
        }

        public override string GetDataTypeName(int ordinal)
        {
            return this.inner.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            if (this.types == null)
            {
                this.types = new Type[this.FieldCount];
                for (int i = 0; i < this.types.Length; i++)
                    this.types[i] = TypeOf(i);
            }
            return this.types[ordinal];
        }

        /// <summary>The .NET type of a column: by its declared Advantage type, else by its first value.</summary>
        private Type TypeOf(int i)
        {
            string declared = this.inner.GetDataTypeName(i).ToUpperInvariant();
            if (declared.StartsWith("INTEGER") || declared.StartsWith("AUTOINC"))
                return typeof(int);
            if (declared.StartsWith("SHORTINT"))
                return typeof(short);
            if (declared != "")
                return this.inner.GetFieldType(i);
            object first = this.hasRow ? this.inner.GetValue(i) : DBNull.Value;
            if (first is long)
                return (long)first >= int.MinValue && (long)first <= int.MaxValue ? typeof(int) : typeof(long);
            if (first is string)
                return AdsSql.ParseTimestamp((string)first) != null ? typeof(DateTime) : typeof(string);
            // With no rows, a column with no declared type is typed object. The Advantage provider
            // takes a column's type from the result's metadata, not from a value.
            return first == DBNull.Value ? typeof(object) : first.GetType();
        }

        public override object GetValue(int ordinal)
        {
            if (this.firstPending || !this.hasRow)
                throw new InvalidOperationException("No current row.");
            object value = this.inner.GetValue(ordinal);
            if (value == DBNull.Value || value == null)
                return DBNull.Value;
            Type type = GetFieldType(ordinal);
            if (value is string)
            {
                string s = (string)value;
                if (type == typeof(DateTime))
                {
                    DateTime? d = AdsSql.ParseTimestamp(s);
                    return d.HasValue ? (object)d.Value : s;
                }
                return this.trim ? s.TrimEnd(' ') : s;
            }
            if (type == typeof(object) || type == value.GetType())
                return value;
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, this.FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal)
        {
            return GetValue(ordinal) == DBNull.Value;
        }

        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(GetValue(ordinal));
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = (byte[])GetValue(ordinal);
            if (buffer == null)
                return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override char GetChar(int ordinal)
        {
            return GetString(ordinal)[0];
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null)
                return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override Guid GetGuid(int ordinal)
        {
            return new Guid(GetString(ordinal));
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override string GetString(int ordinal)
        {
            return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this, (this.behavior & CommandBehavior.CloseConnection) != 0);
        }

        /// <summary>The columns' names and types, as DataTable.Load and DbDataAdapter read them.</summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("ColumnSize", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            schema.Columns.Add("IsKey", typeof(bool));
            schema.Columns.Add("IsUnique", typeof(bool));
            schema.Columns.Add("IsAutoIncrement", typeof(bool));
            schema.Columns.Add("IsReadOnly", typeof(bool));
            schema.Columns.Add("IsLong", typeof(bool));
            for (int i = 0; i < this.FieldCount; i++)
                schema.Rows.Add(GetName(i), i, -1, GetFieldType(i), true, false, false, false, false, false);
            return schema;
        }

        public override void Close()
        {
            if (this.closed)
                return;
            this.closed = true;
            if (this.inner != null)
                this.inner.Close();
            if (this.command != null)
                this.command.Dispose();
            if ((this.behavior & CommandBehavior.CloseConnection) != 0 && this.owner.Connection != null)
                this.owner.Connection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>A reader that can also count the rows its statement selects.</summary>
    public class AdsExtendedReader : AdsDataReader
    {
        private readonly AdsCommand owner;
        private readonly AdsStatement statement;

        public enum FilterOption
        {
            RespectScopes
        }

        internal AdsExtendedReader(AdsCommand owner, SqliteCommand command, SqliteDataReader inner, int affectedBefore, CommandBehavior behavior, AdsStatement statement)
            : base(owner, command, inner, affectedBefore, behavior)
        {
            this.owner = owner;
            this.statement = statement;
        }

        /// <summary>The number of rows the reader's statement selects (a SQL statement has no filter or scope of its own).</summary>
        public int GetRecordCount(FilterOption option)
        {
            return this.owner.CountRows(this.statement);
        }
    }
}
