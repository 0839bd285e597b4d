/*
 * Defines the decoder channel numbering, with DECODER_NUM placed after the last channel so it
 * equals their count (4). It also lists the MPEG transport-stream stream_type codes that program
 * selection uses to sort each program's streams into video and audio.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace wfCmHdDecEncH46
{
    /// <summary>
    /// 解码器之间的关系
    /// </summary>
    enum DECODER
    {
        DECODER_1,
        DECODER_2,
        DECODER_3,
        DECODER_4,
        
        DECODER_NUM,
    }
    enum STREAM_TYPE
    {
        VIDEO_MPEG1 = 0x1,
        VIDEO_MPEG2 = 0x2,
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

        USER_DEFINE_STREAM = 0x6,

        RESERVED = 0xFF
    };
}
