/*
 * Represents one hourly sign-in by a member, and derives a countdown, an IN/OUT status and a
 * display name from the stored fields. The derived properties compute on every read, so
 * TimeRemaining changes with the clock.
 */
using System;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib.Objects 
{
    public class HourlySignIn
    {
        #region Fields

        private int _hourlySignInId;
        private int _memberId;
        private int _memberUserId;
        private string _memberFirstName;
        private string _memberLastName;
        private string _memberMiddleName;
        private DateTime _signInDate;
        /// <summary>
        /// Nullable: no value means the member is still signed in, which drives Status.
        /// </summary>
        private DateTime? _signOutDate;
        private DateTime _expires;

        #endregion

        #region Properties

        public int HourlySignInId
        {
            get { return _hourlySignInId; }
            set { _hourlySignInId = value; }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public int MemberUserId
        {
            get { return _memberUserId; }
            set { _memberUserId = value; }
        }

        public string MemberFirstName
        {
            get { return _memberFirstName; }
            set { _memberFirstName = value; }
        }

        public string MemberLastName
        {
            get { return _memberLastName; }
            set { _memberLastName = value; }
        }

        public string MemberMiddleName
        {
            get { return _memberMiddleName; }
            set { _memberMiddleName = value; }
        }

        public DateTime SignInDate
        {
            get { return _signInDate; }
            set { _signInDate = value; }
        }

        public DateTime? SignOutDate
        {
            get { return _signOutDate; }
            set { _signOutDate = value; }
        }

        public DateTime Expires
        {
            get { return _expires; }
            set { _expires = value; }
        }

        /// <summary>
        /// Shows only the Hours, Minutes and Seconds parts of the span, so 1h 5m 30s left shows
        /// "01:05:30", 1 day 2 hours shows "02:00:00", and an expired sign-in clamps every part to
        /// 0 and shows "00:00:00".
        /// </summary>
        public string TimeRemaining
        {
            get
            {
                string result;
                int hours, minutes, seconds;
                string sHours, sMinutes, sSeconds;
                // Measured against local DateTime.Now, so Expires must be in local time for the
                // countdown to match.
                TimeSpan ts = _expires.Subtract(DateTime.Now);
                if (ts.Hours > 0)
                    hours = ts.Hours;
                else
                    hours = 0;
                if (ts.Minutes > 0)
                    minutes = ts.Minutes;
                else
                    minutes = 0;
                if (ts.Seconds > 0)
                    seconds = ts.Seconds;
                else
                    seconds = 0;
                sHours = Format.PadNumericLeft(hours, 2, '0');
                sMinutes = Format.PadNumericLeft(minutes, 2, '0');
                sSeconds = Format.PadNumericLeft(seconds, 2, '0');
                result = string.Format("{0}:{1}:{2}", sHours, sMinutes, sSeconds);
                return result;
            }
        }

        /// <summary>
        /// "OUT" once any sign-out date is set, otherwise "IN".
        /// </summary>
        public string Status
        {
            get
            {
                string result;
                if (_signOutDate.HasValue)
                    result = "OUT";
                else
                    result = "IN";
                return result;
            }
        }


        /// <summary>
        /// A missing middle name leaves a single space, so "A" with "C" gives "A C" and adding "B"
        /// gives "A B C"; null names format as empty text.
        /// </summary>
        public string MemberFirstMiddleLast
        {
            get
            {
                string middle;
                if (string.IsNullOrEmpty(_memberMiddleName))
                    middle = " ";
                else
                    middle = string.Format(" {0} ", _memberMiddleName);
                return string.Format("{0}{1}{2}", _memberFirstName, middle, _memberLastName);
            }
        }

        #endregion
    }
}
