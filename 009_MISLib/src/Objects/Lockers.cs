/*
 * A list of Locker with gender-filtered queries. A locker counts as free when AssignedMember is
 * null and as taken otherwise. Gender comparison is exact string equality.
 */
using System.Collections.Generic;

namespace MISLib.Objects
{
    public class Lockers : List<Locker>
    {
        public Lockers GetAvailableLockers(string gender)
        {
            Lockers retVal = new Lockers();
            
            for (int i = 0; i < this.Count; i++)
            {
                Locker l = (Locker)this[i];
                if (l.AssignedMember == null && l.Gender == gender)
                {
                    // Results are new Locker objects holding only LockerId and AssignedMember.
                    // Gender and any other properties stay at their defaults, and adding to the
                    // result does not change this list.
                    Locker newLocker = new Locker();
                    newLocker.LockerId = l.LockerId;
                    newLocker.AssignedMember = l.AssignedMember;

                    retVal.Add(newLocker);
                }
            }
            return retVal;
        }

        public Lockers GetTakenLockers(string gender)
        {
            Lockers retVal = new Lockers();

            for (int i = 0; i < this.Count; i++)
            {
                Locker l = (Locker)this[i];
                if (l.AssignedMember != null && l.Gender == gender)
                {
                    // Same copying as the available query, so callers get the id and assignment
                    // but not the gender.
                    Locker newLocker = new Locker();
                    newLocker.LockerId = l.LockerId;
                    newLocker.AssignedMember = l.AssignedMember;

                    retVal.Add(newLocker);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Unlike the filters, this returns the list's own element, the first one matching both id
        /// and gender, or null if none matches.
        /// </summary>
        public Locker GetLockerByLockerId(string lockerId, string gender)
        {
            Locker retVal = null;

            for (int i = 0; i < this.Count; i++)
            {
                Locker l = (Locker)this[i];
                if (l.LockerId == lockerId && l.Gender == gender)
                {
                    retVal = l;
                    break;
                }
            }
            return retVal;
        
        }
    }
}
