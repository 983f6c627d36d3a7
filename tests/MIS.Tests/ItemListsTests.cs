/*
 * Each test here works on a fresh database from MainData. Its Adapter fills a table of the shared
 * DataSet before a set-up form of 007_ItemLists is built on that DataSet. The test drives the form
 * through its grid view, editors and buttons, usually closes it, and then queries the database to
 * see what was saved. WhenShown, MisFixture.WhenShown and AnswerMessageBoxes handle the dialogs a
 * click opens modally. Call and reflected WndProc or OnDoubleClick calls run private handlers that
 * have no public trigger. ActivateAsAWindowManager stands in for the X11 window manager, which
 * tells Windows Forms which window is active.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ItemLists;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The set-up lists of 007_ItemLists on a new database, handed DSMain and its adapters as
    /// frmMain hands them, driven through their grids, editors and buttons.
    /// </summary>
    public class ItemListsTests
    {
        [Fact]
        public void CategoryIsAddedEditedAndDeleted()
        {
            using (MainData main = new MainData())
            {
                // Both adapters are created before the form, so their tables already exist in
                // main.DS when FrmCategories binds to them.
                AdsDataAdapter categories = main.Adapter("MembershipsHeader", "Membership_Header_ID");
                AdsDataAdapter rates = main.Adapter("MembershipsDetail", "Memberships_Detail_ID");
                // The same DataSet, adapters and connection are handed to each of the three forms,
                // so every form sees what the form before it saved.
                using (FrmCategories form = new FrmCategories(main.DS, categories, main.Conn, rates))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewCategories");

                    // A row without a type is refused; with one it is saved when the form closes.
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("Membership_Description", "GOLD");
                    // UpdateCurrentRow returning false means the row was refused: it has a
                    // description but no MembershipType.
                    Assert.False(view.UpdateCurrentRow());
                    view.SetFocusedRowCellValue("MembershipType", "REGULAR");
                    // Closing the form is what writes the new row to the database; nothing is
                    // queried before this point.
                    form.Close();
                }
                Assert.Equal("REGULAR", main.Scalar("Select MembershipType From MembershipsHeader Where Membership_Description = 'GOLD'"));
                // Guest was never set, yet it is saved as false, so a new category gets false
                // there.
                Assert.Equal(false, main.Scalar("Select Guest From MembershipsHeader Where Membership_Description = 'GOLD'"));
                int id = Convert.ToInt32(main.Scalar("Select Membership_Header_ID From MembershipsHeader"));
                main.Execute("Insert Into MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity) Values (:p0, 'GOLD MONTH', 30, 'MONTHLY', 1)", id);
                // The rate is inserted straight into the database, so the rates table is refilled
                // to put it into main.DS for the delete below to find.
                rates.Fill(main.DS);

                using (FrmCategories form = new FrmCategories(main.DS, categories, main.Conn, rates))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewCategories");
                    // The only category row is focused when the form opens, so this renames it
                    // without moving the focus.
                    view.SetFocusedRowCellValue("Membership_Description", "PLATINUM");
                    view.UpdateCurrentRow();
                    form.Close();
                }
                Assert.Equal("PLATINUM", main.Scalar("Select Membership_Description From MembershipsHeader Where Membership_Header_ID = :p0", id));

                // Deleting asks first, and takes the category's rates with it.
                using (FrmCategories form = new FrmCategories(main.DS, categories, main.Conn, rates))
                {
                    form.Show();
                    GridControl grid = MisFixture.Field<GridControl>(form, "GCategories");
                    // The "Yes" answer is given to the confirmation that the navigator's Remove
                    // button raises.
                    using (main.AnswerMessageBoxes("Yes"))
                        grid.EmbeddedNavigator.PerformClick(grid.EmbeddedNavigator.Buttons.Remove);
                    form.Close();
                }
                Assert.Contains("Delete Category And All Membership Rates Linked", main.Said);
                Assert.Equal(0, Convert.ToInt32(main.Scalar("Select Count(*) From MembershipsHeader")));
                Assert.Equal(0, Convert.ToInt32(main.Scalar("Select Count(*) From MembershipsDetail")));
                // Rows marked Deleted stay in DataTable.Rows until they are accepted, so an empty
                // collection shows the deletion was also accepted after the save.
                Assert.Empty(main.DS.Tables["MembershipsHeader"].Rows);
            }
        }

        /// <summary>A new database with the Options row and the GOLD category, loaded as frmMain loads them.</summary>
        static MainData GoldCategory(out int gold)
        {
            MainData main = new MainData();
            // MembershipTaxable set to true is what MembershipRateIsAddedToItsCategory later finds
            // copied into a new rate's Taxable.
            main.Execute("Insert Into Options (MembershipTaxable) Values (true)");
            main.Execute("Insert Into MembershipsHeader (MembershipType, Membership_Description, Package, Guest) Values ('REGULAR', 'GOLD', false, false)");
            // Options has no key column, so an empty key name is passed; the call still loads the
            // table into main.DS.
            main.Adapter("Options", "");
            main.Adapter("MembershipsHeader", "Membership_Header_ID");
            // The key is read from the filled DataSet, which shows the insert above has reached
            // the table the forms will use; the caller owns the returned MainData and disposes it.
            gold = Convert.ToInt32(main.DS.Tables["MembershipsHeader"].Rows[0]["Membership_Header_ID"]);
            return main;
        }

        [Fact]
        public void MembershipRateIsAddedToItsCategory()
        {
            // A GOLD category with a key, and an Options row, exist before the rates adapter and
            // form are created.
            using (MainData main = GoldCategory(out int gold))
            {
                AdsDataAdapter rates = main.Adapter("MembershipsDetail", "Memberships_Detail_ID");

                using (FrmMembershipRates form = new FrmMembershipRates(main.DS, rates, new Global.FunctionsMessages(), main.Conn))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewMembershipRates");
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("Membershiips_Parent_ID", gold);
                    view.SetFocusedRowCellValue("Description", "GOLD YEAR");
                    view.SetFocusedRowCellValue("Rate", 300m);
                    view.SetFocusedRowCellValue("Span", "YEARLY");
                    // The quantity is typed into its focused cell: the first key opens the cell's spin editor, the rest go into it.
                    view.FocusedColumn = view.Columns["Quantity"];
                    // The first key goes to the grid's inner DataGridView, where it opens the
                    // focused cell's spin editor.
                    GlobalTests.Type("1", MisFixture.Field<GridControl>(form, "GMembershipRates").DataGridView);
                    // The second key goes to the TextBox inside that editor, so the cell ends up
                    // holding "12".
                    GlobalTests.Type("2", view.ActiveEditor.Controls.OfType<TextBox>().Single());
                    view.CloseEditor();
                    form.Close();
                }

                DataTable saved = main.Query("Select * From MembershipsDetail");
                Assert.Single(saved.Rows);
                Assert.Equal(gold, Convert.ToInt32(saved.Rows[0]["Membershiips_Parent_ID"]));
                Assert.Equal("GOLD YEAR", saved.Rows[0]["Description"]);
                Assert.Equal(300m, Convert.ToDecimal(saved.Rows[0]["Rate"]));
                // 12 comes from the two typed keys, "1" then "2".
                Assert.Equal(12, Convert.ToInt32(saved.Rows[0]["Quantity"]));
                // A new rate is taxable as the Options say, not pro-rated.
                Assert.Equal(true, saved.Rows[0]["Taxable"]);
                // Neither Taxable nor ProRate was set in the grid; they are filled in from the
                // Options row and the form's defaults.
                Assert.Equal(false, saved.Rows[0]["ProRate"]);
            }
        }

        [Fact]
        public void NewRateIsMarkedAndSavedOnItsOwnRow()
        {
            using (MainData main = GoldCategory(out int gold))
            {
                main.Execute("Insert Into MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, SignInRate) Values (:p0, 'GOLD MONTH', 30, 'MONTHLY', 1, 0)", gold);
                AdsDataAdapter rates = main.Adapter("MembershipsDetail", "Memberships_Detail_ID");
                using (FrmMembershipRates form = new FrmMembershipRates(main.DS, rates, new Global.FunctionsMessages(), main.Conn))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewMembershipRates");
                    GridControl rateGrid = MisFixture.Field<GridControl>(form, "GMembershipRates");
                    DataGridView grid = rateGrid.DataGridView;
                    // Append adds a new row after the saved rate, which was row 0 and focused, so
                    // the new row is row 1 of the inner grid.
                    rateGrid.EmbeddedNavigator.PerformClick(rateGrid.EmbeddedNavigator.Buttons.Append);
                    // The new row's empty cells are marked on the new row, not on the saved one focused before.
                    Assert.All(grid.Rows[0].Cells.Cast<DataGridViewCell>(), cell => Assert.Equal("", cell.ErrorText));
                    // The check needs only one cell of row 1 to carry the message, and row 0 must
                    // carry none.
                    Assert.Contains(grid.Rows[1].Cells.Cast<DataGridViewCell>(), cell => cell.ErrorText.StartsWith("Description must not be empty"));

                    view.SetFocusedRowCellValue("Membershiips_Parent_ID", gold);
                    view.SetFocusedRowCellValue("Description", "GOLD YEAR");
                    view.SetFocusedRowCellValue("Rate", 300m);
                    view.SetFocusedRowCellValue("Span", "YEARLY");
                    view.SetFocusedRowCellValue("Quantity", 12);
                    // Up leaves the filled row (the grid's own move, inside which the form's handler saves it).
                    typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Message.Create(grid.Handle, 0x0100, (IntPtr)Keys.Up, IntPtr.Zero) });
                    // The key message runs the grid's own row move, and the form's row-leaving
                    // handler saves inside it; DoEvents handles whatever that queued.
                    Application.DoEvents();
                    // Focus on row 0, the saved rate, shows the move went through after the save.
                    Assert.Equal(0, view.FocusedRowHandle);
                }
                Assert.Equal("GOLD YEAR", main.Scalar("Select Description From MembershipsDetail Where Rate = 300"));
            }
        }

        [Fact]
        public void UsersRightsAreSaved()
        {
            using (MainData main = new MainData())
            {
                AdsDataAdapter users = main.Adapter("Users", "UserID");
                using (FrmUsers form = new FrmUsers(main.DS, users, main.Conn))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewUsers");
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("UserName", "desk");
                    view.SetFocusedRowCellValue("Password", "pw");
                    view.UpdateCurrentRow();
                    MisFixture.Field<DevExpress.XtraEditors.CheckEdit>(form, "ChkPayroll").Checked = true;
                    MisFixture.Field<DevExpress.XtraEditors.CheckEdit>(form, "ChkInventory").Checked = true;
                    form.Close();
                }

                DataTable desk = main.Query("Select * From Users Where UserName = 'desk'");
                Assert.Single(desk.Rows);
                Assert.Equal(true, desk.Rows[0]["M_Payroll"]);
                Assert.Equal(true, desk.Rows[0]["M_Inventory"]);
                Assert.Equal(false, desk.Rows[0]["M_Options"]);
                Assert.Equal(false, desk.Rows[0]["Admin"]);
                // The first user keeps every right.
                Assert.Equal(true, main.Scalar("Select M_Payroll From Users Where UserName = 'admin'"));
            }
        }

        [Fact]
        public void PurchasePromotionIsSavedOnlyWithItsAction()
        {
            using (MainData main = new MainData())
            {
                main.Execute("Insert Into MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity) Values (1, 'GOLD MONTH', 30, 'MONTHLY', 1)");
                main.Adapter("MembershipsDetail", "Memberships_Detail_ID");
                int month = Convert.ToInt32(main.DS.Tables["MembershipsDetail"].Rows[0]["Memberships_Detail_ID"]);

                using (FrmPromotions form = new FrmPromotions(main.DS, main.Conn))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewPromotions");
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("Description", "BUY 5 GET 1");
                    view.SetFocusedRowCellValue("PromotionType", "PURCHASE");
                    view.SetFocusedRowCellValue("Quantity", 5);
                    view.SetFocusedRowCellValue("RewardID", month);
                    // A purchase promotion names the rate bought.
                    Assert.False(view.UpdateCurrentRow());
                    view.SetFocusedRowCellValue("ActionID", month);
                    // With ActionID set to the same rate, the row passes the form's checks.
                    Assert.True(view.UpdateCurrentRow());
                    // Saved on leaving the row, it takes its new key, so a later edit or delete finds it.
                    Call(form, "ViewPromotions_FocusedRowChanged", null);
                    // The row in the view has taken the key the database gave it, the highest
                    // PromotionID, instead of keeping a temporary one.
                    Assert.Equal(Convert.ToInt32(main.Scalar("Select Max(PromotionID) From Promotions")), view.GetFocusedDataRow()["PromotionID"]);

                    // A save that the database refuses keeps the form open with the change.
                    view.SetFocusedRowCellValue("Quantity", 6);
                    // With the table renamed, the save on closing fails in the database, and an
                    // error message box is raised.
                    main.Execute("Alter Table Promotions Rename To PromotionsAside");
                    // The "OK" answer dismisses that error box so the Close call can return.
                    using (main.AnswerMessageBoxes("OK"))
                        form.Close();
                    // The form stays open after the failed save, holding the Quantity of 6 for a
                    // later attempt.
                    Assert.True(form.Visible);
                    // With the table restored, the second Close saves the pending change; the
                    // single saved row shows no duplicate was added.
                    main.Execute("Alter Table PromotionsAside Rename To Promotions");
                    form.Close();
                }

                DataTable saved = main.Query("Select * From Promotions");
                Assert.Single(saved.Rows);
                Assert.Equal("BUY 5 GET 1", saved.Rows[0]["Description"]);
                Assert.Equal("PURCHASE", saved.Rows[0]["PromotionType"].ToString().Trim());
                Assert.Equal(month, Convert.ToInt32(saved.Rows[0]["ActionID"]));
                Assert.Equal(6, Convert.ToInt32(saved.Rows[0]["Quantity"]));
            }
        }

        [Fact]
        public void PromotionIsAppliedToAnEligibleMember()
        {
            using (MainData main = new MainData())
            {
                main.Execute("Insert Into Members (MEM_ID_USER, FirstName, LastName) Values (100, 'Ann', 'Lee')");
                int ann = Convert.ToInt32(main.Scalar("Select MEM_ID From Members Where MEM_ID_USER = 100"));
                // Ann referred two members, Bob one: a promotion for two referrals fits Ann only.
                main.Execute("Insert Into Members (MEM_ID_USER, FirstName, LastName) Values (200, 'Bob', 'Ray')");
                int bob = Convert.ToInt32(main.Scalar("Select MEM_ID From Members Where MEM_ID_USER = 200"));
                // The two referrals of the first member carry start dates of two days and one day
                // ago.
                main.Execute("Insert Into Members (MEM_ID_USER, FirstName, LastName, ReferalID, StartDate) Values (101, 'Cy', 'One', :p0, :p1)", ann, DateTime.Today.AddDays(-2));
                main.Execute("Insert Into Members (MEM_ID_USER, FirstName, LastName, ReferalID, StartDate) Values (102, 'Di', 'Two', :p0, :p1)", ann, DateTime.Today.AddDays(-1));
                // The second member refers only one member, and that row has no StartDate.
                main.Execute("Insert Into Members (MEM_ID_USER, FirstName, LastName, ReferalID) Values (201, 'Ed', 'Three', :p0)", bob);
                // Quantity 2 is the number of referrals needed; RewardID 7 should be copied to the
                // header row this promotion creates.
                main.Execute("Insert Into Promotions (Description, PromotionType, ActionID, Quantity, RewardID) Values ('REFER TWO', 'REFERRAL', 0, 2, 7)");

                using (FrmPromotionApplicator form = new FrmPromotionApplicator(main.Conn))
                {
                    // Modal, as Tools opens it, and the active window while the grid fills, as a window
                    // manager may make it: the fetch window closes all the same (if not, after 5 s).
                    bool stuck = false;
                    DateTime late = DateTime.Now.AddSeconds(5);
                    // A watchdog: any other form still open 5 s after this line is cancelled, and
                    // stuck is set so the test fails instead of hanging.
                    MisFixture.WhenShown(f => f != form && DateTime.Now > late, f => { stuck = true; f.DialogResult = DialogResult.Cancel; });
                    // Runs once the applicator is visible inside ShowDialog, since its modal loop
                    // is where the timer ticks.
                    MisFixture.WhenShown(f => f == form, f =>
                    {
                        // Makes the applicator the active window while the fetch opens its
                        // progress window, as a window manager may do.
                        ActivateAsAWindowManager(form);
                        // The link has no PerformClick; its handler fetches through FrmProcessIndicator.
                        Call(form, "lblFetchPromotions_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                        ActivateAsAWindowManager(null);
                        // Setting DialogResult ends ShowDialog once the fetch has returned.
                        form.DialogResult = DialogResult.OK;
                    });
                    // Blocks until the handler above sets the result; afterwards the grid holds
                    // what the fetch loaded.
                    form.ShowDialog();
                    Assert.False(stuck);
                    // The form is shown again, modeless, so its grid and button can be driven
                    // directly.
                    form.Show();

                    GridView view = MisFixture.Field<GridView>(form, "ViewPromotionEligible");
                    // Only the member with two referrals qualifies; the member with one is not
                    // listed.
                    Assert.Equal(1, view.RowCount);
                    Assert.Equal("100 - Lee, Ann", view.GetRowCellValue(0, "Member"));
                    // Marking Apply chooses which eligible rows the button acts on.
                    view.SetRowCellValue(0, "Apply", true);
                    MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, "CmdApplyPromotions").PerformClick();
                    // An applied row leaves the eligible list.
                    Assert.Equal(0, view.RowCount);
                    form.Close();
                }

                DataTable header = main.Query("Select * From PromotionHeader");
                Assert.Single(header.Rows);
                Assert.Equal(ann, Convert.ToInt32(header.Rows[0]["Mem_ID"]));
                Assert.Equal(7, Convert.ToInt32(header.Rows[0]["RewardID"]));
                Assert.Equal("REFERRAL", header.Rows[0]["PromotionType"].ToString().Trim());
                // One detail row for each of the two referrals behind the promotion.
                Assert.Equal(2, Convert.ToInt32(main.Scalar("Select Count(*) From PromotionDetail Where PromotionHeaderID = :p0", header.Rows[0]["PromotionHeaderID"])));
            }
        }

        [Fact]
        public void InventoryItemIsAddedWithItsScannedUpc()
        {
            using (MainData main = new MainData())
            {
                AdsDataAdapter inventory = main.Adapter("Inventory", "InventoryID");
                using (FrmInventory form = new FrmInventory(main.DS, inventory))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewInventory");
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("Description", "WATER");
                    view.SetFocusedRowCellValue("Category", "DRINKS");
                    view.SetFocusedRowCellValue("Price", 1.5m);

                    // The UPC cell's button waits for the scanner, which types the code and Enter.
                    view.FocusedColumn = view.Columns["UPCCode"];
                    // The editor must be open so its button can be clicked.
                    view.ShowEditor();
                    DevExpress.XtraEditors.ButtonEdit upc = (DevExpress.XtraEditors.ButtonEdit)view.ActiveEditor;
                    // Clicking the button shows FrmScanWait modally; the timer acts within that
                    // modal loop and types the code plus '\r', the Enter that ends the wait.
                    using (WhenShown<FrmScanWait>(scan => GlobalTests.Type("0123456789\r", scan.Controls.OfType<TextBox>().First())))
                        upc.PerformClick(upc.Properties.Buttons[0]);
                    view.CloseEditor();
                    form.Close();
                }

                DataTable saved = main.Query("Select * From Inventory");
                Assert.Single(saved.Rows);
                Assert.Equal("WATER", saved.Rows[0]["Description"]);
                // The code typed into the wait window reaches the UPC cell and the database
                // unchanged, leading zero included.
                Assert.Equal("0123456789", saved.Rows[0]["UPCCode"]);
                Assert.Equal(1.5m, Convert.ToDecimal(saved.Rows[0]["Price"]));
                // A new item starts with none in stock, sold one at a time, untaxed.
                Assert.Equal(0, Convert.ToInt32(saved.Rows[0]["InStock"]));
                // None of InStock, Quantity or Taxable was set, so these are the defaults a new
                // item is saved with.
                Assert.Equal(1, Convert.ToInt32(saved.Rows[0]["Quantity"]));
                Assert.Equal(false, saved.Rows[0]["Taxable"]);
            }
        }

        [Fact]
        public void RosterPicksAClassThatTheMembershipAllows()
        {
            using (MainData main = new MainData())
            {
                DateTime monday = new DateTime(2026, 3, 2, 9, 0, 0);
                // YOGA allows GOLD and has 10 − 4 = 6 free places.
                main.Execute("Insert Into CategorySchedule (Subject, StartTime, EndTime, Memberships, RosterMax, RosterCurrent) Values ('YOGA', :p0, :p1, 'GOLD, SILVER', 10, 4)", monday, monday.AddHours(1));
                main.Execute("Insert Into CategorySchedule (Subject, StartTime, EndTime, Memberships, RosterMax, RosterCurrent) Values ('BOXING', :p0, :p1, 'SILVER', 10, 0)", monday, monday.AddHours(1));
                main.Execute("Insert Into CategorySchedule (Subject, StartTime, EndTime, Memberships, RosterMax, RosterCurrent) Values ('SPIN', :p0, :p1, 'GOLD', 10, 2)", monday.AddDays(1), monday.AddDays(1).AddHours(1));
                // SPIN also allows GOLD, but membership 5 is already on its roster, which should
                // keep it out of the list.
                int spin = Convert.ToInt32(main.Scalar("Select CategoryScheduleID From CategorySchedule Where Subject = 'SPIN'"));
                // The membership is already on the spin class's roster.
                main.Execute("Insert Into Roster (ScheduleID, Membership_ID) Values (:p0, 5)", spin);

                using (FrmRosterSelect form = new FrmRosterSelect(5, "GOLD", main.Conn, true))
                {
                    form.Show();
                    GridView view = MisFixture.Field<GridView>(form, "ViewClassSelect");
                    // BOXING is not offered to GOLD and SPIN is already booked, leaving only YOGA.
                    Assert.Equal(1, view.RowCount);
                    Assert.Equal("YOGA", view.GetRowCellValue(0, "Subject"));
                    // slots is RosterMax minus RosterCurrent for the row: 10 − 4 = 6.
                    Assert.Equal(6, Convert.ToInt32(view.GetRowCellValue(0, "slots")));

                    // The double click goes to the inner DataGridView, whose handler picks the
                    // focused class.
                    DataGridView rows = MisFixture.Field<GridControl>(form, "GClassSelect").Controls.OfType<DataGridView>().First();
                    // OnDoubleClick is protected, so it is invoked by reflection to raise the
                    // event as a user's double click would.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("YOGA", form.DR["Subject"]);
                }
            }
        }

        /// <summary>While the returned timer runs, each form of type T that is shown is handed once to act.</summary>
        internal static IDisposable WhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, such as
            // inside a modal ShowDialog opened by a click.
            Timer timer = new Timer { Interval = 100 };
            var done = new System.Collections.Generic.List<Form>();
            // Each tick looks at every open form of type T that is visible and has not been
            // handled yet.
            timer.Tick += (s, e) =>
            {
                // ToArray takes a copy first, because act may open or close forms and change
                // Application.OpenForms during the loop.
                foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && !done.Contains(f)).ToArray())
                {
                    // The form is recorded before act runs, so a nested pump inside act cannot
                    // hand it over a second time.
                    done.Add(form);
                    act(form);
                }
            };
            timer.Start();
            // The timer is returned as the IDisposable; disposing it at the end of a using block
            // stops the ticks.
            return timer;
        }

        /// <summary>
        /// Xlib's call for writing a property on a window; here it writes the root window's
        /// active-window property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr value, int count);

        /// <summary>Makes the form (or none) the active window as a window manager does: in the root window's _NET_ACTIVE_WINDOW, which Form.ActiveForm reads.</summary>
        static void ActivateAsAWindowManager(Form form)
        {
            // The backend's display, root window and atom are private static fields, so they are
            // read by reflection.
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            // Each field named here is read and returned as an IntPtr.
            Func<string, IntPtr> x = name => (IntPtr)x11.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            IntPtr window = form == null ? IntPtr.Zero : form.Handle;
            // A zero handle clears the active window; the value written is a single item, so the
            // count is 1.
            XChangeProperty(x("DisplayHandle"), x("RootWindow"), x("_NET_ACTIVE_WINDOW"), (IntPtr)33, 32, 0, ref window, 1);
        }

        internal static void Call(object owner, string handler, EventArgs e)
        {
            // The handler gets the owner itself as sender, not the control that would normally
            // raise the event.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, e });
        }
    }
}
