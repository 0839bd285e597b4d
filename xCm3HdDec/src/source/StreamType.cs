/*
 * Maps a one-byte stream type code, compared against STREAM_TYPE enum values, to a short codec
 * label; the single static method keeps no state.
 */
namespace xCm3HdDec.source
{
    public static class StreamType
    {
        public static string GetStreamType(byte type)
        {
            // Starts null, but every switch branch, default included, assigns a label, so the
            // method never returns null.
            string vtpye = null;
            switch (type)
            {
                // Video and audio members of one MPEG generation share a label, so the result does
                // not tell video from audio: both MPEG2 cases yield "MPEG2".
                case (byte)STREAM_TYPE.VIDEO_MPEG1:
                case (byte)STREAM_TYPE.AUDIO_MPEG1:
                    vtpye = "MPEG1";
                    break;
                case (byte)STREAM_TYPE.VIDEO_MPEG2:
                case (byte)STREAM_TYPE.AUDIO_MPEG2:
                    vtpye = "MPEG2";
                    break;
                case (byte)STREAM_TYPE.VIDEO_MPEG4:
                case (byte)STREAM_TYPE.AUDIO_MPEG4:
                    vtpye = "MPEG4";
                    break;
                case (byte)STREAM_TYPE.VIDEO_H264:
                    vtpye = "H264";
                    break;
                case (byte)STREAM_TYPE.AUDIO_AAC:
                    vtpye = "ACC";
                    break;
                case (byte)STREAM_TYPE.VIDEO_AVS:
                    vtpye = "AVS";
                    break;
                case (byte)STREAM_TYPE.VIDEO_AVSPLUS:
                    vtpye = "AVS+";
                    break;
                case (byte)STREAM_TYPE.VIDEO_VC1:
                    vtpye = "VC-1";
                    break;
                case (byte)STREAM_TYPE.AUDIO_AC3:
                    vtpye = "AC3";
                    break;
                case (byte)STREAM_TYPE.AUDIO_DRA:
                    vtpye = "DRA";
                    break;
                // Any byte matching no listed value lands here and gets this fixed fallback text
                // rather than an exception.
                default:
                    vtpye = "Unkown";
                    break;
            }
            return vtpye;
        }
    }
}
