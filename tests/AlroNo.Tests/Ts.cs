/*
 * Make emits the PAT on PID 0, then each program's PMT on its PMT PID, then the SDT on PID 0x11.
 * Each section goes into a single packet. Section builds the long-form header, appends four CRC
 * bytes and then fills in section_length. Packet puts the section after a zero pointer field and
 * pads the rest with 0xFF.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AlroNo.Tests
{
    /// <summary>
    /// Builds a small transport stream for the tests: a PAT, one PMT per program and an SDT with the
    /// names, one 188-byte packet per section (the CRC is left zero; the parser doesn't check it).
    /// </summary>
    static class Ts
    {
        /// <summary>
        /// Sid is the service id and Pmt is the PMT PID. Each stream is a stream type, an
        /// elementary PID and a descriptor tag, where 0 means no descriptor.
        /// </summary>
        public class Prog
        {
            public int Sid, Pmt;
            public string Name;
            public (int type, int pid, int tag)[] Streams;
            public Prog(int sid, int pmt, string name, params (int type, int pid, int tag)[] streams)
            {
                Sid = sid; Pmt = pmt; Name = name; Streams = streams;
            }
        }

        public static byte[] Make(params Prog[] progs)
        {
            var ts = new List<byte>();
            // Each program adds four bytes: Sid, then 0xE0 reserved bits over the PMT PID. For
            // example, Sid 0x42 with Pmt 0x100 gives 00 42 E1 00.
            ts.AddRange(Packet(0, Section(0x00, 1, progs.SelectMany(p => new[] { (byte)(p.Sid >> 8), (byte)p.Sid, (byte)(0xE0 | p.Pmt >> 8), (byte)p.Pmt }))));
            foreach (var p in progs)
            {
                // The PCR PID is the first stream's PID, so Streams must not be empty. F0 00 is an
                // empty program info loop.
                var body = new List<byte> { (byte)(0xE0 | p.Streams[0].pid >> 8), (byte)p.Streams[0].pid, 0xF0, 0 };
                foreach (var s in p.Streams)
                {
                    // A nonzero tag becomes an empty descriptor (tag, length 0), so ES_info_length
                    // is 2.
                    byte[] desc = s.tag == 0 ? new byte[0] : new byte[] { (byte)s.tag, 0 };
                    body.AddRange(new byte[] { (byte)s.type, (byte)(0xE0 | s.pid >> 8), (byte)s.pid, 0xF0, (byte)desc.Length });
                    body.AddRange(desc);
                }
                ts.AddRange(Packet(p.Pmt, Section(0x02, p.Sid, body)));
            }
            var sdt = new List<byte> { 0, 1, 0xFF };
            foreach (var p in progs)
            {
                byte[] name = Encoding.ASCII.GetBytes(p.Name);
                // For each service: service id, then FC and 80 (running status 4). Next come the
                // loop length, a 0x48 descriptor of service type 1, no provider name, then the
                // name. For "News" this gives 09 48 07 01 00 04 followed by the name.
                sdt.AddRange(new[] { (byte)(p.Sid >> 8), (byte)p.Sid, (byte)0xFC, (byte)0x80, (byte)(name.Length + 5), (byte)0x48, (byte)(name.Length + 3), (byte)1, (byte)0, (byte)name.Length });
                sdt.AddRange(name);
            }
            ts.AddRange(Packet(0x11, Section(0x42, 1, sdt)));
            return ts.ToArray();
        }

        static byte[] Section(byte tableId, int ext, IEnumerable<byte> body)
        {
            // The length bytes are placeholders. ext is the transport stream id, or the program
            // number for a PMT. 0xC1 means version 0 and current; section 0 of 0.
            var s = new List<byte> { tableId, 0, 0, (byte)(ext >> 8), (byte)ext, 0xC1, 0, 0 };
            s.AddRange(body);
            s.AddRange(new byte[4]);
            // section_length counts every byte after the first three, CRC included; 0xB0 supplies
            // the syntax and reserved bits. A section over 183 bytes makes CopyTo throw.
            s[1] = (byte)(0xB0 | (s.Count - 3) >> 8);
            s[2] = (byte)(s.Count - 3);
            return s.ToArray();
        }

        static byte[] Packet(int pid, byte[] section)
        {
            byte[] p = Enumerable.Repeat((byte)0xFF, 188).ToArray();
            // Sync byte, then payload_unit_start with the PID's high bits, then payload-only with
            // continuity 0, then pointer field 0.
            p[0] = 0x47; p[1] = (byte)(0x40 | pid >> 8); p[2] = (byte)pid; p[3] = 0x10; p[4] = 0;
            section.CopyTo(p, 5);
            return p;
        }
    }
}
