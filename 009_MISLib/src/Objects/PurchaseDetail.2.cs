/*
 * Holds one line of a purchase, linked to it by PurchaseId. An insert writes every field except
 * Id, and the new key is not read back, so Id keeps its earlier value.
 */
using System;
namespace MISLib.Objects
{
    /* ****************************************************
     * Class Object Representing a PURCHASE DETAIL.
     * ***************************************************/
    public partial class PurchaseDetail
    {
        #region Properties
        public int Id { get; set; }

        public int PurchaseId { get; set; }

        public string Description { get; set; }

        public double Price { get; set; }

        public DateTime PurchaseDate { get; set; }
        
        public double Quantity { get; set; }

        public double QuantityActual { get; set; }
        public bool Refunded { get; set; }
        public bool Taxable { get; set; }
        #endregion
    }
}
