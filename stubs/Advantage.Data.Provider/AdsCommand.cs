// Stand-in for Advantage.Data.Provider.AdsCommand (Advantage Database Server .NET provider).
// Its Advantage SQL is rewritten into SQLite's (AdsSql) and run statement by statement on the
// SQLite connection behind the AdsConnection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Advantage.Data.Provider
{
    public sealed class AdsCommand : DbCommand
    {
        private readonly AdsParameterCollection parameters = new AdsParameterCollection();
        private string commandText = "";
        private AdsConnection connection;
        private AdsTransaction transaction;
        private int lastAutoinc;

        public AdsCommand()
        {
            this.CommandTimeout = 30;
            this.CommandType = CommandType.Text;
            this.UpdatedRowSource = UpdateRowSource.None;
        }

        public AdsCommand(string commandText) : this()
        {
            this.CommandText = commandText;
        }

        public AdsCommand(string commandText, AdsConnection connection) : this(commandText)
        {
            this.Connection = connection;
        }

        public AdsCommand(string commandText, AdsConnection connection, AdsTransaction transaction)
            : this(commandText, connection)
        {
            this.Transaction = transaction;
        }

        public override string CommandText
        {
            get { return this.commandText; }
            set { this.commandText = value ?? ""; }
        }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        [DefaultValue(true)]
        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new AdsConnection Connection
        {
            get { return this.connection; }
            set { this.connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
            set { this.connection = (AdsConnection)value; }
        }

        public new AdsTransaction Transaction
        {
            get { return this.transaction; }
            set { this.transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return this.transaction; }
            set { this.transaction = (AdsTransaction)value; }
        }

        public new AdsParameterCollection Parameters
        {
            get { return this.parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.parameters; }
        }

        /// <summary>The AutoInc value of the last row inserted by this command.</summary>
        public int LastAutoinc
        {
            get { return this.lastAutoinc; }
        }

        public new AdsParameter CreateParameter()
        {
            return new AdsParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        /// <summary>
        /// Cancel does nothing in this stub, so a statement that is running goes on to its end; the
        /// Advantage provider's Cancel, following the DbCommand contract, attempts to stop a
        /// command that is running.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub, and each run binds its SQL afresh; the Advantage
        /// provider prepares the statement on the server for repeated runs.
        /// </summary>
        public override void Prepare()
        {
        }

        public override int ExecuteNonQuery()
        {
            int count = 0;
            foreach (AdsStatement statement in Statements())
                count += Run(statement, c => c.ExecuteNonQuery());
            return count;
        }

        public override object ExecuteScalar()
        {
            using (AdsDataReader reader = ExecuteReader())
            {
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
            }
        }

        public new AdsDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new AdsDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (AdsDataReader)ExecuteDbDataReader(behavior);
        }

        public AdsExtendedReader ExecuteExtendedReader()
        {
            return (AdsExtendedReader)Execute(CommandBehavior.Default, true);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Execute(behavior, false);
        }

        /// <summary>Runs every statement but the last; the last one gives the reader.</summary>
        private AdsDataReader Execute(CommandBehavior behavior, bool extended)
        {
            List<AdsStatement> statements = Statements();
            int affected = 0;
            for (int i = 0; i < statements.Count - 1; i++)
                affected += Run(statements[i], c => c.ExecuteNonQuery());
            AdsStatement last = statements[statements.Count - 1];
            if (last.CreateDatabase != null)
            {
                Run<int>(last, null);
                return new AdsDataReader(this, null, null, affected, behavior);
            }
            SqliteCommand command = Bind(last);
            try
            {
                SqliteDataReader inner = command.ExecuteReader();
                NoteAutoinc(last);
                if (extended)
                    return new AdsExtendedReader(this, command, inner, affected, behavior, last);
                return new AdsDataReader(this, command, inner, affected, behavior);
            }
            catch (SqliteException e)
            {
                command.Dispose();
                throw Fault(e, last);
            }
        }

        /// <summary>The count of rows that the last statement of the command selects.</summary>
        internal int CountRows(AdsStatement statement)
        {
            AdsStatement count = new AdsStatement("SELECT COUNT(*) FROM (" + statement.Text + ")", statement.ParameterKeys);
            return Run(count, c => Convert.ToInt32(c.ExecuteScalar()));
        }

        private T Run<T>(AdsStatement statement, Func<SqliteCommand, T> action)
        {
            if (statement.CreateDatabase != null)
            {
                Open().CreateDatabase(statement.CreateDatabase);
                return default(T);
            }
            using (SqliteCommand command = Bind(statement))
            {
                try
                {
                    T result = action(command);
                    NoteAutoinc(statement);
                    return result;
                }
                catch (SqliteException e)
                {
                    throw Fault(e, statement);
                }
            }
        }

        private AdsConnection Open()
        {
            if (this.connection == null || this.connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command's connection is not open.");
            return this.connection;
        }

        private List<AdsStatement> Statements()
        {
            AdsConnection conn = Open();
            List<AdsStatement> statements = AdsSql.Translate(this.commandText, conn);
            if (statements.Count == 0)
                throw new AdsException("The command holds no statement.");
            return statements;
        }

        private SqliteCommand Bind(AdsStatement statement)
        {
            AdsConnection conn = Open();
            if (conn.Inner == null)
                throw new AdsException("The connection is open on a folder, not on a database.");
            SqliteCommand command = conn.Inner.CreateCommand();
            command.CommandText = statement.Text;
            command.CommandTimeout = this.CommandTimeout;
            if (conn.ActiveTransaction != null)
                command.Transaction = conn.ActiveTransaction.Inner;
            foreach (string key in statement.ParameterKeys)
            {
                int i = this.parameters.IndexOf(key);
                if (i < 0)
                    throw new AdsException("The command has no parameter named " + key + ".");
                command.Parameters.Add(new SqliteParameter(":" + key, ToSqlite(this.parameters[i])));
            }
            return command;
        }

        private void NoteAutoinc(AdsStatement statement)
        {
            if (!statement.IsInsert)
                return;
            using (SqliteCommand command = this.connection.Inner.CreateCommand())
            {
                command.CommandText = "SELECT last_insert_rowid()";
                this.lastAutoinc = Convert.ToInt32(command.ExecuteScalar());
            }
        }

        private static AdsException Fault(SqliteException e, AdsStatement statement)
        {
            return new AdsException(e.Message + " (SQL: " + statement.Text + ")", (int)e.ErrorCode, e);
        }

        /// <summary>
        /// A parameter's value as it is stored: dates as text 'yyyy-MM-dd HH:mm:ss' (a DbType.Date
        /// parameter gives the date alone at midnight), times as 'HH:mm:ss', Logical as 1 or 0,
        /// decimals as doubles, enums as their numbers, numbers and dates given as text as
        /// numbers and dates (blank text as NULL).
        /// </summary>
        internal static object ToSqlite(AdsParameter p)
        {
            object v = p.Value;
            if (v == null || v == DBNull.Value)
                return DBNull.Value;
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                if (p.TypeSet && p.DbType == DbType.Time)
                    return d.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                if (p.TypeSet && p.DbType == DbType.Date)
                    d = d.Date;
                return AdsSql.FormatTimestamp(d);
            }
            if (v is TimeSpan)
                return new DateTime(((TimeSpan)v).Ticks % TimeSpan.TicksPerDay).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is bool)
                return (bool)v ? 1L : 0L;
            if (v is decimal)
                return (double)(decimal)v;
            if (v is Enum)
                return Convert.ToInt64(v);
            if (v is string && p.TypeSet)
            {
                string s = (string)v;
                double number;
                switch (p.DbType)
                {
                    case DbType.Int16:
                    case DbType.Int32:
                    case DbType.Int64:
                    case DbType.Double:
                    case DbType.Decimal:
                    case DbType.Currency:
                    case DbType.Single:
                        if (s.Trim() == "")
                            return DBNull.Value;
                        if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                            return number == Math.Floor(number) && Math.Abs(number) < long.MaxValue ? (object)(long)number : number;
                        break;
                    case DbType.Date:
                    case DbType.DateTime:
                        if (s.Trim() == "")
                            return DBNull.Value;
                        DateTime date;
                        if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                            return AdsSql.FormatTimestamp(p.DbType == DbType.Date ? date.Date : date);
                        break;
                }
            }
            return v;
        }
    }
}
