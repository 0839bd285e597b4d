/*
 * Holds one slot's tuning settings and converts them to and from a 6-byte big-endian frame. The
 * first byte carries the work mode in its high nibble and, for DVB-C, the modulation in its low
 * nibble. Next comes a 16-bit symbol rate for DVB-C or a bandwidth code for other modes, then a
 * 24-bit frequency. Parser fills the fields from a received frame and Assemble builds a frame from
 * them.
 */
using System;
namespace xDvbCTTB
{
    public class Param
    {
        //specification
        public byte workMode;
        public byte modulation;
        public ushort symbolrate;
        public ushort bandwidth;
        public UInt32 frequency;

        public Param()
        {
            workMode = 0;
            // Defaults match MODULATION_e.QAM64 and BANDWIDTH_e.MHZ8.
            modulation = 2;
            symbolrate = 6875;
            bandwidth = 2;
            frequency = 0 * 1000;
        }

        /// <summary>
        /// Parser received Param
        /// </summary>
        /// <param name="param">Param.Format[6 bytes]</param>
        public bool Parser(Byte[] param)
        {
            if (param == null || param.Length != 6) return false;
             int offset = 0;

             // Runs exactly once, since a 6-byte input moves offset forward by 3 twice.
             while (offset < param.Length)
             {
                 workMode = (byte)(param[offset] >> 4);
                 if (workMode > (byte)WORK_MOODE_e.DVBT2) return false;

                 if (workMode == (byte)WORK_MOODE_e.DVBC)
                 {
                     // Only DVB-C reads the low nibble; in other modes modulation keeps its
                     // earlier value.
                     modulation = (byte)(param[offset] & 0x0f);
                     if (modulation > (byte)MODULATION_e.QAM256) return false;

                     symbolrate = (ushort)((param[offset + 1] << 8) | param[offset + 2]);
                 }
                 else
                 {
                     bandwidth = (ushort)((param[offset + 1] << 8) | param[offset + 2]);
                 }
                 offset += 3;

                 // Example: bytes 07 3B 90 give 0x073B90 = 474000.
                 frequency = (UInt32)((param[offset] << 16) | (param[offset + 1] << 8) | param[offset + 2]);
                 offset += 3;
             }
             return true;
        }

        /// <summary>
        /// Assemble Param in hard require
        /// </summary>
        public byte[] Assemble()
        {
            int offset = 0;
            // offset counts the bytes written and the buffer is cut to those 6 at the end;
            // frequency bits above bit 23 are dropped.
            byte[] param = new Byte[32];

            if (workMode == (byte)WORK_MOODE_e.DVBC)
            {
                param[offset++] = (byte)((workMode << 4) | modulation);
                param[offset++] = (byte)(symbolrate >> 8);
                param[offset++] = (byte)(symbolrate);
            }
            else
            {
                param[offset++] = (byte)(workMode << 4);
                param[offset++] = (byte)(bandwidth >> 8);
                param[offset++] = (byte)(bandwidth);
            }

            param[offset++] = (byte)(frequency >> 16);
            param[offset++] = (byte)(frequency >> 8);
            param[offset++] = (byte)(frequency);

            Array.Resize(ref param, offset);
            return param;
        }
    }
}
