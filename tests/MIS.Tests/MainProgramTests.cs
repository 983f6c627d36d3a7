/*
 * xUnit tests that drive the MIS program from start-up through its main window, each on a database
 * set up by MisFixture. Most tests call Run with a body, log in, and press menu items or call
 * handlers by name through mis.Call. Dialogs opened by those actions are answered by callbacks
 * passed to AnswerDialogs, and their reports are collected in mis.Said. Controls are reached as
 * private fields through MisFixture.Field. Each outcome is then checked with SQL through
 * mis.Scalar. The static helpers at the end add members and memberships, scan cards in Auto Scan
 * Mode, count sign-ins and answer file dialogs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The main program: MIS's start (MISInit through frmMain) and the jobs of its main window, on
    /// a database made by MISInit (MisFixture).
    /// </summary>
    public class MainProgramTests
    {
        [Fact]
        public void FreshStartCreatesTheDatabaseAndStopsAtTheLicenceDialog()
        {
            // No registry values: a first start, which makes DATA\MIS.add beside the program.
            string data = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DATA");
            // The test notes whether DATA existed beforehand, so the finally block deletes it only
            // when this test made it.
            bool hadData = Directory.Exists(data);
            try
            {
                // This test uses OnOwnThread and calls Start itself with an empty callback, unlike
                // the other tests, which go through Run.
                MisFixture.OnOwnThread(mis =>
                {
                    mis.Start(init => { });
                    Assert.True(mis.LicenceShown);
                    // The start halts at the licence dialog, so frmMain reports its initialisation
                    // as failed even though the database was made.
                    Assert.True(mis.Main.bInitFailed);
                    Assert.True(File.Exists(Path.Combine(data, "MIS.add")));
                    // The start records the new database's path as DBPath under HKLM\SOFTWARE\MIS.
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("MIS"))
                        Assert.EndsWith("MIS.add", key.GetValue("DBPath").ToString());
                });
            }
            finally
            {
                // The connection pool is flushed first, so no pooled connection still holds the
                // database files when DATA is deleted.
                Advantage.Data.Provider.AdsConnection.FlushConnectionPool();
                if (!hadData && Directory.Exists(data))
                    Directory.Delete(data, true);
            }
        }

        [Fact]
        public void AStartWithItsDatabaseMissingAsksForItOnce()
        {
            // The registry names a database that is not there: the connection dialog is pointed
            // at the made one, which the start then opens without asking again.
            MisFixture.Run(mis =>
            {
                // Said is passed as the failure message, so a failed start shows the text the
                // program reported.
                Assert.False(mis.Main.bInitFailed, mis.Said);
                // Exactly one line of Said starts with FrmAdsConnect, meaning the connection
                // dialog was answered once and not shown again after the path was fixed.
                Assert.Single(mis.Said.Split('\n'), line => line.StartsWith("FrmAdsConnect"));
            }, beforeStart: mis => Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MIS").SetValue("DBPath", mis.Folder + "/missing/MIS.add"),
            answer: (mis, dialog) =>
            {
                // The answer points the dialog's dictionary path at the database the fixture made,
                // then presses Use.
                MisFixture.Field<Control>(dialog, "TxtDictionaryPath").Text = mis.DbPath;
                MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdUse").PerformClick();
            });
        }

        [Fact]
        public void TheFirstUserLogsInThroughTheFileMenu()
        {
            MisFixture.Run(mis =>
            {
                Assert.False(mis.Main.bInitFailed, mis.Said);
                Assert.False(mis.LicenceShown);

                mis.LogIn();
                // A non-blank user name and bAdmin show that the first login is treated as the
                // administrator.
                Assert.NotEqual("", mis.Main.sUserLoggedIn.Trim());
                Assert.True(mis.Main.bAdmin);
            });
        }

        [Fact]
        public void TheReportsMenuPrintsTheLoggedExpirationChangesWhileLoggedIn()
        {
            MisFixture.Run(mis =>
            {
                mis.Execute("INSERT INTO Members (MEM_ID_USER, FirstName, LastName) VALUES (7001, 'Ida', 'Wells')");
                // MEM_ID is assigned by the database, so it is looked up by the member number 7001
                // before the log row is linked to it.
                mis.Execute("INSERT INTO MemberLog (MEM_ID, UserInfo, Description, LogDate) VALUES (:p0, 'ADMIN', 'Expiration Date Changed', :p1)",
                            mis.Scalar("SELECT MEM_ID FROM Members WHERE MEM_ID_USER = 7001"), DateTime.Now);
                MenuItem item = MisFixture.Field<MenuItem>(mis.Main, "M_ReportsAdmin");
                // The admin reports menu stays disabled until someone logs in, and is disabled
                // again after logging off below.
                Assert.False(item.Enabled);
                mis.LogIn();
                Assert.True(item.Enabled);

                string printed = "";
                // The callback presses Print in the reports dialog, then reads the text out of the
                // preview's printing system and closes the preview.
                using (mis.AnswerDialogs(dialog =>
                {
                    if (dialog is MLists.FrmReportsAdmin)
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdPrint").PerformClick();
                    else if (dialog.Text == "Print Preview")
                    {
                        printed = MoneyTests.Text(MisFixture.Field<DevExpress.XtraPrinting.PrintingSystemBase>(dialog, "printingSystem"));
                        dialog.Close();
                    }
                }))
                    item.PerformClick();
                // The row should read as member number, last name then first name, and
                // description. The match stops at the comma before the date, since the date comes
                // from DateTime.Now.
                Assert.Contains("7001,Wells Ida,Expiration Date Changed,", printed);

                mis.Call("MLogOff_Click");
                Assert.False(item.Enabled);
            });
        }

        [Fact]
        public void ACompanyContractThatTheDatabaseRefusesStaysOnItsListUntilSaved()
        {
            MisFixture.Run(mis =>
            {
                mis.LogIn();
                bool stayed = false;
                using (mis.AnswerDialogs(dialog =>
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = MisFixture.Field<DevExpress.XtraGrid.Views.Grid.GridView>(dialog, "ViewContracts");
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("Description", "CORP");
                    view.SetFocusedRowCellValue("RateID", 1);
                    // With the table renamed away, saving the new row on close fails in the
                    // database.
                    mis.Execute("ALTER TABLE Contracts RENAME TO ContractsAside");
                    dialog.Close();
                    // If the dialog is still visible, closing it was refused and the unsaved row
                    // was kept.
                    stayed = dialog.Visible;
                    mis.Execute("ALTER TABLE ContractsAside RENAME TO Contracts");
                    // With the table restored, this second close can save the row that stayed on
                    // the list.
                    dialog.Close();
                }))
                    mis.Call("M_Contracts_Click");
                Assert.True(stayed, mis.Said);
                Assert.Equal("CORP", Convert.ToString(mis.Scalar("SELECT Description FROM Contracts")).Trim());
            });
        }

        [Fact]
        public void AnAddedMemberIsFoundInTheGrid()
        {
            MisFixture.Run(mis =>
            {
                mis.LogIn();
                using (mis.AnswerDialogs(dialog =>
                {
                    // The new-member form is filled and confirmed, and any other dialog opened by
                    // the add is cancelled.
                    if (dialog is FrmNewMember)
                    {
                        MisFixture.Field<Control>(dialog, "TxtFirstName").Text = "Ada";
                        MisFixture.Field<Control>(dialog, "TxtLastName").Text = "Lovelace";
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdOK").PerformClick();
                    }
                    else
                        dialog.DialogResult = DialogResult.Cancel;
                }))
                    mis.Call("T_AddMember_ItemClick");

                // Exactly one Lovelace row shows that the member was saved once.
                Assert.Equal(1L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM Members WHERE LastName = 'Lovelace'")));

                // SelectedIndex is set by reflection on the control's runtime type, because the
                // field is read as a plain Control.
                MisFixture.Field<Control>(mis.Main, "GSearchBy").GetType().GetProperty("SelectedIndex").SetValue(MisFixture.Field<Control>(mis.Main, "GSearchBy"), 1);
                MisFixture.Field<Control>(mis.Main, "TxtSearch").Text = "Love";
                // "Love" is a prefix of the last name. DoEvents lets pending UI messages run
                // before the view's count is read.
                mis.Main.FilterView();
                Application.DoEvents();
                Assert.Equal(1, mis.Main.DVMemberView.Count);
                Assert.Equal("Ada", mis.Main.DVMemberView[0]["FirstName"].ToString().Trim());
            });
        }

        [Fact]
        public void MemberAndContractStatusFollowTheirDates()
        {
            MisFixture.Run(mis =>
            {
                // This member is marked ACTIVE, but its monthly membership expired two days ago.
                int lapsed = AddMonthly(mis, "3001", "ACTIVE", -2);
                // A guest membership of its own does not keep a member active.
                mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires, Guest) VALUES (:p0, 'GUEST', :p1, true)", lapsed, DateTime.Today.AddDays(20));
                // This member is marked INACTIVE, but its monthly membership runs 20 days more.
                int renewed = AddMonthly(mis, "3002", "INACTIVE", 20);
                // This member is marked INACTIVE and has no expiry date, only 3 visit credits
                // left.
                int withCredits = AddMember(mis, "3003", "INACTIVE");
                mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Credits, Guest) VALUES (:p0, 'TEN VISITS', 3, false)", withCredits);

                // Expected result: the lapsed member becomes INACTIVE, while the renewed member
                // and the member with credits become ACTIVE.
                mis.Main.UpdateMemberStatus();

                Assert.Equal("INACTIVE", Status(mis, lapsed));
                Assert.Equal("ACTIVE", Status(mis, renewed));
                Assert.Equal("ACTIVE", Status(mis, withCredits));

                mis.Execute("INSERT INTO ContractHeader (Mem_ID, Description, Status, Active, DaysLate) VALUES (:p0, 'YEAR', 'ACTIVE', true, 0)", renewed);
                // The newest ContractHeaderID is taken as this contract's key, for linking its
                // detail row.
                int contract = Convert.ToInt32(mis.Scalar("SELECT MAX(ContractHeaderID) FROM ContractHeader"));
                // An unpaid instalment fell due 10 days ago and its late fee is not waived.
                mis.Execute("INSERT INTO ContractDetail (ContractHeaderID, DueDate, Paid, LateFeeWaived) VALUES (:p0, :p1, false, false)", contract, DateTime.Today.AddDays(-10));

                // The late fee is set in frmMain's in-memory Options row, not in the database, and
                // UpdateContractStatus reads it from there.
                mis.Main.DSMain.Tables["Options"].Rows[0]["LateFeeCont"] = 2.5;
                mis.Main.UpdateContractStatus();

                // Due 10 days ago and unpaid, so the contract becomes LATE, with DaysLate = 10 and
                // the 2.5 fee on the detail row.
                Assert.Equal("LATE", mis.Scalar("SELECT Status FROM ContractHeader WHERE ContractHeaderID = :p0", contract).ToString().Trim());
                Assert.Equal(10, Convert.ToInt32(mis.Scalar("SELECT DaysLate FROM ContractHeader WHERE ContractHeaderID = :p0", contract)));
                Assert.Equal(2.5, Convert.ToDouble(mis.Scalar("SELECT LateFee FROM ContractDetail WHERE ContractHeaderID = :p0", contract)));
            });
        }

        [Fact]
        public void AWrongAdminPasswordIsRefused()
        {
            MisFixture.Run(mis =>
            {
                // passed starts as true, so the false asserted below must come from bAdminPass
                // itself.
                bool passed = true;
                using (mis.AnswerDialogs(dialog =>
                {
                    if (dialog is Global.FrmPasswordInput)
                    {
                        ((Global.FrmPasswordInput)dialog).TxtPassword.Text = "guess";
                        // Setting DialogResult closes the modal password box as if OK were
                        // pressed.
                        dialog.DialogResult = DialogResult.OK;
                    }
                }))
                    passed = mis.Main.bAdminPass();

                Assert.False(passed);
                Assert.Contains("Invalid Password", mis.Said);
            });
        }

        [Fact]
        public void OptionsAreSaved()
        {
            MisFixture.Run(mis =>
            {
                mis.LogIn();
                using (mis.AnswerDialogs(dialog =>
                {
                    if (dialog is FrmOptions)
                    {
                        MisFixture.Field<Control>(dialog, "TxtSalesTax").Text = "7.5";
                        // CmdOK is read as a Control, so PerformClick is found and invoked by
                        // reflection on its runtime type.
                        MisFixture.Field<Control>(dialog, "CmdOK").GetType().GetMethod("PerformClick").Invoke(MisFixture.Field<Control>(dialog, "CmdOK"), null);
                    }
                }))
                    mis.Call("M_Options_ItemClick");

                // The 7.5 typed into the form reaches the Options table as a number.
                Assert.Equal(7.5, Convert.ToDouble(mis.Scalar("SELECT SalesTax FROM Options")));
            });
        }

        [Fact]
        public void CompanyInfoIsSaved()
        {
            MisFixture.Run(mis =>
            {
                mis.LogIn();
                using (mis.AnswerDialogs(dialog =>
                {
                    if (dialog is FrmCompanyInfo)
                    {
                        MisFixture.Field<Control>(dialog, "TxtCompanyName").Text = "Harbour Gym";
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdSave").PerformClick();
                    }
                }))
                    mis.Call("M_CompanyInfo_ItemClick");

                // The column value is trimmed before comparing, so surrounding spaces in the
                // stored name do not matter.
                Assert.Equal("Harbour Gym", mis.Scalar("SELECT Name FROM Company").ToString().Trim());
            });
        }

        internal static int AddMember(MisFixture mis, string id, string status)
        {
            // The ID string becomes the numeric member number, and the last name is "Member" plus
            // that ID; for "4004" that is "Member4004".
            mis.Execute("INSERT INTO Members (MEM_ID_USER, FirstName, LastName, Status, Balance) VALUES (:p0, 'Test', :p1, :p2, 0)", Convert.ToInt32(id), "Member" + id, status);
            // The database key is found by member number, so each test must use member numbers
            // that are unique within it.
            return Convert.ToInt32(mis.Scalar("SELECT MEM_ID FROM Members WHERE MEM_ID_USER = :p0", Convert.ToInt32(id)));
        }

        // A member with a monthly membership that expires the given number of days from today.
        static int AddMonthly(MisFixture mis, string id, string status, int days)
        {
            int member = AddMember(mis, id, status);
            // Expires is today plus days, so a negative value dates it in the past; for example -2
            // means it lapsed two days ago.
            mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires, Guest) VALUES (:p0, 'MONTHLY', :p1, false)", member, DateTime.Today.AddDays(days));
            return member;
        }

        static string Status(MisFixture mis, int member)
        {
            // The stored status is trimmed, so comparisons with "ACTIVE" and similar values ignore
            // surrounding spaces.
            return mis.Scalar("SELECT Status FROM Members WHERE MEM_ID = :p0", member).ToString().Trim();
        }

        [Fact]
        public void AMembersCardScannedInAutoScanModeSignsThemInAndDeductsACredit()
        {
            MisFixture.Run(mis =>
            {
                int member = AddMember(mis, "4001", "ACTIVE");
                mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Credits, Guest) VALUES (:p0, 'TEN VISITS', 5, false)", member);

                // Scanning card 4001 should record one sign-in today and take one credit, leaving
                // 5 - 1 = 4.
                Scan(mis, "4001");

                Assert.Equal(1, SignIns(mis, member));
                Assert.Equal(4, Convert.ToInt32(mis.Scalar("SELECT Credits FROM Memberships WHERE Mem_ID = :p0", member)));
            });
        }

        [Fact]
        public void ExpiredAndFrozenMembersAreNotRefusedButGetARedOrVioletCard()
        {
            MisFixture.Run(mis =>
            {
                int expired = AddMonthly(mis, "4002", "ACTIVE", -1);
                int frozen = AddMonthly(mis, "4003", "FROZEN", 20);

                // Two IDs separated by "\r" are scanned one after the other, because Scan adds the
                // final Enter.
                Scan(mis, "4002\r4003");

                // SignMemberIn only colours their cards; it refuses neither.
                Assert.Equal(new[] { Color.Red, Color.Violet }, mis.Main.MyPictures.Cast<Panel>().Select(card => card.BackColor));
                Assert.Equal(1, SignIns(mis, expired));
                Assert.Equal(1, SignIns(mis, frozen));
            });
        }

        [Fact]
        public void ABackupIsRestoredOverALaterChange()
        {
            MisFixture.Run(mis =>
            {
                int member = AddMember(mis, "4004", "ACTIVE");
                // The zip file is placed beside the fixture's folder, not inside it, and the
                // finally block deletes it.
                string zip = mis.Folder + ".zip";
                mis.LogIn();
                try
                {
                    using (mis.AnswerDialogs(dialog => Answer(mis, dialog, "SaveFile", zip)))
                        MisFixture.Field<MenuItem>(mis.Main, "M_CreateBackup").PerformClick();
                    Assert.True(File.Exists(zip), mis.Said);

                    // After the backup, the last name is changed, so restoring the backup must
                    // bring back "Member4004".
                    mis.Execute("UPDATE Members SET LastName = 'Changed' WHERE MEM_ID = :p0", member);
                    using (mis.AnswerDialogs(dialog => Answer(mis, dialog, "OpenFile", zip)))
                        MisFixture.Field<MenuItem>(mis.Main, "M_RestoreBackup").PerformClick();
                    Assert.Equal("Member4004", mis.Scalar("SELECT LastName FROM Members WHERE MEM_ID = :p0", member).ToString().Trim());
                }
                finally
                {
                    File.Delete(zip);
                }
            });
        }

        // The first user turns on Tools > Auto Scan Mode, then the keyboard-wedge reader types each
        // card's ID and Enter into the scan box; each new card blinks for about 2.4 s on a thread
        // of its own, and frmMain stays until that is done.
        static void Scan(MisFixture mis, string ids)
        {
            mis.LogIn();
            // Clicking toggles Auto Scan Mode, so the assertion checks that it ended up on.
            mis.Main.M_AutoScanMode.PerformClick();
            Assert.True(mis.Main.M_AutoScanMode.Checked);
            // The empty callback leaves dialogs unanswered; it is there so that anything reported
            // during the scan lands in Said.
            using (mis.AnswerDialogs(dialog => { }))
            {
                GlobalTests.Type(ids + "\r", MisFixture.Field<TextBox>(mis.Main, "TxtScan"));
                DateTime blinked = DateTime.Now.AddSeconds(3);
                // Messages are pumped for 3 seconds, which is longer than the card's blink, before
                // dialogs stop being collected.
                MisFixture.Pump(() => DateTime.Now > blinked);
            }
            // An empty Said means the scan raised no message or dialog.
            Assert.Equal("", mis.Said);
        }

        internal static int SignIns(MisFixture mis, int member)
        {
            // Only sign-ins dated today by CURDATE() are counted, so earlier rows do not affect
            // the result.
            return Convert.ToInt32(mis.Scalar("SELECT COUNT(*) FROM SignIns WHERE Mem_ID = :p0 AND SignInDate = CURDATE()", member));
        }

        // The file's name is typed into the file dialog and its Save or Open button pressed; the
        // progress window of the backup or restore closes itself when its work is done.
        static void Answer(MisFixture mis, Form dialog, string fileDialog, string file)
        {
            // The progress window is left alone, and messages are pumped until it hides itself.
            if (dialog is FrmProcessIndicator)
                MisFixture.Pump(() => !dialog.Visible);
            else
            {
                // fileDialog names the frmMain field holding the dialog ("SaveFile" or
                // "OpenFile"). Its name box and Save/Open button are reached as fields of that
                // dialog.
                FileDialog files = MisFixture.Field<FileDialog>(mis.Main, fileDialog);
                MisFixture.Field<ComboBox>(files, "fileNameComboBox").Text = file;
                MisFixture.Field<Button>(files, "openSaveButton").PerformClick();
            }
        }
    }
}
