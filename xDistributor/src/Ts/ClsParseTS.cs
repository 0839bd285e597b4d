/*
 * Parses a transport stream buffer into the program list in plist, following PAT, then one PMT per
 * program, then the SDT service names. Assigning ts_buf drives everything: it clears plist,
 * detects 188- or 204-byte packets, and appends repackaged extra PMT sections to the buffer. It
 * then reads the PAT and feeds each program's PMT packets to the private pmt_ts setter, which
 * fills the next plist slot, before ParseSDT fills in names by service id. GetTSFromBuf collects
 * the raw packets of one section, TStoTable strips headers to rebuild the section bytes, and the
 * Parse methods decode those bytes. Parse failures are caught locally and leave default values
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace xDistributor.Ts
{
    public class ClsParseTS
    {
        #region parse
        /// <summary>
        /// Result of the last ts_buf assignment; number counts the filled entries at the front of
        /// program, which the constructor sizes to 100 programs of 20 streams each.
        /// </summary>
        public PLIST plist;
        /// <summary>
        /// Needs the arrays allocated by the constructor. It resets only name, sid, pcr_pid,
        /// stream_num and the stream entries; service_type, pmt_pid, provider name, programInfo and
        /// crc keep old values until a later parse overwrites them.
        /// </summary>
        private void Clear()
        {
            plist.number = 0;
            for (int i = 0; i < plist.program.Length; i++)
            {
                plist.program[i].name = "Unknown";
                plist.program[i].sid = 0;
                plist.program[i].pcr_pid = 0x1fff;
                plist.program[i].stream_num = 0;
                for (int j = 0; j < plist.program[i].stream.Length; j++)
                {
                    plist.program[i].stream[j].type = 0;
                    plist.program[i].stream[j].pid = 0x1fff;
                    // Resizing to 0 also turns a null array into an empty one.
                    Array.Resize(ref plist.program[i].stream[j].descriptor, 0);
                }
            }
        }
        /// <summary>
        /// Builds TS_Number stuffing packets: every byte 0xff except the header fields set below.
        /// </summary>
        private byte[] NewTSbuf(int TS_Number)
        {
            byte[] buf = new byte[TS_Number * 188];
            for (int i = 0; i < buf.Length; i++)
            {
                buf[i] = 0xff;
            }
            for (int i = 0; i < buf.Length; i += 188)
            {
                buf[i] = (byte)SI_TS_PACKET.SYNC_BYTE;
                // Byte 1 of 0x1f with byte 2 left at 0xff gives PID 0x1FFF without the
                // payload_unit_start flag; 0x10 in byte 3 means payload only, continuity counter
                // 0.
                buf[i + 1] = 0x1f;
                buf[i + 3] = 0x10;
            }
            return buf;
        }
        /// <summary>
        /// Rebuilds section bytes from the concatenated 188-byte packets that GetTSFromBuf returns,
        /// dropping each packet's header, adaptation field and pointer field. PIDs and continuity
        /// counters are not checked.
        /// </summary>
        private byte[] TStoTable(byte[] TSbuf, int TSlen)
        {
            //1block 의 Table 을 파싱하는 것은 아니지만... 보통 SI Table 은 1block을 넘지 않으므로 이와 같이 처리함.
            byte[] buf = new byte[1500];
            int newbuf_offset = 0;
            buf[0] = 0xFF;
            buf[1] = 0xF0;
            buf[2] = 0; //length;
            byte[] ts = NewTSbuf(1);
            int offset = 0;
            bool start = false;
            // Steps by 188 whatever the stream mode, which matches GetTSFromBuf's output.
            for (int i = 0; (i < TSlen);)
            {
                Array.Copy(TSbuf, i, ts, 0, ts.Length);
                i += ts.Length;
                offset = 4/*Packet? ts header length*/;
                if (ts[0] == (byte)SI_TS_PACKET.SYNC_BYTE)
                {
                    if ((ts[3] & 0x20) > 0)
                    {
                        // With an adaptation field of length 7, offset becomes 4 + 8 = 12.
                        offset += ts[4] + 1; //Adaptation_field_length + 1
                    }
                    if (offset < 182)
                    {
                        // 0x40 is payload_unit_start_indicator; a new start resets the output to
                        // index 0, so when several starts appear only data from the last one is
                        // kept.
                        if ((ts[1] & 0x40) == 0x40)
                        {
                            offset += ts[offset] + 1; //pointer_field + 1
                            if (offset < 182)
                            {
                                // With no adaptation field and pointer_field 0, offset is 5 and
                                // 183 bytes are copied.
                                newbuf_offset = 0;
                                start = true;
                                int length = 188 - offset;
                                Array.Copy(ts, offset, buf, newbuf_offset, length);
                                newbuf_offset += length;
                            }
                        }
                        else if (start)
                        {
                            // Packets before the first start are ignored; later ones append their
                            // whole payload.
                            int length = 188 - offset;
                            Array.Copy(ts, offset, buf, newbuf_offset, length);
                            newbuf_offset += length;
                        }
                    }
                }
            }
            // Empty when no start packet was found; otherwise it can include trailing bytes past
            // the section end.
            Array.Resize<byte>(ref buf, newbuf_offset);
            return buf;
        }
        /// <summary>
        /// Packs one section into packets on PID, the reverse of TStoTable, and returns them
        /// concatenated. Example: a 200-byte table puts 183 bytes in the first packet and 17 in the
        /// second, which is filled with 0xff; that makes two packets, 376 bytes in 188 mode.
        /// </summary>
        private byte[] TableToTS(byte[] Table, bool ts_mode, int TableLen, ushort PID)
        {
            byte[] TSbuf = new byte[1500];
            int newbuf_offset = 0;
            byte[] ts;
            // In 204 mode only the first 188 bytes are written; the last 16 stay zero and are
            // still copied out.
            if (ts_mode)
                ts = new byte[204];
            else
                ts = new byte[188];

            bool firstpts = true;
            // Only the 13 PID bits are kept, so callers may pass reserved bits in the top three.
            PID &= 0x1fff;
            for (int tableindex = 0; tableindex < TableLen; )
            {
                for (int Tsindex = 0; Tsindex < 188; Tsindex++)
                {
                    switch (Tsindex)
                    {
                        case 0: ts[Tsindex] = (byte)SI_TS_PACKET.SYNC_BYTE; break;
                        case 1:
                            ts[Tsindex] = (byte)(PID >> 8);
                            if (firstpts)
                            {
                                // payload_unit_start_indicator goes only on the first packet.
                                ts[Tsindex] |= 0x40;
                            }
                            break;
                        case 2: ts[Tsindex] = (byte)(PID & 0xff); break;
                        // Every packet is payload only with continuity counter 0.
                        case 3: ts[Tsindex] = 0x10; break;
                        case 4:
                            if (firstpts)
                            {
                                // pointer_field 0 means the section begins at byte 5; later
                                // packets carry table data from byte 4.
                                ts[4] = 0;
                                firstpts = false;
                            }
                            else
                            {
                                ts[Tsindex] = Table[tableindex++];
                            }
                            break;
                        default:
                            if (tableindex < TableLen)
                            {
                                ts[Tsindex] = Table[tableindex++];
                                break;
                            }
                            else
                            {
                                ts[Tsindex] = 0xff;
                                break;
                            }
                    }
                }
                // TSbuf holds 1500 bytes, so at most seven packets fit in either mode.
                ts.CopyTo(TSbuf, newbuf_offset);
                newbuf_offset += ts.Length;
            }
            Array.Resize<byte>(ref TSbuf, newbuf_offset);
            return TSbuf;
        }
        /// <summary>
        /// Returns one uint per PAT program entry and the transport_stream_id; returns an empty
        /// list on a wrong table_id or any out-of-range read.
        /// </summary>
        private uint[] ParsePAT(byte[] table, out ushort TransportStreamID)
        {
            //initialize.
            int i = 0;
            // Stays 1 when the table_id does not match.
            TransportStreamID = 1;
            uint[] list = new uint[0];

            try
            {
                //Table id.
                if (table[i++] != (byte)SI_TABLE_ID.PAT)
                {
                    return list;
                }
                //Table length.
                int tablelength = (byte)(table[i++] & 0x0f);
                tablelength <<= 8;
                tablelength |= (table[i++]);
                // Adding 3 for table_id and the length bytes gives the whole section size.
                tablelength += 3;
                //Transport stream id.
                TransportStreamID = (ushort)(table[i++]);
                TransportStreamID <<= 8;
                TransportStreamID |= (ushort)(table[i++]);
                i += 3; //version no + current next indicator
                //CRC;
                tablelength -= (i + 4);
                Array.Resize<uint>(ref list, tablelength >> 2);
                for (int j = 0; j < list.Length; j++)
                {
                    // Each entry packs program_number in the high 16 bits and the reserved bits
                    // plus the 13-bit PID in the low 16.
                    list[j] = table[i++];
                    list[j] <<= 8;
                    list[j] |= (table[i++]);
                    list[j] <<= 8;
                    list[j] |= (table[i++]);
                    list[j] <<= 8;
                    list[j] |= (table[i++]);
                }
            }
            catch
            {
                Array.Resize<uint>(ref list, 0);
                return list;
            }			

            return list;
        }
        /// <summary>
        /// Decodes len bytes of tag/length/data descriptors starting at startIndex into descriptor,
        /// reusing existing arrays where sizes match. A null descriptor array is accepted.
        /// </summary>
        private void ParseDescriptor(byte[] table, int startIndex, int len, ref DESCRIPTOR[] descriptor)
        {
            try
            {
                int tableIndex = startIndex;
                int arrayIndex = 0;
                byte descriptor_length = 0;
                int endIndex = startIndex + len;
                // First pass only counts entries: descriptors of 2 and 1 data bytes in len 7 step
                // 0, 4, 7, giving two.
                while (tableIndex < endIndex)
                {
                    tableIndex++;
                    descriptor_length = table[tableIndex++];
                    tableIndex += descriptor_length;
                    arrayIndex++;
                }
                if ((descriptor == null) || (arrayIndex != descriptor.Length))
                {
                    Array.Resize<DESCRIPTOR>(ref descriptor, arrayIndex);
                }
                tableIndex = startIndex;
                arrayIndex = 0;
                while (tableIndex < endIndex)
                {
                    descriptor[arrayIndex].tag = table[tableIndex++];
                    descriptor[arrayIndex].len = table[tableIndex++];
                    // An entry's byte array is reallocated only when its length changed.
                    if (descriptor[arrayIndex].bytes == null || (descriptor[arrayIndex].len != descriptor[arrayIndex].bytes.Length))
                    {
                        Array.Resize<byte>(ref descriptor[arrayIndex].bytes, descriptor[arrayIndex].len);
                    }
                    Array.Copy(table, tableIndex, descriptor[arrayIndex].bytes, 0, descriptor[arrayIndex].len);
                    tableIndex += descriptor[arrayIndex].len;
                    arrayIndex++;
                }
            }
            catch
            {
                // Any out-of-range read leaves an empty descriptor array.
                Array.Resize<DESCRIPTOR>(ref descriptor, 0);
            }
        }
        /// <summary>
        /// Decodes one PMT section into prog and returns true on success.
        /// </summary>
        private bool ParsePMT(byte[] table, ref PROG prog)
        {
            bool result = false;
            //initialize.
            int i = 0;
            int esnum = 0;
            // Reset before the table_id check, so a mismatch still leaves sid 0, no PCR PID and no
            // streams.
            prog.sid = 0;
            prog.pcr_pid = 0x1fff;
            prog.stream_num = 0;

            try
            {
                ushort infolength = 0;
                //Table id
                if (table[i++] != (byte)SI_TABLE_ID.PMT)
                {
                    return false;
                }
                //Table length.
                int tablelength = (byte)(table[i++] & 0x0f);
                tablelength <<= 8;
                tablelength |= (table[i++]);
                tablelength += 3;
                //sid.
                prog.sid = (table[i++]);
                prog.sid <<= 8;
                prog.sid |= (ushort)(table[i++]);
                i += 3; //version no + current next indicator + section number + last section number
                //pcr pid.
                prog.pcr_pid = (ushort)(table[i++] & 0x1f);
                prog.pcr_pid <<= 8;
                prog.pcr_pid |= (table[i++]);
                //program info
                infolength = (ushort)(table[i++] & 0x0f);
                infolength <<= 8;
                infolength |= (table[i++]);

                ParseDescriptor(table, i, infolength, ref prog.programInfo.descriptor);

                i += infolength;

                // tablelength now marks the start of the CRC, where the ES loop ends.
                tablelength -= 4; //crc

                // Stops at the CRC or once every stream slot is filled; entries past stream_num
                // keep old data.
                while ((i < tablelength) && (prog.stream_num < prog.stream.Length))
                {
                    esnum = prog.stream_num;
                    prog.stream[esnum].type = table[i++];
                    prog.stream[esnum].pid = table[i++];
                    prog.stream[esnum].pid <<= 8;
                    prog.stream[esnum].pid |= table[i++];
                    prog.stream[esnum].pid &= 0x1fff;
                    int es_infolength = table[i++];
                    es_infolength <<= 8;
                    es_infolength |= table[i++];
                    es_infolength &= 0x0fff;

                    ParseDescriptor(table, i, es_infolength, ref prog.stream[esnum].descriptor);

                    i += es_infolength;
                    prog.stream_num++;
                }
                
                // The CRC is stored as read and not checked against the data.
                prog.crc = (uint)table[i++];
                prog.crc <<= 8;
                prog.crc |= (uint)(table[i++]);
                prog.crc <<= 8;
                prog.crc |= (uint)(table[i++]);
                prog.crc <<= 8;
                prog.crc |= (uint)(table[i++]);
                result = true;
            }
            catch
            {
                // On failure names reset to "Unknown" and charcodes to 0xff; descriptor arrays
                // already parsed are kept.
                prog.service_provider_name_charcode = 0xff;
                prog.service_provider_name = "Unknown";
                prog.charCode = 0xff;
                prog.name = "Unknown";
                prog.sid = 0;
                prog.pcr_pid = 0x1fff;
                prog.stream_num = 0;
                result = false;
            }            
            return result;
        }
        /// <summary>
        /// Reads SDT sections 0 to last_section_number, fetched by PID and section number with any
        /// transport_stream_id.
        /// </summary>
        private void ParseSDT(byte[] ts, bool ts_mode)
        {
            //initialize.
            byte sec = 0, last_sec = 0;
            try
            {
                // last_sec starts at 0 so section 0 is always read; each section then updates it
                // from its own last_section_number at byte 7.
                for (; sec <= last_sec; sec++)
                {
                    byte[] tempbuf = GetTSFromBuf(ts, ts_mode, (ushort)SI_PID.SDT, (byte)SI_TABLE_ID.SDT, sec, 0);
                    byte[] table = TStoTable(tempbuf, tempbuf.Length);
                    last_sec = table[7];
                    ParseSdtTable(table);
                }
            }
            catch
            {
                // A missing or short section ends the loop; programs already named keep their
                // names.
                sec = 0;
                last_sec = 0;
            }
        }
        /// <summary>
        /// Copies service type, provider name and service name from each service_descriptor into
        /// the plist program whose sid matches the service_id.
        /// </summary>
        private void ParseSdtTable(byte[] table)
        {
            //initialize.
            int i = 0;
            ushort sid = 0;
            try
            {
                //Table id.
                if (table[i++] != (byte)SI_TABLE_ID.SDT)
                {
                    return;
                }
                //Table length.
                int tablelength = (byte)(table[i++] & 0x0f);
                tablelength <<= 8;
                tablelength |= (table[i++]);
                tablelength += 3;
                i += 8; //	transport_stream_id + version_number + current_next_indicator + section_number + last_section_number + original_network_id + reserved_future_use
                // Excludes the CRC from the service loop.
                tablelength -= 4;
                int posStart = 0;
                int sectionLen = 0;
                while (i < tablelength)
                {
                    sid = table[i++];
                    sid <<= 8;
                    sid |= table[i++];
                    i++; //reserved_future_use + EIT_schedule_flag + EIT_present_following_flag
                    // After masking off running_status and free_CA_mode, this 12-bit field is the
                    // descriptors_loop_length.
                    sectionLen = (ushort)(table[i++] & 0xf);
                    sectionLen <<= 8;
                    sectionLen |= table[i++];
                    posStart = i;
                    int pos = posStart;
                    while ((pos - posStart) < sectionLen)
                    {
                        byte descriptor_tag = table[pos++];
                        byte descriptor_length = table[pos++];
                        int j = pos;
                        pos += descriptor_length;
                        // 0x48 is the DVB service_descriptor tag; other descriptors are skipped.
                        if (descriptor_tag == 0x48)
                        {
                            byte service_type = table[j++];
                            byte service_provider_name_length = table[j++];
                            byte service_provider_name_charcode = 0xff;
                            if (service_provider_name_length > 0)
                            {
                                service_provider_name_charcode = table[j];
                                // A first byte of 0x12 to 0x15 is treated as a character code
                                // selector and removed from the name bytes.
                                if ((service_provider_name_charcode == 0x14) || (service_provider_name_charcode == 0x13) || (service_provider_name_charcode == 0x12) || (service_provider_name_charcode == 0x15))
                                {
                                    service_provider_name_length -= 1;
                                    j += 1;
                                }
                            }
                            byte[] name = new byte[service_provider_name_length];
                            Array.Copy(table, j, name, 0, service_provider_name_length);
                            j += service_provider_name_length;

                            byte service_name_length = table[j++];
                            // A service with an empty name updates nothing, not even the provider
                            // name.
                            if (service_name_length > 0)
                            {
                                byte service_name_charcode = table[j];
                                if ((service_name_charcode == 0x14) || (service_name_charcode == 0x13) || (service_name_charcode == 0x12) || (service_name_charcode == 0x15))
                                {
                                    service_name_length -= 1;
                                    j += 1;
                                }
                                else
                                {
                                    service_name_charcode = 0xff;
                                }
                                byte[] sname = new byte[service_name_length];
                                Array.Copy(table, j, sname, 0, service_name_length);
                                // Only the first program with a matching sid is updated; services
                                // without a PAT entry change nothing.
                                for (int plidx = 0; plidx < plist.number; plidx++)
                                {
                                    if (sid == plist.program[plidx].sid)
                                    {
                                        plist.program[plidx].service_type = service_type;
                                        plist.program[plidx].service_provider_name_charcode = service_provider_name_charcode;
                                        plist.program[plidx].service_provider_name = ClsCharCode.NameConvertString(service_provider_name_charcode, name);
                                        plist.program[plidx].charCode = service_name_charcode;
                                        plist.program[plidx].name = ClsCharCode.NameConvertString(service_name_charcode, sname);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Advances by the loop length from posStart, independent of pos.
                    i += sectionLen;
                }
            }
            catch
            {
                sid = 0;
            }
        }
        #endregion
        #region interface
        [Description("pmt ts buffer")]
        [DisplayName("pmt ts buffer")]
        [Browsable(false)]
        private byte[] pmt_ts
        {
            // Parses the PMT packets in value into plist.program[number].
            set
            {
                // plist.number is the next free slot; once all 100 are used further PMTs are
                // ignored.
                ushort tempnum = plist.number;
                if (tempnum >= plist.program.Length)
                    return;

                try
                {
                    // The PMT PID comes from the header of the first packet in value.
                    plist.program[tempnum].pmt_pid = (ushort)(value[1] & 0x1f);
                    plist.program[tempnum].pmt_pid <<= 8;
                    plist.program[tempnum].pmt_pid |= value[2];

                    byte[] table = TStoTable(value, value.Length);

                    // number grows only on success, so a failed slot is reused by the next PMT.
                    if (ParsePMT(table, ref plist.program[tempnum]))
                        plist.number++;
                }
                catch
                {
                    plist.number = tempnum;
                }
            }
        }
        //set only.
        #region description
        [Browsable(false)]
        [Description("ts buffer")]
        [DisplayName("ts buffer")]
        #endregion
        public byte[] ts_buf
        {
            // Assigning a buffer rebuilds plist from scratch: PAT, then PMTs, then SDT names.
            set
            {
                Clear();
                try
                {
                    int index = 0;
                    bool TS_MODE;
                    // An unrecognized buffer leaves plist cleared.
                    if (TS_SYNC_Search(value, out TS_MODE))
                    {
                        // value is passed by ref and may grow, so later lookups see the appended
                        // packets.
                        this.CheckPMT_MulTable(ref value, TS_MODE);

                        byte[] tempbuf = GetTSFromBuf(value, TS_MODE, (ushort)SI_PID.PAT, (byte)SI_TABLE_ID.PAT, 0/*Section0*/, 0/*Prog Number ALL*/);
                        byte[] table = TStoTable(tempbuf, tempbuf.Length);
                        //PAT parsing...
                        ushort transport_stream_id;
                        uint[] list = ParsePAT(table, out transport_stream_id);
                        // Bounded by the PAT entry count and plist capacity.
                        for (index = 0; (index < list.Length) && ((plist.number < list.Length) && (plist.number < plist.program.Length)); index++)
                        {
                            // Masking drops the reserved PID bits; only the entry with program
                            // number 0 and PID 0x0010 is skipped, other entries are taken as PMTs.
                            if ((list[index] & 0xffff1fff) != 0x00000010)
                            {
                                // Passing the program number picks this program's section when
                                // several share a PID.
                                tempbuf = GetTSFromBuf(value, TS_MODE, (ushort)(list[index] & 0x1fff), (byte)SI_TABLE_ID.PMT, 0/*Section0*/, (ushort)(list[index] >> 16));
                                if (tempbuf.Length > 0)
                                {
                                    pmt_ts = tempbuf;
                                }
                            }
                        }
                        ParseSDT(value, TS_MODE);
                    }
                }
                catch
                {
                    // Any exception leaves plist cleared.
                    Clear();
                }
            }
        }
        public struct DESCRIPTOR
        {
            public byte tag;
            public byte len;
            public byte[] bytes;

            /// <summary>
            /// Equal when tag, len and the first len bytes match; both byte arrays must hold at
            /// least len bytes.
            /// </summary>
            public bool Equals(DESCRIPTOR Descriptor)
            {
                if (this.tag != Descriptor.tag || this.len != Descriptor.len)
                    return false;
                else
                    for (int i = 0; i < this.len; i++)
                    {
                        if (this.bytes[i] != Descriptor.bytes[i])
                            return false;
                    }
                return true;
            }
        }
        public struct ESLIST
        {
            public byte type;
            public ushort pid;
            public DESCRIPTOR[] descriptor;
        };
        public struct PLIST
        {
            public ushort number;
            public PROG[] program;
        }
        /// <summary>
        /// stream_num counts the valid entries at the front of stream.
        /// </summary>
        public struct PROG
        {
            public byte service_type;
            public byte service_provider_name_charcode;
            public string service_provider_name;
            public byte charCode;
            public string name;
            public ushort sid;
            public ushort pmt_pid;
            public uint crc;
            public ushort pcr_pid;
            public progInfo programInfo;
            public ushort stream_num;
            public ESLIST[] stream;
        }
        public struct progInfo
        {
            public DESCRIPTOR[] descriptor;
        }
        #endregion

        #region eed_added
        /// <summary>
        /// Allocates 100 programs of 20 streams each; Clear and the parsers rely on these fixed
        /// sizes.
        /// </summary>
        public ClsParseTS()
        {
            plist.number = 0;
            plist.program = new PROG[100];
            for (int i = 0; i < plist.program.Length; i++)
            {
                plist.program[i].name = "Unknown";
                plist.program[i].sid = 0;
                plist.program[i].pcr_pid = 0x1fff;
                plist.program[i].stream_num = 0;
                plist.program[i].stream = new ESLIST[20];
                for (int j = 0; j < plist.program[i].stream.Length; j++)
                {
                    plist.program[i].stream[j].type = 0;
                    plist.program[i].stream[j].pid = 0x1fff;
                    plist.program[i].stream[j].descriptor = new DESCRIPTOR[0];
                }
            }
        }
        /// <summary>
        /// Returns the packets on PID carrying one section, matched by table_id, section_number
        /// and, unless ProgNum is 0, the 16-bit field after the section_length bytes. It returns
        /// them as concatenated raw 188-byte packets, empty if none match.
        /// </summary>
        private byte[] GetTSFromBuf(byte[] Buf, bool ts_mode, ushort PID, byte TableID, byte SectionNum, ushort ProgNum)
        {
            //initialize.
            int index = 0;
            byte[] Table = new byte[1880];
            int tableindex = 0;
            ushort section_length = 0;
            byte[] ts = new byte[188];
            int tsHeaderSkipSize;
            // 204-byte packets are stepped over whole, but only their first 188 bytes are copied,
            // so output is always 188-byte packets.
            if (ts_mode)
                tsHeaderSkipSize = 204;
            else
                tsHeaderSkipSize = 188;
            ushort newPid = 0x1fff;
            byte TsOffset = 0;
            bool SEC_START = false;
            PID &= 0x1fff;
            //search sid
            while (((index + tsHeaderSkipSize) <= Buf.Length))
            {//ts에 정보가 하나라도 있는 경우는 (index + 188) <= buf.Length
                Array.Copy(Buf, index, ts, 0, 188);
                index += tsHeaderSkipSize;
                newPid = (ushort)(ts[1] & 0x1f);
                newPid <<= 8;
                newPid |= ts[2];
                if (ts[0] != (byte)SI_TS_PACKET.SYNC_BYTE)
                {
                    // The first lost sync byte ends the scan.
                    break;
                }
                if (newPid == PID)
                {
                    TsOffset = 4/*Packet? ts header length*/;
                    if ((ts[3] & 0x20) > 0)
                    {
                        TsOffset += (byte)(ts[4] + 1); //Adaptation_field_length + 1
                    }

                    if (TsOffset < 182)
                    {
                        if ((ts[1] & 0x40) == 0x40)
                        {
                            // A second section start ends collection, so the result holds one
                            // section.
                            if (SEC_START) break;/*죽은듯이 대기상태에 있느니 끝장낸다*/
                            TsOffset += (byte)(ts[TsOffset] + 1); //pointer_field + 1
                            if (TsOffset < 182)
                            {
                                #region find
                                ushort prog_num = (ts[TsOffset + 3]);
                                prog_num <<= 8;
                                prog_num |= ts[TsOffset + 4];
                                // Byte 3 and 4 hold program_number in a PMT and
                                // transport_stream_id in PAT or SDT; byte 6 is section_number.
                                if ((ts[TsOffset] == TableID)
                                    && (ts[TsOffset + 6] == SectionNum)
                                    && (ProgNum == 0 || ProgNum == prog_num))
                                {
                                    section_length = (byte)(ts[TsOffset + 1] & 0x0f);
                                    section_length <<= 8;
                                    section_length |= ts[TsOffset + 2];
                                    SEC_START = true;
                                }
                                #endregion
                            }
                        }
                        if (SEC_START)
                        {
                            #region if_sec_start
                            // TsOffset is added for every collected packet: section_length 50 with
                            // offset 5 gives 55, and after one packet 188 > 55 ends collection.
                            section_length += TsOffset;
                            if (tableindex >= Table.Length)
                            {
                                // Table holds 1880 bytes, so at most ten packets are collected.
                                break;
                            }
                            ts.CopyTo(Table, tableindex);
                            tableindex += ts.Length;
                            if (tableindex > section_length)
                            {
                                break;
                            }
                            #endregion
                        }
                    }
                }
            }
            Array.Resize<byte>(ref Table, tableindex);
            return Table;
        }
        /// <summary>
        /// Returns true when the buffer starts with a sync byte that repeats one packet later, and
        /// sets TS_MODE for 204-byte packets.
        /// </summary>
        private bool TS_SYNC_Search(byte[] ts_buf, out bool TS_MODE)
        {
            bool ret = false; TS_MODE = false;
            if (ts_buf != null)
            {
                if (ts_buf.Length >= 188 && ts_buf[0] == (byte)SI_TS_PACKET.SYNC_BYTE)
                {
                    // && binds tighter than ||: either exactly one packet, or a second sync byte
                    // at 188.
                    if ((ts_buf.Length == 188) || (ts_buf.Length >= 376) && (ts_buf[188] == (byte)SI_TS_PACKET.SYNC_BYTE))
                    {
                        ret = true;
                    }
                    else
                    {
                        // A buffer that fails the 188 test is tried as 204-byte packets the same
                        // way.
                        if ((ts_buf.Length == 204) || (ts_buf.Length >= 408) && (ts_buf[204] == (byte)SI_TS_PACKET.SYNC_BYTE))
                        {
                            ret = true;
                            TS_MODE = true;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Finds PMT sections that follow another section inside the same packet run, repackages
        /// each to start its own packet, and appends those packets to tsbuf. Without this,
        /// GetTSFromBuf would only find the first section of the run.
        /// </summary>
        private void CheckPMT_MulTable(ref byte[] tsbuf, bool ts_mode)
        {
            ushort tsid;
            byte[] tempbuf = GetTSFromBuf(tsbuf, ts_mode, (ushort)SI_PID.PAT, (byte)SI_TABLE_ID.PAT, 0/*Section0*/, 0/*Prog Number ALL*/);
            byte[] table = TStoTable(tempbuf, tempbuf.Length);
            uint[] list = ParsePAT(table, out tsid);

            byte[] newTable = new byte[0];
            byte[] NewTs;
            int NewTs_Offset = 0;
            if (ts_mode)
            {
                // Room for 100 repackaged packets.
                NewTs = new byte[204 * 100];
            }
            else
            {
                NewTs = new byte[188 * 100];
            }
            byte[] tmp;
            int tableoffset;
            ushort section_length;
            byte[] ts;
            foreach (uint programEntry in list)
            {
                // Program number 0 entries are skipped.
                if ((ushort)(programEntry >> 16) != 0)
                {
                    // The cast keeps the reserved bits; GetTSFromBuf and TableToTS mask them off.
                    tempbuf = GetTSFromBuf(tsbuf, ts_mode, (ushort)(programEntry), (byte)SI_TABLE_ID.PMT, 0/*Section0*/, (ushort)(programEntry >> 16));
                    tempbuf = TStoTable(tempbuf, tempbuf.Length);
                    tableoffset = 0;
                    // 16 bytes is the smallest PMT section (12 header plus 4 CRC); stops at the
                    // first byte that is not a PMT table_id, such as 0xff stuffing.
                    while ((tempbuf.Length >= tableoffset + 16) && (tempbuf[tableoffset] == (byte)SI_TABLE_ID.PMT))
                    {
                        section_length = (ushort)(tempbuf[tableoffset + 1] & 0x0f);
                        section_length <<= 8;
                        section_length |= tempbuf[tableoffset + 2];
                        // The section at offset 0 is the one GetTSFromBuf already finds, so only
                        // later ones are repackaged.
                        if (tableoffset > 0)
                        {
                            Array.Resize<byte>(ref newTable, section_length + 3);
                            Array.Copy(tempbuf, tableoffset, newTable, 0, newTable.Length);
                            ts = TableToTS(newTable, ts_mode, newTable.Length, (ushort)(programEntry));
                            ts.CopyTo(NewTs, NewTs_Offset);
                            NewTs_Offset += ts.Length;                            
                        }
                        // section_length 29 moves the offset by 32 to the next section.
                        tableoffset += (ushort)((section_length) + 3);
                    }
                }
            }
            Array.Resize<byte>(ref NewTs, NewTs_Offset);
            // The new packets are copied in after the original data, starting at the old length.
            Array.Resize<byte>(ref tsbuf, (tsbuf.Length + NewTs.Length));
            NewTs.CopyTo(tsbuf, (tsbuf.Length - NewTs_Offset));
        }
        #endregion
    }
}
