/*
 * Reads and writes settings in an INI file through the Win32 private-profile functions. Every
 * getter goes through GetString, which trims whitespace and cuts a trailing ';' comment. Integers
 * may be decimal or "0x"-prefixed hex, and arrays are stored as "{a, b, c}" lists split on commas.
 * The index and value lookups build on the array getters and fall back to caller defaults when a
 * key is blank or an index is out of range. The constructor only records the path, and writes go
 * to that path whether or not the file existed.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarviRix
{
	public class DRAMEVAN_ClsIni
    {
        /// <summary>
        /// Passed as the file path to every profile API call.
        /// </summary>
        public string currPath;
        /// <summary>
        /// Set only by the constructor: a message if the file was missing then, otherwise null. It
        /// is not refreshed by later reads or writes.
        /// </summary>
        public string info;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", CallingConvention = CallingConvention.Winapi)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        public DRAMEVAN_ClsIni(string path)
        {
            this.currPath = path;
            if (!File.Exists(this.currPath))
                info = "\"" + this.currPath + "\"" + " is missing.";
            else
                info = null;
        }

        /// <summary>
        /// Maps one ASCII hex digit of either case to 0..15. Any other byte returns false and
        /// leaves b at 0.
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
                case (byte)'a': b = 10; break;
                case (byte)'B':
                case (byte)'b': b = 11; break;
                case (byte)'C':
                case (byte)'c': b = 12; break;
                case (byte)'D':
                case (byte)'d': b = 13; break;
                case (byte)'E':
                case (byte)'e': b = 14; break;
                case (byte)'F':
                case (byte)'f': b = 15; break;
                default: ret = false; break;
            }

            return ret;
        }
        /// <summary>
        /// Skips non-hex bytes instead of stopping, so "0x1G2" yields 0x12. For "0x1A" from index
        /// 2: 1 gives 0x1, then A gives 0x1A = 26. More than eight digits shift the earliest ones
        /// out of the 32-bit result.
        /// </summary>
        private uint hexParse(byte[] bytes, int startIndex)
        {
            uint hex = 0;
            byte val = 0;

            for (int i = startIndex; i < bytes.Length; ++i)
            {
                if (IsHex(bytes[i], out val))
                {
                    hex <<= 4;
                    hex |= val;
                }
            }
            return hex;
        }
        /// <summary>
        /// Writes big-endian bytes from the first nonzero byte onward, so leading zero bytes are
        /// dropped and inner ones are kept. For example, 0x00012300 becomes "0x012300", and 0
        /// becomes "0x00".
        /// </summary>
        private string HextoString(uint hex)
        {
            bool bStart = false;
            int i = 0;
            byte[] bytes = new byte[4];
            string sRet;


            if ((hex & 0xFF000000) > 0 || bStart)
            {
                bytes[i++] = (byte)(hex >> 24); bStart = true;
            }
            if ((hex & 0xFF0000) > 0 || bStart)
            {
                bytes[i++] = (byte)(hex >> 16); bStart = true;
            }
            if ((hex & 0xFF00) > 0 || bStart)
            {
                bytes[i++] = (byte)(hex >> 8); bStart = true;
            }
            if ((hex & 0xFF) > 0 || bStart)
            {
                bytes[i++] = (byte)(hex); bStart = true;
            }
            Array.Resize(ref bytes, i);
            sRet = "0x";
            if (bytes.Length == 0)
                sRet += "00";
            else
                sRet += BitConverter.ToString(bytes).Replace("-", "");

            return sRet;
        }

        /// <summary>
        /// A malformed format string or missing arguments does not throw. The quoted format string
        /// plus the exception message is returned in place of the result.
        /// </summary>
        public string Format(string Section, string Keyword,params object[] obj)
        {
            string ret;
            string fStr = GetString(Section, Keyword);

            try 
            {
                ret = String.Format(fStr,obj);
            }
            catch (Exception e)
            {
                ret = "\"" + fStr + "\" " + e.Message;
            }

            return ret;
        }

		public string GetString(string Section, string Keyword)
		{
			// The API truncates values longer than this 500-character buffer.
			StringBuilder temp = new StringBuilder(500);

			GetPrivateProfileString(Section, Keyword, "", temp, 500,this.currPath);
			string val = temp.ToString();
			int idx = val.IndexOf(';');
			// A ';' at index 0 is not cut, so a value starting with ';' is returned whole.
			if (idx > 0 && idx < val.Length)
				val = val.Remove(idx);
			return val.Trim();
		}
		
		public void SetString(string Section, string Keyword, string value)
		{
			WritePrivateProfileString(Section, Keyword, value, currPath);
		}
		
		public int GetInt(string Section, string Keyword)
		{
			int ret = 0;
			// Spaces are removed first, so "0x 1F" is still read as hex.
			string val = GetString(Section, Keyword).Replace(" ", "");

			byte[] bytes = System.Text.Encoding.Default.GetBytes(val);
			if (bytes == null || bytes.Length == 0)
				ret = 0;
			else if (bytes.Length >= 2 && bytes[0] == '0' && (bytes[1] == 'X' || bytes[1] == 'x'))
				ret = (int)hexParse(bytes, 2);
			else
				int.TryParse(val, out ret);

			return ret;
		}
		
		public void SetInt(string Section, string Keyword, int value)
		{
			WritePrivateProfileString(Section, Keyword, value.ToString(), currPath);
		}
		
		public string[] GetStringArray(string Section, string Keyword)
		{
			// Braces are removed anywhere in the value. A blank key yields one empty element, not
			// an empty array.
			string str = GetString(Section, Keyword).Replace("{", "").Replace("}", "");
			string[] items = str.Split(new char[] { ',' });
			for (int i = 0; items != null && i < items.Length; i++)
			{
				items[i] = items[i].Trim();
			}
			return items;
		}
		
		public void SetStringArray(string Section, string Keyword, string[] value)
		{
			string str = "";
			// A null array writes "{}".
			for (int i = 0; value != null && i < value.Length; i++)
			{
				str += value[i].ToString();
				if (i + 1 < value.Length)
					str += ", ";
			}

			WritePrivateProfileString(Section, Keyword, "{" + str + "}", this.currPath);
		}
		
		public void SetIntArray(string Section, string Keyword, int[] value, bool hex)
		{
			// Unlike SetStringArray, a null or empty array leaves the stored key unchanged.
			if (value == null || value.Length == 0)
				return;

			// Convert Dec to Hex Strings
			string str = "";
			for (int i = 0; i < value.Length; i++)
			{
                if (hex == true)
                    str += HextoString((uint)value[i]);
                else
                    str += value[i].ToString();
				if (i + 1 < value.Length)
					str += ", ";
			}

			WritePrivateProfileString(Section, Keyword, "{" + str + "}", this.currPath);
		}
		
		public int[] GetIntArray(string Section, string Keyword)
		{
			string[] Strs = GetStringArray(Section, Keyword);
			
			if(Strs == null)
			{
				return new int[0];
			}
			
			// Convert Hex Strings to Dec
			int[] values = new int[Strs.Length];
			// Each element is parsed like GetInt, so an empty element becomes 0.
			for (int i = 0; i < values.Length; i++)
			{
				Strs[i] = Strs[i].Replace(" ", "");
				byte[] bytes = System.Text.Encoding.Default.GetBytes(Strs[i]);
				if (bytes == null || bytes.Length == 0)
					values[i] = 0;
				else if (bytes.Length >= 2 && bytes[0] == '0' && (bytes[1] == 'X' || bytes[1] == 'x'))
					values[i] = (int)hexParse(bytes, 2);
				else
					int.TryParse(Strs[i], out values[i]);
			}

			return values;
		}
		
		public int GetIndexByValue(string Section, string Keyword, int value, int defaultIndex)
		{
			int index;
			int[] values = GetIntArray(Section, Keyword);
            // A blank key parses to {0}. The empty-string check keeps value 0 from matching index
            // 0 in that case, while a real "{0}" entry still matches.
            if (values == null || values.Length == 0 || (values.Length == 1 && GetStringArray(Section, Keyword)[0].Length == 0))
            {
                index = defaultIndex;
            }
            else
            {
                // Returns the first matching index. If nothing matches, the loop ends at Length,
                // which then falls back to defaultIndex.
                for (index = 0; index < values.Length; index++)
                {
                    if (value == values[index])
                        break;
                }
                if (index >= values.Length)
                    index = defaultIndex;
            }
            return index;
		}
		
		public int GetValueByIndex(string Section, string Keyword, int idx, int defaultValue)
		{
			int ret;
			int[] values = GetIntArray(Section, Keyword);
			// The same blank-key check as GetIndexByValue, so a missing key returns defaultValue
			// rather than 0.
			if(values == null || values.Length == 0 || idx < 0 || idx >= values.Length || (values.Length == 1 && GetStringArray(Section, Keyword)[0].Length == 0))
				ret = defaultValue;
            else
                ret = values[idx];

            return ret;
		}
		
		public string GetNameByIndex(string Section, string Keyword, int idx, string defaultName)
		{
            string ret;
			string[] names = GetStringArray(Section, Keyword);
			// The blank-key case returns defaultName rather than an empty string.
			if(names == null || names.Length == 0 || idx < 0 || idx >= names.Length || (names.Length == 1 && names[0].Length == 0))
				ret = defaultName;
            else
                ret = names[idx];

            return ret;
		}
	}
}
