/*
 * Holds one payment against a purchase. Id is filled from the autoincrement key on insert, and
 * update and delete find the row by it.
 */
using System;

namespace MISLib.Objects
{
    public partial class Payment
    {
        public int Id { get; set; }

        public int PurchaseId { get; set; }

        public PaymentType PaymentType { get; set; }

        public double Amount { get; set; }

        public DateTime PaymentDate { get; set; }

        public string UserInfo { get; set; }
        public string ApprovalCode { get; set; }
        public string TransactionId { get; set; }
    }
}
