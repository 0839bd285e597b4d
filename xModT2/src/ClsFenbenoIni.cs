/*
 * Reads and writes settings in a Windows INI file through the kernel32 profile-string functions,
 * building typed access on one string reader and one string writer. Every getter goes through
 * GetString, which strips a trailing ';' comment and whitespace. The integer and array getters
 * then parse that text as decimal or as 0x-prefixed hex. Arrays are stored as comma-separated
 * items inside braces, and the index, value and name lookups treat the list in one key as a table.
 * Each call rereads the file at the path given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace xModT2
{
    public class ClsFenbenoIni
    {
        [DllImport("kernel32.dll")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Path passed to every profile call; nothing read from it is cached, so each getter sees
        /// the current file contents.
        /// </summary>
        public string currPath;
        public string info;

        /// <summary>
        /// Records a message in info when a non-empty path points to no existing file. A null or
        /// empty path, or an existing file, leaves info null, and neither case throws.
        /// </summary>
        public ClsFenbenoIni(string path)
        {
            this.currPath = path;
            if (currPath != null && currPath.Length > 0 &&
                File.Exists(currPath) == false)
            {
                this.info = "\"" + currPath + "\" is missing.";
            }
            else
            {
                this.info = null;
            }
        }

        /// <summary>
        /// Maps one ASCII byte of 0-9, a-f or A-F to its digit value; any other byte returns false
        /// with b left at 0.
        /// </summary>
        private bool IsHex(byte ascii, out byte b)
        {
            bool isHEX = true;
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
                case (byte)'a':
                case (byte)'A':
                    b = 10; break;
                case (byte)'b':
                case (byte)'B':
                    b = 11; break;
                case (byte)'c':
                case (byte)'C':
                    b = 12; break;
                case (byte)'d':
                case (byte)'D':
                    b = 13; break;
                case (byte)'e':
                case (byte)'E':
                    b = 14; break;
                case (byte)'f':
                case (byte)'F':
                    b = 15; break;
                default:
                    isHEX = false;
                    break;
            }
            return isHEX;
        }

        /// <summary>
        /// Accumulates hex digits from startIndex to the end, shifting four bits per digit and
        /// skipping non-hex bytes instead of stopping. For example, "0x1F" read from index 2 gives
        /// 1 and then 0x1F = 31. Beyond eight digits the earliest digits shift out of the uint.
        /// </summary>
        private uint hexParse(byte[] bytes, int startIndex)
        {
            uint hex = 0;
            byte v = 0;
            for (int i = startIndex; i < bytes.Length; i++)
            {
                if (IsHex(bytes[i], out v))
                {
                    hex <<= 4;
                    hex |= v;
                }
            }
            return hex;
        }

        /// <summary>
        /// Emits bytes from the highest non-zero byte downward, so 0x00012A00 becomes "0x012A00".
        /// Once one byte is emitted, until forces every lower byte out as well, zeros included.
        /// Zero yields "0x00", and a negative int cast to uint keeps all four bytes.
        /// </summary>
        private string HextoString(uint hex)
        {
            bool until = false;
            int idx = 0;
            byte[] bytes = new byte[4];
            if ((hex & 0xff000000) > 0 || until == true)
            {
                bytes[idx++] = (byte)(hex >> 24);
                until = true;
            }
            if ((hex & 0x00ff0000) > 0 || until == true)
            {
                bytes[idx++] = (byte)(hex >> 16);
                until = true;
            }
            if ((hex & 0x0000ff00) > 0 || until == true)
            {
                bytes[idx++] = (byte)(hex >> 8);
                until = true;
            }
            if ((hex & 0x000000ff) > 0 || until == true)
            {
                bytes[idx++] = (byte)(hex);
                until = true;
            }
            Array.Resize(ref bytes, idx);
            string s = "0x";
            if (bytes.Length == 0)
            {
                s += "00";
            }
            else
            {
                s += BitConverter.ToString(bytes).Replace("-", "");
            }
            return s;
        }

        /// <summary>
        /// Uses the stored value as a composite format template. A malformed template or too few
        /// arguments returns the quoted template plus the exception message instead of throwing.
        /// </summary>
        public string Format(string Section, string Keyword, params object[] obj)
        {
            string dest;
            string src = GetString(Section, Keyword);
            try
            {
                dest = String.Format(src, obj);
            }
            catch (Exception e)
            {
                dest = "\"" + src + "\" " + e.Message;
            }
            return dest;
        }

        public string GetString(string Section, string Keyword)
        {
            StringBuilder s = new StringBuilder(500);
            // A missing key yields the empty default, and values longer than the 500-character
            // buffer come back cut short.
            GetPrivateProfileString(Section, Keyword, "", s, 500, this.currPath);
            string v = s.ToString();
            // Drops everything from the first ';', so "5 ; note" becomes "5". A ';' in the first
            // position is kept, because cmt must be greater than zero.
            int cmt = v.IndexOf(';');
            if (cmt > 0 && cmt < v.Length)
            {
                v = v.Remove(cmt);
            }
            return v.Trim();
        }

        public void SetString(string Section, string Keyword, string value)
        {
            // Writes the text exactly as given; the Win32 call creates the section or key if it is
            // absent.
            WritePrivateProfileString(Section, Keyword, value, this.currPath);
        }

        public int GetInt(string Section, string Keyword)
        {
            int n = 0;
            // Spaces are removed before the prefix test, so "0x 1F" still takes the hex branch.
            string s = GetString(Section, Keyword).Replace(" ", "");
            byte[] bytes = Encoding.Default.GetBytes(s);
            if (bytes == null || bytes.Length == 0)
            {
                n = 0;
            }
            else if (bytes.Length >= 2 && bytes[0] == (byte)'0' && (bytes[1] == (byte)'x' || bytes[1] == (byte)'X'))
            {
                // HEX
                n = (int)hexParse(bytes, 2);
            }
            else
            {
                // Text that is not a valid int leaves n at 0, because TryParse sets its out value
                // to 0 on failure.
                int.TryParse(s, out n);
            }
            return n;
        }

        public void SetInt(string Section, string Keyword, int value)
        {
            WritePrivateProfileString(Section, Keyword, value.ToString(), this.currPath);
        }

        public string[] GetStringArray(string Section, string Keyword)
        {
            // Every brace is removed, not only the outer pair, and the text is then split on
            // commas. An empty or missing value gives one empty element rather than an empty
            // array.
            string s = GetString(Section, Keyword).Replace("{", "").Replace("}", "");
            string[] sArr = s.Split(',');
            for (int i = 0; sArr != null && i < sArr.Length; i++)
            {
                sArr[i] = sArr[i].Trim();
            }
            return sArr;
        }

        public void SetStringArray(string Section, string Keyword, string[] value)
        {
            string s = "";
            // A null array falls through the loop and writes "{}".
            for (int i = 0; value != null && i < value.Length; i++)
            {
                s += value[i].ToString();
                if (i + 1 < value.Length)
                {
                    s += ", ";
                }
            }
            WritePrivateProfileString(Section, Keyword, "{" + s + "}", this.currPath);
        }

        public void SetIntArray(string Section, string Keyword, int[] value, bool hex)
        {
            // Unlike SetStringArray, null or empty input writes nothing and leaves any existing
            // value in place.
            if (value == null || value.Length == 0)
            {
                return;
            }
            string s = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (hex)
                {
                    // Hex mode writes each item through HextoString, and GetIntArray reads it back
                    // through its 0x branch.
                    s += HextoString((uint)value[i]);
                }
                else
                {
                    s += value[i].ToString();
                }
                if (i + 1 < value.Length)
                {
                    s += ", ";
                }
            }
            WritePrivateProfileString(Section, Keyword, "{" + s + "}", this.currPath);
        }

        public int[] GetIntArray(string Section, string Keyword)
        {
            string[] sArr = GetStringArray(Section, Keyword);
            // Turns the single empty element that GetStringArray returns for a missing or blank
            // key into an empty array.
            if (sArr == null || (sArr.Length == 1 && sArr[0].Length == 0))
            {
                return new int[0];
            }
            int[] iArr = new int[sArr.Length];
            for (int i = 0; i < iArr.Length; i++)
            {
                sArr[i] = sArr[i].Replace(" ", "");
                byte[] bytes = Encoding.Default.GetBytes(sArr[i]);
                if (bytes == null || bytes.Length == 0)
                {
                    iArr[i] = 0;
                }
                else if (bytes.Length >= 2 && bytes[0] == (byte)'0' && (bytes[1] == (byte)'x' || bytes[1] == (byte)'X'))
                {
                    // HEX
                    iArr[i] = (int)hexParse(bytes, 2);
                }
                else
                {
                    // Each item follows the same rules as GetInt: empty gives 0, a 0x prefix is
                    // read as hex, and anything else is decimal with 0 on failure.
                    int.TryParse(sArr[i], out iArr[i]);
                }
            }
            return iArr;
        }

        public int GetIndexByValue(string Section, string Keyword, int value, int defaultIndex)
        {
            // return index when inputing value, if not found return defaultIndex
            int idx;
            int[] iArr = GetIntArray(Section, Keyword);
            if (iArr == null || iArr.Length == 0)
            {
                idx = defaultIndex;
            }
            else
            {
                // Returns the first matching position. Without a match the loop ends with idx
                // equal to the length, which then falls back to defaultIndex.
                for (idx = 0; idx < iArr.Length; idx++)
                {
                    if (value == iArr[idx])
                    {
                        break;
                    }
                }
                if (idx >= iArr.Length)
                {
                    idx = defaultIndex;
                }
            }
            return idx;
        }

        public int GetValueByIndex(string Section, string Keyword, int idx, int defaultValue)
        {
            // return value when inputing index, if not found return defaultValue
            int value;
            int[] iArr = GetIntArray(Section, Keyword);
            // A negative or out-of-range index, or an empty list, gives defaultValue.
            if (iArr == null || iArr.Length == 0 || idx < 0 || idx >= iArr.Length)
            {
                value = defaultValue;
            }
            else
            {
                value = iArr[idx];
            }
            return value;
        }

        public string GetNameByIndex(string Section, string Keyword, int idx, string defaultName)
        {
            // return name when inputing index, if not found return defaultName
            string value;
            string[] sArr = GetStringArray(Section, Keyword);
            // The last test catches the one empty element produced for a missing or blank key.
            if (sArr == null || sArr.Length == 0 || idx < 0 || idx >= sArr.Length || (sArr.Length == 1 && sArr[0].Length == 0))
            {
                value = defaultName;
            }
            else
            {
                value = sArr[idx];
            }
            return value;
        }
    }
}
