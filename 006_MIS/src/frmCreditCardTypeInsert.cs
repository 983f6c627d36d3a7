/*
 * Edits a member's credit card account through the inherited payment-account form. The constructor
 * prefills the names from the account, falling back to the names passed in when the account's are
 * empty, and prefills the payment token. SaveAccount overrides the base form's hook: it copies the
 * trimmed text boxes back into the same account object, then inserts or updates it depending on
 * its id.
 */
using System;
using MISLib.Objects;

namespace MIS
{
    /// <summary>Adds a credit card account to the member (or edits the one given).</summary>
    public class frmCreditCardTypeInsert : frmPaymentAccountInsert
    {
        private MemberCreditCardAccount _creditCardAccount;

        /// <summary>
        /// creditCardAccount must not be null, since its fields are read in the base call before
        /// the body runs. For example, an account with an empty LastName shows the lastName
        /// argument instead.
        /// </summary>
        public frmCreditCardTypeInsert(Option currentOption, string connectionString, MemberCreditCardAccount creditCardAccount, string firstName, string lastName)
            : base(currentOption, connectionString,
                   String.IsNullOrEmpty(creditCardAccount.FirstName) ? firstName : creditCardAccount.FirstName,
                   String.IsNullOrEmpty(creditCardAccount.LastName) ? lastName : creditCardAccount.LastName,
                   creditCardAccount.PaymentToken)
        {
            _creditCardAccount = creditCardAccount;
            Text = creditCardAccount.MemberCreditCardId == 0 ? "New Credit Card Account" : "Credit Card Account";
        }

        /// <summary>A new account (no id yet) is inserted, an existing one updated.</summary>
        protected override void SaveAccount()
        {
            MISLib.DataLayer dtLayer = new MISLib.DataLayer(_connectionString);
            _creditCardAccount.FirstName = txtFirstName.Text.Trim();
            _creditCardAccount.LastName = txtLastName.Text.Trim();
            _creditCardAccount.PaymentToken = txtPaymentToken.Text.Trim();
            // An id of 0 means the account has never been stored.
            if (_creditCardAccount.MemberCreditCardId == 0)
                dtLayer.InsertMemberCreditCardType(_creditCardAccount);
            else
                dtLayer.UpdateMemberCreditCardType(_creditCardAccount);
        }
    }
}
