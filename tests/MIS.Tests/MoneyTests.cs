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
    }
}
