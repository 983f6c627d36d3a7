/*
 * Static helpers that turn database values and strings into usable .NET values. The NC methods map
 * null or DBNull to a default (false, empty string, 0, 0.0 or DateTime.MinValue) and otherwise
 * convert. The others decode Base64, left-pad numbers and title-case text.
 */
using System;
using System.Text;
using System.Globalization;

namespace MISLib.Utilities
{
    public static class Format
    {
        public static bool NCBool(this object value)
        {
            // Convert.ToBoolean accepts bools, numbers and "True"/"False" text; any other string
            // throws FormatException.
            return (!(value == DBNull.Value || value == null)) ? Convert.ToBoolean(value) : false;            
        }

        public static string NCStr(this object value)
        {
            return (!(value == DBNull.Value || value == null)) ? value.ToString() : string.Empty;        
        }

        public static int NCInt(this object value)
        {
            return (!(value == DBNull.Value || value == null)) ? Convert.ToInt32(value) : 0;            
        }

        /// <summary>
        /// Not declared with this, so it is called as Format.NCLng(x), not x.NCLng().
        /// </summary>
        public static long NCLng(object value)
        {
            return (!(value == DBNull.Value || value == null)) ? Convert.ToInt64(value) : 0;
        }

        public static DateTime NCDate(this object value)
        {
            DateTime dt;

            if (!(value == DBNull.Value || value == null))
            {
                // Goes through ToString and TryParse, so text that does not parse falls back to
                // DateTime.MinValue instead of throwing.
                if (!DateTime.TryParse(value.ToString(), out dt)) dt = DateTime.MinValue;
            }
            else
                dt = DateTime.MinValue;


            return dt;
        }

        public static double NCDbl(this object value)
        {
            return (!(value == DBNull.Value || value == null)) ? Convert.ToDouble(value) : 0.0;
        }

        public static string Base64Decode(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                byte[] data;

                string result;

                data = Convert.FromBase64String(value);
                // Bytes are read as ASCII; invalid Base64 input throws FormatException.
                result = System.Text.Encoding.ASCII.GetString(data);

                return result;
            }
            
            return string.Empty;
        }

        public static string PadNumericLeft(int value, int totalWidth, Char paddingChar)
        {
            string rsp;
            string _value = value.ToString();

            // Example: 42 with width 5 and '0' gives "00042". A number already wider than the
            // width is returned unchanged.
            rsp = _value.PadLeft(totalWidth,paddingChar);

            return rsp;
        }

        public static string TitleCase(string value)
        {
            string rsp;
            CultureInfo ci = new CultureInfo("en-US",false);

            rsp = value;

            // Lowercased first because ToTitleCase leaves all-uppercase words alone: "MAIN STREET"
            // becomes "Main Street". Null or empty input is returned as is.
            if (!string.IsNullOrEmpty(value)) rsp = ci.TextInfo.ToTitleCase(value.ToLower(ci));

            return rsp;
        }

    }
}
