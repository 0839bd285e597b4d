using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>
    /// The dialogs of the CI cards (xCm3Pcmcia, xPcmcia) and decoders (xCm3HdDec, xAvsPlusDec), opened from FormMain's slot
    /// buttons against the device stand-in.
    /// </summary>
    public class CiDecoderSlotTests : ProgramTest
    {
        /// <summary>
        /// A transport stream with a single program, "Three", which Cards feeds to channels 1 and
        /// 5; the AVS test expects it as the program of the second input.
        /// </summary>
        static readonly byte[] Ts3 = Ts.Make(new Ts.Prog(3, 0x300, "Three", (0x1B, 0x201, 0), (0x06, 0x202, 0xA0)));
        /// <summary>
        /// The HD decoder test expects this read back unchanged except at index 10, so its expected
        /// value is a clone with only that byte replaced.
        /// </summary>
        static readonly byte[] HdDecParam = { 0xF0, 0, 0x01, 0x01, 0x1B, 0x01, 0x02, 0x04, 0x01, 0x01, 50, 1, 5, 3 };
        /// <summary>
        /// Cards gives this same array to channels 4 and 5; the AVS test compares the read-back
        /// with a clone that differs only at index 11.
        /// </summary>
        static readonly byte[] AvsParam = { 0xF1, 2, 0, 0x01, 0x01, 0x1B, 0x01, 0x02, 0x04, 0x01, 0x01, 30, 0, 6,
            1, 0x02, 0x01, 0x1B, 0x02, 0x02, 0x82, 0x02, 0x01, 40, 1, 0, 0x41, 1, 2, 0x42, 1, 0x43, 1 };

        /// <summary>
        /// BitConverter.ToString gives "1A-FF" for { 0x1A, 0xFF }, and dropping the dashes leaves
        /// "1AFF", the form the start-up entries carry.
        /// </summary>
        static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", "");
        }

        /// <summary>
        /// CM3 PCMCIA in slot 1 (channels 0, 1), PCMCIA in slot 2 (2), CM3 HD decoder in slot 3 (3),
        /// AVS+ decoder in slot 4 (4, 5); one ASI output.
        /// </summary>
        static string[] Cards(params string[] more)
        {
            // Judging by the PCMCIA and AVS asserts, the programs of ts12 are listed as One and
            // Two.
            byte[] ts12 = SlotPartsTests.Ts12;
            // The fixed entries come first, and Concat appends the caller's extras, such as
            // "sectored 0 1", after them.
            return new[] { "0 0092 17000011 17000012 12000021 18000031 0F000041 0F000042", "0 0093 00206400",
                "0 0088 " + Hex(SlotPartsTests.Cm3Param), "1 0088 " + Hex(SlotPartsTests.Cm3Param), "2 0088 " + Hex(SlotPartsTests.PcmciaParam),
                "3 0088 " + Hex(HdDecParam), "4 0088 " + Hex(AvsParam), "5 0088 " + Hex(AvsParam),
                "0 0090 " + Hex(ts12), "1 0090 " + Hex(Ts3), "2 0090 " + Hex(ts12), "4 0090 " + Hex(ts12), "5 0090 " + Hex(Ts3), "48 0090 " + Hex(ts12) }
                .Concat(more).ToArray();
        }

        /// <summary>
        /// Takes the first control with that Name among those All yields. First throws
        /// InvalidOperationException when nothing matches, and the cast throws InvalidCastException
        /// if the match is of another type.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)All(c).First(k => k.Name == name);
        }

        /// <summary>
        /// Request uses this as Pump's stop condition: the main form counts as idle again once its
        /// refresh button is enabled.
        /// </summary>
        bool Idle()
        {
            return Get<ToolStripButton>("toolStripButtonRefresh").Enabled;
        }

        /// <summary>Edits a slot's dialog and presses OK; waits until the device has the buffer and the slot is read back.</summary>
        void Edit<TForm>(string button, Action<TForm> fill) where TForm : Form
        {
            // The handler is registered before the click, so it is already in place when the click
            // opens the dialog.
            Answer(fill);
            Get<Button>(button).PerformClick();
            // The asserts that follow read SlotParam, so the send and the read-back must have
            // finished first.
            WaitSetDone();
        }

        [Fact]
        public void PcmciaDialogShowsTheCardAndItsInputAndSendsTheTickedPrograms()
        {
            Start(Cards("sectored 2"));
            Refresh();
            string tuner = null;
            string[] progs = null;
            Edit<FormSlotPcmcia>("buttonSlot2_1", dlg =>
            {
                tuner = Find<Label>(dlg, "tunerTypeVal").Text;
                ListView list = Find<ListView>(dlg, "progList");
                progs = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
                // Only the second program gets ticked; the expected bytes below are what channel 2
                // holds after OK.
                list.Items[1].Checked = true;
            });
            Assert.Equal("DVB-C", tuner);
            Assert.Equal(new[] { "One", "Two" }, progs);
            Assert.Equal(new byte[] { 0xF2, 0, 2, 0, 1, 0x01, 0x00, 0, 2, 0x22, 0x00 }, SlotParam(2));
        }

        [Fact]
        public void Cm3PcmciaDialogShowsTheCardAndItsInputsAndSendsTheTickedPrograms()
        {
            Start(Cards("sectored 0 1"));
            Refresh();
            string freq = null;
            object[] progs = null, ticks = null;
            Edit<FormSlotCm3Pcmcia>("buttonSlot1_2", dlg =>
            {
                freq = Find<TextBox>(dlg, "tuner1FrequencyVal").Text;
                DataGridView grid = Find<DataGridView>(dlg, "cam1Program");
                progs = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray();
                ticks = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
                // Row 0 starts unticked and row 1 ticked, so after this change both rows are
                // ticked.
                grid.Rows[0].Cells[0].Value = true;
            });
            Assert.Equal("474", freq);
            Assert.Equal(new object[] { "One", "Two" }, progs);
            Assert.Equal(new object[] { false, true }, ticks);
            // The card keeps its F0-F2 blocks; the F3 block sent takes the place of its own.
            Assert.Equal(SlotPartsTests.Cm3Param.Take(SlotPartsTests.Cm3Param.Length - 15)
                .Concat(new byte[] { 0xF3, 0, 0x11, 2, 1, 0, 2, 0, 1, 0x01, 0, 0x08, 0, 2, 0x02, 0, 0x08, 1, 0, 0 }), SlotParam(1));
        }

        [Fact]
        public void Cm3PcmciaDialogOpensAgainAfterOkWithItsTunersAndTheTickedPrograms()
        {
            Start(Cards("sectored 0 1"));
            Refresh();
            // In the first round, row 0 is ticked and sent on channel 0; the dialog is then opened
            // again to see what it kept.
            SendSlot<FormSlotCm3Pcmcia>("buttonSlot1_1", 0, dlg => Find<DataGridView>(dlg, "cam1Program").Rows[0].Cells[0].Value = true);
            string freq = null;
            object[] ticks = null;
            // This handler is registered before the second click and only reads what the reopened
            // dialog shows.
            Answer<FormSlotCm3Pcmcia>(dlg =>
            {
                freq = Find<TextBox>(dlg, "tuner1FrequencyVal").Text;
                ticks = Find<DataGridView>(dlg, "cam1Program").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
            });
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.Equal("474", freq);
            // Row 0 shows again the tick that was sent in the first round.
            Assert.Equal(new object[] { true, true }, ticks);
        }

        [Fact]
        public void Cm3HdDecDialogShowsTheOutputProgramsAndSendsTheEditedParameters()
        {
            Start(Cards());
            Refresh();
            object[] progs = null, ticks = null;
            Edit<FormSlotCm3HdDec>("buttonSlot3_1", dlg =>
            {
                DataGridView grid = Find<DataGridView>(dlg, "programList");
                progs = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray();
                ticks = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
                Find<NumericUpDown>(dlg, "volumeVal").Value = 70;
            });
            Assert.Equal(new object[] { "One", "Two" }, progs);
            Assert.Equal(new object[] { true, false }, ticks);
            byte[] param = (byte[])HdDecParam.Clone();
            // The volume edit of 70 is expected at index 10 and nowhere else.
            param[10] = 70;
            Assert.Equal(param, SlotParam(3));
        }

        [Fact]
        public void AvsDecDialogShowsBothInputsAndSendsTheEditedParameters()
        {
            Start(Cards());
            Refresh();
            string[] sources = null, progs = null;
            string playing = null;
            Edit<FormSlotAVSDec>("buttonSlot4_2", dlg =>
            {
                sources = Find<ComboBox>(dlg, "decoder2TsSrc").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // This collects the tree's second-level nodes under all top nodes: One and Two
                // from ts12 on channel 4, and Three from Ts3 on channel 5.
                progs = Find<TreeView>(dlg, "pgList").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                playing = Find<ComboBox>(dlg, "decoder2Prog").Text;
                Find<NumericUpDown>(dlg, "decoder1Vol").Value = 60;
            });
            // Port type 0x0F hands the pair's second input with no name: the panel's own "ASI-2".
            Assert.Equal(new[] { "ASI-1", "ASI-2" }, sources);
            Assert.Equal(new[] { "One", "Two", "Three" }, progs);
            // decoder2Prog shows Three, the program of the second input.
            Assert.Equal("Three", playing);
            byte[] param = (byte[])AvsParam.Clone();
            param[11] = 60;
            // buttonSlot4_2 edits channel 5, so that is the channel read back; the 60 set in
            // decoder1Vol is expected at index 11.
            Assert.Equal(param, SlotParam(5));
        }

        /// <summary>Presses a CI panel's tuner button; the slot as read back from the device after the request.</summary>
        byte[] Request(Form dlg, string button, int ch)
        {
            // This is called from inside an Answer handler while the dialog is still open.
            Find<Button>(dlg, button).PerformClick();
            // Pump returns once Idle is true or the 10000 limit passes, and only then is the slot
            // read back.
            Pump(Idle, 10000);
            return SlotParam(ch);
        }

        [Fact]
        public void CiCardsTunerRequestsReachTheDeviceAndTheSlotIsReadBack()
        {
            // No sectored slot writes here: the stand-in keeps each request as it comes.
            Start(Cards());
            Refresh();
            byte[] pcmcia = null, cm3 = null, cm3Sent = null;
            Answer<FormSlotPcmcia>(dlg =>
            {
                Find<NumericUpDown>(dlg, "frequencyVal").Value = 482;
                // The PCMCIA request is for channel 2, so that is the channel read back.
                pcmcia = Request(dlg, "btSearch", 2);
            });
            Get<Button>("buttonSlot2_1").PerformClick();
            Assert.Equal(new byte[] { 0xF1, 0x80, 2, 0, 0x07, 0x5A, 0xD0, 0, 0, 0x1A, 0xDB, 0x50, 0, 0, 0 }, pcmcia);
            // Lets the first dialog's send and read-back finish before the second slot button is
            // pressed.
            WaitSetDone();

            Answer<FormSlotCm3Pcmcia>(dlg =>
            {
                // Records the buffer the control raises for sending, so the test can compare it
                // with what the device holds instead of spelling the bytes out.
                Find<xCm3Pcmcia.xCm3PcmciaControl>(dlg, "xCm3PcmciaControl1").SetBasicParam += (s, e) => cm3Sent = e.msg;
                Find<TextBox>(dlg, "tuner1FrequencyVal").Text = "482";
                cm3 = Request(dlg, "btBasicSet", 0);
            });
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.Equal(cm3Sent, cm3);
        }
    }
}
