/*
 * Holds one membership row for a member. A null Credits or Expires is stored as NULL, and credit
 * deductions leave a membership with null Credits unchanged.
 */
using System;
namespace MISLib.Objects
{
    /* ****************************************************
     * Class Object Representing a Member's Membership.
     * ***************************************************/

    public partial class MemberMembership
    {
        #region Properties

        public int MemberMembershipId { get; set; }

        public int MemberId { get; set; }

        public int MemberUserId { get; set; }

        public string MemberFirstName { get; set; }

        public string MemberMiddleName { get; set; }

        public string MemberLastName { get; set; }

        /// <summary>
        /// Written to the CategoryDesc column when the membership is inserted.
        /// </summary>
        public string Membership { get; set; }

        public double? Credits { get; set; }

        public DateTime? Expires { get; set; }

        public int FreezeDays { get; set; }

        public double PriceMemberShip { get; set; }

        public bool Guest { get; set; }

        public double SignInRate { get; set; }

        public bool IsLocker { get; set; }


        #endregion
    }
}
