/*
 * Holds one line of a purchase: description, price, quantity, tax and refund flags, date, user
 * information, an actual quantity and a membership. Nothing here works out totals or checks
 * Quantity against QuantityActual.
 */
using System;

namespace MISLib.Objects
{
    public class PurchaseDetail
    {
        private int _id;
        private int _purchaseId;
        private string _description;
        private double _price;
        private int _quantity;
        private bool _taxable;
        private bool _refunded;
        /// <summary>
        /// This is not nullable, so an unset purchase date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _purchaseDate;
        private string _userInfo;
        private int _quantityActual;
        private string _membership;

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int PurchaseId
        {
            get { return _purchaseId; }
            set { _purchaseId = value; }
        }

        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public Double Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public Int32 Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public Boolean Taxable
        {
            get { return _taxable; }
            set { _taxable = value; }
        }

        public Boolean Refunded
        {
            get { return _refunded; }
            set { _refunded = value; }
        }

        public DateTime PurchaseDate
        {
            get { return _purchaseDate; }
            set { _purchaseDate = value; }
        }

        public String UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        public Int32 QuantityActual
        {
            get { return _quantityActual; }
            set { _quantityActual = value; }
        }

        public String Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }
        #endregion

        #region Constructor(s)
        /// <summary>
        /// The constructor does no work, and every field starts at its language default.
        /// </summary>
        public PurchaseDetail()
        {
        }
        #endregion
    }
}
