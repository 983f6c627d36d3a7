/*
 * Represents one membership of a member. _UpdateMemberMembership finds it by Id and saves only
 * Expires, leaving the other fields as stored.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class MemberMembership
    {
        public int Id { get; set; }
        public int MemId { get; set; }
        public string MembershipDescription { get; set; }
        public DateTime Expires { get; set; }
        public int FreezeDays { get; set; }
        public Boolean IsLocker { get; set; }
        public int AssignedLocker { get; set; }
    }
}
