using System;

namespace DVB.TS.table.NIT
{
    /// <summary>
    /// Network information table (PID 0x10, table_id 0x40) of one output, one section: the network
    /// id, the network descriptor loop and the transport stream loop (each entry: transport stream
    /// id, original network id, descriptors), kept as bytes.
    /// </summary>
    public class ClsNIT : ClsTS
    {
        public UInt16 networkID;
        public byte Ver;
        public byte[] network_descriptor;
        public byte[] stream_loop_descriptor;

        public ClsNIT()
        {
            Clear();
        }

        public void Clear()
        {
            networkID = 1;
            Ver = 0;
            network_descriptor = new byte[0];
            stream_loop_descriptor = new byte[0];
        }

        /// <summary>
        /// The NIT packets. Set: the NIT is looked for in a TS buffer; without one the table stays
        /// empty.
        /// </summary>
        public byte[] ts
        {
            get
            {
                byte[] table = GreatNIT_Table(networkID, Ver, 0, 0, network_descriptor, stream_loop_descriptor);
                return TableToTS(table, false, table.Length, 0x10);
            }
            set
            {
                Clear();
                bool mode;
                if (value == null || !TS_SYNC_Search(value, out mode))
                    return;
                byte[] table = GetTSFromBuf(value, mode, 0x10, 0x40, 0, 0);
                if (table.Length == 0)
                    return;
                table = TStoTable(table, table.Length);
                uint crc;
                GetVerAndCRC32(table, out Ver, out crc);
                parseNIT(table, out networkID, out network_descriptor, out stream_loop_descriptor);
            }
        }
    }
}
