using System;
using DVB.TS.table.descriptor;

namespace DVB.TS.table.CAT
{
    /// <summary>
    /// Conditional access table: the CA descriptors (CA system id and EMM PID) of one channel. An
    /// input CAT is parsed from the searched stream; an output CAT is built by the multiplexer and
    /// also carries, on PID 0x1FFF, which input channel and source PID each entry came from.
    /// </summary>
    public class ClsCAT : ClsTS
    {
        public ClsDescriptor.ClsCAdescriptor[] ca_descriptor = new ClsDescriptor.ClsCAdescriptor[20];
        public int casNum;
        private byte ch;
        private bool isInput;
        private byte _ver;

        public ClsCAT(byte ch, bool isInput)
        {
            this.ch = ch;
            this.isInput = isInput;
            Clear();
        }

        public void Clear()
        {
            casNum = 0;
            _ver = 0;
            for (int i = 0; i < ca_descriptor.Length; i++)
                ca_descriptor[i] = null;
        }

        public byte CAT_Ver
        {
            get { return _ver; }
            set { _ver = (byte)(value & 0x1F); }
        }

        /// <summary>
        /// Appends an entry; fails when the table is full, the PID is not valid, or the same
        /// source channel, CA system id and PID are already there.
        /// </summary>
        public bool addCAdescriptor(byte srcCH, ushort casId, ushort emmPid, byte[] priv)
        {
            if (casNum >= ca_descriptor.Length || getCAindex(srcCH, casId, (ushort)(emmPid & 0x1FFF)) < casNum)
                return false;
            ClsDescriptor.ClsCAdescriptor ca = new ClsDescriptor.ClsCAdescriptor(ch, isInput);
            if (!ca.Add(srcCH, casId, emmPid, priv))
                return false;
            ca_descriptor[casNum++] = ca;
            return true;
        }

        public bool delCAdescriptor(int index)
        {
            if (index < 0 || index >= casNum)
                return false;
            for (int i = index; i < casNum - 1; i++)
                ca_descriptor[i] = ca_descriptor[i + 1];
            ca_descriptor[--casNum] = null;
            return true;
        }

        /// <summary>
        /// Index of the entry from channel ch with this CA system id and source PID; casNum when
        /// there is none.
        /// </summary>
        public int getCAindex(byte ch, ushort casId, ushort srcPid)
        {
            int i = 0;
            for (; i < casNum; i++)
            {
                if (ca_descriptor[i].SrcCH == ch && ca_descriptor[i].CA_system_id == casId && ca_descriptor[i].Src_PID == srcPid)
                    break;
            }
            return i;
        }

        /// <summary>
        /// The CAT on PID 1. Set: the CAT is looked for in a TS buffer.
        /// </summary>
        public byte[] CAT_TS
        {
            get { return TableTS(null); }
            set
            {
                Clear();
                bool mode;
                if (value == null || !TS_SYNC_Search(value, out mode))
                    return;
                byte[] table = GetTSFromBuf(value, mode, 0x01, 0x01, 0, 0);
                table = TStoTable(table, table.Length);
                uint crc;
                GetVerAndCRC32(table, out _ver, out crc);
                byte[] loop = ParseCAT(table);
                for (int i = 0; casNum < ca_descriptor.Length; i++)
                {
                    byte[] desc;
                    parseProgramInformation(loop, out desc, i);
                    if (desc.Length == 0)
                        break;
                    if (desc[0] != 0x09)
                        continue;
                    ClsDescriptor.ClsCAdescriptor ca = new ClsDescriptor.ClsCAdescriptor(ch, isInput);
                    ca.Descriptor = desc;
                    if (ca.PID < 0x1FFF)
                        ca_descriptor[casNum++] = ca;
                }
            }
        }

        /// <summary>
        /// The origin of each output entry (ClsCAdescriptor.muxDescriptor records) as a CAT, section
        /// 0, on PID 0x1FFF. Set: the records are matched to the entries by CA system id and PID.
        /// </summary>
        public byte[] source_TS
        {
            get
            {
                byte[] loop = new byte[0];
                for (int i = 0; i < casNum; i++)
                    loop = Join(loop, ca_descriptor[i].muxDescriptor);
                byte[] table = GreatCAT_Table(0x00, 0x00, 0x00, loop);
                return TableToTS(table, false, table.Length, 0x1FFF);
            }
            set
            {
                if (value == null || value.Length < 188)
                    return;
                byte[] loop = ParseCAT(TStoTable(value, value.Length));
                for (int p = 0; p + 8 <= loop.Length; p += loop[p + 1] + 2)
                {
                    if (loop[p] != 0x09 || loop[p + 1] < 6)
                        continue;
                    ushort src = (ushort)((loop[p + 2] << 8) | loop[p + 3]);
                    ushort casId = (ushort)((loop[p + 4] << 8) | loop[p + 5]);
                    ushort pid = (ushort)(((loop[p + 6] << 8) | loop[p + 7]) & 0x1FFF);
                    for (int i = 0; i < casNum; i++)
                    {
                        if (ca_descriptor[i].CA_system_id == casId && ca_descriptor[i].PID == pid)
                        {
                            ca_descriptor[i].SrcCH = (byte)(src >> 13);
                            ca_descriptor[i].Src_PID = (ushort)(src & 0x1FFF);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The CAT with the scrambler's EMM entries (CA system id &lt;&lt; 16 | EMM PID) in place of
        /// the entries of the same CA system.
        /// </summary>
        public byte[] GetScrmCAT_TS(uint[] casId_emmPid)
        {
            return TableTS(casId_emmPid);
        }

        private byte[] TableTS(uint[] casId_emmPid)
        {
            byte[] loop = new byte[0];
            if (casId_emmPid != null)
            {
                foreach (uint e in casId_emmPid)
                    loop = Join(loop, new byte[] { 0x09, 0x04, (byte)(e >> 24), (byte)(e >> 16), (byte)((e >> 8) | 0xE0), (byte)e });
            }
            for (int i = 0; i < casNum; i++)
            {
                if (casId_emmPid == null || Array.FindIndex(casId_emmPid, e => (e >> 16) == ca_descriptor[i].CA_system_id) < 0)
                    loop = Join(loop, ca_descriptor[i].Descriptor);
            }
            byte[] table = GreatCAT_Table(_ver, 0x00, 0x00, loop);
            return TableToTS(table, false, table.Length, 0x0001);
        }

        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }
    }
}
