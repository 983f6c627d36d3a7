/*
 * Links one member id to one access group id and carries the group's name for display.
 */
using System;

namespace MISLib.Objects
{
    public class MemberAccessGroup
    {
        private int _memberAccessGroupId;
        private int _memberId;
        private int _accessGroupId;
        private String _accessGroupName;

        public int MemberAccessGroupId
        {
            set { _memberAccessGroupId = value; }
            get { return _memberAccessGroupId; }
        }
        public int MemberId
        {
            set { _memberId = value; }
            get { return _memberId; }
        }
        public int AccessGroupId
        {
            set { _accessGroupId = value; }
            get { return _accessGroupId; }
        }
        public String AccessGroupName
        {
            set { _accessGroupName = value; }
            get { return _accessGroupName; }
        }

        /// <summary>
        /// Returns the stored name itself, so anything that formats this object shows the group
        /// name, or null when AccessGroupName was never set.
        /// </summary>
        public override string ToString()
        {
            return _accessGroupName;
        }        
    }
}
