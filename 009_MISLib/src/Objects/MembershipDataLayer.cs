/*
 * Plain data holders for a member's memberships, billing set-up, lockers and membership rates,
 * each a set of private fields behind get/set properties. A few read-only properties work out
 * display text or status from those fields on every read: MemberMembership turns an expiry or
 * credits into a description and an expired flag, MemberBilling tests the bill date against the
 * contract window, Locker derives its status from whether a member is assigned, and MembershipRate
 * joins rate, membership and description. No method here touches the database, and the classes
 * share no state beyond the object references they hold.
 */
using System;
using Advantage.Data.Provider;
using MISLib.Utilities;

namespace MISLib.Objects
{
    /// <summary>
    /// One membership held by a member; whether an expiry date, a credit balance or neither is set
    /// decides how it is described and whether it counts as expired.
    /// </summary>
    public class MemberMembership
    {
        #region Members

        private int _id;
        private int _memId;
        private string _membership;
        /// <summary>
        /// Null means no date-based end; MembershipDescription and IsExpired check this field
        /// before Credits.
        /// </summary>
        private DateTime? _expires;
        private int _freezeDays;
        private double _priceMembership;
        /// <summary>
        /// Null means the membership is not credit-based; a value of 0 or less makes IsExpired
        /// true, but only when there is no expiry date.
        /// </summary>
        private double? _credits;
        private bool _guest;
        private double _signInRate;
        private bool _isLocker;
        private string _assignedLocker;

        #endregion

        #region Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int MemberId
        {
            get { return _memId; }
            set { _memId = value; }
        }

        public string Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }

        public DateTime? Expires
        {
            get { return _expires; }
            set { _expires = value; }
        }

        public int FreezeDays
        {
            get { return _freezeDays; }
            set { _freezeDays = value; }
        }

        public double PriceMemberShip
        {
            get { return _priceMembership; }
            set { _priceMembership = value; }
        }

        public double? Credits
        {
            get { return _credits; }
            set { _credits = value; }
        }

        public bool Guest
        {
            get { return _guest; }
            set { _guest = value; }
        }

        public double SignInRate
        {
            get { return _signInRate; }
            set { _signInRate = value; }
        }

        public bool IsLocker
        {
            get { return _isLocker; }
            set { _isLocker = value; }
        }

        public string AssignedLocker
        {
            get { return _assignedLocker; }
            set { _assignedLocker = value; }
        }

        /// <summary>
        /// The expiry wins when both are set, so only the date shows, in the current culture's
        /// short form. Credits of 3.5 with no expiry give "3.50 credit(s)"; with neither set the
        /// text is empty, not null.
        /// </summary>
        public string MembershipDescription
        {
            get 
            {
                string returnVal;

                if (_expires != null)
                    returnVal = _expires.Value.ToShortDateString();
                else if (_credits != null)
                    returnVal = string.Format("{0} credit(s)", _credits.Value.ToString("0.00"));
                else
                    returnVal = string.Empty;

                return returnVal;
            }
        }

        /// <summary>
        /// With no expiry date, credits of 0 or less mean expired, so 0 and -1 both give true while
        /// 0.5 gives false; with neither field set it is never expired.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                bool returnVal;

                if (_expires != null)
                {
                    // Compared with today's midnight, so an expiry stored as today at midnight
                    // counts as expired, while one stored as today at 15:00 is later than midnight
                    // and does not count until the next day.
                    if (_expires <= DateTime.Now.Date)
                        returnVal = true;
                    else
                        returnVal = false;
                }
                else if ((_credits != null) && (_credits <= 0))
                    returnVal = true;
                else
                    returnVal = false;

