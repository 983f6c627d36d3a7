/*
 * Describes one day's entry in an access group: which day, whether it covers the whole day,
 * optional start and end times, and whether it is active. Values are stored as given, and the
 * class enforces no link between its fields.
 */
using System;

namespace MISLib.Objects
{
    public class AccessGroupDay
    {
        private int _accessGroupDayId;
        private int _accessGroupId;
        /// <summary>
        /// An int with no range check; this class does not define which number means which day.
        /// </summary>
        private int _day;
        /// <summary>
        /// Setting this neither clears nor requires the start and end times; callers decide how
        /// they interact.
        /// </summary>
        private bool _allDay;
        /// <summary>
        /// Nullable, so a missing time is null rather than DateTime.MinValue. Nothing checks that
        /// it precedes EndTime.
        /// </summary>
        private DateTime? _startTime;
        private DateTime? _endTime;
        private bool _isActive;

        public int AccessGroupDayId
        {
            get
            {
                return _accessGroupDayId;
            }
            set
            {
                _accessGroupDayId = value;
            }
        }

        public int AccessGroupId
        {
            get
            {
                return _accessGroupId;
            }
            set
            {
                _accessGroupId = value;
            }
        }

        public int Day
        {
            get
            {
                return _day;
            }
            set
            {
                _day = value;
            }
        }

        public bool AllDay
        {
            get
            {
                return _allDay;
            }
            set
            {
                _allDay = value;
            }
        }

        public DateTime? StartTime
        {
            get
            {               
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        public DateTime? EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }
    }
}
