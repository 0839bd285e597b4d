/*
 * Reads and writes typed values in a Windows INI file through the kernel32 private-profile calls,
 * always against the path given at construction. Every getter goes through GetString, which drops
 * a trailing ';' comment and trims the value. GetInt and GetIntArray accept decimal or 0x-prefixed
 * hex, and the array forms store lists as "{a, b, c}". The index and name lookups read a list and
 * treat an empty key as absent, so the caller's default is returned. A missing file is not an
 * error: info records it, and reads then give empty or zero values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace H46_IniFile
{
    public class H46_ClsIni
    {
        /// <summary>
        /// Path handed to each Win32 call; it is public and read on every call, so changing it
        /// redirects later reads and writes.
        /// </summary>
        public string currPath = null;
        /// <summary>
        /// Null when the file existed at construction, otherwise a message naming the missing path;
        /// it is not rechecked later.
        /// </summary>
        public string info = null;
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// The API copies at most size-1 characters plus a terminator into retVal, and returns def
        /// when the key or file is absent.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        public H46_ClsIni(string path)
        {
            currPath = path;

            // A missing file only sets info; the object stays usable, so callers must look at info
            // themselves.
            if (!File.Exists(currPath))
                info = "\"" + currPath + "\" is missing.";
            else
                info = null;
        }
        /// <summary>
        /// Converts one ASCII hex digit of either case to 0..15 in b; any other byte returns false
        /// and leaves b at 0.
        /// </summary>
        private bool IsHex(byte ascii, out byte b)
        {
            bool ret = true;
            b = 0;
            switch (ascii)
            {
                case (byte)'0': b = 0; break;
                case (byte)'1': b = 1; break;
                case (byte)'2': b = 2; break;
                case (byte)'3': b = 3; break;
                case (byte)'4': b = 4; break;
                case (byte)'5': b = 5; break;
                case (byte)'6': b = 6; break;
                case (byte)'7': b = 7; break;
                case (byte)'8': b = 8; break;
                case (byte)'9': b = 9; break;

                case (byte)'A':
                case (byte)'a':
                    b = 10; break;
                case (byte)'B':
                case (byte)'b':
                    b = 11; break;
                case (byte)'C':
                case (byte)'c':
                    b = 12; break;
                case (byte)'D':
                case (byte)'d':
                    b = 13; break;
                case (byte)'E':
                case (byte)'e':
                    b = 14; break;
                case (byte)'F':
                case (byte)'f':
                    b = 15; break;
                default:
                    ret = false;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// Accumulates digits from startIndex to the end, four bits per digit, and skips any byte
        /// that is not a hex digit. E.g. "0x1A" from index 2 gives 0x1, then 0x1A = 26. Past eight
        /// digits the high ones are shifted out.
        /// </summary>
        private uint hexParse(byte[] bytes, int startIndex)
        {
            uint ret = 0;
            byte b = 0;
            for (int i = startIndex; i < bytes.Length; i++)
            {
                if (IsHex(bytes[i], out b))
                {
                    ret <<= 4;
                    ret |= b;
                }
            }
            return ret;
        }
        /// <summary>
        /// Formats hex as 0x plus uppercase byte pairs, starting at the highest nonzero byte. Once
        /// a byte is written, flag keeps the lower zero bytes. E.g. 0x00012300 gives "0x012300",
        /// and 0 gives "0x00".
        /// </summary>
        private string HextoString(uint hex)
        {
            bool flag = false;
            int i = 0;
            byte[] bytes = new byte[4];

            if ((hex & 0xFF000000) > 0 || flag)
            {
                bytes[i++] = (byte)(hex >> 24);
                flag = true;
            }
            if ((hex & 0x00FF0000) > 0 || flag)
            {
                bytes[i++] = (byte)(hex >> 16);
                flag = true;
            }
            if ((hex & 0x0000FF00) > 0 || flag)
            {
                bytes[i++] = (byte)(hex >> 8);
                flag = true;
            }
            if ((hex & 0x000000FF) > 0 || flag)
            {
                bytes[i++] = (byte)(hex);
                flag = true;
            }
            // Drops the unused slots so BitConverter prints only the bytes kept, joined by dashes
            // that the Replace below removes.
            Array.Resize<byte>(ref bytes, i);

            string s = "0x";
            if (bytes.Length == 0)
                s += "00";
            else
                s += BitConverter.ToString(bytes).Replace("-", "");
            return s;
         }

        /// <summary>
        /// Uses the stored value as a composite format string. A bad format, or fewer arguments
        /// than placeholders, returns the quoted format plus the exception message instead of
        /// throwing.
        /// </summary>
        public string Format(string Section, string Keyword, params object[] obj)
        {
            string ret;
            string strformat = GetString(Section, Keyword);
            try
            {
                ret = string.Format(strformat, obj);
            }
            catch (Exception e)
            {
                ret = "\"" + strformat + "\" " + e.Message;
            }
            return ret;
        }
        public string GetString(string Section, string Keyword)
        {
            // The API cuts values that are too long for the 500-char buffer; a missing key yields
            // the "" default.
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(Section, Keyword, "", temp, 500, currPath);
            string ret = temp.ToString();

            //處理註解
            int endIdx = ret.IndexOf(';');
            // Everything from the first ';' on is cut as a comment. A ';' at index 0 is kept, so a
            // value beginning with ';' comes back whole.
            if (endIdx > 0 && endIdx < ret.Length)
                ret = ret.Remove(endIdx);
            return ret.Trim();
        }

        public void SetString(string Section, string Keyword, string value)
        {
            WritePrivateProfileString(Section, Keyword, value, currPath);
        }
        public int GetInt(string Section, string Keyword)
        {
            int ret = 0;
            // Spaces are removed first, so "0x 1F" and "- 5" parse as 0x1F and -5.
            string str = GetString(Section, Keyword).Replace(" ", "");
            byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
            // Empty gives 0. A 0x or 0X prefix is parsed as hex and cast to int, so "0xFFFFFFFF"
            // is -1. Anything else goes to TryParse, whose failure leaves 0.
            if (bytes == null || bytes.Length == 0)
                ret = 0;
            else if (bytes.Length >= 2 && bytes[0] == (byte)'0' && (bytes[1] == (byte)'X' || bytes[1] == (byte)'x'))
                ret = (int)hexParse(bytes, 2);
            else
                int.TryParse(str, out ret);
            return ret;
        }
        public void SetInt(string Section, string Keyword, int value)
        {
            WritePrivateProfileString(Section, Keyword, value.ToString(), currPath);
        }

        public string[] GetStringArray(string Section, string Keyword)
        {
            // Braces are removed wherever they appear, then the value is split on commas and each
            // part trimmed, e.g. "{1, 2}" gives ["1", "2"]. An empty value gives one empty string,
            // which the index lookups test for.
            string str = GetString(Section, Keyword).Replace("{", "").Replace("}", "");
            string[] array;
            array = str.Split(new Char[] { ',' });
            for (int i = 0; array != null && i < array.Length; i++)
            {
                array[i] = array[i].Trim();
            }
            return array;
        }

        /// <summary>
        /// Writes the elements joined by ", " inside braces; a null or empty array writes "{}".
        /// </summary>
        public void SetStringArray(string Section, string Keyword, string[] value)
        {
            string outStr = "";
            for (int i = 0; value != null && i < value.Length; i++)
            {
                outStr += value[i].ToString();
                if (i + 1 < value.Length)
                    outStr += ", ";
            }
            WritePrivateProfileString(Section, Keyword, "{" + outStr + "}", currPath);
        }

        public void SetIntArray(string Section, string Keyword, int[] value, bool hex)
        {
            // Unlike SetStringArray, a null or empty array leaves the key untouched.
            if (value == null || value.Length == 0)
                return;

            string outStr = "";

            for (int i = 0; i < value.Length; i++)
            {
                // With hex, each value goes through HextoString as a uint. So {1, 255, -1} becomes
                // "{0x01, 0xFF, 0xFFFFFFFF}", which GetIntArray reads back as the same ints.
                if (hex)
                    outStr += HextoString((uint)value[i]);
                else
                    outStr += value[i].ToString();

                if (i + 1 < value.Length)
                    outStr += ", ";
            }
            WritePrivateProfileString(Section, Keyword, "{" + outStr + "}", currPath);
        }

        public int[] GetIntArray(string Section, string Keyword)
        {
            string[] values = GetStringArray(Section, Keyword);
            int[] ints;
            if (values == null)
            {
                ints = new int[0];
                return ints;
            }
            else
            {
                ints = new int[values.Length];
                for (int i = 0; i < ints.Length; i++)
                {
                    // Each element is parsed as in GetInt; an empty element becomes 0, so an empty
                    // key yields the single value 0.
                    values[i] = values[i].Replace(" ", "");
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(values[i]);
                    if (bytes == null || bytes.Length == 0)
                        ints[i] = 0;
                    else if (bytes.Length >= 2 && bytes[0] == (byte)'0' && (bytes[1] == (byte)'X' || bytes[1] == (byte)'x'))
                        ints[i] = (int)hexParse(bytes, 2);
                    else
                        int.TryParse(values[i], out ints[i]);
                }
                return ints;
            }
        }

        public int GetIndexByValue(string Section, string Keyword, int value, int defaultIndex)
        {
            int ret;
            int[] values = GetIntArray(Section, Keyword);
            // The extra GetStringArray read tells an empty key, which GetIntArray turns into [0],
            // apart from a stored "0".
            if (values == null || values.Length == 0 || (values.Length == 1 && GetStringArray(Section, Keyword)[0].Length == 0))
                ret = defaultIndex;
            else
            {
                // Finds the first matching position, e.g. "{5, 10, 20}" with value 10 gives 1; no
                // match gives defaultIndex.
                for (ret = 0; ret < values.Length; ret++)
                {
                    if (value == values[ret])
                        break;
                }
                if (ret >= values.Length)
                    ret = defaultIndex;
            }
            return ret;
        }
        public int GetValueByIndex(string Section, string Keyword, int idx, int defaultValue)
        {
            int ret;
            int[] values = GetIntArray(Section, Keyword);
            // An out-of-range idx or an empty key returns defaultValue.
            if (values == null || values.Length == 0 || idx < 0 || idx >= values.Length || (values.Length == 1 && GetStringArray(Section, Keyword)[0].Length == 0))
                ret = defaultValue;
            else
                ret = values[idx];
            return ret;
        }
        public string GetNameByIndex(string Section, string Keyword, int idx, string defaultName)
        {
            string ret;
            string[] names = GetStringArray(Section, Keyword);
            // Same guards as GetValueByIndex, applied to the trimmed strings.
            if (names == null || names.Length == 0 || idx < 0 || idx >= names.Length || (names.Length == 1 && names[0].Length == 0))
                ret = defaultName;
            else
                ret = names[idx];
            return ret;
        }
    }
}
