/*
 * Holds a gateway code with its name and description, and exposes the gateway's fixed codes and
 * the one-letter response types as static read-only properties. ResponseApproved has the same
 * value as Response._APPROVAL_CODE.
 */
namespace MISLib.Billing.ACHDirect
{
    public class ResponseCode
    {
        #region Constants

        private const string _RESPONSE_FUNDED = "S01";
        private const string _RESPONSE_APPROVED = "A01";
        private const string _RESPONSE_TYPE_FUNDED = "F";
        private const string _RESPONSE_TYPE_REJECTED = "R";
        private const string _RESPONSE_TYPE_UNCOLLECTIBLE = "U";

        #endregion

        #region Fields

        private string _code;
        private string _name;
        private string _description;

        #endregion

        #region Properties

        /// <summary>
        /// These static getters only return the private constants, so callers compare against them
        /// rather than against literals.
        /// </summary>
        public static string ResponseTypeFunded { get { return _RESPONSE_TYPE_FUNDED; } }

        public static string ResponseTypeRejected { get { return _RESPONSE_TYPE_REJECTED; } }

        public static string ResponseTypeUncollectible { get { return _RESPONSE_TYPE_UNCOLLECTIBLE; } }

        public static string ResponseFunded { get { return _RESPONSE_FUNDED; } }

        public static string ResponseApproved { get { return _RESPONSE_APPROVED; } }

        /// <summary>
        /// The instance properties are plain storage; nothing here checks a code against the static
        /// values.
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        #endregion
    }
}
