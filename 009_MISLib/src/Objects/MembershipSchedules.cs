/*
 * A list of MembershipSchedule items whose ToString joins them into text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MISLib.Objects
{
    public class MembershipSchedules : List<MembershipSchedule>
    {
        /// <summary>
        /// Puts each item's Membership on its own line with no trailing newline; an empty list
        /// gives an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            string separator = string.Empty;

            for (int i = 0; i < this.Count; i++)
            {
                MembershipSchedule ms = this[i];
                sb.Append(string.Format("{0}{1}",separator,ms.Membership));
                separator = System.Environment.NewLine;
            }

            return sb.ToString();
        }
    }
}