                return returnVal;
            }
        }
        #endregion
    }

    /// <summary>
    /// Billing set-up for one member, linking the member, a checking or card account, a rate and an
    /// optional contract window; IsInContract is the only derived value.
    /// </summary>
    public class MemberBilling
    {
        #region Members

        private int _id;
        private int _memberId;
        private int _billType;
        private DateTime _billDate;
        private Member _member;
        private MemberCheckingAccount _checkingAccount;
        private MemberCreditCardAccount _creditCardAccount;
        private MembershipRate _rate;
        private DateTime? _contractStart;
        private DateTime? _contractEnd;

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

        public int BillType
        {
            get { return _billType; }
            set { _billType = value; }
        }

        public Member Member
        {
            get { return _member; }
            set { _member = value; }
        }

        public MemberCheckingAccount CheckingAccount
        {
            get { return _checkingAccount; }
            set { _checkingAccount = value; }
        }

        public MemberCreditCardAccount CreditCardAccount
        {
            get { return _creditCardAccount; }
            set { _creditCardAccount = value; }
        }

        public MembershipRate Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public DateTime BillDate
        {
            get { return _billDate; }
            set { _billDate = value;  }
        }

        public DateTime? ContractStart
        {
            get { return _contractStart; }
            set { _contractStart = value; }
        }

        public DateTime? ContractEnd
        {
            get { return _contractEnd; }
            set { _contractEnd = value; }
        }

        public bool IsInContract
        {
            get
            {
                bool returnVal;

                // If either contract end is missing the bill date counts as in contract, so an
                // open-ended contract always passes.
                if ((_contractStart.HasValue)&&(_contractEnd.HasValue))
                {
                    // The window is half-open: a bill date equal to ContractStart is inside, one
                    // equal to ContractEnd is outside.
                    if ((_billDate >= _contractStart.Value) && (_billDate < _contractEnd.Value))
                        returnVal = true;
                    else
                        returnVal = false;
                }
                else
                    returnVal = true;

                return returnVal;
            }
        }
        #endregion
    }

    /// <summary>
    /// Status, IsAvailable and MemberDisplay depend only on whether AssignedMember is null;
    /// Expires, Gender and MembershipId play no part in them.
    /// </summary>
    public class Locker
    {
        #region Members

        private string _lockerId;
        private int _membershipId;
        private Member _assignedMember;
        private string _gender;
        private DateTime? _expires;

        #endregion

        #region Properties

        public string LockerId
        {
            get { return _lockerId; }
            set { _lockerId = value; }
        }

        public int MembershipId
        {
            get { return _membershipId; }
            set { _membershipId = value; }
        }

        public Member AssignedMember
        {
            get { return _assignedMember; }
            set { _assignedMember = value; }
        }

        public DateTime? Expires
        {
            get { return _expires; }
            set { _expires = value; }
        }

        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        public string MemberDisplay
        {
            get
            {
                string returnVal;

                // Returns an empty string, not null, when no member is assigned.
                if (_assignedMember != null)
                    returnVal = _assignedMember.MemberFirstMiddleLast;
                else
                    returnVal = string.Empty;

                return returnVal;
            }
        }

        /// <summary>
        /// Returns the fixed texts "AVAILABLE" or "TAKEN", always in capitals, so any caller
        /// comparing these strings must match exactly.
        /// </summary>
        public string Status
        {
            get
            {
                string returnVal;
                if (_assignedMember == null)
                    returnVal = "AVAILABLE";
                else
                    returnVal = "TAKEN";

                return returnVal;
            }
        }

        /// <summary>
        /// Always the same answer as Status reading "AVAILABLE", since both test the same
        /// reference.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                bool returnVal;

                if (_assignedMember == null)
                    returnVal = true;
                else
                    returnVal = false;

                return returnVal;
            }
        }
        #endregion
    }

    /// <summary>
    /// Rate settings for a membership; MembershipRateDescription is the only derived value and
    /// nothing here checks the figures.
    /// </summary>
    public class MembershipRate
    {
        #region Members

        private int _id;
        private string _membership;
        private int _membershipHeaderId;
        private string _description;
        private double _rate;
        private string _span;
        private double _quantity;
        private bool _proRate;
        private bool _taxable;
        private bool _admin;
        private double _signInRate;

        #endregion

        #region Properties

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }

        public int MembershipHeaderId
        {
            get { return _membershipHeaderId; }
            set { _membershipHeaderId = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public double Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public string Span
        {
            get { return _span; }
            set { _span = value; }
        }

        public double Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public bool ProRate
        {
            get { return _proRate; }
            set { _proRate = value; }
        }

        public bool Taxable
        {
            get { return _taxable; }
            set { _taxable = value; }
        }

        public bool Admin
        {
            get { return _admin; }
            set { _admin = value; }
        }

        public double SignInRate
        {
            get { return _signInRate; }
            set { _signInRate = value; }
        }

        /// <summary>
        /// Rate 45 with Membership "A" and Description "B" gives "45.00 - A - B"; the rate always
        /// shows two decimals, and a null membership or description shows as an empty part.
        /// </summary>
        public string MembershipRateDescription { get { return string.Format("{0} - {1} - {2}", _rate.ToString("0.00"), _membership,_description); } } 
        #endregion
    }
}
