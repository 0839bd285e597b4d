/*
 * Small helpers: VersionInfo reads the file version of the running assembly. ClsCharCode converts
 * Chinese text between simplified and traditional forms through the Win32 LCMapString call, and
 * turns names to and from bytes in an encoding picked by a one-byte code.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace xDistributor.Ts
{
    public class VersionInfo
    {
        /// <summary>
        /// Reads the version resource of the assembly file the executing code was loaded from.
        /// </summary>
        public static string GetVersion()
        {
            FileVersionInfo fvi;

            string fileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            fvi = FileVersionInfo.GetVersionInfo(fileName);
            return fvi.FileVersion;
        }
    }

    public class ClsCharCode
    {
        public static string ToSimplified(String source)
        {
            // Preallocates an output buffer of the source length for LCMapString to fill, because
            // the mapping keeps the length the same.
            StringBuilder target = new StringBuilder(new String(' ', source.Length));
            LCMapString(LOCALE_SYSTEM_DEFAULT,
            LCMAP_SIMPLIFIED_CHINESE,
            source, source.Length,
            target, source.Length);
            return target.ToString();
        }

        /// <summary>
        /// Same as ToSimplified, but with the traditional-Chinese mapping flag, filling a buffer of
        /// equal length.
        /// </summary>
        public static string ToTraditional(String source)
        {
            StringBuilder target = new StringBuilder(new String(' ', source.Length));
            LCMapString(LOCALE_SYSTEM_DEFAULT,
            LCMAP_TRADITIONAL_CHINESE,
            source, source.Length,
            target, source.Length);
            return target.ToString();
        }

        /// <summary>
        /// Byte codes the two Name methods use to pick an encoding; Default and any other value
        /// fall back to Encoding.Default.
        /// </summary>
        public enum CharCode : int
        {
            ksc5601 = 0x12,
            gb2312 = 0x13,
            big5 = 0x14,
            utf8 = 0x15,
            Default = 0xff
        }

        #region  Dll
        private const int LOCALE_SYSTEM_DEFAULT = 0x0800;
        [System.Runtime.InteropServices.DllImport("kernel32",
        EntryPoint="LCMapString",
        CharSet=System.Runtime.InteropServices.CharSet.Unicode,
        SetLastError = true)]
        private static extern int LCMapString(
        int Locale, int dwMapFlags,
        string lpSrcStr,
        int cchSrc,
        StringBuilder lpDestStr,
        int cchDest);
        private const int LCMAP_SIMPLIFIED_CHINESE = 0x02000000;
        private const int LCMAP_TRADITIONAL_CHINESE = 0x04000000;
        #endregion

        /// <summary>
        /// Returns an empty array for null or empty names; otherwise encodes with big5, gb2312,
        /// ks_c_5601_1987 or utf-8 according to Code, so 0x15 gives UTF-8 bytes.
        /// </summary>
        public static byte[] NameConvertBytes(byte Code, string name)
        {
            byte[] ba;
            if (name == null || name.Length == 0)
                ba = new byte[0];
            else if(Code == (byte)CharCode.big5) 
                ba = Encoding.GetEncoding("big5").GetBytes(name);
            else if (Code == ((byte)CharCode.gb2312))
                ba= Encoding.GetEncoding("gb2312").GetBytes(name);
            else if (Code == ((byte)CharCode.ksc5601))
                ba= Encoding.GetEncoding("ks_c_5601_1987").GetBytes(name);
            else if (Code == ((byte)CharCode.utf8))
                ba= Encoding.GetEncoding("utf-8").GetBytes(name);
            else
            ba = Encoding.Default.GetBytes(name);   //以系統Codepage 為主

            return ba;
        }

        /// <summary>
        /// Mirror of NameConvertBytes for decoding, except that null or empty input yields the text
        /// "Unknown" rather than an empty string.
        /// </summary>
        public static string NameConvertString(byte Code, byte[] val)
        {
            String sret;
            if (val == null || val.Length == 0)
                sret = "Unknown";
            else if (Code == ((byte)CharCode.big5))
                sret = Encoding.GetEncoding("big5").GetString(val);
            else if (Code == ((byte)CharCode.gb2312))
                sret = Encoding.GetEncoding("gb2312").GetString(val);
            else if (Code == ((byte)CharCode.ksc5601))
                sret = Encoding.GetEncoding("ks_c_5601_1987").GetString(val);
            else if (Code == ((byte)CharCode.utf8))
                sret = Encoding.GetEncoding("utf-8").GetString(val);
            else
                sret = Encoding.Default.GetString(val);   //以系統Codepage 為主
            return sret;
        }
    }
}
