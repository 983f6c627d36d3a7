// Stand-in for MailBee.NET's SMTP client (MailBee.SmtpMail.Smtp), which cannot be had here. It
// sends through the first server of SmtpServers with System.Net.Mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using MailBee.Mime;
using MailBee.Security;

namespace MailBee.SmtpMail
{
    public class SmtpServer
    {
        public SmtpServer(string name, string accountName, string password)
        {
            Name = name;
            AccountName = accountName;
            Password = password;
            Port = 25;
        }

        public string Name { get; set; }
        public string AccountName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        /// <summary>
        /// Never read by this stub: credentials are sent whenever AccountName is non-empty, whereas
        /// MailBee uses AuthMethods to choose how to authenticate.
        /// </summary>
        public AuthenticationMethods AuthMethods { get; set; }
        public SslStartupMode SslMode { get; set; }
    }

    public class SmtpServerCollection : List<SmtpServer>
    {
        public void Add(string serverName)
        {
            Add(new SmtpServer(serverName, null, null));
        }

        public void Add(string serverName, string accountName, string password)
        {
            Add(new SmtpServer(serverName, accountName, password));
        }
    }

    /// <summary>
    /// DNS servers for direct delivery; the stand-in always sends through SmtpServers.
    /// </summary>
    public class DnsServerCollection : List<string>
    {
    }

    public class Smtp : IDisposable
    {
        private readonly SmtpServerCollection _smtpServers = new SmtpServerCollection();
        private readonly DnsServerCollection _dnsServers = new DnsServerCollection();
        private readonly EmailAddressCollection _from = new EmailAddressCollection();
        private readonly EmailAddressCollection _to = new EmailAddressCollection();
        private readonly MailMessage _message = new MailMessage();

        /// <summary>
        /// The library's licence key is taken and not checked: the stand-in needs none.
        /// </summary>
        public static string LicenseKey { get; set; }

        public SmtpServerCollection SmtpServers
        {
            get { return _smtpServers; }
        }

        public DnsServerCollection DnsServers
        {
            get { return _dnsServers; }
        }

        public EmailAddressCollection From
        {
            get { return _from; }
        }

        public EmailAddressCollection To
        {
            get { return _to; }
        }

        public string Subject { get; set; }

        public MailMessage Message
        {
            get { return _message; }
        }

        /// <summary>
        /// System.Net.Mail opens and closes its connection within each send.
        /// </summary>
        public bool IsConnected
        {
            get { return false; }
        }

        /// <summary>
        /// Sends the message through SmtpServers[0], upgraded with STARTTLS unless SslMode is None.
        /// </summary>
        public bool Send()
        {
            SmtpServer server = _smtpServers[0];
            try
            {
                _Send(server, server.SslMode != SslStartupMode.None);
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                throw new MailBeeException(ex.Message, ex);
            }
            return true;
        }

        private void _Send(SmtpServer server, bool enableSsl)
        {
            using (System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage())
            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(server.Name, server.Port))
            {
                mail.From = new System.Net.Mail.MailAddress(_from.AsString);
                mail.To.Add(_to.AsString);
                mail.Subject = Subject;
                mail.Body = _message.BodyPlainText;
                foreach (AttachmentCollection.Item item in _message.Attachments.Items)
                    mail.Attachments.Add(item.Path != null
                        ? new System.Net.Mail.Attachment(item.Path)
                        : new System.Net.Mail.Attachment(new MemoryStream(item.Data), item.Name, item.ContentType));
                client.EnableSsl = enableSsl;
                if (!string.IsNullOrEmpty(server.AccountName))
                    client.Credentials = new NetworkCredential(server.AccountName, server.Password);
                client.Send(mail);
            }
        }

        /// <summary>
        /// Does nothing, because each SmtpClient is disposed within _Send. MailBee's Disconnect
        /// closes the connection that Connect or Send opened.
        /// </summary>
        public void Disconnect()
        {
        }

        public void Dispose()
        {
        }
    }
}
