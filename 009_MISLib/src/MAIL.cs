/*
 * Sends one plain-text email with optional in-memory attachments through the MailBee SMTP
 * component. Callers fill in recipient, sender, server, credentials, port, SSL flag, subject, body
 * and attachment list through properties, then call Send. Send builds a fresh Smtp object, sends,
 * and disposes it in a finally block. Exceptions raised while configuring or sending are caught.
 * In that case Send returns false and leaves the message in EmailError.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

using MailBee.Mime;
using MailBee.SmtpMail;

namespace MISLib
{
    public class Mail
    {
        private string _to;
        private string _from;
        private string _host;
        private int _port;
        private string _userName;
        private string _password;
        /// <summary>
        /// Must be non-null before Send; an empty list is fine. A null list throws inside the try,
        /// so Send returns false with that exception's message.
        /// </summary>
        private List<MailAttachment> _attachments;        
        private string _subject;
        private string _message;
        /// <summary>
        /// Written only on failure. A successful Send leaves any earlier message in place, so check
        /// the return value first.
        /// </summary>
        private string _emailError;
        private bool _isSSl;

        public string To
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
            }
        }

        public string From
        {
            get
            {
                return _from;
            }
            set
            {
                _from = value;
            }
        }

        public string Host
        {
            get
            {
                return _host;
            }
            set
            {
                _host = value;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public List<MailAttachment> Attachments
        {
            get
            {
                return _attachments;
            }
            set
            {
                _attachments = value;
            }
        }

        public string EmailError
        {
            get { return _emailError; }
        }

        public bool IsSSL
        {
            get
            {
                return _isSSl;
            }
            set
            {
                _isSSl = value;
            }
        }

        public bool Send()
        {
            return _Send();
        }

        private bool _Send()
        {

             // Assigned on every call, before the Smtp instance below is created.
             MailBee.SmtpMail.Smtp.LicenseKey = "YOUR_MAILBEE_LICENSE_KEY";


            bool isSent;

            Smtp msg = new Smtp();
            

            try
            {
                // Both lists are cleared so the server added next is the only one, which is why
                // index 0 below refers to it.
                msg.DnsServers.Clear();
                msg.SmtpServers.Clear();
                msg.SmtpServers.Add(_host,_userName,_password);
                // A port of 0 leaves the server entry's default port in place.
                if(_port!=0)msg.SmtpServers[0].Port = _port;
                msg.SmtpServers[0].AuthMethods = MailBee.AuthenticationMethods.Auto;
                // This requires a STARTTLS upgrade, so the send fails rather than falling
                // back to a plain connection.
                if (_isSSl) msg.SmtpServers[0].SslMode = MailBee.Security.SslStartupMode.UseStartTls;

                msg.From.AsString = _from;
                msg.To.AsString  = _to;
                msg.Subject = _subject;
                msg.Message.BodyPlainText = _message;

                // Attachments with null Data are skipped. With ReplaceIfExists, an attachment
                // whose name matches an earlier one replaces it instead of being added twice.
                msg.Message.Attachments.Clear();

                for (int i = 0; i < _attachments.Count; i++)
                {
                    MailAttachment at = _attachments[i];
                    if (at.Data != null) msg.Message.Attachments.Add(at.Data.ToArray(), at.Name, string.Empty, at.ContentType, null, NewAttachmentOptions.ReplaceIfExists, MailTransferEncoding.None);
                }

                // When Send returns false without an exception, the failure is reported with a
                // fixed message, because no exception text exists.
                if (msg.Send())                    
                    isSent = true;
                else
                {
                    _emailError = "Failed sending email.";
                    isSent = false;
                }
                                
            }
            catch (Exception ex)
            {
                _emailError = ex.Message;
                isSent = false;
            }
            finally
            {
                // Runs on success and failure alike, so the connection is closed and the Smtp
                // object released before returning.
                if (msg.IsConnected) msg.Disconnect();
                msg.Dispose();
            }

            return isSent;
        }
    }
}
