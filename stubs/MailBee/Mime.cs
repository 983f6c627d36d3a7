// Stand-in for MailBee.NET's message types (MailBee.Mime), which cannot be had here: the message,
// its addresses and attachments that Global.SMTPSend and MISLib.Mail fill before sending.
using System.Collections.Generic;

namespace MailBee.Mime
{
    public enum NewAttachmentOptions
    {
        None,
        ReplaceIfExists
    }

    public enum MailTransferEncoding
    {
        None
    }

    /// <summary>
    /// One or more addresses, read and written as text (several separated by commas).
    /// </summary>
    public class EmailAddressCollection
    {
        public string AsString { get; set; }
    }

    public class MailMessage
    {
        private readonly AttachmentCollection _attachments = new AttachmentCollection();

        public string BodyPlainText { get; set; }

        public AttachmentCollection Attachments
        {
            get { return _attachments; }
        }
    }

    /// <summary>
    /// The files attached to a message: a file by its path, or bytes under a name and content
    /// type. Each send reads them anew.
    /// </summary>
    public class AttachmentCollection
    {
        internal class Item
        {
            public string Path;
            public byte[] Data;
            public string Name;
            public string ContentType;
        }

        internal readonly List<Item> Items = new List<Item>();

        public void Clear()
        {
            Items.Clear();
        }

        public bool Add(string filename)
        {
            Items.Add(new Item { Path = filename });
            return true;
        }

        /// <summary>
        /// With ReplaceIfExists an attachment of the same name is replaced.
        /// </summary>
        public bool Add(byte[] data, string targetFilename, string contentID, string contentType,
                        object customHeaders, NewAttachmentOptions options, MailTransferEncoding mailEnc)
        {
            if (options == NewAttachmentOptions.ReplaceIfExists)
                Items.RemoveAll(a => a.Name == targetFilename);
            Items.Add(new Item { Data = data, Name = targetFilename,
                                 ContentType = string.IsNullOrEmpty(contentType) ? "application/octet-stream" : contentType });
            return true;
        }
    }
}
