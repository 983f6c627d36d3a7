/*
 * Links a member ID to a stored payment token and the card holder's first and last name, plus its
 * own record ID.
 */
namespace MISLib.Objects
{
    public class MemberCreditCardAccount
    {
        #region private fields
        private int _memberCreditCardId;
        private int _memberId;
        private string _firstName;
        private string _lastName;
        private string _paymentToken;
        #endregion

        #region constructor
        /// <summary>
        /// Sets only the member ID. The other fields stay null or 0 until set.
        /// </summary>
        public MemberCreditCardAccount(int memberId)
        {
            this._memberId = memberId;
        }

        /// <summary>
        /// Leaves MemberId at 0 until it is set through the property.
        /// </summary>
        public MemberCreditCardAccount()
        {
        }
        #endregion

        #region properties
        public int MemberCreditCardId
        {
            set { _memberCreditCardId = value; }
            get { return _memberCreditCardId; }
        }

        public string FirstName
        {
            set { _firstName = value; }
            get { return _firstName; }
        }

        public string LastName
        {
            set { _lastName = value; }
            get { return _lastName; }
        }

        public int MemberId
        {
            set { _memberId = value; }
            get { return _memberId; }
        }

        public string PaymentToken
        {
            set { _paymentToken = value; }
            get { return _paymentToken; }
        }
        #endregion
    }
}
