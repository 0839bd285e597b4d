/*
 * Provides string-based bit helpers: hex text becomes binary text, and GetOddCheckValue builds its
 * parity bit on top of that text. The GetBitsValue overloads take a field out of a number by
 * shifting and masking. GetBasePrefix picks a literal prefix for a base. TC_Test runs these
 * alongside BitConverter and Convert.ToString and returns one printable report. The class holds no
 * shared state, so the methods can be called in any order.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EvtaTec
{
    public class BitOp
    {
        // Converts a hex string (e.g. "1F") into its binary string, 4 bits per digit (e.g. "00011111")
        public static string Hex2Bin(string strHex)
        {
            // The result grows by one 4-character group per input character. Empty input returns
            // "", and null input throws at ToUpper.
            string result = "";
            // Uppercasing lets lowercase digits match the uppercase cases, so "1f" and "1F" both
            // give "00011111".
            strHex = strHex.ToUpper();
            while (strHex.Length > 0)
            {
                string tmp = strHex[0].ToString();
                // Each pass removes the first character, so the loop runs once per input
                // character.
                strHex = strHex.Substring(1);
                // There is no default branch, so characters outside 0-9 and A-F add nothing. For
                // example, "0X1F" yields "000000011111".
                switch (tmp)
                {
                    case "0":
                        result += "0000";
                        break;
                    case "1":
                        result += "0001";
                        break;
                    case "2":
                        result += "0010";
                        break;
                    case "3":
                        result += "0011";
                        break;
                    case "4":
                        result += "0100";
                        break;
                    case "5":
                        result += "0101";
                        break;
                    case "6":
                        result += "0110";
                        break;
                    case "7":
                        result += "0111";
                        break;
                    case "8":
                        result += "1000";
                        break;
                    case "9":
                        result += "1001";
                        break;
                    case "A":
                        result += "1010";
                        break;
                    case "B":
                        result += "1011";
                        break;
                    case "C":
                        result += "1100";
                        break;
                    case "D":
                        result += "1101";
                        break;
                    case "E":
                        result += "1110";
                        break;
                    case "F":
                        result += "1111";
                        break;
                }
            }
            return result;
        }

        // Computes the odd parity check bit (1 when the number of set bits is even)
        public static byte GetOddCheckValue(string strHex)
        {
            string strBin = Hex2Bin(strHex);
            ulong result = 0;
            while (strBin.Length > 0)
            {
                // Each binary character is "0" or "1", so adding its integer value counts the set
                // bits. Convert.ToUInt64 turns the decimal sum back into the counter.
                result = Convert.ToUInt64(result + (decimal)Conversions.ToInteger(strBin[0].ToString()));
                strBin = strBin.Substring(1);
            }
            // Adding 1 and keeping only bit 0 flips the parity of the count. "1F" has 5 ones,
            // which gives 6 and then 0. "03" has 2 ones, which gives 3 and then 1. Either way,
            // data plus bit holds an odd number of ones.
            result = Convert.ToUInt64(result + 1m);
            result &= 1;
            return (byte)result;
        }

        // Extracts a numeric value from a byte using a bit position and length
        public static byte GetBitsValue(byte theWholeNumber, int StartPosition, int bitLen)
        {
            // The mask holds bitLen low ones: bitLen 3 gives 7, and bitLen 0 gives mask 0, so the
            // result is 0.
            int mask = (1 << bitLen) - 1;
            // Example: 0xB6 (10110110) with start 2 and length 3 shifts to 45 (101101), and 45 & 7
            // = 5.
            int result = (theWholeNumber >> StartPosition) & mask;
            return (byte)result;
        }

        public static int GetBitsValue(int theWholeNumber, int StartPosition, int bitLen)
        {
            // For negative input, >> shifts copies of the sign bit in from the top. The mask
            // removes them, so -1 with start 28 and length 4 gives 15.
            int mask = (1 << bitLen) - 1;
            int result = (theWholeNumber >> StartPosition) & mask;
            return result;
        }

        // Returns base prefix string: 2->&b, 8->&o, 10->"", 16->&h
        public static string GetBasePrefix(int baseN)
        {
            // The prefixes are the Visual Basic literal forms, as in &H1F or &B101.
            switch (baseN)
            {
                case 2: return "&b";
                case 8: return "&o";
                case 10: return "";
                case 16: return "&h";
                default:
                    // Any other base shows a modal message box that blocks until it is dismissed.
                    // The method then returns "", so callers carry on without a prefix.
                    Interaction.MsgBox("base" + Conversions.ToString(baseN) + " not  supported.", MsgBoxStyle.OkOnly);
                    return "";
            }
        }

        /// <summary>
        /// Nothing here is asserted. The method only gathers computed values into one
        /// CRLF-separated text for a person to inspect.
        /// </summary>
        public static string TC_Test()
        {
            string result = "";

            result += "Hex2Bin: \r\n    ";
            for (int i = 0; i <= 15; i++)
            {
                result += i.ToString("X") + ":" + Hex2Bin(i.ToString()) + ", ";
                // A line break after the eighth entry splits the sixteen entries into two rows.
                if (i == 7)
                    result += "\r\n    ";
            }

            string[] ArHex = { "1234567890abcdef01234567890aaaa",
                               "12345f67890abcd0ef012345670890ab0b0bf0d0b0" };
            result += "\r\n    ";
            foreach (string item in ArHex)
            {
                // The bit count is the character count times 4 because every hex digit becomes 4
                // bits. The first sample has 31 digits, so it is reported as 124 bits.
                result += item + "(L:" + Conversions.ToString(item.Length * 4) + " bits):\r\n        " + Hex2Bin(item);
                result += "\r\n    ";
            }
            result += "\r\n";

            byte[] bsIn = { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 15 };
            result += "\r\nBitConverter: ";
            // Starting at index 9, ToInt16 reads bsIn[9] and bsIn[10] (11 and 12). On a
            // little-endian machine that gives 0x0C0B, printed as "0C0B".
            result += "\r\n" + BitConverter.ToInt16(bsIn, 9).ToString("X4");

            // Each row pairs a base with a column width. Base 2 needs the widest column because a
            // negative long prints as 64 digits.
            int[,] ar_baseLen = { { 16, 20 }, { 8, 35 }, { 10, 24 }, { 2, 70 } };

            long[] arIn = {-1085988006144949471L, 9223368439943742241L, 52568L, 63L, 1L, 2L, 3L, 4L, 5L, 
                              6L, 7L, 8L, 9L, 10L, 11L, 12L, 13L, 14L, 15L };

            result += "\r\nConvert.ToString: ";
            result += "\r\n";
            for (int k = 0; k <= ar_baseLen.GetLength(0) - 1; k++)
                result += string.Format("{0," + Conversions.ToString(ar_baseLen[k, 1]) + "}",
                                        "base-" + Conversions.ToString(ar_baseLen[k, 0]) + "(" + Conversions.ToString(ar_baseLen[k, 1]) + ")");

            for (int i = 0; i <= arIn.Length - 1; i++)
            {
                result += "\r\n";
                for (int k = 0; k <= ar_baseLen.GetLength(0) - 1; k++)
                    result += string.Format("{0," + Conversions.ToString(ar_baseLen[k, 1]) + "}",
                                            GetBasePrefix(ar_baseLen[k, 0]) + " " +
                                            Convert.ToString(arIn[i], ar_baseLen[k, 0]));
            }

            return result;
        }
    }
}
