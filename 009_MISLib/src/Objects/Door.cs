/*
 * Holds a door's numeric id, its display name and an int port, all as plain get/set properties
 * with no checks.
 */
namespace MISLib.Objects
{
    public class Door
    {
        private int _doorId;
        private string _doorName;
        /// <summary>
        /// Any int is accepted, including zero or negatives; no range is enforced here.
        /// </summary>
        private int _port;

        public int DoorId
        {
            get
            {
                return _doorId;
            }
            set
            {
                _doorId = value;
            }
        }

        public string DoorName
        {
            get
            {                   
                return _doorName;
            }
            set
            {
                _doorName = value;
            }
        }

        public int Port
        {
            get {
                return _port;
            }
            set
            {
                _port = value;
            }
        }
    }
}
