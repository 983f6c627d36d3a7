/*
 * Data holder that pairs a frequency ID string with its human-readable description, both freely
 * settable.
 */
namespace MISLib.Billing.ACHDirect
{
    public class Frequency
    {
        #region private fields
        private string _id;
        private string _description;
        #endregion

        #region properties
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }
        #endregion
    }
}
