using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>
    /// The slot dialogs of xModT2, xDvbCTTB, xGX3201Dec and xHdmi2Sdi through FormMain's slot buttons, and the slot
    /// licence dialog, against the device stand-in.
    /// </summary>
    public class SlotDialogsTests : ProgramTest
    {
        // Inputs: an ASI port; a GX3201 decoder and an HDMI to SDI card in slot 1, a CTTB modulator
        // in slot 2, a T2 modulator in slot 3; the two modulators take TT messages.
        static readonly string Gx = BitConverter.ToString(SlotPartsTests.GxChannel(0, "One", "Two")
            .Concat(SlotPartsTests.GxChannel(1, "Three", "Four")).Concat(SlotPartsTests.GxSystem).ToArray()).Replace("-", "");
        static readonly string[] Cards = { "0 0092 00000000 0C000011 13000012 1C000021 1D000031", "0 008F 0304",
            "1 0088 " + Gx, "2 0088 F109030A07", "3 0088 100003073B90", "4 0088 8001004C7A0232280200073B901B5850136414000000" };

        /// <summary>Opens the slot's dialog, edits it and presses OK; gives what the device then holds.</summary>
        byte[] Send<TForm>(string button, int ch, Action<TForm> edit) where TForm : Form
        {
            Start(Cards);
            Refresh();
            return SendSlot(button, ch, edit);
        }

        static byte[] Bytes(params int[] b)
        {
            return b.Select(x => (byte)x).ToArray();
        }

        [Fact]
        public void Gx3201DecoderSendsTheCommandsOfBothChannels()
        {
            string[] shown = null;
            byte[] kept = Send<FormxGX3201Dec>("buttonSlot1_1", 1, dlg =>
            {
                shown = Ui.Get<ListView>(dlg, "ch1Pglist").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text.Trim()).ToArray();
                Ui.Get<NumericUpDown>(dlg, "ch1VolumeVal").Value = 55;
            });
            Assert.Equal(new[] { "One", "Two" }, shown);
            // Channel 2's tab was never opened: its command goes too.
            Assert.Equal(Bytes(0xF1, 0, 11, 0, 0, 3, 0, 3, 0, 55, 1, 0x1C, 1, 1, 0xF1, 0, 11, 1, 0, 3, 1, 3, 0, 40, 1, 0x1C, 1, 1, 0xF3, 0, 1, 2), kept);
        }

        [Fact]
        public void Hdmi2SdiSendsTheEditedFormats()
        {
            string shown = null;
            byte[] kept = Send<FormSlotHdmi2Sdi>("buttonSlot1_2", 2, dlg =>
            {
                shown = Ui.Get<ComboBox>(dlg, "Hdmi2Sdi1VidFmtVal").Text;
                Ui.Get<ComboBox>(dlg, "Hdmi2Sdi2VidFmtVal").SelectedIndex = 4;
            });
            Assert.Equal("1080p 50Hz", shown);
            Assert.Equal(Bytes(0xF1, 9, 3, 4, 7), kept);
        }

        [Fact]
        public void DvbCTTBSendsTheEditedBandwidth()
        {
            string shown = null;
            byte[] kept = Send<FormSlotDvbCTTB>("buttonSlot2_1", 3, dlg =>
            {
                shown = Ui.Get<ComboBox>(dlg, "modOrBwVal").Text;
                Ui.Get<ComboBox>(dlg, "modOrBwVal").SelectedIndex = 0;
            });
            Assert.Equal("7 MHz", shown);
            Assert.Equal(Bytes(0x10, 0x00, 0x02, 0x07, 0x3B, 0x90), kept);
        }

        [Fact]
        public void ModT2SendsTheEditedCodeRate()
        {
            string shown = null;
            byte[] kept = Send<FormSlotModT2>("buttonSlot3_1", 4, dlg =>
            {
                shown = Ui.Get<ComboBox>(dlg, "cbCodeRate").Text;
                Ui.Get<ComboBox>(dlg, "cbCodeRate").SelectedIndex = 4;
            });
            Assert.Equal("2/3", shown);
            Assert.Equal(Bytes(0x02, 0x01, 0x00, 0x4C, 0x7C, 0x02, 0x32, 0x28, 0x02, 0x00, 0x07, 0x3B, 0x90,
                               0x1B, 0x58, 0x50, 0x13, 0x64, 0x14, 0x00, 0x00, 0x00), kept);
        }

        [Fact]
        public void ModT2SendsNothingForABlockThePanelRejects()
        {
            // The stand-in holds a request (0x02...) as sent before, not a reply of the card (0x80...).
            Start(Cards.Concat(new[] { "4 0088 0201004C7C0232280200073B901B5850136414000000" }).ToArray());
            Refresh();
            Get<ListView>("listViewMessage").Items.Clear();
            bool groups = true;
            AnswerMessageBox();
            Answer<FormSlotModT2>(dlg => groups = Ui.Get<GroupBox>(dlg, "gbParameter").Visible);
            Get<Button>("buttonSlot3_1").PerformClick();
            Assert.False(groups);
            Assert.Empty(Get<ListView>("listViewMessage").Items);
        }

        [Fact]
        public void SlotLicenceAsksTheT2CardForItsStatus()
        {
            // The card on channel 4 answers a status query (0x85) with "not licensed" (2).
            Start(Cards.Concat(new[] { "4 00A0 8502" }).ToArray());
            Refresh();
            string result = null;
            Answer<SlotLicense.FormSlotLicense>(dlg =>
            {
                All(dlg).OfType<ComboBox>().Single().SelectedIndex = 1;
                All(dlg).OfType<Button>().First(b => b.Text == "Status").PerformClick();
                Label label = All(dlg).OfType<Label>().Last();
                Pump(() => label.Text != "", 10000);
                result = label.Text;
            });
            Get<ToolStripMenuItem>("slotBoardSNToolStripMenuItem").PerformClick();
            Assert.Equal("Not licensed", result);
            Assert.True(Said("Message.TTMsg.Compelet.Text"));
        }
    }
}
