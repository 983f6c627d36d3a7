/*
 * Holds one legacy billing record for a member: schedule dates, amount, quantity, frequency,
 * transaction and checking types, balance, trace numbers, contract ids, and the member's name and
 * address. Most members are plain get and set pairs. A few read-only properties build display
 * strings from the fields, and ToString builds a multi-line summary. Nothing here checks or links
 * the values, so callers must keep fields such as Day1 and Day2 or the amounts consistent
 * themselves.
 */
using System;
using System.Text;

namespace MISLib.Objects
{
    public class MemberBillingLegacy
    {
        private int _id;
        private string _recId;
        private int _memberId;
        /// <summary>
        /// Exposed as MemberUserId. FullName shows this number in front of the person's name.
        /// </summary>
        private int _memUserId;
        private DateTime _scheduledStartDate;
        private DateTime _scheduledEndDate;
        private string _membership;
        /// <summary>
        /// Nullable, so a missing expiry can be told apart from a real date. The start and end
        /// dates are not nullable and default to DateTime.MinValue.
        /// </summary>
        private DateTime? _expires;
        private double _amount;
        private int _quantity;
        private string _frequency;
        private string _transactionType;
        private string _checkingType;
        private double _EFTBalance;
        private int _remainingCount;
        private string _traceNumber;
        private string _traceNumber2;
        private bool _taxable;
        private string _firstName;
        private string _lastName;
        private string _address;
        private string _city;
        private string _state;
        private string _zipCode;
        private bool _deleted;
        /// <summary>
        /// Day1 and Day2 are shown together by DisplayDay1Day2. Nothing here checks their range.
        /// </summary>
        private int _day1;
        private int _day2;
        private int _invoiceContractId;
        private double _secondaryAmount;
        private int _secondaryInvoiceContractId;
        private double _loanAmount;

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String RecId
        {
            get { return _recId; }
            set { _recId = value; }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public int MemberUserId
        {
            get { return _memUserId; }
            set { _memUserId = value; }
        }

        public DateTime ScheduledStartDate
        {
            get { return _scheduledStartDate; }
            set { _scheduledStartDate = value; }
        }

        public DateTime ScheduledEndDate
        {
            get { return _scheduledEndDate; }
            set { _scheduledEndDate = value; }
        }

        public String Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }

        public DateTime? Expires
        {
            get { return _expires; }
            set { _expires = value; }
        }

        public String FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public String LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public String Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public String City
        {
            get { return _city; }
            set { _city = value; }
        }

        public String State
        {
            get { return _state; }
            set { _state = value; }
        }

        public String ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }

        public Double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public Int32 Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public String Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        public String TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        public String CheckingType
        {
            get { return _checkingType; }
            set { _checkingType = value; }
        }

        public Double EFTBalance
        {
            get { return _EFTBalance; }
            set { _EFTBalance = value; }
        }

        public Int32 RemainingCount
        {
            get { return _remainingCount; }
            set { _remainingCount = value; }
        }

        public String TraceNumber
        {
            get { return _traceNumber; }
            set { _traceNumber = value; }
        }

        public String TraceNumber2
        {
            get { return _traceNumber2; }
            set { _traceNumber2 = value; }
        }

        public Boolean Taxable
        {
            get { return _taxable; }
            set { _taxable = value; }
        }

        /// <summary>
        /// Gives the bool as text, either "True" or "False", for display.
        /// </summary>
        public String TaxableDisplay
        {
            get { return _taxable.ToString(); }
        }

        public Boolean Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public Int32 Day1
        {
            get { return _day1; }
            set { _day1 = value; }
        }

        public Int32 Day2
        {
            get { return _day2; }
            set { _day2 = value; }
        }

        public Int32 InvoiceContractId
        {
            get { return _invoiceContractId; }
            set { _invoiceContractId = value; }
        }

        public Double SecondaryAmount
        {
            get { return _secondaryAmount; }
            set { _secondaryAmount = value; }
        }

        public Int32 SecondaryInvoiceContractId
        {
            get { return _secondaryInvoiceContractId; }
            set { _secondaryInvoiceContractId = value; }
        }

        public Double LoanAmount
        {
            get { return _loanAmount; }
            set { _loanAmount = value; }
        }

        /// <summary>
        /// Deleted as text, "True" or "False", in the same way as TaxableDisplay.
        /// </summary>
        public string DisplayDeleted
        {
            get { return _deleted.ToString(); }
        }

        /// <summary>
        /// Joins the two day values with a slash. For example, Day1 = 1 and Day2 = 15 give "1/15".
        /// Unset days show as 0.
        /// </summary>
        public string DisplayDay1Day2
        {
            get { return string.Format("{0}/{1}", _day1, _day2); }
        }

        /// <summary>
        /// Puts the member user id in front of the names. For example, 1042, Ann and Lee give "1042
        /// - Ann Lee". Null names appear as empty text.
        /// </summary>
        public string FullName
        {
            get { return string.Format("{0} - {1} {2}", _memUserId, _firstName, _lastName); }
        }

        /// <summary>
        /// First and last name only, separated by a single space.
        /// </summary>
        public string FullNameFirstLast
        {
            get { return string.Format("{0} {1}", _firstName, _lastName); }
        }
        
        /// <summary>
        /// Uses city, state and zip code only, without the street Address. For example, City "A",
        /// State "B" and ZipCode "C" give "A, B C".
        /// </summary>
        public string FullAddress
        {
            get { return string.Format("{0}, {1} {2}", _city, _state, _zipCode); }
        }
        #endregion

        /// <summary>
        /// Builds eight "Label=value" lines. The amount uses the "F" format, so 49.5 shows as
        /// "49.50" in the current culture. The start date uses the short date form, which also
        /// depends on culture. Fields such as Expires and the trace numbers are left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format("Membership={0}", _membership));
            sb.AppendLine(string.Format("First Name={0}", _firstName));
            sb.AppendLine(string.Format("Last Name={0}", _lastName));
            sb.AppendLine(string.Format("Scheduled Start Date={0}", _scheduledStartDate.ToShortDateString()));
            sb.AppendLine(string.Format("Scheduled Bill Amount={0}", _amount.ToString("F")));
            sb.AppendLine(string.Format("Quantity={0}", _quantity.ToString()));
            sb.AppendLine(string.Format("Frequency={0}", _frequency));
            sb.AppendLine(string.Format("Transaction Type={0}", _transactionType));

            return sb.ToString();
        }
    }
}
