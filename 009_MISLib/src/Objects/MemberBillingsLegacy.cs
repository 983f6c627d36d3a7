/*
 * A list of MemberBillingLegacy rows with one computed flag.
 */
using System.Collections.Generic;

namespace MISLib.Objects
{
    public class MemberBillingsLegacy : List<MemberBillingLegacy>
    {
        /// <summary>
        /// True as soon as any row's EFTBalance is above zero, stopping at that row. An empty list,
        /// or one with no balance above zero, gives false.
        /// </summary>
        public bool onContract
        {
            get
            {
                bool rsp = false;

                for (int i = 0; i < this.Count; i++)
                {
                    MemberBillingLegacy mbl = this[i];

                    if (mbl.EFTBalance > 0)
                    {
                        rsp = true;
                        break;
                    }
                }

                return rsp;
            }
        }
    }
}
