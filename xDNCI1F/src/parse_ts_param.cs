/*
 * Holds the device parameter set and converts it to and from a tagged, big-endian byte block.
 * ParseParam walks a buffer one tag at a time and fills the TS source, tuner, output and CAM
 * objects. GetParam writes those objects back in the order TS source, tuner, optional output, CAM,
 * using the same field layouts the parser reads. The initialized byte gates both directions: an
 * initialization tag stops parsing at once, and while that byte is nonzero GetParam emits only
 * that two-byte tag. bOutputInsert links the two calls by recording whether the last parsed buffer
 * carried an output block.
 */
using System;

namespace xDNCI_1F
{
    //DNCI_TAG_TSSRC_PARAM
    class DNCITssrcParam
    {
        /// <summary>
        /// Tag byte that GetParam writes ahead of this block. It is set once in the DNCIParam
        /// constructor and is never read from the buffer.
        /// </summary>
        public byte tag;
        /// <summary>
        /// Like every len field here, it is stored exactly as parsed (two bytes, high byte first)
        /// and echoed by GetParam without being recomputed from the bytes that follow.
        /// </summary>
        public ushort len;
        public byte port;
    }

    /// <summary>
    /// Satellite settings. On the wire, after the 4-byte symbol rate, one byte packs f22k in bit 7,
    /// pol in bits 6 to 4 and the top four bits of a 28-bit lnbFreq, followed by three more lnbFreq
    /// bytes.
    /// </summary>
    class DNCIDvbsAbss
    {
        //DNCI_TUNER_DVBS
        public UInt32 symbolRate;//KSymbols/s
        public byte f22k;
        /// <summary>
        /// ParseParam yields 0 to 7 here, because only three bits of the packed byte carry it.
        /// </summary>
        public byte pol;
        public UInt32 lnbFreq;
    }
    class DNCIDvbc
    {
        //DNCI_TUNER_DVBC
        public UInt32 symbolRate;//KSymbols/s
        public UInt32 modulation;
    }
    class DNCIDvbtt2Dtmb
    {
        //DNCI_TUNER_DVBT|DVBT2|DTMB
        public UInt32 bandWidth;//KHz
    }
    /// <summary>
    /// The tuner block is a fixed seven bytes after the tag (len, type, 4-byte freq) followed by a
    /// type-specific eight-byte tail. ParseParam creates only the sub-object that matches type, and
    /// GetParam dereferences that same one.
    /// </summary>
    class DNCITuner
    {
        public byte tag;
        public ushort len;
        public byte type;
        /// <summary>
        /// Used only for the combined type DNCI_TUENR_DVBCTT2. ParseParam clamps any value at or
        /// above DNCI_TUNUER_WORK_NUM to DVB-C.
        /// </summary>
        public byte workMode;
        public UInt32 freq;//KHZ
        //dvbAbss,dvbc,dvbtt2,dtmb
        public DNCIDvbsAbss dvbsAbss;
        public DNCIDvbc dvbc;
        public DNCIDvbtt2Dtmb dvbtt2Dtmb;
    }

    //DNCI_TAG_OUT_PARAM
    class DNCIOutputParam
    {
            public byte tag;
            public ushort len;
            /// <summary>
            /// Each PID arrives as two bytes, high byte first.
            /// </summary>
            public ushort vPid;
            public byte vType;
            public ushort aPid;
            public byte aType;
            public ushort pcrPid;
            public byte volume;
            public byte track;
            public byte vidFmt;
            public byte audSf;
    }

    //DNCI_TAG_CAM_PARAM
    class DNCIProgram
    {
            /// <summary>
            /// On the wire each program takes four bytes: the 2-byte sid, then a byte whose top
            /// three bits are camNo and whose low five bits are the high part of the 13-bit pmtPid,
            /// then the pmtPid low byte.
            /// </summary>
            public ushort sid;
            public byte camNo;
            public ushort pmtPid;
    }

    class DNCICamSlot
    {
            /// <summary>
            /// After a parse with a nonzero count, program holds exactly progCnt entries. A zero
            /// count leaves program as it was.
            /// </summary>
            public ushort progCnt;
            public DNCIProgram[] program;
    }
    class DNCICam
    {
            public byte tag;
            public ushort len;
            /// <summary>
            /// One entry per CAM slot, two in total. The constructor creates them up front, and
            /// ParseParam and GetParam index them without allocating.
            /// </summary>
            public DNCICamSlot[] camSlot;
    }

