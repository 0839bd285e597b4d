/*
 * Converts Chinese text between simplified and traditional forms through the Windows LCMapString
 * call, and moves text between strings and big-endian two-byte code units by way of big-endian
 * UTF-32. The two byte methods mirror each other: one pads each unit with two zero bytes before
 * decoding, and the other drops the top two bytes of each encoded character.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace wfControl
{
    public class ClsCharCode
    {
        private const int LOCALE_SYSTEM_DEFAULT = 0x0800;
        private const int LCMAP_SIMPLIFIED_CHINESE = 0x02000000;
        private const int LCMAP_TRADITIONAL_CHINESE = 0x04000000;
        public enum CharCode
        {
            utf16 = 17,
            ksc5601 = 18,
            gb2312 = 19,
            big5 = 20,
            utf8 = 21,
            Default = 255
        }


        [DllImport("kernel32", EntryPoint = "LCMapString", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int LCMapString(int Locale, int dwMapFlags, string lpSrcStr, int cchSrc, StringBuilder lpDestStr, int cchDest);

        /// <summary>
        /// 由繁体转换为简体
        /// </summary>
        /// <param name="source">要转换的字符串</param>
        /// <returns>转换完成后的字符串</returns>
        public static string ToSimplified(string source)
        {
            // The destination buffer is pre-filled with spaces to the source length, and
            // LCMapString writes its output into it in place; the whole buffer is then returned.
            StringBuilder target = new StringBuilder(new string(' ', source.Length));
            int Result = LCMapString(LOCALE_SYSTEM_DEFAULT, LCMAP_SIMPLIFIED_CHINESE, source, source.Length, target, source.Length);
            return target.ToString();
        }


        /// <summary>
        /// 将简体转换为繁体
        /// </summary>
        /// <param name="source">要转换的字符串</param>
        /// <returns>转换完成后的字符串</returns>
        public static string ToTraditional(string source)
        {
            StringBuilder target = new StringBuilder(new string(' ', source.Length));
            int Result = LCMapString(LOCALE_SYSTEM_DEFAULT, LCMAP_TRADITIONAL_CHINESE, source, source.Length, target, source.Length);
            return target.ToString();
        }


        public static string utf16_to_string(byte[] val)
        {
            UTF32Encoding uni = new UTF32Encoding(true, true);

            // Each two-byte unit becomes four bytes with the zeros first, so the input length must
            // be even; for example 4E 2D turns into 00 00 4E 2D, which decodes to U+4E2D.
            byte[] Swapbytes = new byte[val.Length * 2];

            int wn = 0;
            for (int rn = 0; rn < val.Length; )
            {
                Swapbytes[wn++] = 0;
                Swapbytes[wn++] = 0;

                Swapbytes[wn++] = val[rn++];
                Swapbytes[wn++] = val[rn++];
            }

            // The widened bytes are decoded straight into a string, so every character is kept.
            return new string(uni.GetChars(Swapbytes));
        }

        public static byte[] string_to_utf16(string str)
        {
            UTF32Encoding uni = new UTF32Encoding(true, true);
            byte[] utf32 = uni.GetBytes(str);

            byte[] Swapbytes = new byte[utf32.Length/2];
            int wn = 0;
            // Each four-byte group is read as two skipped high bytes and two kept low bytes; "A"
            // encodes as 00 00 00 41 and comes out as 00 41.
            for (int rn = 0; rn < utf32.Length; )
            {
                rn += 2;
                Swapbytes[wn++] = utf32[rn++];
                Swapbytes[wn++] = utf32[rn++];
            }

            return Swapbytes;
        }
    }
}
