/*
 * Reads and writes integers and strings in byte arrays through a caller-held offset passed by ref.
 * The readers (Pop*, Read*) turn each byte into two hex digits in array order and parse the joined
 * text, so the first byte is the most significant. They advance the offset one byte at a time. The
 * Push methods that take an offset write at that offset and grow the array only when the offset
 * equals its length. WriteS8, the Write*LittleEndian methods, add_n_byte and the two-argument
 * PushS32LittleEndian always append at the end. Growing replaces the array through ref, so any
 * other reference still points at the old array.
 */
using System.Globalization;
using xSystem;

namespace EvtaTec
{
    public class ByteBuf
    {
        // ============================================================
        // Read
        // ============================================================

        public static byte PopS8(ref byte[] bsBuf, ref int iOffset)
        {
            // There is no bounds check: an offset at or past the end throws
            // IndexOutOfRangeException before the offset moves.
            byte result = bsBuf[iOffset];
            iOffset = iOffset + 1;
            return result;
        }

        public static int PopS32(ref byte[] bsBuf, ref int iOffset)
        {
            string str = "";
            for (int i = 0; i <= 3; i++)
            {
                str += bsBuf[iOffset].ToString("x2");
                iOffset = iOffset + 1;
            }
            // Bytes 00 00 01 02 build "00000102", which parses to 258. HexNumber parsing treats
            // the top bit as the sign, so "ffffffff" becomes -1.
            int result = int.Parse(str, NumberStyles.HexNumber);
            return result;
        }

        public static short PopS16(ref byte[] bsBuf, ref int iOffset)
        {
            string str = "";
            for (int i = 0; i <= 1; i++)
            {
                str += bsBuf[iOffset].ToString("x2");
                iOffset = iOffset + 1;
            }
            // Bytes 12 34 give 0x1234 = 4660, and "ffff" gives -1.
            short result = short.Parse(str, NumberStyles.HexNumber);
            return result;
        }

        public static string PopString(ref byte[] bsBuf, ref int iOffset, int sLen)
        {
            byte[] bsBufTmp = new byte[sLen - 1 + 1];
            // Array.Copy throws ArgumentException when fewer than sLen bytes remain after iOffset,
            // and the offset is left unchanged. An sLen of 0 copies nothing.
            System.Array.Copy(bsBuf, iOffset, bsBufTmp, 0, sLen);
            string result = xSystem.xTools.Unicode_BsToString(ref bsBufTmp);
            // The offset moves by sLen bytes, not by the number of decoded characters.
            iOffset = iOffset + sLen;
            return result;
        }

        // ============================================================
        // Write / Push
        // ============================================================

        public static void PushS32LittleEndian(ref byte[] bsBuf, ref int iOffset, int theS32)
        {
            if (bsBuf == null)
            {
                // A new 4-byte array only fits this write when iOffset is 0.
                bsBuf = new byte[4];
            }
            else if (iOffset == bsBuf.Length)
            {
                // The array grows by 4, copying its old contents, only when iOffset is at the end.
                // An offset inside the array overwrites in place, and fewer than 4 bytes left
                // before the end throws IndexOutOfRangeException.
                byte[] tmp = new byte[bsBuf.Length - 1 + 4 + 1];
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(bsBuf, tmp);
            }
            for (int i = 0; i <= 3; i++)
            {
                // Takes element i of the array returned by xTools.Int32LittleEndia4byte, which is
                // called again on every pass.
                bsBuf[iOffset] = xSystem.xTools.Int32LittleEndia4byte(theS32)[i];
                iOffset = iOffset + 1;
            }
        }