    class DNCIParam
    {
        /// <summary>
        /// Reset to false at the start of every non-null ParseParam call and set only when an
        /// output block is read. GetParam therefore emits an output block only if the latest buffer
        /// contained one.
        /// </summary>
        public bool bOutputInsert;
        /// <summary>
        /// Holds 0xFF from the constructor until a parse completes. Any nonzero value makes
        /// GetParam return just the initialization tag.
        /// </summary>
        public byte initialized; /*see DNCI_INIT_e*/
        public DNCITssrcParam tsSrc;
        public DNCITuner tuner;
        public DNCIOutputParam output;
        /// <summary>
        /// Preset values kept separate from output; neither ParseParam nor GetParam reads or writes
        /// them.
        /// </summary>
        public DNCIOutputParam outputDefault;
        public DNCICam cam;

        public DNCIParam()
        {
            initialized = (byte)DNCI_INIT_e.DNCI_SLOT_DEFAULTPARAM_INITING;
            bOutputInsert = false;
            tsSrc = new DNCITssrcParam();
            // The tuner sub-objects stay null here; ParseParam creates the one that matches the
            // tuner type it reads.
            tuner = new DNCITuner();
            output = new DNCIOutputParam();
            cam = new DNCICam();
            tsSrc.tag = (byte)DNCI_TAG_e.DNCI_TAG_TSSRC_PARAM;
            tuner.tag = (byte)DNCI_TAG_e.DNCI_TAG_TUNER_PARAM;
            output.tag = (byte)DNCI_TAG_e.DNCI_TAG_OUT_PARAM;
            cam.tag = (byte)DNCI_TAG_e.DNCI_TAG_CAM_PARAM;
            cam.camSlot = new DNCICamSlot[(int)DNCI_SLOT_CAM_e.DNCI_SLOT_CAM_NUM];
            for(uint camNum = 0; camNum < (uint)DNCI_SLOT_CAM_e.DNCI_SLOT_CAM_NUM; ++camNum)
            {
                cam.camSlot[camNum] = new DNCICamSlot();
            }
            //outputDefault
            outputDefault = new DNCIOutputParam();
            outputDefault.tag = (byte)DNCI_TAG_e.DNCI_TAG_OUT_PARAM;
            // Twelve is the byte count after len in an output block: three 2-byte PIDs plus six
            // single bytes.
            outputDefault.len = 12;
            // 8191 is the largest value a 13-bit PID can hold.
            outputDefault.vPid = 8191;
            outputDefault.vType = 0;
            outputDefault.aPid = 8191;
            outputDefault.aType = 0;
            outputDefault.pcrPid = 8191;
            outputDefault.volume = 57;
            outputDefault.track = 0;
            outputDefault.vidFmt = (byte)DNCI_OUT_VIDFMT_e.VIDFMT_576I;
            outputDefault.audSf = (byte)DNCI_OUT_AUDIO_SF_e.AUDIO_SF_48K;
        }

