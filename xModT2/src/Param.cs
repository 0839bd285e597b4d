/*
 * Converts a fixed 22-byte modulator parameter block to and from named settings. Parser checks the
 * length and a leading 0x80, copies register bytes and splits their bit fields into fields, then
 * reads the frequency, symbol rate, QAM and gain bytes. Assemble packs the same fields back into
 * 22 bytes that start with 0x02. The two private lookups map between the packed S2 field and an
 * FFT size code, and the reverse lookup needs guardInterval to be set before Assemble calls it.
 * All values live in shared fields, so Assemble writes whatever Parser or the caller last left
 * there.
 */
namespace xModT2
{
    class Param
    {
        public byte slot_ch;
        public byte R02;
        public byte R05;
        public byte R0e;
        public byte R0f;
        public byte R10;
        public byte R11;
        public byte R12;
        public byte R1D;

        /// <summary>
        /// Holds the 24-bit value from bytes 10 to 12 divided by 1000 with truncation, so 0x0F4240
        /// (1,000,000) becomes 1000; Assemble multiplies by 1000 again, so any remainder below 1000
        /// is lost.
        /// </summary>
        public uint startFrequency; //R18(8) + R19(8) + R1A(8)
        public ushort symbolRate;  // R(1B) + R(1C)
        public byte qamMode;
        /// <summary>
        /// Holds one 0/1 flag per channel, taken from bits 4 to 7 of byte 16; both four-entry
        /// arrays are reused on every parse.
        /// </summary>
        public byte[] channelEnable = new byte[4];
        public byte totalGain;
        public byte[] channelGain = new byte[4];



        public byte frameType;
        public byte bandwidth;
        public byte inputType;
        public byte outputMode;
        public byte constellation;
        public byte rotation;
        public byte codeLength;
        public byte codeRate;
        public byte tdInterleavingEn;
        public byte l1Constellation;
        public byte pilotPattern;
        public byte guardInterval;
        public byte s2Field1;

        
        public byte fftSize;
        public byte t2Frames;

        public byte tsSrc;

        public bool Parser(byte[] param)
        {
            if (param == null || param.Length != 22)
                return false;

            int i = 0;
            // Byte 0 must be 0x80; on a rejection no field has been changed yet.
            if (param[i++] != 0x80) return false;

            slot_ch = param[i++];

            R05 = param[i++];

            // Reads bit 2 of R02, which is also the low bit of inputType; Assemble never writes
            // frameType back.
            frameType = (byte)((param[i] >> 2) & 0x01);
            R02 = param[i++];

            // copter Parser DVB2 R#2 (Bandwidth and Input Select)
            bandwidth = (byte)((R02 >> 4) & 0x07);
            inputType = (byte)((R02 >> 2) & 0x03);

            //R0E(Constellation & Code Rate Select)
            R0e = param[i++];
            constellation = (byte)((R0e >> 5) & 0x03);
            rotation = (byte)((R0e >> 4) & 0x01);
            codeLength = (byte)((R0e >> 3) & 0x01);
            codeRate = (byte)((R0e >> 0) & 0x07);

            //R0F(Inner Interleaver & L1 Select)
            R0f = param[i++];
            tdInterleavingEn = (byte)((R0f >> 2) & 0x01);
            l1Constellation = (byte)((R0f >> 0) & 0x03);

            // R10(Guard Interval and Pilate Pattern)
            R10 = param[i++];
            pilotPattern = (byte)((R10 >> 3) & 0x07);
            guardInterval = (byte)((R10 >> 0) & 0x07);

            // R11(Output Mode and S2 F1 Select
            R11 = param[i++];
            s2Field1 = (byte)((R11 >> 3) & 0x07);
            // guardInterval is already parsed at this point, and the lookup also assigns fftSize
            // itself.
            fftSize = GetFFTSizeByS2Field1AndGuardInterval();
            outputMode = (byte)((R11 >> 0) & 0x07);


            //R12(T2 Frame Interval)
            R12 = param[i++];
            t2Frames = R12;

            //R1D(TS Source)
            R1D = param[i++];
            tsSrc = R1D;


            // Parser Rx Freq
            startFrequency = ((uint)(param[i] << 16) + (uint)(param[i + 1] << 8) + param[i + 2])/ 1000; ;
            symbolRate = (ushort)((param[i + 3] << 8) + param[i + 4]);
            qamMode = (byte)(param[i + 6] & 0x0F);

            for (int m = 0; m < 4; m++)
            {
                channelEnable[m] = (byte)((param[i + 6] >> (4 + m)) & 0x01);
            }
            i += 7;

            totalGain = param[i++];

            for (int m = 0; m < 4; m++)
            {
                channelGain[m] = param[i++];
            }


            return true;
        }


