/*
 * Protects strings and passwords with two-key Triple DES in ECB mode. TriDES_EncryptAtECB and
 * TriDES_DecryptAtECB are the block primitives, and both scramble pairs and both password pairs
 * call them. WFX_Scramble frames a string with 4 random bytes, a length, a CRC16 and a mask, then
 * encrypts it under a key built from those random bytes and an integer seed. WFX_Descramble
 * reverses these steps and rejects input whose framing or CRC does not match.
 * PWD_Encrypt/PWD_Decrypt encrypt under a random key XORed with c_KeySeed and protect the output
 * with a hash field. Every failure is reported through message boxes, error codes and LogError.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace xSystem
{
    public class crypt
    {
        /// <summary>
        /// Relative path, so the log lands in the process's current directory.
        /// </summary>
        private static string errorLogFile = ".\\encryptError.log";
        private static string c_KeySeed = "KEY_SEED_PLACEHOLDER";
        private static string c_KeyPrefix = "wxPWD";

        public crypt()
        {
        }

        /// <summary>
        /// Passes the log file, section "LogErr", a second-resolution timestamp and the detail to
        /// IniFile.Write. If logging itself throws, a message box is shown instead of rethrowing.
        /// </summary>
        private static void LogError(string detail)
        {
            try
            {
                IniFile.Write(crypt.errorLogFile, "LogErr", DateAndTime.Now.ToString("yyyyMMdd HH:mm:ss"), detail);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, "xsys.LogError");
            }
        }

        /// <summary>
        /// Triple DES encrypt in ECB mode, Key real length is 16 Bytes
        /// </summary>
        public static int TriDES_EncryptAtECB(byte[] bsIn, ref byte[] bsOut, byte[] tdesKey)
        {
            // Return codes: 0 success, 1 any other exception, 2
            // CryptographicUnexpectedOperationException. A weak key also returns 0.
            int Result = default;
            try
            {
                int fromLong = default;
                var TDES1 = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                var IV16 = new byte[16]; // because TDES in ECB doesn't need IV, build a zero IV for fill.
                Result = 0;
                TDES1.KeySize = 128; // I truly do not know why they refur this keyword as the length of key, but it IS the real key length in bits.
                TDES1.BlockSize = 64; //64 for TriDES; 128 for AES
                TDES1.Mode = System.Security.Cryptography.CipherMode.ECB;
                // With no padding, bsIn.Length must be a multiple of 8, and bsOut must be at least
                // that long. The output is then exactly as long as the input.
                TDES1.Padding = System.Security.Cryptography.PaddingMode.None;
                var MS1 = new System.IO.MemoryStream();
                byte[] tmpArray;

                // On a weak key no encryption happens: bsOut receives a plain copy of bsIn and the
                // result stays 0.
                if (System.Security.Cryptography.TripleDES.IsWeakKey(tdesKey)) // avoid error Key if it is weak in TDES theory. 
                {
                    System.Array.Copy(bsIn, 0, bsOut, 0, bsIn.Length);
                    LogError(" TriDES_EncryptAtECB 000>>>isWeakKey");
                }

                else
                {

                    var CST1 = new System.Security.Cryptography.CryptoStream(MS1, TDES1.CreateEncryptor(tdesKey, IV16), System.Security.Cryptography.CryptoStreamMode.Write);
                    fromLong = bsIn.Length;
                    CST1.Write(bsIn, 0, fromLong);
                    // Close flushes the final block into MS1, so it must come before the buffer is
                    // read.
                    CST1.Close();
                    // GetBuffer can return a buffer longer than the written data, so only the
                    // first bsIn.Length bytes are copied.
                    tmpArray = MS1.GetBuffer();
                    for (int i = 0; i <= fromLong - 1; i++)
                        bsOut[i] = tmpArray[i];
                }
            }
            catch (System.Security.Cryptography.CryptographicUnexpectedOperationException vEX)
            {

                Result = 2;
                System.Diagnostics.Debug.WriteLine(" TriDES_EncryptAtECB 001>>> " + vEX.ToString());
                LogError(" TriDES_EncryptAtECB 001>>> " + vEX.ToString());
                Interaction.MsgBox(" TriDES_EncryptAtECB 001>>> " + vEX.ToString());
            }
            catch (Exception ex)
            {
                Result = 1;
                System.Diagnostics.Debug.WriteLine(" TriDES_EncryptAtECB 002>>> " + ex.ToString());
                LogError(" TriDES_EncryptAtECB 002>>> " + ex.ToString());
                Interaction.MsgBox(" TriDES_EncryptAtECB 002>>> " + ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// Triple DES Decrypt in ECB mode, Key real length is 16 Bytes
        /// </summary>
        public static int TriDES_DecryptAtECB(byte[] bsIn, ref byte[] bsOut, byte[] tdesKey)
        {
            // Same contract as TriDES_EncryptAtECB, but every exception maps to 1.
            int Result = default;
            try
            {
                int fromLong = default;
                var TDES1 = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                var IV16 = new byte[16]; // because TDES in ECB doesn't need IV, build a zero IV for fill.
                Result = 0;
                TDES1.KeySize = 128; // I truly do not know why they refur this keyword as the length of key, but it IS the real key length in bits.
                TDES1.BlockSize = 64; //64 for TriDES; 128 for AES
                TDES1.Mode = System.Security.Cryptography.CipherMode.ECB;
                TDES1.Padding = System.Security.Cryptography.PaddingMode.None;
                if (System.Security.Cryptography.TripleDES.IsWeakKey(tdesKey)) // avoid error Key if it is weak in TDES theory. 
                {

                    System.Array.Copy(bsIn, 0, bsOut, 0, bsIn.Length);
                    LogError(" TriDES_DecryptAtECB 000>>>isWeakKey");
                }

                else
                {

                    var MS1 = new System.IO.MemoryStream();
                    byte[] tmpArray;
                    var CST1 = new System.Security.Cryptography.CryptoStream(MS1, TDES1.CreateDecryptor(tdesKey, IV16), System.Security.Cryptography.CryptoStreamMode.Write);
                    fromLong = bsIn.Length;
                    CST1.Write(bsIn, 0, fromLong);
                    // Closing flushes the last decrypted block into MS1 before it is read.
                    CST1.Close();
                    tmpArray = MS1.GetBuffer();
                    for (int i = 0; i <= fromLong - 1; i++)
                        bsOut[i] = tmpArray[i];
                }
            }
            catch (Exception ex)
            {
                Result = 1;
                LogError(" TriDES_DecryptAtECB 003>>> " + ex.ToString());
                Interaction.MsgBox(" TriDES_DecryptAtECB 003>>> " + ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// add des3key and CRC for any string. this can destory a tiny change in first some words ...
        /// </summary>
        public static string WFX_Scramble(int des3KeySeed, string strPlain)
        {
            // An empty string is returned on every failure path.
            string Result = "";
            var srcBs = xTools.UnicodeStr2ToBs(strPlain);
            // The byte count is stored later as a 16-bit value, so anything over 32767 bytes is
            // refused.
            if (srcBs.Length > 32767) // max 32767 chars to be scrambled , 32767 + 4 = 32771 , (32771-1)/8 + 1 chiper-blocks... the max integer is 32768
            {
                Interaction.MsgBox("WFX_Scramble > string too long", MsgBoxStyle.OkOnly);
                return Result; // not done
            }
            // Header layout: bytes 0..3 random, bytes 4..5 the data length as little-endian. The
            // data and then the CRC are appended after it.
            var tmp4 = new byte[6];
            // ChkSum starts at 87 and is XORed with each random byte. WFX_Descramble rebuilds it
            // the same way from the clear random prefix.
            byte ChkSum = 87;
            var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
            var rndByte = new byte[1];
            for (int i = 0, loopTo = 3; i <= loopTo; i++)
            {
                rng.GetBytes(rndByte);
                tmp4[i] = rndByte[0];
                ChkSum = (byte)(ChkSum ^ tmp4[i]);
            }
            var tmpInt16 = (short)srcBs.Length;
            tmp4[tmp4.Length - 2] = (byte)xTools.Int16ToLittleEndia2byte(tmpInt16)[0];
            tmp4[tmp4.Length - 1] = (byte)xTools.Int16ToLittleEndia2byte(tmpInt16)[1];
            // Grows tmp4 to 6 + srcBs.Length bytes, keeping the header.
            tmp4 = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(tmp4, new byte[tmp4.Length - 1 + srcBs.Length + 1]); // add tmp4 + string to tmp2
            for (int i = 0, loopTo1 = srcBs.Length - 1; i <= loopTo1; i++)
                tmp4[6 + i] = srcBs[i];
            // The CRC covers the random bytes, the length and the data. WFX_Descramble expects a
            // CRC over these bytes plus the two appended CRC bytes to come out as 0.
            short tmp16u = Crc16.ComputeCrc16(ref tmp4, tmp4.Length); // make CRC
            tmp4 = (byte[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(tmp4, new byte[tmp4.Length - 1 + 2 + 1]);
            tmp4[tmp4.Length - 2] = xTools.Int16ToLittleEndia2byte(tmp16u)[0];
            tmp4[tmp4.Length - 1] = xTools.Int16ToLittleEndia2byte(tmp16u)[1];
            // Masks everything after the random prefix. % binds tighter than ^, so byte 4+i is
            // XORed with ChkSum and with (i+1) mod 256.
            for (int i = 0, loopTo2 = tmp4.Length - 1 - 4; i <= loopTo2; i++)
                unchecked { tmp4[4 + i] = (byte)(tmp4[4 + i] ^ ChkSum ^ (i + 1) % 256); }
            // The 16-byte key is the 4 random bytes, then three 4-byte groups. Each group is a
            // random byte XOR a constant (87, 168, 55) XOR the matching little-endian byte of
            // des3KeySeed.
            var des3KeySeedPlain = new byte[16];
            for (int i = 0; i <= 3; i++)
            {
                des3KeySeedPlain[0 + i] = tmp4[i];
                unchecked { des3KeySeedPlain[4 + i] = (byte)(tmp4[i] ^ 87 ^ xTools.Int32LittleEndia4byte(des3KeySeed)[i]); }
                unchecked { des3KeySeedPlain[8 + i] = (byte)(tmp4[i] ^ 168 ^ xTools.Int32LittleEndia4byte(des3KeySeed)[i]); }
                unchecked { des3KeySeedPlain[12 + i] = (byte)(tmp4[i] ^ 55 ^ xTools.Int32LittleEndia4byte(des3KeySeed)[i]); }
            }
            // Pads the masked body to a multiple of 8 with trailing 0x80 bytes. Example: 6 data
            // bytes give a 14-byte tmp4 and a 10-byte body. 10 % 8 = 2, so 6 pad bytes follow, for
            // 16 bytes.
            int padTemp = (tmp4.Length - 4) % 8;
            padTemp = (8 - padTemp) % 8;
            var tmp2 = new byte[tmp4.Length - 4 - 1 + padTemp + 1];
            for (int i = 0, loopTo3 = padTemp - 1; i <= loopTo3; i++)
                tmp2[tmp2.Length - 1 - i] = 0x80;
            for (int i = 0, loopTo4 = tmp4.Length - 4 - 1; i <= loopTo4; i++)
                tmp2[i] = tmp4[4 + i];
            var chipherBs = new byte[tmp2.Length - 1 + 1];
            if (TriDES_EncryptAtECB(tmp2, ref chipherBs, des3KeySeedPlain) != 0)
            {
                Interaction.MsgBox("WFX_Scramble > 3des error");
                return Result;
            }
            else
            {
                Result = "";
                // Output is 8 hex characters of the random prefix followed by the ciphertext in
                // hex. The 16-byte example yields 40 characters.
                for (int i = 0; i <= 3; i++)
                    Result += tmp4[i].ToString("X2");
                Result += xTools.ByteStream2HexStr(chipherBs);
            }
            return Result;
        }

        /// <summary>
        /// remove des3key and CRC for any string. this can destory a tiny change in first some words ...
        /// </summary>
        public static string WFX_Descramble(int des3KeySeed, string strChiper)
        {
            string Result;
            int i;
            byte[] wfxBs = xTools.HexStr2ByteStream(strChiper);
            Result = "";
            // Scrambled output is 8 + 16k hex characters, so it always passes this check.
            if ((strChiper.Length - 4) % 4 != 0) // length must % 4 = 0 .as one for CrcUp , 2 for length, 1 for chip-sum.
            {
                Interaction.MsgBox("WFX_Descramble > input string length error.", MsgBoxStyle.OkOnly);
                return Result;
            }
            if (strChiper.Length < 8) 
            {
                Interaction.MsgBox("WFX_Descramble > input string length to short.", MsgBoxStyle.OkOnly);
                return Result;
            }
            // Rebuilds the key from the clear random prefix exactly as WFX_Scramble does. A
            // different des3KeySeed yields garbage that the checks below reject.
            var des3KeySeedPlain = new byte[16];
            i = 0;
            do
            {
                des3KeySeedPlain[0 + i] = wfxBs[i];
                unchecked { des3KeySeedPlain[4 + i] = (byte)(wfxBs[i] ^ 87 ^ xTools.Int32LittleEndia4byte(des3KeySeed)[i]); }
                unchecked { des3KeySeedPlain[8 + i] = (byte)(wfxBs[i] ^ 168 ^ xTools.Int32LittleEndia4byte(des3KeySeed)[i]); }
                unchecked { des3KeySeedPlain[12 + i] = (byte)(wfxBs[i] ^ 55 ^ xTools.Int32LittleEndia4byte(des3KeySeed)[i]); }
                checked { i += 1; }
            }
            while (i <= 3);
            var tmp4 = new byte[wfxBs.Length - 4 - 1 + 1];
            Array.Copy(wfxBs, 4, tmp4, 0, tmp4.Length);
            var plainBs = new byte[tmp4.Length - 1 + 1];
            if (TriDES_DecryptAtECB(tmp4, ref plainBs, des3KeySeedPlain) != 0)
            {
                Interaction.MsgBox("WFX_Scramble > 3des error 2");
                return Result;
            }
            // Writes the decrypted body back after the prefix, so wfxBs again has the
            // pre-encryption layout: random bytes, masked length, data, CRC, pad.
            Array.Copy(plainBs, 0, wfxBs, 4, plainBs.Length);
            byte ChkSum = 87;
            i = 0;
            do
            {
                ChkSum = (byte)(ChkSum ^ wfxBs[i]);
                checked { i += 1; }
            }
            while (i <= 3);
            for (i = 0; i <= wfxBs.Length - 1 - 4; i++)
                unchecked { wfxBs[4 + i] = (byte)(wfxBs[4 + i] ^ ChkSum ^ (i + 1) % 256); }
            // pCount is the original data byte count from bytes 4 and 5.
            short pCount = xTools.HiLoByte2Int16(wfxBs[4], wfxBs[5]);
            if (pCount + 8 > wfxBs.Length)
            {
                Interaction.MsgBox("WFX_Descramble 2> input string isn't WFX scrambled. ");
                return Result;
            }
            // padDigit is what remains after the data, 2 length bytes and 2 CRC bytes. Example:
            // plainBs 16, pCount 6 gives 16 - 6 - 4 = 6.
            int padDigit = plainBs.Length - pCount - 4;
            if (padDigit >= 8 || padDigit < 0)
            {
                Interaction.MsgBox("WFX_Descramble >  pad(" + Conversions.ToString(padDigit) + ") L.E. 8.");
                return Result;
            }
            else if (!(pCount == wfxBs.Length - 4 - padDigit - 4))
            {
                Interaction.MsgBox("WFX_Descramble >  length error.");
                return Result;
            }

            // tmp2 takes the pCount data bytes that start after the length field; in the example
            // 20 - 8 - 6 = 6 bytes.
            var tmp2 = new byte[wfxBs.Length - 8 - 1 - padDigit + 1];
            for (i = 0; i <= tmp2.Length - 1; i++)
                tmp2[i] = wfxBs[6 + i];
            // CRC runs over everything except the pad: random bytes, length, data and stored CRC
            // (14 bytes in the example). It must be 0 for the input to be accepted.
            short tmp16u = Crc16.ComputeCrc16(ref wfxBs, wfxBs.Length - padDigit);
            if (tmp16u != 0)
            {
                Interaction.MsgBox("WFX_Descramble > CRC error.");
                return Result;
            }
            Result = xTools.Unicode_BsToString(ref tmp2);
            return Result;
        }

        /// <summary>
        /// Output format: hash,PwD&lt;pad&gt;,&lt;random key hex&gt;,&lt;ciphertext hex&gt;. Return
        /// codes: 0 success, 1109 wrong third argument, 110 exception, or a nonzero code from
        /// TriDES_EncryptAtECB or the hash call.
        /// </summary>
        public static int PWD_Encrypt(string thePWD, ref string pwdEncrypted, string theKeyUseThisFunction)
        {
            int Result = 0;
            var k312 = new byte[16];
            var pwd2 = new byte[16];
            // Preset so that callers see this marker on every failure path.
            pwdEncrypted = "Itiserror";
            if (theKeyUseThisFunction != "w1f2P3w4d5" + "KEYx") // input the %KEYS%
            {
                Result = 1109;
                return Result;
            }
            try
            {
                string tmp = null;
                var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
                // The byte form of c_KeySeed must be at least 16 bytes long, because it is indexed
                // for every byte of pwd2.
                byte[] key = xTools.UnicodeStr2ToBs(c_KeySeed);
                rng.GetBytes(pwd2); // random bytes for encrypt as "word"
                for (int i = 0, loopTo = pwd2.Length - 1; i <= loopTo; i++)
                {
                    System.Diagnostics.Debug.WriteLine("k" + i + "=" + pwd2[i].ToString("x"));
                    // The encryption key is 16 random bytes XORed with the seed bytes. Only the
                    // random half is stored in the output, so decrypting also needs the same
                    // c_KeySeed.
                    k312[i] = (byte)(pwd2[i] ^ key[i]); // the key for encrypt 
                }
                System.Diagnostics.Debug.WriteLine("dd: " + xTools.ByteStream2HexStr(pwd2));

                var MianGang1 = xTools.UnicodeStr2ToBs(thePWD);
                int thePWDdigit = MianGang1.Length;

                // Pad count is (8 - byteLength % 8) % 8. For example, 10 bytes give 6 and 16 bytes
                // give 0. That many "0" characters are appended to the string before it is
                // re-encoded.
                int padDigit = 8 - thePWDdigit % 8;
                padDigit %= 8;
                if (padDigit > 0)
                {
                    for (int i = 0, loopTo1 = padDigit - 1; i <= loopTo1; i++) // padding
                        thePWD += "0";
                }
                MianGang1 = xTools.UnicodeStr2ToBs(thePWD);
                var BBB = new byte[MianGang1.Length - 1 + 1];
                Result = TriDES_EncryptAtECB(MianGang1, ref BBB, k312);
                if (Result != 0) // encrypt , if error , return.
                    return Result;
                pwdEncrypted = "PwD" + padDigit.ToString() + "," + xTools.ByteStream2HexStr(pwd2) + "," + xTools.ByteStream2HexStr(BBB); // combine "PWD digits,key(hex),word(hex)"
                // The hash is taken over the PwD,key,word string alone. PWD_Decrypt recomputes it
                // from fields 1 to 3 and compares.
                Result = WfMd5Checker.ComputeHashScrambled8WF(xTools.UnicodeStr2ToBs(pwdEncrypted), ref tmp, 39); // compute a hash string with 39 digits for prevent modify
                pwdEncrypted = tmp + "," + pwdEncrypted;
            }
            catch (Exception ex)
            {
                Result = 110;
            }
            return Result;
        }
        /// <summary>
        /// Reverses PWD_Encrypt. Extra codes: 1001 wrong field count, 1002 hash mismatch, 1003
        /// missing PwD header. An exception (including a field 1 shorter than 3 characters) gives
        /// 110.
        /// </summary>
        public static int PWD_Decrypt(string thePWD, ref string pwdDecrypted, string theKeyUseThisFunction)
        {
            int Result = 0;
            var k312 = new byte[16];
            byte[] pwd3;
            var pwd2 = new byte[16];
            string[] passwd;
            try
            {
                pwdDecrypted = "Itiserror";
                if (theKeyUseThisFunction != "w1f2P3w4d5" + "KEYx") // input the %KEYS%
                {
                    Result = 1109;
                    return Result;
                }
                passwd = thePWD.Split(',');
                if (passwd.Length != 4) // 4 = Hash + 3
                {
                    Result = 1001;
                    return Result;
                }
                string tmp = null;
                // Fields are rejoined with commas so the hashed text matches what PWD_Encrypt
                // hashed.
                Result = WfMd5Checker.ComputeHashScrambled8WF(xTools.UnicodeStr2ToBs(passwd[1] + "," + passwd[2] + "," + passwd[3]), ref tmp, 39); // checksum
                if (Result != 0)
                    return Result;
                if (tmp != passwd[0])
                {
                    Result = 1002;
                    return Result;
                }
                if (passwd[1].Substring(0, 3) != "PwD") // header
                {
                    Result = 1003;
                    return Result;
                }
                // The digits after "PwD" give the number of padding characters to strip at the
                // end.
                int padDigit = Conversions.ToInteger(passwd[1].Substring(3, passwd[1].Length - 3));
                byte[] key = xTools.UnicodeStr2ToBs(c_KeySeed);
                pwd2 = xTools.HexStr2ByteStream(passwd[2]);
                for (int i = 0, loopTo = pwd2.Length - 1; i <= loopTo; i++)
                    k312[i] = (byte)(pwd2[i] ^ key[i]);
                pwd3 = xTools.HexStr2ByteStream(passwd[3]);
                var pwd4 = new byte[pwd3.Length - 1 + 1];
                // The decrypt result code becomes the return value. Conversion and pad stripping
                // still run afterwards.
                Result = TriDES_DecryptAtECB(pwd3, ref pwd4, k312);
                pwdDecrypted = xTools.Unicode_BsToString(ref pwd4);
                if (padDigit > 0)
                    pwdDecrypted = pwdDecrypted.Substring(0, pwdDecrypted.Length - padDigit);
            }
            catch (Exception ex)
            {
                Result = 110;
            }
            return Result;
        }
    }
}
