/*
 * Drives the front-desk forms against a new TestDatabase for each test and checks the rows they
 * leave behind. Some tests build a form directly on an AdsConnection. Others use MainWindow, which
 * opens frmMain with the Options, Company and local address data it reads. Others run inside
 * MisFixture.Run, which logs in and calls menu handlers by name. Handlers for the dialogs a click
 * opens are registered beforehand through MisFixture.WhenShown or AnswerDialogs. Results that
 * arrive later through the message loop are awaited with Pump, and the Insert, Count, Scalar and
 * ScalarText helpers run SQL for setup and checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Advantage.Data.Provider;
using MIS;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The front desk of 006_MIS on a new database: staff log-in, an employee added and clocked
    /// in by ID, a clock-in edited in the time clock, an employee's pay rate added and changed,
    /// a member signed into a class, a walk-in signed in and out, a door and an access group
    /// saved, and a member ID sent to the network sign-in server. Dialogs are answered from a
    /// timer while they are shown, as a user would.
    /// </summary>
    public class FrontDeskTests
    {
        /// <summary>
        /// Two log-ins on one connection. The first succeeds with the typed name 'Admin', though
        /// the name read back is 'admin', and its user row grants M_Employees; the second uses a
        /// wrong password.
        /// </summary>
        [Fact]
        public void TheFirstUserLogsInAndAWrongPasswordIsRefused()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                using (FrmLogin form = new FrmLogin(new DataSet(), conn))
                {
                    form.Show();
                    MisFixture.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "TxtUserName").Text = "Admin";
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(form, "TxtPassword").Text = "ADMIN";
                    // PerformClick runs the OK handler synchronously, so DialogResult and
                    // SRUserInfo can be checked on the next lines.
                    MisFixture.Field<Button>(form, "CmdOK").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("admin", form.SRUserInfo["UserName"].ToString().Trim());
                    Assert.True(Convert.ToBoolean(form.SRUserInfo["M_Employees"]));
                }

                using (FrmLogin form = new FrmLogin(new DataSet(), conn))
                {
                    form.Show();
                    MisFixture.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "TxtUserName").Text = "admin";
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(form, "TxtPassword").Text = "wrong";
                    bool refused = false;
                    // The handler is registered before the click because the refusal is a modal
                    // form, and PerformClick does not return until the handler has closed it. The
                    // predicate leaves out the log-in form itself.
                    MisFixture.WhenShown(f => f != form && f.Modal, f => { refused = true; f.Close(); });
                    MisFixture.Field<Button>(form, "CmdOK").PerformClick();
                    Assert.True(refused);
                    // A refused log-in leaves DialogResult other than OK and SRUserInfo null, so
                    // no user row was loaded.
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.Null(form.SRUserInfo);
                }
            }
        }

        /// <summary>
        /// An employee added through FrmEmployees then signs in by the Emp_ID text, which must open
        /// one EmployeeTimes row for that employee.
        /// </summary>
        [Fact]
        public void AnEmployeeAddedFromTheListClocksInByID()
        {
            using (TestDatabase db = new TestDatabase())
            using (frmMain main = MainWindow(db))
            using (FrmEmployees list = new FrmEmployees(main))
            {
                list.Show();
                // Answers FrmNewEmployee when CmdAdd opens it: names are typed, and a handler that
                // closes FrmEmployeeProfile is registered before OK is clicked, so the profile
                // shown after OK does not block the click.
                MisFixture.WhenShown(f => f is FrmNewEmployee, f =>
                {
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(f, "TxtFirstName").Text = "Tom";
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(f, "TxtLastName").Text = "Hart";
                    MisFixture.WhenShown(p => p is FrmEmployeeProfile, p => p.Close());
                    MisFixture.Field<Button>(f, "CmdOK").PerformClick();
                });
                MisFixture.Field<Button>(list, "CmdAdd").PerformClick();

                // The database starts empty, so the new employee is the first row of the Employees
                // table in main's DSMain.
                DataRow employee = main.DSMain.Tables["Employees"].Rows[0];
                Assert.Equal("Hart", employee["LastName"].ToString().Trim());
                string empId = employee["Emp_ID"].ToString().Trim();

                // The clock-in started by SignFromNetwork is awaited with Pump, for at most 10 s,
                // until exactly one EmployeeTimes row has no TimeOUT.
                main.SignFromNetwork(empId);
                Pump(() => Count(main.MainConnection, "EmployeeTimes Where TimeOUT Is Null") == 1);
                // EmployeeTimes.EmployeeID holds the autoinc EmployeesID, not the typed Emp_ID
                // text.
                Assert.Equal(Convert.ToInt32(employee["EmployeesID"]), Scalar(main.MainConnection, "Select EmployeeID From EmployeeTimes"));
            }
        }

        [Fact]
        public void AClockInEditedInTheTimeClockShowsItsTypedTime()
        {
            MisFixture.Run(mis =>
            {
                // One closed clock-in from 8:00 to 12:00 at rate 10; :p0 and :p1 are bound to the
                // two DateTime arguments in order.
                mis.Execute("INSERT INTO EmployeeTimes (EmployeeID, TimeIN, TimeOUT, PayRate) VALUES (1, :p0, :p1, 10)", new DateTime(2026, 3, 2, 8, 0, 0), new DateTime(2026, 3, 2, 12, 0, 0));
                mis.LogIn();
                // Editing TimeIN to 7:30 gives 12:00 − 7:30 = 4.5 hours, the TotalHours asserted
                // below.
                DateTime timeIn = new DateTime(2026, 3, 2, 7, 30, 0);
                DataRow shown = null;
                // Each dialog opened while M_TimeClock_Click runs goes to this callback;
                // FrmEditClockIn is opened from inside the FrmClockedIn branch and is answered by
                // the same callback.
                using (mis.AnswerDialogs(f =>
                {
                    if (f is FrmEditClockIn edit)
                    {
                        // The time is typed in the current culture's short date and time format
                        // ("g"), as a user would enter it into DteTimeIn.
                        GlobalTests.Type(timeIn.ToString("g"), edit.DteTimeIn);
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(edit, "CmdOK").PerformClick();
                    }
                    else if (f is FrmClockedIn)
                    {
                        // The clock-in is opened with a double click on its row.
                        f.GetType().GetMethod("GTimes_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
                        // Row 0 is read after the double-click handler has returned, so it holds
                        // the edited values; the form is then closed so the menu call can return.
                        shown = MisFixture.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "ViewTimes").GetDataRow(0);
                        f.Close();
                    }
                }))
                    mis.Call("M_TimeClock_Click");

                // Checks both the grid row FrmClockedIn showed and the TimeIN stored in the
                // database.
                Assert.Equal(timeIn, shown["TimeIN"]);
                Assert.Equal(4.5, Convert.ToDouble(shown["TotalHours"]));
                Assert.Equal(timeIn, Convert.ToDateTime(mis.Scalar("SELECT TimeIN FROM EmployeeTimes")));
            });
        }

        [Fact]
        public void APayRateAddedInTheEmployeesProfileIsChangedAndSavedAgain()
        {
            MisFixture.Run(mis =>
            {
                // An employee with Emp_ID '5'; M_Refresh_ItemClick reloads the main window's data
                // so the employee list shows this row.
                mis.Execute("INSERT INTO Employees (Emp_ID, FirstName, LastName, PayRate) VALUES ('5', 'Tom', 'Hart', 10)");
                mis.LogIn();
                mis.Call("M_Refresh_ItemClick");
                // View > Employees > Open: a pay rate with its own clock-in ID, saved, then changed and saved again.
                using (mis.AnswerDialogs(f =>
                {
                    // The list's Open button opens FrmEmployeeProfile for the one employee in the
                    // list.
                    if (f is FrmEmployees)
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "CmdOpen").PerformClick();
                    else if (f is FrmEmployeeProfile)
                    {
                        // The add-rate link handler is invoked directly, with null sender and
                        // arguments; the test then edits row 0 of ViewRates.
                        typeof(FrmEmployeeProfile).GetMethod("CmdAddRate_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
                        var rates = MisFixture.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "ViewRates");
                        // The new rate gets its own clock-in ID '77'. The first save stores the
                        // row; the second save, after PayRate becomes 12, must update that stored
                        // row.
                        rates.SetRowCellValue(0, "Emp_ID", "77");
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "CmdSave").PerformClick();
                        rates.SetRowCellValue(0, "PayRate", 12m);
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "CmdSave").PerformClick();
                        f.Close();
                    }
                }))
                    mis.Call("M_Employees_Click");

                Assert.Equal("", mis.Said);
                // Selecting by Emp_ID '77' reads the additional rate, not the employee's own rate
                // of 10.
                Assert.Equal(12.0, Convert.ToDouble(mis.Scalar("SELECT PayRate FROM EmpAdditionalRates WHERE Emp_ID = '77'")));
            });
        }

        [Fact]
        public void AMemberSignsIntoAClassTheMembershipAllows()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // Insert returns the autoinc MEM_ID, while the member number used at the desk is
                // MEM_ID_USER 12.
                int memId = Insert(conn, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName, Status) VALUES (12, 'Ann', 'Lee', 'ACTIVE')");
                // A YOGA membership expires a month from today. A Yoga class runs today from 10:00
                // to 11:00 and is linked to YOGA through MembershipSchedule, so the membership
                // covers the class.
                Insert(conn, "INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires) VALUES (" + memId + ", 'YOGA', '" + DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd") + "')");
                int classId = Insert(conn, "INSERT INTO CategorySchedule (Subject, StartTime, EndTime, WalkInRate) VALUES ('Yoga', '" + DateTime.Today.ToString("yyyy-MM-dd") + " 10:00:00', '" + DateTime.Today.ToString("yyyy-MM-dd") + " 11:00:00', 8)");
                Insert(conn, "INSERT INTO MembershipSchedule (ScheduleId, Membership) VALUES (" + classId + ", 'YOGA')");

                // The form is given member number 12, and its Member.MemId must equal the autoinc
                // MEM_ID, so it looked the member up by MEM_ID_USER.
                using (frmSignInSchedule form = new frmSignInSchedule(12, db.ConnectionString))
                {
                    Assert.Equal(memId, form.Member.MemId);
                    form.Show();
                    MisFixture.Field<Button>(form, "btnSignIn").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // The sign-in is stored under MEM_ID, with the class subject and today's date
                // (CURDATE()).
                Assert.Equal("Yoga", ScalarText(conn, "Select Class From SignIns Where Mem_ID = " + memId + " And SignInDate = CURDATE()"));
            }
        }

        [Fact]
        public void AWalkInIsSignedInAndOut()
        {
            using (TestDatabase db = new TestDatabase())
            using (frmMain main = MainWindow(db))
            {
                // A DataLayer on the same database inserts the walk-in ID; ResetData reloads the
                // main window's data so the scan can find it.
                MISLib.DataLayer dl = new MISLib.DataLayer(db.ConnectionString);
                dl.InsertWalkInId("W7");
                main.ResetData(false);

                // The walk-in ID scanned at the front desk starts its time clock.
                MisFixture.Field<TextBox>(main, "TxtScan").Text = "W7";
                // The KeyPress handler is invoked directly with Enter ('\r'), the key that submits
                // a scan in TxtScan.
                main.GetType().GetMethod("TxtScan_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, new KeyPressEventArgs('\r') });
                List<MISLib.Objects.WalkInTimeClock> signedIn = dl.GetOpenWalkInTimeClocks();
                Assert.Equal("W7", Assert.Single(signedIn).WalkInId.Trim());

                using (frmSignInWalkIns form = new frmSignInWalkIns(signedIn, db.ConnectionString))
                {
                    form.Show();
                    // The modal confirmation shown by Sign Out is accepted by setting DialogResult
                    // to OK, which closes it.
                    MisFixture.WhenShown(f => f != form && f.Modal, f => f.DialogResult = DialogResult.OK);
                    MisFixture.Field<Button>(form, "btnSignOut").PerformClick();
                }
                // After sign-out no open clocks remain, and W7's row has an EndTime.
                Assert.Empty(dl.GetOpenWalkInTimeClocks());
                Assert.Equal(1, Count(main.MainConnection, "WalkInTimeClock Where WalkInId = 'W7' And EndTime Is Not Null"));
                // Keeps frmMain alive until the card blink started by the scan is done, before the
                // using block disposes it.
                WaitForBlink();
            }
        }

        [Fact]
        public void ADoorWithItsMembershipAndAnAccessGroupWithItsDaysAreSaved()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // GOLD is the only membership header, so it is item 0 of LstDoorMemberships.
                Insert(conn, "INSERT INTO MembershipsHeader (Membership_Description) VALUES ('GOLD')");
                using (frmAccessControlSettings form = new frmAccessControlSettings(db.ConnectionString))
                {
                    form.Show();
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(form, "TxtDoorName").Text = "Front";
                    MisFixture.Field<DevExpress.XtraEditors.SpinEdit>(form, "TxtDoorPort").Value = 2;
                    MisFixture.Field<CheckedListBox>(form, "LstDoorMemberships").SetItemChecked(0, true);
                    MisFixture.Field<Button>(form, "CmdDoorSave").PerformClick();

                    // The group fields are on PageGroups, which is selected first.
                    MisFixture.Field<DevExpress.XtraTab.XtraTabControl>(form, "TabSettings").SelectedTabPage = MisFixture.Field<DevExpress.XtraTab.XtraTabPage>(form, "PageGroups");
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(form, "TxtGroupName").Text = "Weekdays";
                    // Day 2 is active but not all day, from 6:00 to 22:00.
                    MisFixture.Field<CheckBox>(form, "ChkDay2").Checked = true;
                    MisFixture.Field<CheckBox>(form, "ChkAllDay2").Checked = false;
                    MisFixture.Field<DevExpress.XtraEditors.TimeEdit>(form, "TimeStart2").EditValue = DateTime.Today.AddHours(6);
                    MisFixture.Field<DevExpress.XtraEditors.TimeEdit>(form, "TimeEnd2").EditValue = DateTime.Today.AddHours(22);
                    MisFixture.Field<Button>(form, "CmdGroupSave").PerformClick();
                }

                Assert.Equal(1, Count(conn, "Doors Where Name = 'Front' And Port = 2"));
                Assert.Equal("GOLD", ScalarText(conn, "Select Membership From DoorMemberships"));
                Assert.Equal(1, Count(conn, "AccessGroups Where Name = 'Weekdays' And IsActive = true"));
                // A saved group has seven AccessGroupsDays rows, one per day. Only day 2 is both
                // active and not all day, so the scalar query returns 2.
                Assert.Equal(7, Count(conn, "AccessGroupsDays"));
                Assert.Equal(2, Scalar(conn, "Select Day From AccessGroupsDays Where IsActive = true And AllDay = false"));
            }
        }

        [Fact]
        public void AMemberIDSentToTheServerSignsThatMemberIn()
        {
            using (TestDatabase db = new TestDatabase())
            using (frmMain main = MainWindow(db))
            {
                // Member number 12 has a zero balance and a non-guest GOLD membership valid for a
                // month; ResetData loads these rows into main.
                int memId = Insert(main.MainConnection, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName, Status, Balance) VALUES (12, 'Ann', 'Lee', 'ACTIVE', 0)");
                Insert(main.MainConnection, "INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires, Guest) VALUES (" + memId + ", 'GOLD', '" + DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd") + "', false)");
                main.ResetData(false);
                // Binding to port 0 lets the OS pick a free loopback port; the probe is stopped so
                // ServiceMIS can listen on that port.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                ServiceMIS server = new ServiceMIS(main, "127.0.0.1", port);
                try
                {
                    // The member number is sent followed by CR LF. Disposing the writer flushes
                    // the text, and the client then closes the connection.
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    using (StreamWriter writer = new StreamWriter(client.GetStream()))
                        writer.Write("12\r\n");
                    // The sign-in is awaited by polling until one SignIns row exists for the
                    // member's MEM_ID.
                    Pump(() => Count(main.MainConnection, "SignIns Where Mem_ID = " + memId) == 1);
                    WaitForBlink();
                }
                finally
                {
                    // myListener is stopped in finally, so the port is freed even when an
                    // assertion fails.
                    server.myListener.Stop();
                }
            }
        }

        /// <summary>
        /// frmMain on the test database, its tables loaded as at start-up, with the Options row
        /// and the address settings a new club has.
        /// </summary>
        private static frmMain MainWindow(TestDatabase db)
        {
            frmMain main = new frmMain();
            main.MainConnection.ConnectionString = db.ConnectionString;
            // The Options and Company rows go in through MainConnection before ResetData, so the
            // reload picks them up.
            main.MainConnection.Open();
            Insert(main.MainConnection, "INSERT INTO Options (SalesTax, ClearAutoScan, LogUserOff, UseSchedule, UseBarCodeField, ShowMemberProfile, UseContract, MakeServer, PhotoCompress, DefaultPayRate) VALUES (0, 1.5, false, false, false, false, false, false, 50, 10)");
            Insert(main.MainConnection, "INSERT INTO Company (Name, City, State, Zip) VALUES ('Club', 'Town', 'TX', '75001')");
            main.ResetData(false);
            // DSLocal gets two tables built in memory. Address has one row naming the State and
            // Zip columns with Format 'NULL', and Texas is the only state, matching the Company
            // row's TX.
            DataTable address = main.DSLocal.Tables.Add("Address");
            address.Columns.Add("State");
            address.Columns.Add("Zip");
            address.Columns.Add("Format");
            address.Rows.Add("State", "Zip", "NULL");
            DataTable states = main.DSLocal.Tables.Add("States");
            states.Columns.Add("StateCode");
            states.Columns.Add("StateName");
            states.Rows.Add("TX", "Texas");
            // Shown so that its controls and handles exist; the caller disposes it through using.
            main.Show();
            return main;
        }

        /// <summary>
        /// A new card on the main window blinks from a thread of its own for about 2.4 s; the
        /// window stays until that is done.
        /// </summary>
        private static void WaitForBlink()
        {
            // Three seconds covers the roughly 2.4 s blink; Pump keeps messages flowing meanwhile,
            // well inside its 10 s limit.
            DateTime blinked = DateTime.Now.AddSeconds(3);
            Pump(() => DateTime.Now > blinked);
        }

        private static void Pump(Func<bool> done)
        {
            // Polls done every 20 ms for at most 10 s, running DoEvents so timers, queued invokes
            // and form handlers keep going. The final assert fails the test if done is still
            // false.
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static int Insert(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
                // LastAutoinc is the autoinc value this insert produced; callers that need no key
                // ignore it.
                return cmd.LastAutoinc;
            }
        }

        private static int Count(AdsConnection conn, string tableAndWhere)
        {
            // tableAndWhere follows From directly: "EmployeeTimes Where TimeOUT Is Null" becomes
            // "Select Count(*) From EmployeeTimes Where TimeOUT Is Null".
            return Scalar(conn, "Select Count(*) From " + tableAndWhere);
        }

        private static int Scalar(AdsConnection conn, string sql)
        {
            // Convert.ToInt32 turns a null result into 0 and throws on DBNull, so the query must
            // return a number.
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        private static string ScalarText(AdsConnection conn, string sql)
        {
            // Convert.ToString yields "" for null or DBNull, and the value is trimmed so that
            // padded text compares equal.
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                return Convert.ToString(cmd.ExecuteScalar()).Trim();
        }
    }
}
