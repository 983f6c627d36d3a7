/*
 * Holds fixed values for building requests to a hosted payment gateway, such as parameter
 * templates, test and live endpoints and detail ids, exposed through read-only static properties.
 * It also has two helpers. One maps a payment method code to "CREDIT" when it matches a stored
 * credit card type. The other produces the lowercase hex HMAC-MD5 signature that the parameter
 * templates carry. Callers compute the hash first, then fill the template placeholders in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;

namespace MISLib.Billing.ACHDirect
{
    public class Utilities
    {
        /// <summary>
        /// Each alias shares the numeric value of its descriptive name, so FixedDate and
        /// ADS_ADJUST_SET compare equal and either spelling can be used.
        /// </summary>
        public enum AdjustType { FixedDate = 1, AddSpan = 2, ADS_ADJUST_SET = FixedDate, ADS_ADJUST_ADD = AddSpan };
        /// <summary>
        /// As above, AddDays equals ADS_ADDSPAN_DAY, AddMonths equals ADS_ADDSPAN_MONTH and
        /// AddYears equals ADS_ADDSPAN_YEAR.
        /// </summary>
        public enum AddSpanType { AddDays = 1, AddMonths = 2, AddYears = 3, ADS_ADDSPAN_DAY = AddDays, ADS_ADDSPAN_MONTH = AddMonths, ADS_ADDSPAN_YEAR = AddYears };

        #region Fields

        private const string _MONTHLY_FREQUENCY = "20";
        private const string _EFT_DETAIL_ID = "E";
        private const string _CREDIT_CARD_DETAIL_ID = "C";
        private const string _CASH_TYPE_TEXT = "Cash";
        private const string _SECURE_WEB_PAY_VERSION = "1.0";
        private const string _TEST_SECURE_URL = "https://sandbox.paymentsgateway.net/swp/default.aspx";
        private const string _LIVE_SECURE_URL = "https://swp.paymentsgateway.net/default.aspx";
        private const string _TEST_PAYMENT_URL = "https://sandbox.paymentsgateway.net/WS/CMIPM.aspx";
        private const string _LIVE_PAYMENT_URL = "https://ws.paymentsgateway.net/Service/v1/CMIPM.aspx";
        /// <summary>
        /// The eight placeholders are filled in this order: template id, version, total amount,
        /// transaction type, login id, hash, UTC time, order number. The procurement card flag is
        /// always sent as False.
        /// </summary>
        private const string _SECURE_URL_PARAMETERS = "?pg_template_id={0}&pg_version_number={1}&pg_total_amount={2}&pg_transaction_type={3}&pg_api_login_id={4}&pg_ts_hash={5}&pg_utc_time={6}&pg_transaction_order_number={7}&pg_procurement_card=False";
        /// <summary>
        /// The five placeholders are filled in this order: login id, style, payment type, hash, UTC
        /// time.
        /// </summary>
        private const string _PAYMENT_URL_PARAMETERS = "?APILOGINID={0}&Style={1}&payment_type={2}&TSHash={3}&UTCTime={4}";
        private const string _PAYMENT_ID_WEB = "lblPaymentID";
        private const string _PAYMENT_ID_TITLE = "Payment Method Id";
        #endregion

        #region Properties

        public static string MonthlyFrequency { get { return _MONTHLY_FREQUENCY; } }
        public static string EFTDetailId { get { return _EFT_DETAIL_ID; } }
        public static string CreditCardDetailId { get { return _CREDIT_CARD_DETAIL_ID; } }
        public static string CashTypeText { get { return _CASH_TYPE_TEXT; } }
        public static string SecureWebPayVersion { get { return _SECURE_WEB_PAY_VERSION; } }
        public static string TestSecureURL { get { return _TEST_SECURE_URL; } }
        public static string LiveSecureURL { get { return _LIVE_SECURE_URL; } }
        public static string TestPaymentURL { get { return _TEST_PAYMENT_URL; } }
        public static string LivePaymentURL { get { return _LIVE_PAYMENT_URL; } }
        public static string SecureURLParameters { get { return _SECURE_URL_PARAMETERS; } }
        public static string PaymentURLParameters { get { return _PAYMENT_URL_PARAMETERS; } }
        public static string PaymentIDWeb { get { return _PAYMENT_ID_WEB; } }
        public static string PaymentIDTitle { get { return _PAYMENT_ID_TITLE; } }
        #endregion

        #region Static Methods

        /// <summary>
        /// Returns the input unchanged unless it equals the Id of a credit card type from the
        /// DataLayer, in which case it returns "CREDIT". For example, a value matching a stored Id
        /// yields "CREDIT", while an unmatched "X" yields "X". The lookup runs on every call, and
        /// the comparison is exact and case-sensitive.
        /// </summary>
        public static string GetPaymentType(string value)
        {
            string retVal = value;

            DataLayer DL = new DataLayer();
            List<CreditCardType> creditCardTypes = DL.GetCreditCardTypes();

            for (int i = 0; i < creditCardTypes.Count; i++)
            {
                if (value == creditCardTypes[i].Id)
                {
                    retVal = "CREDIT";
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Both input and key are encoded with Encoding.Default, the platform's code page, so the
        /// gateway must see the same bytes for the signatures to match.
        /// </summary>
        public static string GetSecureWebPayHash(string input, string hashKey)
        {
            StringBuilder hashOutput = new StringBuilder();
            byte[] inputByteArray = Encoding.Default.GetBytes(input);
            byte[] keyByteArray = new byte[64];
            keyByteArray = Encoding.Default.GetBytes(hashKey);
            HMACMD5 hMACMD5 = new HMACMD5(keyByteArray);
            byte[] outputBytes = hMACMD5.ComputeHash(inputByteArray);
            // Each byte becomes two lowercase hex digits, so the 16-byte MD5 result yields a
            // 32-character string.
            for (int i = 0; i < outputBytes.Length; i++)
                hashOutput.Append(outputBytes[i].ToString("x2"));
            // Releases the HMAC object's resources once the hash has been read.
            hMACMD5.Clear();
            return hashOutput.ToString();
        }

        #endregion
    }
}
