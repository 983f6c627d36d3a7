// Stand-in for Advantage.Data.Provider.AdsConnection (Advantage Database Server .NET provider).
// The connection string's Data Source names the database file (MIS.add), which here is a SQLite
// database; a Data Source naming a folder opens no file and only takes CREATE DATABASE. Every
// AdsConnection open on a file shares one SQLite connection, so that work done through one
// connection never waits on a lock that another connection of the same program holds.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Advantage.Data.Provider
{
    public sealed class AdsConnection : DbConnection
    {
        private string connectionString = "";
        private ConnectionState state = ConnectionState.Closed;
        private static readonly Dictionary<string, Shared> Files = new Dictionary<string, Shared>();
        private Shared shared;

        /// <summary>The SQLite connection to one database file and the AdsConnections open on it.</summary>
        private sealed class Shared
        {
            public string Path;
            public SqliteConnection Connection;
            public int Users;
            public AdsTransaction Transaction;
        }

        internal SqliteConnection Inner
        {
            get { return this.shared == null ? null : this.shared.Connection; }
        }

        /// <summary>The transaction open on the database file, which every command on it takes part in.</summary>
        internal AdsTransaction ActiveTransaction
        {
            get { return this.shared == null ? null : this.shared.Transaction; }
            set { this.shared.Transaction = value; }
        }

        /// <summary>The full path of the open database file.</summary>
        internal string FilePath
        {
            get { return this.shared.Path; }
        }

        public AdsConnection()
        {
        }

        public AdsConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return this.connectionString; }
            set { this.connectionString = value ?? ""; }
        }

        /// <summary>The Data Source of the connection string as a path of this system.</summary>
        public override string DataSource
        {
            get
            {
                string path = Setting("Data Source") ?? "";
                return path.Replace('\\', '/');
            }
        }

        public override string Database
        {
            get { return Path.GetFileNameWithoutExtension(this.DataSource); }
        }

        public override string ServerVersion
        {
            get { return SqliteConnection.SQLiteVersion; }
        }

        public override ConnectionState State
        {
            get { return this.state; }
        }

        /// <summary>TrimTrailingSpaces=true in the connection string: Char values are read without trailing blanks.</summary>
        internal bool TrimTrailingSpaces
        {
            get { return string.Equals(Setting("TrimTrailingSpaces"), "true", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>The folder named by a Data Source that is a folder, where CREATE DATABASE makes its file.</summary>
        internal string Folder;

        public int DDVersionMajor
        {
            get { return DictionaryVersion("VersionMajor"); }
        }

        public int DDVersionMinor
        {
            get { return DictionaryVersion("VersionMinor"); }
        }

        /// <summary>Closes the pooled database handles, so the files can be copied or replaced.</summary>
        public static void FlushConnectionPool()
        {
            // A file's SQLite connection is closed with the last AdsConnection on it; SQLite's
            // own pool is all that can still hold one.
            SqliteConnection.ClearAllPools();
        }

        public override void Open()
        {
            if (this.state == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string path = this.DataSource.Trim();
            if (path == "")
                throw new AdsException("The connection string names no Data Source.");
            if (Directory.Exists(path))
            {
                this.Folder = path;
            }
            else
            {
                if (!File.Exists(path))
                    throw new AdsException("The database " + path + " does not exist.", 14, null);
                path = Path.GetFullPath(path);
                lock (Files)
                {
                    if (!Files.TryGetValue(path, out this.shared))
                    {
                        this.shared = new Shared { Path = path, Connection = OpenFile(path) };
                        Files[path] = this.shared;
                    }
                    this.shared.Users++;
                }
            }
            this.state = ConnectionState.Open;
        }

        internal static SqliteConnection OpenFile(string path)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
            try
            {
                conn.Open();
            }
            catch (SqliteException e)
            {
                throw new AdsException(e.Message, (int)e.ErrorCode, e);
            }
            return conn;
        }

        public override void Close()
        {
            if (this.ActiveTransaction != null && this.ActiveTransaction.Connection == this)
                this.ActiveTransaction.Dispose();
            if (this.shared != null)
            {
                lock (Files)
                {
                    if (--this.shared.Users == 0)
                    {
                        this.shared.Connection.Dispose();
                        Files.Remove(this.shared.Path);
                    }
                }
                this.shared = null;
            }
            this.Folder = null;
            this.state = ConnectionState.Closed;
        }

        public new AdsTransaction BeginTransaction()
        {
            return (AdsTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (this.Inner == null)
                throw new InvalidOperationException("The connection is not open on a database.");
            if (this.ActiveTransaction != null)
                throw new AdsException("A transaction is already open on the database.");
            this.ActiveTransaction = new AdsTransaction(this, isolationLevel);
            return this.ActiveTransaction;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new AdsCommand CreateCommand()
        {
            return new AdsCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        /// <summary>Makes the database file named in the folder this connection is open on.</summary>
        internal void CreateDatabase(string fileName)
        {
            if (this.Folder == null)
                throw new AdsException("CREATE DATABASE needs a connection to a folder.");
            string path = Path.Combine(this.Folder, fileName.Replace('\\', '/'));
            if (File.Exists(path))
                throw new AdsException("The database " + path + " already exists.");
            SqliteConnection.CreateFile(path);
            using (SqliteConnection conn = OpenFile(path))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = AdsSchema.DictionaryDdl;
                cmd.ExecuteNonQuery();
            }
        }

        private int DictionaryVersion(string column)
        {
            if (this.Inner == null)
                throw new InvalidOperationException("The connection is not open on a database.");
            using (SqliteCommand cmd = this.Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT " + column + " FROM " + AdsSchema.DictionaryTable;
                object v = cmd.ExecuteScalar();
                return v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v);
            }
        }

        private string Setting(string key)
        {
            foreach (string part in this.connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim();
            }
            return null;
        }
    }
}
