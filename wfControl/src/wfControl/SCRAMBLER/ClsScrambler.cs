using System;
using System.Collections.Generic;

namespace wfControl.SCRAMBLER
{
    /// <summary>
    /// The scrambler's conditional access entries that the multiplexer writes into its outputs:
    /// ECMs go into the PMT of one output program, EMMs into the CAT of every output.
    /// </summary>
    public class ClsScrambler
    {
        public class ClsEntry
        {
            public bool isEcm;
            public byte outCh;
            public ushort programNumber;
            public ushort casID;
            public ushort PID;
        }

        public List<ClsEntry> entries = new List<ClsEntry>();

        /// <summary>
        /// The PIDs of all entries, which the multiplexer must not give to other streams.
        /// </summary>
        public ushort[] ScramblerPIDs
        {
            get
            {
                List<ushort> pids = new List<ushort>();
                foreach (ClsEntry e in entries)
                    if (!pids.Contains(e.PID)) pids.Add(e.PID);
                return pids.ToArray();
            }
        }

        /// <summary>
        /// The EMM entries as CA system id &lt;&lt; 16 | EMM PID.
        /// </summary>
        public uint[] GetEmmPID_CasID()
        {
            return entries.FindAll(e => !e.isEcm).ConvertAll(Pack).ToArray();
        }

        /// <summary>
        /// The ECM entries of one output program as CA system id &lt;&lt; 16 | ECM PID.
        /// </summary>
        public uint[] GetEcmPID_CasID_of_program(byte outCh, ushort programNumber)
        {
            return entries.FindAll(e => e.isEcm && e.outCh == outCh && e.programNumber == programNumber).ConvertAll(Pack).ToArray();
        }

        /// <summary>
        /// The entries as the device keeps them (its scrambler table), 8 bytes each: ECM 1 / EMM 0,
        /// output, program number, CA system id, PID (big-endian). Setting it replaces the entries.
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                byte[] buf = new byte[entries.Count * 8];
                for (int i = 0; i < entries.Count; i++)
                {
                    ClsEntry e = entries[i];
                    buf[i * 8] = (byte)(e.isEcm ? 1 : 0);
                    buf[i * 8 + 1] = e.outCh;
                    buf[i * 8 + 2] = (byte)(e.programNumber >> 8);
                    buf[i * 8 + 3] = (byte)e.programNumber;
                    buf[i * 8 + 4] = (byte)(e.casID >> 8);
                    buf[i * 8 + 5] = (byte)e.casID;
                    buf[i * 8 + 6] = (byte)(e.PID >> 8);
                    buf[i * 8 + 7] = (byte)e.PID;
                }
                return buf;
            }
            set
            {
                entries.Clear();
                for (int i = 0; value != null && i + 8 <= value.Length; i += 8)
                {
                    ClsEntry e = new ClsEntry();
                    e.isEcm = value[i] == 1;
                    e.outCh = value[i + 1];
                    e.programNumber = (ushort)(value[i + 2] << 8 | value[i + 3]);
                    e.casID = (ushort)(value[i + 4] << 8 | value[i + 5]);
                    e.PID = (ushort)(value[i + 6] << 8 | value[i + 7]);
                    entries.Add(e);
                }
            }
        }

        private static uint Pack(ClsEntry e)
        {
            return ((uint)e.casID << 16) | e.PID;
        }
    }
}
