/*
 * Enumerations for decoder selection, video formats, error codes, stream types, audio tracks,
 * transport-stream sources and UI video standards, holding constants only.
 */
namespace xAvsPlusDec
{
    internal enum DECODER
    {
        DECODER_1,
        DECODER_2,
        /// <summary>
        /// DECODER_NUM follows the last decoder, so its value 2 equals the number of decoders.
        /// </summary>
        DECODER_NUM
    }

    internal enum DECODER_VID_FMT
    {
        /// <summary>
        /// AUTO is -1, outside the 0 to 9 range of concrete formats.
        /// </summary>
        D_VID_FMT_AUTO = -1,
        D_VID_FMT_PAL_576I_50 = 0,
        D_VID_FMT_NTSC_480I_60 = 1,
        D_VID_FMT_480P_60 = 2,
        D_VID_FMT_576P_50 = 3,
        D_VID_FMT_720P_50 = 4,
        D_VID_FMT_720P_60 = 5,
        D_VID_FMT_1080I_50 = 6,
        D_VID_FMT_1080I_60 = 7,
        D_VID_FMT_1080P_50 = 8,
        D_VID_FMT_1080P_60 = 9,
    }

    internal enum ErrorCode
    {
        ERR_PATH_NULL = 2000,
        ERR_FILE_UNEXIST = 2001,
        ERR_FILE_FORMAT = 2002,
        ERR_SYSPARAM_TAG = 3001
    }

    internal enum STREAM_TYPE
    {
        VIDEO_MPEG1 = 1,
        VIDEO_MPEG2 = 2,
        VIDEO_MPEG4 = 16,
        VIDEO_H264 = 27,
        VIDEO_AVS = 66,
        VIDEO_AVSPLUS = 67,
        VIDEO_VC1 = 234,
        AUDIO_MPEG1 = 3,
        AUDIO_MPEG2 = 4,
        AUDIO_MPEG4 = 17,
        AUDIO_AAC = 15,
        AUDIO_AC3 = 129,
        AUDIO_DRA = 130,
        USER_DEFINE_STREAM = 6,
        RESERVED = 255,
        /// <summary>
        /// UNKOWN is an alias of RESERVED, so both equal 255.
        /// </summary>
        UNKOWN = RESERVED
    }

    internal enum TRACK
    {
        TRACK_STEREO = 0,
        TRACK_LEFT = 1,
        TRACK_RIGHT = 2,
        TRACK_MONO = 3,
    }

    internal enum TS_SRC
    {
        TS_SRC_1 = 0,
        TS_SRC_2 = 1,
        TS_SRC_INVALID = 255
    }

    internal enum UI_VIDOE_STANDARD
    {
        /// <summary>
        /// Values count up implicitly from 0, so PAL 576i is 2 here but 0 in DECODER_VID_FMT, and a
        /// plain cast between the two enums changes the format.
        /// </summary>
        VIDEO_NTSC_480I_60HZ = 0x00,
        VIDEO_480P_60HZ,
        VIDEO_PAL_576I_50HZ,
        VIDEO_576P_50HZ,
        VIDEO_720P_50HZ,
        VIDEO_720P_60HZ,
        VIDEO_1080I_50HZ,
        VIDEO_1080I_60HZ,
        VIDEO_1080P_50HZ,
        VIDEO_1080P_60HZ
    }
}
