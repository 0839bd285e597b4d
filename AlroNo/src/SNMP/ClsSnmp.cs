/*
 * Builds and parses the binary messages exchanged with slot devices. Each message is a 7-byte
 * header followed by a body of blocks. The header holds the protocol version, device type,
 * channel, a big-endian 16-bit message type and a big-endian 16-bit body length. Each block is a
 * 2-byte type, a 2-byte length and then the value, all big-endian. greatParam and greatDatagram
 * build blocks and greatMsgBuf puts them under a header. parseParam and parseDatagram walk the
 * blocks of a received message, bounded by getMsgBufLen, and the parse*Info methods turn a matched
 * block into strings. Payloads too large for one block are cut into 1024-byte sectors by
 * getSectorOfDatagram, and the sector numbers travel in a datagram block.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Text;

namespace AlroNo.SNMP
{
    public class ClsSNMP
    {
        #region Class
        /// <summary>
        /// Filled by parseMsgHeader in wire order. Every field stays zero when the input is too
        /// short to hold a header.
        /// </summary>
        public class ClsMsgHeader
        {
            public byte ProtocolVer = 0x00;
            public byte DeviceType = 0x00;
            public byte Channel = 0x00;
            /// <summary>
            /// Both 16-bit fields are assembled high byte first. msgLen counts only the body, which
            /// is why getMsgBufLen adds the 7 header bytes back.
            /// </summary>
            public UInt16 MsgType = 0x0000;
            public UInt16 msgLen = 0x0000;
        }
        #endregion

        #region enum type

        /// <summary>
        /// One-byte device codes. They run contiguously from 0x00 to 0x1E, then ASI_Switch jumps to
        /// 0xFD.
        /// </summary>
        public enum DevicePortType
        {
            ASI = 0x00,
            DS3 = 0x01,
            E3 = 0x02,
            TSoIP = 0x03,
            DVBC_QAM = 0x04,
            DVBS_Tuner = 0x05,
            DVBT_Tuner = 0x06,
            CTTB_Tuner = 0x07,
            DVBC_Tuner = 0x08,
            ADBT = 0x09,
            H264ENSD = 0x0A,
            CI = 0x0B,
            DVB_Decoder = 0x0C,
            MPEG2EN = 0x0D,
            AVSEN = 0x0E,
            DVB_DecoderV2 = 0x0F,//（带有4路ASI输出）
            H264EN_HD = 0x10,
            DVB_DecoderV3 = 0x11,//（带有4路ASI输出）
            PCMCIA = 0x12,
            HDMI2SDI = 0x13,
            M28_H264 = 0x14,
            M28 = 0x15,
            AUDIO8CH = 0x16,
            CM3PCMCIA = 0x17,
            CM3HDDEC = 0x18,
            CM3_3chTc01HD = 0x19,
            CM3_3chAVSDI = 0x1A,
            CM3_3chDEC01 = 0x1B,
            CM3CTTB = 0x1C,
            MODT2 = 0x1D,
            CM3_3chDemS2biss = 0x1E,
            ASI_Switch = 0xFD,
        }

        /// <summary>
        /// HeadLen is the header size that greatMsgBuf writes and every parser skips. sectorLen is
        /// the slice size used by getSectorOfDatagram.
        /// </summary>
        public enum MsgInfo
        {
            HeadLen = 7,
            sectorLen = 1024,
        }

        /// <summary>
        /// Codes for the header's two-byte message type field. The constants below re-expose them
        /// as UInt16.
        /// </summary>
        public enum messageType
        {
            Free = 0x0000,
            ParamSet = 0x0101,
            ParamGet = 0x0102,
            SearchTS = 0x0103,
            StatusInfo = 0x0105,
            TTMsg = 0x0106,
        }

        /// <summary>
        /// Block type codes, matched by number alone. Several pairs share a value, such as
        /// MPEG2EN_SiEnable and DNCI1fParam (0x0080), MPEG2EN_ChNum and DNCI1fTS (0x0081), and
        /// MPEG2EN_SdtPrivate and SlotExParam (0x0082). parseParam therefore cannot tell the
        /// members of a pair apart.
        /// </summary>
        public enum paramType
        {
            Free = 0x0000,
            MPEG2EN_NetworkID = 0x0001,
            MPEG2EN_StreamID = 0x0002,
            MPEG2EN_TsRate = 0x0010,
            MPEG2EN_ChEnable = 0x0021,
            MPEG2EN_VideoParam = 0x0022,
            MPEG2EN_AudioParam = 0x0030,
            MPEG2EN_SiParam = 0x0040,
            MPEG2EN_GopParam=0x0050,
            MPEG2EN_SiEnable = 0x0080,
            MPEG2EN_ChNum = 0x0081,
            MPEG2EN_SdtPrivate = 0x0082,
            IPoTStx = 0x0052,
            QAM = 0x0053,
            CI = 0x0054,
            IPoTSrx = 0x0055,
            DNCI1fParam = 0x0080,
            DNCI1fTS = 0x0081,
            SlotExParam = 0x0082,
            SlotDriverTable = 0x0083,
            SetAsiOutMode = 0x0084,
            AvsSource = 0x0085,
            AvsEncoder = 0x0086,
            SlotParam = 0x0088,
            UTCtimer = 0x0089,
            SiInterval = 0x008A,
            FanSet = 0x008B,
            LicenseID = 0x008C,
            LicenseSN = 0x008D,
            Restart = 0x008E,
            slotTTMsgChid = 0x008F,
            AutoTsSearch = 0x001B,
            ChTsSearch = 0x001C,
            MuxTs = 0x0090,
            inCofgigure = 0x0092,
            outConfigure = 0x0093, 
            ScramblerDatagram = 0x0094,
            sptsMuxDatagram = 0x0095,
            SlotCertify = 0x00A0,
            AckInfo = 0x6000,
            StatusInfo = 0x6001,
            keyLogo=0x6002,
            devVerInfo=0x6003,
            Status2Info=0x6004,
            DeviceConfigure=0xf000,
            DeviceType = 0xF001,
            DeviceType2 = 0xF002 
        }
        #endregion

        #region 协议常量
        /// <summary>
        /// Typed aliases of enum members, so they can be passed straight to the UInt16 parameters
        /// of the block methods. slotCIM resolves to 0x0080, the value shared with
        /// MPEG2EN_SiEnable.
        /// </summary>
        public const int ProtocolHdrLen = (int)MsgInfo.HeadLen;
        public const byte ProtocolVer = 0x01;
        public const byte slotboardDevID = 0xFF;
        public const UInt16 SET_VALUE_MESSAGE = (UInt16)messageType.ParamSet;
        public const UInt16 GET_RESQUST_MESSAGE = (UInt16)messageType.ParamGet;
        public const UInt16 SCAN_MESSAGE = (UInt16)messageType.SearchTS;
        public const UInt16 GET_STATUSINFO_MESSAGE = (UInt16)messageType.StatusInfo;
        public const UInt16 TTMSG_MESSAGE = (UInt16)messageType.TTMsg;
        public const UInt16 slotCIM = (UInt16)paramType.DNCI1fParam;
        public const UInt16 slotEN50221CL = (UInt16)paramType.SlotParam;
        public const UInt16 slotboardRSCMD = (UInt16)paramType.Restart;
        public const UInt16 slotInputTSList = (UInt16)paramType.AutoTsSearch;
        public const UInt16 slotInputTSInfo = (UInt16)paramType.ChTsSearch;
        #endregion

        #region 接口相关定义
        /// <summary>
        /// Created in the constructor with the given receive delay; the static methods here never
        /// touch it.
        /// </summary>
        public SOCKET.ClsSnmpSocket socket;
        #endregion

        #region 数据包头相关定义
        /// <summary>
        /// Instance copies of sector numbers. getSectorOfDatagram and parseDatagram return theirs
        /// through out parameters and never write these fields.
        /// </summary>
        public byte currNum = 0;
        public byte lastNum = 0;
        #endregion

        #region Rx 数据接收
        /// <summary>
        /// Holds up to 256 KiB (262144 bytes); an append that would run past the end throws from
        /// CopyTo.
        /// </summary>
        private Byte[] _rxDatagram = new byte[256<<10];      
        /// <summary>
        /// Number of valid bytes at the start of _rxDatagram. The setter advances it by each
        /// appended length, and the getter resets it.
        /// </summary>
        private int _rxDatagramSize = 0;

        /// <summary>
        /// Browsable(false) keeps the property out of property grids. A read there would drain the
        /// buffer just like any other read.
        /// </summary>
        [System.ComponentModel.Description("datagram")]
        [System.ComponentModel.DisplayName("datagram")]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(false)]
        public Byte[] rxDatagram
        {
            // Reading drains the buffer: it returns a copy of everything appended so far, or null
            // if nothing was, and resets the size to zero, so a second read returns null.
            get
            {
                Byte[] rx;
                // Example: after setting a 100-byte array and then a 50-byte array, one get
                // returns all 150 bytes in arrival order.
                if (_rxDatagramSize > 0)
                {
                    rx = new byte[_rxDatagramSize];
                    Array.Copy(_rxDatagram, 0, rx, 0, _rxDatagramSize);
                }
                else
                {
                    rx = null;
                }
                _rxDatagramSize = 0;
                return rx;
            }

            // Writing appends to what is already held rather than replacing it; null or empty
            // values are ignored.
            set
            {
                if (value != null && value.Length > 0)
                {
                    value.CopyTo(_rxDatagram, _rxDatagramSize);
                    _rxDatagramSize += value.Length;
                }
            }
        }
        #endregion

        /// <summary>
        /// ClsSNMP构造函数
        /// </summary>
        /// <param name="Inteval">接收延时(us)</param>
        public ClsSNMP(int Inteval)
        {
            // Inteval is passed straight to the socket as its receive delay in microseconds.
            this.socket = new SOCKET.ClsSnmpSocket(Inteval);
            this._rxDatagramSize = 0;
        }

        //SNMP数据下发周期
        public int DataSendPeriod = 10; //单位100毫秒，10代表1秒钟

        //SNMP搜设备时间
        public int SearchSendPeriod = 60; //单位100毫秒，60代表6秒钟

        #region 确认信息判断
        /// <summary>
        /// 确认信息判断
        /// </summary>
        /// <param name="ack">确认信息字符串</param>
        /// <returns></returns>
        public static bool isAckOK(string ack)
        {
            // This is a case-sensitive exact match against the string parseAckInfo produces, and
            // null is false.
            if (ack != null && ack.Equals("Completed")) return true;
            else return false;
        }
        #endregion

        #region 长数据包处理
        /// <summary>
        /// 获取数据包的状态(拆包)
        /// </summary>
        /// <param name="curr_num">请求的包序号</param>
        /// <param name="last_num">最大包序号 --输出</param>
        /// <param name="buf">总数据包消息</param>
        /// <returns></returns>
        public static Byte[] getSectorOfDatagram(byte curr_num, out byte last_num, byte[] buf)
        {
            Byte[] Datagram = null;

            int len = (int)MsgInfo.sectorLen;
            // Null or empty input leaves last_num at 0 and returns null.
            last_num = 0;
            if (buf != null && buf.Length > 0)
            {
                // The cast to byte wraps when buf needs more than 256 sectors.
                last_num = (byte)((buf.Length - 1) / (int)MsgInfo.sectorLen);
                // Example: a 2500-byte buf gives last_num = 2499/1024 = 2. Sectors 0 and 1 are
                // 1024 bytes each, and sector 2 is 2500 % 1024 = 452 bytes. For an exact multiple
                // such as 2048, last_num is 1 and the remainder is 0, so the last sector keeps the
                // full 1024.
                if ((curr_num == last_num) && (buf.Length % (int)MsgInfo.sectorLen > 0)) //最后一包
                {
                    len = buf.Length % (int)MsgInfo.sectorLen;
                }
                Datagram = new byte[len];
                // The source offset is curr_num * 1024, so a curr_num above last_num points past
                // the end of buf and Array.Copy throws.
                Array.Copy(buf, curr_num * (int)MsgInfo.sectorLen, Datagram, 0, Datagram.Length);
            }
            return Datagram;
        }
        #endregion

        #region 字节数组相等比较
        /// <summary>
        /// 字节数组相等比较
        /// </summary>
        /// <param name="A">数组A</param>
        /// <param name="B">数组B</param>
        /// <returns>若相等，返回true；相反，返回false</returns>
        public static bool bytesCmp(byte[] A, byte[] B)
        {
            bool isCommon = false;
            // False whenever either side is null, including when both are, or when the lengths
            // differ. Two empty arrays compare equal.
            if (A != null && B != null && A.Length == B.Length)
            {
                isCommon = true;
                for (int i = 0; i < A.Length; i++)
                {
                    if (A[i] != B[i])
                    {
                        isCommon = false;
                        break;
                    }
                }
            }

            return isCommon;
        }
        #endregion

        #region 生成协议包
        /// <summary>
        /// 生成协议包
        /// </summary>
        /// <param name="ProtocolVer">协议版本</param>
        /// <param name="DeviceType">设备类型</param>
        /// <param name="CH">设备端口</param>		
        /// <param name="MessageType">消息类型</param>
        /// <param name="obj">参数列表</param>
        /// <returns>生成的协议内容</returns>
        public static byte[] greatMsgBuf(byte ProtocolVer, byte DeviceType, int CH, int MessageType, params object[] obj)
        {
            // Only entries whose runtime type is exactly byte[] count here and below. Values of
            // other types are skipped in both the sum and the copy. A null entry throws at
            // GetType.
            int len = 0;

            for (int i = 0; obj != null && i < obj.Length; i++)
            {
                if (obj[i].GetType().Equals(new byte[1].GetType()))
                {
                    len += ((byte[])obj[i]).Length;
                }
            }
            int index = 0;
            // Example: blocks of 5 and 6 bytes give an 18-byte packet whose length field is
            // 0x000B. The header's length field therefore equals the total size of the blocks.
            byte[] packet = new byte[(int)MsgInfo.HeadLen + len];
            //Protocoler Ver
            packet[index++] = ProtocolVer;

            //DeviceType
            packet[index++] = DeviceType;

            //Port CHn
            packet[index++] = (byte)CH;

            //MessageType
            packet[index++] = (byte)(MessageType >> 8);
            packet[index++] = (byte)(MessageType);

            //Length
            packet[index++] = (byte)(len >> 8);
            // Together with the previous line this writes len high byte first. Only the low 16
            // bits fit, so a body over 65535 bytes gets a truncated length field while the full
            // body is still copied.
            packet[index++] = (byte)(len);

            // Blocks are laid down back to back in argument order, starting right after the 7-byte
            // header.
            for (int i = 0; obj != null && i < obj.Length; i++)
            {
                if (obj[i].GetType().Equals(new byte[1].GetType()))
                {
                    if (((byte[])obj[i]).Length> 0) ((byte[])obj[i]).CopyTo(packet, index);
                    index += ((byte[])obj[i]).Length;                    
                }
            }

            return packet;
        }
        #endregion

        #region 解析协议包
        /// <summary>
        /// 解析协议包头
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static ClsMsgHeader parseMsgHeader(byte[] msg, int startIndex)
        {
            ClsMsgHeader mh = new ClsMsgHeader();

            // Returns an all-zero header instead of null when msg is null or has fewer than 7
            // bytes from startIndex.
            if (msg != null && msg.Length >= startIndex + (int)MsgInfo.HeadLen)
            {
                mh.ProtocolVer = msg[startIndex++];
                mh.DeviceType = msg[startIndex++];
                mh.Channel = msg[startIndex++];
                // Example: bytes 0x01 then 0x05 give MsgType 0x0105, the StatusInfo message type.
                mh.MsgType = msg[startIndex++];
                mh.MsgType <<= 8;
                mh.MsgType |= msg[startIndex++];
                mh.msgLen = msg[startIndex++];
                mh.msgLen <<= 8;
                mh.msgLen |= msg[startIndex++];
            }

            return mh;
        }

        /// <summary>
        /// 获取UDP数据包长度
        /// </summary>
        /// <param name="msg">整个UDP包数据</param>
        /// <param name="startIndex">报文起始索引</param>
        /// <returns>数据包长度</returns>
        public static UInt16 getMsgBufLen(byte[] msg, int startIndex)
        {
            UInt16 MsgLen = 0;

            if (msg != null && msg.Length >= startIndex + (int)MsgInfo.HeadLen)
            {
                // Offsets 5 and 6 from startIndex are the header's body length.
                MsgLen = msg[startIndex + 5 ];
                MsgLen <<= 8;
                MsgLen |= msg[startIndex + 6 ];
                // The result is the whole message size. Example: a length field of 0x0010 gives
                // 23. Because the compound assignment stays in UInt16, a field of 0xFFFF wraps to
                // 6.
                MsgLen += (UInt16)MsgInfo.HeadLen;
            }

            return MsgLen;
        }

        /// <summary>
        /// 从协议中解析参数
        /// </summary>
        /// <param name="ParamType">参数类型</param>
        /// <param name="buf">数据参数</param>
        /// <param name="startIndex">数据起始点</param>
        /// <returns>解析到的参数块</returns>
        public static byte[] parseParam(UInt16 ParamType, byte[] buf, int startIndex)
        {
            byte[] param = new byte[0];
            try
            {
                int index = startIndex + (int)MsgInfo.HeadLen;
                // MsgLength is an absolute end index within buf. If no full header fits,
                // getMsgBufLen returns 0, the end equals startIndex, and the loop never runs.
                int MsgLength = startIndex + getMsgBufLen(buf, startIndex);

                UInt16 _ParamType = 0;
                UInt16 _ParamLen = 0;

                // Each pass reads one 4-byte type/length prefix. On a type mismatch it jumps over
                // that block's value, so the first block of the requested type wins.
                while (index < MsgLength)
                {
                    _ParamType = buf[index++];
                    _ParamType <<= 8;
                    _ParamType |= buf[index++];
                    _ParamLen = buf[index++];
                    _ParamLen <<= 8;
                    _ParamLen |= buf[index++];

                    //匹配类型
                    if (_ParamType == ParamType)
                    {
                        // Example: a block 00 89 00 03 AA BB CC searched with 0x0089 yields the 3
                        // bytes AA BB CC.
                        Array.Resize<byte>(ref param, _ParamLen);
                        Array.Copy(buf, index, param, 0, param.Length);
                        break;
                    }
                    else
                    {
                        index += _ParamLen;
                    }
                }
            }
            catch
            {
                // Any out-of-range read, such as a truncated prefix or a length running past buf,
                // ends here with an empty array. A missing block and a malformed one look the same
                // to callers.
                Array.Resize<byte>(ref param, 0);
            }
            return param;
        }
        #endregion

        #region 参数块、数据块处理

        /// <summary>
        /// 生成参数块
        /// </summary>
        /// <param name="ParamType">参数类型</param>
        /// <param name="data">参数</param>
        /// <returns>参数块</returns>
        public static Byte[] greatParam(UInt16 ParamType, Object data)
        {
            // The first 4 bytes are reserved for the type/length prefix written at the end. Each
            // branch below sizes the array and appends the value big-endian after that prefix.
            int len = 4;
            Byte[] param;
            // Type checks are exact. An int, a short or a boxed enum matches none of them and
            // falls through to an empty value.
            if (data != null && data.GetType().Equals(((byte)0).GetType()))
            {
                param = new byte[len + 1];
                param[len++] = (byte)data;
            }
            else if (data != null && data.GetType().Equals(((UInt16)0).GetType()))
            {
                param = new byte[len + 2];
                param[len++] = (byte)((UInt16)data >> 8);
                param[len++] = (byte)((UInt16)data);
            }
            else if (data != null && data.GetType().Equals(((UInt32)0).GetType()))
            {
                // Example: greatParam(0x0089, (UInt32)0x12345678) produces 00 89 00 04 12 34 56
                // 78.
                param = new byte[len + 4];
                param[len++] = (byte)((UInt32)data >> 24);
                param[len++] = (byte)((UInt32)data >> 16);
                param[len++] = (byte)((UInt32)data >> 8);
                param[len++] = (byte)((UInt32)data);
            }
            else if (data != null && data.GetType().Equals(new byte[1].GetType()))
            {
                param = new byte[len + ((byte[])data).Length];
                ((byte[])data).CopyTo(param, len);
            }
            else if (data != null && data.GetType().Equals(new UInt16[1].GetType()))
            {
                // Array elements are written one after another, each high byte first. Three UInt16
                // values give a 6-byte value and a 10-byte block.
                int count = ((UInt16[])data).Length;
                param = new byte[len + (count * 2)];
                for (int i = 0; i < count; i++)
                {
                    param[len++] = (byte)(((UInt16[])data)[i] >> 8);
                    param[len++] = (byte)(((UInt16[])data)[i]);
                }
            }
            else if (data != null && data.GetType().Equals(new UInt32[1].GetType()))
            {
                int count = ((UInt32[])data).Length;
                param = new byte[len + (count * 4)];
                for (int i = 0; i < count; i++)
                {
                    param[len++] = (byte)(((UInt32[])data)[i] >> 24);
                    param[len++] = (byte)(((UInt32[])data)[i] >> 16);
                    param[len++] = (byte)(((UInt32[])data)[i] >> 8);
                    param[len++] = (byte)(((UInt32[])data)[i]);
                }
            }
            else
            {
                // Null or an unsupported type gives a bare 4-byte block whose length field is 0.
                param = new byte[len];
            }

            // The length field counts only the value bytes, not the 4-byte type/length prefix.
            len = param.Length - 4;
            param[0] = (byte)(ParamType >> 8);
            param[1] = (byte)(ParamType);
            param[2] = (byte)(len >> 8);
            param[3] = (byte)(len);
            return param;
        }

        /// <summary>
        /// 解析数据块
        /// </summary>
        /// <param name="ParamType">参数类型</param>
        /// <param name="buf">数据参数</param>
        /// <param name="startIndex">数据起始点</param>
        /// <returns>解析到的数据块</returns>
        public static byte[] parseDatagram(UInt16 ParamType, out byte currNum, out byte lastNum, byte[] buf, int startIndex)
        {
            byte[] Datagram = new byte[0];
            currNum = 0;
            lastNum = 0;
            try
            {
                int index = startIndex + (int)MsgInfo.HeadLen;
                int MsgLength = startIndex + getMsgBufLen(buf, startIndex);

                UInt16 _ParamType = 0;
                UInt16 _ParamLen = 0;
                while (index < MsgLength)
                {
                    _ParamType = buf[index++];
                    _ParamType <<= 8;
                    _ParamType |= buf[index++];
                    _ParamLen = buf[index++];
                    _ParamLen <<= 8;
                    _ParamLen |= buf[index++];

                    // A block of the requested type that is shorter than 2 bytes is skipped like
                    // any other type, and the walk goes on.
                    if (_ParamType == ParamType && _ParamLen >= 2)
                    {
                        // The first two value bytes are the sector numbers and the rest is
                        // payload. Example: value 01 03 AA BB CC gives currNum 1, lastNum 3 and
                        // payload AA BB CC.
                        currNum = buf[index];
                        lastNum = buf[index + 1];
                        _ParamLen -= 2;
                        if (_ParamLen > 0)
                        {
                            Array.Resize<byte>(ref Datagram, _ParamLen);
                            Array.Copy(buf, index + 2, Datagram, 0, Datagram.Length);
                        }

                        break;
                    }
                    else
                    {
                        index += _ParamLen;
                    }
                }
            }
            catch
            {
                // The out values are assigned before the copy. A failure during the copy can
                // therefore leave sector numbers set alongside an empty payload.
                Array.Resize<byte>(ref Datagram, 0);
            }
            return Datagram;
        }

        /// <summary>
        /// 生成数据块
        /// </summary>
        /// <param name="ParamType">参数类型</param>
        /// <param name="buf">数据</param>
        /// <returns>合成的数据块</returns>
        public static byte[] greatDatagram(UInt16 ParamType, byte currNum, byte lastNum, byte[] buf)
        {
            int len;
            // The length field counts the two sector bytes plus the payload. Example: a 3-byte
            // payload gives length 0x0005 and a 9-byte block, which is the layout parseDatagram
            // reads back.
            if (buf != null) len = buf.Length + 2;
            else len = 2;

            int index = 0;

            byte[] Datagram = new byte[4 + len];

            Datagram[index++] = (byte)(ParamType >> 8);
            Datagram[index++] = (byte)(ParamType);

            Datagram[index++] = (byte)(len >> 8);
            Datagram[index++] = (byte)(len);

            Datagram[index++] = currNum;
            Datagram[index++] = lastNum;

            // A null or empty buf leaves len at 2, so only the sector numbers are sent and no copy
            // is attempted.
            if (len > 2) buf.CopyTo(Datagram, index);

            return Datagram;
        }
        #endregion

        #region 参数信息解析与生成

        /// <summary>
        /// 解析应答
        /// </summary>
        /// <param name="Rxbuf">总的数据包</param>
        /// <param name="startIndex">数据偏移地址</param>
        /// <returns>应答字符串</returns>
        public static String parseAckInfo(byte[] Rxbuf, int startIndex)
        {
            String ackString = null;
            // parseParam returns an empty array, never null, so the length test is enough.
            byte[] param = parseParam((UInt16)paramType.AckInfo, Rxbuf, startIndex);
            if (param.Length > 0)
            {
                //搜索完成
                byte[] OK = new byte[] { 0xcb, 0xd1, 0xcb, 0xf7, 0xcd, 0xea, 0xb3, 0xc9 };
                //配置成功
                byte[] OK2 = new byte[] { 0xc5, 0xe4, 0xd6, 0xc3, 0xb3, 0xc9, 0xb9, 0xa6 };

                // Either of the two fixed byte sequences maps to "Completed", the string isAckOK
                // looks for. Any other text is decoded with the process's default encoding and
                // returned as is. Having no AckInfo block gives null.
                if (bytesCmp(param, OK) || bytesCmp(param, OK2)) ackString = "Completed";
                else ackString = Encoding.Default.GetString(param);
            }
            return ackString;
        }

        /// <summary>
        /// 解析状态信息
        /// </summary>
        /// <param name="Rxbuf">总的数据包</param>
        /// <param name="startIndex">数据偏移地址</param>
        /// <returns>状态字符串数组</returns>
        public static String[] parseStatusInfo(byte[] Rxbuf, int startIndex)
        {
            String statusString = null;
            byte[] param = parseParam((UInt16)paramType.StatusInfo, Rxbuf, startIndex);
            // Lines are split on '\n' only, so a '\r' before it stays at the end of each line. No
            // entry or an empty entry gives null.
            if (param.Length > 0) statusString = Encoding.Default.GetString(param);
            if (statusString != null && statusString.Length > 0)
                return statusString.Split('\n');
            else return null;
        }

        /// <summary>
        /// 解析状态信息
        /// </summary>
        /// <param name="Rxbuf">总的数据包</param>
        /// <param name="startIndex">数据偏移地址</param>
        /// <returns>状态字符串数组</returns>
        public static String[] parseStatus2Info(byte[] Rxbuf, int startIndex)
        {
            String statusString = null;
            // Works the same as parseStatusInfo but reads the Status2Info block. It splits on '\n'
            // alone and returns null when the block is missing or empty.
            byte[] param = parseParam((UInt16)paramType.Status2Info, Rxbuf, startIndex);
            if (param.Length > 0) statusString = Encoding.Default.GetString(param);
            if (statusString != null && statusString.Length > 0)
            {
                return statusString.Split('\n');
            }
            return null;
        }



        #endregion
    }
}
