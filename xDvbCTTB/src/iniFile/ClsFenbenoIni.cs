using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace xDvbCTTB.iniFile
{
    /// <summary>
    /// Typed reads and writes on an INI file through the Win32 private-profile functions. Arrays
    /// are written as "{a, b}" and numbers may be decimal or 0x hex.
    /// </summary>
    public class ClsFenbenoIni
    {
        public string currPath;
        public string info;

        /// <summary>
        /// INI file configuration initial mode
        /// </summary>
        /// <param name="path">path</param>
        public ClsFenbenoIni(string path)
        {
            currPath = path;
            // A null or empty path is not reported as missing; the constructor never throws for a
            // missing file and only records the message in info.
            if (null != currPath && currPath.Length > 0 && !File.Exists(currPath))
                info = "\"" + currPath + "\" is missing.";
            else info = null;
        }

        #region Import Windows API
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        private bool IsHex(byte ascii, out byte b)
        {
            bool bRet = true;
            b = 0;
            switch (ascii)
            {
                case (byte)'0':
                    b = 0;
                    break;
                case (byte)'1':
                    b = 1;
                    break;
                case (byte)'2':
                    b = 2;
                    break;
                case (byte)'3':
                    b = 3;
                    break;
                case (byte)'4':
                    b = 4;
                    break;
                case (byte)'5':
                    b = 5;
                    break;
                case (byte)'6':
                    b = 6;
                    break;
                case (byte)'7':
                    b = 7;
                    break;
                case (byte)'8':
                    b = 8;
                    break;
                case (byte)'9':
                    b = 9;
                    break;
                case (byte)'A':
                case (byte)'a':
                    b = 10;
                    break;
                case (byte)'B':
                case (byte)'b':
                    b = 11;
                    break;
                case (byte)'C':
                case (byte)'c':
                    b = 12;
                    break;
                case (byte)'D':
                case (byte)'d':
                    b = 13;
                    break;
                case (byte)'E':
                case (byte)'e':
                    b = 14;
                    break;
                case (byte)'F':
                case (byte)'f':
                    b = 15;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }

        //startIndex included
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
        /// Writes the value as 0x hex with leading zero bytes dropped, keeping whole bytes:
        /// 0x00012A00 gives "0x012A00" and 0 gives "0x00".
        /// </summary>
        private string HextoString(uint hex)
        {
            bool trim = false;
            int i = 0;
            byte[] bytes = new Byte[4];
            if ((int)(hex & 0xFF000000) != 0 || trim)
            {
                bytes[i++] = (byte)(hex >> 24 & 0xFF);
                trim = true;
            }
            if ((int)(hex & 0xFF0000) != 0 || trim)
            {
                bytes[i++] = (byte)(hex >> 16 & 0xFF);
                trim = true;
            }
            if ((int)(hex & 0xFF00) != 0 || trim)
            {
                bytes[i++] = (byte)(hex >> 8 & 0xFF);
                trim = true;
            }
            if ((int)(hex & 0xFF) != 0 || trim)
            {
                bytes[i++] = (byte)(hex & 0xFF);
                trim = true;
            }
            Array.Resize(ref bytes, i);
            string ret = "0x";
            if (bytes.Length == 0) ret += "00";
            else ret += BitConverter.ToString(bytes).Replace("-", "");
            return ret;
        }

        /// <summary>
        /// formart Ini file
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="obj">object array</param>
        /// <returns>string formart by Keyword and object array</returns>
        public string Format(string Section, string Keyword, params Object[] obj)
        {
            string ret;
            // A missing key yields an empty format string, and a bad format returns the text with
            // the exception message instead of throwing.
            string val = GetString(Section, Keyword);
            try
            {
                ret = string.Format(val, obj);
            }
            catch (Exception ex)
            {
                ret = "\"" + val + "\" " + ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Read Ini file
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <returns>return string value</returns>
        public string GetString(string Section, string Keyword)
        {
            StringBuilder temp = new StringBuilder(500);
            // Reads are capped at 499 characters, and a missing key returns an empty string.
            GetPrivateProfileString(Section, Keyword, "", temp, 500, currPath);
            String str = temp.ToString();
            int pos = str.IndexOf(';');
            // Removes everything from the first ';' on, but a ';' in the first position is kept,
            // so a value can never contain a literal semicolon after its first character.
            if (pos > 0 && pos < str.Length) str = str.Remove(pos); //remove comments
            return str.Trim();
        }

        /// <summary>
        /// write Ini file
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">value</param>
        public void SetString(string Section, string Keyword, string value)
        {
            WritePrivateProfileString(Section, Keyword, value, currPath);
        }

        /// <summary>
        /// read Ini file with int value
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <returns>return int value</returns>
        public int GetInt(string Section, string Keyword)
        {
            // Spaces are removed first, so "0x 1F" reads as 31; text that is not a number reads as
            // 0.
            int retVal = 0; string str = GetString(Section, Keyword).Replace(" ", "");

            byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
            if (bytes == null || bytes.Length == 0) retVal = 0;
            else if (bytes.Length >= 2 && bytes[0] == (byte)'0' && (bytes[1] == (byte)'X' || bytes[1] == (byte)'x'))
                retVal = (int)hexParse(bytes, 2); // 0[xX][0-9a-fA-F]

            else int.TryParse(str, out retVal);
            return retVal;
        }

        /// <summary>
        /// write Ini file with int value
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">value</param>
        public void SetInt(string Section, string Keyword, int value)
        {
            WritePrivateProfileString(Section, Keyword, value.ToString(), currPath);
        }

        /// <summary>
        /// read Ini file with StringArray value
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <returns>return StringArray value</returns>
        public string[] GetStringArray(string Section, string Keyword)
        {
            // Braces are removed anywhere in the text, not only at the ends. An empty value yields
            // one empty element, not an empty array.
            string[] retVal = GetString(Section, Keyword).Replace("{", "").Replace("}", "").Split(new char[] { ',' });
            for (int i = 0; retVal != null && i < retVal.Length; i++)
            {
                retVal[i] = retVal[i].Trim(); //remove redundace white space
            }
            return retVal;
        }

        /// <summary>
        /// write Ini file with StringArray value
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">StringArray value</param>
        public void SetStringArray(string Section, string Keyword, string[] value)
        {
            string val = "";
            for (int i = 0; value != null && i < value.Length; i++)
            {
                val += value[i].ToString();
                if ((i + 1) < value.Length) val += ", ";
            }
            WritePrivateProfileString(Section, Keyword, "{" + val + "}", currPath);
        }

        /// <summary>
        /// write Ini file with value
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">Int array value</param>
        /// <param name="hex">hex format</param>
        public void SetIntArray(string Section, string Keyword, int[] value, bool hex)
        {
            if (value == null || value.Length == 0) return;
            string val = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (hex) val += HextoString((uint)value[i]);
                else val += value[i].ToString();
                if ((i + 1) < value.Length) val += ", ";
            }
            WritePrivateProfileString(Section, Keyword, "{" + val + "}", currPath);
        }

        /// <summary>
        /// read Ini file with Int Array value
        /// exp "128,0xff"  ->  return [128,255]
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <returns>return Int Array value</returns> 
        public int[] GetIntArray(string Section, string Keyword)
        {
            string[] temp = GetStringArray(Section, Keyword);
            // An empty value is treated as no entries; any other entry that is not a number
            // becomes 0.
            if (temp == null || (temp.Length == 1 && temp[0].Length == 0))
            {
                int[] retVal = new int[0];
                return retVal;
            }
            int[] result = new int[temp.Length];
            for (int i = 0; i < result.Length; i++)
            {
                temp[i] = temp[i].Replace(" ", "");
                byte[] bytes = System.Text.Encoding.Default.GetBytes(temp[i]);
                if (bytes == null || bytes.Length == 0) result[i] = 0;
                else if (bytes.Length >= 2 && bytes[0] == (byte)'0' && (bytes[1] == (byte)'X' || bytes[1] == (byte)'x'))
                    result[i] = (int)hexParse(bytes, 2); // 0[xX][0-9a-fA-F]

                else int.TryParse(temp[i], out result[i]);
            }
            return result;

        }

        /// <summary>
        /// 通过一个值获取IniInt数组中的Index值
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">Int array value</param>
        /// <param name="defaultIndex">noNone return default Index value</param>
        /// <returns>return Index of int arrary value</returns>
        public int GetIndexByValue(string Section, string Keyword, int value, int defaultIndex)
        {
            // Returns the position of the first entry equal to value, or defaultIndex when the
            // list is empty or has no match; defaultIndex is not checked against the list length.
            int nIndex;
            int[] values = GetIntArray(Section, Keyword);
            if (values == null || values.Length == 0)
            {
                nIndex = defaultIndex;
            }
            else
            {
                for (nIndex = 0; nIndex < values.Length; nIndex++)
                {
                    if (value == values[nIndex]) break;
                }
                if (nIndex >= values.Length) nIndex = defaultIndex;
            }
            return nIndex;
        }

        /// <summary>
        /// 通过一个Index获取IniInt数组中的值
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="idx">Int values Index</param>
        /// <param name="defaultValue">out of range return default value</param>
        /// <returns>return value of int arrary Index</returns>
        public int GetValueByIndex(string Section, string Keyword, int idx, int defaultValue)
        {
            int Value;
            int[] values = GetIntArray(Section, Keyword);
            // A negative idx, such as the -1 of a combo box with nothing selected, also returns
            // defaultValue.
            if (values == null || values.Length == 0 || idx < 0 || idx >= values.Length)
            {
                Value = defaultValue;
            }
            else
            {
                Value = values[idx];
            }
            return Value;
        }

        /// <summary>
        /// 通过一个Index获取IniString数组中的值
        /// </summary>
        /// <param name="Section">Node element</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="idx">String array Index</param>
        /// <param name="defaultName">out of range return default value</param>
        /// <returns>return value of string arrary Index</returns>
        public string GetNameByIndex(string Section, string Keyword, int idx, string defaultName)
        {
            string Name;
            string[] names = GetStringArray(Section, Keyword);
            if (names == null || names.Length == 0 || idx < 0 || idx >= names.Length || (names.Length == 1 && names[0].Length == 0))
            {
                Name = defaultName;
            }
            else
            {
                Name = names[idx];
            }
            return Name;
        }
    }
};
