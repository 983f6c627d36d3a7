/*
 * Keeps a list of billing lines and adds two-decimal totals, status filters and a bulk header-id
 * update. Every filter builds a new list on each read that holds the same BillingDetail objects,
 * so editing a filtered item also edits it in this list.
 */
using System;
using System.Collections.Generic;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib.Objects
{
    public class BillingDetails : List<BillingDetail>
    {
        #region Constants

        private const string _NEW_STATUS = "New";

        #endregion

        #region Public Methods

        /// <summary>
        /// Gives every line the same header id, for example after the header has been saved and has
        /// an id.
        /// </summary>
        public void UpdateBillingHeaderId(int headerId)
        {
            _UpdateBillingHeaderId(headerId);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Rounds the raw sum half away from zero, so an exact sum of 2.125 becomes 2.13, not the
        /// 2.12 that banker's rounding would give; an empty list gives 0.
        /// </summary>
        public double TotalAmount
        {
            get
            {
                double total = 0;
                for (int i = 0; i < this.Count; i++)
                    total += this[i].Amount;
                return Math.Round(total, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Counts only lines whose Status equals Shared.PaidDetailStatus exactly, with the same
        /// rounding as TotalAmount.
        /// </summary>
        public double TotalPaid
        {
            get
            {
                double total = 0;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Status == Shared.PaidDetailStatus)
                        total += this[i].Amount;
                }
                return Math.Round(total, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Each status filter matches with ordinal string equality, and its result does not change
        /// if this list changes later.
        /// </summary>
        public BillingDetails NewBillingDetails
        {
            get
            {
                BillingDetails details = new BillingDetails();
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Status == Shared.NewDetailStatus)
                        details.Add(this[i]);
                }
                return details;
            }
        }

        public BillingDetails PendingBillingDetails
        {
            get
            {
                BillingDetails details = new BillingDetails();
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Status == Shared.PendingDetailStatus)
                        details.Add(this[i]);
                }
                return details;
            }
        }

        public BillingDetails RejectedBillingDetails
        {
            get
            {
                BillingDetails details = new BillingDetails();
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Status == Shared.RejectedDetailStatus)
                        details.Add(this[i]);
                }
                return details;
            }
        }

        public BillingDetails PaidBillingDetails
        {
            get
            {
                BillingDetails details = new BillingDetails();
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Status == Shared.PaidDetailStatus)
                        details.Add(this[i]);
                }
                return details;
            }
        }

        #endregion

        #region Private methods

        private void _UpdateBillingHeaderId(int headerId)
        {
            for (int i = 0; i < this.Count; i++)
                this[i].BillingHeaderId = headerId;
        }

        #endregion
    }
}
