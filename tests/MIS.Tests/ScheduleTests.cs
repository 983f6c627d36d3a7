using System;
using System.Data;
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
    /// schedule, a member's class roster, and a trainer's session with a member. The dialogs the
    /// forms open are answered the way a user would, from a timer while they are shown.
    /// </summary>
    public class ScheduleTests
    {
        [Fact]
        public void TrainingSessionBetweenAnEmployeeAndAMemberIsSavedAndShown()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                Execute(conn, "INSERT INTO Members (MEM_ID_USER, FirstName, LastName) VALUES (12, 'Ann', 'Lee')");
                int memId = LastId(conn);
                Execute(conn, "INSERT INTO Employees (Emp_ID, FirstName, LastName, Title, Status) VALUES ('7', 'Tom', 'Hart', 'TRAINER', 'ACTIVE')");
                int trainerId = LastId(conn);
                DataSet ds = new DataSet();
                ds.Tables.Add(CompanyTable());
                DateTime start = DateTime.Today.AddHours(10);

                using (FrmEmployeeSchedule form = new FrmEmployeeSchedule(conn, ds, -1, -1))
                {
                    form.Show();
                    // The session's editor: member and trainer chosen, then OK.
                    WhenShown(f => f is FrmCustomEdit, f =>
                    {
                        Field<DevExpress.XtraEditors.LookUpEdit>(f, "cmbMember").EditValue = memId;
                        Field<DevExpress.XtraEditors.LookUpEdit>(f, "cmbTrainer").EditValue = trainerId;
                        Field<Button>(f, "btnOK").PerformClick();
                    });
                    Field<SchedulerControl>(form, "Training").ShowEditAppointmentForm(new Appointment(start, start.AddHours(1)));
                }

                Assert.Equal(1, Scalar(conn, "Select Count(*) From EmployeeSchedule Where Emp_Id = " + trainerId + " And Mem_Id = " + memId));

                // The member's own schedule shows the session under its trainer.
                using (FrmEmployeeSchedule form = new FrmEmployeeSchedule(conn, ds, memId, -1))
                {
                    SchedulerStorage storage = Field<SchedulerStorage>(form, "schedulerStorage1");
                    AppointmentBaseCollection shown = storage.GetAppointments(new TimeInterval(DateTime.Today, DateTime.Today.AddDays(1)));
                    Assert.Single(shown);
                    Assert.Equal("(12) Ann Lee", shown[0].Subject);
                    Assert.Equal(start, shown[0].Start);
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
                    SchedulerStorage storage = Field<SchedulerStorage>(form, "schedulerStorage1");
                    WhenShown(f => f is FrmCustomEdit, f =>
                    {
                        Field<DevExpress.XtraEditors.LookUpEdit>(f, "cmbMember").EditValue = secondMember;
                        Field<Button>(f, "btnOK").PerformClick();
                    });
                    Field<SchedulerControl>(form, "Training").ShowEditAppointmentForm(storage.Appointments[0]);
                    Assert.Equal("(14) Bob Stone", storage.Appointments[0].Subject);
                }

                Assert.Equal(1, Scalar(conn, "Select Count(*) From EmployeeSchedule"));
                Assert.Equal(secondMember, Scalar(conn, "Select Mem_Id From EmployeeSchedule"));
            }
        }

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

        private static int Scalar(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        private static int LastId(AdsConnection conn)
        {
            return Scalar(conn, "Select LASTAUTOINC(CONNECTION) From System.Iota");
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs the answer on the first shown form that matches, from a timer of this thread, which
        /// ticks inside the modal loop of the dialog; gives up after ten seconds.
        /// </summary>
        private static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            DateTime until = DateTime.Now.AddSeconds(10);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && match(f))
                    {
                        timer.Stop();
                        answer(f);
                        return;
                    }
                }
                if (DateTime.Now > until) timer.Stop();
            };
            timer.Start();
        }
    }
}
