/*
 * Holds one member's billing summary for display: status, bill type, payment token, membership,
 * rates, dates and balance. The bill and contract dates are nullable, so missing dates stay null.
 * Rate picks between the override rate and the membership rate.
 */
using System;

namespace MISLib.Objects
{
    public class MemberBillingSummary
    {
        private int _memberId;
        private string _memberName;
        private string _status;
        private string _billType; 
        private string _paymentToken; 
        private string _membership; 
        private string _description; 
        private double _membershipRate; 
        private double _billingOverrideRate;
        private DateTime? _billDate;
        private DateTime? _contractStart; 
        private DateTime? _contractEnd; 
        private int _remaining; 
        private double _balance;

        #region Properties
        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public String MemberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }

        public String Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public String BillType
        {
            get { return _billType; }
            set { _billType = value; }
        }

        public String PaymentToken
        {
            get { return _paymentToken; }
            set { _paymentToken = value; }
        }

        public String Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }

        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public Double MembershipRate
        {
            get { return _membershipRate; }
            set { _membershipRate = value; }
        }

        public Double BillingOverrideRate
        {
            get { return _billingOverrideRate; }
            set { _billingOverrideRate = value; }
        }

        /// <summary>
        /// The override wins only when it is above zero. For example, override 30 with membership
        /// 45 gives 30. Override 0, or any negative value, gives 45.
        /// </summary>
        public Double Rate
        {
            get
            {
                Double rate;

                if (_billingOverrideRate > 0)
                    rate = _billingOverrideRate;
                else
                    rate = _membershipRate;

                return rate;
            }
        }

        public DateTime? BillDate
        {
            get { return _billDate; }
            set { _billDate = value; }
        }

        public DateTime? ContractStart
        {
            get { return _contractStart; }
            set { _contractStart = value; }
        }

        public DateTime? ContractEnd
        {
            get { return _contractEnd; }
            set { _contractEnd = value; }
        }

        public Int32 Remaining
        {
            get { return _remaining; }
            set { _remaining = value; }
        }

        public Double Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        #endregion
    }
}
