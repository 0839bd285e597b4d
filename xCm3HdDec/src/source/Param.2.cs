/*
 * Converts decoder settings between a 14-byte record and the shared decoderParam instance.
 * ParseParam checks the record, skips the tag and reserved bytes, then reads fields in a fixed
 * order. AssembleParam writes the same fields in that same order. So the bytes from one method fit
 * the other.
 */
using System;
using TS.Parse;

namespace xCm3HdDec.source
{
    enum TAG_e
    {
        DECODER_PARAM = 0xF0,
        DECODER_UPGRADE = 0xF1
    }

    class Param
    {
        public DecoderParam decoderParam;
        public DecoderParam decoderDefaultParam;
        public ClsParseTS ts; 
        public int curProgIndex = -1;

        public Param()
        {
            decoderParam = new DecoderParam();
            decoderDefaultParam = new DecoderParam();

            ts = new ClsParseTS();
        }

        public void ParseParam(byte[] param)
        {
            int index = 0;

            // Bad input leaves decoderParam as it was and gives no error: null, any length but 14,
            // or a first byte other than 0xF0.
            if (param == null || param.Length != 14 || param[index] != (byte)TAG_e.DECODER_PARAM)
            {
                return;
            }

            // The reserved byte is not copied, so decoderParam.reserved keeps its old value.
            index += 2; //tag, reserved

            // PIDs are stored high byte first: bytes 0x01, 0x00 give (0x01 << 8) + 0x00 = 256.
            decoderParam.vPid = param[index++];
            decoderParam.vPid = (UInt16)((decoderParam.vPid << 8) + param[index++]);
            decoderParam.vType = param[index++];

            decoderParam.aPid = param[index++];
            decoderParam.aPid = (UInt16)((decoderParam.aPid << 8) + param[index++]);
            decoderParam.aType = param[index++];

            decoderParam.pcrPid = param[index++];
            decoderParam.pcrPid = (UInt16)((decoderParam.pcrPid << 8) + param[index++]);

            decoderParam.volume = param[index++];
            decoderParam.track = param[index++];
            decoderParam.vidFmt = param[index++];
            decoderParam.audSf = param[index++];
        }

        public byte[] AssembleParam()
        {
            int index = 0;
            // The buffer is made larger than needed and then cut down to the 14 bytes actually
            // written.
            byte[] param = new byte[1024];

            param[index++] = decoderParam.tag;
            param[index++] = decoderParam.reserved;
            param[index++] = (byte)(decoderParam.vPid >> 8);
            param[index++] = (byte)decoderParam.vPid;
            param[index++] = decoderParam.vType;
            param[index++] = (byte)(decoderParam.aPid >> 8);
            param[index++] = (byte)decoderParam.aPid;
            param[index++] = decoderParam.aType;
            param[index++] = (byte)(decoderParam.pcrPid >> 8);
            param[index++] = (byte)decoderParam.pcrPid;
            param[index++] = decoderParam.volume;
            param[index++] = decoderParam.track;
            param[index++] = decoderParam.vidFmt;
            param[index++] = decoderParam.audSf;

            Array.Resize(ref param, index);

            return param;
        }
     }



}
