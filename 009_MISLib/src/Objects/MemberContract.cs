/*
 * Data holder for one member's contract, with no validation of its dates, count or balance.
 */
using System;

namespace MISLib.Objects
{
    public class MemberContract
    {
        private int _id;
        private int _memberId;
        /// <summary>
        /// The dates are nullable, so a contract can exist without a start or end date. Callers
        /// must check HasValue before using them.
        /// </summary>
        private DateTime? _startDate;
        private DateTime? _endDate;
        private int _remaining;
        private double _balance;

        public int Id { get { return _id; } set { _id = value; } }
        public int MemberId { get { return _memberId; } set { _memberId = value; } }
        public DateTime? StartDate { get { return _startDate; } set { _startDate = value; } }
        public DateTime? EndDate { get { return _endDate; } set { _endDate = value; } }
        public int Remaining { get { return _remaining; } set { _remaining = value; } }
        public double Balance { get { return _balance; } set { _balance = value; } }
    }
}
