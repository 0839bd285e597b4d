/*
 * Wraps one INI file path and reads or writes single values through XcIni. Besides plain strings,
 * it parses two formats by hand: a bracketed list such as [a, b] and a braced dictionary such as
 * {a:1, b:2}. Only the path is kept, so each call goes to the file again through XcIni.
 */
using System;
using System.Text;
using xSystem;

namespace xPcmcia
{
    /// <summary>
    /// 此類主要用於INI文件的讀取
    /// </summary>
    class xSystemFile
    {
        /// <summary>
        /// Items are split on every comma and pairs on every colon, so a list item or dictionary
        /// value cannot itself contain these characters.
        /// </summary>
        private static char splitToken = ',';
        private static char listStartToken = '[';
        private static char listEndToken = ']';
        private static char dictionaryStartToken = '{';
        private static char dictionaryEndToken = '}';
        private static char dictionaryPairToken = ':';
        private string iniFile = "";

        /// <summary>
        /// xSystemFile構造函數，主要用於INI文件操作
        /// </summary>
        /// <param name="file">INI文件路徑</param>
        public xSystemFile(string file)
        {
            this.iniFile = file;
        }

        /// <summary>
        /// 該函數用於讀取INI字典類型的值
        /// </summary>
        /// <param name="appName">在INI文件中，[appName]部分的值</param>
        /// <param name="secName">在INI文件中，secName=的名稱，等號左邊的部分</param>
        /// <param name="key">字典的key值</param>
        /// <param name="defaultValue">獲得不到值時的默認值</param>
        /// <returns></returns>
        public string GetDictionaryString(string appName, string secName, string key, string defaultValue)
        {
            string str;

            // An absent key comes back as null and is treated as empty.
            str = XcIni.GetString(iniFile, appName, secName, null);

            // Trimming first lets whitespace surround the braces; a missing or blank value then
            // fails the brace check and yields defaultValue.
            str = (str ?? "").Trim();
            if (str.Length == 0 || str[0] != dictionaryStartToken || str[str.Length - 1] != dictionaryEndToken)
                return defaultValue;

            int i = 0;
            string[] subKeys = null;

            str = str.Substring(1, str.Length - 2);
            string[] dictionaryStrs = str.Split(splitToken);
            for (; i < dictionaryStrs.Length; i++)
            {
                // Any entry before the match that does not split into exactly two parts, such as
                // a:1:2 or the lone empty entry left by {}, makes the whole lookup return
                // defaultValue.
                subKeys = dictionaryStrs[i].Trim().Split(dictionaryPairToken);
                if (subKeys.Length != 2)
                    return defaultValue;

                // Keys are compared exactly and case-sensitively after trimming; with duplicate
                // keys the first one wins.
                if (subKeys[0].Trim().Equals(key))
                    break;
            }
            // Reaching the end means no key matched; otherwise subKeys still holds the matched
            // pair, so {a:1, b: 2} with key b gives 2.
            if (dictionaryStrs.Length == i)
                return defaultValue;


            return subKeys[1].Trim();
        }
        /// <summary>
        /// Returns null when the value is missing or not bracketed; [ x , y ] gives {x, y}, and []
        /// gives one empty string.
        /// </summary>
        public string[] GetList(string appName, string secName)
        {
            string str;
            str = XcIni.GetString(iniFile, appName, secName, null);

            str = (str ?? "").Trim();

            if (str.Length == 0 || str[0] != listStartToken || str[str.Length - 1] != listEndToken)
                return null;

            str = str.Substring(1, str.Length - 2);

            string[] strList;
            strList = str.Split(splitToken);
            int i = 0;
            for (; i < strList.Length; i++)
                strList[i] = strList[i].Trim();

            return strList;
        }

        /// <summary>
        /// 讀取INI字符串類型的值
        /// </summary>
        /// <param name="appName">在INI文件中，[appName]部分的值</param>
        /// <param name="secName">在INI文件中，secName=的名稱，等號左邊的部分</param>
        /// <param name="defaultValue">獲得不到值時的默認值</param>
        /// <returns>目標值</returns>
        public string GetString(string appName, string secName, string defaultValue)
        {
            return XcIni.GetString(this.iniFile, appName, secName, defaultValue);
        }

        /// <summary>
        /// 設置字符串到INI文件
        /// </summary>
        /// <param name="appName">在INI文件中，[appName]部分的值</param>
        /// <param name="secName">在INI文件中，secName=的名稱，等號左邊的部分</param>
        /// <param name="value">要設置的值</param>
        public void SetString(string appName, string secName, string value)
        {
            XcIni.Write(this.iniFile, appName, secName, value);
        }
    }
}
