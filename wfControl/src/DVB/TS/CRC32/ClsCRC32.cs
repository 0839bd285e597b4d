using System;

namespace DVB.TS.CRC32
{
    /// <summary>
    /// The CRC-32 of MPEG-2 sections (ISO/IEC 13818-1 Annex A): polynomial 0x04C11DB7, initial
    /// value 0xFFFFFFFF, bits taken most significant first, no final inversion. A whole section
    /// including its own CRC gives 0.
    /// </summary>
    public class ClsCRC32
    {
        private static readonly UInt32[] table = MakeTable();

        private static UInt32[] MakeTable()
        {
            UInt32[] t = new UInt32[256];
            for (UInt32 i = 0; i < 256; i++)
            {
                UInt32 c = i << 24;
                for (int k = 0; k < 8; k++)
                    c = (c & 0x80000000) != 0 ? (c << 1) ^ 0x04C11DB7 : c << 1;
                t[i] = c;
            }
            return t;
        }

        /// <summary>
        /// CRC of data[0..length).
        /// </summary>
        public static UInt32 CRC32(byte[] data, int length)
        {
            UInt32 crc = 0xFFFFFFFF;
            for (int i = 0; i < length; i++)
                crc = (crc << 8) ^ table[(crc >> 24) ^ data[i]];
            return crc;
        }
    }
}
