/*
 * Public section header fields shared by table classes; PmtSection fills them in its constructor
 * and serialises them byte by byte.
 */
namespace xDistributor
{
    // 从此类继承的类应自带所继承类的变长部分的长度和crc32
    public abstract class TableHeader
    {
        public byte table_id;
        public byte section_syntax_indicator;
        public ushort section_length;
        public byte version_number;
        public byte current_next_indicator;
        public byte section_number;
        public byte last_section_number;
    }
}
