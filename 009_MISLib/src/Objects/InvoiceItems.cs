/*
 * A list of PurchaseDetail lines with three totals, each recomputed on every read by summing Price
 * times Quantity.
 */
using System.Collections.Generic;

namespace MISLib.Objects
{
    public class InvoiceItems : List<PurchaseDetail>
    {
        /// <summary>
        /// An empty list gives 0. Example: 2 × 3.00 taxable plus 1 × 5.00 non-taxable gives 11.00.
        /// </summary>
        public double TotalAmount
        {
            get
            {
                double amount = 0;

                for (int i = 0; i < this.Count; i++)
                {
                    PurchaseDetail pd = this[i];
                    double _amount = pd.Price * pd.Quantity;
                    amount += _amount;
                }

                return amount;
            }
        }

        /// <summary>
        /// TaxableAmount plus NonTaxableAmount equals TotalAmount, apart from double rounding; in
        /// the example above they are 6.00 and 5.00.
        /// </summary>
        public double TaxableAmount
        {
            get
            {
                double amount = 0;

                for (int i = 0; i < this.Count; i++)
                {
                    PurchaseDetail pd = this[i];

                    // Split on each line's Taxable flag only; no tax rate is applied here.
                    if (pd.Taxable)
                    {
                        double _amount = pd.Price * pd.Quantity;
                        amount += _amount;
                    }
                }

                return amount;
            }
        }

        public double NonTaxableAmount
        {
            get
            {
                double amount = 0;

                for (int i = 0; i < this.Count; i++)
                {
                    PurchaseDetail pd = this[i];

                    if (!pd.Taxable)
                    {
                        double _amount = pd.Price * pd.Quantity;
                        amount += _amount;
                    }
                }

                return amount;
            }
        }
    }
}
