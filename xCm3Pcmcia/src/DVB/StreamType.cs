/*
 * Maps an MPEG transport stream stream_type byte, as carried in a PMT, to a short codec name for
 * display. Only STREAM_TYPE is used by GetStreamType; the two descriptor-tag enums are not
 * referenced in this code. Video and audio forms of the same standard share one name, so the
 * result does not tell the stream's kind.
 */
namespace DVB
{
    /// <summary>
    /// Shares the AC-3 tag value 0x6A with DESCRIPTOR_TAG_e.
    /// </summary>
    enum STREAM_DES_TAG
    {
        DESCRIBE_AC3_TAG = 0x6A,
        DESCRIBE_EAC3_TAG = 0x7A,
        DESCRIBE_DRA_TAG = 0xA0
    }

    /// <summary>
    /// Descriptor tags that mark a user-defined stream as audio. AC-3 and DTS are EN 300 468's;
    /// the standard has no LPCM descriptor, so LPCM takes 0xFF, the tag it forbids, and no
    /// descriptor matches it.
    /// </summary>
    enum DESCRIPTOR_TAG_e
    {
        ST_DOLBY_AC3 = 0x6A,
        ST_DTS = 0x7B,
        ST_LPCM = 0xFF
    }

    enum STREAM_TYPE
    {
        VIDEO_MPEG1 = 0x01,
        VIDEO_MPEG2 = 0x02,
        VIDEO_MPEG4 = 0x10,
        VIDEO_H264 = 0x1B,
        VIDEO_AVS = 0x42,
        VIDEO_AVSPLUS = 0x43,
        VIDEO_VC1 = 0xea,

        AUDIO_MPEG1 = 0x03,
        AUDIO_MPEG2 = 0x04,
        AUDIO_MPEG4 = 0x11,
        AUDIO_AAC = 0x0F,
        AUDIO_AC3 = 0x81,
        AUDIO_DRA = 0x82,

        /// <summary>
        /// 0x06 marks private PES data whose real codec comes from its descriptors; GetStreamType
        /// has no case for it.
        /// </summary>
        USER_DEFINE_STREAM = 0x06,
        RESERVED = 0x00

    }

    public static class StreamType
    {
        public static string GetStreamType(byte type)
        {
            string res = null;
            // Casting any byte to the enum succeeds even when no member has that value, so
            // undeclared bytes such as 0x24 simply fall to the default case.
            STREAM_TYPE ST = (STREAM_TYPE)type;
            switch (ST)
            {
                // Video 0x01 and audio 0x03 both map to "MPEG1"; the same pairing holds for MPEG2
                // and MPEG4.
                case STREAM_TYPE.VIDEO_MPEG1:
                case STREAM_TYPE.AUDIO_MPEG1:
                    res = "MPEG1";
                    break;

                case STREAM_TYPE.VIDEO_MPEG2:
                case STREAM_TYPE.AUDIO_MPEG2:
                    res = "MPEG2";
                    break;

                case STREAM_TYPE.VIDEO_MPEG4:
                case STREAM_TYPE.AUDIO_MPEG4:
                    res = "MPEG4";
                    break;

                case STREAM_TYPE.VIDEO_H264:
                    res = "H264";
                    break;

                case STREAM_TYPE.VIDEO_AVS:
                    res = "AVS";
                    break;

                case STREAM_TYPE.VIDEO_AVSPLUS:
                    res = "AVS+";
                    break;
                case STREAM_TYPE.VIDEO_VC1:
                    res = "VC-1";
                    break;

                case STREAM_TYPE.AUDIO_AAC:
                    res = "ACC";
                    break;

                case STREAM_TYPE.AUDIO_AC3:
                    res = "AC3";
                    break;

                case STREAM_TYPE.AUDIO_DRA:
                    res = "DRA";
                    break;

                // Reached by RESERVED 0x00, USER_DEFINE_STREAM 0x06 and every byte not listed
                // above.
                default:
                    res = "Unkown";
                    break;
            }
            return res;
        }
    }
}
