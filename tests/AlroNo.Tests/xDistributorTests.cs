/*
 * Builds the channel buffer and the sent-program buffer of an IP distributor module and hands both
 * to the control through SetParams. It then checks the source and send trees, the editors of a
 * sent program, and the param buffer the control rebuilds. Each sent record's tables are read back
 * with ClsParseTS, which is also tested alone on 188- and 204-byte packets.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DVB.TS.CRC32;
using xDistributor.Ts;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>
    /// xDistributor's distributor control through SetParams and param, handed the buffers of an IP distributor
    /// module, and the SI rules it rests on.
    /// </summary>
    public class xDistributorTests
    {
        static readonly Ts.Prog One = new Ts.Prog(1, 0x100, "One", (0x1B, 0x101, 0), (0x04, 0x102, 0));
        static readonly Ts.Prog Two = new Ts.Prog(2, 0x200, "Two", (0x1B, 0x201, 0), (0x06, 0x202, 0xA0));

        // An SDT section of services (sid, provider bytes, name bytes), each with its service descriptor.
        static byte[] Sdt(params (int sid, byte[] provider, byte[] name)[] services)
        {
            // Original network id 0x0001 and a reserved byte open the SDT body after the section
            // header.
            byte[] body = { 0, 1, 0xFF };
            foreach (var s in services)
            {
                int len = 3 + s.provider.Length + s.name.Length;
                // Service id, 0xFC (no EIT flags) and 0x80 (running status 4, not scrambled,
                // loop-length high bits 0) come first. Then the loop length and service descriptor
                // 0x48 with service type 1, provider and name. len counts the type byte and both
                // length bytes.
                body = LibraryTests.Concat(body, new byte[] { (byte)(s.sid >> 8), (byte)s.sid, 0xFC, 0x80, (byte)(len + 2), 0x48, (byte)len, 1, (byte)s.provider.Length },
                    s.provider, new[] { (byte)s.name.Length }, s.name);
            }
            // PID 0x11 and table id 0x42 are the DVB SDT's.
            return LibraryTests.Packet(0x11, LibraryTests.Section(0x42, 1, body));
        }

        // "One" with a provider named in GB2312 (code 0x13): its PAT, PMT and SDT packets.
        static readonly byte[] OneTables = LibraryTests.Concat(Ts.Make(One).Take(376).ToArray(),
            Sdt((1, new byte[] { 0x13, 0xD6, 0xD0, 0xCE, 0xC4 }, new byte[] { (byte)'O', (byte)'n', (byte)'e' })));

        static byte[] TsParam(params (string name, bool visible, byte[] ts)[] channels)
        {
            // A count byte, then per channel its name length, ASCII name, a visible flag, two zero
            // bytes, and the 16-bit big-endian stream length before the stream.
            byte[] p = { (byte)channels.Length };
            foreach (var c in channels)
                p = LibraryTests.Concat(p, new[] { (byte)c.name.Length }, System.Text.Encoding.ASCII.GetBytes(c.name),
                    new byte[] { (byte)(c.visible ? 1 : 0), 0, 0, (byte)(c.ts.Length >> 8), (byte)c.ts.Length }, c.ts);
            return p;
        }

        // Version 1, MAC flag, 2 network cards, at most 4 sent, then the records: channel 0, sid, PMT
        // CRC, sent on card #1 by UDP to 239.1.1.<n>:5000 with its multicast MAC, tables, no PIDs.
        static byte[] SysParam(params (int sid, uint crc, byte[] tables)[] records)
        {
            byte[] p = { 1, 1, 2, 0, 4, 0, (byte)records.Length };
            byte n = 1;
            foreach (var r in records)
            {
                // 0x1388 is port 5000, and 01:00:5E plus the low 23 bits of 239.1.1.n is that
                // group's standard multicast MAC; the trailing 0 is an empty PID list.
                p = LibraryTests.Concat(p, new byte[] { 0, 0, (byte)r.sid, (byte)(r.crc >> 24), (byte)(r.crc >> 16), (byte)(r.crc >> 8), (byte)r.crc,
                    0x20, 239, 1, 1, n, 0x13, 0x88, 1, 0, 0x5E, 1, 1, n }, r.tables, new byte[] { 0 });
                n++;
            }
            return p;
        }

        static xDistributor.xDistributor Control(byte[] tsParam, byte[] sysParam, out Form form)
        {
            var c = new xDistributor.xDistributor { Dock = DockStyle.Fill };
            form = new Form { Width = 760, Height = 460 };
            form.Controls.Add(c);
            form.Show();
            c.SetParams(tsParam, sysParam);
            return c;
        }

        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        static void Leave(Control c)
        {
            // Editors commit their value on Leave, so the protected OnLeave is invoked by
            // reflection to raise it without moving focus.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>The i-th record of a param block of single-table records, with no PIDs: 20 + 564 + 1 bytes.</summary>
        static byte[] Record(byte[] param, int i)
        {
            // Records begin after the 7-byte header, each 20 bytes of addressing, three 188-byte
            // packets and a zero PID count. This offset only fits records whose tables are exactly
            // three packets.
            return param.Skip(7 + i * 585).Take(585).ToArray();
        }

        static ClsParseTS.PROG Parse(byte[] record)
        {
            // Assigning ts_buf makes the parser fill plist, and the record's tables must describe
            // exactly one program.
            var parser = new ClsParseTS { ts_buf = record.Skip(20).Take(564).ToArray() };
            Assert.Equal(1, parser.plist.number);
            return parser.plist.program[0];
        }

        [Fact]
        public void ListsTheProgramsOfEachVisibleChannelAndTheSentOnes()
        {
            byte[] ts = TsParam(("ASI-1", true, Ts.Make(One, Two)), ("Hidden", false, Ts.Make(One)),
                ("ASI-2", true, Ts.Make(new Ts.Prog(3, 0x300, "Three", (0x02, 0x301, 0)))));
            var c = Control(ts, SysParam((1, 0, OneTables), (2, 0x1234, Ts.Make(Two))), out Form form);
            using (form)
            {
                TreeView src = Find<TreeView>(c, "treeViewSrcPrograms");
                // The hidden channel is skipped.
                Assert.Equal(new[] { "ASI-1", "ASI-2" }, Texts(src.Nodes));
                Assert.Equal(new[] { "One", "Two" }, Texts(src.Nodes[0].Nodes));
                // The children are the sid, the PMT PID 0x100 = 256, the PCR PID 0x101 = 257, then
                // the stream loop with each type in decimal and its PID.
                Assert.Equal(new[] { "1", "256", "257", "program Loop Information", "H264 video(27):257", "MPEG2 audio(4):258" }, Texts(src.Nodes[0].Nodes[0].Nodes));
                TreeNode dra = src.Nodes[0].Nodes[1].Nodes[5];
                Assert.Equal("DRA audio(6):514", dra.Text);
                // A descriptor node shows its tag and length bytes in hex.
                Assert.Equal("Hex:A0-00", dra.Nodes[0].Text);
                // Channel numbers start at 0 and count the hidden channel, so 2 is "ASI-2".
                c.NameSourceChannel(2, "Satellite");
                Assert.Equal(new[] { "ASI-1", "Satellite" }, Texts(src.Nodes));

                // A sent program is valid (image 2) only when its channel, sid and PMT CRC are in the input.
                TreeNode root = Find<TreeView>(c, "treeViewSendPrograms").Nodes[0];
                // Two records, out of the header's maximum of 4.
                Assert.Equal("Send[2/4]", root.Text);
                Assert.Equal(new[] { "IN1: One [#1 239.1.1.1:5000 UDP]", "IN1: Two [#1 239.1.1.2:5000 UDP]" }, Texts(root.Nodes));
                // Both records name channel 0 and an existing sid, but Two's stored CRC 0x1234
                // differs, so it gets image 3.
                Assert.Equal(new[] { 2, 3 }, root.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
            }
        }

        [Fact]
        public void AddsAndRemovesProgramsOfTheSendList()
        {
            var c = Control(TsParam(("ASI-1", true, Ts.Make(One, Two))), SysParam(), out Form form);
            using (form)
            {
                TreeView src = Find<TreeView>(c, "treeViewSrcPrograms");
                TreeView send = Find<TreeView>(c, "treeViewSendPrograms");
                // Selecting a program's child node adds that program just as selecting the program
                // node does; Two goes first and becomes record 0.
                src.SelectedNode = src.Nodes[0].Nodes[1].Nodes[0];
                Find<Button>(c, "buttonAdd").PerformClick();
                src.SelectedNode = src.Nodes[0].Nodes[0];
                Find<Button>(c, "buttonAdd").PerformClick();
                Assert.Equal("Send[2/4]", send.Nodes[0].Text);

                byte[] param = c.param;
                Assert.Equal(new byte[] { 1, 1, 2, 0, 4, 0, 2 }, param.Take(7));
                Assert.Equal(7 + 2 * 585, param.Length);
                // Channel 0, sid 2, CRC, sent on card #1 by UDP to the first suggested address, its MAC.
                Assert.Equal(new byte[] { 0, 0, 2, 0, 0, 0, 0, 0x20, 233, 1, 1, 1, 0x13, 0x88, 1, 0, 0x5E, 1, 1, 1 }, Record(param, 0).Take(20));
                Assert.Equal(new byte[] { 233, 1, 1, 2 }, Record(param, 1).Skip(8).Take(4));
                ClsParseTS.PROG two = Parse(Record(param, 0));
                Assert.Equal(("Two", 2, 0x200, 0x201), (two.name, (int)two.sid, (int)two.pmt_pid, (int)two.pcr_pid));
                // The regenerated PMT keeps the stream types, the PIDs and Two's 0xA0 descriptor.
                Assert.Equal(new[] { (0x1B, 0x201), (0x06, 0x202) }, two.stream.Take(two.stream_num).Select(s => ((int)s.type, (int)s.pid)));
                Assert.Equal(0xA0, two.stream[1].descriptor[0].tag);

                send.SelectedNode = send.Nodes[0].Nodes[0];
                Find<Button>(c, "buttonRemove").PerformClick();
                Assert.Equal(new[] { "IN1: One [#1 233.1.1.2:5000 UDP]" }, Texts(send.Nodes[0].Nodes));
                Assert.Equal(1, Parse(Record(c.param, 0)).sid);
            }
        }

        [Fact]
        public void EditsOfASentProgramComeBackInItsParameters()
        {
            byte[] ts = TsParam(("ASI-1", true, OneTables));
            var c = Control(ts, SysParam((1, 0, OneTables)), out Form form);
            using (form)
            {
                TreeView send = Find<TreeView>(c, "treeViewSendPrograms");
                send.SelectedNode = send.Nodes[0].Nodes[0];
                var name = Find<TextBox>(c, "textBoxName");
                var ip = Find<IPMaskedTextBox.IPMaskTextBox>(c, "ipMaskTextBoxIp");
                var mac = Find<HexEditBox.HexEditBox>(c, "hexEditBoxMac");
                var port = Find<NumericUpDown>(c, "numericUpDownPort");
                Assert.Equal("One", name.Text);
                Assert.Equal(new byte[] { 239, 1, 1, 1 }, ip.IPV4);
                Assert.False(mac.Enabled);   // a multicast MAC follows the IP

                name.Text = "News";
                Leave(name);
                Find<NumericUpDown>(c, "numericUpDownSid").Value = 7;
                ip.IPV4 = new byte[] { 10, 1, 2, 3 };
                Leave(ip);
                // A unicast address frees the MAC for editing.
                Assert.True(mac.Enabled);
                mac.Bytes = new byte[] { 0, 0x11, 0x22, 0x33, 0x44, 0x55 };
                Leave(mac);
                port.Value = 6000;
                Leave(port);
                Find<RadioButton>(c, "radioButtonRtp").Checked = true;
                Find<ComboBox>(c, "comboBoxNetworkCard").SelectedIndex = 1;
                // Card index 1 is shown as #2.
                Assert.Equal("IN1: News [#2 10.1.2.3:6000 RTP]", send.Nodes[0].Nodes[0].Text);

                byte[] record = Record(c.param, 0);
                // The source stays channel 0, sid 1; sent, card #2, RTP.
                Assert.Equal(new byte[] { 0, 0, 1, 0, 0, 0, 0, 0x25, 10, 1, 2, 3, 0x17, 0x70, 0, 0x11, 0x22, 0x33, 0x44, 0x55 }, record.Take(20));
                ClsParseTS.PROG prog = Parse(record);
                Assert.Equal(("News", 7, 0x100), (prog.name, (int)prog.sid, (int)prog.pmt_pid));
                // The sid and name edits are written into the regenerated tables, while the PMT
                // PID and the provider with its code byte 0x13 carry over.
                Assert.Equal(("中文", 0x13), (prog.service_provider_name, (int)prog.service_provider_name_charcode));
                // Each regenerated section carries its MPEG-2 CRC: the CRC over the whole section is 0.
                for (int t = 0; t < 3; t++)
                {
                    // Packets 0-2 are the PAT, PMT and SDT; byte 4 is a zero pointer field, so
                    // each section starts at byte 5.
                    byte[] packet = record.Skip(20 + t * 188).Take(188).ToArray();
                    // The section length is the low 12 bits of bytes 6-7, plus 3 for the table id
                    // and the length field.
                    int len = 3 + ((packet[6] & 0x0F) << 8 | packet[7]);
                    Assert.Equal(0u, ClsCRC32.CRC32(packet.Skip(5).ToArray(), len));
                }
            }
        }

        [Fact]
        public void ParserNamesEveryServiceUnderItsOwnCodesIn188And204BytePackets()
        {
            var a = new Ts.Prog(1, 0x100, "-", (0x1B, 0x101, 0));
            var b = new Ts.Prog(2, 0x200, "-", (0x1B, 0x201, 0));
            // The provider is GB2312, the name plain; the last service's entry is only 11 bytes.
            byte[] ts188 = LibraryTests.Concat(Ts.Make(a, b).Take(3 * 188).ToArray(),
                Sdt((1, new byte[] { 0x13, 0xD6, 0xD0, 0xCE, 0xC4 }, System.Text.Encoding.ASCII.GetBytes("Long name")), (2, new byte[0], new[] { (byte)'B' })));
            // The 204-byte form appends 16 zero bytes to each of the four packets, and the parser
            // gets only the buffer, so it must find the packet size itself.
            byte[] ts204 = Enumerable.Range(0, 4).SelectMany(i => ts188.Skip(i * 188).Take(188).Concat(new byte[16])).ToArray();
            foreach (byte[] ts in new[] { ts188, ts204 })
            {
                var parser = new ClsParseTS { ts_buf = ts };
                ClsParseTS.PROG[] p = parser.plist.program;
                // Both services are found, each named from its own SDT entry.
                Assert.Equal(2, parser.plist.number);
                Assert.Equal(("Long name", "中文", 0x13), (p[0].name, p[0].service_provider_name, (int)p[0].service_provider_name_charcode));
                Assert.Equal("B", p[1].name);
            }
        }
    }
}
