/*
 * A plain data holder for one billing line: who is billed, what for, the rate and quantity, the
 * bill date, the amount and tax, the payment type, and the gateway result. No property checks or
 * computes anything. The getters and setters only store values, so Amount is not derived from Rate
 * and Quantity here, and a BillDate that is never set reads as DateTime.MinValue.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class BillingDetail
    {
        #region Fields

        private int _id;
        /// <summary>
        /// Links the line to its billing header; BillingDetails.UpdateBillingHeaderId overwrites it
        /// for every line in a list.
        /// </summary>
        private int _billingHeaderId;
        private int _memberId;
        private int _memberUserId;
        private string _memberName;
        /// <summary>
        /// BillingDetails groups lines by comparing this exact text with the status values in
        /// Shared, so a case difference puts a line in no group.
        /// </summary>
        private string _status;
        private string _transactionId;
        /// <summary>
        /// Gateway results stored as text; nothing in this class parses them.
        /// </summary>
        private string _approvalCode;
        private string _description;
        private string _membershipDescription;
        private bool _taxable;
        private double _rate;
        private string _span;
        private double _quantity;
        private DateTime _billDate;
        /// <summary>
        /// BillingDetails.TotalAmount sums this field, and TotalPaid sums it for paid lines only,
        /// so its sign and scale reach those totals directly.
        /// </summary>
        private double _amount;
        private double _tax;
        /// <summary>
        /// Stored as a number alongside a separate PaymentDescription text; the two are not kept in
        /// step here.
        /// </summary>
        private int _paymentType;
        private string _paymentDescription;
        private string _currentNote;

        #endregion

        #region Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int BillingHeaderId
        {
            get { return _billingHeaderId; }
            set { _billingHeaderId = value; }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public int MemberUserId
        {
            get { return _memberUserId; }
            set { _memberUserId = value; }
        }

        public string MemberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string TransactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }

        public string ApprovalCode
        {
            get { return _approvalCode; }
            set { _approvalCode = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string MembershipDescription
        {
            get { return _membershipDescription; }
            set { _membershipDescription = value; }
        }

        public bool Taxable
        {
            get { return _taxable; }
            set { _taxable = value; }
        }

        public double Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public string Span
        {
            get { return _span; }
            set { _span = value; }
        }

        public double Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public DateTime BillDate
        {
            get { return _billDate; }
            set { _billDate = value; }
        }

        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public double Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }

        public int PaymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; }
        }

        public string PaymentDescription
        {
            get { return _paymentDescription; }
            set { _paymentDescription = value; }
        }

        public string CurrentNote
        {
            get { return _currentNote; }
            set { _currentNote = value; }
        }

        #endregion
    }
}
