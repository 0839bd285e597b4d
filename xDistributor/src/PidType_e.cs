/*
 * Three PID categories, VIDEO, AUDIO and OTHER, numbered 0 to 2.
 */
namespace xDistributor
{
    enum PidType_e
    {
        VIDEO,
        AUDIO,
        OTHER
    };
}
