/*
 * Holds one member's record: identity numbers, contact and address text, start date and time,
 * health-condition flags, family linkage and a billing rate override. It also offers two read-only
 * name strings built from the stored fields. Every settable property is a plain get/set over its
 * field with no validation. Both computed properties share one middle-name rule: null or empty
 * collapses to a single space, and any other value is padded with a space on each side.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class Member
    {
        /// <summary>
        /// Kept apart from _memberNumber; only _memberNumber appears in MemberDisplay.
        /// </summary>
        private int _memId;
        private int _memberNumber;
        private String _barcodeId;
        private String _firstName;
        private String _lastName;
        private String _middleName;
        private String _emailAddress;
        private String _emailAddressTwo;
        private String _gender;
        /// <summary>
        /// Nullable, so an unknown birthday stays null instead of defaulting to DateTime.MinValue
        /// as _startDate does.
        /// </summary>
        private DateTime? _birthDay;
        private String _tag;
        private String _license;
        private String _status;
        /// <summary>
        /// Stored as a double; nothing here rounds or formats it.
        /// </summary>
        private double _balance;
        private String _address;
        private String _city;
        private String _state;
        private String _zipCode;
        private String _phone;
        /// <summary>
        /// _startDate and _startTime are two independent DateTime values. Nothing here combines
        /// them or keeps their parts in agreement.
        /// </summary>
        private DateTime _startDate;
        private DateTime _startTime;        
        private String _userInfo;
        /// <summary>
        /// The nine health flags are independent booleans, all false on a new instance.
        /// </summary>
        private bool _heartCondition;
        private bool _kidney;
        private bool _boneJoint;
        private bool _highCholesterol;
        private bool _diabetes;
        private bool _backInjuryPain;
        private bool _highBloodPressure;
        private bool _dizziness;
        private bool _otherConditions;
        /// <summary>
        /// Null means no family id is set. _linkToParent is a separate flag and is not derived from
        /// this value.
        /// </summary>
        private int? _familyId;
        private bool _linkToParent;
        /// <summary>
        /// A plain double whose unset value is 0, so nothing here tells a zero override from no
        /// override.
        /// </summary>
        private double _billingRateOverride;

        public int MemId
        {
            set { _memId = value; }
            get { return _memId; }
        }
        public int MemberNumber
        {
            set { _memberNumber = value; }
            get { return _memberNumber; }
        }
        public String BarcodeId
        {
            set { _barcodeId = value; }
            get { return _barcodeId; }
        }
        public String FirstName
        {
            set { _firstName = value; }
            get { return _firstName; }
        }
        public String LastName
        {
            set { _lastName = value; }
            get { return _lastName; }
        }
        public String MiddleName
        {
            set { _middleName = value; }
            get { return _middleName; }
        }
        public String EmailAddress
        {
            set { _emailAddress = value; }
            get { return _emailAddress; }
        }
        public String EmailAddressTwo
        {
            set { _emailAddressTwo = value; }
            get { return _emailAddressTwo; }
        }
        public String Tag
        {
            set { _tag = value; }
            get { return _tag; }
        }
        public String License
        {
            set { _license = value; }
            get { return _license; }
        }
        public String Gender
        {
            set { _gender = value; }
            get { return _gender; }
        }
        public DateTime? BirthDay
        {
            set { _birthDay = value; }
            get { return _birthDay; }
        }
        public String Status
        {
            set { _status = value; }
            get { return _status; }
        }
        public double Balance
        {
            set { _balance = value; }
            get { return _balance; }
        }
        public String Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public String City
        {
            set { _city = value; }
            get { return _city; }
        }
        public String State 
        {
            set { _state = value; }
            get { return _state; }
        }
        public String ZipCode
        {
            set { _zipCode = value; }
            get { return _zipCode; }
        }
        public String Phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public DateTime StartDate
        {
            set { _startDate = value; }
            get { return _startDate; }
        }
        public DateTime StartTime
        {
            set { _startTime = value; }
            get { return _startTime; }
        }        
        public String UserInfo
        {
            set { _userInfo = value; }
            get { return _userInfo; }
        }
        public bool HeartCondition
        {
            set { _heartCondition = value; }
            get { return _heartCondition; }
        }
        public bool Kidney
        {
            set { _kidney = value; }
            get { return _kidney; }
        }
        public bool BoneJoint
        {
            set { _boneJoint = value; }
            get { return _boneJoint; }
        }
        public bool HighCholesterol
        {
            set { _highCholesterol = value; }
            get { return _highCholesterol; }
        }
        public bool Diabetes
        {
            set { _diabetes = value; }
            get { return _diabetes; }
        }
        public bool BackInjuryPain
        {
            set { _backInjuryPain = value; }
            get { return _backInjuryPain; }
        }
        public bool HighBloodPressure
        {
            set { _highBloodPressure = value; }
            get { return _highBloodPressure; }
        }
        public bool Dizziness
        {
            set { _dizziness = value; }
            get { return _dizziness; }
        }
        public bool OtherConditions
        {
            set { _otherConditions = value; }
            get { return _otherConditions; }
        }
        public int? FamilyId
        {
            set { _familyId = value; }
            get { return _familyId; }
        }
        public bool LinkToParent
        {
            set { _linkToParent = value; }
            get { return _linkToParent; }
        }
        public double BillingRateOverride
        {
            set { _billingRateOverride = value; }
            get { return _billingRateOverride; }
        }

        /// <summary>
        /// With first name A, no middle name and last name C, this gives "A C"; with middle name B
        /// it gives "A B C". A null first or last name formats as empty, so a lone last name C
        /// gives " C" with a leading space.
        /// </summary>
        public String MemberFirstMiddleLast
        {
            get 
            {
                String MI;
                // IsNullOrEmpty treats null and "" alike. A whitespace middle name such as " " is
                // still padded, leaving three spaces between first and last name.
                if (String.IsNullOrEmpty(_middleName))
                    MI = " ";
                else
                    MI = String.Format(" {0} ", _middleName);

                return String.Format("{0}{1}{2}", _firstName, MI, _lastName);
            }
        }

        /// <summary>
        /// Puts the member number in spaced parentheses first, so number 42 with A, B and C gives
        /// "( 42 ) A B C"; an unset number shows as ( 0 ). The middle-name rule repeats
        /// MemberFirstMiddleLast, so any change must be made in both.
        /// </summary>
        public String MemberDisplay
        {
            get
            {
                String MI;
                if (String.IsNullOrEmpty(_middleName))
                    MI = " ";
                else
                    MI = String.Format(" {0} ", _middleName);

                return String.Format("( {0} ) {1}{2}{3}", _memberNumber, _firstName, MI, _lastName);
            }
        }
    }
}
