/*
 * Opens FrmMemberProfile on one seeded member, as frmMain would, and checks what its saves, menus
 * and links write to the database and to frmMain's DSMain. The constructor gives each test a fresh
 * TestDatabase and frmMain, seeds Company, Options and one member, and fills frmMain's data sets;
 * Dispose closes them in reverse. Dialogs the profile opens modally are handled by WithDialogs,
 * whose timer hands each new modal form to a callback until it returns true.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MIS.Tests
{
    /// <summary>The profile's forms run alone: WinForms under Mono keeps one UI thread.</summary>
    [CollectionDefinition("MemberProfile", DisableParallelization = true)]
    public class MemberProfileCollection { }

    /// <summary>
    /// The member profile's jobs on a new database: the main window (frmMain) on it, the profile
    /// opened on a member the way frmMain opens it, and the profile's own controls clicked.
    /// Dialogs the profile opens are answered by a timer, as a user would.
    /// </summary>
    [Collection("MemberProfile")]
    public class MemberProfileTests : IDisposable
    {
        /// <summary>
        /// Each test instance owns its own database; Dispose removes it after main is closed.
        /// </summary>
        readonly TestDatabase db = new TestDatabase();
        readonly frmMain main;
        /// <summary>
        /// The autoinc MEM_ID of the seeded member (member number 100), read back as MAX(MEM_ID)
        /// because the table starts empty.
        /// </summary>
        readonly int memberId;

        public MemberProfileTests()
        {
            main = new frmMain();
            main.MainConnection.ConnectionString = db.ConnectionString;
            main.MainConnection.Open();
            // These rows are inserted before the fills below so that frmMain's tables hold them.
            Execute("INSERT INTO Company (Name, City, State, Zip) VALUES ('CLUB', 'TOWN', 'CA', '95814')");
            Execute("INSERT INTO Options (PhotoCompress, DaysInactive, CreditsExpire, UseSchedule, UseBarCodeField, FamilyMemberID, FamilyToParent, MarkCheckWhenOpen) VALUES (50, 0, false, false, false, false, true, false)");
            Execute("INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Address, City, State, Zip, Status, Balance, Sex, LinkToParent) VALUES (100, 'DOE', 'JOHN', '1 OLD RD', 'TOWN', 'CA', '95814', 'ACTIVE', 0, 'M', false)");
            memberId = Convert.ToInt32(Scalar("SELECT MAX(MEM_ID) FROM Members"));
            // Fills frmMain's adapters into DSMain as start-up would; DATags is a non-public field
            // and is reached through reflection.
            foreach (var da in new[] { main.DACompany, main.DAOptions, main.DAMembers, main.DAMembershipsHeader, main.DAMembershipsDetail, main.DAEmployees, main.DAInterests })
                da.Fill(main.DSMain);
            MisFixture.Field<Advantage.Data.Provider.AdsDataAdapter>(main, "DATags").Fill(main.DSMain);
            // The States table is read into DSLocal from the States.xml file in the 006_MIS
            // sources.
            main.DSLocal.ReadXml(TestDatabase.SourcePath("006_MIS", "src", "States.xml"));
            // Sets an administrator named TESTER as the logged-in user, without the log-in form.
            main.bAdmin = true;
            main.sFullNameLoggedIn = "TESTER";
        }

        public void Dispose()
        {
            // The connection is closed before main and the database are disposed.
            main.MainConnection.Close();
            main.Dispose();
            db.Dispose();
        }

        void Execute(string sql)
        {
            // Execute and Scalar each open a short-lived connection of their own, separate from
            // main's MainConnection.
            using (var conn = db.Open())
            using (var cmd = new Advantage.Data.Provider.AdsCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        object Scalar(string sql)
        {
            using (var conn = db.Open())
            using (var cmd = new Advantage.Data.Provider.AdsCommand(sql, conn))
                return cmd.ExecuteScalar();
        }

        static void Click(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is called through reflection with the first link,
            // or with null when the label has none; this raises LinkClicked as a click would.
            link.GetType().GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : null) });
        }

        /// <summary>
        /// Answers each dialog that opens while action runs; answer returns true when done with
        /// it. A click that opens another dialog goes through Later, so the timer keeps ticking.
        /// </summary>
        static void WithDialogs(Action action, Func<Form, bool> answer)
        {
            // A WinForms timer ticks on the UI thread, so its ticks run inside the message loop of
            // any modal dialog that action has opened.
            var timer = new Timer { Interval = 200 };
            var answered = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because answering may close forms. Only modal forms
                // not yet answered are handed on, and a form whose answer returns false is offered
                // again on the next tick.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && !answered.Contains(f) && answer(f))
                        answered.Add(f);
            };
            timer.Start();
            // The timer is stopped and disposed even if action or an answer throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static void Later(Control control, Action action)
        {
            // BeginInvoke queues action on the control's thread, so it runs after the tick handler
            // returns instead of inside it.
            control.BeginInvoke(action);
        }

        FrmMemberProfile Open()
        {
            var profile = new FrmMemberProfile(main, memberId, false, "", -1, null);
            // The profile must have loaded exactly the seeded member.
            Assert.Equal(1, profile.DSMembers.Tables["Members"].Rows.Count);
            profile.Show();
            // DoEvents lets the handlers queued by Show run before the test touches the controls.
            Application.DoEvents();
            return profile;
        }

        [Fact]
        public void AddressChangedAndSaved()
        {
            var profile = Open();
            Assert.Equal("1 OLD RD", profile.TxtAddress.Text);
            // Save starts disabled and is enabled once the address changes.
            Assert.False(MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(profile, "CmdSave").Enabled);

            profile.TxtAddress.EditValue = "22 NEW STREET";
            var save = MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(profile, "CmdSave");
            Assert.True(save.Enabled);
            save.PerformClick();

            // The address is saved both to the database and to frmMain's Members row, and the
            // profile is then closed or hidden.
            Assert.Equal("22 NEW STREET", Scalar("SELECT Address FROM Members WHERE MEM_ID = " + memberId));
            Assert.Equal("22 NEW STREET", main.DSMain.Tables["Members"].Select("MEM_ID = " + memberId)[0]["Address"]);
            Assert.True(profile.IsDisposed || !profile.Visible);
        }

        [Fact]
        public void StatusSetFromTheStatusMenuIsShownAndSaved()
        {
            var profile = Open();
            // Set once, then changed: each choice is shown in the status box.
            MisFixture.Field<MenuItem>(profile, "M_Inactive").PerformClick();
            MisFixture.Field<MenuItem>(profile, "M_Frozen").PerformClick();
            Application.DoEvents();
            Assert.Equal("FROZEN", MisFixture.Field<DevExpress.XtraEditors.TextEdit>(profile, "TxtStatus").Text);
            MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(profile, "CmdSave").PerformClick();
            Assert.Equal("FROZEN", Scalar("SELECT Status FROM Members WHERE MEM_ID = " + memberId));
        }

        [Fact]
        public void MemberNumberOfAnotherMemberRefused()
        {
            // A second member with number 200 is added, and frmMain's Members table is refilled so
            // that it knows that number.
            Execute("INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Status) VALUES (200, 'ROE', 'RICHARD', 'ACTIVE')");
            main.DSMain.Tables["Members"].Clear();
            main.DAMembers.Fill(main.DSMain);
            var profile = Open();
            string message = null;

            // Giving member 100 the number 200 must be refused on save.
            profile.TxtMemberID.EditValue = "200";
            WithDialogs(MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(profile, "CmdSave").PerformClick, dialog =>
            {
                // The message is gathered from the dialog's control texts plus its msgbox_text
                // field, which covers both kinds of message box; OK closes it.
                message = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)) + MisFixture.Field<string>(dialog, "msgbox_text");
                dialog.DialogResult = DialogResult.OK;
                return true;
            });

            Assert.Contains("Member ID Already Exists", message);
            // The stored number stays 100 and the profile stays open.
            Assert.Equal(100, Convert.ToInt32(Scalar("SELECT MEM_ID_USER FROM Members WHERE MEM_ID = " + memberId)));
            Assert.True(profile.Visible);
            // Closing the profile while the refused number is still in the field opens a dialog,
            // which is answered No.
            WithDialogs(profile.Close, dialog =>
            {
                dialog.DialogResult = DialogResult.No;
                return true;
            });
        }

        [Fact]
        public void MembershipExpirationChangedThenDeleted()
        {
            // One GOLD membership and a history row with the same expiry.
            Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires, Credits, Guest, SignInRate, Description, IsLocker) VALUES (" + memberId + ", 'GOLD', '2030-01-01 00:00:00', 0, false, 0, 'GOLD MONTHLY', false)");
            Execute("INSERT INTO MembershipsHistory (MEM_ID, CategoryDesc, Expires, DateSet) VALUES (" + memberId + ", 'GOLD', '2030-01-01 00:00:00', '2029-01-01 00:00:00')");
            var profile = Open();
            var menu = MisFixture.Field<MenuItem>(profile, "M_ChangeExpirationDate");

            WithDialogs(menu.PerformClick, dialog =>
            {
                // The expiry dialog holds exactly one DateEdit; the new date is set there and OK
                // closes the dialog.
                var date = dialog.Controls.OfType<DevExpress.XtraEditors.DateEdit>().Single();
                date.EditValue = new DateTime(2031, 5, 6);
                dialog.DialogResult = DialogResult.OK;
                return true;
            });

            // The new expiry must be written to both Memberships and MembershipsHistory.
            Assert.Equal(new DateTime(2031, 5, 6), Convert.ToDateTime(Scalar("SELECT Expires FROM Memberships WHERE Mem_ID = " + memberId)));
            Assert.Equal(new DateTime(2031, 5, 6), Convert.ToDateTime(Scalar("SELECT Expires FROM MembershipsHistory WHERE MEM_ID = " + memberId)));
            // View > Member Log shows the line that the change logged.
            string logged = null;
            WithDialogs(MisFixture.Field<MenuItem>(profile, "M_MemberLog").PerformClick, dialog =>
            {
                // The Member Log shows its lines in one grid, and row 0 must mention GOLD.
                var log = (DevExpress.XtraGrid.Views.Grid.GridView)dialog.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                logged = log.GetRowCellDisplayText(0, log.Columns["Description"]);
                dialog.Close();
                return true;
            });
            Assert.Contains("GOLD", logged);

            // File > Delete Membership, confirmed.
            WithDialogs(MisFixture.Field<MenuItem>(profile, "M_DeleteMembership").PerformClick, dialog =>
            {
                // Yes confirms the deletion; after it no memberships remain and the log holds
                // 'Membership GOLD Deleted'.
                dialog.DialogResult = DialogResult.Yes;
                return true;
            });
            Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM Memberships")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM MemberLog WHERE Description = 'Membership GOLD Deleted'")));
            profile.Close();
        }

        [Fact]
        public void FamilyMemberAdded()
        {
            var profile = Open();

            WithDialogs(() => Click(MisFixture.Field<LinkLabel>(profile, "CmdFamilyPlan")), dialog =>
            {
                // Other modal forms return false, so they stay unanswered and are checked again on
                // later ticks.
                if (!(dialog is FrmNewMember))
                    return false;
                MisFixture.Field<DevExpress.XtraEditors.TextEdit>(dialog, "TxtFirstName").EditValue = "JANE";
                MisFixture.Field<DevExpress.XtraEditors.TextEdit>(dialog, "TxtLastName").EditValue = "DOE";
                MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdOK").PerformClick();
                return true;
            });

            // The new member is linked to the seeded member through FAMILY_ID. It also appears in
            // the profile's FamilyMembers table, in frmMain's Members table and as a label in
            // PanelFamily.
            Assert.Equal(memberId, Convert.ToInt32(Scalar("SELECT FAMILY_ID FROM Members WHERE FirstName = 'JANE'")));
            Assert.Equal(1, profile.DSMembers.Tables["FamilyMembers"].Rows.Count);
            Assert.Equal(1, main.DSMain.Tables["Members"].Select("FirstName = 'JANE'").Length);
            Assert.Contains(MisFixture.Field<Panel>(profile, "PanelFamily").Controls.OfType<Label>(), l => l.Text == "JANE DOE");
            profile.Close();
        }

        [Fact]
        public void CardAccountAdded()
        {
            var profile = Open();
            bool newClicked = false, added = false;

            WithDialogs(() => Click(MisFixture.Field<LinkLabel>(profile, "lnkNewCreditCard")), dialog =>
            {
                // The insert dialog gets a payment token and OK; added records that the card has
                // been entered.
                if (dialog is frmCreditCardTypeInsert)
                {
                    MisFixture.Field<DevExpress.XtraEditors.TextEdit>(dialog, "txtPaymentToken").EditValue = "PM-4711";
                    MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOK").PerformClick();
                    added = true;
                    return true;
                }
                // On the first tick the list's New is queued with Later, so this handler returns
                // before the insert dialog starts its own modal loop. Returning false keeps the
                // list open for a later tick.
                if (dialog is frmCreditCardTypes && !newClicked)
                {
                    newClicked = true;
                    Later(dialog, MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnNew").PerformClick);
                }
                else if (dialog is frmCreditCardTypes && added && !Application.OpenForms.OfType<frmCreditCardTypeInsert>().Any())
                {
                    dialog.Close();
                    return true;
                }
                return false;
            });

            // The member has one card, holding the token entered and the member's first name, and
            // cmbCreditCard offers exactly one choice.
            var cards = new MISLib.DataLayer(db.ConnectionString).GetMemberCreditCards(memberId);
            Assert.Single(cards);
            Assert.Equal("PM-4711", cards[0].PaymentToken);
            Assert.Equal("JOHN", cards[0].FirstName);
            var choices = (System.Collections.IList)MisFixture.Field<DevExpress.XtraEditors.LookUpEdit>(profile, "cmbCreditCard").Properties.DataSource;
            Assert.Equal(1, choices.Count);
            profile.Close();
        }

        [Fact]
        public void MeasurementAddedInItsWindow()
        {
            var profile = Open();
            var link = MisFixture.Field<LinkLabel>(profile, "lblMeasurements");
            object refused = null;

            WithDialogs(() => Click(link), dialog =>
            {
                // The measurements window has a single grid with its navigator shown; Append adds
                // a row for a new measurement.
                var grid = dialog.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                Assert.True(grid.EmbeddedNavigator.Visible);
                grid.EmbeddedNavigator.PerformClick(grid.EmbeddedNavigator.Buttons.Append);
                view.SetFocusedRowCellValue("Height", 70m);
                view.SetFocusedRowCellValue("Weight", 180m);
                // A letter typed into a number cell is refused (its editor stays open until cancelled); a number typed there is kept.
                view.FocusedColumn = view.Columns["BodyFat"];
                view.ShowEditor();
                GlobalTests.Type("a", grid.DataGridView.EditingControl);
                view.CloseEditor();
                refused = view.GetFocusedRowCellValue("BodyFat");
                view.HideEditor();
                view.ShowEditor();
                GlobalTests.Type("22", grid.DataGridView.EditingControl);
                view.CloseEditor();
                // The row added last is still in edit, its value still typed, when the window closes.
                grid.EmbeddedNavigator.PerformClick(grid.EmbeddedNavigator.Buttons.Append);
                view.FocusedColumn = view.Columns["Height"];
                view.ShowEditor();
                GlobalTests.Type("165", grid.DataGridView.EditingControl);
                dialog.Close();
                return true;
            });

            // The refused letter left BodyFat as DBNull, and both rows are saved, including the
            // one still in edit.
            Assert.Equal(DBNull.Value, refused);
            DataTable saved = new DataTable();
            using (var conn = db.Open())
                new Advantage.Data.Provider.AdsDataAdapter("SELECT * FROM Measurements", conn).Fill(saved);
            Assert.Equal(2, saved.Rows.Count);
            Assert.Equal(memberId, Convert.ToInt32(saved.Rows[0]["MEM_ID"]));
            // Row 0 belongs to the member, is dated today and holds 70, 180 and 22.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(saved.Rows[0]["MeasureDate"]));
            Assert.Equal(new[] { 70m, 180m, 22m }, new[] { "Height", "Weight", "BodyFat" }.Select(c => Convert.ToDecimal(saved.Rows[0][c])));
            Assert.Equal(165m, Convert.ToDecimal(saved.Rows[1]["Height"]));
            // The link text shows the number of stored measurements.
            Assert.Equal("2 Measurements", link.Text);

            // "-" in the window opened again takes the row off the grid at once, and out of the database when it closes.
            int shown = -1;
            WithDialogs(() => Click(link), dialog =>
            {
                var grid = dialog.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single();
                // Remove drops the focused row from the grid at once; the database loses it only
                // when the window closes.
                grid.EmbeddedNavigator.PerformClick(grid.EmbeddedNavigator.Buttons.Remove);
                shown = grid.DataGridView.Rows.Count;
                dialog.Close();
                return true;
            });
            Assert.Equal(1, shown);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Measurements")));
            profile.Close();
        }
    }
}
