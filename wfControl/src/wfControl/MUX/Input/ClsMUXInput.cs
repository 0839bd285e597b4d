using System;
using DVB.TS.table.PMT;
using DVB.TS.table.SDT;
using DVB.TS.table.CAT;

namespace wfControl.MUX.Input
{
    /// <summary>
    /// One input channel of the multiplexer: the programs (PMTs), SDT and CAT found in its
    /// transport stream and the PIDs it carries. The stream is either the device's search reply
    /// (the SI packets plus a PID list in PAT form on PID 0x1FFF, two PIDs to an entry) or a
    /// transport stream file (188- or 204-byte packets).
    /// </summary>
    public class ClsMUXInput : DVB.TS.ClsTS
    {
        public byte ch;
        public ClsPMT[] pmt = new ClsPMT[100];
        public int pmtNum;
        public ClsSDT sdt = new ClsSDT();
        public ClsCAT cat;
        public ushort[] PIDlist = new ushort[0];
        public ushort NetworkID;
        public ushort ts_id;
        public byte PATVer;
        private byte[] _ts = new byte[0];

        public ClsMUXInput(byte ch)
        {
            this.ch = ch;
            cat = new ClsCAT(ch, true);
            Clear();
        }

        public void Clear()
        {
            for (int i = 0; i < pmt.Length; i++)
                pmt[i] = null;
            pmtNum = 0;
            sdt.Clear();
            cat.Clear();
            PIDlist = new ushort[0];
            NetworkID = sdt.networkID;
            ts_id = sdt.ts_id;
            PATVer = 0;
            _ts = new byte[0];
        }

        /// <summary>
        /// True when the stream has programs, EMMs or PIDs.
        /// </summary>
        public bool status
        {
            get { return pmtNum > 0 || cat.casNum > 0 || PIDlist.Length > 0; }
        }

        /// <summary>
        /// True when the PID was seen in the searched stream.
        /// </summary>
        public bool isSearchPID(ushort pid)
        {
            return Array.IndexOf(PIDlist, pid) >= 0;
        }

        /// <summary>
        /// Index of the program with this number; pmtNum or more when there is none.
        /// </summary>
        public ushort getProgramIndex(ushort sid)
        {
            ushort i = 0;
            while (i < pmtNum && pmt[i].programNumber != sid)
                i++;
            return i;
        }

        /// <summary>
        /// The PIDs of the stream in ascending order.
        /// </summary>
        public ushort[] Compositor_pidlist
        {
            get
            {
                ushort[] list = (ushort[])PIDlist.Clone();
                Array.Sort(list);
                return list;
            }
        }

        /// <summary>
        /// The stream as it was set. Set: the stream is parsed; a buffer without TS sync leaves the
        /// channel empty.
        /// </summary>
        public byte[] ts_buf
        {
            get { return _ts; }
            set
            {
                Clear();
                bool mode;
                if (value == null || !TS_SYNC_Search(value, out mode))
                    return;
                _ts = value;
                int len = mode ? 204 : 188;
                bool[] seen = new bool[0x2000];
                for (int p = 0; p + 3 <= value.Length && value[p] == 0x47; p += len)
                    seen[((value[p + 1] << 8) | value[p + 2]) & 0x1FFF] = true;
                ushort id;
                byte[] table = GetTSFromBuf(value, mode, 0x1FFF, 0x00, 0x00, 0);
                foreach (uint pids in ParsePAT(TStoTable(table, table.Length), out id))
                {
                    seen[(pids >> 16) & 0x1FFF] = true;
                    seen[pids & 0x1FFF] = true;
                }
                seen[0x1FFF] = false;
                for (int pid = 0; pid < seen.Length; pid++)
                {
                    if (seen[pid])
                    {
                        Array.Resize(ref PIDlist, PIDlist.Length + 1);
                        PIDlist[PIDlist.Length - 1] = (ushort)pid;
                    }
                }

                table = GetTSFromBuf(value, mode, 0x0000, 0x00, 0x00, 0);
                table = TStoTable(table, table.Length);
                uint crc;
                GetVerAndCRC32(table, out PATVer, out crc);
                foreach (uint program in ParsePAT(table, out ts_id))
                {
                    ushort number = (ushort)(program >> 16);
                    if (number == 0 || pmtNum >= pmt.Length)
                        continue;
                    byte[] pmtTs = GetTSFromBuf(value, mode, (ushort)(program & 0x1FFF), 0x02, 0x00, number);
                    if (pmtTs.Length == 0)
                        continue;
                    ClsPMT p = new ClsPMT(true, ch);
                    p.ts = pmtTs;
                    pmt[pmtNum++] = p;
                }
                sdt.ts = value;
                NetworkID = sdt.networkID;
                cat.CAT_TS = value;
            }
        }
    }
}
