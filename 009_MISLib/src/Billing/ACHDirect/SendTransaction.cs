/*
 * Wraps one call to clsSendPmtClass.SendPayment, passing the message and mode through, and returns
 * its result wrapped in a Response.
 */
using SendPmt;

namespace MISLib.Billing.ACHDirect
{
    public class SendTransaction
    {
        public Response Send(string message, string mode)
        {
            return _Send(message, mode);
        }

        private Response _Send(string message, string mode)
        {
            clsSendPmtClass sendPmt = new clsSendPmtClass();
            Response response = new Response(sendPmt.SendPayment(message, mode));

            return response;
        }

    }
}
