/*
 * Table ID values of the PAT, PMT and SDT in MPEG-2/DVB streams.
 */
namespace xDistributor
{
    // PSI的表ID
    public enum SI_TABLE_ID
    {
        PAT = 0x00,
        PMT = 0x02,
        SDT = 0x42,
    };
}
