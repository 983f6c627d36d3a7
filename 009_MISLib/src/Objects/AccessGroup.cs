/*
 * Holds an access group's id, name and active flag. It has no behaviour beyond its property
 * getters and setters.
 */
namespace MISLib.Objects
{
    public class AccessGroup
    {
        private int _accessGroupId;
        private string _name;
        private bool _isActive;

        #region Properties
        public int AccessGroupId
        {
            get { return _accessGroupId; }
            set { _accessGroupId = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        #endregion
    }
}
