using System;
using System.Collections.Generic;
using System.Text;

namespace AlroNo.Tests
{
    /// <summary>Builds a small transport stream: PAT, one PMT per program and an SDT with the names.</summary>
    static class Ts
    {
        /// <summary>A program: service id, PMT PID, PCR PID, name and its streams (type, PID, descriptor tag or 0).</summary>
        public class Prog
        {
            public ushort Sid, PmtPid, PcrPid;
            public string Name;
            public int[][] Streams;
        }

        public static byte[] Build(params Prog[] progs)
        {
            var pat = new List<byte>();
            var sdt = new List<byte> { 0, 1, 0xFF };
            var packets = new List<byte>();
            foreach (Prog p in progs)
            {
                pat.AddRange(new byte[] { (byte)(p.Sid >> 8), (byte)p.Sid, (byte)(0xE0 | p.PmtPid >> 8), (byte)p.PmtPid });
                var pmt = new List<byte> { (byte)(p.Sid >> 8), (byte)p.Sid, 0xC1, 0, 0, (byte)(0xE0 | p.PcrPid >> 8), (byte)p.PcrPid, 0xF0, 0 };
                foreach (int[] s in p.Streams)
                {
                    int dlen = s[2] == 0 ? 0 : 2;
                    pmt.AddRange(new byte[] { (byte)s[0], (byte)(0xE0 | s[1] >> 8), (byte)s[1], 0xF0, (byte)dlen });
                    if (dlen > 0)
                        pmt.AddRange(new byte[] { (byte)s[2], 0 });
                }
                packets.AddRange(Packet(p.PmtPid, Section(2, pmt)));
                byte[] name = Encoding.ASCII.GetBytes(p.Name);
                sdt.AddRange(new byte[] { (byte)(p.Sid >> 8), (byte)p.Sid, 0xFC, 0x80, (byte)(name.Length + 5), 0x48, (byte)(name.Length + 3), 1, 0, (byte)name.Length });
                sdt.AddRange(name);
            }
            pat.InsertRange(0, new byte[] { 0, 1, 0xC1, 0, 0 });
            packets.InsertRange(0, Packet(0, Section(0, pat)));
            sdt.InsertRange(0, new byte[] { 0, 1, 0xC1, 0, 0 });
            packets.AddRange(Packet(0x11, Section(0x42, sdt)));
            return packets.ToArray();
        }

        // table id, section length, body and a CRC left at zero (the parser does not check it)
        static List<byte> Section(byte tableId, List<byte> body)
        {
            int len = body.Count + 4;
            var s = new List<byte> { tableId, (byte)(0xB0 | len >> 8), (byte)len };
            s.AddRange(body);
            s.AddRange(new byte[4]);
            return s;
        }

        static byte[] Packet(int pid, List<byte> section)
        {
            byte[] p = new byte[188];
            for (int i = 0; i < p.Length; i++)
                p[i] = 0xFF;
            p[0] = 0x47;
            p[1] = (byte)(0x40 | pid >> 8);
            p[2] = (byte)pid;
            p[3] = 0x10;
            p[4] = 0;
            section.CopyTo(p, 5);
            return p;
        }
    }
}
