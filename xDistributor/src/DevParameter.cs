/*
 * Holds the device's list of programs to forward to network destinations, and converts that list
 * to and from a flat big-endian parameter blob. The constructor parses the blob and checks each
 * entry against the channels and programs in a DevTransportstream. It then rebuilds the PAT, PMT
 * and SDT objects for each entry through GenerateTableDB, and GetParam writes the same layout back
 * out. Add, Remove and Clear edit sendProgram and keep sumOfSendProgram equal to its count. The ip
 * and port fields track the next destination Add will assign, and IpAutoPlus moves ip one address
 * past the last entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using xDistributor.Lib;
using xDistributor.Ts;

namespace xDistributor
{
    public class DevParameter
    {
        private static int ipLen = 4;         //ip固定为4字节
        private static int macLen = 6;              //mac固定为6字节
        private static uint sumOfTable = 3;        //PAT,PMT,SDT
        private static int tsPackageLen = 188;  //Ts包固定为188字节
        private static byte service_descriptor_tag = 0x48;  //服务标识符

        /// <summary>
        /// Per-entry byte allowance GetParam uses to size its output buffer before trimming it to
        /// the bytes actually written.
        /// </summary>
        private static ushort singleSendProgramParamLength = 601;
        /// <summary>
        /// Destination handed out when the list is empty; its first byte, 233, is in the IPv4
        /// multicast range 224–239.
        /// </summary>
        private static byte[] default_ip = { 233, 1, 1, 1 };


        private static ushort default_port = 5000;

        public byte version;
        public bool macFlag;
        public byte sumOfNetWorkCard;

        /// <summary>
        /// Capacity read from the blob; Add refuses new entries once sumOfSendProgram reaches it.
        /// </summary>
        public ushort maxOfSendProgram;
        /// <summary>
        /// Kept equal to sendProgram.Count by the constructor, Add, Remove and Clear, and used as
        /// the loop bound instead of the list's count.
        /// </summary>
        public ushort sumOfSendProgram;

        /// <summary>
        /// Next destination that Add assigns; after a load, an add or a removal, ip is one address
        /// past the last entry's IP.
        /// </summary>
        public byte[] ip = new byte[ipLen];
        public ushort port = default_port;

        public List<SendProgramParam> sendProgram;

        /// <summary>
        /// Blob layout: version, flag byte, network card count, 16-bit capacity, 16-bit entry
        /// count, then for each entry: source channel, 16-bit service ID, 32-bit CRC, control byte,
        /// 4-byte IP, 16-bit port, a 6-byte MAC if flagged, three 188-byte table packets, a PID
        /// count and 16-bit PIDs. Multi-byte values are big-endian, and m is the single read
        /// cursor, so the fields must be read in exactly this order.
        /// </summary>
        public DevParameter(ref DevTransportstream ts, ref byte[] param)
        {
            int m = 0;
            int n = 0;
            int i = 0;

            version = param[m++];
#pragma warning disable
            // Only bit 0 of the flag byte is used; it decides whether every entry carries a 6-byte
            // MAC.
            macFlag = (param[m++] & (1 << 0)) > 0 ? true : false;
#pragma warning restore
            sumOfNetWorkCard = param[m++];

            maxOfSendProgram = param[m++];
            // High byte first, so the bytes 0x01, 0x2C give 300.
            maxOfSendProgram = (ushort)((maxOfSendProgram << 8) | param[m++]);

            sumOfSendProgram = param[m++];
            sumOfSendProgram = (ushort)((sumOfSendProgram << 8) | param[m++]);

            sendProgram = new List<SendProgramParam>();
            for (n = 0; n < sumOfSendProgram; n++)
            {
                SendProgramParam tmp = new SendProgramParam();
                // An entry starts invalid and becomes valid only if its source channel holds a
                // program with the same service ID and CRC.
                tmp.valid = false;
                tmp.oriTsCh = param[m++];
                tmp.oriSid = param[m++];
                tmp.oriSid = (ushort)((tmp.oriSid << 8) | param[m++]);
                tmp.crc = param[m++];
                tmp.crc = (tmp.crc << 8) | param[m++];
                tmp.crc = (tmp.crc << 8) | param[m++];
                tmp.crc = (tmp.crc << 8) | param[m++];
                // Scanning continues past a matching channel whose programs don't match, so
                // oriChName ends up as the name of the last matching channel checked; the search
                // stops at the first service ID and CRC match.
                for (int jj = 0; jj < ts.sumOfCh; jj++)     // 查找输入信道
                {
                    if (tmp.oriTsCh == ts.tsChannel[jj].ch)    // 找到
                    {
                        tmp.oriChName = ts.tsChannel[jj].name;
                        for (i = 0; i < ts.tsChannel[jj].parser.plist.number; i++)
                        {
                            if (tmp.oriSid == ts.tsChannel[jj].parser.plist.program[i].sid
                                && tmp.crc == ts.tsChannel[jj].parser.plist.program[i].crc)
                            {
                                tmp.valid = true;
                                break;
                            }
                        }
                        if (tmp.valid)
                            break;
                    }
                }
#pragma warning disable
                // Control byte: bit 5 is send enable, bits 2–4 are the network card (0–7) and bits
                // 0–1 are the protocol (0–3); for example, 0x26 gives enabled, card 1, protocol 2.
                tmp.sendEnable = (param[m] & (1 << 5)) > 0 ? true : false;
                tmp.networkCard = (byte)((param[m] >> 2) & 7);
                tmp.protocol = (byte)((param[m] >> 0) & 3);
#pragma warning restore
                m++;

                tmp.dstIP = new byte[ipLen];
                Array.ConstrainedCopy(param, m, tmp.dstIP, 0, ipLen);
                m += ipLen;

                tmp.dstPort = param[m++];
                tmp.dstPort = (ushort)((tmp.dstPort << 8) | param[m++]);

                // The MAC field exists only when macFlag is set; otherwise dstMac stays null and
                // the field after the port comes directly.
                if (macFlag)
                {
                    tmp.dstMac = new byte[macLen];
                    Array.ConstrainedCopy(param, m, tmp.dstMac, 0, macLen);
                    m += macLen;
                }


                // The three stored table packets are parsed to recover the program's descriptors,
                // streams and names, and the tables are then regenerated from those rather than
                // kept as raw bytes.
                byte[] tmpdb = new byte[tsPackageLen * sumOfTable];
                // PAT/PMT/SDT 表
                Array.ConstrainedCopy(param, m, tmpdb, 0, tsPackageLen * 3);
                m += tsPackageLen * 3;

                // Takes the first program the parser lists for these packets; the entry's names
                // and service type come from it, not from the source channel.
                ClsParseTS.PROG pp = new ClsParseTS() { ts_buf = tmpdb }.plist.program[0];

                // PID filter list: a one-byte count followed by that many 16-bit PIDs.
                tmp.sumOfPid = param[m++];
                tmp.pids = new List<ushort>();
                for (i = 0; i < tmp.sumOfPid; i++)
                {
                    ushort x = param[m++];
                    x = (ushort)((x << 8) | param[m++]);
                    tmp.pids.Add(x);
                }

                tmp.service_type = pp.service_type;
                tmp.service_provider_name_charcode = pp.service_provider_name_charcode;
                tmp.service_provider_name = pp.service_provider_name;
                tmp.charCode = pp.charCode;

                tmp.name = pp.name;
                // 生成PAT/PMT/SDT参数库
                GenerateTableDB(ref tmp, ref pp);

                sendProgram.Add(tmp);
            }

            if (sumOfSendProgram > 0)
            {
                sendProgram[sumOfSendProgram - 1].dstIP.CopyTo(ip, 0);
                port = sendProgram[sumOfSendProgram - 1].dstPort;
                IpAutoPlus(ref ip, ipLen - 1);
            }
            else
            {
                default_ip.CopyTo(ip, 0);
                port = default_port;
            }
        }

        public void IpAutoPlus(ref byte[] ip, int pos)
        {
            if (pos < 0)
            {
                return;
            }

            ref byte x = ref ip[pos];
            x += 1;
            if (x == 0)
            {
                IpAutoPlus(ref ip, pos - 1);
            }
        }

        /// <summary>
        /// Builds fresh PAT, PMT and SDT objects for one entry from a parsed program. The PAT maps
        /// the service ID to the PMT PID. The PMT gets the PCR PID, the program descriptors and
        /// each elementary stream, and the SDT gets one service descriptor.
        /// </summary>
        private void GenerateTableDB(ref SendProgramParam param, ref ClsParseTS.PROG prog)
        {
            param.pat = new SI.Pat();
            param.pmt = new SI.Pmt();
            param.sdt = new SI.Sdt();

            param.pat.AddProgramPid(prog.sid, prog.pmt_pid);
            param.pmt.PmtPid = prog.pmt_pid;
            param.pmt.ProgramNumber = prog.sid;
            param.pmt.PcrPid = prog.pcr_pid;
            // 节目信息描述
            foreach (ClsParseTS.DESCRIPTOR des in prog.programInfo.descriptor)
                param.pmt.AddProgramInfo(des.tag, des.len, des.bytes);
            for (int i = 0; i < prog.stream_num; i++)
            {
                // Each stream's descriptors are copied into newly allocated byte arrays before
                // being handed to the PMT.
                List<SI.Descriptor> di = new List<SI.Descriptor>();
                for (int j = 0; j < prog.stream[i].descriptor.Length; j++)
                {
                    SI.Descriptor d = new SI.Descriptor();
                    d.tag = prog.stream[i].descriptor[j].tag;
                    d.len = prog.stream[i].descriptor[j].len;
                    d.bytes = new byte[d.len];
                    prog.stream[i].descriptor[j].bytes.CopyTo(d.bytes, 0);
                    di.Add(d);
                }
                param.pmt.AddEsInfo(prog.stream[i].type, prog.stream[i].pid, di);
            }
            // 创建sdt
            List<SI.Descriptor> ds = new List<SI.Descriptor>();
            SI.Descriptor dd = new SI.Descriptor();
            int m = 0;
            int mm;
            byte[] b;
            byte[] name;
            dd.tag = service_descriptor_tag;    //48

            // Service descriptor body: service type, provider-name length, optional character-code
            // byte, provider name, service-name length, optional character-code byte, then the
            // service name. It is built in a 128-byte scratch buffer and trimmed afterwards.
            b = new byte[128];
            b[m++] = prog.service_type;
            // Reserve the length byte, and fill it in once the encoded size of what follows is
            // known.
            mm = m++;
            // A leading character-code byte is written only for these four encodings; any other
            // code gets no prefix byte.
            if (prog.service_provider_name_charcode == (byte)ClsCharCode.CharCode.big5 ||
               prog.service_provider_name_charcode == (byte)ClsCharCode.CharCode.gb2312 ||
               prog.service_provider_name_charcode == (byte)ClsCharCode.CharCode.ksc5601 ||
               prog.service_provider_name_charcode == (byte)ClsCharCode.CharCode.utf8)
            {
                b[m++] = prog.service_provider_name_charcode;
            }
            name = ClsCharCode.NameConvertBytes(prog.service_provider_name_charcode, prog.service_provider_name);
            name.CopyTo(b, m);
            m += name.Length;
            // The length counts every byte after the length byte, prefix included. With the
            // service type at 0, the length at 1, a code byte and a 4-byte name, m ends at 7 and
            // the length is 7-1-1 = 5.
            b[mm] = (byte)(m - mm - 1);

            mm = m++;
            if (prog.charCode == (byte)ClsCharCode.CharCode.big5 ||
                prog.charCode == (byte)ClsCharCode.CharCode.gb2312 ||
                prog.charCode == (byte)ClsCharCode.CharCode.ksc5601 ||
                prog.charCode == (byte)ClsCharCode.CharCode.utf8)
            {
                b[m++] = prog.charCode;
            }
            name = ClsCharCode.NameConvertBytes(prog.charCode, prog.name);
            name.CopyTo(b, m);
            m += name.Length;
            b[mm] = (byte)(m - mm - 1);
            // dd.len holds the whole body length in one byte.
            Array.Resize(ref b, m);
            dd.bytes = b;
            dd.len = (byte)m;
            ds.Add(dd);

            param.sdt.AddServiceInfo(prog.sid, ds);
        }

        /// <summary>
        /// Returns false when any entry other than selfIdx already uses the same four IP bytes and
        /// the same port; an out-of-range selfIdx checks against every entry.
        /// </summary>
        public bool CheckUniqueIPPort(ushort selfIdx, byte[] ip, ushort port)
        {
            for (ushort i = 0; i < sumOfSendProgram; i++)
            {
                if (i != selfIdx
                    && sendProgram[i].dstIP[0] == (ip[0])
                    && sendProgram[i].dstIP[1] == (ip[1])
                    && sendProgram[i].dstIP[2] == (ip[2])
                    && sendProgram[i].dstIP[3] == (ip[3])
                    && sendProgram[i].dstPort == port)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first port from default_port upward, within maxOfSendProgram tries, that no
        /// entry uses. If every port tried is taken it returns the last one tried, and with a
        /// capacity of 0 it returns default_port.
        /// </summary>
        private ushort AutoGenPort()
        {
            ushort j = 0;
            ushort i = 0;
            ushort port = default_port;
            for (j = 0; j < maxOfSendProgram; j++)
            {
                port = (ushort)(default_port + j);
                for (i = 0; i < sumOfSendProgram; i++)
                {
                    if (sendProgram[i].dstPort == port)
                        break;
                }
                if (i == sumOfSendProgram)
                    break;
            }
            return port;
        }

        public int Add(ref ClsParseTS.PROG program, byte tsSrcCh, String chName)
        {
            if (sumOfSendProgram >= maxOfSendProgram)
                return -1;
            SendProgramParam tmp = new SendProgramParam();
            tmp.valid = true;
            tmp.oriTsCh = tsSrcCh;
            tmp.oriChName = chName;
            tmp.oriSid = program.sid;
            tmp.crc = program.crc;
            tmp.sendEnable = true;
            tmp.networkCard = 0;
            tmp.protocol = 0;
            tmp.dstIP = new byte[ipLen];
            // The address is copied, so later IpAutoPlus calls on ip leave this entry unchanged.
            ip.CopyTo(tmp.dstIP, 0);
            tmp.dstPort = port;
            if (macFlag)
            {
                tmp.dstMac = new byte[macLen];
                // The MAC buffer is passed to IPMac.CheckTransByIp together with the destination
                // IP.
                IPMac.CheckTransByIp(tmp.dstIP, ref tmp.dstMac);
            }
            tmp.sumOfPid = 0;
            tmp.service_type = program.service_type;
            tmp.service_provider_name_charcode = program.service_provider_name_charcode;
            tmp.service_provider_name = program.service_provider_name;
            tmp.charCode = program.charCode;
            tmp.name = program.name;

            GenerateTableDB(ref tmp, ref program);
            if (sendProgram.Contains(tmp))
                return -2;

            sendProgram.Add(tmp);
            sumOfSendProgram++;

            IpAutoPlus(ref ip, ipLen - 1);

            return 0;
        }

        /// <summary>
        /// Removes the entry at Index, returning -1 for an index outside the list, then recomputes
        /// ip and port from the new last entry the same way the constructor does.
        /// </summary>
        public int Remove(int Index)
        {
            if (Index < 0 || Index >= sendProgram.Count)
                return -1;

            sendProgram.RemoveAt(Index);
            sumOfSendProgram--;
            if (sumOfSendProgram > 0)
            {
                sendProgram[sumOfSendProgram - 1].dstIP.CopyTo(ip, 0);
                port = sendProgram[sumOfSendProgram - 1].dstPort;
                IpAutoPlus(ref ip, ipLen - 1);
            }
            else
            {
                default_ip.CopyTo(ip, 0);
                port = default_port;
            }
            return 0;
        }

        /// <summary>
        /// Empties the list and resets the next destination to the defaults; it always returns 0.
        /// </summary>
        public int Clear()
        {
            sendProgram.Clear();
            sumOfSendProgram = 0;
            default_ip.CopyTo(ip, 0);
            port = default_port;
            return 0;
        }

        /// <summary>
        /// Serializes to the same layout the constructor reads, regenerating the three table
        /// packets from the pat, pmt and sdt objects. The buffer is 7 header bytes plus 601 per
        /// entry, trimmed at the end.
        /// </summary>
        public byte[] GetParam()
        {
            int m = 0;
            byte[] param1 = new byte[7+sumOfSendProgram * singleSendProgramParamLength];
            byte[] temp;

            param1[m++] = version;
            // Only the MAC flag bit is written back; any other bits of the original flag byte are
            // lost.
            param1[m++] = (byte)(macFlag == true ? 1 : 0);
            param1[m++] = sumOfNetWorkCard;
            param1[m++] = (byte)(maxOfSendProgram >> 8);
            param1[m++] = (byte)maxOfSendProgram;
            param1[m++] = (byte)(sumOfSendProgram >> 8);
            param1[m++] = (byte)sumOfSendProgram;

            for (ushort j = 0; j < sumOfSendProgram; j++)
            {
                // 输入源参数
                param1[m++] = sendProgram[j].oriTsCh;
                param1[m++] = (byte)(sendProgram[j].oriSid >> 8);
                param1[m++] = (byte)sendProgram[j].oriSid;
                param1[m++] = (byte)(sendProgram[j].crc >> 24);
                param1[m++] = (byte)(sendProgram[j].crc >> 16);
                param1[m++] = (byte)(sendProgram[j].crc >> 8);
                param1[m++] = (byte)sendProgram[j].crc;
                // 发送输出参数
                param1[m++] = (byte)((sendProgram[j].sendEnable == true ? (1 << 5) : 0)
                    | (sendProgram[j].networkCard << 2)
                    | (sendProgram[j].protocol));
                // The control byte above packs send enable into bit 5, the network card into bits
                // 2–4 and the protocol into bits 0–1, matching the constructor.
                sendProgram[j].dstIP.CopyTo(param1, m);
                m += ipLen;
                param1[m++] = (byte)(sendProgram[j].dstPort >> 8);
                param1[m++] = (byte)sendProgram[j].dstPort;
                if (macFlag)
                {
                    // When macFlag is true, each entry needs dstMac set for this copy.
                    sendProgram[j].dstMac.CopyTo(param1, m);
                    m += macLen;
                }
                //PAT
                temp = sendProgram[j].pat.Convert2Ts();
                temp.CopyTo(param1, m);
                m += temp.Length;
                //PMT
                temp = sendProgram[j].pmt.Convert2Ts();
                temp.CopyTo(param1, m);
                m += temp.Length;
                //SDT
                temp = sendProgram[j].sdt.Convert2Ts();
                temp.CopyTo(param1, m);
                m += temp.Length;
                //PID Filter
                param1[m++] = sendProgram[j].sumOfPid;
                for (byte k = 0; k < sendProgram[j].sumOfPid; k++)
                {
                    param1[m++] = (byte)(sendProgram[j].pids[k] >> 8);
                    param1[m++] = (byte)sendProgram[j].pids[k];
                }
            }
            Array.Resize(ref param1, m);
            return param1;
        }

        /// <summary>
        /// Returns true when every entry has sending enabled, and also when the list is empty.
        /// </summary>
        public Boolean CheckIsAllProgramSend()
        {
            for (ushort i = 0; i < sumOfSendProgram; i++)
            {
                if(sendProgram[i].sendEnable == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
