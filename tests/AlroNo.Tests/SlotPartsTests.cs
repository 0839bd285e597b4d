/*
 * Checks six slot-card panels directly, without the main window. Each test creates a panel and
 * shows it on a form. It points the panel at the ini files beside the test assembly, feeds it
 * parameter bytes and one or two streams built with Ts.Make, then checks the shown lists and
 * values. The test then edits a control and compares the panel's output property or raised event
 * with hand-built bytes. Several formats are blocks made of a tag byte, a 16-bit length high byte
 * first, and that many bytes. Frequencies are three bytes in kHz.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>
    /// The slot cards' panels (xCm3Pcmcia, xCm3HdDec, xAvsPlusDec, xGX3201Dec, xHdmi2Sdi, xPcmcia) through their public calls, with the ini
    /// files their projects ship beside the assemblies.
    /// </summary>
    public class SlotPartsTests
    {
        /// <summary>
        /// This is the folder of the test assembly, where the panels' ini files are expected to be.
        /// </summary>
        static readonly string Dir = Path.GetDirectoryName(typeof(SlotPartsTests).Assembly.Location);

        /// <summary>
        /// Program "Two" has a private-data stream at 0x202 with descriptor tag 0xA0, and the
        /// decoder test expects it to be shown as "514(DRA)".
        /// </summary>
        internal static readonly byte[] Ts12 = Ts.Make(
            new Ts.Prog(1, 0x100, "One", (0x1B, 0x101, 0), (0x04, 0x102, 0)),
            new Ts.Prog(2, 0x200, "Two", (0x1B, 0x201, 0), (0x06, 0x202, 0xA0)));

        /// <summary>Shows the control on a form, as its slot dialog does.</summary>
        static Form Host(Control c)
        {
            // The size gives the panel room. Showing the form creates the window handles that some
            // list controls need before they report rows or selection.
            var f = new Form { Width = 900, Height = 700 };
            f.Controls.Add(c);
            f.Show();
            return f;
        }

        static T Find<T>(Control c, string name) where T : Control
        {
            // The search covers nested controls and takes the first match, so a missing name
            // throws instead of returning null.
            return (T)c.Controls.Find(name, true)[0];
        }

        static byte[] Bytes(params int[] b)
        {
            // Each int is cast unchecked, so only its low 8 bits are kept.
            return b.Select(x => (byte)x).ToArray();
        }

        // xCm3Pcmcia: F0 sources (2 tuners, 1 inner TS), F1 CAM-1 from tuner 1 and CAM-2 from the inner TS,
        // F2 a DVB-C tuner at 474 MHz and an auto tuner in DVB-T at 650 MHz, F3 CAM-1 descrambles "Two".
        static readonly int[] Cm3Tuners = { 0xF2, 0, 0x1B, 2, 1, 5, 0x1A, 0xDB, 0x07, 0x3B, 0x90, 0, 0, 0, 0, 0, 0, 0xFF, 0x10, 0x1F, 0x40, 0x09, 0xEB, 0x10, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// The block lengths add up. F0 has length 2, so 2 bytes follow. F1 has 5 bytes. F2 has
        /// 0x1B = 27 bytes, and 3 + 27 = 30 is the size of Cm3Tuners. F3 has 0x0C = 12 bytes. The
        /// tuner frequency 0x073B90 = 474000 kHz.
        /// </summary>
        internal static readonly byte[] Cm3Param = Bytes(new[] { 0xF0, 0, 2, 2, 1, 0xF1, 0, 5, 2, 0x08, 0x00, 0x10, 0x01 }
            .Concat(Cm3Tuners).Concat(new[] { 0xF3, 0, 0x0C, 2, 1, 0, 1, 0, 2, 0x02, 0, 0x08, 1, 0, 0 }).ToArray());

        [Fact]
        public void Cm3PcmciaListsThePortProgramsAndReturnsTheTickedOnes()
        {
            var c = new xCm3Pcmcia.xCm3PcmciaControl();
            using (Host(c))
            {
                c.iniFilePath = Dir;
                // CAM-1 takes the first stream and CAM-2 the second, so the grid lists the
                // programs of Ts12.
                c.PostBoardData(Cm3Param, Ts12, Ts.Make(new Ts.Prog(3, 0x300, "Three", (0x02, 0x301, 0))));
                var grid = Find<DataGridView>(c, "cam1Program");
                Assert.Equal("CAM Source", Find<GroupBox>(c, "gbCamSource").Text);
                Assert.Equal(new object[] { "One", "Two" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                Assert.Equal(new object[] { false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("474", Find<TextBox>(c, "tuner1FrequencyVal").Text);
                // Loading and reading back without edits must return the same bytes.
                Assert.Equal(Cm3Param, c.sysParam);

                grid.Rows[0].Cells[0].Value = true;
                // Ticking "One" adds one five-byte entry to the F3 block, so its length grows from
                // 12 to 17 and the count byte goes from 1 to 2. The entries stay in program order.
                Assert.Equal(Bytes(0xF3, 0, 0x11, 2, 1, 0, 2, 0, 1, 0x01, 0, 0x08, 0, 2, 0x02, 0, 0x08, 1, 0, 0), c.outParam);
            }
        }

        [Fact]
        public void Cm3PcmciaListsAUserDefinedStreamWithADtsDescriptorAsAudio()
        {
            var c = new xCm3Pcmcia.xCm3PcmciaControl();
            using (Host(c))
            {
                c.iniFilePath = Dir;
                // Audio stream 0x102 = 258 is type 0x06 and has descriptor tag 0x7B. The test
                // expects it in the audio column.
                c.PostBoardData(Cm3Param, Ts.Make(new Ts.Prog(1, 0x100, "One", (0x1B, 0x101, 0), (0x06, 0x102, 0x7B))), Ts12);
                Assert.Equal("258", Find<DataGridView>(c, "cam1Program").Rows[0].Cells[4].FormattedValue);
            }
        }

        [Fact]
        public void Cm3PcmciaSetSendsTheEditedTunersAsASearch()
        {
            var c = new xCm3Pcmcia.xCm3PcmciaControl();
            using (Host(c))
            {
                byte[] sent = null;
                // The event delivers the bytes the panel sends; the test keeps the last ones.
                c.SetBasicParam += (s, e) => sent = e.msg;
                c.iniFilePath = Dir;
                c.PostBoardData(Cm3Param, Ts12, Ts12);
                Find<TextBox>(c, "tuner1FrequencyVal").Text = "482";
                var set = Find<Button>(c, "btBasicSet");
                set.PerformClick();

                int[] tuners = (int[])Cm3Tuners.Clone();
                // 482 MHz is 482000 = 0x075AD0, so only the two low frequency bytes of the first
                // tuner change.
                tuners[9] = 0x5A; tuners[10] = 0xD0;
                // The sent message is the F1 block, the edited F2 block and a single 0xF4 byte. F0
                // and F3 are not included.
                Assert.Equal(Bytes(new[] { 0xF1, 0, 5, 2, 0x08, 0x00, 0x10, 0x01 }.Concat(tuners).Concat(new[] { 0xF4 }).ToArray()), sent);
                // The Set button is expected to stay disabled after sending.
                Assert.False(set.Enabled);
            }
        }

        [Fact]
        public void Cm3HdDecTicksTheDecodedProgramAndReturnsTheEditedParameters()
        {
            var c = new xCm3HdDec.xCm3HdDec();
            using (Host(c))
            {
                c.iniFilePath = Dir;
                byte[] param = { 0xF0, 0, 0x02, 0x01, 0x1B, 0x02, 0x02, 0x82, 0x02, 0x01, 50, 1, 5, 3 };
                // The parameters select "Two", so its row is expected to be ticked.
                c.PostBoardData(param, Ts12);
                var grid = Find<DataGridView>(c, "programList");
                Assert.Equal("Programs", Find<GroupBox>(c, "gbPrograms").Text);
                Assert.Equal(new object[] { "One", "Two" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                Assert.Equal(new object[] { false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("514(DRA)", grid.Rows[1].Cells[4].Value);
                Assert.Equal(param, c.sysParam);

                Find<NumericUpDown>(c, "volumeVal").Value = 70;
                // The volume is byte 10, and it was 50.
                param[10] = 70;
                Assert.Equal(param, c.sysParam);
            }
        }

        [Fact]
        public void Cm3HdDecMatchesTheProgramByAllItsPidsAndFillsMissingStreamsWithTheNullPid()
        {
            var c = new xCm3HdDec.xCm3HdDec();
            using (Host(c))
            {
                c.iniFilePath = Dir;
                // "Two" shares its video PID with "One"; "Three" has no audio.
                byte[] ts = Ts.Make(new Ts.Prog(1, 0x100, "One", (0x1B, 0x101, 0), (0x04, 0x102, 0)),
                                    new Ts.Prog(2, 0x200, "Two", (0x1B, 0x101, 0), (0x04, 0x202, 0)),
                                    new Ts.Prog(3, 0x300, "Three", (0x1B, 0x301, 0)));
                // "Two" shares video PID 0x101 with "One". The test expects "Two" to be ticked, so
                // matching must use the audio PID too and not only the video PID.
                c.PostBoardData(new byte[] { 0xF0, 0, 0x01, 0x01, 0x1B, 0x02, 0x02, 0x04, 0x01, 0x01, 50, 0, 5, 3 }, ts);
                Assert.Equal(true, Find<DataGridView>(c, "programList").Rows[1].Cells[0].Value);

                // These parameters name "Three" with zero in bytes 5 and 6. Because "Three" has no
                // audio, the panel is expected to write 0x1FFF (0x1F 0xFF) there instead.
                c.PostBoardData(new byte[] { 0xF0, 0, 0x03, 0x01, 0x1B, 0, 0, 0, 0x03, 0x01, 50, 0, 5, 3 }, ts);
                Assert.Equal(new byte[] { 0xF0, 0, 0x03, 0x01, 0x1B, 0x1F, 0xFF, 0, 0x03, 0x01, 50, 0, 5, 3 }, c.sysParam);
            }
        }

        [Fact]
        public void AvsPlusDecShowsBothDecodersAndReturnsTheEditedParameters()
        {
            var c = new xAvsPlusDec.xAvsPlusDecControl();
            using (Host(c))
            {
                c.iniFilePath = Dir;
                // Decoder 1 plays "One" of TS 1, decoder 2 plays "Two" (DRA audio) of TS 2; then
                // the slot, FPGA and decoder versions.
                byte[] param = Bytes(0xF1, 2, 0, 0x01, 0x01, 0x1B, 0x01, 0x02, 0x04, 0x01, 0x01, 30, 0, 6,
                                     1, 0x02, 0x01, 0x1B, 0x02, 0x02, 0x82, 0x02, 0x01, 40, 1, 0, 0x41, 1, 2, 0x42, 1, 0x43, 1);
                // Two streams, the parameter bytes and two source names are passed together in one
                // call.
                c.SetCompnent(Ts12, Ts12, param, "ASI-2", "ASI-1");
                Assert.Equal("Programs", Find<GroupBox>(c, "groupPglist").Text);
                // Node 1 is expected to list the programs of the second stream.
                Assert.Equal(new[] { "One", "Two" }, Find<TreeView>(c, "pgList").Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Two", Find<ComboBox>(c, "decoder2Prog").Text);
                Assert.Equal("v1.01", Find<Label>(c, "slotVer").Text);
                Assert.Equal(param, c.sysParam);

                Find<NumericUpDown>(c, "decoder1Vol").Value = 60;
                // Byte 11 is decoder 1's volume, which was 30.
                param[11] = 60;
                Assert.Equal(param, c.sysParam);
            }
        }

        /// <summary>One GX3201 channel block: global volume 40, per-program track stereo, 720P, Pan Scan, 16:9.</summary>
        internal static IEnumerable<byte> GxChannel(byte cur, params string[] names)
        {
            // The header is 16 bytes: tag, a length slot at bytes 1-2, settings, the current
            // program index at byte 14 and the program count at byte 15.
            var b = new List<byte> { 0xF1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 40, 0x1C, 1, 1, cur, (byte)names.Length };
            for (int i = 0; i < names.Length; i++)
            {
                // Each program takes 3 bytes plus a 14-byte name, so two programs make 16 + 34 =
                // 50 bytes.
                b.AddRange(new byte[] { (byte)i, 3, 60 });
                // PadRight does not cut a longer name, so that program's entry would grow beyond
                // 17 bytes.
                b.AddRange(System.Text.Encoding.ASCII.GetBytes(names[i].PadRight(14)));
            }
            // The length counts the bytes after the 3-byte header, e.g. 50 - 3 = 47. The byte cast
            // wraps once the block exceeds 258 bytes.
            b[2] = (byte)(b.Count - 3);
            return b;
        }

        internal static readonly byte[] GxSystem = { 0xFF, 0, 0, 0, 2, 0x41, 1, 2, 0x41, 0x41 };

        [Fact]
        public void Gx3201DecListsEachChannelsProgramsAndSendsTheEditedCommands()
        {
            var c = new xGX3201Dec.xGX3201DecControl();
            using (Host(c))
            {
                // The setter loads the channel blocks. The getter returns commands, not the loaded
                // blocks.
                c.paramMsg = GxChannel(0, "One", "Two").Concat(GxChannel(1, "Three", "Four")).Concat(GxSystem).ToArray();
                var list = Find<ListView>(c, "ch1Pglist");
                Assert.Equal(new[] { "One", "Two" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Trim()));
                // Mono reports a ListView's selection once the list has been shown: visit channel 2.
                Find<TabControl>(c, "tabDecoderCh").SelectedIndex = 1;
                // Each channel gives one 14-byte F1 command (length 11), with the current program
                // at byte 6 and the volume at byte 9. A final F3 command has 1 data byte.
                Assert.Equal(Bytes(0xF1, 0, 11, 0, 0, 3, 0, 3, 0, 40, 1, 0x1C, 1, 1, 0xF1, 0, 11, 1, 0, 3, 1, 3, 0, 40, 1, 0x1C, 1, 1, 0xF3, 0, 1, 2), c.paramMsg);

                // Selecting the second program changes byte 6 from 0 to 1, and the volume edit
                // changes byte 9 to 55.
                list.Items[1].Selected = true;
                Find<NumericUpDown>(c, "ch1VolumeVal").Value = 55;
                Assert.Equal(Bytes(0xF1, 0, 11, 0, 0, 3, 1, 3, 0, 55, 1, 0x1C, 1, 1), c.paramMsg.Take(14));
            }
        }

        [Fact]
        public void Gx3201DecSendsNoCommandForAChannelWithNoProgramSelected()
        {
            var c = new xGX3201Dec.xGX3201DecControl();
            using (Host(c))
            {
                // Before any load, the commands already start with the F3 block.
                Assert.Equal(0xF3, c.paramMsg[0]);
                c.paramMsg = GxChannel(0, "One").Concat(GxChannel(0)).Concat(GxSystem).ToArray();
                // Channel 2 has no programs, so only channel 1's F1 command comes before F3.
                Assert.Equal(Bytes(0xF1, 0, 11, 0, 0, 3, 0, 3, 0, 40, 1, 0x1C, 1, 1, 0xF3, 0, 1, 2), c.paramMsg);
            }
        }

        [Fact]
        public void Hdmi2SdiShowsBothChannelsAndReturnsTheEditedFormats()
        {
            var c = new xHdmi2Sdi.xHdmi2SdiControl();
            using (Host(c))
            {
                c.iniFile = Dir;
                c.xHdmi2SdiIni(Bytes(0xF1, 9, 3, 10, 7));
                Assert.Equal("HDMI to SDI 1", Find<GroupBox>(c, "groupHdmi2Sdi1").Text);
                Assert.Equal("1080p 50Hz", Find<ComboBox>(c, "Hdmi2Sdi1VidFmtVal").Text);
                Assert.Equal(Bytes(0xF1, 9, 3, 10, 7), c.sysParam);

                // Index 4 replaces the 10 in byte 3, which is channel 2's format.
                Find<ComboBox>(c, "Hdmi2Sdi2VidFmtVal").SelectedIndex = 4;
                Assert.Equal(Bytes(0xF1, 9, 3, 4, 7), c.sysParam);
            }
        }

        // xPcmcia: a DVB-C tuner at 474 MHz, 6875 KS/s, QAM64, searching CAT and SDT; no CAM programs yet.
        internal static readonly byte[] PcmciaParam = Bytes(0xF1, 0x80, 2, 0, 0x07, 0x3B, 0x90, 0, 0, 0x1A, 0xDB, 0x50, 0, 0, 0, 0xF2, 0, 0);

        [Fact]
        public void PcmciaListsTheInputProgramsAndReturnsTheTickedOnes()
        {
            var c = new xPcmcia.xPcmciaControl();
            using (Host(c))
            {
                c.iniFile = Dir;
                // A copy is passed so the shared array is left as it was, because later tests
                // compare against it.
                c.xPcmciaIni((byte[])PcmciaParam.Clone(), Ts12);
                var list = Find<ListView>(c, "progList");
                Assert.Equal("DVB-C", Find<Label>(c, "tunerTypeVal").Text);
                Assert.Equal(new[] { "One", "Two" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

                list.Items[1].Checked = true;
                byte[] cam = Bytes(0xF2, 0, 2, 0, 1, 0x01, 0x00, 0, 2, 0x22, 0x00);
                Assert.Equal(cam, c.outParam);
                // The first 15 bytes are the tuner part. The empty F2 block (F2, 0, 0) is replaced
                // by the CAM block.
                Assert.Equal(PcmciaParam.Take(15).Concat(cam), c.sysParam);

                // The output is loaded back twice. The ticks and CAM block are expected to survive
                // each reload.
                c.xPcmciaIni(c.sysParam, Ts12);
                c.xPcmciaIni(c.sysParam, Ts12);
                Assert.Equal(new[] { false, true }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));
                Assert.Equal(cam, c.outParam);
            }
        }

        [Fact]
        public void PcmciaShowsATunerWithoutItsIni()
        {
            var c = new xPcmcia.xPcmciaControl();
            using (Host(c))
            {
                // No ini folder is set here. The tuner values must still be shown.
                c.xPcmciaIni((byte[])PcmciaParam.Clone(), Ts12);
                Assert.Equal("QAM64", Find<ComboBox>(c, "modulateF22KVal").Text);
                Assert.True(Find<ListView>(c, "progList").Visible);

                byte[] dvbt = (byte[])PcmciaParam.Clone();
                // Byte 2 is the tuner type, and changing it from 2 to 3 is expected to relabel the
                // symbol rate field as a bandwidth field.
                dvbt[2] = 3;
                c.xPcmciaIni(dvbt, Ts12);
                Assert.Equal("Bandwidth", Find<Label>(c, "symbolBandwidth").Text);
            }
        }

        [Fact]
        public void PcmciaSearchPostsTheEditedTuner()
        {
            var c = new xPcmcia.xPcmciaControl();
            using (Host(c))
            {
                byte[] sent = null;
                c.PostMessage += (s, e) => sent = e.msg;
                c.iniFile = Dir;
                c.xPcmciaIni((byte[])PcmciaParam.Clone(), Ts12);
                // 482 MHz = 482000 = 0x075AD0, which is written to bytes 4-6.
                Find<NumericUpDown>(c, "frequencyVal").Value = 482;
                var search = Find<Button>(c, "btSearch");
                search.PerformClick();
                // Only the 15-byte tuner part is posted, without the CAM block.
                Assert.Equal(Bytes(0xF1, 0x80, 2, 0, 0x07, 0x5A, 0xD0, 0, 0, 0x1A, 0xDB, 0x50, 0, 0, 0), sent);
                Assert.False(search.Enabled);
            }
        }

        [Fact]
        public void PcmciaCamListCountsOnlyTheProgramsItCarries()
        {
            var c = new xPcmcia.xPcmciaControl();
            // This panel is never shown, and rows are added straight to its list.
            var list = Find<ListView>(c, "progList");
            for (int i = 0; i < 60; i++)
            {
                list.Items.Add(new ListViewItem(new[] { "", i.ToString(), "P", "256" }));
            }
            byte[] cam = c.camParam;
            // Bytes 1-2 hold the entry count, high byte first. Sixty rows are added but 55 are
            // expected, so rows beyond that are left out. The length is 3 + 55*4 = 223.
            Assert.Equal(55, cam[1] << 8 | cam[2]);
            Assert.Equal(3 + 55 * 4, cam.Length);
        }
    }
}
