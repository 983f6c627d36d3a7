/*
 * Holds one schedule entry: start and end dates, separate start and end times, location, status,
 * label, description, and the Member and Employee involved. ToEmailBody turns it into plain text
 * for a mail body. That output takes only the date part from StartDate and EndDate and only the
 * time part from StartTime and EndTime.
 */
using System;
using System.Text;

namespace MISLib.Objects
{
    public class Schedule
    {
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Only the time part of this value is used in ToEmailBody. Its date part is ignored there.
        /// </summary>
        private DateTime _startTime;
        private DateTime _endTime;
        private string _location;
        private string _status;
        private string _label;
        private string _description;
        private Member _member;
        private Employee _employee;

        #region Properties
        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public String Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public Member Member
        {
            get { return _member; }
            set { _member = value; }
        }

        public Employee Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Member and Employee must be set before this call. Reading MemberDisplay or
        /// EmployeeDisplay from a null reference throws NullReferenceException. Dates and times use
        /// the long formats of the current culture. Status and Label are not included.
        /// </summary>
        public String ToEmailBody()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format("Start Time: {0} {1}", _startDate.ToLongDateString(), _startTime.ToLongTimeString()));
            sb.AppendLine(string.Format("End Time:   {0} {1}", _endDate.ToLongDateString(), _endTime.ToLongTimeString()));
            sb.AppendLine();
            sb.AppendLine(string.Format("Member:    {0}", _member.MemberDisplay));
            sb.AppendLine(string.Format("Trainer:   {0}", _employee.EmployeeDisplay));
            sb.AppendLine();
            sb.AppendLine(string.Format("Location:  {0}", _location));
            sb.AppendLine("Description:");
            sb.AppendLine(_description);

            return sb.ToString();
        }
        #endregion
    }
}
