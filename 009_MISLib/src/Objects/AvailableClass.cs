/*
 * Holds one class session on offer. It records the time span, the employee's id and name parts,
 * the class name, a sign-in rate, a credit deduction with its flag, and a member membership id.
 * EmployeeName is the only computed value; everything else is stored and returned unchanged.
 */
using System;

namespace MISLib.Objects
{
    public class AvailableClass
    {
        /// <summary>
        /// Start and end are independent non-nullable DateTimes; nothing checks that EndTime is
        /// later.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        /// <summary>
        /// An id only; the employee's names are set separately, not looked up from it.
        /// </summary>
        private int _empId;
        private string _employeeLastName;
        private string _employeeFirstName;
        private string _class;
        private double _signInRate;
        /// <summary>
        /// Stored alongside IsCredit. This class neither applies the deduction nor chooses between
        /// it and SignInRate.
        /// </summary>
        private double _creditDeduction;
        private bool _isCredit;
        /// <summary>
        /// Exposed through MemberMembershipId, whose name drops the plural the field uses.
        /// </summary>
        private int _memberMembershipsId;

        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        public int EmpId
        {
            get
            {
                return _empId;
            }
            set
            {
                _empId = value;
            }
        }

        public string EmployeeLastName
        {
            get
            {
                return _employeeLastName;
            }
            set
            {
                _employeeLastName = value;
            }
        }

        public string EmployeeFirstName
        {
            get
            {
                return _employeeFirstName;
            }
            set
            {
                _employeeFirstName = value;
            }
        }

        public string Class
        {
            get
            {
                return _class;
            }
            set
            {
                _class = value;
            }
        }

        public double SignInRate
        {
            get
            {
                return _signInRate;
            }
            set
            {
                _signInRate = value;
            }
        }

        public double CreditDeduction
        {
            get
            {
                return _creditDeduction;
            }
            set
            {
                _creditDeduction = value;
            }
        }

        public bool IsCredit
        {
            get
            {
                return _isCredit;
            }
            set
            {
                _isCredit = value;
            }
        }

        public int MemberMembershipId
        {
            get
            {
                return _memberMembershipsId;
            }
            set
            {
                _memberMembershipsId = value;
            }
        }

        /// <summary>
        /// Rebuilt on each read as first name, a space, then last name. A null part formats as
        /// empty text, so a missing first name yields a leading space, e.g. " LAST".
        /// </summary>
        public string EmployeeName
        {
            get
            {
                return string.Format("{0} {1}", _employeeFirstName, _employeeLastName);
            }
        }
    }
}
