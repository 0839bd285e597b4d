/*
 * Exposes the output's settings as properties with designer attributes and converts between them
 * and the internal fields. siSend packs the six send flags into one byte, pidlist packs the
 * parallel newPIDs and oldPIDs arrays into 64-bit entries, and outBitRate converts _outBitRate to
 * Mbps with clamping. The ts_buf setter reverses GetTs: it clears the output and rebuilds the CAT,
 * SDT, NIT, BAT, PAT state, PMTs, PID map, send flags and bit rate from a packet buffer.
 */
using System;

namespace wfControl.MUX.Output
{
    public partial class ClsMUXOutput : DVB.TS.ClsTS
    {
        #region 属性
        /// <summary>
        /// NetworkID
        /// </summary>
        [System.ComponentModel.Description("Network_id：0-65535"),
        System.ComponentModel.Category("Data"),
        System.ComponentModel.DisplayName("Network_id")
        ]
        public UInt16 NetworkID
        {
            // The SDT holds the value; the setter writes it to both the SDT and the NIT so the two
            // stay equal.
            get { return sdt.networkID; }
            set
            {
                sdt.networkID = value;
                nit.networkID = value;
            }
        }

        /// <summary>
        /// ts_id
        /// </summary>
        [System.ComponentModel.Description("Transport Stream id：0-65535"),
        System.ComponentModel.Category("Data"),
        System.ComponentModel.DisplayName("TS ID")]
        public UInt16 ts_id
        {
            // Stored in the SDT; GetTs uses it as the PAT's transport stream id.
            get { return sdt.ts_id; }
            set { sdt.ts_id = value; }
        }

        /// <summary>
        /// siSend
        /// </summary>
        [System.ComponentModel.Description("SI Send Enable"),
        System.ComponentModel.Category("Data"),
        System.ComponentModel.DisplayName("SI Send Enable"),
       System.ComponentModel.Browsable(false)]
        public byte siSend
        {
            get
            {
                // Bit layout: NIT 0x80, SDT 0x40, BAT 0x20, CAT 0x10, TDT 0x08, otoSend 0x04; bits
                // 0x02 and 0x01 are unused. Example: NIT and SDT only give 0xC0.
                byte si = 0x00;
                if (nitSend) si |= 0x80;
                if (sdtSend) si |= 0x40;
                if (batSend) si |= 0x20;
                if (catSend) si |= 0x10;
                if (tdtSend) si |= 0x08;
                if (otoSend) si |= 0x04;
                return si;
            }
            set
            {
                // Every flag is overwritten, so each bit missing from value turns its flag off.
                if ((value & 0x80) > 0) nitSend = true; else nitSend = false;
                if ((value & 0x40) > 0) sdtSend = true; else sdtSend = false;
                if ((value & 0x20) > 0) batSend = true; else batSend = false;
                if ((value & 0x10) > 0) catSend = true; else catSend = false;
                if ((value & 0x08) > 0) tdtSend = true; else tdtSend = false;
                if ((value & 0x04) > 0) otoSend = true; else otoSend = false;
            }
        }

        /// <summary>
        /// pidlist
        /// </summary>
        [System.ComponentModel.Category("Data"),
         System.ComponentModel.DisplayName("PIDs"), System.ComponentModel.Description("pid list"),
        System.ComponentModel.Browsable(false)]
        public UInt64[] pidlist
        {
            get
            {
                // Each entry is oldPIDs[i] << 13 | newPIDs[i]. With the addPID layout, that puts
                // the output PID in bits 0-12, the source PID from bit 13, the source channel from
                // bit 26 and the type from bit 33. Example: source entry 0x2100 with output PID
                // 0x102 gives 0x4200102.
                UInt64[] pidlist = new ulong[newPIDs.Length];
                UInt64 temp = 0x00;
                for (int i = 0; i < pidlist.Length; i++)
                {
                    temp = oldPIDs[i];
                    temp <<= 13;
                    temp |= (ushort)(newPIDs[i] & 0x1fff);
                    pidlist[i] = temp;
                }
                return pidlist;
            }
            set
            {
                // The setter splits each entry back into the two arrays; any exception, such as a
                // null value, empties both arrays.
                try
                {
                    Array.Resize(ref newPIDs, value.Length);
                    Array.Resize(ref oldPIDs, value.Length);
                    for (int i = 0; i < value.Length; i++)
                    {
                        newPIDs[i] = (ushort)(value[i] & 0x1fff);
                        oldPIDs[i] = (uint)(value[i] >> 13);
                    }
                }
                catch
                {
                    Array.Resize(ref newPIDs, 0);
                    Array.Resize(ref oldPIDs, 0);
                }
            }
        }

