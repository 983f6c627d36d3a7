// Stand-in for the SendPmt payment-gateway component (clsSendPmtClass), which cannot be had here.
// It reaches no gateway: every transaction is answered as declined, in the gateway's reply form
// that MISLib.Billing.ACHDirect.Response parses. Nothing in the program sets TestReply; only a
// test's own call may, to have a transaction answered otherwise.
using System;
using System.Collections.Generic;
using System.Text;

namespace SendPmt
{
    public class clsSendPmtClass
    {
        /// <summary>
        /// When set (by a test), the reply given to every transaction instead of the decline.
        /// </summary>
        public static string TestReply { get; set; }

        /// <summary>
        /// Answers the request (name=value lines closed by "endofdata") with one name=value line
        /// per reply field: the request's own fields echoed, and the decline.
        /// </summary>
        public string SendPayment(string message, string mode)
        {
            if (TestReply != null)
                return TestReply;

            Dictionary<string, string> request = new Dictionary<string, string>();
            foreach (string line in message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    request[line.Substring(0, i)] = line.Substring(i + 1);
            }

            StringBuilder reply = new StringBuilder();
            foreach (string key in new[] { "pg_merchant_id", "pg_transaction_type", "pg_total_amount", "pg_consumer_id",
                                           "ecom_consumerorderid", "ecom_walletid", "ecom_billto_postal_name_first",
                                           "ecom_billto_postal_name_last" })
            {
                string value;
                if (request.TryGetValue(key, out value))
                    reply.Append(key).Append('=').Append(value).Append(Environment.NewLine);
            }
            reply.Append("pg_response_type=D").Append(Environment.NewLine);
            reply.Append("pg_response_code=D01").Append(Environment.NewLine);
            reply.Append("pg_response_description=DECLINED: no payment gateway is connected").Append(Environment.NewLine);
            reply.Append("endofdata");
            return reply.ToString();
        }
    }
}
