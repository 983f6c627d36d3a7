using System;
using System.Data;
using System.IO;
using Advantage.Data.Provider;

namespace MIS.Tests
{
    /// <summary>
    /// A new club database in a temporary folder, made the way MISInit.NewDataBaseScript makes
    /// one: CREATE DATABASE "MIS.add" on a connection to the folder, then every DBScript row of
    /// 006_MIS/src/NewDB.xml in order. Dispose removes the folder.
    /// Use: using (var db = new TestDatabase()) { var dl = new MISLib.DataLayer(db.ConnectionString); ... }
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        /// <summary>The folder that holds MIS.add.</summary>
        public string Folder { get; }

        /// <summary>The database file, MIS.add.</summary>
        public string FilePath { get; }

        /// <summary>The connection string MISInit opens the database with, less the password.</summary>
        public string ConnectionString { get; }

        public TestDatabase()
        {
            Folder = Path.Combine(Path.GetTempPath(), "MIS.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            FilePath = Path.Combine(Folder, "MIS.add");
            ConnectionString = "Data Source=" + FilePath + "; User ID = AdsSys; TableType = ADT; ServerType = LOCAL;TrimTrailingSpaces=true;";

            using (AdsConnection folderConn = new AdsConnection("Data Source = " + Folder + "; User ID = AdsSys;TableType = ADT; ServerType = LOCAL"))
            {
                folderConn.Open();
                using (AdsCommand create = new AdsCommand("CREATE DATABASE " + '"' + "MIS.add" + '"' + "ENCRYPT False", folderConn))
                    create.ExecuteNonQuery();
            }

            DataSet scripts = new DataSet();
            scripts.ReadXml(SourcePath("006_MIS", "src", "NewDB.xml"));
            using (AdsConnection conn = Open())
            {
                foreach (DataRow row in scripts.Tables[0].Rows)
                {
                    string sql = row["DBScript"].ToString().Replace("!=", "<>");
                    try
                    {
                        using (AdsCommand cmd = new AdsCommand(sql, conn))
                            cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        throw new InvalidOperationException("NewDB.xml statement failed: " + e.Message + Environment.NewLine + sql, e);
                    }
                }
            }
        }

        /// <summary>An open connection to the database; the caller closes it.</summary>
        public AdsConnection Open()
        {
            AdsConnection conn = new AdsConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>Runs SQL with its values given as name, value pairs; returns the new autoinc key.</summary>
        public int Execute(string sql, params object[] nameValues)
        {
            using (AdsConnection conn = Open())
            using (AdsCommand cmd = new AdsCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.Add(new AdsParameter((string)nameValues[i], nameValues[i + 1]));
                cmd.ExecuteNonQuery();
                return cmd.LastAutoinc;
            }
        }

        /// <summary>A file of the source tree, found by walking up from the test assembly's folder.</summary>
        public static string SourcePath(params string[] parts)
        {
            string relative = Path.Combine(parts);
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string candidate = Path.Combine(dir.FullName, relative);
                if (File.Exists(candidate))
                    return candidate;
            }
            throw new FileNotFoundException("Not found above the test assembly: " + relative);
        }

        public void Dispose()
        {
            AdsConnection.FlushConnectionPool();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
