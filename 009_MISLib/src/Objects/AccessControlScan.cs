/*
 * Records one scan at a door: the door name, when it happened, which member, the member's name
 * parts, an action and free-form notes. Every property simply stores and returns its value, with
 * no validation and no derived fields.
 */
using System;

namespace MISLib.Objects
{
    public class AccessControlScan
    {
        /// <summary>
        /// Kept as a separate int alongside AccessId; the class does not relate the two.
        /// </summary>
        private int _accessControlScanId;
        private int _accessId;
        /// <summary>
        /// Holds the door's name as text. There is no door id field here to link to Door.DoorId.
        /// </summary>
        private string _doorName;
        /// <summary>
        /// A non-nullable DateTime, so an unset scan reads as DateTime.MinValue.
        /// </summary>
        private DateTime _scanDate;
        /// <summary>
        /// Plain int with no sentinel handling; 0 is also what an unset scan holds.
        /// </summary>
        private int _memberId;
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// Name parts are kept separate with no combined full-name property, so callers join them
        /// themselves.
        /// </summary>
        private string _middleName;
        /// <summary>
        /// Action and Notes are free text; nothing here limits them to a fixed set of values.
        /// </summary>
        private string _action;
        private string _notes;

        public int AccessControlScanId
        {
            get
            {
                return _accessControlScanId;
            }
            set
            {
                _accessControlScanId = value;
            }
        }

        public int AccessId
        {
            get
            {
                return _accessId;
            }
            set
            {
                _accessId = value;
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

        public DateTime ScanDate
        {
            get
            {
                return _scanDate;
            }
            set
            {
                _scanDate = value;
            }
        }

        public int MemberId
        {
            get
            {
                return _memberId;
            }
            set
            {
                _memberId = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
            }
        }

        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                _middleName = value;
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value;
            }
        }

        public string Action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
            }
        }

        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }
    }
}