        public static void PushS16LittleEndian(ref byte[] bsBuf, ref int iOffset, short theS16)
        {
            if (bsBuf == null)
            {
                bsBuf = new byte[2];
            }
            else if (iOffset == bsBuf.Length)
            {
                byte[] tmp = new byte[bsBuf.Length - 1 + 2 + 1];
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(bsBuf, tmp);
            }
            for (int i = 0; i <= 1; i++)
            {
                // Only elements 2 and 3 of the returned array are written for the 16-bit value.
                bsBuf[iOffset] = xSystem.xTools.Int32LittleEndia4byte(theS16)[i + 2];
                iOffset = iOffset + 1;
            }
        }

        public static void PushS8(ref byte[] bsBuf, ref int iOffset, byte theS8)
        {
            if (bsBuf == null)
            {
                bsBuf = new byte[1];
            }
            else if (iOffset == bsBuf.Length)
            {
                // The growth rule matches PushS32LittleEndian, with one byte of growth.
                byte[] tmp = new byte[bsBuf.Length - 1 + 1 + 1];
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(bsBuf, tmp);
            }
            bsBuf[iOffset] = theS8;
            iOffset = iOffset + 1;
        }

        public static void PushString(ref byte[] bsBuf, ref int iOffset, string theString)
        {
            byte[] bsStr = xSystem.xTools.UnicodeStr2ToBs(theString);
            if (bsBuf == null)
            {
                bsBuf = new byte[bsStr.Length - 1 + 1];
            }
            else if (iOffset == bsBuf.Length)
            {
                // The new length is the old length plus bsStr.Length, because the -1 and +1
                // cancel.
                byte[] tmp = new byte[bsBuf.Length - 1 + bsStr.Length + 1];
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(bsBuf, tmp);
            }
            // If the offset is inside the array and the string runs past the end, Array.Copy
            // throws ArgumentException.
            System.Array.Copy(bsStr, 0, bsBuf, iOffset, bsStr.Length);
            iOffset = iOffset + bsStr.Length;
        }

        public static void WriteS8(ref byte[] bsBuf, byte theS8)
        {
            if (bsBuf == null)
            {
                bsBuf = new byte[1];
            }
            else
            {
                // Every call allocates a new array one byte longer and copies the old contents, so
                // appending n bytes costs n reallocations.
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(
                    bsBuf, new byte[bsBuf.Length - 1 + 1 + 1]);
            }
            // The new byte always goes in the last slot, because this method has no offset.
            bsBuf[bsBuf.Length - 1] = theS8;
        }

        public static void WriteU16LittleEndian(ref byte[] bsBuf, ushort theU16)
        {
            int n = 0;
            if (bsBuf == null)
            {
                bsBuf = new byte[2];
            }
            else
            {
                // n starts at the old length, so the two bytes land right after the existing data.
                n = bsBuf.Length;
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(
                    bsBuf, new byte[bsBuf.Length - 1 + 2 + 1]);
            }
            for (int i = 0; i <= 1; i++)
            {
                bsBuf[n] = xSystem.xTools.Int32LittleEndia4byte(theU16)[i + 2];
                n = n + 1;
            }
        }

        public static void WriteU32LittleEndian(ref byte[] bsBuf, uint theU32)
        {
            // "X8" gives eight hex digits, read in pairs from the left, so bytes are appended most
            // significant first. 0x12345678 becomes 12 34 56 78, the order ReadU32 decodes.
            string bufTmp = theU32.ToString("X8");
            for (int i = 0; i <= 3; i++)
            {
                // Each byte goes through WriteS8, so one value causes four reallocations.
                WriteS8(ref bsBuf, byte.Parse(bufTmp.Substring(i * 2, 2), NumberStyles.HexNumber));
            }
        }

        public static void add_n_byte(ref byte[] bsBuf, byte[] bsValue)
        {
            int i = 0;
            if (bsBuf == null)
            {
                // With a null buffer, the result is a copy of bsValue, and an empty bsValue gives
                // an empty array.
                bsBuf = new byte[bsValue.Length - 1 + 1];
            }
            else
            {
                i = bsBuf.Length;
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(
                    bsBuf, new byte[bsBuf.Length - 1 + bsValue.Length + 1]);
            }
            System.Array.Copy(bsValue, 0, bsBuf, i, bsValue.Length);
        }

