/*
 * Defines the numeric codes for video formats, audio sample rates and stream types, turns
 * stream-type bytes into display labels, and holds the decoder settings exchanged with the board.
 * Param keeps a fallback and a current Param_Decode together with a ClsParseTS. ParseParam fills
 * the TS fields and the current decoder settings from a 30-byte buffer. AssembleParam writes the
 * same fields back at the same offsets, so each one reads exactly what the other writes.
 * curProgIndex stays -1 until something picks a program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TS.Parse;

namespace xCm3HdDec.source
{
    using BYTE = System.Byte;
    using WORD = System.UInt16;
    using DWORD = System.UInt32;
    using BOOL = System.Boolean;
    /// <summary>
    /// Output video formats numbered 1 to 10; the UI list position of a format is its value minus
    /// one, so VIDFMT_720P_50 (5) sits at index 4.
    /// </summary>
    public enum VIDEO_FORMAT
    {
        VIDFMT_480I		= 0x01,
        VIDFMT_480P		= 0x02,
        VIDFMT_576I		= 0x03,
        VIDFMT_576P		= 0x04,
        VIDFMT_720P_50	= 0x05,
        VIDFMT_720P_60	= 0x06,
        VIDFMT_1080I_50	= 0x07,
        VIDFMT_1080I_60	= 0x08,
        VIDFMT_1080P_50	= 0x09,
        VIDFMT_1080P_60	= 0x0A

    };

    /// <summary>
    /// Every code except AUDIO_AUTO (0) is a distinct power of two, from 0x01 to 0x40.
    /// </summary>
    public enum AUDIO_FORMAT
    {
        AUDIO_AUTO  = 0x00,
        AUDIO_32K	= 0x01,
        AUDIO_441K	= 0x02,
        AUDIO_48K	= 0x04,
        AUDIO_882K	= 0x08,
        AUDIO_96K	= 0x10,
        AUDIO_1764K	= 0x20,
        AUDIO_192K	= 0x40
    };

    /// <summary>
    /// Codes compared against each parsed stream's type byte to sort streams into video, audio or
    /// user-defined.
    /// </summary>
    public enum STREAM_TYPE
    {
        VIDEO_MPEG1		    = 0x01,
        VIDEO_MPEG2		    = 0x02,
        AUDIO_MPEG1		    = 0x03,
        AUDIO_MPEG2		    = 0x04,
        PS_PRIVATE_DATA	    = 0x05,
        USER_DEFINE_STREAM  = 0x06,
        AUDIO_AAC		    = 0x0F,
        VIDEO_MPEG4		    = 0x10,
        AUDIO_MPEG4		    = 0x11,
        VIDEO_H264		    = 0x1B,
        VIDEO_AVS		    = 0x42,
        VIDEO_AVSPLUS	    = 0xD2,
        AUDIO_AC3		    = 0x81,
        AUDIO_DRA		    = 0x83,
        VIDEO_VC1		    = 0xEA,
        //from mpeg1/2 spec, for global use
        AUDIO_MPEG_LAYER2		= 0x85,
        AUDIO_MPEG_LAYER2_ADTS	= 0xFE,
        AUDIO_MPEG_LAYER3		= 0x86,
        AUDIO_MPEG_LAYER3_ADTS	= 0xFF
    };

    // 需跟板卡统一，如有改动，需通知其它人同步改动
    public enum PROG_STREAM_TYPE
    {
        // SCHINA_FLAG_HDTVVIDEOCODE
        CMMB_VIDEO_MPEG1     = 0x1,	
        CMMB_VIDEO_MPEG2     = 0x2,
        CMMB_VIDEO_MPEG4     = 0x3,
        CMMB_VIDEO_AVS       = 0x4,
        CMMB_VIDEO_H264      = 0x5,
        CMMB_VIDEO_AVSPLUS   = 0x6,
        // SCHINA_FLAG_HDTVAUDIOCODE 
        CMMB_AUDIO_MPEG1     = 0x7,
        CMMB_AUDIO_MPEG2     = 0x8,
        CMMB_AUDIO_MPEG4     = 0x9,
        CMMB_AUDIO_AAC       = 0xA,
        CMMB_AUDIO_AC3       = 0xB,
        CMMB_AUDIO_DRA       = 0xC,
        //for global use
        CMMB_INVALID_STREAM_TYPE   
    };

    public class StreamType
    {
        /// <summary>
        /// Returns a short label for a stream-type byte. Any code not listed, USER_DEFINE_STREAM
        /// (0x06) included, yields "unknown: 0x" plus two upper-case hex digits, so 0x24 gives
        /// "unknown: 0x24".
        /// </summary>
        public static string GetStreamType(BYTE type)
        {
            switch ((STREAM_TYPE)type)
            {
                case STREAM_TYPE.VIDEO_MPEG1          : return "MPEG_V_1";
                case STREAM_TYPE.VIDEO_MPEG2          : return "MPEG_V_2";
                case STREAM_TYPE.AUDIO_MPEG1          : return "MPEG_A_1";
                case STREAM_TYPE.AUDIO_MPEG2          : return "MPEG_A_2";
                case STREAM_TYPE.AUDIO_AAC            : return "AAC";
                case STREAM_TYPE.VIDEO_MPEG4          : return "AVC";
                case STREAM_TYPE.AUDIO_MPEG4          : return "LATM_AAC";
                case STREAM_TYPE.VIDEO_H264           : return "H264";
                case STREAM_TYPE.VIDEO_AVS            : return "AVS";
                case STREAM_TYPE.VIDEO_AVSPLUS        : return "AVS+";
                case STREAM_TYPE.AUDIO_AC3            : return "AC3";
                case STREAM_TYPE.AUDIO_DRA            : return "DRA";
                case STREAM_TYPE.VIDEO_VC1            : return "VC1";
                //from mpeg1/2 spec, for global use
                case STREAM_TYPE.AUDIO_MPEG_LAYER2    : return "MPEG_LAYER2";
                case STREAM_TYPE.AUDIO_MPEG_LAYER2_ADTS: return "MPEG_LAYER2_ADTS";
                case STREAM_TYPE.AUDIO_MPEG_LAYER3     : return "MPEG_LAYER3";
                case STREAM_TYPE.AUDIO_MPEG_LAYER3_ADTS: return "MPEG_LAYER3_ADTS";
                //use in driver
                case STREAM_TYPE.PS_PRIVATE_DATA: return "TELETEXT";
                default: return "unknown: 0x" + type.ToString("X2");
            }
        }
    };
    /// <summary>
    /// Shared state for one board: the fallback settings, the settings exchanged with the board,
    /// and the parsed stream. The control reads and writes all of it through a single instance.
    /// </summary>
    public class Param
    {
        #region Public Fields
        /// <summary>
        /// Fallback PIDs and types that are copied into decoderParam whenever no program is chosen.
        /// </summary>
        public Param_Decode decoderDefaultParam = new Param_Decode();
        /// <summary>
        /// Settings exchanged with the board; ParseParam overwrites every field of it and
        /// AssembleParam serializes every field.
        /// </summary>
        public Param_Decode decoderParam = new Param_Decode();
        public ClsParseTS ts = new ClsParseTS();
        /// <summary>
        /// Index into ts.plist.program of the program chosen for decoding, or -1 when none is
        /// chosen.
        /// </summary>
        public int curProgIndex = -1;
        #endregion

        #region Public Methods
        /// <summary>
        /// The fallback gets fixed PIDs: 2014 for video and PCR, 2024 for audio. decoderParam
        /// starts with zero PIDs and keeps these values only until ParseParam overwrites them.
        /// </summary>
        public Param()
        {
            // decoderDefaultParam
            decoderDefaultParam.vPid = 2014;
            decoderDefaultParam.vType = (byte)PROG_STREAM_TYPE.CMMB_VIDEO_H264;
            decoderDefaultParam.aPid = 2024;
            decoderDefaultParam.aType = (byte)PROG_STREAM_TYPE.CMMB_AUDIO_AAC;
            decoderDefaultParam.pcrPid = 2014;
            decoderDefaultParam.volume = 50;	//0~50
            decoderDefaultParam.track = 0;		//stereo
            decoderDefaultParam.vidFmt = (byte)VIDEO_FORMAT.VIDFMT_720P_50;
            decoderDefaultParam.audSf = (byte)AUDIO_FORMAT.AUDIO_AUTO;

            // decoderParam
            decoderParam.vPid = 0;
            decoderParam.vType = (byte)PROG_STREAM_TYPE.CMMB_VIDEO_AVS;
            decoderParam.aPid = 0;
            decoderParam.aType = (byte)PROG_STREAM_TYPE.CMMB_AUDIO_DRA;
            decoderParam.pcrPid = 0;
            decoderParam.volume = 50;		//0~50
            decoderParam.track = 0;		//stereo
            decoderParam.vidFmt = (byte)VIDEO_FORMAT.VIDFMT_720P_50;
            decoderParam.audSf  = (byte)AUDIO_FORMAT.AUDIO_AUTO;
        }

        /// <summary>
        /// Reads the 30-byte layout: three TS uints at 0, 4 and 8, the decoder validFlag at 12,
        /// four ushort PIDs at 16, 18, 20 and 22, then six single bytes at 24 to 29. Multi-byte
        /// fields go through BitConverter, so they are read in the machine's byte order. A buffer
        /// shorter than 30 bytes throws partway through, and the fields read before that point stay
        /// changed.
        /// </summary>
        public void ParseParam(byte[] paramBuf)
        {
            // 由字节流解析到参数结构
            ts.tsParam.validFlag = BitConverter.ToUInt32(paramBuf, 0);
            ts.tsParam.bitRate   = BitConverter.ToUInt32(paramBuf, 4);
            ts.tsParam.tsLen     = BitConverter.ToUInt32(paramBuf, 8);

            decoderParam.validFlag = BitConverter.ToUInt32(paramBuf, sizeof(uint) * 3);
            // The offset is 3*4 + 2*2 = 16; the 2*2 skips the four bytes of the decoder validFlag
            // at 12, so the PIDs follow it directly.
            decoderParam.vPid   = BitConverter.ToUInt16(paramBuf, 3 * sizeof(uint) + 2 * sizeof(ushort));
            decoderParam.aPid   = BitConverter.ToUInt16(paramBuf, 3 * sizeof(uint) + 3 * sizeof(ushort));
            decoderParam.pcrPid = BitConverter.ToUInt16(paramBuf, 3 * sizeof(uint) + 4 * sizeof(ushort));
            decoderParam.pmtPid = BitConverter.ToUInt16(paramBuf, 3 * sizeof(uint) + 5 * sizeof(ushort));
            // The offset is 3*4 + 6*2 = 24, the first byte after the four PIDs.
            decoderParam.vType  = paramBuf[3 * sizeof(uint) + 6 * sizeof(ushort)];
            decoderParam.aType  = paramBuf[3 * sizeof(uint) + 6 * sizeof(ushort) + 1];
            decoderParam.volume = paramBuf[3 * sizeof(uint) + 6 * sizeof(ushort) + 2 * sizeof(byte)];
            decoderParam.track  = paramBuf[3 * sizeof(uint) + 6 * sizeof(ushort) + 3 * sizeof(byte)];
            decoderParam.vidFmt = paramBuf[3 * sizeof(uint) + 6 * sizeof(ushort) + 4 * sizeof(byte)];
            decoderParam.audSf  = paramBuf[3 * sizeof(uint) + 6 * sizeof(ushort) + 5 * sizeof(byte)];
        }

        /// <summary>
        /// Builds 4*4 + 4*2 + 6 = 30 bytes in the layout ParseParam reads. pos advances by each
        /// field's size, so any reordering here needs the same change in ParseParam.
        /// </summary>
        public byte[] AssembleParam()
        {
            // 将结构化参数转换为字节流
            byte[] paramBuf = new byte[4 * sizeof(uint) + 4 * sizeof(ushort) + 6 * sizeof(byte)];
            // pos ends at 30, which equals the buffer length.
            int pos = 0;

            System.BitConverter.GetBytes(ts.tsParam.validFlag).CopyTo(paramBuf, pos);
            pos += sizeof(uint);
            System.BitConverter.GetBytes(ts.tsParam.bitRate).CopyTo(paramBuf, pos);
            pos += sizeof(uint);
            System.BitConverter.GetBytes(ts.tsParam.tsLen).CopyTo(paramBuf, pos);
            pos += sizeof(uint);

            System.BitConverter.GetBytes(decoderParam.validFlag).CopyTo(paramBuf, pos);
            pos += sizeof(uint);

            System.BitConverter.GetBytes(decoderParam.vPid).CopyTo(paramBuf, pos);
            pos += sizeof(ushort);
            System.BitConverter.GetBytes(decoderParam.aPid).CopyTo(paramBuf, pos);
            pos += sizeof(ushort);
            System.BitConverter.GetBytes(decoderParam.pcrPid).CopyTo(paramBuf, pos);
            pos += sizeof(ushort);
            System.BitConverter.GetBytes(decoderParam.pmtPid).CopyTo(paramBuf, pos);
            pos += sizeof(ushort);
            // Single-byte fields are copied as they are, with no range check.
            paramBuf[pos] = decoderParam.vType;
            pos += sizeof(byte);
            paramBuf[pos] = decoderParam.aType;
            pos += sizeof(byte);
            paramBuf[pos] = decoderParam.volume;
            pos += sizeof(byte);
            paramBuf[pos] = decoderParam.track;
            pos += sizeof(byte);
            paramBuf[pos] = decoderParam.vidFmt;
            pos += sizeof(byte);
            paramBuf[pos] = decoderParam.audSf;
            pos += sizeof(byte);

            return paramBuf;
        }

        #endregion Public Methods
    };

    public class Param_VolumeSize
    {
        #region Public Fields
        public WORD width;
        public WORD height;
        public DWORD size;
        #endregion Public Fields
    }

    /// <summary>
    /// Fields are declared in the order they take in the serialized buffer. vidFmt holds a
    /// VIDEO_FORMAT code, while track and audSf hold UI list positions.
    /// </summary>
    public class Param_Decode
    {
        #region Public Fields
        public DWORD    validFlag;
        public WORD	    vPid, aPid, pcrPid, pmtPid;
        public BYTE     vType, aType;
        public BYTE     volume;		//0~50
        public BYTE     track;		//stereo
        public BYTE     vidFmt;
        public BYTE     audSf;
        #endregion Public Fields
    };
};
