using System.Collections.Generic;

namespace MISLib.Objects
{
    /// <summary>
    /// A list of Payment objects with one computed total.
    /// </summary>
    public class InvoicePayments : List<Payment>
    {
        /// <summary>
        /// Adds up Amount over all items each time it is read. An empty list gives 0.00.
        /// </summary>
        public double TotalPaid
        {
            get
            {
                double total = 0.00;

                for (int i = 0; i < this.Count; i++)
                    total += this[i].Amount;

                return total;
            }
        }
    }
}
