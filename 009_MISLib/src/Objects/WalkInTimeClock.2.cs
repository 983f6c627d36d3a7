/*
 * Records one walk-in visit as a start time and an optional end time. It reports the visit length
 * in whole hours, counting any partial hour as a full one. When there is no end time the length
 * runs up to DateTime.Now, so HoursSpan changes on each read while the visit stays open.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class WalkInTimeClock
    {
        private int _id;
        private String _walkInId;
        private DateTime _startTime;
        /// <summary>
        /// Null makes HoursSpan measure up to the current time.
        /// </summary>
        private DateTime? _endTime;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public String WalkInId
        {
            set { _walkInId = value; }
            get { return _walkInId; }
        }

        public DateTime StartTime
        {
            set { _startTime = value; }
            get { return _startTime; }
        }

        public DateTime? EndTime
        {
            set { _endTime = value; }
            get { return _endTime; }
        }

        public int HoursSpan
        {
            get
            {
                int result;

                DateTime endTime;
                if (this._endTime.HasValue)
                    endTime = this._endTime.Value;
                else
                    endTime = DateTime.Now;
                
                // Any leftover minute, second or millisecond adds one hour: 2h 0m gives 2, 2h 0m
                // 1s gives 3, and 1 day 3h 30m gives 28. A start after the end gives negative
                // parts that fail the > 0 test, so a span of half an hour backwards gives 0.
                TimeSpan ts = endTime.Subtract(this._startTime);

                // Whole days are converted to hours and added to the Hours component of the span.
                if (ts.Minutes > 0 || ts.Seconds > 0 || ts.Milliseconds > 0)
                    result = ts.Days * 24 + ts.Hours + 1;
                else
                    result = ts.Days * 24 + ts.Hours;

                return result;
            }
        }
    }
}
