/*
 * Holds the name, content type and in-memory bytes of one mail attachment. The stream is stored as
 * given, and nothing here resets its position.
 */
using System.IO;

namespace MISLib
{
    public class MailAttachment
    {
        private string _name;
        private string _contentType;
        private MemoryStream _data;

        #region Properties
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        public MemoryStream Data
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion
    }
}
