/*
 * Drives the schedule forms against a fresh TestDatabase in each test. Each test seeds rows with
 * plain SQL, builds the DataSet and adapters that the form's constructor takes, and shows the
 * form. It reaches the form's private controls by name through MisFixture.Field. Any dialog an
 * action opens is answered by a handler registered with MisFixture.WhenShown before the call that
 * opens it. The outcome is then read back over the test's own connection with Scalar, ScalarObject
 * and LastId, and every form gets the same Company table.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraScheduler;
using Schedule;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The schedule forms of 013_Schedule on a new database: a class slot of the category
    /// schedule, a member's class roster, a trainer's session with a member, and the training
    /// schedule's print preview. The dialogs the
    /// forms open are answered the way a user would, from a timer while they are shown.
    /// </summary>
    public class ScheduleTests
    {
        [Fact]
        public void ClassScheduledForACategoryIsStoredInCategorySchedule()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // The form is given one DataSet holding CategorySchedule, MembershipsHeader and
                // Company, plus the adapters that write back to the database.
                DataSet ds = new DataSet();
                AdsDataAdapter daCategorySchedule = new AdsDataAdapter("Select * From CategorySchedule", conn);
                // Only an InsertCommand is set, so only a newly added slot can be written; Desc is
                // quoted in the SQL but its parameter and source column are plain Desc.
                daCategorySchedule.InsertCommand = new AdsCommand("INSERT INTO CategorySchedule (CategoryID, Subject, StartTime, EndTime, TimeDesc, \"Desc\", EmpId, EmployeeName, Memberships, WalkInRate, CreditDeduction) VALUES (:CategoryID, :Subject, :StartTime, :EndTime, :TimeDesc, :Desc, :EmpId, :EmployeeName, :Memberships, :WalkInRate, :CreditDeduction)", conn);
                // Each parameter's name and source column are the same, so the adapter fills it
                // from the DataRow column of that name when it inserts the row.
                foreach (string column in new[] { "CategoryID", "Subject", "StartTime", "EndTime", "TimeDesc", "Desc", "EmpId", "EmployeeName", "Memberships", "WalkInRate", "CreditDeduction" })
                    daCategorySchedule.InsertCommand.Parameters.Add(new AdsParameter(column, DbType.Object, 0, column));
                daCategorySchedule.Fill(ds, "CategorySchedule");
                AdsDataAdapter daMembershipsHeader = new AdsDataAdapter("Select * From MembershipsHeader", conn);
                daMembershipsHeader.Fill(ds, "MembershipsHeader");
                ds.Tables.Add(CompanyTable());

                // The slot runs one hour from a 09:00 start, so the end time checked below is
                // 10:00.
                DateTime start = new DateTime(1978, 2, 15, 9, 0, 0);
                using (FrmCategorySchedule form = new FrmCategorySchedule(conn, ds, daMembershipsHeader, daCategorySchedule))
                {
                    form.Show();
                    // The slot's dialog: the class name typed, then OK.
                    MisFixture.WhenShown(f => f is Global.FrmTimeSchedule, f =>
                    {
                        // txtClass is a private field of the dialog, reached by name.
                        MisFixture.Field<Control>(f, "txtClass").Text = "Spinning";
                        f.DialogResult = DialogResult.OK;
                    });
                    // Opening the editor for a new one-hour appointment is what shows
                    // FrmTimeSchedule, so the handler above must already be registered.
                    MisFixture.Field<SchedulerControl>(form, "ScheduleCategories").ShowEditAppointmentForm(new Appointment(start, start.AddHours(1)));
                }

                using (AdsCommand cmd = new AdsCommand("Select Subject, StartTime, EndTime, CategoryID, \"Desc\" From CategorySchedule", conn))
                using (AdsDataReader r = cmd.ExecuteReader())
                {
                    // Exactly one row: the first Read succeeds and the second, at the end, must
                    // fail.
                    Assert.True(r.Read());
                    Assert.Equal("Spinning", Convert.ToString(r["Subject"]).Trim());
                    Assert.Equal(start, Convert.ToDateTime(r["StartTime"]));
                    Assert.Equal(start.AddHours(1), Convert.ToDateTime(r["EndTime"]));
                    // The slot lands under category 1, although MembershipsHeader has no rows in a
                    // new database.
                    Assert.Equal(1, Convert.ToInt32(r["CategoryID"]));
                    // Only the long-time form of the start time must appear somewhere in Desc; the
                    // rest of the text is not compared.
                    Assert.Contains(start.ToLongTimeString(), Convert.ToString(r["Desc"]));
                    Assert.False(r.Read());
                }
            }
        }

        [Fact]
        public void SlotMovedInTheScheduleIsStoredWithItsNewTimes()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // One slot seeded directly, from 09:00 to 10:00, with a trainer name and a
                // membership code but with TimeDesc and Desc left blank.
                Execute(conn, "INSERT INTO CategorySchedule (CategoryID, Subject, StartTime, EndTime, TimeDesc, \"Desc\", EmployeeName, Memberships) VALUES (1, 'Yoga', '1978-02-13 09:00:00', '1978-02-13 10:00:00', '', '', 'Tom Hart', 'GOLD')");
                // LastId reads the autoinc of this connection's last insert, so it must run
                // straight after the INSERT on the same conn.
                int scheduleId = LastId(conn);
                DataSet ds = new DataSet();
                AdsDataAdapter daCategorySchedule = new AdsDataAdapter("Select * From CategorySchedule", conn);
                // Only an UpdateCommand is set, keyed on CategoryScheduleID; a move rewrites the
                // two times and the two texts and nothing else.
                daCategorySchedule.UpdateCommand = new AdsCommand("UPDATE CategorySchedule SET StartTime = :StartTime, EndTime = :EndTime, TimeDesc = :TimeDesc, \"Desc\" = :Desc WHERE CategoryScheduleID = :CategoryScheduleID", conn);
                foreach (string column in new[] { "StartTime", "EndTime", "TimeDesc", "Desc", "CategoryScheduleID" })
                    daCategorySchedule.UpdateCommand.Parameters.Add(new AdsParameter(column, DbType.Object, 0, column));
                daCategorySchedule.Fill(ds, "CategorySchedule");
                ds.Tables.Add(CompanyTable());

                // Dragged an hour later: the times shown in the description follow, from the row's
                // trainer and memberships.
                DateTime moved = new DateTime(1978, 2, 13, 10, 0, 0);
                // Null in place of the MembershipsHeader adapter. The form is never shown:
                // changing Start on the storage's only appointment is enough for the row to be
                // written, as the assertions made after disposal check.
                using (FrmCategorySchedule form = new FrmCategorySchedule(conn, ds, null, daCategorySchedule))
                    MisFixture.Field<SchedulerStorage>(form, "ScheduleStorage").Appointments[0].Start = moved;

                Assert.Equal(moved, Convert.ToDateTime(ScalarObject(conn, "Select StartTime From CategorySchedule Where CategoryScheduleID = " + scheduleId)));
                string desc = Convert.ToString(ScalarObject(conn, "Select \"Desc\" From CategorySchedule Where CategoryScheduleID = " + scheduleId));
                // Desc is expected as trainer name, a blank line, new start, new end, a blank
                // line, then memberships. With the 10:00 start the end reads 11:00, so the
                // one-hour length is kept.
                Assert.Equal(String.Format("Tom Hart{0}{0}{1}{0}{2}{0}{0}GOLD", Environment.NewLine, moved.ToLongTimeString(), moved.AddHours(1).ToLongTimeString()), desc);
            }
        }

        [Fact]
        public void MemberAddedToAClassRosterAndRemoved()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // A GOLD membership type; its autoinc id becomes the class's CategoryID below.
                Execute(conn, "INSERT INTO MembershipsHeader (MembershipType, Membership_Description, Package, Guest) VALUES ('GOLD', 'GOLD', false, false)");
                int headerId = LastId(conn);
                Execute(conn, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName) VALUES (12, 'Ann', 'Lee')");
                int memId = LastId(conn);
                // The member's GOLD membership; its id is the one Roster rows are checked against.
                Execute(conn, "INSERT INTO Memberships (Mem_ID, CategoryDesc, Guest) VALUES (" + memId + ", 'GOLD', false)");
                int membershipId = LastId(conn);
                // A GOLD class with 20 places and none taken. After each change Desc reads
                // Wednesday, then the open count, then Open Slots; 20 places less 1 taken gives
                // 19.
                Execute(conn, "INSERT INTO CategorySchedule (CategoryID, Subject, StartTime, EndTime, TimeDesc, \"Desc\", RosterMax, RosterCurrent) VALUES (" + headerId + ", 'GOLD', '1978-02-15 09:00:00', '1978-02-15 10:00:00', 'Wednesday ', 'Wednesday', 20, 0)");
                int scheduleId = LastId(conn);
                // The class rows are read separately so that one of them can be handed to
                // FrmRosterSelect as its chosen DR.
                DataTable classes = new DataTable();
                new AdsDataAdapter("Select * From CategorySchedule", conn).Fill(classes);

                DataSet ds = new DataSet();
                new AdsDataAdapter("Select * From MembershipsHeader", conn).Fill(ds, "MembershipsHeader");
                ds.Tables.Add(CompanyTable());

                using (FrmMemberSchedule form = new FrmMemberSchedule(ds, "GOLD", memId, conn, "Ann Lee", membershipId))
                {
                    form.Show();
                    SchedulerControl scheduler = MisFixture.Field<SchedulerControl>(form, "ScheduleCategories");
                    SchedulerStorage storage = MisFixture.Field<SchedulerStorage>(form, "ScheduleStorage");

                    // The class picked in the class list.
                    MisFixture.WhenShown(f => f is ItemLists.FrmRosterSelect, f =>
                    {
                        ((ItemLists.FrmRosterSelect)f).DR = classes.Rows[0];
                        f.DialogResult = DialogResult.OK;
                    });
                    // CmdAddNew opens FrmRosterSelect; once OK is answered, the member is put on
                    // the roster of the class in DR.
                    MisFixture.Field<Button>(form, "CmdAddNew").PerformClick();

                    Assert.True(form.bRefreshCatSchedules);
                    Assert.Equal(1, Scalar(conn, "Select Count(*) From Roster Where Membership_ID = " + membershipId + " And ScheduleID = " + scheduleId));
                    // RosterCurrent counts the places taken, here 0 becoming 1.
                    Assert.Equal(1, Scalar(conn, "Select RosterCurrent From CategorySchedule Where CategoryScheduleID = " + scheduleId));
                    Assert.Equal("Wednesday 19 Open Slots", ScalarObject(conn, "Select \"Desc\" From CategorySchedule Where CategoryScheduleID = " + scheduleId).ToString().Trim());
                    // The member's schedule now shows that one class, with the subject GOLD.
                    Assert.Equal(1, storage.Appointments.Count);
                    Assert.Equal("GOLD", storage.Appointments[0].Subject.Trim());

                    // The class selected in the schedule, removed, and the question answered Yes.
                    scheduler.SelectedAppointments.Add(storage.Appointments[0]);
                    // The handler matches any shown form whose type name contains MessageBox and
                    // answers Yes.
                    MisFixture.WhenShown(f => f.GetType().FullName.Contains("MessageBox"), f => f.DialogResult = DialogResult.Yes);
                    MisFixture.Field<Button>(form, "CmdRemoveClass").PerformClick();

                    // Removal undoes each effect of the add: no Roster row, RosterCurrent back to
                    // 0, 20 open slots and no appointment shown.
                    Assert.Equal(0, Scalar(conn, "Select Count(*) From Roster"));
                    Assert.Equal(0, Scalar(conn, "Select RosterCurrent From CategorySchedule Where CategoryScheduleID = " + scheduleId));
                    Assert.Equal("Wednesday 20 Open Slots", ScalarObject(conn, "Select \"Desc\" From CategorySchedule Where CategoryScheduleID = " + scheduleId).ToString().Trim());
                    Assert.Equal(0, storage.Appointments.Count);
                }
            }
        }

        [Fact]
        public void TrainingSessionBetweenAnEmployeeAndAMemberIsSavedAndShown()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                Execute(conn, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName) VALUES (12, 'Ann', 'Lee')");
                int memId = LastId(conn);
                // Emp_ID '7' is the number shown in the resource caption; trainerId is the autoinc
                // key, which EmployeeSchedule.Emp_Id and the resource id hold.
                Execute(conn, "INSERT INTO Employees (Emp_ID, FirstName, LastName, Title, Status) VALUES ('7', 'Tom', 'Hart', 'TRAINER', 'ACTIVE')");
                int trainerId = LastId(conn);
                DataSet ds = new DataSet();
                ds.Tables.Add(CompanyTable());
                // Today at 10:00 falls inside the Company day of 08:00 to 20:00 and inside the
                // one-day interval read back below.
                DateTime start = DateTime.Today.AddHours(10);

                // Both trailing arguments are -1 here; the second form passes memId in the first
                // of them.
                using (FrmEmployeeSchedule form = new FrmEmployeeSchedule(conn, ds, -1, -1))
                {
                    form.Show();
                    // The session's editor: member and trainer chosen, then OK.
                    MisFixture.WhenShown(f => f is FrmCustomEdit, f =>
                    {
                        // The look-ups take the autoinc keys, not MEM_ID_USER or Emp_ID.
                        MisFixture.Field<DevExpress.XtraEditors.LookUpEdit>(f, "cmbMember").EditValue = memId;
                        MisFixture.Field<DevExpress.XtraEditors.LookUpEdit>(f, "cmbTrainer").EditValue = trainerId;
                        MisFixture.Field<Button>(f, "btnOK").PerformClick();
                    });
                    MisFixture.Field<SchedulerControl>(form, "Training").ShowEditAppointmentForm(new Appointment(start, start.AddHours(1)));
                }

                // Exactly one session is stored for this trainer and member pair.
                Assert.Equal(1, Scalar(conn, "Select Count(*) From EmployeeSchedule Where Emp_Id = " + trainerId + " And Mem_Id = " + memId));

                // The member's own schedule shows the session under its trainer.
                using (FrmEmployeeSchedule form = new FrmEmployeeSchedule(conn, ds, memId, -1))
                {
                    // A new form, never shown, loads the stored session from the database.
                    SchedulerStorage storage = MisFixture.Field<SchedulerStorage>(form, "schedulerStorage1");
                    AppointmentBaseCollection shown = storage.GetAppointments(new TimeInterval(DateTime.Today, DateTime.Today.AddDays(1)));
                    Assert.Single(shown);
                    // The subject is the member's MEM_ID_USER in parentheses followed by first and
                    // last name; the trainer caption uses Emp_ID the same way.
                    Assert.Equal("(12) Ann Lee", shown[0].Subject);
                    Assert.Equal(start, shown[0].Start);
                    // The appointment's resource is the trainer's autoinc key.
                    Assert.Equal(trainerId, Convert.ToInt32(shown[0].ResourceId));
                    Assert.Equal("(7) Tom Hart", storage.Resources.GetResourceById(shown[0].ResourceId).Caption);
                }
            }
        }

        [Fact]
        public void StoredSessionGivenToAnotherMemberIsUpdated()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                Execute(conn, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName) VALUES (12, 'Ann', 'Lee')");
                int firstMember = LastId(conn);
                Execute(conn, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName) VALUES (14, 'Bob', 'Stone')");
                int secondMember = LastId(conn);
                Execute(conn, "INSERT INTO Employees (Emp_ID, FirstName, LastName, Title, Status) VALUES ('7', 'Tom', 'Hart', 'TRAINER', 'ACTIVE')");
                int trainerId = LastId(conn);
                DateTime start = DateTime.Today.AddHours(10);
                // The session is inserted directly with parameters; Type, Label and Status are 0
                // and AllDay is false.
                using (AdsCommand cmd = new AdsCommand("INSERT INTO EmployeeSchedule (Emp_Id, Mem_Id, Type, StartTime, EndTime, AllDay, Label, Status) VALUES (:emp, :mem, 0, :start, :end, false, 0, 0)", conn))
                {
                    cmd.Parameters.Add(new AdsParameter("emp", trainerId));
                    cmd.Parameters.Add(new AdsParameter("mem", firstMember));
                    cmd.Parameters.Add(new AdsParameter("start", start));
                    cmd.Parameters.Add(new AdsParameter("end", start.AddHours(1)));
                    cmd.ExecuteNonQuery();
                }
                DataSet ds = new DataSet();
                ds.Tables.Add(CompanyTable());

                // The stored session opened and only its member changed: the session's own time
                // does not count as the trainer being busy, and the member change is saved.
                using (FrmEmployeeSchedule form = new FrmEmployeeSchedule(conn, ds, -1, -1))
                {
                    form.Show();
                    SchedulerStorage storage = MisFixture.Field<SchedulerStorage>(form, "schedulerStorage1");
                    MisFixture.WhenShown(f => f is FrmCustomEdit, f =>
                    {
                        MisFixture.Field<DevExpress.XtraEditors.LookUpEdit>(f, "cmbMember").EditValue = secondMember;
                        MisFixture.Field<Button>(f, "btnOK").PerformClick();
                    });
                    // The existing appointment is edited rather than a new one, and only cmbMember
                    // changes, so the trainer and the time stay as stored.
                    MisFixture.Field<SchedulerControl>(form, "Training").ShowEditAppointmentForm(storage.Appointments[0]);
                    // The subject follows the new member as soon as the editor closes.
                    Assert.Equal("(14) Bob Stone", storage.Appointments[0].Subject);
                }

                // Still one row: the edit updated the session in place rather than adding a second
                // one.
                Assert.Equal(1, Scalar(conn, "Select Count(*) From EmployeeSchedule"));
                Assert.Equal(secondMember, Scalar(conn, "Select Mem_Id From EmployeeSchedule"));
            }
        }

        [Fact]
        public void TrainingSchedulePreviewShowsItsPage()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                Execute(conn, "INSERT INTO Employees (Emp_ID, FirstName, LastName, Title, Status) VALUES ('7', 'Tom', 'Hart', 'TRAINER', 'ACTIVE')");
                DataSet ds = new DataSet();
                ds.Tables.Add(CompanyTable());
                using (FrmEmployeeSchedule form = new FrmEmployeeSchedule(conn, ds, -1, -1))
                {
                    form.Show();
                    // btnPreview opens the print preview, which is still open when the click
                    // returns.
                    MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnPreview").PerformClick();
                    // The newest preview: one left open by an earlier test may still be listed.
                    Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Print Preview");
                    // With one trainer and no sessions, one item of the preview's only ToolStrip
                    // reads exactly 1 page.
                    Assert.Contains("1 page", preview.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // Closed here so that later tests rely less on Last picking the newest
                    // preview.
                    preview.Close();
                }
            }
        }

        /// <summary>
        /// One row, today from 08:00 to 20:00; every form in these tests is given this table.
        /// </summary>
        private static DataTable CompanyTable()
        {
            DataTable company = new DataTable("Company");
            company.Columns.Add("TimeOpen", typeof(DateTime));
            company.Columns.Add("TimeClose", typeof(DateTime));
            company.Rows.Add(DateTime.Today.AddHours(8), DateTime.Today.AddHours(20));
            return company;
        }

        private static void Execute(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// ExecuteScalar converted to int; used for counts, keys and RosterCurrent.
        /// </summary>
        private static int Scalar(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// The raw value, for text and dates that the callers convert themselves.
        /// </summary>
        private static object ScalarObject(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                return cmd.ExecuteScalar();
        }

        private static int LastId(AdsConnection conn)
        {
            // LASTAUTOINC(CONNECTION) gives the autoinc of the last insert on this connection,
            // read through the one-row System.Iota table.
            return Scalar(conn, "Select LASTAUTOINC(CONNECTION) From System.Iota");
        }
    }
}
