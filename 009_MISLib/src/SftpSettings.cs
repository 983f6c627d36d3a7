/*
 * Exposes the SftpPort, SftpUrl, SftpPath, SftpUsername and SftpPassword attributes of a
 * configuration section as read-write strings, each stored in the base ConfigurationSection under
 * its attribute name.
 */
using System.Configuration;

namespace MISLib
{
    /// <summary>
    /// Class defines the sftp settings in a configuration file.
    /// </summary>
    public class SftpSettings : ConfigurationSection
    {
        #region Public Properties

        /// <summary>
        /// The port is typed as a string here, so this class does no numeric parsing or range check
        /// on it.
        /// </summary>
        [ConfigurationProperty("SftpPort")]
        public string SftpPort { get { return (string)base["SftpPort"]; } set { base["SftpPort"] = value; } }

        [ConfigurationProperty("SftpUrl")]
        public string SftpUrl { get { return (string)base["SftpUrl"]; } set { base["SftpUrl"] = value; } }

        [ConfigurationProperty("SftpPath")]
        public string SftpPath { get { return (string)base["SftpPath"]; } set { base["SftpPath"] = value; } }

        [ConfigurationProperty("SftpUsername")]
        public string SftpUsername { get { return (string)base["SftpUsername"]; } set { base["SftpUsername"] = value; } }

        [ConfigurationProperty("SftpPassword")]
        public string SftpPassword { get { return (string)base["SftpPassword"]; } set { base["SftpPassword"] = value; } }

        #endregion
    }
}
