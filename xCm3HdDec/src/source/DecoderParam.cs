/*
 * Holds one set of decoder settings that Param reads from and writes to a 14-byte record. PIDs
 * default to 0x1FFF, volume to 50, video to 576i and audio to 48 kHz.
 */
using System;

namespace xCm3HdDec.source
{
    class DecoderParam
    {
        public byte tag = 0xF0;
        public byte reserved; 
        public UInt16 vPid = 0x1FFF;
        public byte vType; 
        public UInt16 aPid = 0x1FFF;
        public byte aType; 
        public UInt16 pcrPid = 0x1FFF; 
        public byte volume = 50; 
        public byte track; 
        public byte vidFmt = (byte)VIDFMT_e.VIDFMT_576I; 
        public byte audSf = (byte)AUDIO_SF_e.AUDIO_SF_48K;
    }
}
