/*
 * Pairs a door id with a membership string under its own row id. It is a plain holder with no
 * behaviour beyond get and set.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class DoorMembership
    {
        private int _doorMembershipId;
        private int _doorId;
        private String _membership;

        public int DoorMembershipId
        {
            set { _doorMembershipId = value; }
            get { return _doorMembershipId; }
        }

        public int DoorId
        {
            set { _doorId = value; }
            get { return _doorId; }
        }
        
        public String Membership
        {
            set { _membership = value; }
            get { return _membership; }
        }
    }
}
