/*
 * A member's credit activity entry with a signed amount and a display label. Both are derived on
 * every read from the stored fields.
 */
using System;

namespace MISLib.Objects
{
    public class MemberCreditActivity
    {
        #region Fields

        private int _id;
        private int _memberId;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _status;
        private DateTime _activityDate;
        private double _amount;
        private string _activityType;

        #endregion

        #region Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime ActivityDate
        {
            get { return _activityDate; }
            set { _activityDate = value; }
        }

        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public string ActivityType
        {
            get { return _activityType; }
            set { _activityType = value; }
        }

        /// <summary>
        /// Negates the amount only when ActivityType is exactly "Credit Tab" or "Signed In", so
        /// 12.5 for "Signed In" gives -12.5; any other type, including a case variant or null,
        /// keeps the amount as stored.
        /// </summary>
        public double CalculatedAmount
        {
            get
            {
                double result;
                if (_activityType == "Credit Tab" || _activityType == "Signed In")
                    result = -1 * _amount;
                else
                    result = _amount;
                return result;
            }
        }

        /// <summary>
        /// Puts the member id in padded parentheses before the name, so id 42 with names A, B and C
        /// gives "( 42 ) A B C", and an empty middle name gives "( 42 ) A C".
        /// </summary>
        public string MemberDisplay
        {
            get
            {
                string result;
                string middle;
                if (string.IsNullOrEmpty(_middleName))
                    middle = " ";
                else
                    middle = string.Format(" {0} ", _middleName);

                result = string.Format("( {0} ) {1}{2}{3}", _memberId, _firstName, middle, _lastName);
                return result;
            }
        }

        #endregion
    }
}
