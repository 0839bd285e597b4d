/*
 * Values repeat across names: the SRC_ and SEND_ entries reuse the numbers 0 to 4. So converting a
 * number back to this enum cannot tell which name was meant.
 */
namespace xDistributor
{
    enum TVlevel_e
    {
        SRC_CH      = 0,
        SRC_PG_NAME = 1,
        SRC_SID     = 2,
        SRC_PMT     = 2,
        SRC_PCR     = 2,
        SRC_PG_LOOPINFO = 2,
        SRC_PG_LOOPINFO_DES  = 3,
        SRC_PIDS    = 2,
        SRC_VIDEO   = 3,
        SRC_AUDIO   = 3,
        SRC_OTHERPID= 3,
        SRC_DES     = 4,
        SEND_TOTAL  = 0,
        SEND_PG_NAME= 1,
        SEND_SID    = 2,
        SEND_PMT    = 2,
        SEND_PCR    = 2,
        SEND_NET    = 2,
        SNED_NETWORKCARD = 2,
        SEND_PG_LOOPINFO = 2,
        SEND_PG_LOOPINFO_DES = 3,
        SEND_PIDS   = 2,
        SEND_VIDEO  = 3,
        SEND_AUDIO  = 3,
        SEND_OTHERPID=3,
        SEND_DES    = 4,
    };
}
