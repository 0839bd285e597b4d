/*
 * Reads and writes string values through XcIni for the single file path given at construction. On
 * top of that it parses two text formats: a bracketed, comma-separated list and a braced,
 * comma-separated set of key:value pairs. Both parsers trim surrounding whitespace and return a
 * fallback result when the enclosing delimiters are absent.
 */
using System;
using System.Text;

using xSystem;

namespace xDNCI_1F
{
    class xSystemFile
    {
        private string iniFile = "";
        private static char splitToken = ',';
        private static char listStartToken = '[';
        private static char listEndToken = ']';
        private static char dictionaryStartToken = '{';
        private static char dictionaryEndToken = '}';
        private static char dictionaryPairToken = ':';

        public xSystemFile(string file)
        {
            iniFile = file;
        }

        /// <summary>
        /// Scans the pairs in order and returns the trimmed value of the first pair whose trimmed
        /// key equals key exactly; for the example above, key 3 gives 6. An absent key returns
        /// defaultValue, and so does any entry that does not split into exactly two parts, even if
        /// a matching key comes later. That includes {} and values that contain a colon.
        /// </summary>
        public string GetDictionaryString(string appName, string secName, string key, string defaultValue)
        {
            //ex: appName: test, secName: dictionary, key: 3, defaultValue: {1:1,3:6,5:9,7:45}
            string value = XcIni.GetString(iniFile, appName, secName, null);
            value = (value ?? "").Trim();
            if (value.Length == 0 || value[0] != dictionaryStartToken || value[value.Length - 1] != dictionaryEndToken)
            {
                return defaultValue;
            }
            int i = 0;
            string[] temp2 = null;
            value = value.Substring(1, value.Length - 2);
            string[] temp = value.Split(splitToken);
            for (; i < temp.Length; i++)
            {
                temp2 = temp[i].Trim().Split(dictionaryPairToken);
                if (temp2.Length != 2)
                {
                    return defaultValue;
                }
                if (temp2[0].Trim().Equals(key))
                {
                    break;
                }
            }
            if (temp.Length == i)
            {
                return defaultValue;
            }
            return temp2[1].Trim();
        }

        /// <summary>
        /// Returns null when the bracket check fails; otherwise returns every comma-separated piece
        /// trimmed. A trailing comma, as in the example, yields a final empty string, and [] yields
        /// a single empty string.
        /// </summary>
        public string[] GetList(string appName, string secName)
        {
            //ex: appName: test, secName: list, defaultValue: [ddddd ,  fff ddddd , dfdfd, d,fff,]
            string value = XcIni.GetString(iniFile, appName, secName, null);
            value = (value ?? "").Trim();
            if (value.Length == 0 || value[0] != listStartToken || value[value.Length - 1] != listEndToken)
            {
                return null;
            }
            value = value.Substring(1, value.Length - 2);
            string[] temp = value.Split(splitToken);
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = temp[i].Trim();
            }
            return temp;
        }

        public string GetString(string appName, string secName, string defaultValue)
        {
            return XcIni.GetString(iniFile, appName, secName, defaultValue);
        }

        public void SetString(string appName, string secName, string value)
        {
            XcIni.Write(iniFile, appName, secName, value);
        }
    }
}
