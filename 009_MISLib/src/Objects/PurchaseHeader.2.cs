/*
 * Header totals for one purchase: gross, tax, net, paid and discount, with the member and the
 * primary payment. Balance is the only derived value; the other properties store exactly what
 * callers give them.
 */
using System;
using MISLib.Utilities;
using System.Data.SqlClient;

namespace MISLib.Objects
{
    public class PurchaseHeader
    {
        #region Fields

        private int _purchaseId;
        private int _memberId;
        /// <summary>
        /// Exposed as MemberIdUser, so the property name and the field name differ.
        /// </summary>
        private int _memUserId;
        private string _userInfo;
        /// <summary>
        /// Date and time are kept in two separate DateTime values, and no code here combines them.
        /// </summary>
        private DateTime _purchaseDate;
        private DateTime _purchaseTime;
        private double _gross;
        private double _tax;
        private double _net;
        private double _paid;
        private double _discount;
        private string _primaryPayment;

        #endregion

        #region Properties

        public int PurchaseId
        {
            get { return _purchaseId; }
            set { _purchaseId = value; }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public int MemberIdUser
        {
            get { return _memUserId; }
            set { _memUserId = value; }
        }

        public string UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        public DateTime PurchaseDate
        {
            get { return _purchaseDate; }
            set { _purchaseDate = value; }
        }

        public DateTime PurchaseTime
        {
            get { return _purchaseTime; }
            set { _purchaseTime = value; }
        }

        public double Gross
        {
            get { return _gross; }
            set { _gross = value; }
        }

        public double Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }

        public double Net
        {
            get { return _net; }
            set { _net = value; }
        }

        public double Paid
        {
            get { return _paid; }
            set { _paid = value; }
        }

        public double Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        public string PrimaryPayment
        {
            get { return _primaryPayment; }
            set { _primaryPayment = value; }
        }

        /// <summary>
        /// Computed on each read as net minus paid, so net 50 and paid 20 give 30, and an
        /// overpayment gives a negative balance; Gross, Tax and Discount play no part in it.
        /// </summary>
        public double Balance
        {
            get { return _net - _paid; }
        }
    
        #endregion

    }
}
