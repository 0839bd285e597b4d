/*
 * Parses a received byte buffer into a list of source channels and defines the per-program send
 * settings. The buffer starts with a channel count. Each channel then has a 1-byte name length,
 * the name bytes, a visibility byte, a 4-byte big-endian payload length and the payload. Each
 * channel's payload goes into the ts_buf of a new ClsParseTS. SendProgramParam collects a
 * program's source identity, output settings and Pat/Pmt/Sdt tables, and it compares by source
 * channel and service id only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using xDistributor.Ts;
using System.Windows.Forms;
using xDistributor.SI;
using xDistributor.Lib;

namespace xDistributor
{
    public class TsSrcChannel
    {
        /*public field*/
        public byte ch;
        public string name;
        public Boolean visible;
        public ClsParseTS parser;
    }

    /// <summary>
    /// Holds the channel count and channels read from one buffer. A header byte that falls past the
    /// end of the buffer throws IndexOutOfRangeException from the constructor.
    /// </summary>
    public class DevTransportstream
    {
        /*public field*/
        public byte sumOfCh;
        public List<TsSrcChannel> tsChannel;

        /*method*/
        public DevTransportstream(byte[] ts)
        {
            UInt32 srcOffset = 0;
            UInt32 i = 0, allRestBytes = 0;
            sumOfCh = ts[srcOffset++];
            this.tsChannel = new List<TsSrcChannel>();
            for (; i < this.sumOfCh; i++)
            {
                TsSrcChannel channel = new TsSrcChannel();
                // A channel's number is its position in the buffer, counting from 0.
                channel.ch = (byte)(i);
                byte len = ts[srcOffset++];
                // The name is decoded with the platform's default encoding, using exactly len
                // bytes.
                channel.name = System.Text.Encoding.Default.GetString(ts, (int)srcOffset, len);
                srcOffset += len;
                channel.visible = (ts[srcOffset++] > 0 ? true : false);
                allRestBytes = (UInt32)(ts[srcOffset++]);
                // Shifting by 8 before each OR builds the length big-endian. For example, bytes 00
                // 00 01 2C give 0x12C, which is 300.
                allRestBytes = (allRestBytes << 8 | (UInt32)(ts[srcOffset++]));
                allRestBytes = (allRestBytes << 8 | (UInt32)(ts[srcOffset++]));
                allRestBytes = (allRestBytes << 8 | (UInt32)(ts[srcOffset++]));
                byte[] tsbuf;
                // The payload is copied only if its declared length fits in the bytes left after
                // the header. Otherwise the channel gets an empty buffer.
                if (allRestBytes <= (UInt32)ts.Length - srcOffset)
                {
                    tsbuf = new byte[allRestBytes];
                    try
                    {
                        Array.ConstrainedCopy(ts, (int)srcOffset, tsbuf, 0, (int)allRestBytes);
                        srcOffset += allRestBytes;
                    }
                    catch { ; }
                }
                else
                {
                    tsbuf = new byte[0];
                }
                channel.parser = new ClsParseTS();
                channel.parser.ts_buf = tsbuf;
                this.tsChannel.Add(channel);
            }
        }
    }

    public class SendProgramParam
    {
        public bool valid; //valid is true 일때 유효한 자료.

        /*source_ts info field*/
        public Byte oriTsCh;
        public String oriChName;
        public UInt16 oriSid;
        public UInt32 crc;

        /*send_ts_cfg field*/
        public bool sendEnable;
        public byte networkCard;
        public byte protocol;
        public byte[] dstIP; //4Byte
        public ushort dstPort;
        public byte[] dstMac; //6Byte
        public Byte sumOfPid;
        public List<UInt16> pids;

        /*send_ts_cfg additional field*/
        public byte service_type;
        public byte service_provider_name_charcode;
        public string service_provider_name;
        public byte charCode;
        public string name;

        /*SI field*/
        public Pat pat;
        public Pmt pmt;
        public Sdt sdt;

        /*method override*/
        public override bool Equals(Object obj)
        {
            // Two parameter sets are equal when they come from the same source channel and service
            // id. Destination, PID list and tables are not compared.
            SendProgramParam info = (SendProgramParam)obj;
            if (info.oriTsCh == this.oriTsCh && info.oriSid == this.oriSid)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Adding the two key fields keeps equal objects on equal hashes. Channel 1 with sid 2
            // and channel 2 with sid 1 both hash to 3.
            return this.oriTsCh + this.oriSid;
        }
    }
}
