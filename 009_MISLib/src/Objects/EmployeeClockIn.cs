/*
 * A plain record of one employee's clock-in: name, pay rate, and time in and out, with no
 * calculations. TimeOut is not nullable, so a shift with no clock-out reads as DateTime.MinValue
 * unless a caller sets it.
 */
using System;

namespace MISLib.Objects
{
    public class EmployeeClockIn
    {
        #region Fields

        private int _id;
        private string _employeeName;
        private double _payRate;
        private DateTime _timeIn;
        private DateTime _timeOut;

        #endregion

        #region Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string EmployeeName
        {
            get { return _employeeName; }
            set { _employeeName = value; }
        }

        public double PayRate
        {
            get { return _payRate; }
            set { _payRate = value; }
        }

        public DateTime TimeIn
        {
            get { return _timeIn; }
            set { _timeIn = value; }
        }

        public DateTime TimeOut
        {
            get { return _timeOut; }
            set { _timeOut = value; }
        }

        #endregion
    }
}
