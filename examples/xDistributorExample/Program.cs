/*
 * Builds two sample MPEG-TS parameter buffers byte by byte and hands them to an xDistributor
 * control inside a plain window. Three programs are turned into PAT, PMT and SDT sections through
 * Section, which adds header, length and CRC-32. Each section is wrapped in one 188-byte packet
 * through Packet, and the packets are grouped into channel entries through Channel. The second
 * buffer repeats the tables of the one program being sent, next to its address fields. SetParams
 * is called before Application.Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DVB.TS.CRC32;

namespace xDistributorExample
{
    /// <summary>
    /// A window with the distributor control, handed the two buffers an IP distributor module sends
    /// (SetParams): two input channels with their programs, and one program already being sent.
    /// "Param" shows the parameter block the control gives back.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Sid is the program number; the other fields are PIDs. The PCR travels on the video PID.
        /// </summary>
        class Prog
        {
            public ushort Sid, Pmt, Video, Audio;
            public string Name;
        }

        [STAThread]
        static void Main()
        {
            Prog news = new Prog { Sid = 1, Pmt = 0x100, Video = 0x101, Audio = 0x102, Name = "News" };
            Prog sports = new Prog { Sid = 2, Pmt = 0x200, Video = 0x201, Audio = 0x202, Name = "Sports" };
            Prog movies = new Prog { Sid = 3, Pmt = 0x300, Video = 0x301, Audio = 0x302, Name = "Movies" };
            // The leading 2 comes before the two channel entries: ASI-1 carries News and Sports,
            // and ASI-2 carries Movies.
            byte[] tsParam = Concat(new byte[] { 2 }, Channel("ASI-1", news, sports), Channel("ASI-2", movies));

            byte[] pmt = Pmt(news);
            byte[] sysParam = Concat(
                new byte[] { 1, 1, 2, 0, 8, 0, 1 },                 // version, MAC flag, 2 network cards, at most 8 sent, 1 sent
                new byte[] { 0, 0, 1 }, pmt.Skip(pmt.Length - 4).ToArray(),   // from channel 0, sid 1, its PMT's CRC
                new byte[] { 0x20, 239, 1, 1, 1, 0x13, 0x88, 1, 0, 0x5E, 1, 1, 1 },   // sent, card #1, UDP, 239.1.1.1:5000, MAC
                Packet(0, Pat(news)), Packet(news.Pmt, pmt), Packet(0x11, Sdt(news)),
                new byte[] { 0 });                                   // no PID filter

            xDistributor.xDistributor control = new xDistributor.xDistributor { Dock = DockStyle.Fill };
            TextBox output = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 60 };
            Button show = new Button { Text = "Param", Dock = DockStyle.Bottom };
            show.Click += (s, e) => output.Text = BitConverter.ToString(control.param).Replace("-", " ");
            Form form = new Form { Text = "xDistributor example", ClientSize = new Size(730, 510) };
            form.Controls.Add(control);
            form.Controls.Add(show);
            form.Controls.Add(output);
            control.SetParams(tsParam, sysParam);
            Application.Run(form);
        }

        // Channel entry: name length, name, visible, 32-bit TS length, TS (PAT, PMTs, SDT).
        static byte[] Channel(string name, params Prog[] progs)
        {
            byte[] ts = Concat(new[] { Packet(0, Pat(progs)) }.Concat(progs.Select(p => Packet(p.Pmt, Pmt(p)))).Concat(new[] { Packet(0x11, Sdt(progs)) }).ToArray());
            byte[] n = Encoding.ASCII.GetBytes(name);
            // The TS length is big-endian. ASI-1 has a PAT, two PMTs and an SDT, so 4 × 188 = 752
            // bytes, written 00 00 02 F0.
            return Concat(new[] { (byte)n.Length }, n, new byte[] { 1, (byte)(ts.Length >> 24), (byte)(ts.Length >> 16), (byte)(ts.Length >> 8), (byte)ts.Length }, ts);
        }

        static byte[] Pat(params Prog[] progs)
        {
            // Each entry is the program number, then the PMT PID with the reserved bits 0xE0 set;
            // PID 0x100 becomes E1 00.
            return Section(0x00, 1, progs.SelectMany(p => new[] { (byte)(p.Sid >> 8), (byte)p.Sid, (byte)(0xE0 | p.Pmt >> 8), (byte)p.Pmt }));
        }

        // H.264 video (PCR) and MPEG-2 audio.
        static byte[] Pmt(Prog p)
        {
            // Starts with the PCR PID and a zero program info length. Each stream entry is then
            // stream type, PID and a zero ES info length.
            return Section(0x02, p.Sid, new byte[] {
                (byte)(0xE0 | p.Video >> 8), (byte)p.Video, 0xF0, 0,
                0x1B, (byte)(0xE0 | p.Video >> 8), (byte)p.Video, 0xF0, 0,
                0x04, (byte)(0xE0 | p.Audio >> 8), (byte)p.Audio, 0xF0, 0 });
        }

        // One service descriptor per program: digital TV, provider "Demo", the program's name.
        static byte[] Sdt(params Prog[] progs)
        {
            // Original network id 1, then a reserved byte.
            List<byte> body = new List<byte> { 0, 1, 0xFF };
            foreach (Prog p in progs)
            {
                byte[] name = Encoding.ASCII.GetBytes(p.Name);
                // 0xFC clears the EIT flags, and 0x80 gives running status 4. The descriptor loop
                // holds n + 9 bytes for an n-byte name, and the descriptor itself n + 7; for
                // "News" that is 13 and 11.
                body.AddRange(new byte[] { (byte)(p.Sid >> 8), (byte)p.Sid, 0xFC, 0x80, (byte)(name.Length + 9), 0x48, (byte)(name.Length + 7), 1, 4 });
                body.AddRange(Encoding.ASCII.GetBytes("Demo"));
                body.Add((byte)name.Length);
                body.AddRange(name);
            }
            return Section(0x42, 1, body);
        }

        static byte[] Section(byte tableId, ushort ext, IEnumerable<byte> body)
        {
            // The length bytes are placeholders until filled below. 0xC1 means version 0, current.
            // Section number and last section number are both 0.
            List<byte> s = new List<byte> { tableId, 0, 0, (byte)(ext >> 8), (byte)ext, 0xC1, 0, 0 };
            s.AddRange(body);
            // Section length counts the bytes after the length field plus the 4 CRC bytes, so
            // Count − 3 + 4. A one-program PAT has 12 bytes here, giving length 13 and a 16-byte
            // section.
            s[1] = (byte)(0xB0 | (s.Count + 1) >> 8);
            s[2] = (byte)(s.Count + 1);
            // The CRC covers every byte from the table id on and is appended big-endian.
            uint crc = ClsCRC32.CRC32(s.ToArray(), s.Count);
            s.AddRange(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
            return s.ToArray();
        }

        static byte[] Packet(int pid, byte[] section)
        {
            // Sections must fit the 183 bytes after the header and pointer field; the rest of the
            // packet stays 0xFF.
            byte[] p = Enumerable.Repeat((byte)0xFF, 188).ToArray();
            // Payload unit start is set with the 13-bit PID, the packet carries payload only with
            // continuity counter 0, and pointer field 0 puts the section at byte 5.
            p[0] = 0x47; p[1] = (byte)(0x40 | pid >> 8); p[2] = (byte)pid; p[3] = 0x10; p[4] = 0;
            section.CopyTo(p, 5);
            return p;
        }

        static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(b => b).ToArray();
        }
    }
}