        /// <summary>
        /// Consumes the buffer tag by tag and reads every multi-byte field most significant byte
        /// first. Each branch checks with HasBytes before reading. On a short buffer it returns at
        /// once, keeping any fields already updated and leaving initialized unchanged. A byte that
        /// matches no case is skipped, and the next byte is treated as a tag. A null buffer changes
        /// nothing.
        /// </summary>
        public void ParseParam(byte[] param)
        {
            if (param == null)
            {
                return;
            }
            bOutputInsert = false;
            int idx = 0;
            while (idx < param.Length)
            {
                byte tag = param[idx++];
                switch (tag)
                {
                    case (byte)DNCI_TAG_e.DNCI_TAG_INITING:
                        if (!HasBytes(param, idx, 1))
                            return;
                        // An initialization tag ends parsing here. Later tags are ignored, and
                        // initialized keeps the received status instead of being cleared to 0.
                        initialized = param[idx++];
                        return;
                    case (byte)DNCI_TAG_e.DNCI_TAG_TSSRC_PARAM:
                        if (!HasBytes(param, idx, 3))
                            return;
                        tsSrc.len = param[idx++];
                        // Example: the bytes 0x01 0x2C give len (1 << 8) + 44 = 300.
                        tsSrc.len = (ushort)((tsSrc.len << 8) + param[idx++]);
                        tsSrc.port = param[idx++];
                        break;
                    case (byte)DNCI_TAG_e.DNCI_TAG_TUNER_PARAM:
                        if (!HasBytes(param, idx, 7))
                            return;
                        tuner.len = param[idx++];
                        tuner.len = (ushort)((tuner.len << 8) + param[idx++]);
                        tuner.type = param[idx++];
                        tuner.freq = param[idx++];
                        tuner.freq = (tuner.freq << 8) + param[idx++];
                        tuner.freq = (tuner.freq << 8) + param[idx++];
                        tuner.freq = (tuner.freq << 8) + param[idx++];
                        // The type selects the eight-byte tail. A type with no case reads nothing
                        // more, so the next byte is taken as a new tag.
                        switch (tuner.type)
                        {
                            case (byte)DNCI_TUNER_e.DNCI_TUNER_DVBS:
                            case (byte)DNCI_TUNER_e.DNCI_TUNER_ABSS:
                                if (!HasBytes(param, idx, 8))
                                    return;
                                tuner.dvbsAbss = new DNCIDvbsAbss();
                                tuner.dvbsAbss.symbolRate = param[idx++];
                                tuner.dvbsAbss.symbolRate = (tuner.dvbsAbss.symbolRate << 8) + param[idx++];
                                tuner.dvbsAbss.symbolRate = (tuner.dvbsAbss.symbolRate << 8) + param[idx++];
                                tuner.dvbsAbss.symbolRate = (tuner.dvbsAbss.symbolRate << 8) + param[idx++];
                                // Example: the packed byte 0x93 gives f22k 1 (bit 7), pol 1 (bits
                                // 6 to 4) and 3 as the top four bits of lnbFreq.
                                tuner.dvbsAbss.f22k = (byte)((param[idx] & 0x80) >> 7);
                                tuner.dvbsAbss.pol = (byte)((param[idx] & 0x70) >> 4);
                                tuner.dvbsAbss.lnbFreq = (param[idx++] & 0x0fu);
                                tuner.dvbsAbss.lnbFreq = (tuner.dvbsAbss.lnbFreq << 8) + param[idx++];
                                tuner.dvbsAbss.lnbFreq = (tuner.dvbsAbss.lnbFreq << 8) + param[idx++];
                                tuner.dvbsAbss.lnbFreq = (tuner.dvbsAbss.lnbFreq << 8) + param[idx++];
                                break;
                            case (byte)DNCI_TUNER_e.DNCI_TUNER_DVBC:
                                if (!HasBytes(param, idx, 8))
                                    return;
                                tuner.dvbc = new DNCIDvbc();
                                tuner.dvbc.symbolRate = param[idx++];
                                tuner.dvbc.symbolRate = (tuner.dvbc.symbolRate << 8) + param[idx++];
                                tuner.dvbc.symbolRate = (tuner.dvbc.symbolRate << 8) + param[idx++];
                                tuner.dvbc.symbolRate = (tuner.dvbc.symbolRate << 8) + param[idx++];
                                tuner.dvbc.modulation = param[idx++];
                                tuner.dvbc.modulation = (tuner.dvbc.modulation << 8) + param[idx++];
                                tuner.dvbc.modulation = (tuner.dvbc.modulation << 8) + param[idx++];
                                tuner.dvbc.modulation = (tuner.dvbc.modulation << 8) + param[idx++];
                                break;
                            case (byte)DNCI_TUNER_e.DNCI_TUNER_DVBT:
                            case (byte)DNCI_TUNER_e.DNCI_TUNER_DTMB:
                            case (byte)DNCI_TUNER_e.DNCI_TUNER_DVBT2:
                                if (!HasBytes(param, idx, 4))
                                    return;
                                tuner.dvbtt2Dtmb = new DNCIDvbtt2Dtmb();
                                tuner.dvbtt2Dtmb.bandWidth = param[idx++];
                                tuner.dvbtt2Dtmb.bandWidth = (tuner.dvbtt2Dtmb.bandWidth << 8) + param[idx++];
                                tuner.dvbtt2Dtmb.bandWidth = (tuner.dvbtt2Dtmb.bandWidth << 8) + param[idx++];
                                tuner.dvbtt2Dtmb.bandWidth = (tuner.dvbtt2Dtmb.bandWidth << 8) + param[idx++];
                                // Bandwidth uses four bytes and the other four are skipped, which
                                // keeps this tail at eight bytes like the other tuner types.
                                idx += 4;
                                break;
                            case (byte)DNCI_TUNER_e.DNCI_TUENR_DVBCTT2:
                                if (!HasBytes(param, idx, 8))
                                    return;
                                // Tail layout: workMode, one skipped byte, then six bytes read at
                                // fixed offsets before idx advances.
                                tuner.workMode = param[idx++];
                                if (tuner.workMode >= (byte)DNCI_TUNER_WORKMODE_e.DNCI_TUNUER_WORK_NUM)
                                    tuner.workMode = (byte)DNCI_TUNER_WORKMODE_e.DNCI_TUNER_WORK_DVBC;
                                idx++;
                                tuner.dvbc = new DNCIDvbc();
                                // The same two bytes become both the 16-bit symbol rate and the
                                // bandwidth. GetParam writes back whichever one workMode selects,
                                // so the selected value survives a round trip.
                                tuner.dvbc.symbolRate = param[idx];
                                tuner.dvbc.symbolRate = (tuner.dvbc.symbolRate << 8) + param[idx + 1];
                                tuner.dvbc.modulation = param[idx + 2];
                                tuner.dvbc.modulation = (tuner.dvbc.modulation << 8) + param[idx + 3];
                                tuner.dvbc.modulation = (tuner.dvbc.modulation << 8) + param[idx + 4];
                                tuner.dvbc.modulation = (tuner.dvbc.modulation << 8) + param[idx + 5];
                                tuner.dvbtt2Dtmb = new DNCIDvbtt2Dtmb();
                                tuner.dvbtt2Dtmb.bandWidth = param[idx];
                                tuner.dvbtt2Dtmb.bandWidth = (tuner.dvbtt2Dtmb.bandWidth << 8) + param[idx+1];
                                // These six bytes plus the two already consumed make up the
                                // eight-byte tail.
                                idx += 6;
                                break;
                        }
                        break;
                    case (byte)DNCI_TAG_e.DNCI_TAG_OUT_PARAM:
                        // Fourteen bytes: len (2) plus the twelve payload bytes of the output
                        // block.
                        if (!HasBytes(param, idx, 14))
                            return;
                        output.len = param[idx++];
                        output.len = (ushort)((output.len << 8) + param[idx++]);
                        output.vPid = param[idx++];
                        output.vPid = (ushort)((output.vPid << 8) + param[idx++]);
                        output.vType = param[idx++];
                        output.aPid = param[idx++];
                        output.aPid = (ushort)((output.aPid << 8) + param[idx++]);
                        output.aType = param[idx++];
                        output.pcrPid = param[idx++];
                        output.pcrPid = (ushort)((output.pcrPid << 8) + param[idx++]);
                        output.volume = param[idx++];
                        output.track = param[idx++];
                        output.vidFmt = param[idx++];
                        output.audSf = param[idx++];
                        bOutputInsert = true;
                        break;
                    case (byte)DNCI_TAG_e.DNCI_TAG_CAM_PARAM:
                        if (!HasBytes(param, idx, 2))
                            return;
                        cam.len = param[idx++];
                        cam.len = (ushort)((cam.len << 8) + param[idx++]);
                        // Each slot carries a 2-byte program count and four bytes per program. The
                        // count is peeked before it is consumed so the whole program list can be
                        // checked with HasBytes first. A short list returns without touching that
                        // slot.
                        for (int camNum = 0; camNum < (int)DNCI_SLOT_CAM_e.DNCI_SLOT_CAM_NUM; ++camNum)
                        {
                            if (!HasBytes(param, idx, 2))
                                return;
                            ushort progCnt = (ushort)((param[idx] << 8) + param[idx + 1]);
                            if (!HasBytes(param, idx + 2, progCnt * 4))
                                return;
                            cam.camSlot[camNum].progCnt = param[idx++];
                            cam.camSlot[camNum].progCnt = (ushort)((cam.camSlot[camNum].progCnt << 8) + param[idx++]);
                            if (cam.camSlot[camNum].progCnt != 0)
                            {
                                cam.camSlot[camNum].program = new DNCIProgram[cam.camSlot[camNum].progCnt];
                                for (ushort pg = 0; pg < cam.camSlot[camNum].progCnt; ++pg)
                                {
                                    cam.camSlot[camNum].program[pg] = new DNCIProgram();
                                    cam.camSlot[camNum].program[pg].sid = param[idx++];
                                    cam.camSlot[camNum].program[pg].sid = (ushort)((cam.camSlot[camNum].program[pg].sid << 8) + param[idx++]);
                                    // Example: the bytes 0x01 0x2C 0x21 0x00 give sid 300, camNo 1
                                    // (0x21 >> 5) and pmtPid (1 << 8) + 0 = 256.
                                    cam.camSlot[camNum].program[pg].camNo = (byte)(param[idx] >> 5);
                                    cam.camSlot[camNum].program[pg].pmtPid = (ushort)(param[idx++] & 0x1f);
                                    cam.camSlot[camNum].program[pg].pmtPid = (ushort)((cam.camSlot[camNum].program[pg].pmtPid << 8) + param[idx++]);
                                }
                            }
                        }
                        break;
                }
            }
            // Reached only when the whole buffer was consumed without an early return. Clearing
            // initialized lets GetParam serialise the full parameter set.
            initialized = 0;
        }

