/*
 * Builds a DVB Service Description Table as transport stream bytes. Sdt keeps a ServiceInfos list
 * of service IDs with descriptors and one SdtSection, whose header TSid and Version set.
 * Convert2Ts flattens each service into the service loop and slices it into sections. SdtSection
 * then adds the header, original network ID, length and CRC32 before packetizing into a 188-byte
 * buffer.
 */
using System;
using System.Collections.Generic;
using xDistributor.Lib;
using xDistributor.Ts;

namespace xDistributor.SI
{
    public class SdtSection : TableHeader
    {
        public ushort pid;
        public ushort transport_stream_id;
        public ushort original_network_id;
        public byte eit_schedule_flag;
        public byte eit_present_following_flag;
        public byte running_status;
        public byte free_ca_mode;

        public TsPackage Package;
        public SdtSection()
            : base()
        {
            pid = (ushort)SI_PID.SDT;
            table_id = (byte)SI_TABLE_ID.SDT;
            section_syntax_indicator = 1;
            section_length = 0;
            transport_stream_id = 0; //2byte;
            version_number = 0;
            current_next_indicator = 1;
            section_number = 0;
            last_section_number = 0;
            original_network_id = 4000; //2byte

            eit_schedule_flag = 0;
            eit_present_following_flag = 0;

            running_status = 4; //3bit
            free_ca_mode = 0;
        }

        /// <summary>
        /// Same layout as the PAT section but with an 11-byte header, which adds
        /// original_network_id and a reserved byte before the service loop.
        /// </summary>
        public Int16 Convert2Ts(ref byte[] sid_descriptors, ushort startIndex, ushort length, ref byte[] ts)
        {
            int index = 0;

            byte[] section = new byte[1024];

            section[index++] = table_id;

            index += 2;

            section[index++] = (byte)(transport_stream_id >> 8);
            section[index++] = (byte)(transport_stream_id);

            section[index++] = (byte)((version_number << 1) | current_next_indicator | 0xC0); //2bit
            section[index++] = section_number;
            section[index++] = last_section_number;

            section[index++] = (byte)(original_network_id >> 8);
            section[index++] = (byte)(original_network_id);

            // Reserved byte with all bits set.
            section[index++] = 0xff;

            Array.ConstrainedCopy(sid_descriptors, startIndex, section, index, length);
            index += length;

            // One service with a 7-byte descriptor gives 11 + 12 = 23 bytes so far, hence
            // section_length 24.
            section_length = (ushort)(index + 4 - 3);
            // 0xf0 sets the syntax indicator, reserved_future_use and the reserved bits above the
            // length nibble.
            section[1] = (byte)(0xf0 | section_length >> 8 & 0x0f);
            section[2] = (byte)section_length;

            uint crc = DVB.TS.CRC32.ClsCRC32.CRC32(section, index);

            section[index++] = (byte)(crc >> 24);
            section[index++] = (byte)(crc >> 16);
            section[index++] = (byte)(crc >> 8);
            section[index++] = (byte)(crc);

            Array.Resize(ref section, index);
            return new TsPackage(pid).PackagePsi(ref section, ref ts);
        }

    }

    public class Sdt : TableHeader
    {
        static ushort maxTsPackageNum = 1;
        static ushort tsPackageSize = 188;
        /// <summary>
        /// 1024 less the 11 header bytes and 4 CRC bytes leaves 1009.
        /// </summary>
        static ushort maxSectionLength = 1009;

        public ServiceInfos serviceInfos;
        SdtSection sections;

        public Sdt()
            : base()
        {
            serviceInfos = new ServiceInfos();
            sections = new SdtSection();
        }

        public ushort TSid
        {
            set { sections.transport_stream_id = value; }
        }
        public byte Version
        {
            set { sections.version_number = value; }
        }
        public int AddServiceInfo(ushort sid, List<Descriptor> descriptors)
        {
            return serviceInfos.Add(sid, descriptors);
        }

        public int RemoveServiceInfo(ushort sid, List<Descriptor> descriptors = null)
        {
            return serviceInfos.Remove(sid, descriptors);
        }

        public byte[] Convert2Ts()
        {
            int i = 0;

            byte sectionNumber = 0;
            byte lastSectionNumber = 0;

            ushort index = 0;
            ushort j = 0;

            ushort sectionNumberIndex = 0;
            ushort sectonBodyLength = 0;
            
            // The whole service loop is built here, so all services and descriptors together must
            // fit in 1024 bytes.
            byte[] ids = new byte[1024];
            byte[] ts = new byte[maxTsPackageNum * tsPackageSize];

            for (j = 0; j < serviceInfos.sumOfServiceInfo; j++)
            {
                ids[index++] = (byte)(serviceInfos.serviceInfo[j].sid >> 8);
                ids[index++] = (byte)(serviceInfos.serviceInfo[j].sid);
                // Six reserved one bits, with the EIT schedule and present/following flags both 0.
                ids[index++] = 0xFC;

                // Remembers where the 2-byte status and descriptor length go, since the length is
                // known only after the descriptors are written.
                sectionNumberIndex = index;
                index += 2;
                for (i = 0; i < serviceInfos.serviceInfo[j].descriptors.sumOfDescriptor; i++)
                {
                    ids[index++] = serviceInfos.serviceInfo[j].descriptors.descriptor[i].tag;
                    ids[index++] = serviceInfos.serviceInfo[j].descriptors.descriptor[i].len;
                    // Copies the whole bytes array but advances only by len, so each descriptor's
                    // bytes must be exactly len long.
                    serviceInfos.serviceInfo[j].descriptors.descriptor[i].bytes.CopyTo(ids, index);
                    index += serviceInfos.serviceInfo[j].descriptors.descriptor[i].len;
                }

                // Descriptor loop length only: one descriptor with 5 data bytes gives 2 + 5 = 7,
                // written as 0x80, 0x07.
                sectonBodyLength = (ushort)(index - sectionNumberIndex - 2);
                // 0x80 puts running_status 4 and free_ca_mode 0 above the 12-bit length.
                ids[sectionNumberIndex++] = (byte)(0x80 | (sectonBodyLength >> 8));
                ids[sectionNumberIndex++] = (byte)(sectonBodyLength);
            }

            // Data past the 1009-byte mark would need another section; below that, this is 0 and
            // one section is built.
            lastSectionNumber = (byte)(index > 0 ? ((index - 1) / maxSectionLength) : 0);
            do
            {
                ushort SectionStartLocation = (ushort)(sectionNumber * maxSectionLength);
                ushort SectionLength = (ushort)(((ushort)(SectionStartLocation + maxSectionLength)) < index ? maxSectionLength : (index - SectionStartLocation));

                sections.section_number = sectionNumber;
                sections.last_section_number = lastSectionNumber;
                sections.Convert2Ts(ref ids, SectionStartLocation, SectionLength, ref ts);

                sectionNumber++;
            } while (sectionNumber < lastSectionNumber);

            return ts;
        }
    }
}
