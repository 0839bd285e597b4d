/*
 * Builds an MPEG-2 Program Map Table and turns it into transport stream packet bytes. Pmt collects
 * program-level descriptors and elementary stream entries through its Add/Remove methods. It
 * forwards the PID, program number, PCR PID and version to the one PmtSection it owns.
 * Pmt.Convert2Ts flattens all descriptors and stream entries into one body buffer and cuts it into
 * chunks of at most 1008 bytes. Each chunk goes to PmtSection.Convert2Ts, which adds the header,
 * section_length and CRC-32 and hands the section to TsPackage.PackagePsi, writing into one
 * package buffer that is returned.
 */
using System;
using System.Collections.Generic;
using xDistributor.Ts;
using xDistributor.Lib;

namespace xDistributor.SI
{
    /// <summary>
    /// Serialises one section from a ready-made body slice; the header fields are read each time
    /// Convert2Ts runs, so set them first.
    /// </summary>
    public class PmtSection: TableHeader
    {
        /// <summary>
        /// PID the section is packetised on; it is passed to TsPackage and is not written into the
        /// section bytes.
        /// </summary>
        public UInt16 pid;
        public UInt16 program_number;
        public UInt16 pcr_pid;

        public TsPackage Package;

        public PmtSection()
        {
            pid = 0;
            table_id = (byte)SI_TABLE_ID.PMT; //fixed for PMT both PES and PSI
            section_syntax_indicator = 1; //fixed for PMT both PES and PSI
            section_length = 0; //fixed for PMT both PES and PSI
            program_number = 0; // other than 0 for PMT both PES and PSI
            version_number = 0; //fixed for PES PMT
            current_next_indicator = 1; //fixed for PES PMT
            section_number = 0; //fixed for PES PMT
            last_section_number = 0;//fixed for PES PMT
            // 0x1FFF is the all-ones value of the 13-bit PCR PID field.
            pcr_pid = 0x1FFF;
        }

        // convert a pmt section to ts packages
        public Int16 Convert2Ts(ref byte[] loopInfoAndEsInfo, UInt16 loopInfoLength, UInt16 startIndex, UInt16 length, ref byte[] ts)
        {
            // Writes a 12-byte header into a 1024-byte scratch buffer, then the body slice, then
            // the CRC; the two section_length bytes are skipped and patched later because they
            // depend on the body size.
            int pos = 0;
            byte[] tsData = new byte[1024];

            // the length of pmt section will be no larger than 1024 Bytes.
            tsData[pos++] = table_id;
            // leave 2 Bytes space for section_legth field
            pos += 2;
            tsData[pos++] = (byte)(program_number >> 8);
            tsData[pos++] = (byte)program_number;
            // Version sits in bits 1 to 5 and 0xc0 sets the two reserved bits, so a version above
            // 31 would overlap the reserved bits.
            tsData[pos++] = (byte)((version_number << 1) | current_next_indicator | 0xc0);
            tsData[pos++] = section_number;
            tsData[pos++] = last_section_number;
            // 0xe0 sets three reserved bits above the top five PID bits.
            tsData[pos++] = (byte)(0xe0 | (pcr_pid >> 8));
            tsData[pos++] = (byte)(pcr_pid);
            // loopInfoLength becomes program_info_length, with four reserved bits (0xf0) on top.
            tsData[pos++] = (byte)(0xf0 | (loopInfoLength >> 8));
            tsData[pos++] = (byte)loopInfoLength;

            Array.ConstrainedCopy(loopInfoAndEsInfo, startIndex, tsData, pos, length);
            pos += length;
            // Counts the bytes after the length field, CRC included; with an empty body pos is 12,
            // so 12 + 4 - 3 = 13.
            section_length = (UInt16)(pos + 4 - 3); // all length - 1 bytes before section_length - crc32

            // 0xb0 fixes the syntax indicator to 1 and the reserved bits; the
            // section_syntax_indicator field is not read, and only 12 bits of the length are kept.
            tsData[1] = (byte)(0xb0 | ((section_length >> 8) & 0x0f));
            tsData[2] = (byte)(section_length);

            // calculate crc32
            UInt32 crc = DVB.TS.CRC32.ClsCRC32.CRC32(tsData, pos);
            // The CRC covers every byte from table_id to the end of the body and is stored
            // big-endian.
            tsData[pos++] = (byte)(crc >> 24);
            tsData[pos++] = (byte)(crc >> 16);
            tsData[pos++] = (byte)(crc >> 8);
            tsData[pos++] = (byte)(crc);

            // Trims the buffer to the exact section size so PackagePsi gets only section bytes.
            Array.Resize<byte>(ref tsData, pos);
            return new TsPackage(pid).PackagePsi(ref tsData, ref ts);
        }
    }

