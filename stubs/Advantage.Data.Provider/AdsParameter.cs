// Stand-in for Advantage.Data.Provider.AdsParameter and AdsParameterCollection (Advantage
// Database Server .NET provider): named parameters, bound to the SQLite statement by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Advantage.Data.Provider
{
    public sealed class AdsParameter : DbParameter
    {
        private string name = "";
        private string sourceColumn = "";
        private DbType dbType = DbType.String;
        private bool typeSet;
        private object value;

        public AdsParameter()
        {
            this.Direction = ParameterDirection.Input;
            this.SourceVersion = DataRowVersion.Current;
        }

        public AdsParameter(string parameterName, object value) : this()
        {
            this.ParameterName = parameterName;
            this.Value = value;
        }

        public AdsParameter(string parameterName, DbType dbType, int size) : this()
        {
            this.ParameterName = parameterName;
            this.DbType = dbType;
            this.Size = size;
        }

        public AdsParameter(string parameterName, DbType dbType, int size, string sourceColumn)
            : this(parameterName, dbType, size)
        {
            this.SourceColumn = sourceColumn;
        }

        public AdsParameter(string parameterName, DbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            this.Direction = direction;
            this.IsNullable = isNullable;
            this.Precision = precision;
            this.Scale = scale;
            this.SourceVersion = sourceVersion;
            this.Value = value;
        }

        public override DbType DbType
        {
            get { return this.dbType; }
            set { this.dbType = value; this.typeSet = true; }
        }

        /// <summary>True when the type was given, false when it is only the default.</summary>
        internal bool TypeSet
        {
            get { return this.typeSet; }
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return this.name; }
            set { this.name = value ?? ""; }
        }

        /// <summary>The name without a leading @ or : and in lower case, as parameters are looked up.</summary>
        internal string Key
        {
            get { return KeyOf(this.name); }
        }

        internal static string KeyOf(string name)
        {
            return name.TrimStart('@', ':').ToLowerInvariant();
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return this.sourceColumn; }
            set { this.sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public override void ResetDbType()
        {
            this.dbType = DbType.String;
            this.typeSet = false;
        }
    }

    public sealed class AdsParameterCollection : DbParameterCollection
    {
        private readonly List<AdsParameter> items = new List<AdsParameter>();

        public new AdsParameter this[int index]
        {
            get { return this.items[index]; }
            set { this.items[index] = value; }
        }

        public new AdsParameter this[string parameterName]
        {
            get
            {
                int i = IndexOf(parameterName);
                if (i < 0)
                    throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
                return this.items[i];
            }
            set { this.items[IndexOf(parameterName)] = value; }
        }

        public AdsParameter Add(AdsParameter parameter)
        {
            this.items.Add(parameter);
            return parameter;
        }

        public AdsParameter Add(string parameterName, object value)
        {
            return Add(new AdsParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            this.items.Add((AdsParameter)value);
            return this.items.Count - 1;
        }

        public void AddRange(AdsParameter[] values)
        {
            this.items.AddRange(values);
        }

        public override void AddRange(Array values)
        {
            foreach (object o in values)
                Add(o);
        }

        public override void Clear()
        {
            this.items.Clear();
        }

        public override bool Contains(object value)
        {
            return this.items.Contains(value as AdsParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)this.items).CopyTo(array, index);
        }

        public override int Count
        {
            get { return this.items.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return this.items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return this[parameterName];
        }

        /// <summary>Finds a parameter by name without regard to case or a leading @ or :.</summary>
        public override int IndexOf(string parameterName)
        {
            string key = AdsParameter.KeyOf(parameterName ?? "");
            return this.items.FindIndex(p => p.Key == key);
        }

        public override int IndexOf(object value)
        {
            return this.items.IndexOf(value as AdsParameter);
        }

        public override void Insert(int index, object value)
        {
            this.items.Insert(index, (AdsParameter)value);
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public override void Remove(object value)
        {
            this.items.Remove((AdsParameter)value);
        }

        public override void RemoveAt(int index)
        {
            this.items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            this.items.RemoveAt(IndexOf(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            this.items[index] = (AdsParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            this.items[IndexOf(parameterName)] = (AdsParameter)value;
        }

        public override object SyncRoot
        {
            get { return this.items; }
        }
    }
}
