/*
 * Represents one time-clock entry for a walk-in id. EndTime stays null while the clock is open,
 * which is what the open-clock queries select on.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class WalkInTimeClock
    {
        public int Id { get; set; }
        public string WalkInId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int HoursSpan { get; set; }
    }
}
