/*
 * Fixed transport stream PIDs of the PAT, CAT, NIT and SDT tables.
 */
namespace xDistributor.Ts
{
    // PSI的PID
    internal enum SI_PID
    {
        PAT = 0x0000,
        CAT = 0x0001,
        NIT = 0x0010,
        SDT = 0x0011
    };
}
