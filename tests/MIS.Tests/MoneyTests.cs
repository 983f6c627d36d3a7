using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantage.Data.Provider;
using MISLib.Objects;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The money jobs of 006_MIS on a new database: the recurring billing summary.
    /// </summary>
    [CollectionDefinition("Money", DisableParallelization = true)]
    public class MoneyCollection { }

    [Collection("Money")]
    public class MoneyTests
    {
        [Fact]
        public void TheBillingSummaryListsTheMembersBilledWithTheirRatesAndBalances()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                MISLib.DataLayer dl = new MISLib.DataLayer(db.ConnectionString);
                MembershipRate rate = NewRate(db, dl, "GOLD", "Gold monthly", 39.95, false);
                foreach (Member member in new[] { NewMember(dl, 2001, "Bea", "Ito"), NewMember(dl, 2002, "Cal", "Ng") })
                {
                    dl.InsertMemberMembership(new MemberMembership { MemberId = member.MemId, Membership = "GOLD", Expires = DateTime.Today.AddDays(5) });
                    BillByCard(dl, member, rate);
                    dl.InsertMemberContract(new MemberContract { MemberId = member.MemId, StartDate = DateTime.Today, EndDate = DateTime.Today.AddYears(1), Remaining = 12, Balance = 100.25 });
                }
                NewMember(dl, 2003, "Dan", "Ode");

                // As Reports > Contracts/Billing opens it.
                using (frmBillingSummary f = new frmBillingSummary(dl.GetMemberBillingSummaries(), conn))
                {
                    f.Show();
                    var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvBillingSummary");
                    Assert.Equal(new object[] { 2, 79.9, 200.5, "Bea Ito" }, new object[]
                    {
                        view.RowCount,
                        Convert.ToDouble(view.CalcSummary(Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcRate").SummaryItem)),
                        Convert.ToDouble(view.CalcSummary(Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcBalance").SummaryItem)),
                        view.GetRowCellValue(0, "MemberName")
                    });
                }
            }
        }

        private static Member NewMember(MISLib.DataLayer dl, int number, string first, string last)
        {
            Member member = new Member { MemberNumber = number, FirstName = first, LastName = last, Status = "ACTIVE", StartDate = DateTime.Today, StartTime = DateTime.Now };
            dl.InsertMember(member);
            return member;
        }

        private static MembershipRate NewRate(TestDatabase db, MISLib.DataLayer dl, string membership, string description, double amount, bool taxable)
        {
            int header = Execute(db, "INSERT INTO MembershipsHeader (MembershipType, Membership_Description) VALUES ('MONTHLY', :name)", "name", membership);
            Execute(db, "INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, Taxable) VALUES (:parent, :desc, :rate, 'MONTHLY', 1, :taxable)",
                    "parent", header, "desc", description, "rate", amount, "taxable", taxable);
            return dl.GetMembershipRates().Single(r => r.Description == description);
        }

        private static void BillByCard(MISLib.DataLayer dl, Member member, MembershipRate rate)
        {
            MemberCreditCardAccount card = new MemberCreditCardAccount(member.MemId) { PaymentToken = "TOKEN-" + member.MemberNumber, FirstName = member.FirstName, LastName = member.LastName };
            dl.InsertMemberCreditCardType(card);
            dl.InsertMemberBilling(new MemberBilling { MemberId = member.MemId, BillType = 1, CreditCardAccount = card, Rate = rate });
        }

        private static int Execute(TestDatabase db, string sql, params object[] nameValues)
        {
            using (AdsConnection conn = db.Open())
            using (AdsCommand cmd = new AdsCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.Add(new AdsParameter((string)nameValues[i], nameValues[i + 1]));
                cmd.ExecuteNonQuery();
                return cmd.LastAutoinc;
            }
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void ABillingBatchIsMadeFromTheMembersDue()
        {
            MisFixture.Run(mis =>
            {
                MISLib.DataLayer dl = new MISLib.DataLayer(mis.Main.MainConnection.ConnectionString);
                mis.Execute("INSERT INTO MembershipsHeader (MembershipType, Membership_Description) VALUES ('MONTHLY', 'GOLD')");
                mis.Execute("INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, Taxable) VALUES (:p0, 'Gold monthly', 39.95, 'MONTHLY', 1, false)",
                            mis.Scalar("SELECT MAX(Membership_Header_ID) FROM MembershipsHeader"));
                MembershipRate rate = dl.GetMembershipRates().Single(r => r.Description == "Gold monthly");
                foreach (Member member in new[] { NewMember(dl, 2101, "Bea", "Ito"), NewMember(dl, 2102, "Cal", "Ng") })
                {
                    // Bea is due within the week, Cal next month.
                    dl.InsertMemberMembership(new MemberMembership { MemberId = member.MemId, Membership = "GOLD", Expires = DateTime.Today.AddDays(member.MemberNumber == 2101 ? 3 : 40) });
                    BillByCard(dl, member, rate);
                }
                mis.LogIn();

                object[] detail = null;
                using (mis.AnswerDialogs(f =>
                {
                    if (f is FrmBilling)
                    {
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "btnNew").PerformClick();
                        // The new batch is opened with a double click on its row.
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(Field<DevExpress.XtraGrid.GridControl>(f, "grBillingBatches").DataGridView, new object[] { EventArgs.Empty });
                        f.Close();
                    }
                    else if (f is frmNewBillingBatch)
                    {
                        Field<DevExpress.XtraEditors.DateEdit>(f, "dteEndDate").DateTime = DateTime.Today.AddDays(7);
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "btnRefresh").PerformClick();
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "btnCreateBatch").PerformClick();
                    }
                    else if (f is frmBillingDetail)
                    {
                        var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvBillingDetails");
                        detail = new object[] { view.RowCount, view.GetRowCellValue(0, "MemberName") };
                        f.Close();
                    }
                }))
                    mis.Call("M_EFTACH_Click");

                Assert.Equal(new object[] { 1, "Bea Ito" }, detail);
                Assert.Equal(39.95, Convert.ToDouble(mis.Scalar("SELECT TotalAmount FROM BillingHeader")), 2);
                Assert.Equal(1L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM BillingDetail")));
            });
        }

        [Fact]
        public void SettlementsAreDownloadedFromTheLocalSftpServerAndStored()
        {
            // .ci/run makes the local user uachdirect (password achdirect-pw) with its dl folder and
            // starts sshd on 127.0.0.1:22; ACHDirect.FTP logs in as "u" + the Options user name.
            string folder = "/home/uachdirect/dl";
            foreach (string old in Directory.GetFiles(folder))
                File.Delete(old);
            MisFixture.Run(mis =>
            {
                MISLib.DataLayer dl = new MISLib.DataLayer(mis.Main.MainConnection.ConnectionString);
                Member paid = NewMember(dl, 2201, "Bea", "Ito"), refused = NewMember(dl, 2202, "Cal", "Ng");
                DateTime expires = DateTime.Today.AddDays(2);
                dl.InsertMemberMembership(new MemberMembership { MemberId = paid.MemId, Membership = "GOLD", Expires = expires });
                // The processor's zipped settlement file: an ACH debit funded, which adds a month to
                // the GOLD membership, and a card charge rejected.
                string day = DateTime.Today.ToString("yyyyMMdd");
                string lines = string.Join(",", "E", "F", "S01", "TR1", "AU1", day, "D", "C", "Bea Ito", "123456789", "000111", "39.95", "N", "DUES", paid.MemId, "REC1", "2|2|1|GOLD|0") + new string(',', 11) + "\r\n"
                             + string.Join(",", "C", "R", "U02", "TR2", "", day, "Cal Ng", "VISA", "1111", "12", "30", "25.00", "N", refused.MemId, "REC2", "") + new string(',', 11) + "\r\n";
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile { Password = "achdirect-pw" })
                {
                    zip.AddEntry("settle.csv", System.Text.Encoding.ASCII.GetBytes(lines));
                    zip.Save(Path.Combine(folder, "S" + day + ".zip"));
                }
                mis.LogIn();

                int shown = 0;
                using (mis.AnswerDialogs(f =>
                {
                    if (f is FrmOptions)
                    {
                        TabPage page = Field<TabPage>(f, "tabACHDirect");
                        ((TabControl)page.Parent).SelectedTab = page;
                        Field<Control>(f, "txtFTPAddress").Text = "127.0.0.1";
                        Field<Control>(f, "txtUserName").Text = "achdirect";
                        Field<Control>(f, "txtPassword").Text = "achdirect-pw";
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "CmdOK").PerformClick();
                    }
                    else if (f is frmDownloadStatus)
                        MisFixture.Pump(() => f.DialogResult != DialogResult.None);
                    else if (f is frmSettlements)
                    {
                        shown = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSettlements").RowCount;
                        f.Close();
                    }
                }))
                {
                    mis.Call("M_Options_ItemClick");
                    mis.Call("M_Settlement_Files_Click");
                }

                Assert.Equal(2, shown);
                Assert.Equal("F R", string.Join(" ", new[] { paid.MemId, refused.MemId }.Select(id => mis.Scalar("SELECT ResponseType FROM Settlements WHERE MemId = :p0", id).ToString().Trim())));
                Assert.Equal(expires.AddMonths(1), Convert.ToDateTime(mis.Scalar("SELECT Expires FROM Memberships WHERE Mem_ID = :p0", paid.MemId)));
                Assert.Equal(39.95, Convert.ToDouble(mis.Scalar("SELECT SUM(Amount) FROM Payments")), 2);
                Assert.Equal(new[] { "PROCESSED_S" + day + ".zip" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            });
        }
    }
}
