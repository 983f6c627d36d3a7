using System;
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
        public void ASaleOfAMembershipAndAStoreItemMakesItsInvoiceAndReceipt()
        {
            MisFixture.Run(mis =>
            {
                int member = SaleStock(mis);
                mis.Execute("UPDATE Options SET PrintReceipt = true");
                mis.LogIn();
                mis.Call("M_Refresh_ItemClick");
                string summary = "";

                // Quick Access > the member's profile > Purchase Items: a membership, a store item,
                // cash, then the sale's summary previewed.
                using (mis.AnswerDialogs(dialog =>
                {
                    if (dialog is Global.FrmQuickAccess)
                    {
                        ((Global.FrmQuickAccess)dialog).txtScan.Text = "5001";
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else if (dialog is FrmMemberProfile)
                        MisFixture.Field<MenuItem>(dialog, "M_PurchaseItems").PerformClick();
                    else if (dialog is FrmPurchaseMember)
                        foreach (string button in new[] { "CmdAddMembership", "CmdStoreItemAdd", "CmdCheckOut", "CmdPrintSummary" })
                            MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, button).PerformClick();
                    else if (dialog is ItemLists.FrmMembershipSelect || dialog is ItemLists.FrmStoreItemSelect)
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdSelect").PerformClick();
                    else if (dialog.Text == "Print Preview")
                    {
                        summary = Text(MisFixture.Field<DevExpress.XtraPrinting.PrintingSystemBase>(dialog, "printingSystem"));
                        dialog.Close();
                    }
                }))
                    mis.Call("M_QuickAccess_ItemClick");

                // The receipt was laid out and sent to the receipt printer, which this machine lacks.
                Assert.Equal("No printers are installed.\n\n(CmdCheckOut_Click)\n", mis.Said);
                Assert.Equal(45.0, Convert.ToDouble(mis.Scalar("SELECT Paid FROM PurchaseHeader WHERE Member_ID = :p0 AND Net = 45 AND PrimaryPayment = 'CASH'", member)));
                Assert.Equal(2L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM PurchaseDetail WHERE Description IN ('Silver month', 'Towel')")));
                Assert.Equal(45.0, Convert.ToDouble(mis.Scalar("SELECT SUM(Amount) FROM Payments WHERE PaymentType = 'CASH'")));
                Assert.Equal(1L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM Memberships WHERE Mem_ID = :p0 AND CategoryDesc = 'SILVER'", member)));
                Assert.Equal(9, Convert.ToInt32(mis.Scalar("SELECT InStock FROM Inventory")));
                Assert.Contains("Silver month", summary);
                Assert.Contains("Towel", summary);
            });
        }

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

        /// <summary>Member 5001, a 40.00 monthly membership and a 5.00 store item (no tax).</summary>
        private static int SaleStock(MisFixture mis)
        {
            mis.Execute("INSERT INTO Members (MEM_ID_USER, FirstName, LastName, Status, Balance) VALUES (5001, 'Eva', 'Moss', 'ACTIVE', 0)");
            mis.Execute("INSERT INTO MembershipsHeader (MembershipType, Membership_Description, Package, Guest) VALUES ('MONTHLY', 'SILVER', false, false)");
            mis.Execute("INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, ProRate, Taxable, Admin) VALUES (:p0, 'Silver month', 40, 'MONTHLY', 1, false, false, false)",
                        Convert.ToInt32(mis.Scalar("SELECT MAX(Membership_Header_ID) FROM MembershipsHeader")));
            mis.Execute("INSERT INTO Inventory (Description, Price, Quantity, InStock, Guest, Taxable) VALUES ('Towel', 5, 1, 10, false, false)");
            return Convert.ToInt32(mis.Scalar("SELECT MEM_ID FROM Members WHERE MEM_ID_USER = 5001"));
        }

        /// <summary>The printed texts of a document, as its CSV export has them.</summary>
        private static string Text(DevExpress.XtraPrinting.PrintingSystemBase printing)
        {
            using (System.IO.MemoryStream csv = new System.IO.MemoryStream())
            {
                printing.ExportToCsv(csv);
                return System.Text.Encoding.UTF8.GetString(csv.ToArray());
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
    }
}
