/*
 * Record of one member sign-in: who signed in, the date and time, the class name, and the credit
 * deducted. Some fields are optional.
 */
using System;

namespace MISLib.Objects
{
    public class SignIn
    {
        #region private fields
        private int _signInId;
        private int _memId;
        private DateTime _signInDate;
        /// <summary>
        /// The date and the time are kept as two separate DateTime values, so each may carry parts
        /// of the other.
        /// </summary>
        private DateTime _signInTime;
        private string _class;
        /// <summary>
        /// The four nullable fields (_empId, _signInRate, _classStartTime, _classEndTime) can hold
        /// no value at all. By contrast, _creditDeduction and the other non-nullable fields default
        /// to 0 or DateTime.MinValue.
        /// </summary>
        private int? _empId;
        private double? _signInRate;
        private DateTime? _classStartTime;
        private DateTime? _classEndTime;
        private double _creditDeduction;
        #endregion

        #region properties
        public int SignInId
        {
            set { _signInId = value; }
            get { return _signInId; }
        }

        public int MemId
        {
            set { _memId = value; }
            get { return _memId; }
        }

        public DateTime SignInDate
        {
            set { _signInDate = value; }
            get { return _signInDate; }
        }

        public DateTime SignInTime
        {
            set { _signInTime = value; }
            get { return _signInTime; }
        }

        public string Class
        {
            set { _class = value; }
            get { return _class; }
        }

        public int? EmpId
        {
            set { _empId = value; }
            get { return _empId; }
        }

        public double? SignInRate
        {
            set { _signInRate = value; }
            get { return _signInRate; }
        }

        public DateTime? ClassStartTime
        {
            set { _classStartTime = value; }
            get { return _classStartTime; }
        }

        public DateTime? ClassEndTime
        {
            set { _classEndTime = value; }
            get { return _classEndTime; }
        }

        public double CreditDeduction
        {
            set { _creditDeduction = value; }
            get { return _creditDeduction; }
        }
        #endregion
    }
}
