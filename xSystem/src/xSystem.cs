/*
 * Computes MD5 digests of files and byte arrays, and builds on them a scrambled form: the digest
 * bytes are XOR-mixed with a seed and followed by eight chained CRC-16 values. WfMd5Checker uses
 * that form to write a companion ".crc.wfcard" record next to each ".in.wfcard" card file, and
 * later to recompute the record and compare it with the stored one. Every public routine reports
 * failure through a MessageBox plus an integer code or an empty string rather than by throwing.
 * Generation and checking must use the same seed (1 in every caller here) and the same naming
 * rule, or no card will verify. The file also wraps INI reads and writes, and converts between
 * yyyyMMdd dates and 16-bit Modified Julian Dates.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Scripting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace xSystem
{
    /// <summary>
    /// Plain MD5 over a whole file, plus a routine that writes reference digests and computed ones
    /// to a text file for side-by-side comparison.
    /// </summary>
    public class Md5Hasher
    {

        #region "COMPUTE-HASH"

        ///<summary>
        ///  取文件的MD5值。
        ///    用法：
        ///          int SB = 0;
        ///          SB = xSystem.Md5Hasher.ComputeHashFromFile(fileName, ref Md5Return);
        ///          if (SB == 0) MessageBox.Show(Md5Return);
        ///</summary>
        ///<param name="fileName"></param>
        ///<param name="Md5Return"></param>
        ///<returns>  成功:0  失败:不等于0</returns>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static int ComputeHashFromFile(string fileName, ref string Md5Return)
        {
            // Result code: 0 success, 2 the file could not be opened or read, 3 any other
            // exception (including a null name, which fails at Trim), 4 empty or blank name.
            int SB;
            try
            {
                // Surrounding spaces are removed before the empty check, so a name of only spaces
                // counts as empty and returns 4.
                fileName = fileName.Trim();
                if (fileName != "")
                {
                    byte[] fileBytestream;
                    int iFile;
                    try
                    {
                        // The whole file is read into memory in one piece; a length above
                        // int.MaxValue makes the checked cast throw, which lands in the catch
                        // below and returns 2.
                        iFile = FileSystem.FreeFile();
                        FileSystem.FileOpen(iFile, fileName, OpenMode.Binary, OpenAccess.Read, OpenShare.Shared, -1);
                        int fileLength = checked((int)FileSystem.FileLen(fileName));
                        fileBytestream = new byte[fileLength];
                        // FileGet takes the array as Array by reference, so the byte[] travels
                        // through this variable and is cast back after the read; record number -1
                        // reads from the current position, the start of the freshly opened file.
                        Array buffer = fileBytestream;
                        FileSystem.FileGet(iFile, ref buffer, -1L, false, false);
                        fileBytestream = (byte[])buffer;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("GetBytestreamFromFile 出错:\r\n" + ex.ToString());
                        return 2;
                    }
                    FileSystem.FileClose(new int[] { iFile });
                    MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
                    byte[] valueString = md5Provider.ComputeHash(fileBytestream);
                    // This hex text is what the scrambling code parses back and what the card
                    // records are built from, so its format is shared by generation and checking.
                    Md5Return = xTools.ByteStream2HexStr(valueString);
                    SB = 0;
                }
                else
                {
                    SB = 4;
                    MessageBox.Show("文件名为空", "GetMd5FromFile", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                SB = 3;
                MessageBox.Show("ComputeHashFromFile 异常.\r\n" + ex.ToString(), "ComputeHashFromFile", MessageBoxButtons.OK);
            }
            return SB;
        }

        #endregion

        #region "TEST CASE"

        ///<summary>
        /// 标准md5的测试用例。
        /// </summary>
        /// <returns></returns>
        public static string TestCaseShow()
        {
            // Both accumulators start empty so the return value is defined even if the file cannot
            // be opened; whatever was built before an exception is still returned.
            string expectMd5Value, expectMd5Value_File;
            expectMd5Value = "";
            expectMd5Value_File = "";

            try
            {

                string debugFile = "MD5_TestCase.txt";
                FileSystemObject fso = new FileSystemObject();
                TextStream ts;
                // Opens MD5_TestCase.txt relative to the current directory, creating it if missing
                // and overwriting it, in non-Unicode mode (TristateFalse).
                ts = fso.OpenTextFile(debugFile, IOMode.ForWriting, true, Tristate.TristateFalse);

                // Fixed reference lines; they are only written out and returned, never compared
                // with the computed values below.
                expectMd5Value += "md5(\"\") = d41d8cd98f00b204e9800998ecf8427e" + "\r\n";
                expectMd5Value += "MD5(\"a\") = 0cc175b9c0f1b6a831c399e269772661" + "\r\n";
                expectMd5Value += "MD5(\"abc\") = 900150983cd24fb0d6963f7d28e17f72" + "\r\n";
                expectMd5Value += "MD5(\"message digest\") = f96b697d7cb7938d525a2f31aaf161d0" + "\r\n";
                expectMd5Value += "md5(\"abcdefghijklmnopqrstuvwxyz\") = c3fcd3d76192e4007dfb496cca67e13b" + "\r\n";
                expectMd5Value += "md5(\"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz\") = f29939a25efabaef3b87e2cbfe641315" + "\r\n";
                ts.WriteLine(expectMd5Value);

                string str;
                str = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
                expectMd5Value_File += ".NET System.Security.Cryptography类计算结果：\r\n";
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] valueData;
                // Digests here are taken over the bytes produced by xTools.UnicodeStr2ToBs, so
                // they agree with the reference lines only if that conversion yields the same
                // bytes as the plain strings.
                valueData = md5.ComputeHash(xTools.UnicodeStr2ToBs(str));
                expectMd5Value_File += str + "\r\n";
                expectMd5Value_File += "     MD5: 0x" + xTools.ByteStream2HexStr(valueData) + "\r\n";

                str = "abcdefghijklmnopqrstuvwxyz";
                valueData = md5.ComputeHash(xTools.UnicodeStr2ToBs(str));
                expectMd5Value_File += str + "\r\n";
                expectMd5Value_File += "     MD5: 0x" + xTools.ByteStream2HexStr(valueData) + "\r\n";

                str = "abc";
                valueData = md5.ComputeHash(xTools.UnicodeStr2ToBs(str));
                expectMd5Value_File += str + "\r\n";
                expectMd5Value_File += "     MD5: 0x" + xTools.ByteStream2HexStr(valueData) + "\r\n";

                ts.WriteLine(expectMd5Value_File);
                ts.Close();

                MessageBox.Show("结果保存于: " + debugFile + " 文件中.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("TestCaseShow 异常.\r\n" + ex.ToString(), "TestCaseShow", MessageBoxButtons.OK);
            }
            return expectMd5Value + "\r\n" + expectMd5Value_File;
        }

        #endregion

    }

    #region "MD5 文件校验判断。"

    /// <summary>
    /// Produces and verifies scrambled MD5 records for card files: WFCARD_GenWfMD5File writes one,
    /// WFCARD_CheckInCardFileValid and wfMD5CheckFile recompute and compare it,
    /// WFCARD_GetWfMD5FromCardFile only reads it back.
    /// </summary>
    public class WfMd5Checker
    {
        /// <summary>
        /// Return codes of the public methods; callers compare against these numbers, so changing a
        /// value changes what callers see.
        /// </summary>
        private const int ResultSucceed = 0;
        private const int ResultUnknownError = 1;
        private const int ResultMd5FileNotExist = 3;
        private const int ResultMd5FileIncorrect = 4;
        private const int ResultFileOpenError = 5;
        private const int ResultCardFileNameError = 6;
        private const int ResultMd5FileDataError = 31;
        private const int ResultExtensionError = 100;

        /// <summary>
        /// A card file must end in InCardFileExt (compared case-insensitively); its record replaces
        /// that ending with CrcCardFileExt. InCardFileExtNoDot is what remains on the base name
        /// once the final ".wfcard" has been stripped.
        /// </summary>
        private const string InCardFileExt = ".in.wfcard";
        private const string InCardFileExtNoDot = ".in";
        private const string CrcCardFileExt = ".crc.wfcard";

        ///<summary>
        ///  取文件的md5值后加扰并追加8组CRC校验。
        ///</summary>
        ///<param name="bsIn">输入的md5数据</param>
        ///<param name="keySeedIndex">key的种子</param>
        ///<returns></returns>
        private static byte[] md5AppendWf(byte[] bsIn, byte keySeedIndex)
        {
            // One key byte per input position, so the input may be at most 16 bytes long, which an
            // MD5 digest is; a longer input would index past the table, throw, and be caught
            // below.
            byte[] keys = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] bsOut = null;
            try
            {
                // Works on a copy so the caller's digest array is left unchanged.
                bsOut = new byte[bsIn.Length];
                Array.Copy(bsIn, bsOut, bsIn.Length);
                int i;
                object num;
                for (i = 0; i <= (bsOut.Length - 1); i++)
                {
                    // Each byte is XORed with its own key byte and with the same seed byte.
                    bsOut[i] = (byte)(bsOut[i] ^ keys[i] ^ keySeedIndex);
                }
                // Eight rounds, i = 0 to 7. Each round computes CRC-16 over the whole buffer as it
                // stands, including CRCs appended in earlier rounds, so every value depends on all
                // earlier ones. The CRC is XORed with 7623 and with i + 100 (100 to 107) before
                // being appended as two bytes, so a 16-byte digest grows to 18, 20 and finally 32
                // bytes.
                i = 0;
                do
                {
                    num = Crc16.ComputeCrc16(ref bsOut, bsOut.Length);
                    num = Operators.XorObject(Operators.XorObject(num, 7623), i + 100);
                    Array.Resize(ref bsOut, bsOut.Length + 2);
                    // The two bytes are stored in the reverse of the order the helper returns
                    // them.
                    byte[] crcBytes = xTools.Int16ToLittleEndia2byte(Conversions.ToShort(num));
                    bsOut[bsOut.Length - 2] = crcBytes[1];
                    bsOut[bsOut.Length - 1] = crcBytes[0];
                    i++;
                } while (i <= 7);
            }
            catch (Exception ex)
            {
                // On an exception the partly built buffer, or null if the copy never happened, is
                // returned with no code, so callers cannot tell this case from success.
                MessageBox.Show(ex.ToString(), "md5AppendWf", MessageBoxButtons.OK);
            }
            return bsOut;
        }

        ///<summary>
        /// 取文件的md5值后加扰。
        /// 成功:0,失败 1,2...
        ///</summary>
        ///<param name="fileName"></param>
        ///<param name="Md5Return"></param>
        ///<param name="keySeedIndex"></param>
        ///<returns></returns>
        public static int ComputeHashFromFileScrambled8WF(string fileName, ref string Md5Return, byte keySeedIndex)
        {
            // Hasher codes 2, 3 and 4 pass through unchanged; an exception here also yields 2, the
            // same value as a read failure.
            int i;
            try
            {
                i = Md5Hasher.ComputeHashFromFile(fileName, ref Md5Return);
                if (i != 0) return i;
                byte[] xx;
                // The hex string is turned back into bytes so the scrambling works on the raw
                // digest, and the scrambled bytes are rendered as hex again.
                xx = xTools.HexStr2ByteStream(Md5Return);
                Md5Return = xTools.ByteStream2HexStr(md5AppendWf(xx, keySeedIndex));
                i = 0;
            }
            catch (Exception ex)
            {
                i = 2;
                MessageBox.Show(ex.ToString(), "ComputeHashFromFileScrambled8WF", MessageBoxButtons.OK);
            }
            return i;
        }

        ///<summary>
        /// 取数据的md5值后加扰。
        /// </summary>
        /// <param name="bsIn"></param>
        /// <param name="Md5Return"></param>
        /// <param name="keySeedIndex"></param>
        /// <returns></returns>
        public static int ComputeHashScrambled8WF(byte[] bsIn, ref string Md5Return, byte keySeedIndex)
        {
            // Starts at 1, but both paths below overwrite it: 0 on success, 2 on an exception.
            int AA;
            AA = 1;
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            try
            {
                // Same scrambling as the file version, but over the caller's bytes and with the
                // caller choosing the seed.
                byte[] valueData = md5.ComputeHash(bsIn);
                Md5Return = xTools.ByteStream2HexStr(md5AppendWf(valueData, keySeedIndex));
                AA = 0;
            }
            catch (Exception ex)
            {
                AA = 2;
                MessageBox.Show(ex.ToString(), "ComputeHashScrambled8WF", MessageBoxButtons.OK);
            }
            return AA;
        }

        ///<summary>
        /// 校验卡片文件是否有效。用MD5校验.
        /// 应在PC程序启动后立即调用。
        /// </summary>
        /// <param name="cardFile"></param>
        /// <returns></returns>
        public static int WFCARD_CheckInCardFileValid(string cardFile)
        {
            // Checks run in a fixed order and stop at the first failure: derived record name,
            // record exists, card can be hashed, record is 64 bytes, stored text equals recomputed
            // text.
            int CC = ResultSucceed;
            string cardFile_WfMd5File;
            string cardFile_MD5_Now = null;
            byte[] cardFile_MD5_Recd = null;

            FileSystemObject fso = new FileSystemObject();

            try
            {
                cardFile_WfMd5File = WFCARD_GetWfMD5FileFullName(cardFile);
                if (cardFile_WfMd5File == "")
                {
                    CC = ResultCardFileNameError;
                    return CC;
                }

                if (!fso.FileExists(cardFile_WfMd5File))
                {
                    CC = ResultMd5FileNotExist;
                    MessageBox.Show("crc文件：" + cardFile_WfMd5File + " 不存在。", "CheckInCardFileValid", MessageBoxButtons.OK);
                    return CC;
                }
                // Seed 1 must stay equal to the seed in WFCARD_GenWfMD5File, otherwise every valid
                // card fails the comparison.
                if (ComputeHashFromFileScrambled8WF(cardFile, ref cardFile_MD5_Now, 1) != 0)
                {
                    CC = ResultFileOpenError;
                    return CC;
                }

                // Any record whose size is not exactly 64 bytes is rejected before it is read.
                if (FileSystem.FileLen(cardFile_WfMd5File) != 64)
                {
                    CC = ResultMd5FileDataError;
                    MessageBox.Show("crc文件：" + cardFile_WfMd5File + " 格式不正确。", "CheckInCardFileValid", MessageBoxButtons.OK);
                    return CC;
                }
                // The stored bytes are turned back into text with Unicode_BsToString and compared
                // as text, so this conversion and UnicodeStr2ToBs used when writing must mirror
                // each other.
                File.GetBytestreamFromFile(ref cardFile_MD5_Recd, cardFile_WfMd5File);
                string cardFile_MD5_FromFile = xTools.Unicode_BsToString(ref cardFile_MD5_Recd);

                // The string comparison is ordinal, so any difference in character case between
                // the written and the recomputed text also counts as a mismatch.
                if (cardFile_MD5_Now != cardFile_MD5_FromFile)
                {
                    CC = ResultMd5FileIncorrect;
                    MessageBox.Show("卡片文件不正确或被修改过. 请和供应商联系。");
                    return CC;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "CheckInCardFileValid", MessageBoxButtons.OK);
                CC = ResultUnknownError;
            }

            return CC;
        }

        ///<summary>
        /// 从CARD文件取出WFMD5字符串哈希MD5的值。供外部界面显示这个值用。
        /// </summary>
        /// <param name="cardFile">卡片文件名</param>
        /// <returns></returns>
        public static string WFCARD_GetWfMD5FromCardFile(string cardFile)
        {
            // Returns "" for a bad card name, a missing record or a wrong size, and the text "1"
            // (ResultUnknownError) on an exception, so a non-empty result is not proof of a valid
            // value.
            byte[] cardFile_MD5_Recd = null;
            string cardFile_MD5_FromFile = "";

            string cardFile_WfMd5File;
            FileSystemObject fso = new FileSystemObject();

            try
            {
                // Only reads the stored value; the card itself is not hashed, so the result says
                // nothing about whether the card still matches.
                cardFile_WfMd5File = WFCARD_GetWfMD5FileFullName(cardFile);
                if (cardFile_WfMd5File == "")
                {
                    return cardFile_MD5_FromFile;
                }
                if (!fso.FileExists(cardFile_WfMd5File))
                {
                    MessageBox.Show("crc文件：" + cardFile_WfMd5File + " 不存在。", "CheckInCardFileValid", MessageBoxButtons.OK);
                    return cardFile_MD5_FromFile;
                }

                if (FileSystem.FileLen(cardFile_WfMd5File) != 64)
                {
                    MessageBox.Show("crc文件：" + cardFile_WfMd5File + " 格式不正确。", "CheckInCardFileValid", MessageBoxButtons.OK);
                    return cardFile_MD5_FromFile;
                }
                File.GetBytestreamFromFile(ref cardFile_MD5_Recd, cardFile_WfMd5File);
                cardFile_MD5_FromFile = xTools.Unicode_BsToString(ref cardFile_MD5_Recd);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "CheckInCardFileValid", MessageBoxButtons.OK);
                cardFile_MD5_FromFile = ResultUnknownError.ToString();
            }

            return cardFile_MD5_FromFile;
        }

        ///<summary>
        /// 卡片文件生成CRC校验文件。用MD5校验.
        /// </summary>
        /// <param name="cardFile"></param>
        /// <returns></returns>
        public static int WFCARD_GenWfMD5File(string cardFile)
        {
            // Writes the record the check methods expect: scrambled hash with seed 1, converted to
            // bytes by UnicodeStr2ToBs, written to the derived ".crc.wfcard" path.
            int CC = ResultSucceed;
            string cardFile_WfMd5File, cardFile_MD5_Now = null;

            try
            {
                cardFile_WfMd5File = WFCARD_GetWfMD5FileFullName(cardFile);
                if (cardFile_WfMd5File == "")
                {
                    CC = ResultCardFileNameError;
                    return CC;
                }
                if (ComputeHashFromFileScrambled8WF(cardFile, ref cardFile_MD5_Now, 1) != 0)
                {
                    CC = ResultFileOpenError;
                    return CC;
                }

                byte[] bs;
                bs = xTools.UnicodeStr2ToBs(cardFile_MD5_Now);
                File.WriteBytestreamToFile(ref bs, cardFile_WfMd5File, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "CheckInCardFileValid", MessageBoxButtons.OK);
                CC = ResultUnknownError;
            }

            return CC;
        }

        ///<summary>
        /// 生成CRC文件的文件名.
        /// </summary>
        /// <param name="cardFile"></param>
        /// <returns></returns>
        public static string WFCARD_GetWfMD5FileFullName(string cardFile)
        {
            // Returns "" on any failure, which every caller tests for.
            string WfMD5FileFullName = "";
            string fileParent;
            string fileHeadPath;
            string fileHead;
            FileSystemObject fso = new FileSystemObject();

            try
            {
                // Example: "D:\cards\abc.in.wfcard" gives parent "D:\cards", to which a backslash
                // is added. A bare name with no folder gives an empty parent, the Substring
                // throws, and the method returns "".
                fileParent = fso.GetParentFolderName(cardFile);
                if (fileParent.Substring(fileParent.Length - 1, 1) != "\\") fileParent += "\\";

                // Takes the last 11 characters, upper-cased, and compares them with ".IN.WFCARD";
                // a path shorter than that throws and also yields "".
                string cardFileExt = cardFile.Substring(cardFile.Length - InCardFileExt.Length, InCardFileExt.Length).ToUpper();
                if (cardFileExt != InCardFileExt.ToUpper())
                {
                    MessageBox.Show("文件格式不正确：" + cardFile + "  。", "WFCARD_GetWfMD5FileFullName", MessageBoxButtons.OK);
                    return WfMD5FileFullName;
                }
                // GetBaseName drops only the last extension, giving "abc.in"; cutting three more
                // characters leaves "abc", so the result is "D:\cards\abc.crc.wfcard".
                fileHeadPath = fso.GetBaseName(cardFile);
                fileHeadPath = fileHeadPath.Substring(0, fileHeadPath.Length - InCardFileExtNoDot.Length);
                fileHead = fileParent + fileHeadPath + CrcCardFileExt;
                WfMD5FileFullName = fileHead;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "WFCARD_GetWfMD5FileFullName", MessageBoxButtons.OK);
            }
            return WfMD5FileFullName;
        }

        ///<summary>
        /// 用文件-wfMD5文件进行校验
        /// </summary>
        /// <param name="cardFile"></param>
        /// <param name="wfmd5file"></param>
        /// <returns></returns>
        public static int wfMD5CheckFile(string cardFile, string wfmd5file)
        {
            // Same checks and codes as WFCARD_CheckInCardFileValid, but the record path comes from
            // the caller instead of being derived, so the card needs no particular extension.
            int wfMD5CheckFile_R = ResultSucceed;
            string cardFile_WfMd5File = wfmd5file;
            string cardFile_MD5_Now = null;
            byte[] cardFile_MD5_Recd = null;

            FileSystemObject fso = new FileSystemObject();

            try
            {
                if (!fso.FileExists(cardFile_WfMd5File))
                {
                    wfMD5CheckFile_R = ResultMd5FileNotExist;
                    MessageBox.Show("crc文件：" + cardFile_WfMd5File + " 不存在。", "WFCARD_CheckEcasInCardFileValid", MessageBoxButtons.OK);
                    return wfMD5CheckFile_R;
                }
                if (ComputeHashFromFileScrambled8WF(cardFile, ref cardFile_MD5_Now, 1) != 0)
                {
                    wfMD5CheckFile_R = ResultFileOpenError;
                    return wfMD5CheckFile_R;
                }

                if (FileSystem.FileLen(cardFile_WfMd5File) != 64)
                {
                    wfMD5CheckFile_R = ResultMd5FileDataError;
                    MessageBox.Show("crc文件：" + cardFile_WfMd5File + " 格式不正确。", "WFCARD_CheckEcasInCardFileValid", MessageBoxButtons.OK);
                    return wfMD5CheckFile_R;
                }
                File.GetBytestreamFromFile(ref cardFile_MD5_Recd, cardFile_WfMd5File);
                string cardFile_MD5_FromFile = xTools.Unicode_BsToString(ref cardFile_MD5_Recd);

                if (cardFile_MD5_Now != cardFile_MD5_FromFile)
                {
                    wfMD5CheckFile_R = ResultMd5FileIncorrect;
                    MessageBox.Show("文件不正确或被修改过. 请和供应商联系。", "WFCARD_CheckEcasInCardFileValid", MessageBoxButtons.OK);
                    return wfMD5CheckFile_R;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "CheckInCardFileValid", MessageBoxButtons.OK);
                wfMD5CheckFile_R = ResultUnknownError;
            }

            return wfMD5CheckFile_R;
        }
    }

    #endregion

    #region "INI"

    public class IniFile
    {
        /// <summary>
        /// Returns defaultValue without calling the reader when the INI file does not exist.
        /// </summary>
        public static string GetString(string iniFileName, string appName, string secName, string defaultValue)
        {
            string result = defaultValue;
            if (System.IO.File.Exists(iniFileName))
            {
                // The buffer holds 4000 spaces while 2000 is passed as its size, so the reader
                // fills at most the first part and the rest stays spaces.
                string buffer = Strings.Space(4000);
                int len = common.GetPrivateProfileString(ref appName, ref secName, ref defaultValue, ref buffer, 2000, ref iniFileName);
                if (len > 0)
                {
                    // Trimming removes the padding spaces, and the last remaining character is
                    // then dropped as well, leaving the value text.
                    string trimmed = Strings.Trim(buffer);
                    result = Strings.Left(trimmed, trimmed.Length - 1);
                }
            }
            return result;
        }

        public static int GetInteger(string iniFileName, string appName, string secName, long defaultValue)
        {
            // Same read as GetString, with a 200-space buffer and size 100; the default is passed
            // as text.
            string result = defaultValue.ToString();
            if (System.IO.File.Exists(iniFileName))
            {
                string buffer = Strings.Space(200);
                string defaultText = defaultValue.ToString();
                int len = common.GetPrivateProfileString(ref appName, ref secName, ref defaultText, ref buffer, 100, ref iniFileName);
                if (len > 0)
                {
                    string trimmed = Strings.Trim(buffer);
                    result = Strings.Left(trimmed, trimmed.Length - 1);
                }
            }
            // An empty value yields 0 after a message; text that is not a number makes
            // Conversions.ToInteger throw to the caller, as does a default outside int range when
            // the file is missing.
            if (result == "")
            {
                MessageBox.Show("INI中的数据长度为0");
                return 0;
            }
            return Conversions.ToInteger(result);
        }

        public static object Write(string iniFileName, string appName, string secName, string value)
        {
            // Writes value under appName and secName through common.WritePrivateProfileString; the
            // method always returns null.
            common.WritePrivateProfileString(ref appName, ref secName, ref value, ref iniFileName);
            return null;
        }
    }

    /// <summary>
    /// Adds nothing to IniFile; the inherited static methods are reachable through this name as
    /// well.
    /// </summary>
    public class XcIni : IniFile
    {
    }

    #endregion
}


#region "EPGMJD class"

namespace xSystem
{
    /// <summary>
    /// Converts between yyyyMMdd strings and Modified Julian Dates packed into 16 bits, and derives
    /// weekday, week year and week number from such a value.
    /// </summary>
    public class ModifiedJulianDate
    {
        ///<summary>
        /// 把mjd格式转换成epg时间格式yyyyMMDD.
        ///</summary>
        ///<param name="mjd1">2字节的mjd日期</param>
        ///<returns></returns>
        public static string Mjd2YyyyMMDD(short mjd1)
        {
            int y1, m1, year1;
            byte k;
            // Rendering the short as hex and parsing that as an int reads its 16 bits as unsigned:
            // a stored -20318 (0xB0A2) becomes 45218, so dates whose MJD exceeds 32767 still
            // decode.
            int Mjd1 = int.Parse(mjd1.ToString("X"), System.Globalization.NumberStyles.HexNumber);

            // Worked example for 45218: y1 = Fix(30139.8 / 365.25) = 82, m1 = Fix((45218 - 14956.1
            // - 29950) / 30.6001) = 10, day = 45218 - 14956 - 29950 - 306 = 6; m1 is not 14 or 15,
            // so the result is "19820906".
            y1 = checked((int)Math.Round(Conversion.Fix((Mjd1 - 15078.2) / 365.25)));
            m1 = checked((int)Math.Round(Conversion.Fix((Mjd1 - 14956.1 - Conversion.Fix(y1 * 365.25)) / 30.6001)));
            int day = checked((int)Math.Round(Mjd1 - 14956 - Conversion.Fix(y1 * 365.25) - Conversion.Fix(m1 * 30.6001)));
            // An m1 of 14 or 15 means January or February of the following year, so one is added
            // to the year and 12 taken off the month.
            if (m1 == 14 | m1 == 15) k = 1; else k = 0;
            year1 = y1 + k;
            int month = m1 - 1 - k * 12;

            // The year is counted from 1900; "d4" and "d2" give fixed-width text.
            return (year1 + 1900).ToString("d4") + month.ToString("d2") + day.ToString("d2");
        }

        /// <summary>
        /// 把epg时间格式yyyyMMDD转换成mjd格式的两字节数值.
        /// 公式 :  MJD = 14956 + D + IntegerPart((Y - K) * 365.25) + IntegerPart((M + 1 + K * 12) * 30.6001)
        /// </summary>
        /// <param name="yyyyMMDD"></param>
        /// <returns>出错时返回0</returns>
        public static short YyyyMMDD2Mjd(string yyyyMMDD)
        {
            // Returns 0 on any failure, such as a string shorter than eight characters,
            // non-numeric parts, or an MJD that does not fit in 16 bits.
            int year, month, day;
            byte k;
            short mjd1 = 0;
            int mjd = 0;
            try
            {
                year = checked((short)(short.Parse(yyyyMMDD.Substring(0, 4)) - 1900));
                month = short.Parse(yyyyMMDD.Substring(4, 2));
                day = short.Parse(yyyyMMDD.Substring(6, 2));

                // January and February are counted as months 13 and 14 of the previous year, which
                // k applies in both terms.
                if (month == 1 | month == 2) k = 1; else k = 0;

                // Example "19820906": year 82, month 9, day 6, k 0, so 14956 + 6 + Fix(82 ×
                // 365.25) + Fix(10 × 30.6001) = 14956 + 6 + 29950 + 306 = 45218.
                mjd = checked((int)Math.Round(14956 + day + Conversion.Fix((year - k) * 365.25) + Conversion.Fix((month + 1 + k * 12) * 30.6001)));
                // Formatting as hex and parsing back into a short keeps all 16 bits: 45218
                // (0xB0A2) is stored as -20318, and values above 0xFFFF throw and leave 0.
                mjd1 = short.Parse(mjd.ToString("X"), System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("YyyyMMDD2Mjd\u3000Exception>>> MJD=" + mjd.ToString() + "  yyyyMMDD=" + yyyyMMDD + "  EX:" + ex.ToString());
            }
            return mjd1;
        }

        //
        //函数名：GetWeekYearFrMjd
        //输入：MJD计算得到的整数值
        //输出：返回EPG内部表示方式的周年，低12bits有效
        //
        private static short GetWeekYearFrMjd(short mjd)
        {
            // Example for MJD 45218: week count 4315, so year = Fix(4315 × 28 / 1461 - 0.0079) =
            // Fix(82.69) = 82.
            int i = GetWFrMjd(mjd);
            int year;
            year = checked((int)Math.Round(Conversion.Fix(i * 28 / 1461d - 0.0079)));
            return checked((short)year);
        }

        //
        //函数名：GetWeekNumberFrMjd
        //输入：MJD计算得到的整数值
        //输出：返回EPG内部表示方式的周数，低6bits有效
        //
        private static byte GetWeekNumberFrMjd(short mjd)
        {
            int i;
            int weekNumer;
            int year;

            i = GetWFrMjd(mjd);
            year = GetWeekYearFrMjd(mjd);
            // Week number is the week count minus the count at which that week year starts: for
            // MJD 45218, 4315 - Fix(82 × 1461 / 28 + 0.41) = 4315 - 4279 = 36.
            weekNumer = checked((int)Math.Round(i - Conversion.Fix(year * 1461 / 28d + 0.41)));

            return checked((byte)weekNumer);
        }

        //
        //函数名：GetWFrMjd
        //输入：MJD计算得到的整数值
        //输出：返回周数
        //
        private static int GetWFrMjd(short mjd1)
        {
            int W;
            // Same unsigned reading of the 16 bits as in Mjd2YyyyMMDD.
            int mjd = int.Parse(mjd1.ToString("X"), System.Globalization.NumberStyles.HexNumber);

            // MJD 45218 gives Fix(6459.71 - 2144.64) = 4315.
            W = checked((int)Math.Round(Conversion.Fix(mjd / 7d - 2144.64)));
            return W;
        }

        public static byte GetWeekDayFrMjd(short mjd1)
        {
            // Same unsigned reading of the stored bits; the result lies in 1 to 7, e.g. MJD 45218
            // (19820906) gives 45220 % 7 + 1 = 1.
            int mjd = int.Parse(mjd1.ToString("X"), System.Globalization.NumberStyles.HexNumber);
            return checked((byte)((mjd + 2) % 7 + 1));
        }

        ///<summary>
        /// 测试用例,批量验算mjd
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="testCnt"></param>
        public static void TestCase(DateTime startDate, int testCnt)
        {
            short mjdTest;
            string yyyyMmdd, yyyyMmddTest;
            byte weekday;
            int errCnt = 0;

            // Two fixed dates are traced to the debug output only and never counted as errors;
            // 19000301 gives MJD 15079 (14956 + 1 + 0 + 122).
            yyyyMmdd = "19000301";
            mjdTest = YyyyMMDD2Mjd(yyyyMmdd);
            yyyyMmddTest = Mjd2YyyyMMDD(mjdTest);
            weekday = GetWeekDayFrMjd(mjdTest);
            Debug.WriteLine("mjd= " + mjdTest.ToString() +
                "(0x" + mjdTest.ToString("X") + ") " + yyyyMmdd + ">>>" + yyyyMmddTest + "星期" + weekday.ToString());
            yyyyMmdd = "19820906";
            mjdTest = YyyyMMDD2Mjd(yyyyMmdd);
            yyyyMmddTest = Mjd2YyyyMMDD(mjdTest);
            weekday = GetWeekDayFrMjd(mjdTest);
            Debug.WriteLine("mjd= " + mjdTest.ToString() +
                "(0x" + mjdTest.ToString("X") + ") " + yyyyMmdd + ">>>" + yyyyMmddTest + "星期" + weekday.ToString());


            // The bound is inclusive, so testCnt + 1 consecutive dates from startDate are
            // round-tripped; each mismatch shows a message and is counted.
            for (int i = 0; i <= testCnt; i++)
            {
                yyyyMmdd = startDate.AddDays(i).ToString("yyyyMMdd");
                mjdTest = YyyyMMDD2Mjd(yyyyMmdd);
                yyyyMmddTest = Mjd2YyyyMMDD(mjdTest);
                weekday = GetWeekDayFrMjd(mjdTest);
                Debug.WriteLine("mjd= " + mjdTest.ToString() +
                   "(0x" + mjdTest.ToString("X") + ") " + yyyyMmdd + ">>>" + yyyyMmddTest + "星期" + weekday.ToString());

                if (yyyyMmddTest != yyyyMmdd)
                {
                    MessageBox.Show("MJD Error:" + yyyyMmdd + ">>>" + yyyyMmddTest);
                    errCnt++;
                }

            }
            if (errCnt == 0) MessageBox.Show("测试通过!!!!!!!!!!");
            else MessageBox.Show("测试未通过.????????");
        }
    }
}

#endregion
