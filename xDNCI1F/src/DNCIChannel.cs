/*
 * Three plain field holders with no methods or validation; callers set and read every field
 * directly.
 */
namespace xDNCI_1F
{
    class DNCIDvbs
    {
        public uint symbolRate;
        public byte f22k;
        public byte pol;
        public uint lnbFreq;
    }

    class DNCIDvbt
    {
        public uint bandWidth;
    }

    class DNCIDtmb
    {
        public uint bandWidth;
    }
}