    public class Pmt : TableHeader
    {
        public Descriptors programLoopInfo; // program_info_length;
        public EsInfos esInfos; // ES_info_length;
        /// <summary>
        /// A single PmtSection is reused for every chunk; Convert2Ts rewrites its section numbers
        /// on each pass.
        /// </summary>
        PmtSection sections;

        private static UInt16 maxTsPackageNum = 1;
        private static UInt16 tsPackageSize = 188;
        /// <summary>
        /// Evaluates to 1008, which with PmtSection's 12 header bytes and 4 CRC bytes exactly fills
        /// its 1024-byte buffer.
        /// </summary>
        private static UInt16 maxSectionLength = 1024 - 5 - 3 - 4 - 4;
        public Pmt()
        {
            programLoopInfo = new Descriptors();
            esInfos = new EsInfos();
            sections = new PmtSection();
        }

        public UInt16 PmtPid
        {
            get { return sections.pid; }
            set { sections.pid = value; }
        }

        /// <summary>
        /// Write-only setters; the value goes straight to the shared section and shows up in the
        /// next Convert2Ts output.
        /// </summary>
        public UInt16 ProgramNumber
        {
            set { sections.program_number = value; }
        }

        public UInt16 PcrPid
        {
            get { return sections.pcr_pid; }
            set { sections.pcr_pid = value; }
        }

        public byte Version
        {
            set { sections.version_number = value; }
        }

        /// <summary>
        /// Returns whatever Descriptors.Add reports; the output bytes change only on the next
        /// Convert2Ts.
        /// </summary>
        public int AddProgramInfo(byte tag, byte len, byte[] bytes)
        {
            return programLoopInfo.Add(tag, len, bytes);
        }

        public int DeleteProgramInfo(byte tag, byte len, byte[] bytes)
        {
            return programLoopInfo.Remove(tag, len, bytes);
        }

        public int AddEsInfo(byte stream_type, UInt16 pid, List<Descriptor> descriptors)
        {
            return esInfos.Add(stream_type, pid, descriptors);
        }

        public int RemoveEsInfo(byte stream_type, UInt16 pid, List<Descriptor> descriptors)
        {
            return esInfos.Remove(stream_type, pid, descriptors);
        }

