/*
 * Defines two configuration sections whose string properties read the base ConfigurationSection
 * value stored under the name in their ConfigurationProperty attribute. DatabaseSettings exposes
 * its server and path values through getters only, while WebSettings also offers setters for its
 * two values.
 */
using System.Configuration;

namespace MISLib
{
    /// <summary>
    /// Class defines the local settings in a configuration file.
    /// </summary>
    public class DatabaseSettings : ConfigurationSection
    {
        /// <summary>
        /// These properties have no setter, so code can read the database values but cannot change
        /// them through this class.
        /// </summary>
        [ConfigurationProperty("Server")]
        public string Server { get { return (string)base["Server"]; } }

        [ConfigurationProperty("BinPath")]
        public string BinPath { get { return (string)base["BinPath"]; } }

        [ConfigurationProperty("DataPath")]
        public string DataPath { get { return (string)base["DataPath"]; } }

        [ConfigurationProperty("DataFile")]
        public string DataFile { get { return (string)base["DataFile"]; } }
    }

    /// <summary>
    /// Class defines the web settings in a configuration file.
    /// </summary>
    public class WebSettings : ConfigurationSection
    {
        #region Public Properties

        [ConfigurationProperty("WebSslUrl")]
        public string WebSslUrl { get { return (string)base["WebSslUrl"]; } set { base["WebSslUrl"] = value; } }

        [ConfigurationProperty("WebInquireSsl")]
        public string WebInquireSsl { get { return (string)base["WebInquireSsl"]; } set { base["WebInquireSsl"] = value; } }

        #endregion
    }
}
