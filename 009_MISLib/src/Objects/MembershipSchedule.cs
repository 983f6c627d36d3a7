/*
 * Links a schedule id to a membership name, with its own row id. It has no behaviour beyond
 * getting and setting properties.
 */
namespace MISLib.Objects
{
    public class MembershipSchedule
    {
        private int _id;
        private int _scheduleId;
        private string _membership;

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int ScheduleId
        {
            get { return _scheduleId; }
            set { _scheduleId = value; }
        }

        public string Membership
        {
            get { return _membership; }
            set { _membership = value; }
        }
        #endregion
    }
}
