/*
 * Holds a membership's numeric id, its description and a membership type string, with nothing
 * beyond plain get and set.
 */
namespace MISLib.Objects
{
    public class Membership
    {
        private int            _id;
        private string         _description;
        /// <summary>
        /// Free text; nothing here restricts it to a fixed list of type names.
        /// </summary>
        private string         _membershipType;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string MembershipType
        {
            get
            {
                return _membershipType;
            }
            set
            {
                _membershipType = value;
            }
        }        

    }
}
