/*
 * Tests that drive MIS through its own forms on a new database for sales, invoice payments,
 * refunds, voids, credits, billing and settlements. Each test seeds rows with SQL or
 * MISLib.DataLayer, logs in, and calls a frmMain handler inside AnswerDialogs. The callback works
 * out which modal form opened by its type and fills or clicks it. The test then checks the rows
 * written and the values captured from the forms. The helpers build on one another: Invoice seeds
 * a 50.00 invoice, OnInvoice opens the invoice list and clicks one button, and OnRefund adds the
 * password prompt and the refund form. The billing summary test uses a TestDatabase and DataLayer
 * without starting MIS.
 */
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

    /// <summary>
    /// Joins the collection defined above, so these tests run one after another and not beside each
    /// other.
    /// </summary>
    [Collection("Money")]
    public class MoneyTests
    {
        [Fact]
        public void ASaleOfAMembershipAndAStoreItemMakesItsInvoiceAndReceipt()
        {
            // Run starts MIS on a new database with trial dates, so frmMain is live and
            // Main.MainConnection is open for the SQL below.
            MisFixture.Run(mis =>
            {
                // Seeds before logging in: the member, the SILVER membership and a towel with 10
                // in stock.
                int member = SaleStock(mis);
                mis.Execute("UPDATE Options SET PrintReceipt = true");
                // The refresh comes after the SQL inserts, so the grid that the double click reads
                // already holds member 5001.
                mis.LogIn();
                mis.Call("M_Refresh_ItemClick");
                string summary = "", category = "";
                object balanceShown = null;

                // The member's profile opened from the grid > Purchase Items: a membership, a store
                // item, 20.00 of it by check, then the sale's summary previewed.
                using (mis.AnswerDialogs(dialog =>
                {
                    // The profile's Purchase Items menu opens FrmPurchaseMember modally, and the
                    // same timer answers it in the branch below.
                    if (dialog is FrmMemberProfile)
                    {
                        MisFixture.Field<MenuItem>(dialog, "M_PurchaseItems").PerformClick();
                        // Read only after the purchase form has closed, so it shows the balance
                        // after the sale: 40 + 5 - 20 paid = 25.
                        balanceShown = MisFixture.Field<DevExpress.XtraEditors.TextEdit>(dialog, "TxtBalance").EditValue;
                    }
                    else if (dialog is FrmPurchaseMember)
                    {
                        // Each add button opens a selection form, which the branch below answers
                        // by selecting its first row.
                        foreach (string button in new[] { "CmdAddMembership", "CmdStoreItemAdd" })
                            Click(dialog, button);
                        // A partial check payment: 20.00 of the 45.00 net, which leaves 25.00
                        // owed.
                        MisFixture.Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "CmbPayType").EditValue = "CHECK";
                        MisFixture.Field<Control>(dialog, "TxtPaid").Text = "20.00";
                        // Checkout writes the sale first, then the summary is previewed; the print
                        // preview is caught by its window text.
                        foreach (string button in new[] { "CmdCheckOut", "CmdPrintSummary" })
                            Click(dialog, button);
                    }
                    else if (dialog is ItemLists.FrmMembershipSelect || dialog is ItemLists.FrmStoreItemSelect)
                    {
                        // The membership list's first column: the membership's category.
                        category += (dialog as ItemLists.FrmMembershipSelect)?.ViewMemberships.GetRowCellDisplayText(0, "Membership_Description");
                        // The store item form gives null through the as cast, so it adds nothing
                        // to category; only the membership's description is kept.
                        Click(dialog, "CmdSelect");
                    }
                    else if (dialog.Text == "Print Preview")
                    {
                        // The preview's document, read as the texts of its CSV export, for the
                        // Contains checks at the end.
                        summary = Text(MisFixture.Field<DevExpress.XtraPrinting.PrintingSystemBase>(dialog, "printingSystem"));
                        // Closing the preview lets the summary click, and the purchase form's
                        // handling, return.
                        dialog.Close();
                    }
                }))
                    mis.Call("GMembers_DoubleClick");

                // The receipt was laid out and sent to the receipt printer, which this machine lacks.
                Assert.Equal("No printers are installed.\n\n(CmdCheckOut_Click)\n", mis.Said);
                // One header must match member, net 45 (40 membership + 5 towel) and CHECK as the
                // primary payment, with 20 paid.
                Assert.Equal(20.0, Convert.ToDouble(mis.Scalar("SELECT Paid FROM PurchaseHeader WHERE Member_ID = :p0 AND Net = 45 AND PrimaryPayment = 'CHECK'", member)));
                // One detail line for each item sold.
                Assert.Equal(2L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM PurchaseDetail WHERE Description IN ('Silver month', 'Towel')")));
                Assert.Equal(20.0, Convert.ToDouble(mis.Scalar("SELECT SUM(Amount) FROM Payments WHERE PaymentType = 'CHECK'")));
                // 45 net minus 20 paid, as read from the profile.
                Assert.Equal(25.0, Convert.ToDouble(balanceShown));
                Assert.Equal(1L, Convert.ToInt64(mis.Scalar("SELECT COUNT(*) FROM Memberships WHERE Mem_ID = :p0 AND CategoryDesc = 'SILVER'", member)));
                // The single Inventory row: 10 in stock minus the one towel sold.
                Assert.Equal(9, Convert.ToInt32(mis.Scalar("SELECT InStock FROM Inventory")));
                Assert.Equal("SILVER", category);
                Assert.Contains("Silver month", summary);
                Assert.Contains("Towel", summary);
            });
        }

        /// <summary>
        /// Starts from Invoice: 50.00 net, 20.00 paid in cash, 30.00 owed.
        /// </summary>
        [Fact]
        public void APaymentByCheckOnAnInvoiceClearsItsBalanceAndTheMembers()
        {
            MisFixture.Run(mis =>
            {
                int member = Invoice(mis);
                // The payment form keeps its suggested amount; only the pay type is set to CHECK
                // before checkout.
                double balanceShown = OnInvoice(mis, "CmdPayment", dialog =>
                {
                    if (dialog is FrmPayment)
                    {
                        MisFixture.Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "CmbPayType").EditValue = "CHECK";
                        Click(dialog, "CmdCheckOut");
                    }
                });

                // The balance the invoice list shows after the payment: 30 paid on 30 owed leaves
                // 0.
                Assert.Equal(0.0, balanceShown);
                // Paid rises from 20 to 50, so net - paid, and the member's balance, come to 0.
                Owed(mis, member, 50, 50);
                // The amount paid by check is the whole 30.00 still owed.
                Assert.Equal(30.0, Convert.ToDouble(mis.Scalar("SELECT Amount FROM Payments WHERE PaymentType = 'CHECK'")));
            });
        }

        [Fact]
        public void ARefundOfAnItemLowersTheInvoiceAndWhatTheMemberOwes()
        {
            MisFixture.Run(mis =>
            {
                int member = Invoice(mis);
                // Only the Towel line is checked in the cart, so its two towels at 5.00 (10.00)
                // are refunded.
                double balanceShown = OnRefund(mis, refund =>
                    MisFixture.Field<ListView>(refund, "LstShoppingCart").Items.Cast<ListViewItem>().Single(i => i.Text.Trim() == "Towel").Checked = true);

                // 50 - 10 refunded = 40 net, minus 20 paid leaves 20.
                Assert.Equal(20.0, balanceShown);
                // The invoice with its refund line (quantity -2) is saved again from its editor.
                OnInvoice(mis, "btnEdit", dialog => Click(dialog, "btnSave"));
                // Net 40, paid 20, and the member owes 20.
                Owed(mis, member, 40, 20);
                // The refund is its own detail line with a negative quantity, and the original
                // line is flagged Refunded.
                Assert.Equal(-2, Convert.ToInt32(mis.Scalar("SELECT Quantity FROM PurchaseDetail WHERE Description = 'Refund Towel'")));
                Assert.True(Convert.ToBoolean(mis.Scalar("SELECT Refunded FROM PurchaseDetail WHERE Description = 'Towel'")));
            });
        }

        [Fact]
        public void AVoidOfACardPaymentIsSentToTheGatewayWhoseDeclineIsKept()
        {
            MisFixture.Run(mis =>
            {
                Invoice(mis);
                // A card payment with a transaction and approval code, dated an hour back so that
                // it is older than the cash payment Invoice made.
                mis.Execute("INSERT INTO Payments (PurchaseID, PaymentType, Amount, PaymentDate, UserInfo, Status, TransactionID, ApprovalCode) VALUES (:p0, 'CREDIT', 10, :p1, 'admin', '', 'TX-1', 'AP-1')",
                            mis.Scalar("SELECT MAX(Purchase_ID) FROM PurchaseHeader"), DateTime.Now.AddHours(-1));
                OnRefund(mis, refund =>
                {
                    // A click on the Action cell of the card payment (the older, second row), then VOID picked in its editor.
                    var grid = MisFixture.Field<DevExpress.XtraGrid.GridControl>(refund, "GridPayments");
                    // Rows[1] is the card payment: the second and older of the two payments.
                    grid.DataGridView.CurrentCell = grid.DataGridView.Rows[1].Cells[0];
                    var payments = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                    // The Action cell's editor is opened, set to VOID when it is a combo box, and
                    // closed so the value is posted to the row.
                    payments.ShowEditor();
                    if (payments.ActiveEditor is DevExpress.XtraEditors.ComboBoxEdit action)
                        action.EditValue = "VOID";
                    payments.CloseEditor();
                });

                // No gateway is set up in this database, so the void comes back declined and the
                // decline is kept in the payment's Status.
                Assert.StartsWith("DECLINED: no payment gateway", mis.Scalar("SELECT Status FROM Payments WHERE PaymentType = 'CREDIT'").ToString());
            });
        }

        [Fact]
        public void ACreditOnAnInvoiceIsANegativePaymentThatRaisesTheBalance()
        {
            MisFixture.Run(mis =>
            {
                int member = Invoice(mis);
                // The credit form is checked out with the values it opens with.
                double balanceShown = OnInvoice(mis, "btnCredit", dialog =>
                {
                    if (dialog is FrmApplyCredit)
                        Click(dialog, "CmdCheckOut");
                });

                // The credit lowers paid from 20 to 0, so the list shows the whole 50 net again.
                Assert.Equal(50.0, balanceShown);
                Owed(mis, member, 50, 0);
                // The credit is stored as a CASH payment of -20, cancelling the 20 paid in cash.
                Assert.Equal(-20.0, Convert.ToDouble(mis.Scalar("SELECT Amount FROM Payments WHERE PaymentType = 'CASH' AND Amount < 0")));
            });
        }

        [Fact]
        public void TheBillingSummaryListsTheMembersBilledWithTheirRatesAndBalances()
        {
            // A TestDatabase of its own with no MIS start; the form gets its summaries from
            // DataLayer and an open connection.
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                MISLib.DataLayer dl = new MISLib.DataLayer(db.ConnectionString);
                MembershipRate rate = NewRate(db, dl, "GOLD", "Gold monthly", 39.95, false);
                // Both members get the same GOLD rate, billing by card and a contract with 100.25
                // left.
                foreach (Member member in new[] { NewMember(dl, 2001, "Bea", "Ito"), NewMember(dl, 2002, "Cal", "Ng") })
                {
                    dl.InsertMemberMembership(new MemberMembership { MemberId = member.MemId, Membership = "GOLD", Expires = DateTime.Today.AddDays(5) });
                    BillByCard(dl, member, rate);
                    dl.InsertMemberContract(new MemberContract { MemberId = member.MemId, StartDate = DateTime.Today, EndDate = DateTime.Today.AddYears(1), Remaining = 12, Balance = 100.25 });
                }
                // A third member with no membership, billing or contract, who must not be listed.
                NewMember(dl, 2003, "Dan", "Ode");

                // As Reports > Contracts/Billing opens it.
                using (frmBillingSummary f = new frmBillingSummary(dl.GetMemberBillingSummaries(), conn))
                {
                    // Shown so the grid view is built before its rows and summaries are read.
                    f.Show();
                    var view = MisFixture.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvBillingSummary");
                    // Two rows; a rate total of 2 × 39.95 = 79.9; a balance total of 2 × 100.25 =
                    // 200.5; the first member's name in the first row.
                    Assert.Equal(new object[] { 2, 79.9, 200.5, "Bea Ito" }, new object[]
                    {
                        view.RowCount,
                        Convert.ToDouble(view.CalcSummary(MisFixture.Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcRate").SummaryItem)),
                        Convert.ToDouble(view.CalcSummary(MisFixture.Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcBalance").SummaryItem)),
                        view.GetRowCellValue(0, "MemberName")
                    });
                }
            }
        }

        /// <summary>Member 5001, a 40.00 monthly membership and a 5.00 store item (no tax).</summary>
        private static int SaleStock(MisFixture mis)
        {
            // MEM_ID_USER is the member number 5001; MEM_ID comes from the database and is read
            // back at the end.
            mis.Execute("INSERT INTO Members (MEM_ID_USER, FirstName, LastName, Status, Balance) VALUES (5001, 'Eva', 'Moss', 'ACTIVE', 0)");
            mis.Execute("INSERT INTO MembershipsHeader (MembershipType, Membership_Description, Package, Guest) VALUES ('MONTHLY', 'SILVER', false, false)");
            // The detail's parent is the header just inserted, the highest Membership_Header_ID.
            mis.Execute("INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, ProRate, Taxable, Admin) VALUES (:p0, 'Silver month', 40, 'MONTHLY', 1, false, false, false)",
                        Convert.ToInt32(mis.Scalar("SELECT MAX(Membership_Header_ID) FROM MembershipsHeader")));
            // Price 5 with 10 in stock, which the sale test checks down to 9.
            mis.Execute("INSERT INTO Inventory (Description, Price, Quantity, InStock, Guest, Taxable) VALUES ('Towel', 5, 1, 10, false, false)");
            return Convert.ToInt32(mis.Scalar("SELECT MEM_ID FROM Members WHERE MEM_ID_USER = 5001"));
        }

        /// <summary>
        /// Member 5001's invoice of 50.00 (a 40.00 membership and two 5.00 towels) with 20.00 paid
        /// in cash, and the first user logged in.
        /// </summary>
        private static int Invoice(MisFixture mis)
        {
            // Invoice is built on the SaleStock rows, so its descriptions match the membership and
            // the store item.
            int member = SaleStock(mis);
            // 30 = the 50 net minus the 20 paid, so the member's balance agrees with the invoice
            // before any action.
            mis.Execute("UPDATE Members SET Balance = 30 WHERE MEM_ID = :p0", member);
            // :p1 fills both PurchaseDate and PurchaseTime from one DateTime.
            mis.Execute("INSERT INTO PurchaseHeader (Member_ID, PurchaseDate, PurchaseTime, UserInfo, Gross, Discount, Tax, Net, Paid, PrimaryPayment) VALUES (:p0, :p1, :p1, 'admin', 50, 0, 0, 50, 20, 'CASH')", member, DateTime.Now);
            int purchase = Convert.ToInt32(mis.Scalar("SELECT MAX(Purchase_ID) FROM PurchaseHeader"));
            mis.Execute("INSERT INTO PurchaseDetail (Purchase_ID, Description, Price, Quantity, QuantityActual, Taxable, Refunded) VALUES (:p0, 'Silver month', 40, 1, 1, false, false)", purchase);
            // Two towels at 5.00 make 10.00; with the 40.00 membership the net is 50.
            mis.Execute("INSERT INTO PurchaseDetail (Purchase_ID, Description, Price, Quantity, QuantityActual, Taxable, Refunded) VALUES (:p0, 'Towel', 5, 2, 2, false, false)", purchase);
            // The 20.00 cash payment that the header's Paid records.
            mis.Execute("INSERT INTO Payments (PurchaseID, PaymentType, Amount, PaymentDate, UserInfo, Status) VALUES (:p0, 'CASH', 20, :p1, 'admin', '')", purchase, DateTime.Now);
            // The invoice handlers run as the logged-in first user.
            mis.LogIn();
            return member;
        }

        /// <summary>
        /// View > Invoices, the button given clicked on the invoice and the forms it opens
        /// answered; returns the balance that the invoice list then shows. Nothing may be said.
        /// </summary>
        private static double OnInvoice(MisFixture mis, string button, Action<Form> answer)
        {
            object balance = null;
            // The invoice list is answered first; the forms its button opens are nested in the
            // click and go to answer.
            using (mis.AnswerDialogs(dialog =>
            {
                if (dialog is FrmInvoices)
                {
                    Click(dialog, button);
                    // Read after Click returns, so the first row shows the balance after the
                    // button's action.
                    balance = ((FrmInvoices)dialog).ViewInvoices.GetRowCellValue(0, "Balance");
                }
                else
                    answer(dialog);
            }))
                mis.Call("M_Invoices_Click");
            // Said holds the texts of the message boxes answered, so an empty Said means no
            // message box opened.
            Assert.Equal("", mis.Said);
            return Convert.ToDouble(balance);
        }

        /// <summary>View > Invoices > Refund (the password asked given), the refund form set by refund and checked out.</summary>
        private static double OnRefund(MisFixture mis, Action<Form> refund)
        {
            // The refund button first asks for a password, which is given as the first user's.
            return OnInvoice(mis, "CmdRefund", dialog =>
            {
                if (dialog is Global.FrmPasswordInput)
                {
                    ((Global.FrmPasswordInput)dialog).TxtPassword.Text = "admin";
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (dialog is FrmInvoiceRefund)
                {
                    // The caller picks what to refund, then checkout applies it.
                    refund(dialog);
                    Click(dialog, "CmdCheckOut");
                }
            });
        }

        /// <summary>The invoice's net and paid, and the member's balance, which is what the invoice still asks.</summary>
        private static void Owed(MisFixture mis, int member, double net, double paid)
        {
            // The header queries have no WHERE, so they read the single invoice Invoice made; the
            // member's balance must equal net - paid.
            Assert.Equal(new[] { net, paid, net - paid }, new[]
            {
                Convert.ToDouble(mis.Scalar("SELECT Net FROM PurchaseHeader")),
                Convert.ToDouble(mis.Scalar("SELECT Paid FROM PurchaseHeader")),
                Convert.ToDouble(mis.Scalar("SELECT Balance FROM Members WHERE MEM_ID = :p0", member))
            });
        }

        private static void Click(Form form, string button)
        {
            // Field reads private designer fields through the type hierarchy and throws
            // MissingFieldException when the name is not found.
            MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, button).PerformClick();
        }

        /// <summary>The printed texts of a document, as its CSV export has them.</summary>
        internal static string Text(DevExpress.XtraPrinting.PrintingSystemBase printing)
        {
            using (System.IO.MemoryStream csv = new System.IO.MemoryStream())
            {
                // The CSV is written into memory and read back as UTF-8 text.
                printing.ExportToCsv(csv);
                return System.Text.Encoding.UTF8.GetString(csv.ToArray());
            }
        }

        private static Member NewMember(MISLib.DataLayer dl, int number, string first, string last)
        {
            // MemId is not set here; InsertMember is expected to fill it, since callers use
            // member.MemId after.
            Member member = new Member { MemberNumber = number, FirstName = first, LastName = last, Status = "ACTIVE", StartDate = DateTime.Today, StartTime = DateTime.Now };
            dl.InsertMember(member);
            return member;
        }

        private static MembershipRate NewRate(TestDatabase db, MISLib.DataLayer dl, string membership, string description, double amount, bool taxable)
        {
            // The value Execute returns is used as the parent header's id for the detail row.
            int header = db.Execute("INSERT INTO MembershipsHeader (MembershipType, Membership_Description) VALUES ('MONTHLY', :name)", "name", membership);
            db.Execute("INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, Taxable) VALUES (:parent, :desc, :rate, 'MONTHLY', 1, :taxable)",
                    "parent", header, "desc", description, "rate", amount, "taxable", taxable);
            // Single throws unless exactly one rate has this description.
            return dl.GetMembershipRates().Single(r => r.Description == description);
        }

        private static void BillByCard(MISLib.DataLayer dl, Member member, MembershipRate rate)
        {
            // The token is made from the member number, so each member's card account is
            // different.
            MemberCreditCardAccount card = new MemberCreditCardAccount(member.MemId) { PaymentToken = "TOKEN-" + member.MemberNumber, FirstName = member.FirstName, LastName = member.LastName };
            dl.InsertMemberCreditCardType(card);
            // The billing ties the member to the card account and the rate.
            dl.InsertMemberBilling(new MemberBilling { MemberId = member.MemId, BillType = 1, CreditCardAccount = card, Rate = rate });
        }

        [Fact]
        public void ABillingBatchIsMadeFromTheMembersDue()
        {
            MisFixture.Run(mis =>
            {
                // A DataLayer on the program's own database, from the main connection's connection
                // string.
                MISLib.DataLayer dl = new MISLib.DataLayer(mis.Main.MainConnection.ConnectionString);
                mis.Execute("INSERT INTO MembershipsHeader (MembershipType, Membership_Description) VALUES ('MONTHLY', 'GOLD')");
                mis.Execute("INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, Taxable) VALUES (:p0, 'Gold monthly', 39.95, 'MONTHLY', 1, false)",
                            mis.Scalar("SELECT MAX(Membership_Header_ID) FROM MembershipsHeader"));
                // Single fails unless the insert above made exactly one rate with this
                // description.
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
                        // The new batch form opens modally from this click and is answered in the
                        // branch below, before the double click.
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "btnNew").PerformClick();
                        // The new batch is opened with a double click on its row.
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(MisFixture.Field<DevExpress.XtraGrid.GridControl>(f, "grBillingBatches").DataGridView, new object[] { EventArgs.Empty });
                        // The detail form opened by the double click has been answered by now, so
                        // the billing list can close.
                        f.Close();
                    }
                    else if (f is frmNewBillingBatch)
                    {
                        // End date one week out: the membership due in 3 days falls inside it, the
                        // one due in 40 days does not.
                        GlobalTests.Type(DateTime.Today.AddDays(7).ToShortDateString(), MisFixture.Field<DevExpress.XtraEditors.DateEdit>(f, "dteEndDate"));
                        // The members due are listed by Refresh, then made into a batch.
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "btnRefresh").PerformClick();
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "btnCreateBatch").PerformClick();
                    }
                    else if (f is frmBillingDetail)
                    {
                        var view = MisFixture.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvBillingDetails");
                        // Row count and first member name, captured for the assert after the forms
                        // close.
                        detail = new object[] { view.RowCount, view.GetRowCellValue(0, "MemberName") };
                        f.Close();
                    }
                }))
                    mis.Call("M_EFTACH_Click");

                // Only the member due within the week is billed.
                Assert.Equal(new object[] { 1, "Bea Ito" }, detail);
                // The batch total is that one member's 39.95, compared to 2 decimal places.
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
            // The folder is emptied first, so the only file on the server is the one written
            // below, as the last assert expects.
            foreach (string old in Directory.GetFiles(folder))
                File.Delete(old);
            MisFixture.Run(mis =>
            {
                MISLib.DataLayer dl = new MISLib.DataLayer(mis.Main.MainConnection.ConnectionString);
                // The refused member gets no membership row; only the paid member's membership is
                // checked.
                Member paid = NewMember(dl, 2201, "Bea", "Ito"), refused = NewMember(dl, 2202, "Cal", "Ng");
                DateTime expires = DateTime.Today.AddDays(2);
                dl.InsertMemberMembership(new MemberMembership { MemberId = paid.MemId, Membership = "GOLD", Expires = expires });
                // The processor's zipped settlement file: an ACH debit funded, which adds a month to
                // the GOLD membership, and a card charge rejected.
                string day = DateTime.Today.ToString("yyyyMMdd");
                // Two CSV records, each padded with 11 trailing commas and ended by CRLF: a funded
                // debit for the paid member and a rejected card charge for the other.
                string lines = string.Join(",", "E", "F", "S01", "TR1", "AU1", day, "D", "C", "Bea Ito", "123456789", "000111", "39.95", "N", "DUES", paid.MemId, "REC1", "2|2|1|GOLD|0") + new string(',', 11) + "\r\n"
                             + string.Join(",", "C", "R", "U02", "TR2", "", day, "Cal Ng", "VISA", "1111", "12", "30", "25.00", "N", refused.MemId, "REC2", "") + new string(',', 11) + "\r\n";
                // The zip is password-protected with the same value the Options form is given as
                // the password below.
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile { Password = "achdirect-pw" })
                {
                    zip.AddEntry("settle.csv", System.Text.Encoding.ASCII.GetBytes(lines));
                    // The file name is S followed by the date, and it is renamed at the end.
                    zip.Save(Path.Combine(folder, "S" + day + ".zip"));
                }
                mis.LogIn();

                int shown = 0;
                using (mis.AnswerDialogs(f =>
                {
                    if (f is FrmOptions)
                    {
                        // The ACH tab is selected before its fields are filled, then OK saves the
                        // options.
                        TabPage page = MisFixture.Field<TabPage>(f, "tabACHDirect");
                        ((TabControl)page.Parent).SelectedTab = page;
                        MisFixture.Field<Control>(f, "txtFTPAddress").Text = "127.0.0.1";
                        MisFixture.Field<Control>(f, "txtUserName").Text = "achdirect";
                        MisFixture.Field<Control>(f, "txtPassword").Text = "achdirect-pw";
                        MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(f, "CmdOK").PerformClick();
                    }
                    else if (f is frmSettlements)
                    {
                        // Row count of the settlement grid, captured before it closes.
                        shown = MisFixture.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSettlements").RowCount;
                        f.Close();
                    }
                }))
                {
                    // The options are saved first, so the settlement download uses the server and
                    // login set above.
                    mis.Call("M_Options_ItemClick");
                    mis.Call("M_Settlement_Files_Click");
                }

                Assert.Equal(2, shown);
                // Each member's settlement keeps its response type: F for the funded debit, R for
                // the rejected charge.
                Assert.Equal("F R", string.Join(" ", new[] { paid.MemId, refused.MemId }.Select(id => mis.Scalar("SELECT ResponseType FROM Settlements WHERE MemId = :p0", id).ToString().Trim())));
                // The funded payment adds one month to the membership's old expiry.
                Assert.Equal(expires.AddMonths(1), Convert.ToDateTime(mis.Scalar("SELECT Expires FROM Memberships WHERE Mem_ID = :p0", paid.MemId)));
                // Only the funded 39.95 becomes a payment; the rejected 25.00 does not.
                Assert.Equal(39.95, Convert.ToDouble(mis.Scalar("SELECT SUM(Amount) FROM Payments")), 2);
                // After download the server file is left renamed with a PROCESSED_ prefix, and no
                // other file is there.
                Assert.Equal(new[] { "PROCESSED_S" + day + ".zip" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            });
        }
    }
}
