/*
 * Holds one access-control holiday: an id, a name, the holiday's date, an AllDay flag and optional
 * start and end times, with no logic of its own.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class AccessControlHoliday
    {
        private int _id;
        private String _name;
        private DateTime _dateOfHoliday;
        private bool _allDay;
        /// <summary>
        /// Start and end are nullable. The class neither relates them to AllDay nor checks that the
        /// start comes before the end.
        /// </summary>
        private DateTime? _startTime;
        private DateTime? _endTime;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public String Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public DateTime DateOfHoliday
        {
            set { _dateOfHoliday = value; }
            get { return _dateOfHoliday; }
        }
        public bool AllDay
        {
            set { _allDay = value; }
            get { return _allDay; }
        }
        public DateTime? StartTime
        {
            set { _startTime = value; }
            get { return _startTime; }
        }
        public DateTime? EndTime
        {
            set { _endTime = value; }
            get { return _endTime; }
        }
    }
}
