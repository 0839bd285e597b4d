using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using wfAudioEnc8ch;
using wfMpeg2EncM28;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>The encoder cards' dialogs, opened from their slot buttons against the device stand-in.</summary>
    public class EncoderSlotTests : ProgramTest
    {
        /// <summary>
        /// Upper-case hex without separators, the form Start takes for a record's value.
        /// </summary>
        static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", "");
        }

        /// <summary>Opens a slot's dialog, edits it and presses OK; gives what it showed, once sent.</summary>
        byte[] Open<TForm>(string slot, Func<TForm, byte[]> shown, Action<TForm> edit) where TForm : Form
        {
            // The dialog's bytes are taken before edit runs; WaitSetDone then holds until the
            // write the dialog sends has completed.
            byte[] buf = null;
            Answer<TForm>(dlg => { buf = shown(dlg); edit(dlg); });
            Get<ListView>("listViewMessage").Items.Clear();
            Get<Button>(slot).PerformClick();
            WaitSetDone();
            return buf;
        }

        void ReadAgain()
        {
            Get<ListView>("listViewMessage").Items.Clear();
            Refresh();
        }

        [Fact]
        public void Audio8chCardIsSetFromItsSlotButton()
        {
            byte[] param = EncoderPartsTests.Audio8chParam();
            Start("0 0092 00000000 16000011", "1 0088 " + Hex(param));
            Refresh();
            Func<FormAudio8CH, byte[]> shown = dlg => Ui.Get<DSPAudio_UserControl>(dlg, "dspAudio_UserControl1").Enc8ch_buf;
            Assert.Equal(param, Open<FormAudio8CH>("buttonSlot1_1", shown, dlg => Ui.Get<NumericUpDown>(dlg, "numericUpDown_Volume_Adjust3").Value = 20));
            // The test expects the third volume adjust in byte 14 of the card's parameters.
            param[14] = 20;
            ReadAgain();
            Assert.Equal(param, Open<FormAudio8CH>("buttonSlot1_1", shown, dlg => { }));
        }

        [Fact]
        public void M28CardsAreSetFromTheirSlotButtons()
        {
            byte[] h264 = EncoderPartsTests.M28Param(), mpeg2 = EncoderPartsTests.M28Param();
            h264[4] = 0;   // the H.264 encoder list
            Start("0 0092 00000000 14000011 15000021", "1 0088 " + Hex(h264), "2 0088 " + Hex(mpeg2));
            Refresh();
            Func<FormM28, byte[]> shown = dlg => Ui.Get<M28_UserControl>(dlg, "m28_UserControl1").M28_buf;
            Assert.Equal(h264, Open<FormM28>("buttonSlot1_1", shown, dlg => Ui.Get<NumericUpDown>(dlg, "numericUpDown_bitrate").Value = 4000));
            Assert.Equal(mpeg2, Open<FormM28>("buttonSlot2_1", shown, dlg => Ui.Get<ComboBoxEx>(dlg, "comboBoxEx_mode").SelectedIndex = 0));
            // 4000 as a big-endian pair: 0x0F * 256 + 0xA0 = 3840 + 160.
            h264[6] = 0x0F;   // 4000 kbps
            h264[7] = 0xA0;
            mpeg2[12] = 0;    // MPEG-2 MP
            ReadAgain();
            Assert.Equal(h264, Open<FormM28>("buttonSlot1_1", shown, dlg => { }));
            Assert.Equal(mpeg2, Open<FormM28>("buttonSlot2_1", shown, dlg => { }));
        }

        [Fact]
        public void H264HdEncoderSendsTheFieldsTheCardLocksAsReceived()
        {
            // HD frame (type 0); the system rate 15000, the bit rate 9000 and the hue 0x0010 locked.
            const string param = "004909000000013A98002328030100000500002122230010";
            Start("0 0092 00000000 10000011", "1 0088 " + param);
            Refresh();
            byte[] held = SendSlot<FormH264EN_HD>("buttonSlot1_1", 1, dlg => Ui.Get<CheckBox>(dlg, "checkBox_encEnabled1").Checked = true);
            // Ticking the enable box changes byte 5 from 00 to 01, which is hex characters 10 and
            // 11. Every other byte, the locked fields included, goes back as it was received.
            Assert.Equal(param.Substring(0, 10) + "01" + param.Substring(12), Hex(held));
        }
    }
}
