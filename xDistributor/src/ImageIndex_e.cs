/*
 * Sequential indexes from 0 by position; inserting or reordering names shifts every later value.
 */
namespace xDistributor
{
    enum ImageIndex_e
    {
        CHANNEL,
        CHANNEL_UNLOCK,
        PROGRAM,
        PROGRAM_UNLOCK,
        SID,
        PMT,
        PCR,
        PRGORAM_LOOP,
        VIDEO,
        AUDIO,
        PIDS,
        PID,    //其他pid
        PID_UNLOCK,
        DESCRIPTOR,
        IP_PORT,
        NETWORKCARD,    //网卡
    };
}
