
/*
 * Holds an integer Id and a string Description for one schedule resource, with no logic of its
 * own.
 */
namespace MISLib.Objects
{
    public class ScheduleResource
    {
        private int _id;
        private string _description;
        
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        
        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }
    }
}
