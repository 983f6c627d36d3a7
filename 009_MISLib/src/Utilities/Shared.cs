/*
 * Supplies fixed string and number values through static read-only properties, along with a DBMode
 * enum and an age calculation. The constants are private, so callers reach them only through the
 * matching getters, and none changes at run time. GetAge compares a birth date with today's local
 * date and returns whole years.
 */
using System;

namespace MISLib.Utilities
{
    public class Shared
    {
        private const string _PUNCH_CARD_MEMBERSHIP = "PUNCH CARD";
        private const string _REGULAR_CARD_MEMBERSHIP = "REGULAR";
        private const string _LOCKER_MEMBERSHIP = "LOCKER";

        private const string _TWAIN_USER = "Sample Licensee";
        private const string _TWAIN_EMAIL = "licensee@twain-user.example";
        private const string _TWAIN_REG_CODE = "YOUR_TWAIN_REG_CODE";

        /// <summary>
        /// Two distinct ints for the two billing kinds; only these two values are defined here.
        /// </summary>
        private const int _BILLING_TYPE_CREDIT = 1;
        private const int _BILLING_TYPE_CHECK = 2;

        /// <summary>
        /// The four detail statuses and the two header statuses are exact, case-sensitive strings;
        /// == comparisons against them must match spelling and case.
        /// </summary>
        private const string _NEW_DETAIL_STATUS = "New";
        private const string _PENDING_DETAIL_STATUS = "Pending";
        private const string _REJECTED_DETAIL_STATUS = "Rejected";
        private const string _PAID_DETAIL_STATUS = "Paid";

        private const string _CREDIT_CARD_TYPE = "Credit Card";
        private const string _CHECKING_TYPE = "Checking";

        private const string _OPEN_HEADER_STATUS = "Open";
        private const string _CLOSED_HEADER_STATUS = "Closed";

        /// <summary>
        /// The standard MIME type for legacy Excel workbooks, usable as an HTTP or attachment
        /// content type.
        /// </summary>
        private const string _CONTENT_TYPE_EXCEL = "application/vnd.ms-excel";

        /// <summary>
        /// Insert and Edit are fixed at 1 and 2, so a stored or passed integer keeps its meaning
        /// even if the members are reordered.
        /// </summary>
        public enum DBMode
        {
            Insert = 1,
            Edit = 2            
        }

        public static string PunchCardMembership
        {
            get
            {
                return _PUNCH_CARD_MEMBERSHIP;
            }
        }

        public static string RegularCardMembership
        {
            get
            {
                return _REGULAR_CARD_MEMBERSHIP;
            }
        }

        public static string LockerMembership
        {
            get
            {
                return _LOCKER_MEMBERSHIP;
            }
        }

        public static string TwainUser
        {
            get
            {
                return _TWAIN_USER;
            }
        }

        public static string TwainEmail
        {
            get
            {
                return _TWAIN_EMAIL;
            }
        }

        public static string TwainRegCode
        {
            get
            {
                return _TWAIN_REG_CODE;
            }
        }

        public static int BillingTypeCredit
        {
            get
            {
                return _BILLING_TYPE_CREDIT;
            }
        }

        public static int BillingTypeCheck
        {
            get
            {
                return _BILLING_TYPE_CHECK;
            }
        }

        public static string NewDetailStatus
        {
            get
            {
                return _NEW_DETAIL_STATUS;
            }
        }

        public static string PendingDetailStatus
        {
            get
            {
                return _PENDING_DETAIL_STATUS;
            }
        }

        public static string RejectedDetailStatus
        {
            get
            {
                return _REJECTED_DETAIL_STATUS;
            }
        }

        public static string PaidDetailStatus
        {
            get
            {
                return _PAID_DETAIL_STATUS;
            }
        }

        public static string CreditCardType
        {
            get
            {
                return _CREDIT_CARD_TYPE;
            }
        }

        public static string CheckingType
        {
            get
            {
                return _CHECKING_TYPE;
            }
        }

        public static string OpenHeaderStatus
        {
            get
            {
                return _OPEN_HEADER_STATUS;
            }
        }

        public static string ClosedHeaderStatus
        {
            get
            {
                return _CLOSED_HEADER_STATUS;
            }
        }

        public static string ContentTypeExcel
        {
            get
            {
                return _CONTENT_TYPE_EXCEL;
            }
        }

        public static int GetAge(DateTime birthDay)
        {
            return _GetAge(birthDay);
        }

        private static int _GetAge(DateTime birthDay)
        {
            var age = 0;

            // Save today's date.
            var today = DateTime.Now.Date;

            // Calculate the age.
            age = today.Year - birthDay.Year;

            // Builds this year's birthday, clamping the day to the month's length, so a 29
            // February birthday falls on 28 February in non-leap years. Only the year, month and
            // day of birthDay are used.
            var birthDayEvaluateDate = new DateTime(today.Year, birthDay.Month, Math.Min(birthDay.Day, DateTime.DaysInMonth(today.Year, birthDay.Month)));
            // Subtracts one while this year's birthday is still ahead. Example: born in March and
            // evaluated in January ten calendar years later, the year difference is 10 but the
            // birthday has not come, so the age is 9. On the birthday itself it is 10.
            age = (birthDayEvaluateDate > today) ? (age - 1) : age;

            return age;
        }

    }
}
