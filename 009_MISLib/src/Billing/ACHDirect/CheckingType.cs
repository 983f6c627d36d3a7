/*
 * Holds one account kind as a string code and a display text; DataLayer in this namespace builds a
 * two-entry list of these, "C" for checking and "S" for savings.
 */
namespace MISLib.Billing.ACHDirect
{
    public class CheckingType
    {
        #region Members

        private string _id;
        private string _description;

        #endregion
        public string ID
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
    }
}
