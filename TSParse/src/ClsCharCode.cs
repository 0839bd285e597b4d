/*
 * Converts Chinese text between Traditional and Simplified forms through the Windows LCMapString
 * call, and converts service names between bytes and strings using a one-byte character-set code.
 * ClsParseTS reads that code from the first byte of a DVB service name and passes it to
 * NameConvertString. NameConvertBytes applies the same code-to-encoding mapping in reverse.
 */
namespace TS.Parse
{
	using System.Runtime.InteropServices;
	using System.Text;

    public class ClsCharCode
	{
		private const int LOCALE_SYSTEM_DEFAULT	= 0x0800;  // system default locale
		private const int LCMAP_SIMPLIFIED_CHINESE = 0x02000000;
		private const int LCMAP_TRADITIONAL_CHINESE = 0x04000000;

		[DllImport("kernel32", SetLastError = true, 
			 CharSet = CharSet.Unicode)]
		private static extern int LCMapString (int Locale, int dwMapFlags, 
											   string lpSrcStr,int cchSrc,  
			                                   StringBuilder lpDestStr, int cchDest );

		///  Converts Traditional to Simplified Chinese text.
		/// <summary>
		/// 转成简体中文
		/// </summary>
		public static string ToSimplified(string source)
		{
			// The destination is a space-filled buffer of the same length because LCMapString
			// writes into it in place; a result longer than the source would not fit.
			StringBuilder target=new StringBuilder(new string(' ',source.Length));
			// Both character counts are source.Length, so characters the call does not write stay
			// as the spaces the buffer started with. A null source throws at source.Length.
			int r=LCMapString(LOCALE_SYSTEM_DEFAULT
				,LCMAP_SIMPLIFIED_CHINESE,
				source,
				source.Length,
				target,
				source.Length);
			return target.ToString();
		}
		/// <summary>
		///  Converts Simplified to Traditional Chinese text.
		///  通过简体到繁体
		/// </summary>
		public static string ToTraditional(string source)
		{
			StringBuilder target=new StringBuilder(new string(' ',source.Length));
			int r=LCMapString(LOCALE_SYSTEM_DEFAULT
				,LCMAP_TRADITIONAL_CHINESE,
				source,
				source.Length,
				target,
				source.Length);
			return target.ToString();
		}

		/// <summary>
		/// Values 0x12 to 0x15 are the leading-byte selectors that ParseSdtTable accepts; Default
		/// stands for every other value, which both conversion methods send to Encoding.Default.
		/// </summary>
		public enum CharCode
		{
			ksc5601 = 0x12,
			gb2312 = 0x13,
			big5 = 0x14,
			utf8 = 0x15,
			Default = 0xFF
		}

		public static string NameConvertString(byte Code, byte[] val)
		{
			string retTxt;
			// Null or empty input returns "Unknown", the same placeholder ClsParseTS uses for
			// unnamed programs. For example, Code 0x14 decodes the bytes as Big5.
			if ((val == null) || (val.Length == 0))
			{
				return "Unknown";
			}
			if(Code==(byte)CharCode.big5)
			{
				retTxt = System.Text.Encoding.GetEncoding("big5").GetString(val);
			}
			else if(Code==(byte)CharCode.gb2312)
			{
				retTxt = System.Text.Encoding.GetEncoding("gb2312").GetString(val);
			}
			else if(Code==(byte)CharCode.ksc5601)
			{
				retTxt = System.Text.Encoding.GetEncoding("ks_c_5601_1987").GetString(val);
			}
			else if(Code==(byte)CharCode.utf8)
			{
				retTxt = System.Text.Encoding.GetEncoding("utf-8").GetString(val);
			}
			else
			{
				retTxt = System.Text.Encoding.Default.GetString(val);
			}
			return retTxt;

		}
		public static byte[] NameConvertBytes(byte Code, string name)
		{
			byte[] retTxt;
			// Null or empty names give an empty array rather than null, and the result never holds
			// a selector byte.
			if ((name == null) || (name.Length == 0))
			{
				return  new byte[0];
			}
			if(Code==(byte)CharCode.big5)
			{
				retTxt = System.Text.Encoding.GetEncoding("big5").GetBytes(name);
			}
			else if(Code==(byte)CharCode.gb2312)
			{
				retTxt = System.Text.Encoding.GetEncoding("gb2312").GetBytes(name);
			}
			else if(Code==(byte)CharCode.ksc5601)
			{
				retTxt = System.Text.Encoding.GetEncoding("ks_c_5601_1987").GetBytes(name);
			}
			else if(Code==(byte)CharCode.utf8)
			{
				retTxt = System.Text.Encoding.GetEncoding("utf-8").GetBytes(name);
			}
			else
			{
				retTxt = System.Text.Encoding.Default.GetBytes(name);
			}
			return retTxt;

		}
	}
}
