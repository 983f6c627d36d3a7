/*
 * Exposes the ExportFilePath, MailServer and MailFrom attributes of a configuration section as
 * read-write strings, each stored in the base ConfigurationSection under the name in its
 * ConfigurationProperty attribute.
 */
using System.Configuration;

namespace MISLib
{
    /// <summary>
    /// Class defines the export settings in a configuration file.
    /// </summary>
    public class ExportSettings : ConfigurationSection
    {
        #region Public Properties

        [ConfigurationProperty("ExportFilePath")]
        public string ExportFilePath { get { return (string)base["ExportFilePath"]; } set { base["ExportFilePath"] = value; } }

        [ConfigurationProperty("MailServer")]
        public string MailServer { get { return (string)base["MailServer"]; } set { base["MailServer"] = value; } }

        [ConfigurationProperty("MailFrom")]
        public string MailFrom { get { return (string)base["MailFrom"]; } set { base["MailFrom"] = value; } }

        #endregion
    }
}
