/*
 * Holds the billing settings of one member. _UpdateMemberBilling stores the ids of
 * CreditCardAccount, CheckingAccount and Rate, or null when one is absent.
 */
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class MemberBilling
    {
        public int Id { get; set; }
        public int MemberId { get; set; }
        public MemberCreditCardType CreditCardAccount { get; set; }
        public MemberCheckingAccount CheckingAccount { get; set; }
        public Rate Rate { get; set; }
        public int BillType { get; set; }
    }
}
