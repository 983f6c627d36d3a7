// Stand-in for MailBee.NET's SMTP component, which cannot be had here: the mail sender that
// Global.SMTPSend and MISLib.Mail use. It hands the sending on to System.Net.Mail.
using System;

namespace MailBee
{
    public enum AuthenticationMethods
    {
        Auto
    }

    /// <summary>
    /// Raised when a message cannot be sent.
    /// </summary>
    public class MailBeeException : Exception
    {
        public MailBeeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

namespace MailBee.Security
{
    public enum SslStartupMode
    {
        None,
        UseStartTls
    }
}
