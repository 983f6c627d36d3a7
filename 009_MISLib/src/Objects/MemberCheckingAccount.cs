/*
 * Holds a member's checking-account record: its id, the member id, the name on the account and a
 * payment token. Instances can be made empty or with the member id already set.
 */
namespace MISLib.Objects
{
    public class MemberCheckingAccount
    {
        private int _memberCheckingAccountId;
        private int _memberId;
        private string _firstName;
        private string _lastName;
        private string _paymentToken;

        /// <summary>
        /// Initialize a new instance of MemberCheckingAccount
        /// </summary>
        /// <param name="memberId">Represents a Members.MEM_ID</param>
        public MemberCheckingAccount(int memberId)
        {
            this._memberId = memberId;
        }

        /// <summary>
        /// Leaves every field at its default, so MemberId is 0 until it is set.
        /// </summary>
        public MemberCheckingAccount()
        { }

        #region Properties
        public int MemberCheckingAccountId
        {
            get { return _memberCheckingAccountId; }
            set { _memberCheckingAccountId = value; }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string PaymentToken
        {
            get { return _paymentToken; }
            set { _paymentToken = value; }
        }
        #endregion
    }
}
