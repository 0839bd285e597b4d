/*
 * Two transport choices, UDP and RTP, numbered 0 and 1.
 */
namespace xDistributor
{
    enum TRANS_PROTOCOL
    {
        UDP,
        RTP
    };
}
