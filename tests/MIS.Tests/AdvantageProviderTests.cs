/*
 * Checks the Advantage SQL forms the program relies on against the provider, each test on a
 * database of its own. The constructor creates a temp folder, a data dictionary in it and two
 * tables; Dispose closes the connection, flushes the pool and deletes the folder. Run, Command and
 * Row build parameterised commands on the shared connection from name/value pairs. They return the
 * number of rows affected, the command itself or the first result row.
 */
using System;
using System.Data;
using System.IO;
using Advantage.Data.Provider;
using Xunit;

namespace MIS.Tests
{
    /// <summary>The Advantage SQL forms the program's jobs rest on, run through the SQLite-backed provider.</summary>
    public class AdvantageProviderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and database.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ads-" + Guid.NewGuid().ToString("N"));
        private readonly AdsConnection conn;

        public AdvantageProviderTests()
        {
            Directory.CreateDirectory(this.folder);
            // As MISInit.NewDataBaseScript does: a connection to the folder, then CREATE DATABASE.
            using (AdsConnection folderConn = new AdsConnection("Data Source = " + this.folder + "\\; User ID = AdsSys;TableType = ADT; ServerType = LOCAL"))
            {
                folderConn.Open();
                // Creates MIS.add inside the folder this connection points at, before the main
                // connection opens the dictionary itself.
                new AdsCommand("CREATE DATABASE \"MIS.add\"ENCRYPT False", folderConn).ExecuteNonQuery();
            }
            // TrimTrailingSpaces makes Char values come back without padding, which the read-back
            // test relies on for "Smith".
            this.conn = new AdsConnection("Data Source=" + this.folder + "\\MIS.add; User ID = AdsSys; TableType = ADT; ServerType = LOCAL;TrimTrailingSpaces=true;");
            this.conn.Open();
            Run("CREATE TABLE Members (MEM_ID AutoInc, LastName Char(35), FirstName Char(35), Status Char(15), FAMILY_ID Integer, LinkToParent Logical, StartDate Date, Balance Money, Photo Blob)");
            Run("CREATE TABLE Memberships (Membership_ID AutoInc, Mem_ID Integer, CategoryDesc Char(25), Expires Timestamp, Credits Money)");
        }

        public void Dispose()
        {
            this.conn.Dispose();
            // Flushed before the delete so no pooled connection is left on the database files.
            AdsConnection.FlushConnectionPool();
            Directory.Delete(this.folder, true);
        }

        private int Run(string sql, params object[] nameValues)
        {
            return Command(sql, nameValues).ExecuteNonQuery();
        }

        private AdsCommand Command(string sql, params object[] nameValues)
        {
            AdsCommand cmd = new AdsCommand(sql, this.conn);
            // Arguments come in pairs: ("last", "Smith", "link", true) gives parameters last and
            // link; an odd count throws at the missing value.
            for (int i = 0; i < nameValues.Length; i += 2)
                cmd.Parameters.Add(new AdsParameter((string)nameValues[i], nameValues[i + 1]));
            return cmd;
        }

        private DataRow Row(string sql, params object[] nameValues)
        {
            DataTable table = new DataTable();
            new AdsDataAdapter(Command(sql, nameValues)).Fill(table);
            // Only the first row is returned; a query with no rows throws here.
            return table.Rows[0];
        }

        [Fact]
        public void CreateDatabaseMakesTheFileWithItsDictionaryVersion()
        {
            Assert.True(File.Exists(Path.Combine(this.folder, "MIS.add")));
            // A newly made dictionary reports version 0.0.
            Assert.Equal(0, this.conn.DDVersionMajor);
            Assert.Equal(0, this.conn.DDVersionMinor);
            // Opening a dictionary that doesn't exist fails with AdsException instead of creating
            // one.
            Assert.Throws<AdsException>(() => new AdsConnection("Data Source=" + this.folder + "/none.add").Open());
        }

