/*
 * Splits a PSI section into 188-byte transport stream packets on one PID. TsHeader holds the
 * 4-byte packet header fields, with their bit widths noted beside them. TsPackage sets these to an
 * unscrambled, payload-only header, and PackagePsi writes the header plus payload for each packet.
 * The continuity counter carries over between calls on the same object.
 */
using System;
using xDistributor.Src;

namespace xDistributor.Ts
{
    public abstract class TsHeader
    {
        public byte sync_byte;//8
        public byte transport_error_indicator;//1
        public byte payload_unit_start_indicator;//1
        public byte transport_priority;//1
        public ushort Pid;//13
        public byte transport_scrambling_control;//2
        public byte adaption_field_control;//2
        public byte continuity_counter;//4
    }

    public class TsPackage : TsHeader
    {
        public TsPackage(ushort Pid)
        {

            sync_byte = (byte)SI_TS_PACKET.SYNC_BYTE;
            transport_error_indicator = 0;
            payload_unit_start_indicator = 1;
            transport_priority = 0;
            this.Pid = Pid;
            transport_scrambling_control = 0;
            adaption_field_control = 1;
            continuity_counter = 0;
        }

        /// <summary>
        /// Writes Date into the caller's Ts buffer, which must be big enough for all packets, then
        /// trims Ts to the bytes written. The first packet carries a zero pointer field and 183
        /// payload bytes, later ones 184, and the last is padded with 0xFF. A 200-byte section
        /// gives two packets: 183 bytes, then 17 bytes plus 167 bytes of padding, 376 bytes in all.
        /// </summary>
        public short PackagePsi(ref byte[] Date, ref byte[] Ts)
        {
            short package_index = 0;
            int Ts_index = 0;
            int temp = 0;

            int lLeft = Date.Length;

            while (lLeft > 0)
            {
                if (package_index.Equals(0))
                {
                    payload_unit_start_indicator = 1;
                }
                else
                {
                    this.payload_unit_start_indicator = 0;
                }
                Ts[Ts_index++] = sync_byte;
                // Second header byte: the error, start and priority flags in bits 7–5, then the
                // top 5 bits of the 13-bit PID.
                Ts[Ts_index++] = (byte)((transport_error_indicator << 7)
                    | (payload_unit_start_indicator << 6)
                    | (transport_priority << 5)
                    | ((Pid >> 8) & 0x1f));
                Ts[Ts_index++] = (byte)(Pid);
                Ts[Ts_index++] = (byte)((transport_scrambling_control << 6)
                    | (adaption_field_control << 4)
                    | (continuity_counter % 16));
                // The counter is a byte, but 256 is a multiple of 16, so the 4-bit value written
                // stays in sequence across the byte's wraparound.
                continuity_counter++;

                if (package_index.Equals(0))
                {
                    Ts[Ts_index++] = 0x00;
                    temp = 183;
                }
                else
                {
                    temp = 184;
                }

                if(lLeft > temp)
                {
                    try
                    {
                        Array.ConstrainedCopy(Date, Date.Length - lLeft, Ts, Ts_index, temp);
                        Ts_index += temp;
                        lLeft -= temp;
                        package_index++;
                    }
                    catch(ArgumentException e)
                    {
                        package_index = 0;
                        lLeft = 0;
                        throw e;
                    }
                }
                else
                {
                    try
                    {
                        Array.ConstrainedCopy(Date, Date.Length - lLeft, Ts, Ts_index, lLeft);
                        Ts_index += lLeft;
                        for (int i = 0; i < (temp - lLeft); i++)
                        {
                            Ts[Ts_index++] = 0xff;
                        }
                        lLeft = 0;
                    }
                    catch(ArgumentException e)
                    {
                        package_index = 0;
                        lLeft = 0;
                        throw e;
                    }
                }

                package_index++;
            }

            Array.Resize(ref Ts, Ts_index);

            return package_index;
        }
    }
}
