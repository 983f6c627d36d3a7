using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    /// <summary>
    /// Container class for a member entering the facility
    /// </summary>
    public class MemberVisits
    {
        /// <summary>
        /// Only the visit container; no code here reads or writes it.
        /// </summary>
        public int VisitId { get; set; }
        public int MemId { get; set; }
        public string MembershipDesc { get; set; }
        public DateTime SignInTime { get; set; }
        public DateTime? SignOutTime { get; set; }
        public decimal SignInRate { get; set; }
    }
}
