/*
 * Finds, decodes and builds MPEG-2/DVB signalling tables: PAT, CAT, PMT, SDT, NIT and BAT. On the
 * read side it picks a table's packets out of a file or byte buffer by PID, table_id, section
 * number and program number. TStoTable then joins their payloads back into section bytes, and the
 * Parse methods split those sections into header fields and descriptor blobs. The Great methods do
 * the reverse: they build sections ending in a CRC32, and TableToTS packs a section into 188- or
 * 204-byte packets. All members are static and share no state; callers carry only the packet-size
 * flag, where true means 204-byte packets. Two helpers append command records to a message buffer
 * and keep a running length in bytes 5–6 of that buffer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using wfControl;
using DVB.TS.CRC32;


namespace DVB.TS
{
    /// <summary>
    /// Only static members and no fields, so every method works purely on its arguments. The packet
    /// readers return 188-byte packets even when the source has 204-byte packets, which is the form
    /// TStoTable consumes.
    /// </summary>
    public class ClsTS
    {
        /// <summary>
        /// 将PMT中除首个section外的其余section打包成TS包，追加到TS流末尾
        /// </summary>
        /// <param name="tsbuf">原始TS流，追加后的结果也写回此处</param>
        /// <param name="ts_mode">是否为204字节包</param>
        public static void CheckPMT_MulTable(ref byte[] tsbuf, bool ts_mode)
        {
            ushort TransportID;

            byte[] table;

            // Section 0 of the PAT: PID 0, table_id 0, program number 0. GetTSFromBuf compares
            // program numbers only for table_id 0x02 and 0x4A, so 0 is required here.
            table = GetTSFromBuf(tsbuf, ts_mode, 0, 0, 0, 0);

            // Each entry holds program_number in the upper 16 bits and the PMT PID, still carrying
            // its three reserved bits, in the lower 16; GetTSFromBuf masks those bits off.
            uint[] PAT = ParsePAT(TStoTable(table, table.Length), out TransportID);
            byte[] PMTtable = new byte[0];
            byte[] TmpBUf;
            int i = 0;
            // Staging area sized for 100 packets of the current size. Nothing is appended to tsbuf
            // until every program has been processed.
            if (ts_mode)
                TmpBUf = new byte[204 * 100];
            else
                TmpBUf = new byte[100 * 188];

            //(处理多段的情况下数据会发生偏移)
            foreach (UInt32 pmt in PAT)
            {
                // Program number 0 names the network PID rather than a PMT, so it is skipped.
                if ((UInt16)(pmt >> 16) == 0)
                    continue;
                // Packets of PMT section 0 for this program: the low half selects the PID, and the
                // high half must equal the program number inside the section.
                table = GetTSFromBuf(tsbuf, ts_mode, (UInt16)pmt, 2, 0, (UInt16)(pmt >> 16));
                // After reassembly the array can hold several sections back to back. TStoTable
                // copies every payload byte to the end of each packet, including any further
                // sections packed behind the first.
                table = TStoTable(table, table.Length);
                int TableStartIndex = 0;
                // Walks the concatenated sections while the next one starts with the PMT table_id
                // 0x02 and at least 16 bytes remain; 0xFF stuffing or a short tail ends the walk.
                while ((table.Length >= TableStartIndex + 16) && (table[TableStartIndex] == 2))
                {
                    // TableLen is the 12-bit section_length, and the whole section is TableLen + 3
                    // bytes. Example: bytes 0x02 0xB0 0x17 give 0x017 = 23, so the section spans
                    // 26 bytes and the next starts at offset 26.
                    UInt16 TableLen = (UInt16)(table[TableStartIndex + 1] & 15);
                    TableLen <<= 8;
                    TableLen |= table[TableStartIndex + 2];
                    // The section at offset 0 is already in tsbuf and is left alone. Only sections
                    // found after it are copied out and repacked into their own packets, each
                    // beginning with a pointer_field of 0.
                    if (TableStartIndex > 0)
                    {
                        // Sizes the scratch array to exactly one section, so TableToTS receives
                        // none of the following section's bytes.
                        Array.Resize(ref PMTtable, TableLen + 3);
                        Array.Copy(table, TableStartIndex, PMTtable, 0, PMTtable.Length);
                        byte[] Tmp = TableToTS(PMTtable, ts_mode, PMTtable.Length, (ushort)pmt);
                        Tmp.CopyTo(TmpBUf, i);
                        i = i + Tmp.Length;
                    }
                    // Advances past this section whether or not it was repacked.
                    TableStartIndex += TableLen + 3;
                }
            }

            // i counts the staged bytes; trimming TmpBUf to it means only real packets are
            // appended.
            Array.Resize(ref TmpBUf, i);
            Array.Resize(ref tsbuf, tsbuf.Length + TmpBUf.Length);
            // After the resize, tsbuf.Length − i is the old length, so the new packets land right
            // after the original stream. When no extra sections were found, i is 0 and tsbuf is
            // unchanged.
            TmpBUf.CopyTo(tsbuf, tsbuf.Length - i);
        }

        /// <summary>
        /// 获取指定描述表的版本及CRC32校验码
        /// </summary>
        /// <param name="table"></param>
        /// <param name="TableVer"></param>
        /// <param name="TableCRC32"></param>
        public static void GetVerAndCRC32(byte[] table, out byte TableVer, out UInt32 TableCRC32)
        {
            TableVer = 0;
            TableCRC32 = 0;
            // Both outputs stay 0 for tables under 12 bytes, which is shorter than a minimal
            // section with CRC. They also stay 0 when the first byte is 0xFF, the stuffing value
            // that marks no section.
            if ((table.Length >= 12) && (table[0] != 0xff))
            {
                // version_number is bits 5..1 of byte 5. Example: 0xC3 >> 1 = 0x61, and 0x61 &
                // 0x1F = 1.
                TableVer = (byte)((table[5] >> 1) & 0x1f);
                TableCRC32 = ReadCRC32ofTable(table);
            }
        }

        /// <summary>
        /// 检查TS文件开头的同步字节，判断文件是否同步及包长
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="TS_MODE">是否为204字节包</param>
        /// <returns>是否同步</returns>
        public static bool TS_SYNC_Search(FileStream fs, out bool TS_MODE)
        {
            TS_MODE = false;
            bool succ = false;

            // Always probes from the file start. The position is left after the last byte read,
            // and callers set it again before scanning.
            fs.Position = 0;
            // At least 1020 bytes are needed, enough for five 204-byte packets. Shorter files
            // report not synchronised even if they hold valid 188-byte packets.
            if ((fs.Length > 0) && (fs.Length >= 204 * 5))
            {
                // Checks for the sync byte 0x47 at offsets 0, 204, 408, 612 and 816; a single miss
                // rejects 204-byte mode and leaves the loop.
                for (int j = 0; j < 1020; j += 204)
                {
                    fs.Position = j;
                    if (fs.ReadByte() == 0x47)
                    {
                        succ = true;
                        TS_MODE = true;
                    }
                    else
                    {
                        TS_MODE = false;
                        succ = false;
                        break;
                    }
                }
                // Runs only when the 204-byte probe failed, trying offsets 0, 188, 376, 564 and
                // 752. Success here returns true with TS_MODE false; when both spacings would
                // match, 204 wins because it is tried first.
                if (!TS_MODE)
                {
                    for (int i = 0; i < 188 * 5; i += 188)
                    {
                        fs.Position = i;
                        if (fs.ReadByte() == 0x47)
                        {
                            succ = true;
                        }
                        else
                        {
                            succ = false;
                            break;
                        }
                    }
                }
            }
            return succ;
        }
        /// <summary>
        /// 搜索接收到的一段ts流，看是否为同步模式
        /// </summary>
        /// <param name="ts_buf"></param>
        /// <param name="TS_MODE"></param>
        /// <returns></returns>
        public static bool TS_SYNC_Search(byte[] ts_buf, out bool TS_MODE)
        {
            TS_MODE = false;
            bool succ = false;
            // Needs a non-null buffer of at least 188 bytes starting with a sync byte; anything
            // else returns false with TS_MODE false.
            if (ts_buf != null && ts_buf.Length >= 188 && ts_buf[0] == 0x47)
            {
                // 188-byte packets are tried first: a buffer of exactly 188 bytes, or one with a
                // second sync byte at offset 188, which needs 376 bytes.
                if (ts_buf.Length == 188 || (ts_buf.Length >= 376 && ts_buf[188] == 0x47))
                {
                    succ = true;
                    TS_MODE = false;
                }
                else if (ts_buf.Length == 204 || (ts_buf.Length >= 408 && ts_buf[204] == 0x47))
                {
                    // Reached for a buffer of exactly 204 bytes, or one with a second sync byte at
                    // offset 204 (needs 408 bytes). Example: 300 bytes with a sync byte only at 0
                    // match neither branch, so the result is false.
                    succ = true;
                    TS_MODE = true;
                }
            }
            return succ;

        }
        /// <summary>
        /// 搜索整个TS文件，取出PAT、CAT、SDT、NIT及各PMT表的TS包，并列出文件中的PID
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="AllPIDs"></param>
        /// <returns>各表的TS包</returns>
        public static byte[] SearchSIandPID_FromFileStream(FileStream fs, out UInt16[] AllPIDs)
        {
            // AllPIDs starts empty, so an unsynchronised file yields no PIDs and an empty packet
            // array.
            UInt16[] ts_pid_list = new UInt16[0];
            // All collected packets are stored back to back, up to 102400 bytes, and trimmed to
            // BufIndex at the end.
            byte[] SiTSBuf = new byte[102400];
            UInt32 BufIndex = 0;
            fs.Position = 0;
            AllPIDs = ts_pid_list;
            bool TS_MODE;
            if (TS_SYNC_Search(fs, out TS_MODE))
            {
                // The PID pass rewinds the stream itself, and every GetAllSectionFromFS call below
                // rescans from the file start too.
                AllPIDs = GetSearchPIDtAndTSPIDList_FromFile(fs, TS_MODE);
                //PAT、CAT、SDT(0x11/0x42)、NIT(0x10/0x40)
                byte[] TmpBuf = GetAllSectionFromFS(fs, 0x0, 0, TS_MODE, 0);
                // The PAT packets are kept aside as well as copied, because the PMT PIDs are read
                // from them below.
                byte[] PatTSBuf = TmpBuf;
                TmpBuf.CopyTo(SiTSBuf, BufIndex);
                BufIndex = (UInt32)(BufIndex + TmpBuf.Length);
                // CAT: PID 1, table_id 1.
                TmpBuf = GetAllSectionFromFS(fs, 1, 1, TS_MODE, 0);
                TmpBuf.CopyTo(SiTSBuf, BufIndex);
                BufIndex = (UInt32)(BufIndex + TmpBuf.Length);

                // The output order is PAT, CAT, SDT, NIT, then one PMT group per program. Each
                // call returns all sections from 0 to the table's last_section_number.
                TmpBuf = GetAllSectionFromFS(fs, 0x11, 0x42, TS_MODE, 0);
                TmpBuf.CopyTo(SiTSBuf, BufIndex);
                BufIndex += (UInt32)(TmpBuf.Length);

                TmpBuf = GetAllSectionFromFS(fs, 0x10, 0x40, TS_MODE, 0);
                TmpBuf.CopyTo(SiTSBuf, BufIndex);
                BufIndex += (UInt32)(TmpBuf.Length);

                //搜索PAT表
                byte[] PAT_table = TStoTable(PatTSBuf, PatTSBuf.Length);
                UInt16 TsID;
                UInt32[] pmtlist = ParsePAT(PAT_table, out TsID);
                foreach (UInt32 pmt in pmtlist)
                {
                    // Entries whose 13-bit PID is 0x10 are skipped, so the NIT PID that a
                    // program-0 entry usually carries is not searched again as a PMT.
                    if ((ushort)(pmt & 0x1FFF) == 0x10)
                        continue;
                    // PMT sections are matched on both PID and program number (the upper 16 bits),
                    // so programs sharing one PID are fetched separately.
                    TmpBuf = GetAllSectionFromFS(fs, (ushort)(pmt & 0x1FFF), 0x02, TS_MODE, (UInt16)(pmt >> 16));
                    TmpBuf.CopyTo(SiTSBuf, BufIndex);
                    BufIndex = (UInt32)(BufIndex + TmpBuf.Length);
                }

            }
            // Trimmed to the bytes written; an unsynchronised file gives an empty array.
            Array.Resize(ref SiTSBuf, (Int32)BufIndex);
            return SiTSBuf;
        }

        public static byte[] SearchSIandPID_FromFile(string fileName, out ushort[] AllPIDs)
        {
            // Opens the file read-only, delegates the whole scan, then closes the stream.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            byte[] ret = SearchSIandPID_FromFileStream(fs, out AllPIDs);
            fs.Close();
            return ret;
        }
        /// <summary>
        /// 从TS文件中读取PAT表，并列出文件中出现的PID
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="TS_Mode"></param>
        /// <returns></returns>
        private static UInt16[] GetSearchPIDtAndTSPIDList_FromFile(FileStream fs, Boolean TS_Mode)
        {
            // Reads packets sequentially from the start. In 204-byte mode each 188-byte read is
            // followed by a 16-byte skip, so TmpTsBuf always holds the first 188 bytes of one
            // packet.
            fs.Position = 0;
            // TableBuf gathers the packets of the table found below. BAT_PIDs is the list of
            // distinct values seen, filled up to BAT_PIDs_FreeIndex.
            byte[] TableBuf = new byte[1024];
            int TableBuf_Index = 0;
            UInt16 PID;
            UInt16[] BAT_PIDs = new UInt16[1024];
            UInt16 BAT_PIDs_FreeIndex = 0;
            byte SECTION_NUMBER = 0;
            byte LAST_SECTION_NUMBER = 0;
            UInt16 SECTION_LENGTH = 0;
            UInt16 TmpTsLen = 0;
            bool SectionMode = false;
            byte Len = 188;
            if (TS_Mode) Len = 204;
            byte[] TmpTsBuf = new byte[188];


            // Limits the scan to the first 51,200,000 bytes of the file.
            Int64 maxlen = 5120 * 10000;
            // The loop needs more than one packet's length left after the position. A final packet
            // that ends exactly at the end of the file is therefore not read.
            while ((fs.Position < fs.Length - Len) && (fs.Position < maxlen))
            {
                fs.Read(TmpTsBuf, 0, TmpTsBuf.Length);
                if (TS_Mode) fs.Position += 16;
                // A missing sync byte ends the scan; no resynchronisation is tried.
                if (TmpTsBuf[0] != 0x47)
                    break;
                // PID holds header bytes 1 and 2 unmasked, so the flag bits in the top three bits
                // take part in the comparisons below until it is masked with 0x1FFF.
                PID = TmpTsBuf[1];
                PID <<= 8;
                PID |= TmpTsBuf[2];
                // Collection starts once, on a packet whose header bytes 1–2 are exactly 0x5FFF.
                // Bytes 4 and 5 must both be 0, and the 12-bit value in bytes 6–7 plus 3 must lie
                // between 11 and 1022.
                if ((!(SectionMode)) && (PID == 0x5FFF))
                {
                    SECTION_NUMBER = TmpTsBuf[4];
                    LAST_SECTION_NUMBER = TmpTsBuf[5];
                    SECTION_LENGTH = (UInt16)(TmpTsBuf[6] & 0xF);
                    SECTION_LENGTH <<= 8;
                    SECTION_LENGTH |= TmpTsBuf[7];
                    SECTION_LENGTH += 3;
                    if ((SECTION_NUMBER == 0) && (LAST_SECTION_NUMBER == 0) && (SECTION_LENGTH > 0x0a) && (SECTION_LENGTH < 0x3ff))
                    {
                        SectionMode = true;
                        TmpTsBuf.CopyTo(TableBuf, TableBuf_Index);
                        TableBuf_Index += TmpTsBuf.Length;
                        // TmpTsLen counts payload bytes already covered. The first packet is
                        // credited with 183 − SECTION_NUMBER, which is 183 because SECTION_NUMBER
                        // is 0 on this path.
                        TmpTsLen = (UInt16)(183 - SECTION_NUMBER);
                    }
                }
                else if ((SectionMode) && (TmpTsLen < SECTION_LENGTH))
                {
                    // While collecting, every following packet, whatever its PID, is appended and
                    // credited with 184 more bytes until the count reaches SECTION_LENGTH. Those
                    // packets are not added to the PID list.
                    TmpTsLen += 184;
                    TmpTsBuf.CopyTo(TableBuf, TableBuf_Index);
                    TableBuf_Index += TmpTsBuf.Length;
                }
                else if ((PID & 0x1fff) > 1)
                {
                    // Other packets add their 13-bit PID once, skipping PIDs 0 and 1.
                    // Array.IndexOf searches only the filled part of the list.
                    if (Array.IndexOf(BAT_PIDs, (UInt16)(PID & 0x1fff), 0, BAT_PIDs_FreeIndex) < 0)
                        BAT_PIDs[BAT_PIDs_FreeIndex++] = (UInt16)(PID & 0x1fff);
                }
            }

            UInt16 TransportStreamID;
            // The collected packets are reassembled and read as a PAT; each entry then contributes
            // two values to the list.
            UInt32[] PAT = ParsePAT(TStoTable(TableBuf, TableBuf.Length), out TransportStreamID);
            foreach (UInt32 pmt in PAT)
            {
                // Adds, when not already present, the entry's upper 16 bits (program number) and
                // its lower 13 bits (the PMT or network PID).
                if (Array.IndexOf(BAT_PIDs, (UInt16)(((pmt >> 16) & 0x1fff)), 0, BAT_PIDs_FreeIndex) < 0)
                    BAT_PIDs[BAT_PIDs_FreeIndex++] = (UInt16)(pmt >> 16);
                if (Array.IndexOf(BAT_PIDs, (UInt16)(((pmt >> 0) & 0x1fff)), 0, BAT_PIDs_FreeIndex) < 0)
                    BAT_PIDs[BAT_PIDs_FreeIndex++] = (UInt16)(pmt & 0x1fff);

            }

            // Trimmed to the entries used, in order of first appearance rather than sorted.
            Array.Resize(ref BAT_PIDs, BAT_PIDs_FreeIndex);
            return BAT_PIDs;
        }
        /// <summary>
        /// 遍历整个文件找出指定PID的table_id
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="PID"></param>
        /// <param name="TableID"></param>
        /// <param name="TS_Mode"></param>
        /// <param name="SectionNum"></param>
        /// <param name="ProgNum"></param>
        /// <returns></returns>
        public static byte[] GetTSFromFile(FileStream fs, UInt16 PID, byte TableID, bool TS_Mode, byte SectionNum, UInt16 ProgNum)
        {
            // Room for six 188-byte packets, prefilled as null packets. The result is trimmed to
            // the packets copied, so an empty array means no matching section was found.
            byte[] TSBuf = NewTSbuf(6);
            int TSBufIndex = 0;
            byte[] TmpTsBuf = new byte[188];
            UInt16 TmpPid = 0x1fff;

            UInt16 TmpTsLen = 0;
            UInt16 SectionLen = 0;
            // Only the 13-bit PID is compared; any flag bits the caller passes are dropped.
            PID &= 0x1fff;
            byte Len = 188;
            if (TS_Mode) Len = 204;
            byte payloadPos = 0;
            fs.Position = 0;
            Boolean SECTIONMODE = false;

            Int64 maxlen = 5120 * 10000;
            // Unlike the PID scan, this loop still reads a packet that ends exactly at the end of
            // the file.
            while ((fs.Position <= fs.Length - Len) && (fs.Position < maxlen))
            {
                fs.Read(TmpTsBuf, 0, TmpTsBuf.Length);
                // In 204-byte mode the 16 trailing bytes are skipped, so only the first 188 bytes
                // of each packet are used and returned.
                if (TS_Mode) fs.Position += 16;
                TmpPid = (ushort)(TmpTsBuf[1] & 0x1f);
                TmpPid <<= 8;
                TmpPid |= TmpTsBuf[2];
                //分出PID的包
                if (TmpTsBuf[0] != 0x47)
                    break;
                if (TmpPid == PID)
                {
                    // payloadPos starts after the 4-byte header. When adaptation_field_control bit
                    // 0x20 is set, it moves past adaptation_field_length + 1 bytes.
                    payloadPos = 4;
                    //调整指针
                    if ((TmpTsBuf[3] & 0x20) > 0) payloadPos += (byte)(TmpTsBuf[4] + 1);
                    // A payload starting at byte 182 or later leaves too little room for a section
                    // header, so the packet is ignored.
                    if (payloadPos >= 182)
                        continue;
                    //分析第一次出现点
                    if ((TmpTsBuf[1] & 0x40) > 0)
                    {
                        // A second payload_unit_start on this PID after collection began marks the
                        // next section, so the scan ends.
                        if (SECTIONMODE)
                            break;
                        // Skips the pointer_field and the bytes it counts, landing on table_id.
                        payloadPos += (byte)(TmpTsBuf[payloadPos] + 1);
                        if (payloadPos >= 182)
                            continue;
                        // SectionLen becomes section_length + 3, the full size of the section.
                        SectionLen = (byte)(TmpTsBuf[payloadPos + 1] & 0xf);
                        SectionLen <<= 8;
                        SectionLen |= TmpTsBuf[payloadPos + 2];
                        SectionLen += 3;
                        UInt16 ProgNumber;
                        // ProgNum 0 disables the program-number check, since ProgNumber is then 0
                        // as well. Otherwise section bytes 3–4, the table_id_extension, must equal
                        // ProgNum.
                        if (ProgNum == 0)
                            ProgNumber = 0;
                        else
                        {
                            ProgNumber = TmpTsBuf[payloadPos + 3];
                            ProgNumber <<= 8;
                            ProgNumber |= TmpTsBuf[payloadPos + 4];
                        }
                        // A section is taken only when table_id, section_number (byte 6) and
                        // program number all match. Matching-PID packets before that are ignored.
                        if ((TmpTsBuf[payloadPos] == TableID) && (TmpTsBuf[payloadPos + 6] == SectionNum) && (ProgNum == ProgNumber))
                            SECTIONMODE = true;
                    }
                    //已经进入表计数
                    if (SECTIONMODE)
                    {
                        // Each collected packet is copied whole, header included, as 188 bytes.
                        TmpTsBuf.CopyTo(TSBuf, TSBufIndex);
                        // TmpTsLen is recomputed from this packet as 185 − payloadPos rather than
                        // summed. Example: a start packet without adaptation field has payloadPos
                        // 5, giving 180, so a 26-byte section stops after one packet. A larger
                        // section keeps collecting until six packets are stored or the next
                        // section starts.
                        TmpTsLen = (byte)(185 - payloadPos);
                        TSBufIndex += 188;
                        if ((TSBufIndex >= TSBuf.Length) || (TmpTsLen >= SectionLen))
                            break;
                    }
                }
            }
            Array.Resize(ref TSBuf, TSBufIndex);
            return TSBuf;
        }
        /// <summary>
        /// 从文件中获取指定PID及table_id的所有section
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="PID"></param>
        /// <param name="TableID"></param>
        /// <param name="TS_Mode"></param>
        /// <param name="ProgNum"></param>
        /// <returns></returns>
        public static byte[] GetAllSectionFromFS(FileStream fs, UInt16 PID, byte TableID, bool TS_Mode, UInt16 ProgNum)
        {
            // Each GetTSFromFile call rewinds and scans the file again, so fetching n sections
            // reads the file n times.
            fs.Position = 0;
            byte s_num = 0, l_section = 0;
            // The output holds up to 10240 bytes of packets.
            byte[] AllSectionbuf = new byte[10240];
            int AllSectionbufIndex = 0;

            // Section 0 always comes first; the post-increment leaves s_num at 1 for the loop.
            byte[] TSBuf = GetTSFromFile(fs, PID, TableID, TS_Mode, s_num++, ProgNum);
            TSBuf.CopyTo(AllSectionbuf, AllSectionbufIndex);
            AllSectionbufIndex += TSBuf.Length;

            // Section 0 is reassembled only to read last_section_number at byte 7. A result under
            // 14 bytes, including not found, leaves l_section at 0, so only section 0 is returned.
            byte[] TableBuf = TStoTable(TSBuf, TSBuf.Length);
            if ((TableBuf.Length >= 14))
                l_section = TableBuf[7];
            // Fetches sections 1 through last_section_number. Example: a value of 2 adds sections
            // 1 and 2, three file scans in all. A missing section contributes an empty array, and
            // the remaining sections are still tried.
            while (s_num <= l_section)
            {
                TSBuf = GetTSFromFile(fs, PID, TableID, TS_Mode, s_num++, ProgNum);
                TSBuf.CopyTo(AllSectionbuf, AllSectionbufIndex);
                AllSectionbufIndex += TSBuf.Length;
            }
            Array.Resize(ref AllSectionbuf, AllSectionbufIndex);
            return AllSectionbuf;
        }

        /// <summary>
        /// 从buf按照PID table id 查找ts
        /// </summary>
        /// <param name="Buf"></param>
        /// <param name="ts_mode"></param>
        /// <param name="PID"></param>
        /// <param name="TableID"></param>
        /// <param name="SectionNum"></param>
        /// <param name="ProgNum"></param>
        /// <returns></returns>
        public static byte[] GetTSFromBuf(byte[] Buf, bool ts_mode, UInt16 PID, byte TableID, byte SectionNum, UInt16 ProgNum)
        {
            // BufLen is the read offset into Buf, stepped by the packet size; only the first 188
            // bytes of each packet are copied.
            int BufLen = 0;
            // Collects at most ten 188-byte packets.
            byte[] TSBuf = new byte[1880];
            int TSBufIndex = 0;
            UInt16 TmpTsLen = 0;
            byte[] TmpTsBuf = new byte[188];
            byte Len;
            if (ts_mode)
                Len = 204;
            else
                Len = 188;
            UInt16 TmpPid = 0;
            byte payloadPos = 0;
            bool SectionMode = false;
            PID &= 0x1fff;
            // Stops when less than a whole packet remains; a missing sync byte also ends the
            // search.
            while (BufLen + Len <= Buf.Length)
            {
                Array.Copy(Buf, BufLen, TmpTsBuf, 0, 188);
                BufLen += Len;
                TmpPid = (ushort)(TmpTsBuf[1] & 0x1f);
                TmpPid <<= 8;
                TmpPid |= TmpTsBuf[2];
                //分出PID的包
                if (TmpTsBuf[0] != 0x47)
                    break;
                if (TmpPid == PID)
                {
                    // The payload starts after the 4-byte header, plus adaptation_field_length + 1
                    // bytes when the adaptation flag 0x20 is set.
                    payloadPos = 4;
                    //调整指针
                    if ((TmpTsBuf[3] & 0x20) > 0) payloadPos += (byte)(TmpTsBuf[4] + 1);
                    if (payloadPos >= 182) 
                        continue;
                    //分析第一次出现点
                    if ((TmpTsBuf[1] & 0x40) == 0x40)
                    {
                        // Another section start on this PID after collection began ends the
                        // search.
                        if (SectionMode)
                            break;
                        payloadPos += (byte)(TmpTsBuf[payloadPos] + 1);
                        if (payloadPos >= 182) 
                            continue;
                        UInt16 TmpProgNum;
                        // The section's bytes 3–4 are compared only for PMT (0x02) and BAT (0x4A),
                        // where they hold the program number or bouquet_id. For every other table,
                        // ProgNum must be 0.
                        if ((TableID == 0x02) || (TableID == 0x4A))
                        {
                            TmpProgNum = TmpTsBuf[payloadPos + 3];
                            TmpProgNum <<= 8;
                            TmpProgNum |= TmpTsBuf[payloadPos + 4];
                        }
                        else
                            TmpProgNum = 0;
                        if ((TmpTsBuf[payloadPos] == TableID) && (TmpTsBuf[payloadPos + 6] == SectionNum) && (ProgNum == TmpProgNum))
                        {
                            // TmpTsLen starts as section_length without the usual + 3.
                            TmpTsLen = (byte)(TmpTsBuf[payloadPos + 1] & 0xf);
                            TmpTsLen <<= 8;
                            TmpTsLen |= TmpTsBuf[payloadPos + 2];
                            SectionMode = true;
                        }
                    }
                    //已经进入表计数
                    if (SectionMode)
                    {
                        // Each collected packet adds its payload offset, and collection ends once
                        // the bytes stored exceed that total. Example: section_length 400 gives
                        // 405, 409 and 413 after one, two and three packets. Since 188 and 376
                        // fall short but 564 does not, a 403-byte section takes three packets.
                        TmpTsLen += payloadPos;
                        // A full buffer ends collection without copying this packet.
                        if (TSBufIndex >= TSBuf.Length)
                            break; 
                        TmpTsBuf.CopyTo(TSBuf, TSBufIndex);
                        TSBufIndex = TSBufIndex + 188;
                        if (TSBufIndex > TmpTsLen)
                            break;
                    }
                }
            }
            Array.Resize(ref TSBuf, TSBufIndex);
            return TSBuf;
        }

        /// <summary>
        /// Returns the distinct bouquet_ids of BAT section 0 found in a raw packet buffer, sorted
        /// ascending.
        /// </summary>
        public static UInt16[] SearchBatBounquerID(byte[] ts, bool ts_mode)
        {
            // Up to 100 distinct ids are kept; any further ones are dropped.
            UInt16[] Bat_Bouquer_Buf = new UInt16[100];
            int MaxBouquerNum = 0;
            int i, j, k;
            byte Len;
            if (ts_mode)
                Len = 204;
            else
                Len = 188;
            UInt16 PID;
            // Walks whole packets from offset 0 and stops at the first one without a sync byte.
            for (i = 0; i + Len <= ts.Length && ts[i] == 0x47; i = i + Len)
            {
                j = i + 1;
                PID = ts[j++];
                PID <<= 8;
                PID |= ts[j++];
                // Masking with 0x5FFF keeps the payload_unit_start bit and the 13-bit PID. The
                // value 0x4011 below therefore means a section start on PID 0x11.
                PID &= 0x5fff;
                //如果是BAT表
                if (PID == 0x4011)
                {
                    // j points at byte 3 here. The post-increment reads the adaptation control bit
                    // and leaves j on byte 4, where adaptation_field_length is skipped when
                    // present.
                    if ((ts[j++] & 0x20) > 0) j += (byte)(ts[j] + 1);
                    // Skips the pointer_field so j lands on table_id.
                    j += (byte)(ts[j] + 1);
                    // Only BAT sections (table_id 0x4A) with section_number 0 count; section bytes
                    // 3–4 give the bouquet_id.
                    if (ts[j] == 0x4A && ts[j + 6] == 0)
                    {
                        PID = ts[j + 3];
                        PID <<= 8;
                        PID |= ts[j + 4];
                        // Linear search over the ids found so far, so each id is stored once.
                        for (k = 0; k < MaxBouquerNum; k++)
                            if (PID == Bat_Bouquer_Buf[k]) break;
                        if (k >= MaxBouquerNum && MaxBouquerNum < Bat_Bouquer_Buf.Length)
                            Bat_Bouquer_Buf[MaxBouquerNum++] = PID;
                    }
                }
            }
            // Bubble sort into ascending order. Example: 0x0003, 0x0001, 0x0002 become 0x0001,
            // 0x0002, 0x0003.
            for (j = MaxBouquerNum; j > 0; j--)
                for (i = 0; i < j - 1; i++)
                    if (Bat_Bouquer_Buf[i] > Bat_Bouquer_Buf[i + 1])
                    {
                        PID = Bat_Bouquer_Buf[i];
                        Bat_Bouquer_Buf[i] = Bat_Bouquer_Buf[i + 1];
                        Bat_Bouquer_Buf[i + 1] = PID;
                    }
            Array.Resize(ref Bat_Bouquer_Buf, MaxBouquerNum);
            return Bat_Bouquer_Buf;
        }
        /// <summary>
        /// 从TABLE末尾的4个字节中读取CRC32
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static UInt32 ReadCRC32ofTable(byte[] table)
        {
            UInt16 index = 0;
            UInt32 tableCrc32 = 0;
            // Tables under 12 bytes return 0.
            if (table.Length >= 12)
            {
                // index is section_length, the number of bytes after the length field. The section
                // therefore ends at index + 3, and its 4-byte CRC starts at index − 1.
                index = (ushort)(table[1] & 0xF);
                index <<= 8;
                index |= table[2];
                //CRC固定为4字节
                if (index <= (table.Length - 3))
                {
                    // Example: section_length 13 means a 16-byte section whose CRC is bytes 12–15,
                    // read big-endian. A length that would run past the array returns 0.
                    index--;
                    tableCrc32 = table[index++];
                    tableCrc32 <<= 8;
                    tableCrc32 |= table[index++];
                    tableCrc32 <<= 8;
                    tableCrc32 |= table[index++];
                    tableCrc32 <<= 8;
                    tableCrc32 |= table[index++];
                }
            }
            return tableCrc32;
        }
        /// <summary>
        /// 将TS缓冲区中的section组合成网络字节的TABLE
        /// </summary>
        /// <param name="TSbuf"></param>
        /// <param name="TSlen"></param>
        /// <returns></returns>
        public static byte[] TStoTable(byte[] TSbuf, Int32 TSlen)
        {
            // Holds up to 1500 bytes and is trimmed to what was copied. Input with no section
            // start returns an empty array. Every copy is at least 6 bytes and starts at index 0,
            // so the three placeholder bytes below never survive.
            byte[] Table = new byte[1500];
            int TableIndex = 0;
            //网络字节序
            Table[0] = 0xff;
            Table[1] = 0xf0;
            Table[2] = 0x00;
            // One 188-byte working packet. Input is consumed in 188-byte steps, so it must be
            // 188-byte packets such as GetTSFromFile and GetTSFromBuf return, and TSlen a multiple
            // of 188.
            byte[] TS = NewTSbuf(1);
            int payloadPos = 0;
            bool LoadSection = false;
            for (int i = 0; i < TSlen; )
            {
                Array.Copy(TSbuf, i, TS, 0, TS.Length);
                i += TS.Length;
                payloadPos = 4;
                //处理TS 188字节格式
                if (TS[0] == 0x47)
                {
                    // Packets without the sync byte are skipped. No PID is checked, so all packets
                    // in the input are treated as one stream.
                    if ((TS[3] & 0x20) > 0) payloadPos += TS[4] + 1;
                    if (payloadPos >= 182)
                        continue;
                    int j;
                    //section起始点
                    if ((TS[1] & 0x40) == 0x40)
                    {
                        // A payload_unit_start packet skips the pointer_field and restarts the
                        // table at index 0. Only the last section start in the input therefore
                        // survives, with the packets after it. Bytes before the pointer target are
                        // dropped.
                        payloadPos += TS[payloadPos] + 1;
                        if (payloadPos >= 182)
                            continue;
                        TableIndex = 0;
                        LoadSection = true;
                        // Copies the rest of the packet, including any 0xFF stuffing or further
                        // sections after the section end. Callers use section_length to find the
                        // real end.
                        j = TS.Length - payloadPos;
                        Array.Copy(TS, payloadPos, Table, TableIndex, j);
                        TableIndex += j;
                    }
                    else
                    {
                        // Continuation packets that arrive before any section start are ignored.
                        if (LoadSection)
                        {
                            j = TS.Length - payloadPos;
                            Array.Copy(TS, payloadPos, Table, TableIndex, j);
                            TableIndex += j;
                        }
                    }
                }
            }

            Array.Resize(ref Table, TableIndex);

            return Table;
        }
        /// <summary>
        ///  将table的section表变成ts数据
        /// </summary>
        /// <param name="Table"></param>
        /// <param name="ts_mode"></param>
        /// <param name="TableLen"></param>
        /// <param name="PID"></param>
        /// <returns></returns>
        public static byte[] TableToTS(byte[] Table, bool ts_mode, Int32 TableLen, UInt16 PID)
        {
            // The output holds up to 1500 bytes of packets.
            byte[] Buf = new byte[1500];
            int BufIndex = 0;
            // TS is sized for the packet mode, but only its first 188 bytes are written. In
            // 204-byte mode the last 16 bytes of every packet stay zero.
            byte[] TS = new byte[188];
            if (ts_mode)
                TS = new byte[204];
            else
                TS = new byte[188];
            // Only the first packet carries payload_unit_start and a pointer_field of 0; the
            // section follows directly.
            bool FisrtTS = true;
            PID &= 0x1fff;
            int i = 0;
            // Loops until every section byte is placed, padding the last packet with 0xFF.
            // Example: a 300-byte section fills 183 bytes of the first packet, then 117 of the
            // second plus 67 bytes of padding, giving 376 bytes in 188-byte mode.
            while (i < TableLen)
            {
                for (int j = 0; j < 188; j++)
                {
                    switch (j)
                    {
                        case 0:
                            TS[j] = 0x47;
                            break;
                        case 1:
                            // PID is already masked to 13 bits, so only the start flag can appear
                            // in the upper bits of this byte.
                            TS[j] = (byte)((PID) >> 8);
                            if (FisrtTS)
                                TS[j] |= 0x40;
                            break;
                        case 2:
                            TS[j] = (byte)(PID);
                            break;
                        case 3:
                            // 0x10 means payload only with no adaptation field, and the
                            // continuity_counter is 0 in every packet.
                            TS[j] = 0x10;
                            break;
                        case 4:
                            if (FisrtTS)
                            {
                                TS[j] = 0x00;//pointer_field
                                FisrtTS = false;
                            }
                            else
                                TS[j] = Table[i++];
                            break;
                        default:
                            if (i < TableLen)
                                TS[j] = Table[i++];
                            else
                                TS[j] = 0xff;
                            break;
                    }
                }
                TS.CopyTo(Buf, BufIndex);
                BufIndex = BufIndex + TS.Length;
            }
            Array.Resize(ref Buf, BufIndex);
            return Buf;
        }
        /// <summary>
        /// Builds TS_Number null packets, each 188 bytes of 0xFF with header 0x47 0x1F 0xFF 0x10.
        /// </summary>
        public static byte[] NewTSbuf(int TS_Number)
        {
            byte[] Buf = new byte[TS_Number * 188];
            int Index = 0;
            for (; Index < Buf.Length; Index++)
            {
                Buf[Index] = 0xff;
            }
            // Byte 2 keeps the 0xFF fill; with 0x1F in byte 1, that forms PID 0x1FFF.
            for (Index = 0; Index < Buf.Length; Index += 188)
            {
                Buf[Index] = 0x47;
                Buf[Index + 1] = 0x1f;
                Buf[Index + 3] = 0x10;
            }
            return Buf;
        }
        /// <summary>
        /// 添加TS参数流
        /// </summary>
        public static void AddTsParamType(ref byte[] Msgbuf, ref int Index, ref byte[] TSbuf)
        {
            UInt16 Len;
            // Remembers where the record starts so its length and the message's running total can
            // be patched afterwards. The record is a 2-byte type 0x13, a 2-byte length, then the
            // packets; Msgbuf must have room for all of it.
            int MsgbufIndexBak = Index;
            UInt16 TempPID = 0;
            byte[] TempTs = new byte[188];

            Len = 0x13;
            Msgbuf[Index++] = (byte)(Len >> 8);
            Msgbuf[Index++] = (byte)(Len);
            Msgbuf[Index++] = 0;
            Msgbuf[Index++] = 0;
            // Only whole 188-byte packets are considered; a trailing partial packet is ignored.
            int Number = TSbuf.Length / 188;
            int LastIndex = 0;
            for (int i = 0; i < Number; i++)
            {
                for (int j = 0; j < 188; j++)
                {
                    TempTs[j] = TSbuf[LastIndex++];
                    // A packet not starting with 0x47 stops reading that packet, and it is not
                    // appended.
                    if ((j == 0) && (TempTs[0] != 0x47))
                        break;
                    if (j == 1)
                    {
                        TempPID = (ushort)(TempTs[1] & 0x1f);
                        TempPID <<= 8;
                    }
                    else if (j == 2)
                        TempPID |= TempTs[2];
                    //丢弃空包
                    else if ((j == 187) && (TempPID != 0x1fff))
                    {
                        // A packet is appended only after its last byte is read and only when its
                        // PID is not 0x1FFF.
                        TempTs.CopyTo(Msgbuf, Index);
                        Index = Index + 188;
                    }
                }
            }
            // The record length excludes its own 4-byte header. Example: three packets, one of
            // them null, give 376.
            Len = (UInt16)(Index - MsgbufIndexBak - 4);
            Msgbuf[MsgbufIndexBak + 2] = (byte)(Len >> 8);
            Msgbuf[MsgbufIndexBak + 3] = (byte)(Len);

            // Bytes 5–6 of Msgbuf hold a big-endian running length, increased by the whole record
            // including its header: 380 in the example above.
            Len = Msgbuf[5];
            Len <<= 8;
            Len |= Msgbuf[6];
            Len += (ushort)(Index - MsgbufIndexBak);
            Msgbuf[5] = (byte)(Len >> 8);
            Msgbuf[6] = (byte)Len;
        }
        /// <summary>
        /// 添加搜索TS流
        /// </summary>
        public static void AddTsSearchType(ref byte[] Msgbuf, ref int Index, UInt16 PID, byte table_id, UInt16 program_number, byte sction_number)
        {
            UInt16 Len;
            // Marks the record start for the running-length update.
            int TempIndex = Index;

            //TS查询命令类型
            Len = 0x12;
            Msgbuf[Index++] = (byte)(Len >> 8);
            Msgbuf[Index++] = (byte)(Len);
            // The next two bytes read as a big-endian 6, which equals the six payload bytes that
            // follow: PID, table_id, program number and section number. This matches the
            // type-then-length walk in ParseNIT_SNMP.
            Msgbuf[Index++] = 0;

            //TS命令子类型
            Msgbuf[Index++] = 6;
            //PID
            Msgbuf[Index++] = (byte)(PID >> 8);
            Msgbuf[Index++] = (byte)(PID);

            Msgbuf[Index++] = table_id;
            Msgbuf[Index++] = (byte)(program_number >> 8);
            Msgbuf[Index++] = (byte)(program_number);
            Msgbuf[Index++] = sction_number;

            // Adds this record's 10 bytes to the running length at bytes 5–6.
            Len = Msgbuf[5];
            Len <<= 8;
            Len |= Msgbuf[6];
            Len += (ushort)(Index - TempIndex);
            Msgbuf[5] = (byte)(Len >> 8);
            Msgbuf[6] = (byte)Len;
        }

        /// <summary>
        /// Returns the payload of the first record of type 0x12 in a received message, and reports
        /// payload byte 12 through last_section.
        /// </summary>
        public static byte[] ParseNIT_SNMP(byte[] Rxbuf, out byte last_section)
        {
            // Holds up to 7168 bytes of record payload.
            byte[] NIT_buf = new byte[256 * 28];
            int NIT_SET_L = 0;
            UInt16 Begin = 0;
            last_section = 0;
            // Under 7 bytes there is no length field, so an empty array is returned.
            if (Rxbuf.Length < 7)
                return new byte[0];
            // Bytes 5–6 give the size of the record area that starts at byte 7, and CMDLen becomes
            // its end offset. Example: 0x00 0x0A means records occupy bytes 7–16.
            UInt16 CMDLen = Rxbuf[5];
            CMDLen <<= 8;
            CMDLen |= Rxbuf[6];
            UInt16 MSG_Type = 0;
            UInt16 MSG_SubType = 0;
            Begin = 7;
            CMDLen += 7;

            // Each record is a 2-byte type and a 2-byte length (MSG_SubType), followed by that
            // many payload bytes. A record running past the buffer stops the walk.
            while ((Begin < CMDLen) && (Begin + 4 <= Rxbuf.Length))
            {
                MSG_Type = Rxbuf[Begin++];
                MSG_Type <<= 8;
                MSG_Type |= Rxbuf[Begin++];
                MSG_SubType = Rxbuf[Begin++];
                MSG_SubType <<= 8;
                MSG_SubType |= Rxbuf[Begin++];
                if (Begin + MSG_SubType > Rxbuf.Length)
                    break;
                //NIT命令
                if (MSG_Type == 0x12)
                {
                    // Byte Begin + 12 must exist in Rxbuf, and the payload must fit in NIT_buf.
                    if ((Begin + 12 >= Rxbuf.Length) || (MSG_SubType > NIT_buf.Length))
                        break;
                    last_section = Rxbuf[Begin + 12];
                    Array.Copy(Rxbuf, Begin, NIT_buf, 0, MSG_SubType);
                    NIT_SET_L += MSG_SubType;
                    // Returns the whole 7168-byte buffer, record bytes first and zeros after,
                    // without trimming it to the record length.
                    return NIT_buf;
                }
                Begin = (ushort)(Begin + MSG_SubType);
            }
            // Reached only when no 0x12 record was found, so the result is empty.
            Array.Resize(ref NIT_buf, NIT_SET_L);
            return NIT_buf;
        }
        /// <summary>
        /// 解析CAT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static byte[] ParseCAT(byte[] table)
        {
            // A table_id other than 0x01 gives an empty array. So does any exception from a short
            // or malformed table, which the catch below absorbs.
            byte[] CADescriptor = new byte[0];
            int Index = 0;
            try
            {
                if (table[Index++] == 0x01)
                {
                    int index = (byte)(table[Index++] & 0xf);
                    index <<= 8;
                    index |= table[Index++];
                    // index becomes the total section size, section_length + 3. Index then skips
                    // table_id_extension, version and section numbers to byte 8, where the
                    // descriptors begin.
                    index += 3;
                    Index += 5;
                    // Descriptor bytes are the total minus 8 header bytes and 4 CRC bytes.
                    // Example: section_length 15 gives 18 − 8 − 4 = 6 bytes.
                    index = index - Index - 4;
                    Array.Resize<byte>(ref CADescriptor, index);
                    Array.Copy(table, Index, CADescriptor, 0, CADescriptor.Length);
                }
            }
            catch
            {
                Array.Resize<byte>(ref CADescriptor, 0);
            }
            return CADescriptor;
        }
        /// <summary>
        /// 解析PAT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static UInt32[] ParsePAT(byte[] table, out UInt16 TransportStreamID)
        {
            int Index = 0;
            // TransportStreamID defaults to 1 when the table is not a PAT or is cut off before
            // those bytes.
            TransportStreamID = 0x1;
            UInt32[] ProgramlLst = new UInt32[0];
            try
            {
                if (table[Index++] == 0x00)

                {
                    int index = (byte)(table[Index++] & 0xf);
                    index <<= 8;
                    index |= table[Index++];
                    index += 3;
                    TransportStreamID = table[Index++];
                    TransportStreamID = (UInt16)(TransportStreamID << 8);
                    TransportStreamID = (UInt16)(TransportStreamID | table[Index++]);
                    // Skips version and both section numbers; the program loop begins at byte 8.
                    Index += 3;
                    // The program loop is total − 12 bytes, 4 per entry. Example: section_length
                    // 17 gives 20 − 8 − 4 = 8 bytes, which is two entries.
                    index = index - Index - 4;
                    Array.Resize(ref ProgramlLst, index >> 2);
                    for (int i = 0; i < ProgramlLst.Length; i++)
                    {
                        // Entries are read big-endian: program_number in the upper 16 bits,
                        // reserved bits plus PID in the lower 16. Callers mask the PID with
                        // 0x1FFF.
                        ProgramlLst[i] = table[Index++];
                        ProgramlLst[i] <<= 8;
                        ProgramlLst[i] |= table[Index++];
                        ProgramlLst[i] <<= 8;
                        ProgramlLst[i] |= table[Index++];
                        ProgramlLst[i] <<= 8;
                        ProgramlLst[i] |= table[Index++];
                    }
                }
            }
            catch
            {
                // A truncated table is caught here and returns no entries, though
                // TransportStreamID keeps any value already read.
                Array.Resize<UInt32>(ref ProgramlLst, 0);
            }
            return ProgramlLst;
        }
        /// <summary>
        /// 解析PAT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static byte[] ParsePAT_byte(byte[] table, out UInt16 TransportStreamID)
        {
            int Index = 0;
            TransportStreamID = 0x1;
            byte[] ProgramlLst = new byte[0];
            try
            {
                if (table[Index++] == 0x00)
                {
                    int index = (byte)(table[Index++] & 0xf);
                    index <<= 8;
                    index |= table[Index++];
                    index += 3;
                    TransportStreamID = table[Index++];
                    TransportStreamID = (UInt16)(TransportStreamID << 8);
                    TransportStreamID = (UInt16)(TransportStreamID | table[Index++]);
                    Index += 3;
                    index = index - Index - 4;
                    // Same layout as ParsePAT, but the loop comes back as raw bytes, 4 per
                    // program, the form the byte-array GreatPAT_Table overload accepts.
                    Array.Resize<byte>(ref ProgramlLst, index);
                    Array.Copy(table, Index, ProgramlLst, 0, ProgramlLst.Length);
                }
            }
            catch
            {
                Array.Resize<byte>(ref ProgramlLst, 0);
            }
            return ProgramlLst;
        }
        /// <summary>
        /// 解析PMT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static void ParsePMT(byte[] table,out UInt16 programNumber,out UInt16 PCR_PID,out byte[] programInformation,out byte[] streamTypeLoop)
        {
            int Index = 0;
            programNumber = 0;
            // PCR_PID defaults to 0x1FFF, and every output keeps its default when the first byte
            // is not the PMT table_id 0x02.
            PCR_PID = 0x1fff;
            programInformation = new byte[0];
            streamTypeLoop = new byte[0];

            try
            {
                UInt16 index = 0;
                if (table[Index++] == 0x02)
                {
                    int SectionLength = (byte)(table[Index++] & 0xf);
                    SectionLength <<= 8;
                    SectionLength |= table[Index++];
                    SectionLength += 3;

                    programNumber = table[Index++];
                    programNumber = (UInt16)(programNumber << 8);
                    programNumber = (UInt16)(programNumber | table[Index++]);
                    // Skips version and both section numbers to reach PCR_PID at byte 8.
                    Index += 3;

                    // PCR_PID takes 13 bits from bytes 8–9.
                    PCR_PID = (UInt16)(table[Index++] & 0x1f);
                    PCR_PID = (UInt16)(PCR_PID << 8);
                    PCR_PID = (UInt16)(PCR_PID | table[Index++]);

                    // program_info_length takes 12 bits from bytes 10–11; the descriptors follow
                    // from byte 12.
                    index = (byte)(table[Index++] & 0xf);
                    index <<= 8;
                    index |= table[Index++];
                    //program_infomation
                    Array.Resize<byte>(ref programInformation, index);
                    Array.Copy(table, Index, programInformation, 0, index);
                    Index += index;

                    //stream_type_loop
                    SectionLength = SectionLength - Index - 4;
                    // The elementary-stream loop is everything left before the CRC. Example:
                    // section_length 23 with no program info gives 26 − 12 − 4 = 10 bytes, two
                    // 5-byte stream entries without descriptors.
                    Array.Resize<byte>(ref streamTypeLoop, SectionLength);
                    Array.Copy(table, Index, streamTypeLoop, 0, streamTypeLoop.Length);
                }
            }
            catch
            {
                // On failure only streamTypeLoop is cleared; values already read into the other
                // outputs are kept.
                Array.Resize<byte>(ref streamTypeLoop, 0);
            }
        }
        /// <summary>
        /// 解析SDT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static byte[] ParseSDT(byte[] table,out UInt16 TransportStreamID,out UInt16 NetworkID)
        {
            byte[] ServiceDescriptor = new byte[0];
            int Index = 0;
            // Both ids default to 1 when the table is not an SDT (table_id 0x42) or is cut off
            // before them.
            TransportStreamID = 0x1;
            NetworkID = 0x1;
            try
            {
                if (table[Index++] == 0x42)
                {
                    int SectionLen = 0;
                    SectionLen = (byte)(table[Index++] & 0xf);
                    SectionLen <<= 8;
                    SectionLen |= table[Index++];
                    SectionLen += 3;

                    TransportStreamID = table[Index++];
                    TransportStreamID = (UInt16)(TransportStreamID << 8);
                    TransportStreamID = (UInt16)(TransportStreamID | table[Index++]);
                    // Skips version and both section numbers to reach original_network_id at byte
                    // 8.
                    Index += 3;

                    NetworkID = table[Index++];
                    NetworkID = (UInt16)(NetworkID << 8);
                    NetworkID = (UInt16)(NetworkID | table[Index++]);
                    // Skips the reserved byte 10, so Index 11 is where the service loop starts.
                    Index++;

                    // The service loop is total − 11 − 4 bytes; parseServiceLoop splits it into
                    // entries.
                    SectionLen = SectionLen - Index - 4;
                    Array.Resize<byte>(ref ServiceDescriptor, SectionLen);
                    Array.Copy(table, Index, ServiceDescriptor, 0, ServiceDescriptor.Length);
                }
            }
            catch
            {
                Array.Resize<byte>(ref ServiceDescriptor, 0);
            }
            return ServiceDescriptor;
        }
        /// <summary>
        /// 解析的NIT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        public static void parseNIT(byte[] table, out UInt16 network_id, out byte[] network_descriptor, out byte[] stream_loop_descriptor)
        {
            int index = 0;
            network_descriptor = new byte[0];
            stream_loop_descriptor = new byte[0];
            network_id = 0;
            try
            {
                UInt16 len = 0;
                int totalLen = 0;
                // Only a table_id 0x40 table is decoded. Each blob is read by its own 12-bit
                // length, and the CRC is neither read nor checked.
                if (table[index++] == 0x40)
                {
                    totalLen = (byte)(table[index++] & 0xf);
                    totalLen <<= 8;
                    totalLen |= table[index++];
                    totalLen += 3;
                    // network_id is bytes 3–4. The three bytes after it (version and section
                    // numbers) are skipped to reach the descriptor length at byte 8.
                    network_id = table[index++];
                    network_id = (UInt16)(network_id << 8);
                    network_id = (UInt16)(network_id | table[index++]);
                    index += 3;
                    len = (byte)(table[index++] & 0xf);
                    len <<= 8;
                    len |= table[index++]; //network_descriptors_length
                    Array.Resize<byte>(ref network_descriptor, len);
                    Array.Copy(table, index, network_descriptor, 0, network_descriptor.Length);
                    index += len;
                    // The transport-stream loop length follows the network descriptors directly;
                    // parseStreamLoop splits the loop into entries.
                    len = (byte)(table[index++] & 0xf);
                    len <<= 8;
                    len |= table[index++]; //transport_stream_loop_length
                    Array.Resize<byte>(ref stream_loop_descriptor, len);
                    Array.Copy(table, index, stream_loop_descriptor, 0, stream_loop_descriptor.Length);
                    index += len;
                    //CRC_32
                }
            }
            catch
            {
                // A failure clears both blobs, but network_id keeps any value already read.
                Array.Resize<byte>(ref network_descriptor, 0);
                Array.Resize<byte>(ref stream_loop_descriptor, 0);
            }
        }
        /// <summary>
        /// 解析的BAT TABLE到指定结构
        /// </summary>
        /// <param name="table"></param>
        public static void parseBAT(byte[] table, out UInt16 bouquet_id, out byte[] bouquet_descriptor, out byte[] stream_loop_descriptor)
        {
            int index = 0;
            bouquet_descriptor = new byte[0];
            stream_loop_descriptor = new byte[0];
            bouquet_id = 0;
            try
            {
                UInt16 len = 0;
                int totalLen = 0;
                // Same layout as parseNIT, with table_id 0x4A and bouquet_id in place of
                // network_id.
                if (table[index++] == 0x4A)//table_id
                {
                    totalLen = (byte)(table[index++] & 0xf);
                    totalLen <<= 8;
                    totalLen |= table[index++];
                    totalLen += 3;
                    bouquet_id = table[index++];
                    bouquet_id = (UInt16)(bouquet_id << 8);
                    bouquet_id = (UInt16)(bouquet_id | table[index++]);
                    index += 3;
                    len = (byte)(table[index++] & 0xf);
                    len <<= 8;
                    len |= table[index++]; //bouquet_descriptors_length
                    Array.Resize<byte>(ref bouquet_descriptor, len);
                    Array.Copy(table, index, bouquet_descriptor, 0, bouquet_descriptor.Length);
                    index += len;
                    len = (byte)(table[index++] & 0xf);
                    len <<= 8;
                    len |= table[index++]; //transport_stream_loop_length
                    Array.Resize<byte>(ref stream_loop_descriptor, len);
                    Array.Copy(table, index, stream_loop_descriptor, 0, stream_loop_descriptor.Length);
                    index += len;
                    //CRC_32
                }
            }
            catch
            {
                // A failure clears both blobs, but bouquet_id keeps any value already read.
                Array.Resize<byte>(ref bouquet_descriptor, 0);
                Array.Resize<byte>(ref stream_loop_descriptor, 0);
            }
        }
        /// <summary>
        /// 从TRANSPORT_STREAM_LOOP中取出指定的index描述
        /// </summary>
        /// <param name="stream_loop_descriptor"></param>
        /// <param name="stream_descriptor"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public static void parseStreamLoop(byte[] stream_loop_descriptor, out byte[] stream_descriptor, int Index)
        {
            // Stays empty when Index is negative or past the last entry.
            stream_descriptor = new byte[0];
            int loopIndex = 0;
            try
            {
                int i = 0;
                UInt16 len;
                // Each entry is a 6-byte header plus that many descriptor bytes. The header holds
                // transport_stream_id, original_network_id, then 4 reserved bits and a 12-bit
                // descriptors length. The loop runs while a full header remains.
                while (loopIndex <= stream_loop_descriptor.Length - 6)
                {
                    loopIndex += 4;//transport_stream_id+original_network_id
                    len = (byte)(stream_loop_descriptor[loopIndex++] & 0xf);
                    len <<= 8;
                    len |= stream_loop_descriptor[loopIndex++];
                    if (Index == i)
                    {
                        // The result includes the 6-byte header. Example: with descriptor lengths
                        // 10 and 4, entries sit at 0–15 and 16–25, so Index 1 returns 10 bytes
                        // from offset 16.
                        Array.Resize<byte>(ref stream_descriptor, 6 + len);
                        Array.Copy(stream_loop_descriptor, loopIndex - 6, stream_descriptor, 0, stream_descriptor.Length);
                        break;
                    }
                    loopIndex += len;
                    i++;
                }
            }
            catch
            {
                Array.Resize<byte>(ref stream_descriptor, 0);
            }
        }
        /// <summary>
        /// Code值0x13为GB2312，0x14为BIG5，0x12为韩文，0x15为UTF-8，0x11为UTF-16
        /// </summary>
        /// <param name="Code"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string NameConvertString(byte Code, byte[] val)
        {
            // Null or empty input gives Unknown. A code matching none of the listed ClsCharCode
            // values falls back to Encoding.Default.
            string result;
            if (val == null || val.Length == 0)
                result = "Unknown";
            else if (Code == (byte)ClsCharCode.CharCode.big5)
                result = Encoding.GetEncoding("big5").GetString(val);
            else if (Code == (byte)ClsCharCode.CharCode.gb2312)
                result = Encoding.GetEncoding("gb2312").GetString(val);
            else if (Code == (byte)ClsCharCode.CharCode.ksc5601)
                result = Encoding.GetEncoding("ks_c_5601_1987").GetString(val);
            else if (Code == (byte)ClsCharCode.CharCode.utf8)
                result = Encoding.GetEncoding("utf-8").GetString(val);
            else if (Code == (byte)ClsCharCode.CharCode.utf16)
                result = ClsCharCode.utf16_to_string(val);
            else
                result = Encoding.Default.GetString(val);
            return result;
        }
        public static byte[] NameConvertBytes(byte Code, string name)
        {
            // Inverse of NameConvertString: null or empty names give an empty array, and unmatched
            // codes use Encoding.Default.
            byte[] result;
            if (name == null || name.Length == 0)
                result = new byte[0];
            else if (Code == (byte)ClsCharCode.CharCode.big5)
                result = Encoding.GetEncoding("big5").GetBytes(name);
            else if (Code == (byte)ClsCharCode.CharCode.gb2312)
                result = Encoding.GetEncoding("gb2312").GetBytes(name);
            else if (Code == (byte)ClsCharCode.CharCode.ksc5601)
                result = Encoding.GetEncoding("ks_c_5601_1987").GetBytes(name);
            else if (Code == (byte)ClsCharCode.CharCode.utf8)
                result = Encoding.GetEncoding("utf-8").GetBytes(name);
            else if (Code == (byte)ClsCharCode.CharCode.utf16)
                result = ClsCharCode.string_to_utf16(name);
            else
                result = Encoding.Default.GetBytes(name);
            return result;
        }

        public static Boolean ParseServiceDescriptor(byte[] ServiceDescriptor, out UInt16 service_id, out bool EIT_schedule_flag,
            out bool EIT_present_following_flag, out byte Running_status, out bool free_CA_mode, out byte ServiceType,
            out Byte charCode, out String Provider, out String ProgramName)
        {
            // Expects one SDT service-loop entry, as parseServiceLoop returns it. The entry holds
            // service_id, a flag byte, running_status, free_CA_mode and a 12-bit descriptors
            // length, then the descriptors.
            Boolean succ = false;
            UInt16 len = 0;
            byte nameId = 0;
            byte tmp = 0;
            UInt16 index = 0, loopIndex = 0;

            service_id = 0;
            charCode = 0xff;
            EIT_schedule_flag = false;
            EIT_present_following_flag = false;
            Running_status = 4;
            free_CA_mode = false;
            ServiceType = 1;
            ProgramName = "Unknown";
            Provider = "Unknown";
            try
            {
                service_id = ServiceDescriptor[index++];
                service_id = (UInt16)(service_id << 8);
                service_id = (UInt16)(service_id | ServiceDescriptor[index++]);
                // Byte 2: bit 1 is EIT_schedule_flag and bit 0 is EIT_present_following_flag.
                if ((ServiceDescriptor[index] & 0x02) == 0x02)
                    EIT_schedule_flag = true;
                else
                    EIT_schedule_flag = false;
                if ((ServiceDescriptor[index++] & 0x01) == 0x01)
                    EIT_present_following_flag = true;
                else
                    EIT_present_following_flag = false;
                // running_status is the top three bits of byte 3; 0 or anything above 4 becomes 1.
                // Example: 0x80 gives 4, which is kept.
                Running_status = (byte)(7 & (ServiceDescriptor[index] >> 5));
                if (Running_status == 0 || Running_status > 4)
                    Running_status = 1;
                // Bit 0x10 of byte 3 is free_CA_mode.
                if ((ServiceDescriptor[index] & 0x10) == 0x10)
                    free_CA_mode = true;
                else
                    free_CA_mode = false;


                //计算真正的长度4bits/16bytes
                len = (byte)(0xf & ServiceDescriptor[index++]);
                // len is the 12-bit descriptors_loop_length from the low 4 bits of byte 3 and all
                // of byte 4. Example: 0x80 0x14 gives 20.
                len <<= 8;
                len |= ServiceDescriptor[index++];
                loopIndex = 0;
                // loopIndex counts the bytes consumed as tag + length byte + body, keeping the
                // walk inside the loop length. The walk ends at the first descriptor with tag
                // 0x48.
                while (loopIndex < len)
                {
                    nameId = ServiceDescriptor[index++];
                    tmp = ServiceDescriptor[index++];
                    loopIndex += (UInt16)(tmp + 2);
                    // Tag 0x48 is the service descriptor: service_type, then the provider name and
                    // the service name, each preceded by a one-byte length.
                    if (nameId == 0x48)
                    {
                        ServiceType = ServiceDescriptor[index++];
                        // service_type 0 or anything above 12 becomes 1.
                        if (ServiceType == 0 || ServiceType > 12)
                            ServiceType = 1;
                        tmp = ServiceDescriptor[index++];
                        if (tmp > 0)
                        {
                            // When the name starts with a recognised code byte, that byte sets
                            // charCode and is removed from the name.
                            if (ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.big5 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.utf8 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.utf16 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.ksc5601 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.gb2312)
                            {
                                charCode = ServiceDescriptor[index++];
                                tmp--;
                            }
                            byte[] temp = new byte[tmp];
                            Array.Copy(ServiceDescriptor, index, temp, 0, tmp);
                            index += tmp;
                            Provider = ClsTS.NameConvertString(charCode, temp);
                        }
                        // charCode carries over from the provider name. A service name without its
                        // own code byte is therefore decoded with the provider's code, or with the
                        // 0xFF default.
                        tmp = ServiceDescriptor[index++];
                        if (tmp > 0)
                        {
                            if (ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.big5 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.utf8 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.utf16 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.ksc5601 ||
                                ServiceDescriptor[index] == (byte)ClsCharCode.CharCode.gb2312)
                            {
                                charCode = ServiceDescriptor[index++];
                                tmp--;
                            }
                            byte[] temp = new byte[tmp];
                            Array.Copy(ServiceDescriptor, index, temp, 0, tmp);
                            index += tmp;
                            ProgramName = ClsTS.NameConvertString(charCode, temp);
                        }
                        // Nothing after the service descriptor is read.
                        break;
                    }
                    else
                    {
                        // Other descriptors are skipped by their body length.
                        index += tmp;
                    }
                }
                // True whenever no exception occurred, even if no 0x48 descriptor was found and
                // both names stay Unknown.
                succ = true;
            }
            catch
            {
                // Any out-of-range read restores the defaults, except charCode, which keeps any
                // value already set.
                succ = false;
                service_id = 0;
                EIT_schedule_flag = false;
                EIT_present_following_flag = false;
                Running_status = 4;
                free_CA_mode = false;
                ServiceType = 1;
                ProgramName = "Unknown";
                Provider = "Unknown";
            }
            return succ;
        }
        /// <summary>
        /// 从SERVICE_LOOP_DESCRIPTOR中取出指定的index描述
        /// </summary>
        /// <param name="Service_loop_descriptor"></param>
        /// <param name="stream_descriptor"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public static void parseServiceLoop(byte[] Service_loop_descriptor, out byte[] stream_descriptor, int Index)
        {
            stream_descriptor = new byte[0];
            int loopIndex = 0;
            try
            {
                int i = 0;
                UInt16 len;
                // Entries have a 5-byte header: service_id, one flag byte, then 4 bits and a
                // 12-bit descriptors length. The returned entry includes that header and suits
                // ParseServiceDescriptor.
                while (loopIndex <= Service_loop_descriptor.Length - 5)
                {
                    loopIndex += 3;//service_id+EIT标志
                    len = (byte)(Service_loop_descriptor[loopIndex++] & 0xf);
                    len <<= 8;
                    len |= Service_loop_descriptor[loopIndex++];
                    if (Index == i)
                    {
                        // Example: with descriptor lengths 20 and 8, entries sit at 0–24 and
                        // 25–37, so Index 1 returns 13 bytes from offset 25.
                        Array.Resize<byte>(ref stream_descriptor, 5 + len);
                        Array.Copy(Service_loop_descriptor, loopIndex - 5, stream_descriptor, 0, stream_descriptor.Length);
                        break;
                    }
                    loopIndex += len;
                    i++;
                }
            }
            catch
            {
                Array.Resize<byte>(ref stream_descriptor, 0);
            }
        }

        /// <summary>
        /// PMT表中取出其中的负载
        /// </summary>
        /// <param name="ProgramInformation"></param>
        /// <param name="descriptor"></param>
        /// <param name="Index"></param>
        public static void parseProgramInformation(byte[] ProgramInformation, out byte[] descriptor, int Index)
        {
            descriptor = new byte[0];
            int tmpIndex = 0;
            try
            {
                int i = 0;
                byte len;
                // Each descriptor is a tag byte, a length byte and that many bytes; the loop needs
                // at least 2 bytes left.
                while (tmpIndex <= ProgramInformation.Length - 2)
                {
                    tmpIndex++; //descriptor_tag
                    len = ProgramInformation[tmpIndex++];
                    if (Index == i)
                    {
                        // The result includes the 2-byte header. Example: descriptors of lengths 3
                        // and 4 sit at 0–4 and 5–10, so Index 1 returns 6 bytes from offset 5.
                        Array.Resize<byte>(ref descriptor, 2 + len);
                        Array.Copy(ProgramInformation, tmpIndex - 2, descriptor, 0, descriptor.Length);
                        break;
                    }
                    tmpIndex += len;
                    i++;
                }
            }
            catch
            {
                Array.Resize<byte>(ref descriptor, 0);
            }
        }
        /// <summary>
        /// 生成PAT表
        /// </summary>
        /// <param name="TransportStreamID"></param>
        /// <param name="VersionNum"></param>
        /// <param name="SectionNum"></param>
        /// <param name="LastSectionNum"></param>
        /// <param name="ProgramDescriptor"></param>
        /// <returns></returns>
        public static Byte[] GreatPAT_Table(UInt16 TransportStreamID, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, UInt32[] ProgramDescriptor)
        {
            // Size is 8 header bytes, plus 4 per program, plus 4 CRC bytes.
            int Size = 12 + ProgramDescriptor.Length * 4;
            Byte[] Tab = new Byte[Size];
            ushort Index = 0;
            // section_length counts the bytes after the length field, Size − 3. Example: two
            // programs give Size 20 and bytes 1–2 of 0xB0 0x11.
            ushort CRCIndex = (ushort)(Tab.Length - 3);
            // The version is shifted into bits 5..1 and OR'd with 0xC1 for the reserved bits and
            // current_next_indicator. The byte keeps only 8 bits and bits 7, 6 and 0 are forced,
            // so versions wrap modulo 32. Example: 3 gives 0xC7, and 33 gives 0xC3, which reads
            // back as version 1.
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x00;
            Tab[Index++] = (Byte)(0xB0 | (CRCIndex >> 8));
            Tab[Index++] = (Byte)CRCIndex;
            Tab[Index++] = (Byte)(TransportStreamID >> 8);
            Tab[Index++] = (Byte)(TransportStreamID);
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            if (Size > 12)
                foreach (UInt32 Desc in ProgramDescriptor)
                {
                    // Entries are written big-endian exactly as given, so the caller supplies the
                    // reserved bits in the PID half, as ParsePAT returns them.
                    Tab[Index++] = (Byte)(Desc >> 24);
                    Tab[Index++] = (Byte)(Desc >> 16);
                    Tab[Index++] = (Byte)(Desc >> 8);
                    Tab[Index++] = (Byte)(Desc);
                }
            // The CRC is computed over every byte written so far and appended big-endian, filling
            // the last four bytes exactly.
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            return Tab;
        }

        public static Byte[] GreatPAT_Table(UInt16 TransportStreamID, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, Byte[] ProgramDescriptor)
        {
            // Same section as the array overload, but the program loop is copied raw, as
            // ParsePAT_byte returns it.
            int Size = 12 + ProgramDescriptor.Length;
            Byte[] Tab = new Byte[Size];
            ushort Index = 0;
            ushort CRCIndex = (ushort)(Tab.Length - 3);
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x00;
            Tab[Index++] = (Byte)(0xB0 | (CRCIndex >> 8));
            Tab[Index++] = (Byte)CRCIndex;
            Tab[Index++] = (Byte)(TransportStreamID >> 8);
            Tab[Index++] = (Byte)(TransportStreamID);
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            if (Size > 12)
            {
                ProgramDescriptor.CopyTo(Tab, Index);
                Index += (UInt16)ProgramDescriptor.Length;
            }
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            return Tab;
        }
        /// <summary>
        /// 生成MPEG2 PMT表
        /// </summary>
        /// <param name="program_number"></param>
        /// <param name="VersionNum"></param>
        /// <param name="SectionNum"></param>
        /// <param name="LastSectionNum"></param>
        /// <param name="PCR"></param>
        /// <param name="Video"></param>
        /// <param name="Audio"></param>
        /// <returns></returns>
        public static Byte[] GreatMPEG2_PMT_Table(UInt16 program_number, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, UInt16 PCR, UInt16 Video, UInt16 Audio)
        {
            // Built in a 1024-byte work buffer, then trimmed to the bytes written.
            Byte[] Tab = new Byte[1024];
            int Index = 0;
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x02;
            // The length bytes are placeholders until the stream entries are counted.
            Tab[Index++] = 0xb0;
            Tab[Index++] = 0;
            Tab[Index++] = (Byte)(program_number >> 8);
            Tab[Index++] = (Byte)program_number;
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            // PCR_PID is written with its three reserved bits set.
            Tab[Index++] = (Byte)(0xe0 | (PCR >> 8));
            Tab[Index++] = (Byte)(PCR);
            // program_info_length is 0, so no program descriptors follow.
            Tab[Index++] = 0xf0;
            Tab[Index++] = 0;
            // A video entry (stream_type 0x02) is added only for PIDs 32 to 8190, so 0 or 0x1FFF
            // omits it. Each entry is 5 bytes with no ES descriptors.
            if ((Video > 31) && (Video < 0x1fff))
            {
                Tab[Index++] = 0x02;
                Tab[Index++] = (Byte)(0xe0 | (Video >> 8));
                Tab[Index++] = (Byte)(Video);
                Tab[Index++] = 0xf0;
                Tab[Index++] = 0;
            }
            // The audio entry uses stream_type 0x04 and the same PID range rule.
            if ((Audio > 31) && (Audio < 0x1fff))
            {
                Tab[Index++] = 0x04;
                Tab[Index++] = (Byte)(0xe0 | (Audio >> 8));
                Tab[Index++] = (Byte)(Audio);
                Tab[Index++] = 0xf0;
                Tab[Index++] = 0;
            }
            // section_length is Index + 1: the Index − 3 bytes after the length field plus the 4
            // CRC bytes. Example: with both streams Index is 22, giving 23 and a 26-byte section.
            Tab[1] = (Byte)(((Index + 1) >> 8) | 0xf0);
            Tab[2] = (Byte)(Index + 1);
            // The CRC is computed over the first Index bytes and appended big-endian.
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            Array.Resize(ref  Tab, Index);
            return Tab;
        }

        /// <summary>
        /// 生成H264 PMT表
        /// </summary>
        /// <param name="program_number"></param>
        /// <param name="VersionNum"></param>
        /// <param name="SectionNum"></param>
        /// <param name="LastSectionNum"></param>
        /// <param name="PCR"></param>
        /// <param name="Video"></param>
        /// <param name="Audio"></param>
        /// <returns></returns>
        public static Byte[] GreatH264_PMT_Table(UInt16 program_number, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, UInt16 PCR, UInt16 Video, UInt16 Audio)
        {
            Byte[] Tab = new Byte[1024];
            int Index = 0;
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x02;
            Tab[Index++] = 0xb0;
            Tab[Index++] = 0;
            Tab[Index++] = (Byte)(program_number >> 8);
            Tab[Index++] = (Byte)program_number;
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            Tab[Index++] = (Byte)(0xe0 | (PCR >> 8));
            Tab[Index++] = (Byte)(PCR);
            Tab[Index++] = 0xf0;
            Tab[Index++] = 0;
            if ((Video > 31) && (Video < 0x1fff))
            {
                // Same as the MPEG-2 builder except for the video stream_type 0x1B.
                Tab[Index++] = 0x1b;
                Tab[Index++] = (Byte)(0xe0 | (Video >> 8));
                Tab[Index++] = (Byte)(Video);
                Tab[Index++] = 0xf0;
                Tab[Index++] = 0;
            }
            if ((Audio > 31) && (Audio < 0x1fff))
            {
                Tab[Index++] = 0x04;
                Tab[Index++] = (Byte)(0xe0 | (Audio >> 8));
                Tab[Index++] = (Byte)(Audio);
                Tab[Index++] = 0xf0;
                Tab[Index++] = 0;
            }
            Tab[1] = (Byte)(((Index + 1) >> 8) | 0xf0);
            Tab[2] = (Byte)(Index + 1);
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            Array.Resize(ref  Tab, Index);
            return Tab;
        }

        /// <summary>
        /// 生成AVS PMT信息
        /// </summary>
        /// <param name="program_number"></param>
        /// <param name="VersionNum"></param>
        /// <param name="SectionNum"></param>
        /// <param name="LastSectionNum"></param>
        /// <param name="PCR"></param>
        /// <param name="Video"></param>
        /// <param name="Audio"></param>
        /// <returns></returns>
        public static Byte[] GreatAVS_PMT_Table(UInt16 program_number, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, UInt16 PCR, UInt16 Video, UInt16 Audio)
        {
            Byte[] Tab = new Byte[1024];
            int Index = 0;
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x02;
            Tab[Index++] = 0xb0;
            Tab[Index++] = 0;
            Tab[Index++] = (Byte)(program_number >> 8);
            Tab[Index++] = (Byte)program_number;
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            Tab[Index++] = (Byte)(0xe0 | (PCR >> 8));
            Tab[Index++] = (Byte)(PCR);
            Tab[Index++] = 0xf0;
            Tab[Index++] = 0;
            if ((Video > 31) && (Video < 0x1fff))
            {
                // Video entries here use stream_type 0x42.
                Tab[Index++] = 0x42;
                Tab[Index++] = (Byte)(0xe0 | (Video >> 8));
                Tab[Index++] = (Byte)(Video);
                Tab[Index++] = 0xf0;
                Tab[Index++] = 0;
            }
            if ((Audio > 31) && (Audio < 0x1fff))
            {
                // Audio entries here use stream_type 0x03.
                Tab[Index++] = 0x03;
                Tab[Index++] = (Byte)(0xe0 | (Audio >> 8));
                Tab[Index++] = (Byte)(Audio);
                Tab[Index++] = 0xf0;
                Tab[Index++] = 0;
            }
            Tab[1] = (Byte)(((Index + 1) >> 8) | 0xf0);
            Tab[2] = (Byte)(Index + 1);
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            Array.Resize(ref  Tab, Index);
            return Tab;
        }

        public static Byte[] GreatPMT_Table(UInt16 program_number, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, UInt16 PCR, Byte[] program_information_descriptor, Byte[] stream_type_loop_descriptor)
        {
            // Generic builder. The program descriptors and a ready-made stream loop, such as
            // ParsePMT returns, are copied in, and everything must fit the 1024-byte buffer.
            Byte[] Tab = new Byte[1024];
            int Index = 0;
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x02;
            Tab[Index++] = 0xb0;
            Tab[Index++] = 0;
            Tab[Index++] = (Byte)(program_number >> 8);
            Tab[Index++] = (Byte)program_number;
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            Tab[Index++] = (Byte)(0xe0 | (PCR >> 8));
            Tab[Index++] = (Byte)(PCR);
            // program_info_length comes from the descriptor array's length, with the reserved top
            // bits set.
            Tab[Index++] = (Byte)((program_information_descriptor.Length >> 8) | 0xf0);
            Tab[Index++] = (Byte)(program_information_descriptor.Length);
            program_information_descriptor.CopyTo(Tab, Index);
            Index += program_information_descriptor.Length;
            stream_type_loop_descriptor.CopyTo(Tab, Index);
            Index += stream_type_loop_descriptor.Length;
            // Same Index + 1 rule as the fixed builders, here with 0xB0 in the top bits. Example:
            // no descriptors and a 10-byte loop give Index 22 and section_length 23.
            Tab[1] = (Byte)(((Index + 1) >> 8)|0xb0);
            Tab[2] = (Byte)(Index + 1);
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            Array.Resize(ref Tab, Index);
            return Tab;
        }
        /// <summary>
        /// 生成SDT表
        /// </summary>
        /// <param name="TransportStreamID"></param>
        /// <param name="OriginalNetworkID"></param>
        /// <param name="VersionNum"></param>
        /// <param name="SectionNum"></param>
        /// <param name="LastSectionNum"></param>
        /// <param name="ServiceDescriptorLoop"></param>
        /// <returns></returns>
        public static Byte[] GreatSDT_Table(UInt16 TransportStreamID, UInt16 OriginalNetworkID, Byte VersionNum, Byte SectionNum, Byte LastSectionNum, Byte[] ServiceDescriptorLoop)
        {
            // Size is 11 header bytes, plus the service loop, plus 4 CRC bytes. Example: a 20-byte
            // loop gives Size 35 and section_length 32.
            int Size = 15 + ServiceDescriptorLoop.Length;
            Byte[] Tab = new Byte[Size];
            ushort Index = 0;
            ushort CRCIndex = (ushort)(Tab.Length - 3);
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x42;
            Tab[Index++] = (Byte)(0xF0 | (CRCIndex >> 8));
            Tab[Index++] = (Byte)CRCIndex;
            Tab[Index++] = (Byte)(TransportStreamID >> 8);
            Tab[Index++] = (Byte)(TransportStreamID);
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            Tab[Index++] = (Byte)(OriginalNetworkID >> 8);
            Tab[Index++] = (Byte)(OriginalNetworkID);
            // A reserved 0xFF byte comes before the service loop; ParseSDT skips this same byte
            // 10.
            Tab[Index++] = 0xFF;
            if (Size > 15)
            {
                ServiceDescriptorLoop.CopyTo(Tab, Index);
                Index += (UInt16)ServiceDescriptorLoop.Length;
            }
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            return Tab;
        }

        /// <summary>
        /// 生成NIT表
        /// </summary>
        /// <param name="network_id"></param>
        /// <param name="VersionNum"></param>
        /// <param name="sectionNum"></param>
        /// <param name="lastSection"></param>
        /// <param name="network_descriptor"></param>
        /// <param name="tsloop_descriptor"></param>
        /// <returns></returns>
        public static Byte[] GreatNIT_Table(UInt16 network_id, Byte VersionNum, Byte sectionNum, Byte lastSection, Byte[] network_descriptor, Byte[] tsloop_descriptor)
        {
            Byte[] Tab = new Byte[1024];
            int Index = 0;
            // TotalLen is section_length: 5 bytes from network_id to last_section_number, two
            // 2-byte length fields, both blobs and the 4-byte CRC. Example: 6 and 10 bytes give 29
            // (0xF0 0x1D) and a 32-byte section.
            int TotalLen = network_descriptor.Length + tsloop_descriptor.Length + 13;
            Tab[Index++] = 0x40;
            Tab[Index++] = (Byte)((TotalLen >> 8) | 0xf0);
            Tab[Index++] = (Byte)TotalLen;
            Tab[Index++] = (Byte)(network_id >> 8);
            Tab[Index++] = (Byte)network_id;
            // The version is masked to 5 bits here, giving the same byte as the shift-and-OR form
            // used by the other builders.
            Tab[Index++] = (Byte)(0xC1 | ((VersionNum & 0x1f) << 1));
            Tab[Index++] = sectionNum;
            Tab[Index++] = lastSection;
            // network_descriptors_length is written with the reserved top bits set; the
            // transport-stream loop length follows the same pattern.
            Tab[Index++] = (Byte)((network_descriptor.Length >> 8) | 0xf0);
            Tab[Index++] = (Byte)network_descriptor.Length;
            network_descriptor.CopyTo(Tab, Index);
            Index += network_descriptor.Length;
            Tab[Index++] = (Byte)((tsloop_descriptor.Length >> 8) | 0xf0);
            Tab[Index++] = (Byte)tsloop_descriptor.Length;
            tsloop_descriptor.CopyTo(Tab, Index);
            Index += tsloop_descriptor.Length;
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            Array.Resize(ref Tab, Index);
            return Tab;
        }
        /// <summary>
        /// 生成BAT表
        /// </summary>
        /// <param name="bouquet_id"></param>
        /// <param name="VersionNum"></param>
        /// <param name="sectionNum"></param>
        /// <param name="lastSection"></param>
        /// <param name="bouquet_descriptor"></param>
        /// <param name="tsloop_descriptor"></param>
        /// <returns></returns>
        public static Byte[] GreatBAT_Table(UInt16 bouquet_id, Byte VersionNum, Byte sectionNum, Byte lastSection, Byte[] bouquet_descriptor, Byte[] tsloop_descriptor)
        {
            Byte[] Tab = new Byte[1024];
            int Index = 0;
            // Same layout as GreatNIT_Table, with table_id 0x4A and bouquet_id; parseBAT reads it
            // back.
            int TotalLen = bouquet_descriptor.Length + tsloop_descriptor.Length + 13;
            Tab[Index++] = 0x4A;
            Tab[Index++] = (Byte)((TotalLen >> 8) | 0xf0);
            Tab[Index++] = (Byte)TotalLen;
            Tab[Index++] = (Byte)(bouquet_id >> 8);
            Tab[Index++] = (Byte)bouquet_id;
            Tab[Index++] = (Byte)(0xC1 | ((VersionNum & 0x1f) << 1));
            Tab[Index++] = sectionNum;
            Tab[Index++] = lastSection;
            Tab[Index++] = (Byte)((bouquet_descriptor.Length >> 8) | 0xf0);
            Tab[Index++] = (Byte)bouquet_descriptor.Length;
            bouquet_descriptor.CopyTo(Tab, Index);
            Index += bouquet_descriptor.Length;
            Tab[Index++] = (Byte)((tsloop_descriptor.Length >> 8) | 0xf0);
            Tab[Index++] = (Byte)tsloop_descriptor.Length;
            tsloop_descriptor.CopyTo(Tab, Index);
            Index += tsloop_descriptor.Length;
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            Array.Resize(ref Tab, Index);
            return Tab;
        }
        /// <summary>
        /// 生成CAT表
        /// </summary>
        /// <param name="VersionNum"></param>
        /// <param name="SectionNum"></param>
        /// <param name="LastSectionNum"></param>
        /// <param name="CADescriptor"></param>
        /// <returns></returns>
        public static Byte[] GreatCAT_Table(Byte VersionNum, Byte SectionNum, Byte LastSectionNum, Byte[] CADescriptor)
        {
            // Size is 8 header bytes, plus the CA descriptors, plus 4 CRC bytes; section_length is
            // Size − 3 as in the PAT builder.
            int Size = 12 + CADescriptor.Length;
            Byte[] Tab = new Byte[Size];
            ushort Index = 0;
            ushort CRCIndex = (ushort)(Tab.Length - 3);
            VersionNum <<= 1;
            VersionNum |= 193;
            Tab[Index++] = 0x01;
            Tab[Index++] = (Byte)(0xB0 | (CRCIndex >> 8));
            Tab[Index++] = (Byte)CRCIndex;
            // The table_id_extension is written as 0xFFFF.
            Tab[Index++] = 0xFF;
            Tab[Index++] = 0xFF;
            Tab[Index++] = VersionNum;
            Tab[Index++] = SectionNum;
            Tab[Index++] = LastSectionNum;
            if (Size > 12)
            {
                CADescriptor.CopyTo(Tab, Index);
                Index += (UInt16)CADescriptor.Length;
            }
            UInt32 UIntCrc = DVB.TS.CRC32.ClsCRC32.CRC32(Tab, Index);
            Tab[Index++] = (Byte)(UIntCrc >> 24);
            Tab[Index++] = (Byte)(UIntCrc >> 16);
            Tab[Index++] = (Byte)(UIntCrc >> 8);
            Tab[Index++] = (Byte)(UIntCrc);
            return Tab;
        }
    }
}
