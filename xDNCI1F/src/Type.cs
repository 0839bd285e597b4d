/*
 * Turns a one-byte stream type code into a short codec name for display. STREAM_TYPE lists the
 * recognised codes, and GetStreamType casts the incoming byte to that enum and switches on it. Any
 * value without a case falls through to a fixed fallback string.
 */
namespace xDNCI_1F
{
    enum STREAM_DES_TAG
    {
        DESCRIBE_AC3_TAG = 0x6A,
        DESCRIBE_EAC3_TAG = 0x7A,
        DESCRIBE_DRA_TAG = 0xA0
    };

    enum STREAM_TYPE
    {
        VIDEO_MPEG1 = 0x01,
        VIDEO_MPEG2 = 0x02,
        VIDEO_MPEG4 = 0x10,
        VIDEO_H264 = 0x1B,
        VIDEO_AVS = 0x42,
        VIDEO_AVSPLUS = 0x43,
        VIDEO_VC1 = 0xEA,
        AUDIO_MPEG1 = 0x03,
        AUDIO_MPEG2 = 0x04,
        AUDIO_MPEG4 = 0x11,
        AUDIO_AAC = 0x0F,
        AUDIO_AC3 = 0x81,
        AUDIO_DRA = 0x82,
        USER_DEFINE_STREAM = 0x06,
        RESERVED = 0x00
    };

    public static class StreamType
    {
        /// <summary>
        /// Video and audio codes of the same MPEG family return the same text, so the result does
        /// not tell a video stream from an audio one.
        /// </summary>
        public static string GetStreamType(byte type)
        {
            string retValue = null;
            // Casting a byte to the enum always succeeds, even for values the enum does not name;
            // those values reach the default branch.
            STREAM_TYPE _type = (STREAM_TYPE)type;
            switch(_type)
            {
                case STREAM_TYPE.VIDEO_MPEG1:
                case STREAM_TYPE.AUDIO_MPEG1:
                    retValue = "MPEG1";
                    break;
                case STREAM_TYPE.VIDEO_MPEG2:
                case STREAM_TYPE.AUDIO_MPEG2:
                    retValue = "MPEG2";
                    break;
                case STREAM_TYPE.VIDEO_MPEG4:
                case STREAM_TYPE.AUDIO_MPEG4:
                    retValue = "MPEG4";
                    break;
                case STREAM_TYPE.VIDEO_H264:
                    retValue = "H264";
                    break;
                case STREAM_TYPE.VIDEO_AVS:
                    retValue = "AVS";
                    break;
                case STREAM_TYPE.VIDEO_AVSPLUS:
                    retValue = "AVS+";
                    break;
                case STREAM_TYPE.VIDEO_VC1:
                    retValue = "VC-1";
                    break;
                case STREAM_TYPE.AUDIO_AAC:
                    retValue = "ACC";
                    break;
                case STREAM_TYPE.AUDIO_AC3:
                    retValue = "AC3";
                    break;
                case STREAM_TYPE.AUDIO_DRA:
                    retValue = "DRA";
                    break;
                // Codes with no case end here, including USER_DEFINE_STREAM and RESERVED, which
                // the enum declares but the switch does not handle.
                default:
                    retValue = "Unkown";
                    break;
            }
            return retValue;
        }
    }
}
