/*
 * Defines the codes used to describe streams and decoder output: stream types, descriptor tags,
 * track modes, video formats and audio sample rates. TRACK_e, VIDFMT_e and AUDIO_SF_e take values
 * from 0 in order of declaration. That position is the byte stored in DecoderParam.
 */
namespace xCm3HdDec.source
{
    enum STREAM_DES_TAG
    {
        DESCRIBE_AC3_TAG = 0x6A,
        DESCRIBE_EAC3_TAG = 0x7A,
        DESCRIBE_DRA_TAG = 0xA0
    }

    enum STREAM_TYPE
    {
	    /* video stream type */
	    VIDEO_MPEG1 = 0x1,
	    VIDEO_MPEG2 = 0x2,
	    VIDEO_MPEG4 = 0x10,
	    VIDEO_H264 = 0x1B,
	    VIDEO_AVS = 0x42,
	    VIDEO_AVSPLUS = 0x43,
        VIDEO_VC1 = 0xEA,

        /* audio stream type */
	    AUDIO_MPEG1 = 0x3,
	    AUDIO_MPEG2 = 0x4,
	    AUDIO_MPEG4 = 0x11,
	    AUDIO_AAC = 0xF,
	    AUDIO_AC3 = 0x81,
	    AUDIO_DRA = 0x82,

	    /* user define stream */
	    USER_DEFINE_STREAM = 0x6,
 
	    /* reserved */
	    RESERVED = 0x0
    }     

    enum TRACK_e
    {
        STEREO = 0,
        LEFT,
        RIGHT,
        MONO
    }

    /// <summary>
    /// Adding or moving a member changes the code of every member after it, and so what stored
    /// bytes mean.
    /// </summary>
    enum VIDFMT_e
    {
        VIDFMT_AUTO = 0,    
        VIDFMT_480I,        
        VIDFMT_480P,
        /// <summary>
        /// Has the value 3, which is the default vidFmt.
        /// </summary>
        VIDFMT_576I,       
        VIDFMT_576P,       
        VIDFMT_720P_50HZ,  
        VIDFMT_720P_60HZ,
        VIDFMT_1080I_50HZ,
        VIDFMT_1080I_60HZ,
        VIDFMT_1080P_50HZ,
        VIDFMT_1080P_60HZ,
    }

    enum AUDIO_SF_e
    {  
        AUDIO_SF_AUTO,
        AUDIO_SF_32K,    
        AUDIO_SF_44K1,   
        /// <summary>
        /// Has the value 3, which is the default audSf.
        /// </summary>
        AUDIO_SF_48K,    
        AUDIO_SF_88K2,    
        AUDIO_SF_96K,    
        AUDIO_SF_176K4,   
        AUDIO_SF_192K,   
    }
}
