/*
 * Gives tests a DataSet over a fresh test database, plus helpers around one open connection. The
 * constructor opens that connection. Adapter fills a table into DS and builds its insert, update
 * and delete SQL from the table's own columns. Execute, Scalar and Query run SQL with positional
 * parameters. AnswerMessageBoxes polls for open message boxes, answers them and records their text
 * in Said. Dispose closes the connection before disposing the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Advantage.Data.Provider;

namespace MIS.Tests
{
    /// <summary>
    /// DSMain as frmMain hands it to the set-up lists, on a new database (TestDatabase): each table
    /// filled by an adapter whose insert, update and delete commands are made from the table's
    /// columns, a new row's key read back with LASTAUTOINC as frmMain.UpdateIdentity does.
    /// </summary>
    public sealed class MainData : IDisposable
    {
        public readonly TestDatabase Db = new TestDatabase();
        public readonly AdsConnection Conn;
        public readonly DataSet DS = new DataSet();

        public MainData()
        {
            // Every command this class builds runs on this one connection, which Dispose closes.
            Conn = Db.Open();
        }

        /// <summary>The adapter of DS.Tables[table], filled; key is the table's AutoInc column.</summary>
        public AdsDataAdapter Adapter(string table, string key)
        {
            AdsDataAdapter da = new AdsDataAdapter(new AdsCommand("SELECT * FROM " + table, Conn));
            // Maps the default "Table" result to the table's name, so Fill puts rows into
            // DS.Tables[table] rather than a table called "Table".
            da.TableMappings.Add("Table", table);
            da.Fill(DS);
            // The key column is left out of the writable columns by a case-insensitive match, so
            // the database assigns it on insert and updates never set it.
            string[] columns = DS.Tables[table].Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => !c.Equals(key, StringComparison.OrdinalIgnoreCase)).ToArray();

            // For columns ID, Name, Price with key "ID" this gives INSERT INTO T ("Name", "Price")
            // VALUES (:p0, :p1), and the update below gives UPDATE T SET "Name" = :p0, "Price" =
            // :p1 WHERE ID = :pk.
            da.InsertCommand = new AdsCommand("INSERT INTO " + table + " (" + string.Join(", ", columns.Select(c => "\"" + c + "\""))
                + ") VALUES (" + string.Join(", ", columns.Select((c, i) => ":p" + i)) + ")", Conn);
            da.UpdateCommand = new AdsCommand("UPDATE " + table + " SET " + string.Join(", ", columns.Select((c, i) => "\"" + c + "\" = :p" + i))
                + " WHERE " + key + " = :pk", Conn);
            da.DeleteCommand = new AdsCommand("DELETE FROM " + table + " WHERE " + key + " = :pk", Conn);
            for (int i = 0; i < columns.Length; i++)
            {
                DbType type = TypeOf(DS.Tables[table].Columns[columns[i]].DataType);
                // Each parameter pN is bound to its source column, so the adapter takes its value
                // from the row being saved.
                da.InsertCommand.Parameters.Add(new AdsParameter("p" + i, type, 0, columns[i]));
                da.UpdateCommand.Parameters.Add(new AdsParameter("p" + i, type, 0, columns[i]));
            }
            foreach (AdsCommand cmd in new[] { da.UpdateCommand, da.DeleteCommand })
                cmd.Parameters.Add(new AdsParameter("pk", DbType.Int32, 4, ParameterDirection.Input, true, 10, 0, key, DataRowVersion.Original, null));

            da.RowUpdated += (s, e) =>
            {
                if (e.StatementType == StatementType.Insert)
                {
                    // LASTAUTOINC(CONNECTION) reports the last autoinc value made on this
                    // connection, which is why Scalar must use the same Conn as the insert.
                    e.Row[key] = Convert.ToInt32(Scalar("Select LASTAUTOINC(CONNECTION) From System.Iota"));
                    // Accepting the row makes the new key its Original value, so a later update or
                    // delete of the row matches it in the WHERE clause.
                    e.Row.AcceptChanges();
                }
            };
            return da;
        }

        static DbType TypeOf(Type t)
        {
            if (t == typeof(int)) return DbType.Int32;
            if (t == typeof(bool)) return DbType.Boolean;
            // decimal columns are sent as Currency, and any type not listed here is sent as
            // String.
            if (t == typeof(decimal)) return DbType.Currency;
            if (t == typeof(double)) return DbType.Double;
            if (t == typeof(DateTime)) return DbType.DateTime;
            if (t == typeof(byte[])) return DbType.Binary;
            return DbType.String;
        }

        /// <summary>Runs SQL with :p0, :p1 … taking the values given.</summary>
        public int Execute(string sql, params object[] values)
        {
            using (AdsCommand cmd = Command(sql, values))
                return cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql, params object[] values)
        {
            using (AdsCommand cmd = Command(sql, values))
                return cmd.ExecuteScalar();
        }

        public DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (AdsCommand cmd = Command(sql, values))
                new AdsDataAdapter(cmd).Fill(table);
            return table;
        }

        /// <summary>
        /// The values become parameters p0, p1 … in order, so the SQL must refer to them as :p0,
        /// :p1 … and the count must match.
        /// </summary>
        AdsCommand Command(string sql, object[] values)
        {
            AdsCommand cmd = new AdsCommand(sql, Conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new AdsParameter("p" + i, values[i]));
            return cmd;
        }

        /// <summary>
        /// While the returned timer runs, each message box that opens is answered with the button
        /// of the given text (e.g. "Yes", "OK") and its text kept in Said.
        /// </summary>
        public IDisposable AnswerMessageBoxes(string button)
        {
            // This is a WinForms timer, so Tick runs on the UI thread every 100 ms, and only while
            // messages are pumped, such as inside a modal message box's loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToArray copies the list first, because clicking or closing a box changes
                // Application.OpenForms while it is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    Said += GetText(box) + "\n";
                    // The "&" mnemonic markers are removed from the button text before comparing,
                    // so "&Yes" matches "Yes". A box with no such button is simply closed.
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                    if (answer != null)
                        answer.PerformClick();
                    else
                        box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>What the message boxes answered by AnswerMessageBoxes said.</summary>
        public string Said = "";

        static string GetText(Form box)
        {
            // Reads the box's private msgbox_text field by reflection. It gives "" if that field
            // is absent, and Convert.ToString turns a null value into "".
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? "" : Convert.ToString(field.GetValue(box));
        }

        public void Dispose()
        {
            Conn.Close();
            Db.Dispose();
        }
    }
}