        public static void WriteS32LittleEndian(ref byte[] bsBuf, uint theS32)
        {
            // This method takes a uint and produces the same bytes as WriteU32LittleEndian.
            string sTemp = theS32.ToString("X8");
            for (int i = 0; i <= 3; i++)
            {
                WriteS8(ref bsBuf, byte.Parse(sTemp.Substring(i * 2, 2), NumberStyles.HexNumber));
            }
        }

        public static void WriteS16LittleEndian(ref byte[] bsBuf, short theS16)
        {
            int n = 0;
            if (bsBuf == null)
            {
                bsBuf = new byte[2];
            }
            else
            {
                n = bsBuf.Length;
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(
                    bsBuf, new byte[bsBuf.Length - 1 + 2 + 1]);
            }
            for (int i = 0; i <= 1; i++)
            {
                // This matches WriteU16LittleEndian, but for a short value.
                bsBuf[n] = xSystem.xTools.Int32LittleEndia4byte(theS16)[i + 2];
                n = n + 1;
            }
        }

        public static void PushS32LittleEndian(ref byte[] bsBuf, int theS32)
        {
            int n = 0;
            if (bsBuf == null)
            {
                bsBuf = new byte[4];
            }
            else
            {
                // Unlike the overload that takes an offset, this one never overwrites: it always
                // appends 4 bytes after the current end.
                n = bsBuf.Length;
                bsBuf = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(
                    bsBuf, new byte[bsBuf.Length - 1 + 4 + 1]);
            }
            for (int i = 0; i <= 3; i++)
            {
                bsBuf[n] = xSystem.xTools.Int32LittleEndia4byte(theS32)[i];
                n = n + 1;
            }
        }

        // ============================================================
        // Read primitives
        // ============================================================

        public static byte ReadU08(byte[] bsIn, ref int iOffset)
        {
            // Same as PopS8, except the array is not passed by ref.
            byte result = bsIn[iOffset];
            iOffset = iOffset + 1;
            return result;
        }

        public static ushort ReadU16(byte[] bsIn, ref int iOffset)
        {
            string sTemp = "";
            for (int i = 0; i <= 1; i++)
            {
                sTemp += bsIn[iOffset].ToString("X2");
                iOffset = iOffset + 1;
            }
            // Bytes 01 02 give "0102" = 258. An unsigned parse keeps the top bit as magnitude, so
            // FF FF gives 65535.
            ushort result = ushort.Parse(sTemp, NumberStyles.HexNumber);
            return result;
        }

        public static uint ReadU32(byte[] bsIn, ref int iOffset)
        {
            string sTemp = "";
            for (int i = 0; i <= 3; i++)
            {
                sTemp += bsIn[iOffset].ToString("X2");
                iOffset = iOffset + 1;
            }
            // FF FF FF FF gives 4294967295, not -1 as in PopS32.
            uint result = uint.Parse(sTemp, NumberStyles.HexNumber);
            return result;
        }

        public static ulong ReadU64(byte[] bsIn, ref int iOffset)
        {
            string sTemp = "";
            for (int i = 0; i <= 7; i++)
            {
                sTemp += bsIn[iOffset].ToString("X2");
                iOffset = iOffset + 1;
            }
            // All-FF input gives 18446744073709551615.
            ulong result = ulong.Parse(sTemp, NumberStyles.HexNumber);
            return result;
        }

        public static long ReadS64(byte[] bsIn, ref int iOffset)
        {
            string sTemp = "";
            for (int i = 0; i <= 7; i++)
            {
                sTemp += bsIn[iOffset].ToString("X2");
                iOffset = iOffset + 1;
            }
            // The signed parse makes all-FF input -1, while the same bytes give the maximum value
            // in ReadU64.
            long result = long.Parse(sTemp, NumberStyles.HexNumber);
            return result;
        }
    }
}
