/*
 * Summary of one billing batch: its ID, type, status and creation date, counts of detail items by
 * state, and amount totals. TotalDetail adds the four state counts.
 */
using System;

namespace MISLib.Objects
{
    public class BillingHeader
    {
        #region private fields
        private int _id;
        private string _type;
        /// <summary>
        /// The four counts (_new, _pending, _rejected, _paid) are set independently; nothing here
        /// checks that they match _totalAmount or _totalPaid.
        /// </summary>
        private int _new;
        private int _pending;
        private int _rejected;
        private int _paid;
        private double _totalAmount;
        private double _totalPaid;
        private string _status;
        private DateTime _dateCreated;        
        #endregion

        #region properties
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string Type
        {
            set { _type = value; }
            get { return _type; }
        }

        public int New
        {
            set { _new = value; }
            get { return _new; }
        }

        public int Pending
        {
            set { _pending = value; }
            get { return _pending; }
        }

        public int Rejected
        {
            set { _rejected = value; }
            get { return _rejected; }
        }

        public int Paid
        {
            set { _paid = value; }
            get { return _paid; }
        }

        public double TotalAmount
        {
            set { _totalAmount = value; }
            get { return _totalAmount; }
        }

        public double TotalPaid
        {
            set { _totalPaid = value; }
            get { return _totalPaid; }
        }

        public string Status
        {
            set { _status = value; }
            get { return _status; }
        }

        public DateTime DateCreated
        {
            set { _dateCreated = value; }
            get { return _dateCreated; }
        }

        /// <summary>
        /// Computed on each read. For example, New 2, Pending 3, Rejected 1 and Paid 4 give 10.
        /// Overflow past int.MaxValue wraps, because the sum is not checked.
        /// </summary>
        public int TotalDetail
        {
            get { return _new + _paid +_pending + _rejected; }
        }
        #endregion
    }
}
