/*
 * Holds one hourly sign-in together with the member's number and names. A null SignOutDate marks
 * the member as still signed in, which is how the data layer picks the open rows.
 */
using System;
namespace MISLib.Objects
{

    /* ****************************************************
     * Class Object Representing an Hourly SignIn.
     * ***************************************************/
    public partial class HourlySignIn
    {
        #region Properties

        public int HourlySignInId { get; set; }

        public int MemberId { get; set; }

        public int MemberUserId { get; set; }

        public string MemberFirstName { get; set; }

        public string MemberMiddleName { get; set; }

        public string MemberLastName { get; set; }

        public DateTime SignInDate { get; set; }
        public DateTime? SignOutDate { get; set; }

        public DateTime Expires { get; set; }
        #endregion
    }
}
