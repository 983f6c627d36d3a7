/*
 * Holds one member's contact, start, health-flag and billing data as read and written by the
 * member methods of DataLayer. The constructor gives every string an empty value and every flag
 * false, so a new Member can be inserted without setting each field.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class Member
    {
        public int MemId { get; set; }
        /// <summary>
        /// MemberNumber is separate from MemId, which _InsertMember fills from the database key.
        /// </summary>
        public int? MemberNumber { get; set; }
        public int? FamilyId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string License { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string EmailAddress { get; set; }
        public string EmailAddressTwo { get; set; }
        public string Tag { get; set; }
        public bool LinkToParent { get; set; }
        /// <summary>
        /// StartDate and StartTime are strings, not DateTime, and are sent to the database as they
        /// are.
        /// </summary>
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public DateTime? BirthDay { get; set; }
        public string Gender { get; set; }
        public string UserInfo { get; set; }
        public int? Status { get; set; }
        public decimal Balance { get; set; }
        public Boolean HeartCondition { get; set; }
        public Boolean Kidney { get; set; }
        public Boolean BoneJoint { get; set; }
        public Boolean HighCholesterol { get; set; }
        public Boolean Diabetes { get; set; }
        public Boolean BackInjuryPain { get; set; }
        public Boolean HighBloodPressure { get; set; }
        public Boolean Dizziness { get; set; }
        public string OtherConditions { get; set; }
        public Boolean BillingRateOverride { get; set; }
        public string BarcodeId { get; set; }
        /// <summary>
        /// The nullable fields start differently: FamilyId and MemberNumber start at 0, while
        /// BirthDay and Status start as null.
        /// </summary>
        public Member()
        {
            Address = "";
            BackInjuryPain = false;
            BarcodeId = "";
            Balance = 0;
            BillingRateOverride = false;
            BirthDay = null;
            BoneJoint = false;
            City = "";
            Diabetes = false;
            Dizziness = false;
            EmailAddress = "";
            EmailAddressTwo = "";
            // Because this is 0 and not null, _InsertMember writes 0 to FAMILY_ID unless the
            // caller sets FamilyId to null.
            FamilyId = 0;
            FirstName = "";
            Gender = "";
            HeartCondition = false;
            HighBloodPressure = false;
            HighCholesterol = false;
            Kidney = false;
            LastName = "";
            License = "";
            LinkToParent = false;
            MemberNumber = 0;
            OtherConditions = "";
            Phone = "";
            StartDate = "";
            State = "";
            Status = null;
            StartTime = "";
            Tag = "";
            UserInfo = "";
            ZipCode = "";
        }
    }
}
