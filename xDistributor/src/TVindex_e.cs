/*
 * Seven names numbered 0 to 6 in the order listed.
 */
namespace xDistributor
{
    enum TVindex_e
    {
        SID,
        PMT,
        PCR,
        NET,
        NETWORKCARD,
        LOOPINFO,
        PIDS,
    };
}