        // =====================================================================
        //  struct:   table_id                                      1
        //                  section_syntax_indicator          1
        //                  reserved                                   3
        //                  section_length                            12
        //                  program_number                        16
        //                  reserved                                   2
        //                  version_number                        5
        //                  current_next_indicator               1
        //                  section_number                       8
        //                  last_section_number                8
        //                  reserved                                   3
        //                  pcr_pid                                    13
        //                  reserved                                   4
        //                  program_info_length                12
        //                  for(...){
        //                      descriptor do.       sum of descriptor
        //                  }
        //                  for(…){
        //                      stream_type        8  length1 = 40
        //                      reserved                3
        //                      elementary_PID 13
        //                      reserved                4
        //                      ES_inof_length    12
        //                      for(...){
        //                          descriptor do.      sum of descriptor
        //                      }
        //                  }
        //                  CRC_32                      32;
        //
        // =============================
        public byte[] Convert2Ts()
        {
            // Flattens all descriptors and stream entries into one body, then sends it to the
            // section in 1008-byte chunks.
            byte si = 0;
            byte lastSi = 0;

            ushort pos = 0;
            ushort pos_pli_length = 0;

            ushort posSubloop = 0;
            ushort posEsInfoLength = 0;

            ushort PliLen = 0;
            ushort EsIlen = 0;
            ushort iLen = 0;

            // Fixed 1024-byte body buffer; content past its end makes the index writes or CopyTo
            // throw.
            byte[] section = new byte[1024];
            byte[] package = new byte[maxTsPackageNum * tsPackageSize];
            // copy loop_info and esInfos to section

            for (PliLen = 0; PliLen < programLoopInfo.sumOfDescriptor; PliLen++)
            {
                // Each descriptor is written as its tag, one length byte holding the low 8 bits of
                // len, then its bytes; pos advances by the full len.
                section[pos++] = programLoopInfo.descriptor[PliLen].tag;
                section[pos++] = (byte)(programLoopInfo.descriptor[PliLen].len & 0xff);
                programLoopInfo.descriptor[PliLen].bytes.CopyTo(section, pos);
                pos += programLoopInfo.descriptor[PliLen].len;
            }

            // Only program descriptors have been written so far, so this offset becomes
            // program_info_length.
            pos_pli_length = pos;

            for (EsIlen = 0; EsIlen < esInfos.sumOfEsInfo; EsIlen++)
            {
                section[pos++] = esInfos.esInfo[EsIlen].stream_type;
                section[pos++] = (byte)(0xe0 | (esInfos.esInfo[EsIlen].pid >> 8));
                section[pos++] = (byte)(esInfos.esInfo[EsIlen].pid & 0xff);

                // Keeps the ES_info_length slot and skips it; the slot is patched once the entry's
                // descriptors are written.
                posEsInfoLength = pos;
                pos += 2;

                for (iLen = 0; iLen < esInfos.esInfo[EsIlen].descriptors.sumOfDescriptor; iLen++)
                {
                    section[pos++] = esInfos.esInfo[EsIlen].descriptors.descriptor[iLen].tag;
                    section[pos++] = (byte)(esInfos.esInfo[EsIlen].descriptors.descriptor[iLen].len & 0xff);
                    esInfos.esInfo[EsIlen].descriptors.descriptor[iLen].bytes.CopyTo(section, pos);
                    pos += esInfos.esInfo[EsIlen].descriptors.descriptor[iLen].len;
                }
                posSubloop = pos;

                // Example: one descriptor with len 3 writes 5 bytes, so lenTemp is 5 and the whole
                // entry takes 10 bytes.
                ushort lenTemp = (ushort)(posSubloop - posEsInfoLength - 2);
                section[posEsInfoLength++] = (byte)(0xf0 | (lenTemp >> 8));
                section[posEsInfoLength++] = (byte)(lenTemp);
            }

            // Index of the last 1008-byte chunk: pos 1500 gives 1499 / 1008 = 1, and pos 0 gives
            // 0.
            lastSi = (byte)((pos > 0) ? ((pos - 1) / maxSectionLength) : 0);
            // The body runs before the test, so an empty table still yields a section holding only
            // the header and CRC.
            do
            {
                ushort start = (ushort)(si * maxSectionLength);
                // The final chunk takes what remains: with pos 1500 and si 1, start is 1008 and
                // length is 492.
                ushort length = (ushort)(start + maxSectionLength < pos ? maxSectionLength : (pos - start));
                sections.section_number = si;
                sections.last_section_number = lastSi;
                // Every call writes into the same package array.
                sections.Convert2Ts(ref section, pos_pli_length, start, length, ref package);
                si++;
            } while (si < lastSi);

            // The array is maxTsPackageNum * tsPackageSize = 188 bytes.
            return package;
        }
    }
}
