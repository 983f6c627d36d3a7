/*
 * Parses a payment gateway's text reply into named string fields and answers whether the reply was
 * an approval. Assigning ResponseText, through the one-argument constructor or the property, runs
 * the parse straight away, so every field reads as parsed once that assignment returns. A reply
 * that is a single line is kept whole as the description. A reply of several lines is read as
 * key=value pairs, and only fields whose keys appear are overwritten. ConsumerName, LastFour and
 * InvoiceId are never filled by parsing and only change through their setters.
 */
using System;
using System.Linq;
using System.Text;
using MISLib.Objects;
using MISLib.Utilities;

namespace MISLib.Billing.ACHDirect 
{
    public class Response
    {
        #region Constants

        /// <summary>
        /// This is the gateway's approval code. IsApproved looks for it inside the response code
        /// text.
        /// </summary>
        public const string _APPROVAL_CODE = "A01";
        /// <summary>
        /// The gateway's key names, matched exactly and case-sensitively against the text before
        /// the '=' on each reply line.
        /// </summary>
        private const string _MERCHANT_ID = "pg_merchant_id";
        private const string _TRANSACTION_TYPE = "pg_transaction_type";
        private const string _TOTAL_AMOUNT = "pg_total_amount";
        private const string _SALES_TAX_AMOUNT = "pg_sales_tax_amount";
        private const string _CONSUMER_ID = "pg_consumer_id";
        private const string _CONSUMER_ORDER_ID = "ecom_consumerorderid";
        private const string _WALLET_ID = "ecom_walletid";
        private const string _FIRST_NAME = "ecom_billto_postal_name_first";
        private const string _LAST_NAME = "ecom_billto_postal_name_last";
        private const string _COMPANY = "pg_billto_postal_name_company";
        private const string _EMAIL = "ecom_billto_online_email";
        private const string _RESPONSE_TYPE = "pg_response_type";
        private const string _RESPONSE_CODE = "pg_response_code";
        private const string _RESPONSE_DESCRIPTION = "pg_response_description";
        private const string _TRACER_NUMBER = "pg_trace_number";
        private const string _AUTHORIZATION_CODE = "pg_authorization_code";
        private const string _PREAUTH_RESULT = "pg_preauth_result";
        private const string _PREAUTH_DESCRIPTION = "pg_preauth_description";

        #endregion

        #region Fields

        private string _merchantId;
        private string _transactionType;
        private string _totalAmount;
        private string _salesTaxAmount;
        private string _consumerId;
        private string _consumerOrderId;
        private string _walletId;
        private string _firstName;
        private string _lastName;
        private string _company;
        private string _email;
        private string _responseType;
        private string _responseCode;
        private string _responseDescription;
        private string _traceNumber;
        private string _authorizationCode;
        private string _preauthResult;
        private string _preauthDescription;

        /// <summary>
        /// None of these three is named by the reply keys, so they keep whatever a caller sets.
        /// </summary>
        private string _consumerName;
        private string _lastFour;
        private string _invoiceId;

        /// <summary>
        /// Raw reply text as last assigned; the parsed fields are derived from it.
        /// </summary>
        private string _responseText;

        #endregion

        #region Constructors

        /// <summary>
        /// Parses at once through the ResponseText setter, so the text must not be null.
        /// </summary>
        public Response(string responseText)
        {
            this.ResponseText = responseText;
        }

        /// <summary>
        /// Leaves every field null, so IsApproved is false and ErrorMessage is just a line break
        /// until ResponseText is assigned.
        /// </summary>
        public Response()
        {
        }

        #endregion

        #region Properties

        public string ResponseText
        {
            get { return _responseText; }
            // Every assignment re-parses, but fields whose keys are absent from the new text keep
            // their earlier values rather than being cleared.
            set 
            {
                _responseText = value;
                _ParseResponse();
            }
        }

        public string MerchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        public string TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        public string TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        public string SalesTaxAmount
        {
            get { return _salesTaxAmount; }
            set { _salesTaxAmount = value; }
        }

        public string ConsumerOrderId
        {
            get { return _consumerOrderId; }
            set { _consumerOrderId = value; }
        }