        /// <summary>
        /// sort pidlist
        /// </summary>
        [System.ComponentModel.Category("Data"),
         System.ComponentModel.DisplayName("CompositorPIDs"), System.ComponentModel.Description("Compositor pid list"),
        System.ComponentModel.Browsable(false)]
        public UInt64[] Compositor_pidlist
        {
            get
            {
                // this.pidlist builds a fresh array, so the bubble sort below orders a copy by
                // output PID (bits 0-12) ascending and leaves the stored arrays unchanged.
                UInt64[] pidlist = new UInt64[newPIDs.Length];
                pidlist = this.pidlist;
                for (int n = pidlist.Length; n > 0; n--)
                {
                    for (int i = 0; i < n - 1; i++)
                    {
                        if ((pidlist[i] & 0x1FFFul) > (0x1FFFul & pidlist[i + 1]))
                        {
                            UInt64 temp = pidlist[i];
                            pidlist[i] = pidlist[i + 1];
                            pidlist[i + 1] = temp;
                        }
                    }
                }
                return pidlist;
            }
        }

        /// <summary>
        /// outBitRate
        /// </summary>
        [System.ComponentModel.Description("outBitRate(Mbps)"),
        System.ComponentModel.DisplayName("outBitRate"),
        System.ComponentModel.Browsable(false),
        System.ComponentModel.Category("Data")]
        public decimal outBitRate
        {
            get
            {
                // _outBitRate divided by 1000. Example: 38000 reads as 38.
                decimal outpur_temp = _outBitRate;
                outpur_temp /= 1000;
                return outpur_temp;
            }
            set
            {
                // Values in 0..MaxOutBitRate are stored times 1000 (38.5 gives 38500). Anything
                // outside, negatives included, becomes MaxOutBitRate * 1000, which is 216000 by
                // default. Fractions below 0.001 are cut by the uint cast.
                decimal temp = value;
                temp *= 1000;
                if (value >= 0 && value <= MaxOutBitRate)
                    _outBitRate = (uint)temp;
                else
                    _outBitRate = (uint)(MaxOutBitRate * 1000);
            }
        }