        [Fact]
        public void ValuesAreReadBackAsTheTypesOfTheirColumns()
        {
            Run("INSERT INTO Members (LastName, LinkToParent, StartDate, Balance, Photo) VALUES (:last, :link, :start, :balance, :photo)",
                "last", "Smith   ", "link", true, "start", new DateTime(2024, 3, 5), "balance", 12.25m, "photo", new byte[] { 1, 2, 3 });
            DataRow row = Row("SELECT MEM_ID, LastName, LinkToParent, StartDate, Balance, Photo FROM Members");
            // MEM_ID is the first AutoInc value, 1, and each value comes back as its column's .NET
            // type.
            Assert.Equal(1, row["MEM_ID"]);
            Assert.Equal("Smith", row["LastName"]);
            Assert.Equal(true, row["LinkToParent"]);
            Assert.Equal(new DateTime(2024, 3, 5), row["StartDate"]);
            Assert.Equal(12.25m, row["Balance"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, row["Photo"]);
            // Char compares without trailing blanks, as the member status updates expect.
            Assert.Equal(1, Convert.ToInt32(Command("SELECT COUNT(*) FROM Members WHERE LastName = 'Smith ' AND LinkToParent = true").ExecuteScalar()));
        }

        [Fact]
        public void PlusJoinsStringsAndAddsNumbers()
        {
            Run("INSERT INTO Members (LastName, FirstName, Balance) VALUES ('Smith', 'Ann', 10)");
            // With Balance 10 and :paid 2.5, Due is 12.5; CONVERT turns MEM_ID into "1", so Code
            // is "1Smith"; FAMILY_ID is null, so Kind is PARENT.
            DataRow row = Row("SELECT ISNULL(RTRIM(LastName), '') + ', ' + FirstName AS FullName, CONVERT(MEM_ID, SQL_CHAR) + LastName AS Code, Balance + :paid AS Due, IIF(FAMILY_ID IS NULL, 'PARENT', 'CHILD') AS Kind FROM Members", "paid", 2.5);
            Assert.Equal("Smith, Ann", row["FullName"]);
            Assert.Equal("1Smith", row["Code"]);
            Assert.Equal(12.5, Convert.ToDouble(row["Due"]));
            Assert.Equal("PARENT", row["Kind"]);
        }

        [Fact]
        public void DateFunctionsFollowAdvantage()
        {
            // 3 March 2024 was a Sunday, which DAYOFWEEK numbers 1.
            DateTime sunday = new DateTime(2024, 3, 3, 18, 30, 0);
            DataRow row = Row("SELECT TIMESTAMPADD(SQL_TSI_DAY, 3, :d) AS Later, TIMESTAMPDIFF(SQL_TSI_DAY, :d, CONVERT(CURDATE(), SQL_TIMESTAMP)) AS Days, DAYOFWEEK(:d) AS Dow, DAYNAME(:d) AS Day, MONTHNAME(:d) AS Month, YEAR(:d) AS Year, CAST(:d AS SQL_TIME) AS Time, CONVERT(:d, SQL_DATE) AS Date",
                "d", sunday);
            // Three days on, with the time kept: 6 March 2024 at 18:30.
            Assert.Equal(sunday.AddDays(3), row["Later"]);
            // Days depends on today's date, so the expected value is computed from DateTime.Today
            // instead of being fixed.
            Assert.Equal((DateTime.Today - sunday.Date).Days, row["Days"]);
            Assert.Equal(1, row["Dow"]);
            Assert.Equal("Sunday", row["Day"]);
            Assert.Equal("March", row["Month"]);
            Assert.Equal(2024, row["Year"]);
            // Only the time of day is compared, not the date part of the SQL_TIME value.
            Assert.Equal(sunday.TimeOfDay, ((DateTime)row["Time"]).TimeOfDay);
            Assert.Equal(sunday.Date, row["Date"]);
        }

        [Fact]
        public void MinusOneIntoAutoIncGivesNewKeysReadByLastAutoinc()
        {
            AdsCommand insert = Command("INSERT INTO Members (LastName, LinkToParent) VALUES ('Parent', false)");
            insert.ExecuteNonQuery();
            // The command's LastAutoinc gives the key just made, 1 for the first member.
            Assert.Equal(1, insert.LastAutoinc);
            Run("INSERT INTO Members (LastName, FAMILY_ID, LinkToParent) VALUES ('Child', 1, true)");
            // Inserting -1 into the AutoInc column gives it the next key, so this is membership 1,
            // held by member 1.
            Run("INSERT INTO Memberships VALUES (-1, 1, 'Gold', NOW(), 5)");
            // The copy of a parent's memberships to its children (DataLayer.MembersPurchases.cs), two statements in one command.
            Run("Delete From Memberships Where MEM_ID in (select MEM_ID from Members where Family_ID = :familyId and LinkToParent = true);\n" +
                "Insert Into Memberships select -1,members.MEM_ID,CategoryDesc,Expires,Credits from memberships inner join members on memberships.mem_ID = members.family_id where members.linktoparent = true and members.family_id = :familyid2;",
                "familyId", 1, "FamilyID2", 1);
            // The copy adds one membership for child 2 with key 2, which LASTAUTOINC(CONNECTION)
            // then reports; the parameter was added as "FamilyID2" but the SQL names it
            // :familyid2.
            Assert.Equal(2, Convert.ToInt32(Command("Select LASTAUTOINC(CONNECTION) From System.Iota").ExecuteScalar()));
            Assert.Equal(2, Row("SELECT Mem_ID FROM Memberships WHERE Membership_ID = 2")["Mem_ID"]);
        }

        [Fact]
        public void UpdateFromJoinsTheTargetToItselfOrToADerivedTable()
        {
            Run("INSERT INTO Members (LastName, Status, LinkToParent) VALUES ('Parent', 'FROZEN', false)");
            Run("INSERT INTO Members (LastName, Status, FAMILY_ID, LinkToParent) VALUES ('Child', 'ACTIVE', 1, true)");
            // Member 2 is linked to parent 1, so it takes the parent's status, FROZEN.
            Run("update members set status = membersmain.status from members inner join members membersmain on members.family_id = membersmain.mem_id where members.linktoparent = true;");
            Assert.Equal("FROZEN", Row("SELECT Status FROM Members WHERE MEM_ID = 2")["Status"]);
            // The other form (frmMain.ContractsAndUsers.cs): FROM a derived table.
            Run("Update Members Set FAMILY_ID = IIF(t.Kids >= 0, t.Kids, 0) From (Select FAMILY_ID As Parent, Count(*) As Kids From Members Where LinkToParent = true Group By FAMILY_ID) t Where t.Parent = Members.MEM_ID");
            // Parent 1 has one linked child, so its FAMILY_ID becomes that count, 1.
            Assert.Equal(1, Row("SELECT FAMILY_ID FROM Members WHERE MEM_ID = 1")["FAMILY_ID"]);
        }

        [Fact]
        public void ParametersAreFoundWithoutRegardToCaseOrPrefix()
        {
            Run("INSERT INTO Members (LastName, Balance) VALUES ('Smith', 10)");
            AdsCommand cmd = Command("update members set balance = balance - :paid where MEM_ID = :memberid");
            // Added as "@Paid" and later found as "paid"; "MemberID" is found as ":MEMBERID". Both
            // bind to :paid and :memberid in the SQL.
            cmd.Parameters.Add("@Paid", DBNull.Value);
            cmd.Parameters.Add(new AdsParameter("MemberID", DbType.Int32, -1));
            cmd.Parameters["paid"].Value = 4;
            // The string "1" still matches MEM_ID 1, so one row changes, and 10 - 4 leaves a
            // balance of 6.
            cmd.Parameters[":MEMBERID"].Value = "1";
            Assert.Equal(1, cmd.ExecuteNonQuery());
            Assert.Equal(6m, Row("SELECT Balance FROM Members")["Balance"]);
        }
    }
}