        /// <summary>
        /// Returns true when at least count bytes remain from idx. Comparing the remainder avoids
        /// the int overflow that idx + count could hit. Example: Length 10, idx 8, count 3 gives 2
        /// &gt;= 3, which is false.
        /// </summary>
        private static bool HasBytes(byte[] param, int idx, int count)
        {
            return count >= 0 && idx >= 0 && param.Length - idx >= count;
        }

        /// <summary>
        /// Serialises the fields in the layout ParseParam reads, high byte first throughout. It
        /// writes into an oversized buffer and then trims it to the bytes written. Before a
        /// completed parse, the constructor's 0xFF status makes the result the two bytes 0xF0,
        /// 0xFF.
        /// </summary>
        public byte[] GetParam()
        {
            int idx = 0;
            int progBytes = 0;
            for (int num = 0; num < (int)DNCI_SLOT_CAM_e.DNCI_SLOT_CAM_NUM; ++num)
            {
                progBytes += cam.camSlot[num].progCnt * 4;
            }
            // The fixed part is at most 42 bytes (4 + 16 + 15 + 7), well under 1024, and progBytes
            // covers the four bytes written per program.
            byte[] param = new byte[1024 + progBytes];
            if (initialized != 0)
            {
                param[idx++] = (byte)DNCI_TAG_e.DNCI_TAG_INITING;
                param[idx++] = initialized;
                // Trims the buffer to the two bytes written; nothing follows the initialization
                // tag.
                Array.Resize<byte>(ref param, idx);
                return param;
            }
            // tssrc
            param[idx++] = tsSrc.tag;
            param[idx++] = (byte)(tsSrc.len >> 8);
            param[idx++] = (byte)tsSrc.len;
            param[idx++] = tsSrc.port;
            //tuner
            param[idx++] = tuner.tag;
            param[idx++] = (byte)(tuner.len >> 8);
            param[idx++] = (byte)tuner.len;
            param[idx++] = tuner.type;
            param[idx++] = (byte)(tuner.freq >> 24);
            param[idx++] = (byte)(tuner.freq >> 16);
            param[idx++] = (byte)(tuner.freq >> 8);
            param[idx++] = (byte)tuner.freq;
            // Each branch writes an eight-byte tail, the default as zeros, and dereferences only
            // the sub-object that matches the type.
            switch ((DNCI_TUNER_e)tuner.type)
            {
                case DNCI_TUNER_e.DNCI_TUNER_DVBS:
                case DNCI_TUNER_e.DNCI_TUNER_ABSS:
                    param[idx++] = (byte)(tuner.dvbsAbss.symbolRate >> 24);
                    param[idx++] = (byte)(tuner.dvbsAbss.symbolRate >> 16);
                    param[idx++] = (byte)(tuner.dvbsAbss.symbolRate >> 8);
                    param[idx++] = (byte)(tuner.dvbsAbss.symbolRate);
                    // The inverse of the parser's unpacking: f22k goes to bit 7, pol to bits 6 to
                    // 4, and lnbFreq bits 27 to 24 to the low nibble.
                    param[idx++] = (byte)((tuner.dvbsAbss.f22k << 7) | (tuner.dvbsAbss.pol << 4) | ((tuner.dvbsAbss.lnbFreq >> 24) & 0x0f));
                    param[idx++] = (byte)(tuner.dvbsAbss.lnbFreq >> 16);
                    param[idx++] = (byte)(tuner.dvbsAbss.lnbFreq >> 8);
                    param[idx++] = (byte)(tuner.dvbsAbss.lnbFreq);
                    break;
                case DNCI_TUNER_e.DNCI_TUNER_DVBC:
                    param[idx++] = (byte)(tuner.dvbc.symbolRate >> 24);
                    param[idx++] = (byte)(tuner.dvbc.symbolRate >> 16);
                    param[idx++] = (byte)(tuner.dvbc.symbolRate >> 8);
                    param[idx++] = (byte)(tuner.dvbc.symbolRate);
                    param[idx++] = (byte)(tuner.dvbc.modulation >> 24);
                    param[idx++] = (byte)(tuner.dvbc.modulation >> 16);
                    param[idx++] = (byte)(tuner.dvbc.modulation >> 8);
                    param[idx++] = (byte)(tuner.dvbc.modulation);
                    break;
                case DNCI_TUNER_e.DNCI_TUNER_DVBT:
                case DNCI_TUNER_e.DNCI_TUNER_DTMB:
                case DNCI_TUNER_e.DNCI_TUNER_DVBT2:
                    param[idx++] = (byte)(tuner.dvbtt2Dtmb.bandWidth >> 24);
                    param[idx++] = (byte)(tuner.dvbtt2Dtmb.bandWidth >> 16);
                    param[idx++] = (byte)(tuner.dvbtt2Dtmb.bandWidth >> 8);
                    param[idx++] = (byte)(tuner.dvbtt2Dtmb.bandWidth);
                    idx += 4;
                    break;
                case DNCI_TUNER_e.DNCI_TUENR_DVBCTT2:
                    param[idx++] = tuner.workMode;
                    // Leaves the byte the parser skips as zero, since the buffer is freshly
                    // allocated.
                    idx++;
                    // Only the value workMode selects is written into the two shared bytes. The
                    // next four bytes carry modulation for DVB-C and stay zero otherwise.
                    if (tuner.workMode == (byte)(DNCI_TUNER_WORKMODE_e.DNCI_TUNER_WORK_DVBC))
                    {
                        param[idx++] = (byte)(tuner.dvbc.symbolRate >> 8);
                        param[idx++] = (byte)(tuner.dvbc.symbolRate);
                        param[idx++] = (byte)(tuner.dvbc.modulation >> 24);
                        param[idx++] = (byte)(tuner.dvbc.modulation >> 16);
                        param[idx++] = (byte)(tuner.dvbc.modulation >> 8);
                        param[idx++] = (byte)(tuner.dvbc.modulation);
                    }
                    else
                    {
                        param[idx++] = (byte)(tuner.dvbtt2Dtmb.bandWidth >> 8);
                        param[idx++] = (byte)(tuner.dvbtt2Dtmb.bandWidth);
                        idx += 4;
                    }
                    break;
                default:
                    idx += 8;
                    break;
            }
            //output
            if (bOutputInsert)
            {
                param[idx++] = output.tag;
                param[idx++] = (byte)(output.len >> 8);
                param[idx++] = (byte)output.len;
                param[idx++] = (byte)(output.vPid >> 8);
                param[idx++] = (byte)output.vPid;
                param[idx++] = output.vType;
                param[idx++] = (byte)(output.aPid >> 8);
                param[idx++] = (byte)output.aPid;
                param[idx++] = output.aType;
                param[idx++] = (byte)(output.pcrPid >> 8);
                param[idx++] = (byte)(output.pcrPid);
                param[idx++] = output.volume;
                param[idx++] = output.track;
                param[idx++] = output.vidFmt;
                param[idx++] = output.audSf;
            }
            //cam
            param[idx++] = cam.tag;
            param[idx++] = (byte)(cam.len >> 8);
            param[idx++] = (byte)cam.len;
            for (int num = 0; num < (int)DNCI_SLOT_CAM_e.DNCI_SLOT_CAM_NUM; ++num)
            {
                param[idx++] = (byte)(cam.camSlot[num].progCnt >> 8);
                param[idx++] = (byte)(cam.camSlot[num].progCnt );
                // Loops up to progCnt, so program must hold at least that many entries; ParseParam
                // sizes it exactly.
                for (int p = 0; p < cam.camSlot[num].progCnt; ++p)
                {
                    param[idx++] = (byte)(cam.camSlot[num].program[p].sid >> 8);
                    param[idx++] = (byte)(cam.camSlot[num].program[p].sid);
                    // Packs camNo into the top three bits with the high five bits of the 13-bit
                    // pmtPid below them, the inverse of the parser.
                    param[idx++] = (byte)((cam.camSlot[num].program[p].camNo << 5) | (cam.camSlot[num].program[p].pmtPid >> 8));
                    param[idx++] = (byte)(cam.camSlot[num].program[p].pmtPid);
                }
            }
            Array.Resize<byte>(ref param, idx);
            return param;
        }
    }
}
