/*
 * Builds and parses the tag-length-value parameter blocks sent to the device: stream source,
 * stream output mapping, tuner settings and the descrambling program list. The small classes only
 * hold data, in fixed-size arrays. Param owns one instance of each block and sets each block's tag
 * in its constructor. The Assemble methods turn the held values into big-endian byte arrays, each
 * block being a tag, two length bytes, then the body; AssembleSearchParam and AssembleParam join
 * several blocks into one command. ParseParam goes the other way: it walks a byte array tag by
 * tag, overwrites the held blocks, and stops early when a block is cut short or declares more
 * entries than its array holds.
 */
using System;
using System.IO.Ports;

using TS.Parse;

namespace xCm3Pcmcia
{
    // TS来源结构体
    class TSsrc
    {
        public byte SumOfTuner;                                             // 调谐器数，0表示没有调谐器，1表示有一个调谐器
        public byte SumOfInnerts;                                           // 内部数据流数
    }
    // TS来源参数结构体
    class TSsrcParam
    {
        public byte tag;                                                    // 240
        public ushort len;                                                  // 本SI数据长度
        public TSsrc tsSrc;                                                 // TS来源
        /// <summary>
        /// The nested TSsrc is created here, so the source block is never null, unlike the array
        /// entries of the other blocks.
        /// </summary>
        public TSsrcParam()
        {
            tsSrc = new TSsrc();
        }
    }
    // 输出流结构体
    class TSmap
    {
        public byte groupNo;                                                // 本Group（CI）输出号，0、1……
        public byte portType;                                               // 输出类型，0表示通过SPI，1表示通过TS1，2表示通过TS2（TS2暂不支持）
        public byte portIdx;                                                // 输出号
        public ClsParseTS ts;                                               // TS解析库
        public byte[] ts_buf;                                               // TS解析缓存
        public TSmap()
        {
            // Each TSmap gets its own ClsParseTS on construction, so replacing an entry also
            // replaces its parser.
            ts = new ClsParseTS();
        }
    }
    // 数据流映射参数结构体
    class TSmapParam
    {
        const int max = 2;                                                  // 最大值
        public byte tag;                                                    // 241
        public ushort len;                                                  // 本SI数据长度
        /// <summary>
        /// ParseParam refuses a count above max (2), and AssembleTSmapParam reads exactly this many
        /// entries from tsMap, so each of them must be non-null.
        /// </summary>
        public byte sumOfGroup;                                             // 定义Group（CI）数量,1..max
        public TSmap[] tsMap;                                               // data[max]
        public TSmapParam()
        {
            // The array starts with null entries; ParseParam fills them, otherwise the caller must
            // create each TSmap before assembling.
            tsMap = new TSmap[max];
        }
    }
    // 卫星结构体
    class DvbsAbss
    {
        public uint symbolRate;                                             // 符号率
        public byte f22k;                                                   // 0表示不用22K,1表示用22K
        public byte pol;                                                    // 0表示不知，1表示H，2表示V，3表示L，L表示R
    }
    // 有线结构体
    class Dvbc
    {
        public uint symbolRate;                                             // 符号率
        public byte modulation;                                             // 0表示，1表示16QAM，2表示32QAM，3表示64QAM，4表示128QAM，5表示256QAM
    }
    // 地面TT2T2/DMB结构体
    class Dvbtt2Dtmb
    {
        public uint bandWidth;                                              // 频率宽度 8000KHz or 7000KHz or 6000KHz 
    }
    // 调谐器结构体
    class Tuner
    {
        public byte type;                                                   // 0表示卫星，1表示有线，2表示地面DVB-T2，3表示地面DTMB，4表示ABSS，5表示ISDB，255表示自动
        public byte workMode;                                               // 工作模式，0表示一般模式，1表示Tandem (串 LDPC|BCH)，2表示多调制方式(16APSK或32APSK………)
        public uint freq;                                                   // RF频率
        public uint oriFreq;                                                // TS原始频率
        public uint lnbFreq;                                                // 来自高频头的LO，具体含义可以看高频头的说明
        /// <summary>
        /// ParseParam creates only the sub-object that matches type (both dvbc and dvbtt2Dtmb for
        /// AUTO), and the others stay null; AssembleTunerParam dereferences only the one its type
        /// selects, with AUTO using dvbc in normal mode and dvbtt2Dtmb otherwise.
        /// </summary>
        public DvbsAbss dvbsAbss;                                           // 卫星结构体
        public Dvbc dvbc;                                                   // 有线结构体
        public Dvbtt2Dtmb dvbtt2Dtmb;                                       // 地面TT2T2/DMB结构
    }
    // 调谐器参数结构体
    class TunerParam
    {
        const int max = 2;                                                  // 最大值
        public byte tag;                                                    // 242
        public ushort len;                                                  // 本SI数据长度
        public byte sumOfTuner;                                             // 定义调谐器数量,1..max
        public Tuner[] tuner;                                               // data[max]
        public TunerParam()
        {
            // Entries start null and must be created, by ParseParam or by the caller, for every
            // index below sumOfTuner before assembling.
            tuner = new Tuner[max];
        }
    }
    // 解扰节目结构体
    class DecryptProgram
    {
        public ushort sid;                                                  // 节目标识
        public ushort pmtPid;                                               // 节目PMT PID
        /// <summary>
        /// On the wire groupNo shares one byte with camSlotNo: groupNo sits in bits 3..7 and
        /// camSlotNo in bits 0..2, so groupNo 1 with camSlotNo 2 gives 0x0A.
        /// </summary>
        public byte groupNo;                                                // 解扰代理，取值与parameter.tsOutMap.data[i].groupNo对应
        public byte camSlotNo;                                              // 对应的客户机卡槽号 0~7
    }
    // 解扰卡槽结构体
    class DecryptSlot
    {
        /// <summary>
        /// ParseParam rejects a program count above this cap of 12 per slot.
        /// </summary>
        const int max = 12;                                                 // 最大值
        public ushort sumOfProgram;                                         // 定义节目数量
        public DecryptProgram[] program;                                    // data[max]
        public DecryptSlot()
        {
            program = new DecryptProgram[max];
        }
    }
    // 解扰分组结构体
    class DecryptGroup
    {
        /// <summary>
        /// With one slot per group, ParseParam rejects any sumOfSlot above 1.
        /// </summary>
        const int max = 1;                                                  // 最大值
        public byte sumOfSlot;                                              // 定义卡槽数量
        public DecryptSlot[] slot;                                          // data[max]
        public DecryptGroup()
        {
            slot = new DecryptSlot[max];
        }
    }
    // 解扰参数结构体
    class DecryptParam
    {
        const int max = 2;                                                  // 最大值
        public byte tag;                                                    // 243
        public ushort len;                                                  // 本SI数据长度
        public byte sumOfGroup;                                             // 定义解扰组数量
        public DecryptGroup[] group;                                        // data[max]
        public DecryptParam()
        {
            group = new DecryptGroup[max];
        }
    }
    // 搜索命令参数结构体
    class Param
    {
        public TSsrcParam tsSrcParam;
        public TSmapParam tsMapParam;
        public TunerParam tunerParam;
        public DecryptParam decryptParam;
        public Param()
        {
            tsSrcParam = new TSsrcParam();
            tsMapParam = new TSmapParam();
            tunerParam = new TunerParam();
            decryptParam = new DecryptParam();

            // These tags are never changed by ParseParam, so every assembled block starts with its
            // own tag.
            tsSrcParam.tag = (byte)TAG_e.TSSRC_PARAM;                  // 240
            tsMapParam.tag = (byte)TAG_e.TSMAP_PARAM;                  // 241
            tunerParam.tag = (byte)TAG_e.TUNER_PARAM;                  // 242
            decryptParam.tag = (byte)TAG_e.DECRYPT_PARAM;                // 243
        }
        // 组装TSsrc
        private byte[] AssembleTSsrcParam()
        {
            int i = 0;
            byte[] param = new Byte[128];

            // Writes five bytes: the tag, len high then low byte, then the two counts; len is
            // copied from the field and not computed.
            param[i++] = tsSrcParam.tag;
            param[i++] = (byte)(tsSrcParam.len >> 8);
            param[i++] = (byte)(tsSrcParam.len);
            param[i++] = tsSrcParam.tsSrc.SumOfTuner;
            param[i++] = tsSrcParam.tsSrc.SumOfInnerts;

            // The 128-byte scratch buffer is cut to the bytes written, so the result length is
            // exactly i.
            Array.Resize(ref param, i);
            return param;
        }
        // 组装数据流映射参数
        private byte[] AssembleTSmapParam()
        {
            int i = 0;
            byte[] param = new Byte[128];

            param[i++] = tsMapParam.tag;
            param[i++] = (byte)(tsMapParam.len >> 8);
            param[i++] = (byte)(tsMapParam.len);
            param[i++] = tsMapParam.sumOfGroup;

            // Each group takes two bytes: groupNo shifted into bits 3..7, then portIdx in bits
            // 3..7 with portType in the low three bits; groupNo 1, portIdx 2, portType 1 give
            // 0x08, 0x11.
            for (byte j = 0; j < tsMapParam.sumOfGroup; j++)
            {
                param[i++] = (byte)(tsMapParam.tsMap[j].groupNo << 3);
                param[i++] = (byte)(tsMapParam.tsMap[j].portIdx << 3 | tsMapParam.tsMap[j].portType);
            }

            Array.Resize(ref param, i);
            return param;
        }
        // 组装调谐器参数
        public byte[] AssembleTunerParam()
        {
            int i = 0;
            byte[] param = new Byte[128];

            param[i++] = tunerParam.tag;
            param[i++] = (byte)(tunerParam.len >> 8);
            param[i++] = (byte)(tunerParam.len);
            param[i++] = tunerParam.sumOfTuner;

            // Every tuner is encoded as exactly 13 bytes: the type, three type-specific bytes,
            // then three 24-bit frequencies. ParseParam checks and steps by this same stride.
            for (byte j = 0; j < tunerParam.sumOfTuner; j++)
            {
                param[i++] = tunerParam.tuner[j].type;

                switch (tunerParam.tuner[j].type)
                {
                    case DEF.TUNER_TYPE.TUNER_DVBS:         // Tuner 0x00 : DVBS(2)
                    case DEF.TUNER_TYPE.TUNER_ABSS:
                        // The first byte packs f22k at bit 3 and pol in bits 0..2; then the low 16
                        // bits of symbolRate follow, high byte first, so 27500 becomes 0x6B, 0x6C
                        // and any higher bits are dropped.
                        param[i++] = (byte)(tunerParam.tuner[j].dvbsAbss.f22k << 3 | tunerParam.tuner[j].dvbsAbss.pol);
                        param[i++] = (byte)(tunerParam.tuner[j].dvbsAbss.symbolRate >> 8);
                        param[i++] = (byte)(tunerParam.tuner[j].dvbsAbss.symbolRate);
                        break;
                    case DEF.TUNER_TYPE.TUNER_DVBC:        // Tuner 0x01 : DVBC
                        param[i++] = tunerParam.tuner[j].dvbc.modulation;
                        param[i++] = (byte)(tunerParam.tuner[j].dvbc.symbolRate >> 8);
                        param[i++] = (byte)(tunerParam.tuner[j].dvbc.symbolRate);
                        break;
                    case DEF.TUNER_TYPE.TUNER_DVBT2 :     // Tuner 0x02 : DVBT2
                    case DEF.TUNER_TYPE.TUNER_DTMB :      // Tuner 0x03 : DTMB
                    case DEF.TUNER_TYPE.TUNER_ISDB:
                        // These types have no mode byte, so a zero fills that place before the
                        // 16-bit bandwidth.
                        param[i++] = 0;
                        param[i++] = (byte)(tunerParam.tuner[j].dvbtt2Dtmb.bandWidth >> 8);
                        param[i++] = (byte)(tunerParam.tuner[j].dvbtt2Dtmb.bandWidth);
                        break;
                    case DEF.TUNER_TYPE.TUNER_AUTO:         // Tuner 0xFF : AUTO nim自动识别类型,msgack返回实际类型
                        // AUTO puts workMode in the high nibble. In normal mode the low nibble
                        // carries the modulation and the next two bytes the cable symbol rate;
                        // otherwise the low nibble is zero and the bandwidth follows.
                        if (tunerParam.tuner[j].workMode == DEF.TUNER_WORK_MODE.TUNER_MODE_NORMAL)
                        {
                            param[i++] = (byte)(tunerParam.tuner[j].workMode << 4 | tunerParam.tuner[j].dvbc.modulation);
                            param[i++] = (byte)(tunerParam.tuner[j].dvbc.symbolRate >> 8);
                            param[i++] = (byte)(tunerParam.tuner[j].dvbc.symbolRate);
                        }
                        else
                        {
                            param[i++] = (byte)(tunerParam.tuner[j].workMode << 4);
                            param[i++] = (byte)(tunerParam.tuner[j].dvbtt2Dtmb.bandWidth >> 8);
                            param[i++] = (byte)(tunerParam.tuner[j].dvbtt2Dtmb.bandWidth);
                        }
                        break;
                    default:
                        // An unknown type still takes three bytes, left at zero from the new
                        // buffer, which keeps the 13-byte stride intact.
                        i += 3;
                        break;
                }

                // Each frequency is sent as its low 24 bits, high byte first; 1234567 (0x12D687)
                // becomes 0x12, 0xD6, 0x87.
                param[i++] = (byte)(tunerParam.tuner[j].freq >> 16);
                param[i++] = (byte)(tunerParam.tuner[j].freq >> 8);
                param[i++] = (byte)(tunerParam.tuner[j].freq);

                param[i++] = (byte)(tunerParam.tuner[j].oriFreq >> 16);
                param[i++] = (byte)(tunerParam.tuner[j].oriFreq >> 8);
                param[i++] = (byte)(tunerParam.tuner[j].oriFreq);

                param[i++] = (byte)(tunerParam.tuner[j].lnbFreq >> 16);
                param[i++] = (byte)(tunerParam.tuner[j].lnbFreq >> 8);
                param[i++] = (byte)(tunerParam.tuner[j].lnbFreq);
            }

            Array.Resize(ref param, i);
            return param;
        }
        // 组装解扰节目列表
        public byte[] AssembleCamProgramList()
        {
            int i = 0;
            byte[] param = new Byte[512];

            param[i++] = decryptParam.tag;           // Tag
            // The length is not known until the body is written, so two bytes are skipped here and
            // filled in at the end.
            i += 2;                                 // 留两个字节给Len，待算
            param[i++] = decryptParam.sumOfGroup;    // 解扰代理数量

            for (byte j = 0; j < decryptParam.sumOfGroup; j++)
            {
                param[i++] = (decryptParam.group[j].sumOfSlot);                                 // 客户机卡槽数量
                for (byte k = 0; k < decryptParam.group[j].sumOfSlot; k++)
                {
                    param[i++] = (byte)(decryptParam.group[j].slot[k].sumOfProgram >> 8);           // 需要解扰的激活节目数高字节
                    param[i++] = (byte)(decryptParam.group[j].slot[k].sumOfProgram);                // 需要解扰的激活节目数低字节
                    // Each program takes five bytes: sid and pmtPid high byte first, then groupNo
                    // << 3 | camSlotNo.
                    for (int n = 0; n < decryptParam.group[j].slot[k].sumOfProgram; n++)
                    {
                        param[i++] = (byte)(decryptParam.group[j].slot[k].program[n].sid >> 8);
                        param[i++] = (byte)(decryptParam.group[j].slot[k].program[n].sid);
                        param[i++] = (byte)(decryptParam.group[j].slot[k].program[n].pmtPid >> 8);
                        param[i++] = (byte)(decryptParam.group[j].slot[k].program[n].pmtPid);
                        param[i++] = (byte)(decryptParam.group[j].slot[k].program[n].groupNo << 3 | decryptParam.group[j].slot[k].program[n].camSlotNo);
                    }
                }
            }
            // The length counts everything after the tag and the two length bytes. One group with
            // one slot of two programs writes 3 + 1 + 1 + 2 + 10 = 17 bytes, so the length is 14.
            int length = i - 3;
            param[1] = (byte)(length >> 8);               // 解扰激活节目列表数据长度由Len表示，不包括Tag，不包括Len本身
            param[2] = (byte)(length);

            Array.Resize(ref param, i);
            return param;
        }
        // 单参组装，搜索命令发送到CM3300
        public byte[] AssembleSearchParam()
        {
            byte[] param = new Byte[1024];

            // The search command carries only the output map and tuner blocks, in that order,
            // closed by a single TAG_e.SEARCH byte that has no length.
            byte[] tsMapParam = AssembleTSmapParam();
            byte[] tunerParam = AssembleTunerParam();

            Array.ConstrainedCopy(tsMapParam, 0, param, 0, tsMapParam.Length);
            Array.ConstrainedCopy(tunerParam, 0, param, tsMapParam.Length, tunerParam.Length);

            param[tsMapParam.Length + tunerParam.Length] = (byte)TAG_e.SEARCH;

            Array.Resize(ref param, tsMapParam.Length + tunerParam.Length + 1);

            return param;
        }
        // 组装所有参数,与TS直播打开CM3300命令
        public byte[] AssembleParam()
        {
            // Joins the source, map, tuner and decrypt blocks in that order with no trailing tag;
            // each block's length sets where the next one is copied.
            byte[] param = new Byte[1024];

            byte[] tsSrcParam = AssembleTSsrcParam();
            byte[] tsMapParam = AssembleTSmapParam();
            byte[] tunerParam = AssembleTunerParam();
            byte[] decryptParam = AssembleCamProgramList();

            Array.ConstrainedCopy(tsSrcParam, 0, param, 0, tsSrcParam.Length);
            Array.ConstrainedCopy(tsMapParam, 0, param, tsSrcParam.Length, tsMapParam.Length);
            Array.ConstrainedCopy(tunerParam, 0, param, tsSrcParam.Length + tsMapParam.Length, tunerParam.Length);
            Array.ConstrainedCopy(decryptParam, 0, param, tsSrcParam.Length + tsMapParam.Length + tunerParam.Length, decryptParam.Length);

            Array.Resize(ref param, tsSrcParam.Length + tsMapParam.Length + tunerParam.Length + decryptParam.Length);

            return param;
        }
        // 判断缓存中从offset起是否还有count个字节
        private static bool HasBytes(byte[] param, int offset, int count)
        {
            // With a 10-byte array, offset 7 and count 3 give true, and count 4 gives false.
            return offset >= 0 && count >= 0 && offset + count <= param.Length;
        }
        // 解释Param
        public void ParseParam(byte[] param)
        {
            // A null array leaves every block as it was.
            if (param == null)
            {
                return;
            }

            int loop = 0;

            // Blocks are read in whatever order they appear. A byte that matches no known tag is
            // consumed alone, and scanning resumes at the next byte. The declared len is stored
            // but not used to skip, so each body is read by its own counts.
            while (loop < param.Length)
            {
                byte tag = param[loop++];

                switch (tag)
                {
                    case (byte)TAG_e.TSSRC_PARAM:                                              // 数据流来源参数域
                        // The two length bytes and both counts must be present; a short block ends
                        // parsing, and blocks parsed before it stay updated.
                        if (!HasBytes(param, loop, 4))
                        {
                            return;
                        }
                        tsSrcParam.len = param[loop++];
                        tsSrcParam.len = (ushort)((tsSrcParam.len << 8) + param[loop++]);
                        tsSrcParam.tsSrc.SumOfTuner = param[loop++];
                        tsSrcParam.tsSrc.SumOfInnerts = param[loop++];
                        break;
                    case (byte)TAG_e.TSMAP_PARAM:                                              // 数据流输出参数域
                        if (!HasBytes(param, loop, 3))
                        {
                            return;
                        }
                        tsMapParam.len = param[loop++];
                        tsMapParam.len = (ushort)((tsMapParam.len << 8) + param[loop++]);
                        // The count must not exceed the two-entry array, and two bytes per group
                        // must follow; both are checked before sumOfGroup is stored, so a bad
                        // count never reaches the loop.
                        if (param[loop] > tsMapParam.tsMap.Length || !HasBytes(param, loop + 1, param[loop] * 2))
                        {
                            return;
                        }
                        tsMapParam.sumOfGroup = param[loop++];

                        for (byte i = 0; i < tsMapParam.sumOfGroup; i++)
                        {
                            // A new TSmap replaces any old entry, dropping its earlier parser and
                            // buffer.
                            tsMapParam.tsMap[i] = new TSmap();
                            tsMapParam.tsMap[i].groupNo = (byte)(param[loop] >> 3);
                            tsMapParam.tsMap[i].portIdx = (byte)(param[loop + 1] >> 3);
                            tsMapParam.tsMap[i].portType = (byte)(param[loop + 1] & 0x07);
                            loop += 2;
                        }
                        break;
                    case (byte)TAG_e.TUNER_PARAM:                                              // 调谐器参数域
                        if (!HasBytes(param, loop, 3))
                        {
                            return;
                        }
                        tunerParam.len = param[loop++];
                        tunerParam.len = (ushort)((tunerParam.len << 8) + param[loop++]);

                        // Each tuner needs 13 bytes after the count. This is checked up front, so
                        // the fixed offsets loop + 1 to loop + 12 below stay in range.
                        if (param[loop] > tunerParam.tuner.Length || !HasBytes(param, loop + 1, param[loop] * 13))
                        {
                            return;
                        }
                        tunerParam.sumOfTuner = param[loop++];

                        for (byte i = 0; i < tunerParam.sumOfTuner; i++)
                        {
                            tunerParam.tuner[i] = new Tuner();
                            tunerParam.tuner[i].type = param[loop];
                            switch (tunerParam.tuner[i].type)
                            {
                                case DEF.TUNER_TYPE.TUNER_DVBS:         // Tuner 0x00 : DVBS(2)
                                case DEF.TUNER_TYPE.TUNER_ABSS:         // Tuner 0x04 : ABSS
                                    tunerParam.tuner[i].dvbsAbss = new DvbsAbss();
                                    // Reverses the assembly packing: bit 3 gives f22k and the low
                                    // three bits give pol, with values above 4 reset to 0.
                                    tunerParam.tuner[i].dvbsAbss.f22k = (byte)(param[loop + 1] >> 3 & 0x01);
                                    tunerParam.tuner[i].dvbsAbss.pol = (byte)(param[loop + 1] & 0x07);
                                    if (tunerParam.tuner[i].dvbsAbss.pol > 4)
                                    {
                                        tunerParam.tuner[i].dvbsAbss.pol = 0;
                                    }

                                    tunerParam.tuner[i].dvbsAbss.symbolRate = (uint)param[loop + 2] << 8 | param[loop + 3];
                                    break;
                                case DEF.TUNER_TYPE.TUNER_DVBC:        // Tuner 0x01 : DVBC
                                    tunerParam.tuner[i].dvbc = new Dvbc();
                                    tunerParam.tuner[i].dvbc.modulation = param[loop + 1];
                                    // A modulation above 10 falls back to 5.
                                    if (tunerParam.tuner[i].dvbc.modulation > 10)
                                    {
                                        tunerParam.tuner[i].dvbc.modulation = 5;
                                    }
                                    tunerParam.tuner[i].dvbc.symbolRate = (uint)param[loop + 2] << 8 | param[loop + 3];
                                    break;
                                case DEF.TUNER_TYPE.TUNER_DVBT2:     // Tuner 0x02 : DVBT2
                                case DEF.TUNER_TYPE.TUNER_DTMB:      // Tuner 0x03 : DTMB
                                case DEF.TUNER_TYPE.TUNER_ISDB:      // Tuner 0x05 : ISDB
                                    tunerParam.tuner[i].dvbtt2Dtmb = new Dvbtt2Dtmb();
                                    tunerParam.tuner[i].dvbtt2Dtmb.bandWidth = (uint)param[loop + 2] << 8 | param[loop + 3];
                                    break;
                                case DEF.TUNER_TYPE.TUNER_AUTO:         // Tuner 0xFF : AUTO nim自动识别类型,msgack返回实际类型
                                    // The high nibble decides how the rest is read. Whichever of
                                    // dvbc and dvbtt2Dtmb is not read from the bytes gets
                                    // defaults: bandwidth 8000, or modulation 5 with symbol rate
                                    // 27500.
                                    tunerParam.tuner[i].workMode = (byte)(param[loop + 1] >> 4 & 0x0F);         // 工作模式

                                    tunerParam.tuner[i].dvbc = new Dvbc();
                                    tunerParam.tuner[i].dvbtt2Dtmb = new Dvbtt2Dtmb();
                                    if (tunerParam.tuner[i].workMode == DEF.TUNER_WORK_MODE.TUNER_MODE_NORMAL)
                                    {
                                        tunerParam.tuner[i].dvbc.modulation = (byte)(param[loop + 1] & 0x0F);
                                        if (tunerParam.tuner[i].dvbc.modulation > 10)
                                        {
                                            tunerParam.tuner[i].dvbc.modulation = 5;
                                        }
                                        tunerParam.tuner[i].dvbc.symbolRate = (uint)param[loop + 2] << 8 | param[loop + 3];

                                        tunerParam.tuner[i].dvbtt2Dtmb.bandWidth = 8000;
                                    }
                                    else
                                    {
                                        tunerParam.tuner[i].dvbc.modulation = 5;                                                     // 有线也许会用，0表示，1表示16QAM，2表示32QAM，3表示64QAM，4表示128QAM，5表示256QAM
                                        tunerParam.tuner[i].dvbc.symbolRate = 27500;                                         // 符号率

                                        tunerParam.tuner[i].dvbtt2Dtmb.bandWidth = (uint)param[loop + 2] << 8 | param[loop + 3];
                                    }
                                    break;
                            }

                            // The frequencies are read for every type, including unknown ones that
                            // get no sub-object; then loop moves past the whole 13-byte entry.
                            tunerParam.tuner[i].freq = ((uint)param[loop + 4] << 16 | (uint)param[loop + 5] << 8 | param[loop + 6]);
                            tunerParam.tuner[i].oriFreq = ((uint)param[loop + 7] << 16 | (uint)param[loop + 8] << 8 | param[loop + 9]);
                            tunerParam.tuner[i].lnbFreq = ((uint)param[loop + 10] << 16 | (uint)param[loop + 11] << 8 | param[loop + 12]);

                            loop += 13;
                        }
                        break;
                    case (byte)TAG_e.DECRYPT_PARAM:                                              // 解扰参数域
                        if (!HasBytes(param, loop, 3))
                        {
                            return;
                        }
                        decryptParam.len = param[loop++];
                        decryptParam.len = (ushort)((decryptParam.len << 8) + param[loop++]);
                        // Only the group count can be checked against its array here; the sizes of
                        // groups and slots are known only while walking, so bounds are checked at
                        // each level.
                        if (param[loop] > decryptParam.group.Length)
                        {
                            return;
                        }
                        decryptParam.sumOfGroup = param[loop++];

                        for (byte i = 0; i < decryptParam.sumOfGroup; i++)
                        {
                            // The group, and the slot below it, is created before its checks, so
                            // an early return can leave a new but empty entry behind.
                            decryptParam.group[i] = new DecryptGroup();
                            if (!HasBytes(param, loop, 1) || param[loop] > decryptParam.group[i].slot.Length)
                            {
                                return;
                            }
                            decryptParam.group[i].sumOfSlot = param[loop++];

                            for (byte j = 0; j < decryptParam.group[i].sumOfSlot; j++)
                            {
                                decryptParam.group[i].slot[j] = new DecryptSlot();
                                if (!HasBytes(param, loop, 2))
                                {
                                    return;
                                }
                                ushort sumOfProgram = (ushort)(param[loop] << 8 | param[loop + 1]);
                                // At most 12 programs per slot, and five bytes for each must be
                                // present; a count of 2 needs 10 bytes after the two count bytes.
                                if (sumOfProgram > decryptParam.group[i].slot[j].program.Length || !HasBytes(param, loop + 2, sumOfProgram * 5))
                                {
                                    return;
                                }
                                decryptParam.group[i].slot[j].sumOfProgram = sumOfProgram;
                                loop += 2;

                                for (byte k = 0; k < decryptParam.group[i].slot[j].sumOfProgram; k++)
                                {
                                    decryptParam.group[i].slot[j].program[k] = new DecryptProgram();
                                    decryptParam.group[i].slot[j].program[k].sid = (ushort)(param[loop] << 8 | param[loop + 1]);
                                    decryptParam.group[i].slot[j].program[k].pmtPid = (ushort)(param[loop + 2] << 8 | param[loop + 3]);
                                    // groupNo is masked to five bits and camSlotNo to three,
                                    // matching the assembly packing.
                                    decryptParam.group[i].slot[j].program[k].groupNo = (byte)(param[loop + 4] >> 3 & 0x1F);
                                    decryptParam.group[i].slot[j].program[k].camSlotNo = (byte)(param[loop + 4] & 0x07);
                                    loop += 5;
                                }
                            }
                        }
                        break;
                }

            }
        }
    }
}
