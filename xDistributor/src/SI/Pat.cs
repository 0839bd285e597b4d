/*
 * Builds an MPEG-2 Program Association Table as transport stream bytes. Pat owns a PatInfo list of
 * program number and PID pairs and one PatSection, whose header TSid and Version set. Convert2Ts
 * packs the list at 4 big-endian bytes per program and slices it into sections. PatSection then
 * adds the header, length and CRC32 before packetizing into a 188-byte buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using xDistributor.Ts;
using xDistributor.Lib;

namespace xDistributor.SI
{
    public class PatProgram
    {
        public PatProgram(ushort program_num, ushort pid)
        {
            this.program_num = program_num;
            this.pid = pid;
        }

        /// <summary>
        /// Two entries count as equal when either the program number or the PID matches, so
        /// PatInfo's Contains and Remove react to a clash on one field alone.
        /// </summary>
        public override bool Equals(Object obj)
        {
            PatProgram patProgram = (PatProgram)obj;
            if (patProgram.program_num == program_num ||
                patProgram.pid == pid)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            return program_num + pid;
        }

        public ushort program_num;
        public ushort pid;
    }

    public class PatInfo
    {
        static ushort maxOfProgram = 16;

        public PatInfo()
        {
            sumOfProgram = 0;
            program = new List<PatProgram>();
        }

        /// <summary>
        /// Returns -1 once 16 entries are held, -2 when the program number or PID is already used,
        /// and 0 after appending.
        /// </summary>
        public int Add(ushort program_num, ushort pid)
        {
            if (sumOfProgram == maxOfProgram)
                return -1;

            PatProgram patProgram = new PatProgram(program_num, pid);
            if (program.Contains(patProgram))
                return -2;
            program.Add(patProgram);
            sumOfProgram++;
            return 0;
        }

        /// <summary>
        /// Returns -1 on an empty list and -2 when nothing matches; otherwise it removes the first
        /// entry matching on either field and returns 0.
        /// </summary>
        public int Remove(ushort program_num, ushort pid)
        {
            if (sumOfProgram == 0)
                return -1;
            
            PatProgram patProgram = new PatProgram(program_num, pid);
            if (program.Remove(patProgram))
            {
                sumOfProgram--;
                return 0;
            }
            else
                return -2;
        }

        public ushort sumOfProgram;
        public List<PatProgram> program;
    }

    public class PatSection : TableHeader
    {
        public ushort pid;
        public ushort transport_stream_id;
        public TsPackage package;

        public PatSection()
            : base()
        {
            pid = (ushort)SI_PID.PAT;
            table_id = (byte)SI_TABLE_ID.PAT;
            section_syntax_indicator = 1;
            section_length = 0;
            transport_stream_id = 0; //2byte;
            version_number = 0;
            current_next_indicator = 1;
            section_number = 0;
            last_section_number = 00;
        }

        /// <summary>
        /// Copies length bytes of programPid after an 8-byte header, so length plus 12 must fit the
        /// 1024-byte buffer.
        /// </summary>
        public Int16 Convert2Ts(ref byte[] programPid, ushort startIndex, ushort length, ref byte[] ts)
        {
            int index = 0;
           
            byte[] section = new byte[1024];

            section[index++] = table_id;

            // Bytes 1 and 2 hold section_length, which is filled in once the program loop is
            // copied.
            index += 2;

            section[index++] = (byte)(transport_stream_id >> 8);
            section[index++] = (byte)(transport_stream_id);

            // Two reserved one bits, five bits of version_number and current_next_indicator in the
            // lowest bit, so the version must stay below 32.
            section[index++] = (byte)((version_number << 1) | current_next_indicator | 0xC0); //2bit
            section[index++] = section_number;
            section[index++] = last_section_number;

            Array.ConstrainedCopy(programPid, startIndex, section, index, length);
            index += length;

            // Counts the bytes after the length field plus the 4-byte CRC: one program gives index
            // 12, so section_length is 13.
            section_length = (ushort)(index + 4 - 3);
            // 0xb0 sets the syntax indicator and the reserved bits, and the low nibble carries the
            // top four bits of the 12-bit length.
            section[1] = (byte)(0xb0 | section_length >> 8 & 0x0f);
            section[2] = (byte)section_length;

            // Computed only after the length bytes are set, since the CRC covers them too.
            uint crc = DVB.TS.CRC32.ClsCRC32.CRC32(section, index);

            section[index++] = (byte)(crc >> 24);
            section[index++] = (byte)(crc >> 16);
            section[index++] = (byte)(crc >> 8);
            section[index++] = (byte)(crc);

            Array.Resize(ref section, index);
            return new TsPackage(pid).PackagePsi(ref section, ref ts);
        }

    }

    public class Pat
    {
        static ushort maxTsPackageNum = 1;
        static ushort tsPackageSize = 188;
        /// <summary>
        /// 1024 minus the 8-byte header and the 4-byte CRC leaves 1012 bytes of program loop per
        /// section.
        /// </summary>
        static ushort maxSectionLength = 1012;

        public PatInfo info;
        public PatSection sections;

        public Pat()
        {
            info = new PatInfo();
            sections= new PatSection();
        }

        public ushort TSid
        {
            set { sections.transport_stream_id = value; }
        }
        public byte Version
        {
            set { sections.version_number = value; }
        }
        public int AddProgramPid(ushort program_num, ushort pid)
        {
            return info.Add(program_num, pid);
        }

        public int RemoveProgramPid(ushort program_num, ushort pid)
        {
            return info.Remove(program_num, pid);
        }

        public byte[] Convert2Ts()
        {
            byte sectionNumber = 0;
            byte lastSectionNumber = 0;

            ushort i = 0;

            ushort index = 0;
            byte[] programPid = new byte [info.sumOfProgram * 4];

            byte[] ts = new byte[maxTsPackageNum * tsPackageSize];

            for (i = 0; i < info.sumOfProgram; i++)
            {
                programPid[index++] = (byte)(info.program[i].program_num >> 8);
                programPid[index++] = (byte)(info.program[i].program_num);
                programPid[index++] = (byte)(info.program[i].pid >> 8);
                programPid[index++] = (byte)(info.program[i].pid);
            }

            // Zero-based number of the last section; 16 programs give at most 64 bytes, so this is
            // 0 and the loop body runs once, even for an empty list.
            lastSectionNumber = (byte)(index > 0 ? ((index - 1) / maxSectionLength) : 0);
            do
            {
                ushort SectionStartLocation = (ushort)(sectionNumber * maxSectionLength);
                ushort SectionLength = (ushort)(((ushort)(SectionStartLocation + maxSectionLength)) < index ? maxSectionLength : (index - SectionStartLocation));

                sections.section_number = sectionNumber;
                sections.last_section_number = lastSectionNumber;
                sections.Convert2Ts(ref programPid, SectionStartLocation, SectionLength, ref ts);

                sectionNumber++;
            } while (sectionNumber < lastSectionNumber);

            return ts;
        }
    }

}
