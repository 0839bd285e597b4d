/*
 * Reads and writes typed values in an INI file through the Win32 profile-string functions, using
 * the path held in currPath. Every getter goes through GetString, which trims the value and drops
 * anything from a semicolon onward. The array readers split the brace-wrapped, comma-separated
 * form that the array writers produce, and the integer readers accept decimal or 0x-prefixed hex.
 * The index, value and name lookups build on GetIntArray and GetStringArray to map between an
 * entry and its position in a list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows;
using System.IO;

namespace AlroNo.iniFile
{
    public class ClsFenbenoIni
    {
        #region 函数导入
        [DllImport("kernel32.dll")]//返回0表示失败，非0为成功
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32.dll")]//返回取得字符串缓冲区的长度
        private static extern Int32 GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion
        /// <summary>
        /// Passed as the file path to every read and write; it is public, so reassigning it
        /// redirects all later calls.
        /// </summary>
        public String currPath = null;

        public ClsFenbenoIni(String path)
        {
            currPath = path;
            // A non-empty path to a file that does not exist only records a message in info; the
            // object is still built and usable.
            if (currPath != null && currPath.Length > 0 && !File.Exists(currPath)) info = "\"" + currPath + "\" is missing.";
            else info = null;
        }
        /// <summary>
        /// Holds either null or the missing-file message set by the constructor; nothing in this
        /// class reads it.
        /// </summary>
        public String info = null;

        #region HEX 分析
        /// <summary>
        /// Accepts digits and both letter cases; for any other byte it returns false and leaves b
        /// at 0.
        /// </summary>
        private Boolean IsHex(Byte ascii, out Byte b)
        {
            Boolean bBool = true;
            b = 0;
            switch (ascii)
            {
                case (Byte)'0': b = 0; break;
                case (Byte)'1': b = 1; break;
                case (Byte)'2': b = 2; break;
                case (Byte)'3': b = 3; break;
                case (Byte)'4': b = 4; break;
                case (Byte)'5': b = 5; break;
                case (Byte)'6': b = 6; break;
                case (Byte)'7': b = 7; break;
                case (Byte)'8': b = 8; break;
                case (Byte)'9': b = 9; break;
                case (Byte)'a':
                case (Byte)'A':
                    b = 10; break;
                case (Byte)'b':
                case (Byte)'B':
                    b = 11; break;
                case (Byte)'c':
                case (Byte)'C':
                    b = 12; break;
                case (Byte)'d':
                case (Byte)'D':
                    b = 13; break;
                case (Byte)'e':
                case (Byte)'E':
                    b = 14; break;
                case (Byte)'f':
                case (Byte)'F':
                    b = 15; break;
                default:
                    bBool = false;
                    break;
            }
            return bBool;
        }
        /// <summary>
        /// Bytes that are not hex digits are skipped rather than rejected, so "0x1G2" parses as
        /// 0x12; beyond eight digits the earliest ones shift out, so "0x123456789" gives
        /// 0x23456789.
        /// </summary>
        private UInt32 hexParse(Byte[] bytes, int startIndex)
        {
            UInt32 u32 = 0;
            Byte tmp = 0;
            for (int i = startIndex; i < bytes.Length; i++)
            {
                if (IsHex(bytes[i], out tmp))
                {
                    u32 <<= 4;
                    u32 |= tmp;
                }
            }
            return u32;
        }
        /// <summary>
        /// Writes the value's bytes big-endian as uppercase hex, dropping leading zero bytes; once
        /// sp is set, lower zero bytes are kept. Example: 0x00012300 gives bytes 01 23 00, so
        /// "0x012300".
        /// </summary>
        private String HextoString(UInt32 hex)
        {
            Boolean sp = false;
            int index = 0;
            byte[] u8 = new byte[4];

            if ((hex & 0xff000000) > 0 || sp)
            {
                u8[index++] = (byte)(hex >> 24);
                sp = true;
            }
            if ((hex & 0x00ff0000) > 0 || sp)
            {
                u8[index++] = (byte)(hex >> 16);
                sp = true;
            }
            if ((hex & 0x0000ff00) > 0 || sp)
            {
                u8[index++] = (byte)(hex >> 8);
                sp = true;
            }
            if ((hex & 0x000000ff) > 0 || sp)
            {
                u8[index++] = (byte)(hex);
                sp = true;
            }


            // Trims the buffer to the bytes actually kept; an all-zero value leaves it empty,
            // which the next lines turn into "0x00".
            Array.Resize<Byte>(ref u8, index);

            String strHex = "0x";
            if (u8.Length == 0) strHex += "00";
            else strHex += BitConverter.ToString(u8).Replace("-", "");
            return strHex;
        }

        #endregion

        /// <summary>
        /// Uses the stored value as a composite format string; if formatting fails, for instance
        /// "{1}" with one argument, the quoted template and the exception message are returned
        /// instead of throwing.
        /// </summary>
        public String Format(String Section, String Keyword, params object[] obj)
        {
            String retStr;
            String ini = GetString(Section, Keyword);
            try
            {
                retStr = String.Format(ini, obj);
            }
            catch (Exception e)
            {
                retStr = "\"" + ini + "\" " + e.Message;
            }
            return retStr;
        }

        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>        
        /// <returns>Value</returns>
        public String GetString(String Section, String Keyword)
        {
            // Values longer than the 500-character buffer come back truncated, and a missing key
            // yields the empty default.
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(Section, Keyword, "", temp, 500, currPath);
            String strValue = temp.ToString();
            // Strips a trailing comment, so "100 ; timeout" becomes "100"; because idx must be
            // above 0, a value starting with ';' is kept whole.
            int idx = strValue.IndexOf(';');
            if (idx > 0 && idx < strValue.Length) strValue = strValue.Remove(idx);
            return strValue.Trim();
        }
        /// <summary>
        /// 设置字符串
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">Value</param>
        public void SetString(String Section, String Keyword, String value)
        {
            WritePrivateProfileString(Section, Keyword, value, currPath);
        }

        /// <summary>
        /// 获取整型
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>        
        /// <returns>Value</returns>
        public int GetInt(String Section, String Keyword)
        {
            int intValue = 0;
            // Spaces are removed first, so "0x 1F" still reads as hex; the cast from UInt32 makes
            // "0xFFFFFFFF" return -1, and text that TryParse rejects yields 0.
            String strValue = GetString(Section, Keyword).Replace(" ", "");
            Byte[] bytes = Encoding.Default.GetBytes(strValue);
            if (bytes == null || bytes.Length == 0) intValue = 0;
            else if (bytes.Length >= 2 && bytes[0] == '0' && (bytes[1] == 'X' || bytes[1] == 'x')) intValue = (int)hexParse(bytes, 2);
            else Int32.TryParse(strValue, out intValue);
            return intValue;
        }
        /// <summary>
        /// 设置整型
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">Value</param>
        public void SetInt(String Section, String Keyword, int value)
        {
            // Always writes decimal, even if the entry was read as hex.
            WritePrivateProfileString(Section, Keyword, value.ToString(), currPath);
        }


        /// <summary>
        /// 获取字符串数组
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>        
        /// <returns>Value</returns>
        public String[] GetStringArray(String Section, String Keyword)
        {
            // Braces are removed wherever they appear, then the text is split on commas, so an
            // absent key or "{}" gives one empty element rather than an empty array.
            String strValue = GetString(Section, Keyword).Replace("{", "").Replace("}", "");
            String[] s = strValue.Split(',');
            for (int i = 0; s != null && i < s.Length; i++)
            {
                s[i] = s[i].Trim();
            }
            return s;
        }

        /// <summary>
        /// 设置字符串数组
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">Value</param>
        public void SetStringArray(String Section, String Keyword, String[] value)
        {
            // A null array writes "{}"; elements are joined with ", " and are not escaped, so an
            // element containing a comma reads back as two.
            String tmp = "";
            for (int i = 0; value != null && i < value.Length; i++)
            {
                tmp += value[i].ToString();
                if (i + 1 < value.Length) tmp += ", ";
            }
            WritePrivateProfileString(Section, Keyword, "{" + tmp + "}", currPath);
        }

        /// <summary>
        /// 设置整型数组
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>
        /// <param name="value">Value</param>
        public void SetIntArray(String Section, String Keyword, Int32[] value, Boolean hex)
        {
            // A null or empty array writes nothing and leaves the old value in place, unlike
            // SetStringArray, which writes "{}".
            if (value == null || value.Length == 0) return;
            String tmp = "";
            for (int i = 0; i < value.Length; i++)
            {
                // Negative values are written as their unsigned bit pattern, so -1 becomes
                // 0xFFFFFFFF, which GetIntArray reads back as -1.
                if (hex) tmp += HextoString((UInt32)value[i]);
                else tmp += value[i].ToString();
                if (i + 1 < value.Length) tmp += ", ";
            }
            WritePrivateProfileString(Section, Keyword, "{" + tmp + "}", currPath);
        }

        /// <summary>
        /// 获取整型数组
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Keyword">Keyword</param>        
        /// <returns>Value</returns>
        public int[] GetIntArray(String Section, String Keyword)
        {
            String[] strArray = GetStringArray(Section, Keyword);
            // The single empty element that GetStringArray returns for an absent key or "{}"
            // becomes an empty array here.
            if (strArray == null || (strArray.Length == 1 && strArray[0].Length == 0)) return new int[0];
            int[] value = new int[strArray.Length];
            for (int i = 0; i < value.Length; i++)
            {
                strArray[i] = strArray[i].Replace(" ", "");
                Byte[] bytes = Encoding.Default.GetBytes(strArray[i]);
                // Each element is parsed the same way as GetInt, and one that cannot be parsed
                // becomes 0 instead of being dropped, so the positions of the later elements stay
                // intact.
                if (bytes == null || bytes.Length == 0) value[i] = 0;
                else if (bytes.Length >= 2 && bytes[0] == '0' && (bytes[1] == 'X' || bytes[1] == 'x')) value[i] = (int)hexParse(bytes, 2);
                else Int32.TryParse(strArray[i], out value[i]);
            }
            return value;
        }


        /// <summary>
        /// 获取索引，如果指定value未找到，则返回defaultIndex
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Keyword"></param>
        /// <param name="value"></param>
        /// <param name="defaultIndex"></param>
        /// <returns></returns>
        public int GetIndexByValue(String Section, String Keyword, int value, int defaultIndex)
        {
            int index;
            int[] SlotTypeValueArray = GetIntArray(Section, Keyword);
            // Returns the position of the first match, so with duplicates the earliest wins; for
            // {0x10, 0x20}, value 0x20 gives 1 and value 5 gives defaultIndex.
            if (SlotTypeValueArray == null || SlotTypeValueArray.Length == 0) return defaultIndex;
            else
            {

                //寻找索引
                for (index = 0; index < SlotTypeValueArray.Length; index++)
                {
                    if (value == SlotTypeValueArray[index])
                    {
                        break;
                    }
                }
                //如果未找到则使用默认值
                if (index >= SlotTypeValueArray.Length) index = defaultIndex;
            }
            return index;
        }

        /// <summary>
        /// 获取指定索引的值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Keyword"></param>
        /// <param name="idx"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int GetValueByIndex(String Section, String Keyword, int idx, int defaultValue)
        {
            int Value;
            int[] SlotTypeValueArray = GetIntArray(Section, Keyword);
            // Any index outside the parsed list, including negatives, falls back to defaultValue,
            // as does an absent or empty list.
            if (SlotTypeValueArray == null || SlotTypeValueArray.Length == 0 || idx < 0 || idx >= SlotTypeValueArray.Length) Value = defaultValue;
            else Value = SlotTypeValueArray[idx];
            return Value;
        }

        /// <summary>
        /// 获取指定索引的名称
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Keyword"></param>
        /// <param name="idx"></param>
        /// <param name="defaultName"></param>
        /// <returns></returns>
        public String GetNameByIndex(String Section, String Keyword, int idx, String defaultName)
        {
            String Name;
            String[] SlotTypeNameArray = GetStringArray(Section, Keyword);
            // An absent key or "{}" is caught by the single-empty-element test and gives
            // defaultName; a blank entry inside a list, such as index 1 of "{a,,b}", returns an
            // empty string instead.
            if (SlotTypeNameArray == null || SlotTypeNameArray.Length == 0 || (SlotTypeNameArray.Length == 1 && SlotTypeNameArray[0].Length == 0) || idx < 0 || idx >= SlotTypeNameArray.Length) Name = defaultName;
            else Name = SlotTypeNameArray[idx];
            return Name;
        }
    }
}
