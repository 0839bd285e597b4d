/*
 * Converts between numbers, hex text, byte arrays and strings for byte-oriented data, and between
 * length units. Integers are split into bytes by formatting them as fixed-width uppercase hex and
 * parsing each two-digit slice, so byte order follows the hex text; the reverse paths rebuild
 * values from those bytes. UnicodeStr2ToBs encodes text as one-byte and two-byte codes, using
 * lookup tables and Unicode_LaoToGb2312 for characters the ANSI conversion cannot represent, and
 * Unicode_BsToString reads such buffers back up to a zero byte. No method keeps state between
 * calls, and checked casts raise OverflowException instead of wrapping.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Globalization;

namespace xSystem
{
    public class xTools
    {
        /// <summary>
        /// Reads a decimal number and reinterprets its 16 bits as signed. For example, "65535"
        /// becomes "FFFF" and then -1. Values above 65535 overflow in short.Parse.
        /// </summary>
        public static short U16strToS16(string u16)
        {
            // Conversion.Val reads the leading number and gives 0 for text with none, and
            // Math.Round rounds halves to even, so "2.5" gives 2. A negative input formats as
            // eight hex digits, such as "FFFFFFFF", which short.Parse rejects with an overflow.
            return short.Parse(checked((int)Math.Round(Conversion.Val(u16))).ToString("X"), NumberStyles.HexNumber);
        }

        /// <summary>
        /// Val ignores text after the number, so "12abc" gives 12. Negative input survives the
        /// round trip: -5 formats as "FFFFFFFB", which parses back to -5.
        /// </summary>
        public static int U32strToS32(string u32)
        {
            // The checked int cast throws for values above int.MaxValue. Within int range the
            // value comes back unchanged.
            return int.Parse(checked((int)Math.Round(Conversion.Val(u32))).ToString("X"), NumberStyles.HexNumber);
        }

        /// <summary>
        /// Bytes follow the hex text, most significant first: 0x1234 gives {0x12, 0x34}. For -1 the
        /// text is "FFFF", giving {0xFF, 0xFF}.
        /// </summary>
        public static byte[] Int16ToLittleEndia2byte(short iNum)
        {
            byte[] result = new byte[2];
            short idx = 0;
            do
            {
                // X4 pads to four digits so each slice is a full byte: 5 gives "0005", and the
                // slices at offsets 0 and 2 give {0x00, 0x05}.
                result[idx] = checked((byte)short.Parse(iNum.ToString("X4").Substring(checked((short)unchecked(2 * idx)), 2), NumberStyles.HexNumber));
                idx = checked((short)unchecked(idx + 1));
            }
            while (idx <= 1);
            return result;
        }

        /// <summary>
        /// Builds a two's complement 16-bit value from two bytes. For example, 0xFF, 0xFE gives
        /// 32766 | 0x8000 = 65534, and 65534 - 65536 = -2.
        /// </summary>
        public static short HiLoByte2Int16(byte bHi, byte bLo)
        {
            short result;
            // The top bit of the high byte is the sign bit of the result.
            if ((bHi & 0x80) == 128)
            {
                // Masking off the sign bit keeps the product at most 0x7F * 256 = 32512, so adding
                // bLo stays within short.
                result = checked((short)((bHi & 0x7f) * 256));
                result = checked((short)unchecked(result + bLo));
                // The OR restores the sign bit as an int from 32768 to 65535, and subtracting
                // 65536 maps that onto -32768 through -1.
                result = checked((short)(0 - (65536 - (result | 0x8000))));
            }
            else
                result = checked((short)(bHi * 256 + bLo));
            return result;
        }

        /// <summary>
        /// Same ordering as the 16-bit version: 0x12345678 gives {0x12, 0x34, 0x56, 0x78}.
        /// </summary>
        public static byte[] Int32LittleEndia4byte(int lNum)
        {
            byte[] result = new byte[4];
            short idx = 0;
            do
            {
                // X8 gives the 32-bit two's complement text for negatives, so each of the four
                // slices fits in a byte; 5 gives {0, 0, 0, 5}.
                result[idx] = checked((byte)int.Parse(lNum.ToString("X8").Substring(checked((short)unchecked(2 * idx)), 2), NumberStyles.HexNumber));
                idx = checked((short)unchecked(idx + 1));
            }
            while (idx <= 3);
            return result;
        }

        public static string Byte2Hex(byte aByte)
        {
            // Always two uppercase digits: 10 gives "0A".
            return aByte.ToString("X2");
        }

        /// <summary>
        /// Left-pads to 4 hex digits, so 0xAB gives "00AB". If bit 0x8000 is set, no padding is
        /// added. Negative ints give 8 digits, such as -1 giving "FFFFFFFF", and values of 65536
        /// and above give more than 4.
        /// </summary>
        public static string Int2Full4Hex(int iNum)
        {
            string result;
            // The bit test runs before the range tests. Conversion.Hex adds no leading zeros of
            // its own, so the branches supply the padding.
            if ((iNum & 0x8000) != 0)
                result = Conversion.Hex(iNum);
            else if (iNum < 16)
                result = "000" + Conversion.Hex(iNum);
            else if (iNum < 256)
                result = "00" + Conversion.Hex(iNum);
            else if (iNum < 4096)
                result = "0" + Conversion.Hex(iNum);
            else
                result = Conversion.Hex(iNum);
            return result;
        }
        /// <summary>
        /// Converts pairs of hex digits. An odd trailing digit is dropped, so "1A2" gives {0x1A}.
        /// An empty string gives an empty array. The short index limits the output to 32767 bytes.
        /// </summary>
        public static byte[] HexStr2ByteStream(string Str)
        {
            // The size is Len(Str) / 2 in integer division, so "1A2" gives one byte; Strings.Len
            // returns 0 for null, which gives an empty array.
            byte[] result = new byte[checked(Strings.Len(Str) / 2 - 1 + 1)];
            short i = 0;
            // UBound of an empty array is -1, which skips the loop below.
            short boundary = checked((short)Information.UBound(result, 1));
            if (i <= boundary)
            {
                do
                {
                    // Mid is 1-based, so byte i comes from characters 2i+1 and 2i+2, and Val reads
                    // the "&H" text as hexadecimal: "1A" gives 26.
                    result[i] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(Str, checked(2 * i + 1), 2))));
                    i = checked((short)unchecked(i + 1));
                }
                while (i <= boundary);
            }
            return result;
        }

        /// <summary>
        /// Two uppercase hex digits per byte. An empty array gives "".
        /// </summary>
        public static string ByteStream2HexStr(byte[] Bs)
        {
            string result = "";
            // Both bounds are cast to short, so an array with more than 32768 elements throws
            // OverflowException. An empty array has UBound -1 and skips the loop.
            short i = checked((short)Information.LBound(Bs, 1));
            short boundary = checked((short)Information.UBound(Bs, 1));
            if (i <= boundary)
            {
                do
                {
                    result += xTools.Byte2Hex(Bs[i]);
                    i = checked((short)unchecked(i + 1));
                }
                while (i <= boundary);
            }
            return result;
        }

        /// <summary>
        /// Fills Bs right-aligned to its current length. Odd-length text gets a leading "0". Short
        /// text is left-padded with zeros, and long text keeps only its rightmost digits. For a
        /// 2-byte Bs, "ABC" becomes {0x0A, 0xBC} and "123456" becomes {0x34, 0x56}.
        /// </summary>
        public void HexText2Bs(string HexText, byte[] Bs)
        {
            // length is the element count of Bs, and the text must supply two digits for each
            // element.
            int length = checked(Information.UBound(Bs, 1) - Information.LBound(Bs, 1) + 1);
            int textLength = Strings.Len(HexText);
            string str = "";
            // A leading zero on odd-length text keeps every digit pair aligned with a byte.
            if (textLength % 2 != 0)
            {
                HexText = "0" + HexText;
                textLength = Strings.Len(HexText);
            }
            short idx;
            // The three branches handle exact, short and long text. In the long case Mid starts at
            // textLength - length * 2 + 1, so for 2 bytes "123456" is read from position 3.
            if (textLength == checked(length * 2))
                str = HexText;
            else if (textLength < checked(length * 2))
            {
                str = "";
                // Builds length * 2 zeros, and MidStmtStr then overwrites the tail from position
                // length * 2 - textLength + 1. For 2 bytes and "AB" that position is 3, giving
                // "00AB".
                short lastDigit = checked((short)(length * 2 - 1));
                idx = 0;
                while (idx <= lastDigit)
                {
                    str += "0";
                    idx = checked((short)(idx + 1));
                }
                StringType.MidStmtStr(ref str, checked(length * 2 - textLength + 1), 2147483647, HexText);
            }
            else
                str = Strings.Mid(HexText, checked(textLength - length * 2 + 1), checked(length * 2));
            short lastByte = checked((short)(length - 1));
            idx = 0;
            while (idx <= lastByte)
            {
                // Bs is written in place and nothing is returned, so the caller sees the result in
                // its own array; an empty Bs receives nothing.
                Bs[idx] = checked((byte)System.Math.Round(Conversion.Val("&H" + Strings.Mid(str, 2 * idx + 1, 2))));
                idx = checked((short)(idx + 1));
            }
        }

        /// <summary>
        /// Packed BCD with input clamped to 99: 45 gives 0x45 and 150 gives 0x99.
        /// </summary>
        public static byte ToBcdByte(byte bin)
        {
            if (bin > 99)
                bin = 99;
            // The remainder becomes the low nibble and the tens digit the high nibble: 45 gives 5
            // + 4 * 16 = 69, which is 0x45.
            return checked((byte)unchecked(bin % 10 + bin / 10 * 16));
        }

        /// <summary>
        /// Encodes each character as one byte when its ANSI code fits in 0 to 255, or otherwise as
        /// two bytes, high then low. The array grows by one element per character, so an empty
        /// string returns null.
        /// </summary>
        public static byte[] UnicodeStr2ToBs(string theStr)
        {
            byte[] result = null;
            // Each row pairs a character code in column 0 with the replacement code written for it
            // from column 1. The table is searched only for characters whose ANSI conversion gave
            // a question mark.
            int[,] antiUnicode = new int[,]
            {
                {
                    1040,
                    42913
                },
                {
                    1041,
                    42914
                },
                {
                    1042,
                    42915
                },
                {
                    1043,
                    42916
                },
                {
                    1044,
                    42917
                },
                {
                    1045,
                    42918
                },
                {
                    1025,
                    42919
                },
                {
                    1046,
                    42920
                },
                {
                    1047,
                    42921
                },
                {
                    1048,
                    42922
                },
                {
                    1049,
                    42923
                },
                {
                    1050,
                    42924
                },
                {
                    1051,
                    42925
                },
                {
                    1052,
                    42926
                },
                {
                    1053,
                    42927
                },
                {
                    1054,
                    42928
                },
                {
                    1055,
                    42929
                },
                {
                    1056,
                    42930
                },
                {
                    1057,
                    42931
                },
                {
                    1058,
                    42932
                },
                {
                    1059,
                    42933
                },
                {
                    1060,
                    42934
                },
                {
                    1061,
                    42935
                },
                {
                    1062,
                    42936
                },
                {
                    1063,
                    42937
                },
                {
                    1064,
                    42938
                },
                {
                    1065,
                    42939
                },
                {
                    1066,
                    42940
                },
                {
                    1067,
                    42941
                },
                {
                    1068,
                    42942
                },
                {
                    1069,
                    42943
                },
                {
                    1070,
                    42944
                },
                {
                    1071,
                    42945
                },
                {
                    1072,
                    42961
                },
                {
                    1073,
                    42962
                },
                {
                    1074,
                    42963
                },
                {
                    1075,
                    42964
                },
                {
                    1076,
                    42965
                },
                {
                    1077,
                    42966
                },
                {
                    1105,
                    42967
                },
                {
                    1078,
                    42968
                },
                {
                    1079,
                    42969
                },
                {
                    1080,
                    42970
                },
                {
                    1081,
                    42971
                },
                {
                    1082,
                    42972
                },
                {
                    1083,
                    42973
                },
                {
                    1084,
                    42974
                },
                {
                    1085,
                    42975
                },
                {
                    1086,
                    42976
                },
                {
                    1087,
                    42977
                },
                {
                    1088,
                    42978
                },
                {
                    1089,
                    42979
                },
                {
                    1090,
                    42980
                },
                {
                    1091,
                    42981
                },
                {
                    1092,
                    42982
                },
                {
                    1093,
                    42983
                },
                {
                    1094,
                    42984
                },
                {
                    1095,
                    42985
                },
                {
                    1096,
                    42986
                },
                {
                    1097,
                    42987
                },
                {
                    1098,
                    42988
                },
                {
                    1099,
                    42989
                },
                {
                    1100,
                    42990
                },
                {
                    1101,
                    42991
                },
                {
                    1102,
                    42992
                },
                {
                    1103,
                    42993
                }
            };
            // Same layout as antiUnicode, and searched before it.
            int[,] AntiDos = new int[,]
            {
                {
                    1199,
                    42995
                },
                {
                    1198,
                    42947
                },
                {
                    1257,
                    42994
                },
                {
                    1256,
                    42946
                },
                {
                    8366,
                    42996
                },
                {
                    8470,
                    41453
                }
            };
            // j is the index of the next byte to write into result, while i walks the characters.
            int j = 0;
            int boundary = checked(theStr.Length - 1);
            int i = 0;
            if (i <= boundary)
            {
                do
                {
                    // Strings.Asc gives the character's code in the system ANSI code page, which
                    // can fall outside 0 to 255; unicole is its UTF-16 code.
                    int ansi = Strings.Asc(Strings.Mid(theStr, i + 1, 1)[0]);
                    int unicole = Strings.Mid(theStr, i + 1, 1)[0];
                    // result grows by one byte for every character before the branch, and
                    // Utils.CopyArray carries the existing bytes into the larger array.
                    if (j == 0)
                        result = new byte[1];
                    else
                        result = (byte[])Utils.CopyArray(result, new byte[checked(Information.UBound(result, 1) + 1 + 1)]);
                    // A code outside 0 to 255 is written as its two low-order bytes. For a
                    // negative code the X8 text is two's complement, so those bytes are still its
                    // low 16 bits.
                    if (ansi > 255 | ansi < 0)
                    {
                        result = (byte[])Utils.CopyArray(result, new byte[checked(Information.UBound(result, 1) + 1 + 1)]);
                        // Offsets 4 and 6 in the 8-digit hex are the two low-order bytes of the
                        // code.
                        result[j] = byte.Parse(ansi.ToString("X8").Substring(4, 2), NumberStyles.HexNumber);
                        j = checked(j + 1);
                        result[j] = byte.Parse(ansi.ToString("X8").Substring(6, 2), NumberStyles.HexNumber);
                    }
                    else if (ansi == 63 & unicole != 63)
                    {
                        // A result of 63 with a UTF-16 code other than 63 means the conversion
                        // substituted a question mark, so the tables are searched instead. A real
                        // question mark takes the single-byte branch.
                        bool flag = false;
                        int length = checked(AntiDos.GetLength(0) - 1);
                        int index = 0;
                        if (index <= length)
                        {
                            do
                            {
                                if (AntiDos[index, 0] == unicole)
                                {
                                    unicole = AntiDos[index, 1];
                                    flag = true;
                                    break;
                                }
                                index = checked(index + 1);
                            }
                            while (index <= length);
                        }
                        // AntiDos is checked first, so an entry there wins over the same character
                        // in antiUnicode.
                        if (!flag)
                        {
                            index = 0;
                            length = checked(antiUnicode.GetLength(0) - 1);
                            if (index <= length)
                            {
                                do
                                {
                                    if (antiUnicode[index, 0] == unicole)
                                    {
                                        unicole = antiUnicode[index, 1];
                                        flag = true;
                                        break;
                                    }
                                    index = checked(index + 1);
                                }
                                while (index <= length);
                            }
                        }
                        // The table result, or the unchanged UTF-16 code when no row matched, goes
                        // through Unicode_LaoToGb2312. Table replacements match neither its table
                        // nor its range, so they pass through unchanged.
                        unicole = xTools.Unicode_LaoToGb2312(unicole);
                        // The second growth makes room for the pair. For 43680 the X8 text
                        // "0000AAA0" gives 0xAA and then 0xA0.
                        result = (byte[])Utils.CopyArray(result, new byte[checked(Information.UBound(result, 1) + 1 + 1)]);
                        result[j] = byte.Parse(unicole.ToString("X8").Substring(4, 2), NumberStyles.HexNumber);
                        j = checked(j + 1);
                        result[j] = byte.Parse(unicole.ToString("X8").Substring(6, 2), NumberStyles.HexNumber);
                    }
                    else
                        result[j] = checked((byte)ansi);
                    // j moves past the last byte written, whether one or two bytes went in.
                    j = checked(j + 1);
                    i = checked(i + 1);
                }
                while (i <= boundary);
            }
            return result;
        }
        /// <summary>
        /// Characters found in no table are passed through unchanged. For example, 3712 becomes
        /// 3712 + 39968 = 43680.
        /// </summary>
        private static int Unicode_LaoToGb2312(int theUnicode)
        {
            // This single row is checked before the range rule, so 8365 becomes 43774.
            int[,] Lao = new int[,]
            {
                {
                    8365,
                    43774
                }
            };
            int theBigfiveasCode = theUnicode;
            bool bOK = false;
            int index;
            int length = checked(Lao.GetLength(0) - 1);
            index = 0;
            while (index <= length)
            {
                if (Lao[index, 0] == theUnicode)
                {
                    theBigfiveasCode = Lao[index, 1];
                    bOK = true;
                    break;
                }
                index = checked(index + 1);
            }
            // The range shift applies only when the table did not match. Codes from 3712 through
            // 3807 move up by 39968, and all others are returned as given.
            if (!bOK && theUnicode >= 3712 && theUnicode <= 3807)
                theBigfiveasCode = checked(theUnicode + 39968);
            return theBigfiveasCode;
        }

        /// <summary>
        /// Reads up to the first zero byte. Bytes below 128 are single characters, as is a last
        /// non-zero byte; any other byte starts a two-byte pair combined as high * 256 + low.
        /// </summary>
        public static string Unicode_BsToString(ref byte[] bs)
        {
            string returnstr = "";
            int i = 0;
            while (i < bs.Length)
            {
                // A zero byte ends the string even if more bytes follow it.
                if (bs[i] == 0)
                    break;
                // A byte is read alone when it is below 128, is the last byte, or is followed by
                // zero; otherwise it leads a pair.
                if (bs[i] < 128 || checked(i + 1) >= bs.Length || bs[checked(i + 1)] == 0)
                {
                    returnstr += Strings.Chr(bs[i]).ToString();
                    i = checked(i + 1);
                }
                else
                {
                    // The pair is combined in a long before the checked cast. {0xB0, 0xA1, 0x41,
                    // 0} gives Chr(45217) and then "A", stopping at the zero.
                    returnstr += Strings.Chr(checked((int)unchecked(bs[i] * 256L + bs[checked(i + 1)]))).ToString();
                    i = checked(i + 2);
                }
            }
            return returnstr;
        }

        /// <summary>
        /// Strips trailing NUL and space characters only. An empty or all-blank string gives "".
        /// </summary>
        public static string DBCS_CutSpace2End(string s)
        {
            int len = s.Length;
            int boundary = checked(len - 1);
            int i = 0;
            string retstr = "";
            if (i <= boundary)
            {
                do
                {
                    // Walks back from the last character, with i counting the blanks already
                    // skipped. For "AB \0" two blanks are skipped, and Substring(0, 2) gives "AB".
                    string tmp = s.Substring(checked(len - i - 1), 1);
                    // CompareString with textCompare false is a binary comparison, so only an
                    // exact NUL or space counts as blank.
                    if (Operators.CompareString(tmp, "\0", false) == 0 | Operators.CompareString(tmp, " ", false) == 0)
                        i = checked(i + 1);
                    else
                    {
                        retstr = s.Substring(0, checked(len - i));
                        break;
                    }
                }
                while (i <= boundary);
            }
            return retstr;
        }

        /// <summary>
        /// Twips to millimetres at 1440 twips per inch, so 1440 gives 25.4.
        /// </summary>
        public static double Ti2Mm(double Ti)
        {
            return Ti / 1440.0 * 25.4;
        }

        public static double Mm2Ti(double Mm)
        {
            // Inverse of Ti2Mm: 25.4 gives 1440.
            return Mm * 1440.0 / 25.4;
        }

        /// <summary>
        /// Millimetres to dots at 96 per inch, so 25.4 gives 96.
        /// </summary>
        public static double Mm2Dot(double Mm)
        {
            return Mm * 96.0 / 25.4;
        }

        public static double Dot2Mm(double Dots)
        {
            // Inverse of Mm2Dot: 96 gives 25.4.
            return Dots * (25.4 / 96.0);
        }
    }
}
