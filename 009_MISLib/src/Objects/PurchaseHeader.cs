/*
 * Holds the totals, payment and date of one purchase. _InsertPurchaseHeader fills PurchaseId from
 * the new key, and both update methods find the row by it.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class PurchaseHeader
    {
        public int PurchaseId { get; set; }
        public int MemberId { get; set; }
        public decimal Discount { get; set; }
        public decimal Gross { get; set; }
        public decimal Net { get; set; }
        public decimal Paid { get; set; }
        public int PrimaryPayment { get; set; }
        public DateTime PurchaseDate { get; set; }
        public decimal Tax { get; set; }

        public PurchaseHeader()
        {
        }
    }
}