        /// <summary>
        /// Maps the three-bit s2Field1 to a size code (0→1, 1 or 6→3, 2→2, 3→0, 4→4, 5 or 7→5), so
        /// every value from 0 to 7 has a case.
        /// </summary>
        private byte GetFFTSizeByS2Field1AndGuardInterval()
        {
            fftSize = 0;
            switch (s2Field1)
            {
                case 0:     fftSize = 1;                    break;
                
                case 1:     
                case 6:     fftSize = 3;                    break;
                
                case 5:     
                case 7:     fftSize = 5;                    break;
                
                case 2:     fftSize = 2;                    break;

                case 3:     fftSize = 0;                    break;

                case 4:     fftSize = 4;                    break;  
                
                
            }

            return fftSize;
        }
        /// <summary>
        /// Reverses the lookup above and uses guardInterval to choose between the two S2 values
        /// that share a code. Code 3 with guardInterval 5 gives 6, and with 2 gives 1. For code 5,
        /// a guardInterval of exactly 3 matches neither branch and gives 0, as do codes outside 0
        /// to 5.
        /// </summary>
        private byte GetS2Field1ByFFTSizeAndGuardInterval()
        {
            byte s2Field1 = 0;
            switch (this.fftSize)
            {
                case 0: s2Field1 = 3;                                       break;
                case 1: s2Field1 = 0;                                       break;
                case 2: s2Field1 = 2;                                       break;

                case 3: 
                    if (this.guardInterval < 4)     s2Field1 = 1;
                    else s2Field1 = 6;
                    break;

                case 4: s2Field1 = 4;	                                   break;

                case 5: 
                    if (this.guardInterval < 3)         s2Field1 = 5;
                    else if (this.guardInterval > 3)    s2Field1 = 7; 
                    break;
            }

            return s2Field1;
        }
        /// <summary>
        /// Names the sizes 1K to 32K as 0 to 5, the same range of codes that the two lookups use.
        /// </summary>
        private enum FFTSIZE_e : int
        {
            FS_1K = 0,
            FS_2K,
            FS_4K,
            FS_8K,
            FS_16K,
            FS_32K
        }


        public byte[] Assemble()
        {
            int t = 0;
            byte[] p = new byte[22];
            // Parser requires 0x80 in byte 0, so this output is not accepted by Parser as it
            // stands.
            p[t++] = 0x02;
            p[t++] = slot_ch;
            p[t++] = R05;
            // Keeps bits 0, 1 and 7 of the stored R02 and replaces bits 2 to 6 with bandwidth and
            // inputType, so bit 2 follows inputType.
            p[t++] = (byte)((R02 & 0x83) | (bandwidth << 4) | (inputType << 2));
            p[t++] = (byte)((constellation << 5) | (rotation << 4) | (codeLength << 3) | codeRate);
            p[t++] = (byte)((tdInterleavingEn << 2) | l1Constellation);
            p[t++] = (byte)((pilotPattern << 3) | guardInterval);
            p[t++] = (byte)((GetS2Field1ByFFTSizeAndGuardInterval() << 3) | outputMode);
            p[t++] = t2Frames;
            p[t++] = tsSrc;

            byte[] symT = new byte[] { 0x11, 0x32, 0x3c, 0x46, 0x50, 0x64 };

            // card set Hz，System Hz = KHz*1000
            uint frequencyHz = startFrequency * 1000;

            p[t++] = (byte)(frequencyHz >> 16);
            p[t++] = (byte)(frequencyHz >> 8);
            p[t++] = (byte)frequencyHz;
            p[t++] = (byte)(symbolRate >> 8);
            p[t++] = (byte)symbolRate;
            // Byte 15 is looked up from bandwidth in the six-entry table, so bandwidth must be 0
            // to 5 here; Parser skips this byte.
            p[t++] = symT[bandwidth];


            // qamMode

            p[t++] = (byte)((channelEnable[3] << 7) | (channelEnable[2] << 6) | (channelEnable[1] << 5) | (channelEnable[0] << 4) | qamMode);
            // Bytes 16 to 21 mirror Parser: enable bits with QAM, then the total gain and the four
            // channel gains.
            p[t++] = totalGain;
            // channelGain

            for (int i = 0; i < 4; i++)
                p[t++] = channelGain[i];

            

            
            

            // t ends at 22, so every byte of the array has been written.
            return p;
        }

    }
}
