using System;

namespace DVB.TS.table.BAT
{
    /// <summary>
    /// Bouquet association table (PID 0x11, table_id 0x4A) of one output, one bouquet and one
    /// section: the bouquet id, the bouquet descriptor loop and the transport stream loop, kept as
    /// bytes. An output without a bouquet has no BAT packets.
    /// </summary>
    public class ClsBAT : ClsTS
    {
        public bool exist;
        public UInt16 bouquetID;
        public byte Ver;
        public byte[] bouquet_descriptor;
        public byte[] stream_loop_descriptor;

        public ClsBAT()
        {
            Clear();
        }

        public void Clear()
        {
            exist = false;
            bouquetID = 1;
            Ver = 0;
            bouquet_descriptor = new byte[0];
            stream_loop_descriptor = new byte[0];
        }

        /// <summary>
        /// The BAT packets, empty without a bouquet. Set: the BAT of the first bouquet is looked
        /// for in a TS buffer.
        /// </summary>
        public byte[] ts
        {
            get
            {
                if (!exist)
                    return new byte[0];
                byte[] table = GreatBAT_Table(bouquetID, Ver, 0, 0, bouquet_descriptor, stream_loop_descriptor);
                return TableToTS(table, false, table.Length, 0x11);
            }
            set
            {
                Clear();
                bool mode;
                if (value == null || !TS_SYNC_Search(value, out mode))
                    return;
                UInt16[] bouquets = SearchBatBounquerID(value, mode);
                if (bouquets.Length == 0)
                    return;
                byte[] table = GetTSFromBuf(value, mode, 0x11, 0x4A, 0, bouquets[0]);
                table = TStoTable(table, table.Length);
                uint crc;
                GetVerAndCRC32(table, out Ver, out crc);
                parseBAT(table, out bouquetID, out bouquet_descriptor, out stream_loop_descriptor);
                exist = true;
            }
        }
    }
}
