/*
 * Tests the multiplexer control and the DVB table classes without FormMain. NewMux hosts a
 * Multiplexer on a shown form with one searched input built from PAT, PMT, SDT and CAT packets,
 * and MapProgram moves an input program to output 1; the tests then read the output TS back
 * through the table classes. Modal dialogs opened by context-menu items are answered by Answering,
 * whose timer ticks run inside the dialog's own message loop. The last tests round-trip CAT, NIT
 * and BAT through their packets and check the CRC and text coding directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DVB.TS;
using DVB.TS.CRC32;
using DVB.TS.table.BAT;
using DVB.TS.table.CAT;
using DVB.TS.table.NIT;
using DVB.TS.table.PMT;
using DVB.TS.table.SDT;
using MyControl;
using wfControl;
using Xunit;

namespace AlroNo.Tests
{
    public class MultiplexerTests
    {
        /// <summary>
        /// The program's ini beside the test binaries, which NewMux hands to the multiplexer.
        /// </summary>
        static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlroNo.ini");

        static byte[] Ts(byte[] table, ushort pid)
        {
            // Packs a whole section into TS packets on PID pid.
            return ClsTS.TableToTS(table, false, table.Length, pid);
        }

        /// <summary>
        /// A searched input: PAT (TS id 7), programs 101 "News" and 102 "Sport", SDT (network 85), CAT
        /// with one EMM.
        /// </summary>
        static byte[] InputTS()
        {
            var news = new ClsSDT.ClsSDTServiceDescriptor { service_id = 101, ProgramName = "News" };
            var sport = new ClsSDT.ClsSDTServiceDescriptor { service_id = 102, ProgramName = "Sport" };
            // Each PAT entry is the program number shifted left 16, ORed with the PMT PID and its
            // reserved bits. For 101 << 16 | 0xE100 the PMT PID is 0xE100 & 0x1FFF = 0x100, the
            // PID the first PMT is packed on. The SDT goes on PID 0x11 and the CAT on PID 1, their
            // standard PIDs.
            return new[] {
                Ts(ClsTS.GreatPAT_Table(7, 3, 0, 0, new uint[] { (101u << 16) | 0xE100, (102u << 16) | 0xE200 }), 0),
                Ts(ClsTS.GreatMPEG2_PMT_Table(101, 0, 0, 0, 0x101, 0x101, 0x102), 0x100),
                Ts(ClsTS.GreatMPEG2_PMT_Table(102, 0, 0, 0, 0x201, 0x201, 0x202), 0x200),
                Ts(ClsTS.GreatSDT_Table(7, 85, 0, 0, 0, news.Service_descriptor.Concat(sport.Service_descriptor).ToArray()), 0x11),
                Ts(ClsTS.GreatCAT_Table(2, 0, 0, new byte[] { 0x09, 4, 0x0B, 0x00, 0xE3, 0x00 }), 1) }.SelectMany(b => b).ToArray();
        }

        static T Find<T>(Control owner, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; if nothing matches, indexing
            // [0] throws.
            return (T)owner.Controls.Find(name, true)[0];
        }

        static void Click(TreeView tv, string item)
        {
            ((ToolStripMenuItem)tv.ContextMenuStrip.Items.Find(item, true)[0]).PerformClick();
        }

        /// <summary>
        /// A shown multiplexer as the host sets it up: 2 ASI inputs (input 1 searched), outputs ASI,
        /// QAM and ASI.
        /// </summary>
        static Multiplexer NewMux()
        {
            var form = new Form();
            var mux = new Multiplexer { Dock = DockStyle.Fill };
            form.Controls.Add(mux);
            mux.iniPath = IniPath;
            // The port words are passed as the host passes them. Output 2's word differs only in
            // its top byte, which makes it the QAM output.
            mux.InPortConfigure = new uint[] { 0x00146400, 0x00146400 };
            mux.OutPortConfigure = new uint[] { 0x00146400, 0x04146400, 0x00146400 };
            // Only input 1 is given a TS, which makes it the searched input.
            mux.SetInputTS(0, InputTS());
            // The form is shown so the control and its trees are created as they would be on
            // screen; each test disposes the form at its end.
            form.Show();
            return mux;
        }

        /// <summary>
        /// Sends the input program at index prg to output 1 with the "> 1" button.
        /// </summary>
        static TreeNode MapProgram(Multiplexer mux, int prg)
        {
            TreeView tvIn = Find<TreeView>(mux, "tvInput");
            // Input 1, then its program list, then program prg.
            tvIn.SelectedNode = tvIn.Nodes[0].Nodes[0].Nodes[prg];
            Find<Button>(mux, "buttonToOutput1").PerformClick();
            // The newly mapped program is the last node under output 1's program list.
            return Find<TreeView>(mux, "tvOutput").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Last();
        }

        /// <summary>
        /// Answers each dialog that opens meanwhile with answer, which ends by pressing its OK.
        /// </summary>
        internal static void Answering(Action<Form> answer, Action act)
        {
            // Records dialogs already answered, so a dialog still open on a later tick is not
            // answered twice.
            var done = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread, and the modal loop of a dialog opened by
            // act keeps dispatching those ticks, so answer runs while act is still blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only modal, visible forms count. ToArray takes a snapshot because answering
                // closes forms, which changes OpenForms.
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && done.Add(f)).ToArray())
                    answer(dlg);
            };
            timer.Start();
            act();
            // Polling stops once act has returned.
            timer.Dispose();
        }

        static void FileDialog(Form dlg, string file)
        {
            // The file dialog's name box is taken to be the first combo box with empty text, and
            // its button is found by the captions Open or Save.
            MyControlTests.All(dlg).OfType<ComboBox>().First(c => c.Text == "").Text = file;
            MyControlTests.All(dlg).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        static void Ok(Form dlg)
        {
            Find<Button>(dlg, "buttonOK").PerformClick();
        }

        static ClsPMT OutputPmt(Multiplexer mux, ushort program)
        {
            byte[] ts = mux.GetOutputTS(0);
            ushort id;
            // PID 0 packets make up the PAT. First picks the entry whose top 16 bits equal
            // program, and throws if there is none.
            uint entry = ClsTS.ParsePAT(ClsTS.TStoTable(ClsTS.GetTSFromBuf(ts, false, 0, 0, 0, 0), 188), out id).First(p => p >> 16 == program);
            var pmt = new ClsPMT(false, 0);
            // The entry's low 13 bits are the PMT PID, and the PMT is parsed from that PID's
            // packets.
            pmt.ts = ClsTS.GetTSFromBuf(ts, false, (ushort)(entry & 0x1FFF), 2, 0, program);
            return pmt;
        }

        [Fact]
        public void MapsAnInputProgramToAnOutputAndReadsTheOutputTsBack()
        {
            Multiplexer mux = NewMux();
            TreeView tvIn = Find<TreeView>(mux, "tvInput"), tvOut = Find<TreeView>(mux, "tvOutput");
            Assert.Equal("IN1: ASI, TSID=7, NetID=85", tvIn.Nodes[0].Text);
            Assert.Equal("Program List(2)", tvIn.Nodes[0].Nodes[0].Text);
            MapProgram(mux, 1);
            // Output 1's TS is loaded into output 3 (index 2), so output 3's tree is built from
            // parsed packets rather than from mapping.
            mux.SetOutputTS(2, mux.GetOutputTS(0));
            TreeNode prg = tvOut.Nodes[2].Nodes[0].Nodes[0];
            Assert.Equal("1-102: Sport", prg.Text);
            // 102 is the program number, 512 is PMT PID 0x200 and 513 is 0x201. The PID list then
            // passes 0x201 and 0x202 through unchanged, in the form input:in->out.
            Assert.Equal(new[] { "102", "512", "513" }, prg.Nodes.Cast<TreeNode>().Take(3).Select(n => n.Text));
            Assert.Equal(new[] { "1:513->513", "1:514->514" }, tvOut.Nodes[2].Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
            mux.FindForm().Dispose();
        }

        [Fact]
        public void AddsAPidByHandAndDeletesItWithTheBackButton()
        {
            Multiplexer mux = NewMux();
            TreeView tvOut = Find<TreeView>(mux, "tvOutput");
            // Input PID 20 goes to output 3 as PID 500, so it appears under output index 2's PIDs
            // node as 1:20->500.
            Find<decimal_TextBox>(mux, "numericUpDownInPidOfAddPID").Value = 20;
            Find<decimal_TextBox>(mux, "numericUpDownChoutOfAddPid").Value = 3;
            Find<decimal_TextBox>(mux, "numericUpDownOutPidOfAddPID").Value = 500;
            Find<Button>(mux, "buttonAddPID").PerformClick();
            TreeNode pids = tvOut.Nodes[2].Nodes[2];
            Assert.Equal("1:20->500", pids.Nodes[0].Text);
            tvOut.SelectedNode = pids.Nodes[0];
            // With that PID node selected, the back button removes it and the count in the node's
            // text drops to 0.
            Find<Button>(mux, "buttonToInput").PerformClick();
            Assert.Equal("PIDs(0)", pids.Text);
            Assert.Empty(pids.Nodes);
            mux.FindForm().Dispose();
        }

        [Fact]
        public void AddsAStreamAnEcmAndADescriptorToAnOutputProgram()
        {
            Multiplexer mux = NewMux();
            TreeView tvOut = Find<TreeView>(mux, "tvOutput");
            TreeNode prg = MapProgram(mux, 0);
            tvOut.SelectedNode = prg;
            Answering(dlg =>
            {
                var pid = Find<ComboBox>(dlg, "comboBoxPID");
                // 258 is 0x102, a PID of program 101's input. AC-3 audio is stream type 129, which
                // is 0x81, and the PMT check below reads it back as such.
                pid.SelectedItem = pid.Items.Cast<object>().First(i => i.ToString() == "1:258->258");
                var type = Find<ComboBox>(dlg, "comboBoxType");
                type.SelectedItem = type.Items.Cast<object>().First(i => i.ToString() == "AC-3 audio(129)");
                Ok(dlg);
            }, () => Click(tvOut, "addStreamToolStripMenuItem"));
            // The added stream becomes the selected node, so the ECM that follows is added to it.
            TreeNode stream = tvOut.SelectedNode;
            Assert.Equal("AC-3 audio(129): 258", stream.Text);
            Answering(dlg =>
            {
                Find<decimal_TextBox>(dlg, "numCasID").Value = 0x0B00;
                Ok(dlg);
            }, () => Click(tvOut, "addECMToolStripMenuItem"));
            // Nodes[3] of the program is selected, so the descriptor lands in the program loop.
            tvOut.SelectedNode = prg.Nodes[3];
            Answering(dlg =>
            {
                MyControlTests.All(dlg).OfType<HexEditor>().First().buffer = new byte[] { 0x52, 0x01, 0x07 };
                Ok(dlg);
            }, () => Click(tvOut, "addDescriptorToolStripMenuItem"));
            ClsPMT pmt = OutputPmt(mux, 101);
            // The AC-3 stream is third, after the program's two existing streams.
            Assert.Equal(3, pmt.streamNum);
            Assert.Equal(0x81, pmt.streamList[2].streamType);
            Assert.Equal(0x0B00, pmt.streamList[2].esDescriptor.CA[0].CA_system_id);
            Assert.Equal(257, pmt.streamList[2].esDescriptor.CA[0].PID);
            Assert.Equal(new byte[] { 0x52, 0x01, 0x07 }, pmt.programLoop.privateList[0].Descriptor);
            mux.FindForm().Dispose();
        }

        [Fact]
        public void EditsTheSdtAndTheNitOfAnOutput()
        {
            Multiplexer mux = NewMux();
            TreeView tvOut = Find<TreeView>(mux, "tvOutput");
            MapProgram(mux, 0);
            // Node 0 is output 1, whose SDT and NIT the two menu items edit.
            tvOut.SelectedNode = tvOut.Nodes[0];
            Answering(dlg =>
            {
                ((ClsSDT.ClsSDTServiceDescriptor)Find<PropertyGrid>(dlg, "propertyGridService").SelectedObject).ProgramName = "Headlines";
                Ok(dlg);
            }, () => Click(tvOut, "editSDTToolStripMenuItem"));
            Answering(dlg =>
            {
                Find<TextBox>(dlg, "textBoxName").Text = "Net A";
                Find<Button>(dlg, "buttonAddTS").PerformClick();
                // Delivery index 3 puts a DVB-T2 delivery descriptor object in the property grid,
                // and its PLP id is set to 5.
                Find<ComboBox>(dlg, "comboBoxDelivery").SelectedIndex = 3;
                ((PrinoTor.xclDvbSiDeliverySystemDescriptor_DvbT2)Find<PropertyGrid>(dlg, "propertyGridDelivery").SelectedObject).PlpId = 5;
                Ok(dlg);
            }, () => Click(tvOut, "editNITToolStripMenuItem"));
            byte[] ts = mux.GetOutputTS(0);
            var sdt = new ClsSDT();
            sdt.ts = ts;
            Assert.Equal("Headlines", sdt.getProgramName(101));
            var nit = new ClsNIT();
            nit.ts = ts;
            // 0x40 is the network name descriptor, with length 5 for Net A.
            Assert.Equal(new byte[] { 0x40, 5 }.Concat(Encoding.ASCII.GetBytes("Net A")), nit.network_descriptor);
            // The transport stream id, the original network id and the descriptor-loop length take
            // the first six bytes. Then come 0x7F, the extension descriptor, length 18, tag
            // extension 0x04 for T2 delivery, and PLP id 5.
            Assert.Equal(new byte[] { 0x7F, 18, 0x04, 5 }, nit.stream_loop_descriptor.Skip(6).Take(4));
            mux.FindForm().Dispose();
        }

        [Fact]
        public void ExportsAnOutputTsAndImportsItIntoAnOutputAndAnInput()
        {
            Multiplexer mux = NewMux();
            TreeView tvIn = Find<TreeView>(mux, "tvInput"), tvOut = Find<TreeView>(mux, "tvOutput");
            string file = Path.Combine(Path.GetTempPath(), "mux_" + Path.GetRandomFileName() + ".ts");
            MapProgram(mux, 0);
            tvOut.SelectedNode = tvOut.Nodes[0];
            // Output 1 is exported, and the same file is then imported into output 3, which
            // afterwards lists News.
            Answering(dlg => FileDialog(dlg, file), () => Click(tvOut, "choutExportTSToolStripMenuItem"));
            tvOut.SelectedNode = tvOut.Nodes[2];
            Answering(dlg => FileDialog(dlg, file), () => Click(tvOut, "choutImportTSToolStripMenuItem"));
            Assert.Equal("1-101: News", tvOut.Nodes[2].Nodes[0].Nodes[0].Text);
            int imported = -1;
            // ImortChinTS reports the input index through ImportInfo; input 2 is index 1.
            mux.ImortChinTS += (s, e) => imported = mux.ImportInfo.Chin;
            tvIn.SelectedNode = tvIn.Nodes[1];
            Answering(dlg => FileDialog(dlg, file), () => Click(tvIn, "ChinImportTSToolStripMenuItem"));
            File.Delete(file);
            Assert.Equal(1, imported);
            Assert.Equal("News", tvIn.Nodes[1].Nodes[0].Nodes[0].Text);
            mux.FindForm().Dispose();
        }

        [Fact]
        public void ScramblerEntriesGoIntoTheOutputPmtAndCat()
        {
            Multiplexer mux = NewMux();
            var scrambler = new Scrambler();
            mux.FindForm().Controls.Add(scrambler);
            // bindScrambler ties the scrambler's entries to the multiplexer's output tables.
            mux.bindScrambler(scrambler);
            MapProgram(mux, 0);
            Find<decimal_TextBox>(scrambler, "numProgram").Value = 101;
            Find<decimal_TextBox>(scrambler, "numCasID").Value = 0x4A02;
            Find<decimal_TextBox>(scrambler, "numPID").Value = 0x600;
            Find<Button>(scrambler, "buttonAdd").PerformClick();
            // Type index 1 with PID 0x601 goes into the CAT, while the default type's 0x600 went
            // into program 101's PMT.
            Find<ComboBox>(scrambler, "comboBoxType").SelectedIndex = 1;
            Find<decimal_TextBox>(scrambler, "numPID").Value = 0x601;
            Find<Button>(scrambler, "buttonAdd").PerformClick();
            ClsPMT pmt = OutputPmt(mux, 101);
            Assert.Equal(0x4A02, pmt.programLoop.CA[0].CA_system_id);
            Assert.Equal(0x600, pmt.programLoop.CA[0].PID);
            var cat = new ClsCAT(0, true);
            cat.CAT_TS = mux.GetOutputTS(0);
            Assert.Equal(0x601, cat.ca_descriptor[0].PID);
            mux.FindForm().Dispose();
        }

        [Fact]
        public void Crc32IsTheCrcOfMpeg2Sections()
        {
            // 0x0376E6E7 is the standard check value of CRC-32/MPEG-2 over the ASCII digits 1 to
            // 9.
            Assert.Equal(0x0376E6E7u, ClsCRC32.CRC32(Encoding.ASCII.GetBytes("123456789"), 9));
            byte[] pat = ClsTS.GreatPAT_Table(7, 3, 0, 0, new uint[] { 0x0065E100 });
            // A section that ends in its own CRC yields 0 when the CRC is run over the whole
            // section.
            Assert.Equal(0u, ClsCRC32.CRC32(pat, pat.Length));
        }

        [Fact]
        public void CatNitAndBatComeBackFromTheirTsPackets()
        {
            var cat = new ClsCAT(0, false) { CAT_Ver = 5 };
            Assert.True(cat.addCAdescriptor(3, 0x0B00, 0x300, null));
            // A second, identical descriptor is refused.
            Assert.False(cat.addCAdescriptor(3, 0x0B00, 0x300, null));
            // The copy is built from the packets and the source TS alone, and it must recover
            // version 5 and the descriptor at index 0.
            var catBack = new ClsCAT(0, false) { CAT_TS = cat.CAT_TS, source_TS = cat.source_TS };
            Assert.Equal(5, catBack.CAT_Ver);
            Assert.Equal(0, catBack.getCAindex(3, 0x0B00, 0x300));
            // 0x0B000400 packs CA system 0x0B00 above PID 0x0400; the rebuilt CAT holds one
            // descriptor, with PID 0x400.
            catBack.CAT_TS = cat.GetScrmCAT_TS(new uint[] { 0x0B000400 });
            Assert.Equal(1, catBack.casNum);
            Assert.Equal(0x400, catBack.ca_descriptor[0].PID);

            var nit = new ClsNIT { networkID = 9, Ver = 2, network_descriptor = new byte[] { 0x40, 1, 0x4E }, stream_loop_descriptor = new byte[] { 0, 1, 0, 9, 0xF0, 0 } };
            // Rebuilt from ts alone, the network id, the version and both descriptor loops must
            // match.
            var nitBack = new ClsNIT { ts = nit.ts };
            Assert.Equal(new object[] { (ushort)9, (byte)2 }, new object[] { nitBack.networkID, nitBack.Ver });
            Assert.Equal(nit.network_descriptor.Concat(nit.stream_loop_descriptor), nitBack.network_descriptor.Concat(nitBack.stream_loop_descriptor));

            // A BAT whose exist is false produces no packets at all.
            Assert.Empty(new ClsBAT().ts);
            var bat = new ClsBAT { exist = true, bouquetID = 0x22, bouquet_descriptor = new byte[] { 0x47, 1, 0x42 } };
            var batBack = new ClsBAT { ts = bat.ts };
            Assert.True(batBack.exist);
            Assert.Equal(0x22, batBack.bouquetID);
            Assert.Equal(bat.bouquet_descriptor, batBack.bouquet_descriptor);
        }

        [Fact]
        public void ProgramNamesWithCharCode0x14AreMadeTraditional()
        {
            var service = new ClsSDT.ClsSDTServiceDescriptor();
            // Character code 0x14 selects the Big5 table of DVB text, so the simplified 新闻 is
            // stored as the traditional 新聞.
            service.setProgramName(0x14, "新闻");
            Assert.Equal("新聞", service.ProgramName);
        }
    }
}
