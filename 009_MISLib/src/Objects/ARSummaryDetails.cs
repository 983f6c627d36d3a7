/*
 * Holds a list of accounts-receivable summary rows and sums their money columns on request. Totals
 * are stored fields, so they stay at their last computed values until CalculateTotals runs again
 * after the list changes.
 */
using System.Collections.Generic;

namespace MISLib.Objects
{
    public class ARSummaryDetails : List<ARSummaryDetail>
    {
        #region Fields

        private double _totalBalance = 0;
        private double _totalPaid = 0;
        private double _totalNet = 0;
        private double _totalGross = 0;
        private double _totalTax = 0;
        private double _totalDiscount = 0;

        #endregion

        #region Public methods

        public void CalculateTotals()
        {
            _CalculateTotals();
        }

        #endregion

        #region Properties

        public double TotalBalance
        {
            get { return _totalBalance; }
        }

        public double TotalPaid
        {
            get { return _totalPaid; }
        }

        public double TotalNet
        {
            get { return _totalNet; }
        }

        public double TotalGross
        {
            get { return _totalGross; }
        }

        public double TotalTax
        {
            get { return _totalTax; }
        }

        public double TotalDiscount
        {
            get { return _totalDiscount; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds only the first row of each run of adjacent rows sharing an InvoiceId. With invoice
        /// ids 5, 5, 7, 5 it adds rows 0, 2 and 3, so rows must be grouped by invoice for each
        /// invoice to count once.
        /// </summary>
        private void _CalculateTotals()
        {
            // The start value -1 makes the first row count, unless its own InvoiceId is -1.
            int invoiceId = -1;
            // Totals are zeroed first, so repeated calls do not add up.
            _ClearTotals();
            for (int i = 0; i < this.Count; i++)
            {
                ARSummaryDetail dt = this[i];
                if (invoiceId != dt.InvoiceId)
                {
                    _totalBalance += dt.Balance;
                    _totalPaid += dt.Paid;
                    _totalNet += dt.Net;
                    _totalGross += dt.Gross;
                    _totalTax += dt.Tax;
                    _totalDiscount += dt.Discount;
                    invoiceId = dt.InvoiceId;
                }
            }
        }

        private void _ClearTotals()
        {
            _totalBalance = 0;
            _totalNet = 0;
            _totalPaid = 0;
            _totalGross = 0;
            _totalTax = 0;
            _totalDiscount = 0;
        }

        #endregion
    }
}
