/*
 * Builds and parses frames of a binary protocol: a two-byte header, a channel byte, a big-endian
 * 16-bit message type, a big-endian 16-bit payload length, then the payload.
 * GenerateCommandByteStream writes this layout, ParseProtocolV2 reads the header and type back,
 * and the test method builds a sample response frame from hex text.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace DVBNM808.DNZ4AS
{
    public class Dnz4as
    {
        public enum  MSG_HEADER{
            protocol=0x70,
            devType=0x80
        };
        public enum MsgTypeV2_t:int{
            QueryDev=0x201,
            QueryDevResponse=0x202,

            RequestSearchProgram=0x211,
            ReponseSearchProgram=0x212,
            RequestProgramInfo=0x213,
            ReponseProgramInfo=0x214,
            SetProgramInfo=0x215,
            ResponseProgramSet=0x216,

            ResponseErrorCmd=0x217,
        };
        public static DeviceTypeV2_t ParseProtocolV2(byte[] rxbuf,ref Dnz4as.MsgTypeV2_t msgType)
        {
            DeviceTypeV2_t dev=DeviceTypeV2_t.UNKNOWN_DEVICE;
            if (rxbuf == null){
                return DeviceTypeV2_t.UNKNOWN_DEVICE;
            }
            // The device is identified only when both header bytes match; otherwise it stays
            // UNKNOWN_DEVICE.
            if(rxbuf[0]==(byte)MSG_HEADER.protocol && rxbuf[1]==(byte)MSG_HEADER.devType){
                dev=DeviceTypeV2_t.DNZ4AS;
            }
            // The message type is read from bytes 3 and 4 whether or not the header matched, e.g.
            // 0x02, 0x14 gives 0x214, ReponseProgramInfo.
            msgType=(MsgTypeV2_t)((rxbuf[3]<<8)|rxbuf[4]);
            return dev;
        }
        public static byte[] GenerateCommandByteStream(MsgTypeV2_t msgType,byte ch,byte[] parm)
        {
            byte[] bt=new byte[1500];
            UInt16 parmLen = 0;
            if (parm != null)
                parmLen = (UInt16)parm.Length;
            int i=0;
            bt[i++] = (byte)MSG_HEADER.protocol;
            bt[i++] = (byte)MSG_HEADER.devType;
            bt[i++] = ch ;
            bt[i++] = (byte)((int)msgType >> 8);
            bt[i++] = (byte)((int)msgType);
            bt[i++] = (byte)(parmLen >> 8);
            bt[i++] = (byte)parmLen;
            if (parm != null)
            {
                parm.CopyTo(bt, i);
                i += parm.Length;
            }
            // Trims the buffer to the 7 header bytes plus the payload, so a 3-byte parm yields a
            // 10-byte frame and a null parm a 7-byte one.
            Array.Resize<byte>(ref bt, parmLen + 7);
            return bt;
        }
        public static byte[] TEST_GetRespProgramInfoByteStream()
        {
            string str = "800200000003004201647476B2E2CAD42D3100000000000100010101010102004301647476B2E2CAD42D3200000000000130010201010152004401647476B2E2CAD42D3300000000000160010301010202";
            // The length field is the payload's byte count (two hex characters per byte) plus 10,
            // written as four hex digits.
            string header = "70 80 00 0214 " + ((str.Length / 2) + 10).ToString("X4");
            header += " 0202 0002 0001"+" 0304" + (str.Length/2).ToString("X4");
            header += str;
            header = header.Replace(" ", "");
            byte[] bt = xSystem.xTools.HexStr2ByteStream(header);
            return bt;
        }
    }
}
