using System;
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
            bool hadData = Directory.Exists(data);
            try
            {
                MisFixture.OnOwnThread(mis =>
                {
                    mis.Start(init => { });
                    Assert.True(mis.LicenceShown);
                    Assert.True(mis.Main.bInitFailed);
                    Assert.True(File.Exists(Path.Combine(data, "MIS.add")));
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("MIS"))
                        Assert.EndsWith("MIS.add", key.GetValue("DBPath").ToString());
                });
            }
            finally
            {
                Advantage.Data.Provider.AdsConnection.FlushConnectionPool();
                if (!hadData && Directory.Exists(data))
                    Directory.Delete(data, true);
            }
        }

        [Fact]
        public void TheFirstUserLogsInAndAWrongPasswordIsRefused()
        {
            MisFixture.Run(mis =>
            {
                Assert.False(mis.Main.bInitFailed, mis.Said);
                Assert.False(mis.LicenceShown);

                mis.LogIn("admin", "wrong");
                Assert.Contains("Invalid user name or password.", mis.Said);
                Assert.Equal("", mis.Main.sUserLoggedIn.Trim());

                mis.LogIn();
                Assert.NotEqual("", mis.Main.sUserLoggedIn.Trim());
                Assert.True(mis.Main.bAdmin);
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

                Assert.Equal(1L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM Members WHERE LastName = 'Lovelace'")));

                MisFixture.Field<Control>(mis.Main, "GSearchBy").GetType().GetProperty("SelectedIndex").SetValue(MisFixture.Field<Control>(mis.Main, "GSearchBy"), 1);
                MisFixture.Field<Control>(mis.Main, "TxtSearch").Text = "Love";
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
                int lapsed = AddMember(mis, "3001", "ACTIVE");
                mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires, Guest) VALUES (:p0, 'MONTHLY', :p1, false)", lapsed, DateTime.Today.AddDays(-2));
                int renewed = AddMember(mis, "3002", "INACTIVE");
                mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Expires, Guest) VALUES (:p0, 'MONTHLY', :p1, false)", renewed, DateTime.Today.AddDays(20));
                int withCredits = AddMember(mis, "3003", "INACTIVE");
                mis.Execute("INSERT INTO Memberships (Mem_ID, CategoryDesc, Credits, Guest) VALUES (:p0, 'TEN VISITS', 3, false)", withCredits);

                mis.Main.UpdateMemberStatus();

                Assert.Equal("INACTIVE", Status(mis, lapsed));
                Assert.Equal("ACTIVE", Status(mis, renewed));
                Assert.Equal("ACTIVE", Status(mis, withCredits));

                mis.Execute("INSERT INTO ContractHeader (Mem_ID, Description, Status, Active, DaysLate) VALUES (:p0, 'YEAR', 'ACTIVE', true, 0)", renewed);
                int contract = Convert.ToInt32(mis.Scalar("SELECT MAX(ContractHeaderID) FROM ContractHeader"));
                mis.Execute("INSERT INTO ContractDetail (ContractHeaderID, DueDate, Paid, LateFeeWaived) VALUES (:p0, :p1, false, false)", contract, DateTime.Today.AddDays(-10));

                mis.Main.UpdateContractStatus();

                Assert.Equal("LATE", mis.Scalar("SELECT Status FROM ContractHeader WHERE ContractHeaderID = :p0", contract).ToString().Trim());
                Assert.Equal(10, Convert.ToInt32(mis.Scalar("SELECT DaysLate FROM ContractHeader WHERE ContractHeaderID = :p0", contract)));
            });
        }

        [Fact]
        public void AWrongAdminPasswordIsRefused()
        {
            MisFixture.Run(mis =>
            {
                bool passed = true;
                using (mis.AnswerDialogs(dialog =>
                {
                    if (dialog is Global.FrmPasswordInput)
                    {
                        ((Global.FrmPasswordInput)dialog).TxtPassword.Text = "guess";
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
                        MisFixture.Field<Control>(dialog, "CmdOK").GetType().GetMethod("PerformClick").Invoke(MisFixture.Field<Control>(dialog, "CmdOK"), null);
                    }
                }))
                    mis.Call("M_Options_ItemClick");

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

                Assert.Equal("Harbour Gym", mis.Scalar("SELECT Name FROM Company").ToString().Trim());
            });
        }

        static int AddMember(MisFixture mis, string id, string status)
        {
            mis.Execute("INSERT INTO Members (MEM_ID_USER, FirstName, LastName, Status, Balance) VALUES (:p0, 'Test', :p1, :p2, 0)", Convert.ToInt32(id), "Member" + id, status);
            return Convert.ToInt32(mis.Scalar("SELECT MEM_ID FROM Members WHERE MEM_ID_USER = :p0", Convert.ToInt32(id)));
        }

        static string Status(MisFixture mis, int member)
        {
            return mis.Scalar("SELECT Status FROM Members WHERE MEM_ID = :p0", member).ToString().Trim();
        }
    }
}
