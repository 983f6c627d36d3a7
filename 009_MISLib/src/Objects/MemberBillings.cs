/*
 * A list of MemberBilling entries with two filtered views. Each view is built anew on every read
 * by scanning the list from first to last.
 */
using System.Collections.Generic;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class MemberBillings : List<MemberBilling>
    {
        /// <summary>
        /// Returns a new MemberBillings, in the original order, of the entries whose BillType
        /// matches Shared.BillingTypeCredit and whose CreditCardAccount is not null. The source
        /// list is left unchanged, and an empty list gives an empty result.
        /// </summary>
        public MemberBillings ValidCreditCardBillings
        {
            get
            {
                MemberBillings mbs = new MemberBillings();

                for (int i = 0; i < Count; i++)
                {
                    MemberBilling mb = this[i];

                    if (mb.BillType == Shared.BillingTypeCredit)
                    {
                        if (mb.CreditCardAccount != null)
                            mbs.Add(mb);
                    }
                }

                return mbs;
            }
        }

        /// <summary>
        /// Same scan and result rules as ValidCreditCardBillings, matched against
        /// Shared.BillingTypeCheck.
        /// </summary>
        public MemberBillings ValidCheckingBillings
        {
            get
            {
                MemberBillings mbs = new MemberBillings();

                for (int i = 0; i < Count; i++)
                {
                    MemberBilling mb = this[i];

                    if (mb.BillType == Shared.BillingTypeCheck)
                    {
                        if (mb.CreditCardAccount != null)
                            mbs.Add(mb);
                    }
                }

                return mbs;
            }
        }
    }
}
