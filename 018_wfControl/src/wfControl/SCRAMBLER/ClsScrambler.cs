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

        private static uint Pack(ClsEntry e)
        {
            return ((uint)e.casID << 16) | e.PID;
        }
    }
}
