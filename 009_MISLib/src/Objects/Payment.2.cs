/*
 * Records one payment against a purchase. It holds its own id, the purchase id, a payment type
 * string, the amount, the payment date, a user info string, an approval code and a transaction id.
 * All properties store and return values unchanged.
 */
using System;


namespace MISLib.Objects
{
    public class Payment
    {
        private int _id;
        /// <summary>
        /// Links to a purchase by id only, with no purchase object held; any number of payments may
        /// carry the same PurchaseId.
        /// </summary>
        private int _purchaseId;
        private string _paymentType;
        /// <summary>
        /// A double, so amounts carry binary floating-point rounding; no sign or range check is
        /// applied.
        /// </summary>
        private double _amount;
        private DateTime _paymentDate;
        private string _userInfo;
        private string _approvalCode;
        /// <summary>
        /// ApprovalCode and TransactionId are strings, so leading zeros or letters are kept as
        /// given.
        /// </summary>
        private string _transactionId;        

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int PurchaseId
        {
            get
            {
                return _purchaseId;
            }
            set
            {
                _purchaseId = value;
            }
        }

        public string PaymentType
        {
            get
            {
                return _paymentType;
            }
            set
            {
                _paymentType = value;
            }
        }

        public double Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }

        public DateTime PaymentDate
        {
            get
            {
                return _paymentDate;
            }
            set
            {
                _paymentDate = value;
            }
        }

        public string UserInfo
        {
            get
            {
                return _userInfo;
            }
            set
            {
                _userInfo = value;
            }
        }

        public string ApprovalCode
        {
            get
            {
                return _approvalCode;
            }
            set
            {
                _approvalCode = value;
            }
        }

        public string TransactionId
        {
            get
            {
                return _transactionId;
            }
            set
            {
                _transactionId = value;
            }
        }



    }
}
