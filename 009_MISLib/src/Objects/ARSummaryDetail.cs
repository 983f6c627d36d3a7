/*
 * Carries one summary line that joins a member, an inventory item with quantity and price, and
 * invoice amounts, plus two derived read-only values. Balance is Net minus Paid. FullName builds a
 * display label from the member fields, or returns "WALK-IN" when the member id is negative. All
 * other properties store and return values with no checks.
 */
using System;

namespace MISLib.Objects
{
    public class ARSummaryDetail
    {
        private int _invoiceId;
        /// <summary>
        /// A negative value marks a walk-in for FullName; zero and above count as a member.
        /// </summary>
        private int _memberId;
        /// <summary>
        /// Shown as the leading number in FullName, separate from MemberId, which is only tested
        /// for sign.
        /// </summary>
        private int _memberUserId;
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// Null or empty drops the middle name from FullName rather than leaving a double space.
        /// </summary>
        private string _middle;
        private int _quantity;
        private string _inventory;
        private double _price;
        private DateTime _purchaseDate;
        private double _gross;
        private double _tax;
        /// <summary>
        /// Net and Paid together give Balance. Gross, Tax and Discount are stored as given and used
        /// by no calculation here.
        /// </summary>
        private double _net;
        private double _paid;
        private double _discount;


        public int InvoiceId
        {
            get
            {
                return _invoiceId;
            }
            set
            {
                _invoiceId = value;
            }
        }
        public int MemberId
        {
            get
            {
                return _memberId;
            }
            set
            {
                _memberId = value;
            }

        }

        public int MemberUserId
        {
            get
            {
                return _memberUserId;
            }
            set
            {
                _memberUserId = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value;
            }
        }

        public string Middle
        {
            get
            {
                return _middle;
            }
            set
            {
                _middle = value;
            }
        }

        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }

        public string Inventory
        {
            get
            {
                return _inventory;
            }
            set
            {
                _inventory = value;
            }
        }

        public double Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        public DateTime PurchaseDate
        {
            get
            {
                return _purchaseDate;
            }
            set
            {
                _purchaseDate = value;
            }
        }

        public double Gross
        {
            get
            {
                return _gross;
            }
            set
            {
                _gross = value;
            }
        }

        public double Tax
        {
            get
            {
                return _tax;
            }
            set
            {
                _tax = value;
            }
        }

        public double Net
        {
            get
            {
                return _net;
            }
            set
            {
                _net = value;
            }
        }

        public double Paid
        {
            get
            {
                return _paid;
            }
            set
            {
                _paid = value;
            }
        }

        public double Discount
        {
            get
            {
                return _discount;
            }
            set
            {
                _discount = value;
            }
        }


        /// <summary>
        /// Computed on each read, never stored. Example: Net 120.50 and Paid 20.50 give 100.00; an
        /// overpayment gives a negative balance. Double arithmetic can leave tiny rounding errors.
        /// </summary>
        public double Balance
        {
            get
            {
                return _net - _paid;
            }
        }

        /// <summary>
        /// Example: MemberUserId 1042, FirstName "FIRST", Middle "M", LastName "LAST" gives "1042 -
        /// FIRST M LAST". With an empty Middle the result is "1042 - FIRST LAST". Null first or
        /// last names format as empty text.
        /// </summary>
        public string FullName
        {
            get
            {
                if (_memberId > -1)
                {
                    if (string.IsNullOrEmpty(_middle))
                        return string.Format("{0} - {1} {2}", _memberUserId, _firstName, _lastName);
                    else
                        return string.Format("{0} - {1} {2} {3}", _memberUserId, _firstName, _middle, _lastName);
                }
                else
                    return "WALK-IN";
            }

        }

    }
}
