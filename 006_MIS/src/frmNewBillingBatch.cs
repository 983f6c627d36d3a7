/*
 * Lets the user choose a date range, loads the member billings due in it, and turns the valid
 * credit-card and checking billings into two BillingDetail lists shown in two grids. Create Batch
 * then writes one BillingHeader plus its details for each list that has rows, and exposes those
 * headers through properties. Refresh must run first, because Create Batch reads the rows back
 * from the grids' DataSource. The sales tax rate is read once in the constructor and applied to
 * every taxable row built afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MISLib;
using MISLib.Objects;
using MISLib.Utilities;

namespace MIS
{
    public partial class frmNewBillingBatch : Form
    {
        #region members
        // connection
        string _connectionString;
        // tax
        double _salesTax = 0;
        // new credit card batch header
        BillingHeader _creditCardHeader = null;
        // new check batch header
        BillingHeader _checkingHeader = null;
        #endregion

        #region constructors
        public frmNewBillingBatch(string connectionString)
        {
            InitializeComponent();
            dteStartDate.DateTime = DateTime.Now.Date;
            dteEndDate.DateTime = DateTime.Now.Date;
            _connectionString = connectionString;
            // The tax rate is fetched only here, so a change to the stored option is not seen
            // until the form is opened again.
            _salesTax = _GetSalesTax();
        }
        #endregion

        /// <summary>
        /// Null until Create Batch inserts a credit card batch; it stays null when that grid is
        /// empty or was never refreshed.
        /// </summary>
        public BillingHeader CreditCardHeader
        {
            get { return _creditCardHeader; }
        }
        public BillingHeader CheckingHeader
        {
            get { return _checkingHeader; }
        }

        #region events
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // _IsValid shows its own message on failure; nothing is rebound then, so the grids
            // keep their previous rows.
            if (_IsValid())
            {
                DataLayer dl = new DataLayer(_connectionString);
                // get bills by criteria
                MemberBillings billings=dl.GetMemberBillingByDateRange(dteStartDate.DateTime, dteEndDate.DateTime);
                // fetch credit cards and checkings
                BillingDetails cc = _GetCreditCards(billings.ValidCreditCardBillings);
                // Both lists come from the same query result, split into its credit card and
                // checking subsets.
                BillingDetails chk = _GetCheckings(billings.ValidCheckingBillings);
                // bind
                grCreditCards.DataSource = cc;
                // These DataSource values are the only record of the rows; btnCreateBatch_Click
                // reads them back from here.
                grChecks.DataSource = chk;
            }
        }
        private void btnCreateBatch_Click(object sender, EventArgs e)
        {
            DataLayer dl = new DataLayer(_connectionString);
            // The `as` cast gives null when Refresh never bound data, and the matching branch
            // below is skipped.
            BillingDetails creditCards = grCreditCards.DataSource as BillingDetails;
            BillingDetails checkings = grChecks.DataSource as BillingDetails;
            // credit cards
            if(creditCards!=null)
            {
                if (creditCards.Count>0)
                {
                    // A fresh batch counts every row as New, with Paid, Pending, Rejected and
                    // TotalPaid at zero; TotalAmount comes from the collection's own total.
                    _creditCardHeader = new BillingHeader();
                    _creditCardHeader.New = creditCards.Count;
                    _creditCardHeader.Paid = 0;
                    _creditCardHeader.Pending = 0;
                    _creditCardHeader.Rejected = 0;
                    _creditCardHeader.Status = Shared.OpenHeaderStatus;
                    _creditCardHeader.Type = Shared.CreditCardType;
                    _creditCardHeader.TotalPaid = 0;
                    _creditCardHeader.TotalAmount = creditCards.TotalAmount;
                    // The header is inserted before UpdateBillingHeaderId reads its Id, so the
                    // details are stamped with the Id as it stands after the insert.
                    dl.InsertBillingHeader(_creditCardHeader);
                    // update credit cards
                    creditCards.UpdateBillingHeaderId(_creditCardHeader.Id);
                    dl.InsertBillingDetails(creditCards);
                }
            }
            // checkings
            if (checkings != null)
            {
                if (checkings.Count > 0)
                {
                    // Same steps as the credit card batch, but typed as a checking batch.
                    _checkingHeader = new BillingHeader();
                    _checkingHeader.New = checkings.Count;
                    _checkingHeader.Paid = 0;
                    _checkingHeader.Pending = 0;
                    _checkingHeader.Rejected = 0;
                    _checkingHeader.Status = Shared.OpenHeaderStatus;
                    _checkingHeader.Type = Shared.CheckingType;
                    _checkingHeader.TotalPaid = 0;
                    _checkingHeader.TotalAmount = checkings.TotalAmount;
                    dl.InsertBillingHeader(_checkingHeader);
                    // update checkings
                    checkings.UpdateBillingHeaderId(_checkingHeader.Id);
                    dl.InsertBillingDetails(checkings);
                }
            }

            // all set - close form
            DialogResult = DialogResult.OK;
        }
        private void lnkPrintCreditCards_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The document is rebuilt on each click, so the preview shows the grid rows from the
            // latest Refresh.
            linkCreditCards.CreateDocument();
            linkCreditCards.ShowPreviewDialog();
        }
        private void lnkPrintChecks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the checks link, whose header and footer are set separately from the credit
            // card link.
            linkChecks.CreateDocument();
            linkChecks.ShowPreviewDialog();
        }
        #endregion

        #region helpers
        private double _GetSalesTax()
        {
            double salesTax;
            // sales tax
            MISLib.Company.DataLayer dl = new MISLib.Company.DataLayer(_connectionString);
            Option o = dl.GetOption();
            // When no option row exists the rate falls back to 0, so taxable rows are billed at
            // their plain rate.
            if (o != null)
                salesTax = o.SalesTaxDecimal;
            else
                salesTax = 0;
            return salesTax;
        }
        private BillingDetails _GetCreditCards(MemberBillings billings)
        {
            BillingDetails bds = new BillingDetails();
            // loop, assign and add
            for (int i = 0; i < billings.Count; i++)
            {
                MemberBilling mb = billings[i];
                BillingDetail bd = new BillingDetail();
                // Amount adds tax only for taxable rates. For example, rate 50 with a tax rate of
                // 0.07 gives 50 + 3.5 = 53.5, and a non-taxable rate of 50 stays 50.
                double amount = mb.Rate.Rate;
                bd.Description = mb.Rate.Description;
                bd.MemberId = mb.MemberId;
                bd.MembershipDescription = mb.Rate.Membership;
                bd.Quantity = mb.Rate.Quantity;
                bd.Rate = amount;
                bd.Span = mb.Rate.Span;
                bd.Status = Shared.NewDetailStatus;
                bd.Tax = _salesTax;
                bd.Taxable = mb.Rate.Taxable;
                // Transaction and approval codes start empty on every new detail.
                bd.TransactionId = String.Empty;
                bd.ApprovalCode = String.Empty;
                if (mb.Rate.Taxable)
                    bd.Amount = amount + (amount * _salesTax);
                else
                    bd.Amount = amount;
                // The card id and its token go into the detail; the token is what the grid shows
                // under "Credit Card #".
                bd.PaymentType = mb.CreditCardAccount.MemberCreditCardId;
                bd.PaymentDescription = mb.CreditCardAccount.PaymentToken;
                bd.BillDate = mb.BillDate;
                bd.MemberName = mb.Member.MemberFirstMiddleLast;
                // add to collection
                bds.Add(bd);
            }
            return bds;
        }
        /// <summary>
        /// Builds rows the same way as _GetCreditCards, including the tax rule, but takes payment
        /// data from CheckingAccount.
        /// </summary>
        private BillingDetails _GetCheckings(MemberBillings billings)
        {
            BillingDetails bds = new BillingDetails();
            // loop, assign and add
            for (int i = 0; i < billings.Count; i++)
            {
                MemberBilling mb = billings[i];
                BillingDetail bd = new BillingDetail();
                double amount = mb.Rate.Rate;
                bd.Description = mb.Rate.Description;
                bd.MemberId = mb.MemberId;
                bd.MembershipDescription = mb.Rate.Membership;
                bd.Quantity = mb.Rate.Quantity;
                bd.Rate = amount;
                bd.Span = mb.Rate.Span;
                bd.Status = Shared.NewDetailStatus;
                bd.Tax = _salesTax;
                bd.Taxable = mb.Rate.Taxable;
                bd.TransactionId = String.Empty;
                bd.ApprovalCode = String.Empty;
                if (mb.Rate.Taxable)
                    bd.Amount = amount + (amount * _salesTax);
                else
                    bd.Amount = amount;
                // The checking account id and token replace the card fields; the token appears
                // under "Account #".
                bd.PaymentType = mb.CheckingAccount.MemberCheckingAccountId;
                bd.PaymentDescription = mb.CheckingAccount.PaymentToken;
                bd.BillDate = mb.BillDate;
                bd.MemberName = mb.Member.MemberFirstMiddleLast;
                // add to collection
                bds.Add(bd);
            }
            return bds;
        }
        private bool _IsValid()
        {
            bool ret;

            DateTime startDate;
            // The editors' Text is parsed rather than their DateTime, so an empty or unparsable
            // entry fails here.
            bool isValid = DateTime.TryParse(dteStartDate.Text, out startDate);
            // Checks run in order: start date, then end date, then their order. The first failure
            // stops the rest and shows one message.
            if (!isValid)
            {
                ret = false;
                // warn
                MessageBox.Show("Start Date is invalid.");
            }
            else
            {
                DateTime endDate;
                isValid = DateTime.TryParse(dteEndDate.Text, out endDate);
                if (!isValid)
                {
                    ret = false;
                    // warn
                    MessageBox.Show("End Date is invalid.");
                }
                else
                {
                    // Equal dates pass, so a one-day range is allowed.
                    isValid = startDate <= endDate;
                    if (!isValid)
                    {
                        ret = false;
                        MessageBox.Show("Start Date cannot come after End Date");
                    }
                    else
                        ret = true;
                }
            }
            return ret;
        }
        #endregion



    }
}
