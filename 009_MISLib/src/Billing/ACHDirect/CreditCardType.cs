/*
 * Holds a card type as two strings, an Id and a Description, each read and written through a plain
 * property with no checks.
 */
namespace MISLib.Billing.ACHDirect
{
    public class  CreditCardType
    {

        private string _id;
        private string _description;

        /// <summary>
        /// Id is kept as text, so any leading zeros or letters survive as assigned.
        /// </summary>
        public string Id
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
