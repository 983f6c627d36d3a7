// Part of the stand-in for the Advantage Database Server .NET provider: what the SQL rewriting
// needs to know of a database's tables (its text columns and AutoInc keys), read from SQLite's
// own catalogue, and the data dictionary version kept in the database file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Advantage.Data.Provider
{
    internal sealed class AdsSchema
    {
        public const string DictionaryTable = "ads_dictionary";
        public const string DictionaryDdl = "CREATE TABLE ads_dictionary (VersionMajor INTEGER, VersionMinor INTEGER); INSERT INTO ads_dictionary VALUES (0, 0);";

        private static readonly ConcurrentDictionary<string, AdsSchema> Loaded = new ConcurrentDictionary<string, AdsSchema>();
        private static readonly AdsSchema Empty = new AdsSchema(-1);

        private readonly long version;

        /// <summary>Each table's columns in order.</summary>
        public readonly Dictionary<string, List<string>> Columns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Each table's AutoInc column.</summary>
        public readonly Dictionary<string, string> Autoinc = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The names of the columns that are text (Char, CIChar, Memo) in every table that has them.</summary>
        public readonly HashSet<string> TextColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The SQL already rewritten against this schema.</summary>
        public readonly ConcurrentDictionary<string, List<AdsStatement>> Translations = new ConcurrentDictionary<string, List<AdsStatement>>();

        private AdsSchema(long version)
        {
            this.version = version;
        }

        /// <summary>The schema of the connection's database, read again whenever SQLite's schema version moves.</summary>
        public static AdsSchema Of(AdsConnection connection)
        {
            if (connection.Inner == null)
                return Empty;
            long version = Scalar(connection.Inner, "PRAGMA schema_version");
            AdsSchema schema;
            if (Loaded.TryGetValue(connection.FilePath, out schema) && schema.version == version)
                return schema;
            schema = Read(connection.Inner, version);
            Loaded[connection.FilePath] = schema;
            return schema;
        }

        private static AdsSchema Read(SqliteConnection conn, long version)
        {
            AdsSchema schema = new AdsSchema(version);
            HashSet<string> other = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            List<string> tables = new List<string>();
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        tables.Add(r.GetString(0));
            }
            foreach (string table in tables)
            {
                List<string> columns = new List<string>();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA table_info(\"" + table + "\")";
                    using (SqliteDataReader r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            string name = Convert.ToString(r["name"]);
                            string type = Convert.ToString(r["type"]).ToUpperInvariant();
                            columns.Add(name);
                            if (Convert.ToInt32(r["pk"]) == 1 && type == "INTEGER")
                                schema.Autoinc[table] = name;
                            if (type.Contains("CHAR") || type.StartsWith("MEMO") || type.StartsWith("NMEMO"))
                                schema.TextColumns.Add(name);
                            else
                                other.Add(name);
                        }
                }
                schema.Columns[table] = columns;
            }
            schema.TextColumns.ExceptWith(other);
            return schema;
        }

        private static long Scalar(SqliteConnection conn, string sql)
        {
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }
    }
}
