/*
 * Reads and writes values in one ini file through xSystem.XcIni, and adds parsing for two formats
 * kept in a single value: a bracketed comma list and a braced comma list of key:value pairs. Each
 * instance is bound to the file path given to its constructor. Every method passes that path, with
 * the app and section names, straight to XcIni. The two parsers work on the raw string that comes
 * back and signal bad or missing data with the caller's default or null.
 */
using System;
using System.Text;

namespace Configure
{
    class xSystemFile
    {
        /// <summary>
        /// Separators shared by both parsers; there is no escaping, so a list item or dictionary
        /// value cannot itself contain a comma, colon or closing bracket.
        /// </summary>
        private static char splitToken = ',';
        private static char listStartToken = '[';
        private static char listEndToken = ']';
        private static char dictionaryStartToken = '{';
        private static char dictionaryEndToken = '}';
        private static char dictionaryPairToken = ':';

        private string iniFile = ""; //一个Ini文件对应一个类的实例
        public xSystemFile(string file)
        {
            this.iniFile = file;
        }

        public string GetDictionaryString(string appName, string secName, string key, string defaultValue)
        {
            // AppName {key1:value1, key2:value2}
            string value = xSystem.XcIni.GetString(this.iniFile, appName, secName, null);
            value = (value ?? "").Trim();
            if (value.Length == 0)
            {
                return defaultValue;
            }
            // Checked after Trim, so spaces around the braces are allowed but any other text
            // outside them gives the default.
            if ((value[0] != dictionaryStartToken || (value[value.Length - 1] != dictionaryEndToken)))
            {
                return defaultValue;
            }

            int j = 0;
            string[] kp = null;
            value = value.Substring(1, value.Length - 2);
            string[] kvs = value.Split(splitToken);
            for (; j < kvs.Length; j++)
            {
                kp = kvs[j].Trim().Split(dictionaryPairToken);
                if (kp.Length != 2)
                {
                    return defaultValue;
                }
                if (kp[0].Trim().Equals(key))
                    break;
            }
            // j equals kvs.Length only when the loop ran out without a match; for "{a:1, b:2}" and
            // key "b" it breaks at j=1 and returns "2". "{}" splits to one empty entry and returns
            // the default above.
            if (kvs.Length == j)
            {
                return defaultValue;
            }
            return kp[1].Trim();
        }

        public string[] GetList(string appName, string secName)
        {
            // AppName [tz1, tz2, tz3]
            string value = xSystem.XcIni.GetString(this.iniFile, appName, secName, null);
            value = (value ?? "").Trim();
            if (value.Length == 0)
            {
                return null;
            }
            if (value[0] != listStartToken || (value[value.Length - 1] != listEndToken))
            {
                return null;
            }
            // "[]" yields an array holding one empty string rather than an empty array, and "[a,
            // ,b]" keeps the empty middle item.
            value = value.Substring(1, value.Length - 2);
            string[] split = value.Split(splitToken);
            for (int i = 0; i < split.Length; i++)
            {
                split[i] = split[i].Trim();
            }
            return split;
        }

        public string GetString(string appName, string secName, string defaultValue)
        {
            return xSystem.XcIni.GetString(this.iniFile, appName, secName, defaultValue);
        }

        public void SetString(string appName, string secName, string value)
        {
            xSystem.XcIni.Write(this.iniFile, appName, secName, value);
        }
    };
}