        /// <summary>
        /// ts_buf
        /// </summary>
        [System.ComponentModel.Browsable(false),
         System.ComponentModel.Description("ts buf"),
        System.ComponentModel.Category("Data"),
        System.ComponentModel.DisplayName("ts buf")]
        public byte[] ts_buf
        {
            set
            {
                // Starts from an empty state; if parsing throws, the catch clears again, so a bad
                // buffer leaves no partial programs.
                Clear();
                try
                {
                    // The output CAT comes from PID 1 and the stored CAT source packets from PID
                    // 0x1FFF; the SDT, NIT and BAT each receive the whole buffer.
                    cat.CAT_TS = DVB.TS.ClsTS.GetTSFromBuf(value, false, 0x01, 0x01, 0, 0);
                    cat.source_TS = DVB.TS.ClsTS.GetTSFromBuf(value, false, 0x1FFF, 0x01, 0, 0);

                    sdt.ts = value;
                    nit.ts = value;
                    bat.ts = value;
                    byte[] temp_table, temp_pids;
                    temp_pids = DVB.TS.ClsTS.GetTSFromBuf(value,false,  0x0000, 0x00, 0x00, 0);
                    temp_table = DVB.TS.ClsTS.TStoTable(temp_pids, temp_pids.Length);
                    // The PAT on PID 0 supplies PAT_Ver, PrePATCRC32, the ts_id and the program
                    // list.
                    DVB.TS.ClsTS.GetVerAndCRC32(temp_table, out PAT_Ver, out PrePATCRC32);
                    UInt32[] program_list = DVB.TS.ClsTS.ParsePAT(temp_table, out sdt.ts_id);
                    int p_index = 0;
                    PATincludeNIT = false;
                    UInt16 info_id;
                    // Masking with 0xFFFF1FFF drops the reserved bits, so the 0xE010 entry GetTs
                    // writes (program 0 on PID 0x10) sets PATincludeNIT instead of creating a PMT.
                    // Every other entry loads the PMT packets from its PID for its program number;
                    // entries with no such packets are skipped.
                    while ((p_index < program_list.Length) && (pmtNum < program_list.Length))
                    {
                        if ((program_list[p_index] & 0xFFFF1FFF) == 0x0010)
                            PATincludeNIT = true;
                        else
                        {
                            temp_pids = DVB.TS.ClsTS.GetTSFromBuf(value, false, (UInt16)(program_list[p_index] & 0x1FFF),
                                0x02, 0x00, (UInt16)(program_list[p_index] >> 16));
                            if (temp_pids.Length > 0)
                            {
                                DVB.TS.table.PMT.ClsPMT pmt_temp = new DVB.TS.table.PMT.ClsPMT(false,0);
                                //获取该pmt的ts
                                pmt_temp.ts = temp_pids;
                                //获取该pmt的源文件信息ts
                                pmt_temp.source_TS = DVB.TS.ClsTS.GetTSFromBuf(value, false, 0x1FFF, 0x01, 0x01, 0);
                                pmt[pmtNum++] = pmt_temp;
                            }
                        }
                        p_index++;
                    }

                    //获取NULL中有关OutputInfo的描述,0x11
                    byte[] nullPIDs = DVB.TS.ClsTS.GetTSFromBuf(value, false, 0x1FFF, 0x00, 0x01, 0);

                    // First tries the configuration table GetTs writes on PID 0x1FFF. Each 5 bytes
                    // become one pidlist entry, read big-endian, and siSend comes from the high
                    // byte of info_id. The bit rate comes from the 4-byte trailer when the length
                    // leaves remainder 4 by 5, otherwise from the low byte of info_id in whole
                    // Mbps. Example: 14 bytes give two entries and a rate read from bytes 10-13.
                    if (nullPIDs.Length >= 188)
                    {
                        temp_pids = DVB.TS.ClsTS.ParsePAT_byte(
                            DVB.TS.ClsTS.TStoTable(nullPIDs, nullPIDs.Length), out info_id);
                        UInt64[] temppidlist = new ulong[temp_pids.Length / 5];

                        p_index = 0;
                        for (; p_index < temppidlist.Length; p_index++)
                        {
                            temppidlist[p_index] = temp_pids[p_index * 5];
                            temppidlist[p_index] <<= 8;
                            temppidlist[p_index] |= temp_pids[p_index * 5 + 1];
                            temppidlist[p_index] <<= 8;
                            temppidlist[p_index] |= temp_pids[p_index * 5 + 2];
                            temppidlist[p_index] <<= 8;
                            temppidlist[p_index] |= temp_pids[p_index * 5 + 3];
                            temppidlist[p_index] <<= 8;
                            temppidlist[p_index] |= temp_pids[p_index * 5 + 4];
                        }
                        pidlist = temppidlist;
                        siSend = (byte)(info_id >> 8);
                        //output bit rate
                        if (temp_pids.Length % 5 == 4)
                        {
                            p_index = temp_pids.Length - 4;
                            _outBitRate = temp_pids[p_index++];
                            _outBitRate <<= 8;
                            _outBitRate |= temp_pids[p_index++];
                            _outBitRate <<= 8;
                            _outBitRate |= temp_pids[p_index++];
                            _outBitRate <<= 8;
                            _outBitRate |= temp_pids[p_index++];
                        }
                        else _outBitRate = (uint)(info_id & 0xff) * 1000;
                    }
                    else
                    {
                        // Fallback when that table is absent: 32-bit entries with the channel in
                        // bits 30-31, the type in bits 26-28 and the low 26 bits kept. They are
                        // repacked with the channel at bit 33 and the type at bit 26, and the bit
                        // rate is the low byte of info_id in whole Mbps.
                        nullPIDs = DVB.TS.ClsTS.GetTSFromBuf(value, false, 0x1FFF, (byte)0x00, 0x00, 0);
                        if (nullPIDs.Length >= 188)
                        {
                            byte channal = 0x00; ;
                            byte PIDType = 0x00;
                            UInt32[] temp_pidlist = DVB.TS.ClsTS.ParsePAT(
                                DVB.TS.ClsTS.TStoTable(nullPIDs,nullPIDs.Length), out info_id);
                            UInt64[] temppidlist = new ulong[temp_pidlist.Length];

                            for (p_index = 0; p_index < temp_pidlist.Length; p_index++)
                            {
                                channal = (byte)(temp_pidlist[p_index] >> 30);
                                PIDType = (byte)((temp_pidlist[p_index] >> 26) & 0x07);
                                temp_pidlist[p_index] &= 0x03FFFFFF;
                                temppidlist[p_index] = channal;
                                temppidlist[p_index] <<= 7;
                                temppidlist[p_index] |= PIDType;
                                temppidlist[p_index] <<= 26;
                                temppidlist[p_index] |= temp_pidlist[p_index];
                            }
                            pidlist = temppidlist;
                            siSend = (byte)(info_id >> 8);
                            _outBitRate = (uint)(info_id & 0xff) * 1000;
                        }
                    }
                }
                catch
                {
                    Clear();
                }
            }
        }

        /// <summary>
        /// MaxProgramNumber
        /// </summary>
        [System.ComponentModel.DisplayName("multiplexer status"),
            System.ComponentModel.Browsable(false),
            System.ComponentModel.Description("multiplexer status"),
            System.ComponentModel.Category("Data")]
        public byte MaxProgramNumber
        {
            set
            {
                // Sets the pmt capacity, with 0 meaning 8. The array is resized only when the size
                // changes, and Array.Resize keeps entries up to the new length.
                int p_num;
                if (value == 0)
                    p_num = 8;
                else
                    p_num = value;
                if (pmt.Length != p_num) Array.Resize<DVB.TS.table.PMT.ClsPMT>(ref pmt, p_num);
            }
        }

        /// <summary>
        /// status
        /// </summary>
        [System.ComponentModel.Category("Data"),
            System.ComponentModel.DisplayName("status"),
            System.ComponentModel.Browsable(false),
            System.ComponentModel.Description("multiplexer status")
            ]
        public bool status
        {
            get
            {
                bool status;
                // True when the output has any PID mapping, program or CAT descriptor.
                if ((pidlist.Length > 0) || (pmtNum > 0) || (cat.casNum > 0))
                    status = true;
                else
                    status = false;
                return status;
            }
        }
        #endregion
    }
}