        public string WalletId
        {
            get { return _walletId; }
            set { _walletId = value; }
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

        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string ResponseType
        {
            get { return _responseType; }
            set { _responseType = value; }
        }

        public string ResponseCode
        {
            get { return _responseCode; }
            set { _responseCode = value; }
        }

        public string ResponseDescription
        {
            get { return _responseDescription; }
            set { _responseDescription = value; }
        }

        public string TraceNumber
        {
            get { return _traceNumber; }
            set { _traceNumber = value; }
        }

        public string AuthorizationCode
        {
            get { return _authorizationCode; }
            set { _authorizationCode = value; }
        }

        public string PreAuthResult
        {
            get { return _preauthResult; }
            set { _preauthResult = value; }
        }

        public string PreAuthDescription
        {
            get { return _preauthDescription; }
            set { _preauthDescription = value; }
        }

        public string ConsumerName
        {
            get { return _consumerName; }
            set { _consumerName = value; }
        }

        public string LastFour
        {
            get { return _lastFour; }
            set { _lastFour = value; }
        }

        public string InvoiceId
        {
            get { return _invoiceId; }
            set { _invoiceId = value; }
        }

        /// <summary>
        /// True when the response code contains the approval code anywhere, so "a01" and "XA01"
        /// both count as approved.
        /// </summary>
        public bool IsApproved
        {
            get
            {
                bool result;
                // The upper-casing makes the match case-insensitive. A missing response code is
                // not approved.
                if (_responseCode != null && _responseCode.ToUpper().Contains(_APPROVAL_CODE))
                    result = true;
                else
                    result = false;
                return result;
            }
        }

        /// <summary>
        /// Returns the description followed by a line break, so a null description gives just the
        /// line break.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                StringBuilder result = new StringBuilder();
                result.AppendLine(_responseDescription);
                return result.ToString();
            }
        }

        #endregion

        #region Private methods

        private void _ParseResponse()
        {
            // Each character of the platform newline is a separator, so "a=1\r\nb=2" on Windows
            // splits into "a=1", "" and "b=2"; the empty piece is dropped later by the two-part
            // check.
            string[] lines = _responseText.Split(Environment.NewLine.ToCharArray());
            // Text with no newline is treated as a plain message, even if it looks like
            // "key=value", and goes to the description without being split.
            if (lines.Length == 1)
            {
                _responseDescription = lines[0];
            }
            else
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    // A line must split into exactly two parts, so values containing '=' and lines
                    // with no '=' are skipped.
                    string[] arrLine = lines[i].Split('=');
                    if (arrLine.Length == 2)
                    {
                        // Keys are not trimmed, so a line such as " pg_response_code=A01" matches
                        // nothing and is ignored.
                        string key = arrLine[0];
                        string setting = arrLine[1];
                        // Unknown keys fall through every branch and are ignored; a key repeated
                        // in one reply leaves the last value.
                        if (key == _MERCHANT_ID)
                            _merchantId = setting;
                        else if (key == _TRANSACTION_TYPE)
                            _transactionType = setting;
                        else if (key == _TOTAL_AMOUNT)
                            _totalAmount = setting;
                        else if (key == _SALES_TAX_AMOUNT)
                            _salesTaxAmount = setting;
                        else if (key == _CONSUMER_ID)
                            _consumerId = setting;
                        else if (key == _CONSUMER_ORDER_ID)
                            _consumerOrderId = setting;
                        else if (key == _WALLET_ID)
                            _walletId = setting;
                        else if (key == _FIRST_NAME)
                            _firstName = setting;
                        else if (key == _LAST_NAME)
                            _lastName = setting;
                        else if (key == _COMPANY)
                            _company = setting;
                        else if (key == _EMAIL)
                            _email = setting;
                        else if (key == _RESPONSE_TYPE)
                            _responseType = setting;
                        else if (key == _RESPONSE_CODE)
                            _responseCode = setting;
                        else if (key == _RESPONSE_DESCRIPTION)
                            _responseDescription = setting;
                        else if (key == _TRACER_NUMBER)
                            _traceNumber = setting;
                        else if (key == _AUTHORIZATION_CODE)
                            _authorizationCode = setting;
                        else if (key == _PREAUTH_RESULT)
                            _preauthResult = setting;
                        else if (key == _PREAUTH_DESCRIPTION)
                            _preauthDescription = setting;
                    }
                }
            }
        }

        #endregion
    }
}
