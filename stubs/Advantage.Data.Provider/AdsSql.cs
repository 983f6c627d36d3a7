// Part of the stand-in for the Advantage Database Server .NET provider: rewrites the Advantage
// SQL that the program sends into SQLite's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Advantage.Data.Provider
{
    /// <summary>One SQLite statement of a command, with the keys of the parameters it names.</summary>
    internal sealed class AdsStatement
    {
        public AdsStatement(string text, List<string> parameterKeys)
        {
            this.Text = text;
            this.ParameterKeys = parameterKeys;
        }

        public string Text;
        public List<string> ParameterKeys;
        /// <summary>The file that a CREATE DATABASE statement makes, else null.</summary>
        public string CreateDatabase;
        public bool IsInsert;
    }

    internal static class AdsSql
    {
        public static List<AdsStatement> Translate(string sql, AdsConnection connection)
        {
            List<AdsStatement> result = new List<AdsStatement>();
            foreach (string part in sql.Split(';'))
            {
                string text = part.Trim();
                if (text == "")
                    continue;
                List<string> keys = new List<string>();
                foreach (Match m in Regex.Matches(text, @":([A-Za-z_][A-Za-z0-9_]*)"))
                {
                    string key = m.Groups[1].Value.ToLowerInvariant();
                    if (!keys.Contains(key))
                        keys.Add(key);
                }
                AdsStatement st = new AdsStatement(text, keys);
                Match db = Regex.Match(text, "^CREATE\\s+DATABASE\\s+\"([^\"]+)\"", RegexOptions.IgnoreCase);
                if (db.Success)
                    st.CreateDatabase = db.Groups[1].Value;
                st.IsInsert = text.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase);
                result.Add(st);
            }
            return result;
        }

        public static string FormatTimestamp(DateTime d)
        {
            return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        private static readonly Regex TimestampText = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d:\d\d(\.\d+)?)?$|^\d\d:\d\d:\d\d$");

        /// <summary>A stored date, time or timestamp text as a DateTime, else null.</summary>
        public static DateTime? ParseTimestamp(string s)
        {
            DateTime d;
            if (TimestampText.IsMatch(s) && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }
    }

    internal static class AdsSchema
    {
        public const string DictionaryTable = "ads_dictionary";
        public const string DictionaryDdl = "CREATE TABLE ads_dictionary (VersionMajor INTEGER, VersionMinor INTEGER); INSERT INTO ads_dictionary VALUES (0, 0);";
    }
}
