/*
 * Checks two encoder panels by writing a parameter array to the panel's buffer property, reading
 * the shown text and list sizes, editing controls, and reading the property back. The expected
 * result is the same array with only the edited bytes changed. Byte 1 and the bytes after it hold
 * edit masks. When a bit is cleared, the test expects that field's control to be disabled. The
 * field then goes back either as received or as 0, depending on the field.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using wfAudioEnc8ch;
using wfMpeg2EncM28;
using Xunit;

namespace AlroNo.Tests
{
    public class EncoderPartsTests
    {
        // 25 bytes: all fields editable, SD list, enabled, 8ch, 48 kHz, joint stereo, 8 x (rate, volume).
        internal static byte[] Audio8chParam()
        {
            // Bytes 9 to 24 hold one pair per channel: the rate of channel ch (counted from 0) is
            // at 9 + 2*ch and its volume at 10 + 2*ch.
            return new byte[] { 0, 0x1F, 0, 0, 1, 1, 1, 2, 1, 0, 10, 1, 11, 2, 12, 3, 13, 4, 14, 5, 15, 0, 16, 1, 17 };
        }

        [Fact]
        public void Audio8chSendsBackTheCardParametersWithTheEdit()
        {
            var c = new DSPAudio_UserControl { iniFiless = Ui.Ini };
            // The same array is loaded twice, and the asserted list size of 2 is taken after the
            // second load, so reloading must not add duplicate entries.
            c.Enc8ch_buf = Audio8chParam();
            c.Enc8ch_buf = Audio8chParam();
            Assert.Equal("Audio 3", Ui.Get<GroupBox>(c, "groupBox_audio3").Text);
            Assert.Equal(2, Ui.Get<ComboBoxEx>(c, "comboBoxEx_enccode1").Items.Count);
            // "Audio 3" is channel index 2, so its rate is byte 9 + 2*2 = 13 and its volume is
            // byte 14, which is why the expected array changes only there.
            Ui.Get<ComboBoxEx>(c, "comboBoxEx_audioRate3").SelectedIndex = 5;
            Ui.Get<NumericUpDown>(c, "numericUpDown_Volume_Adjust3").Value = 20;

            byte[] expected = Audio8chParam();
            expected[13] = 5;
            expected[14] = 20;
            Assert.Equal(expected, c.Enc8ch_buf);
        }

        [Fact]
        public void Audio8chFieldsTheCardLocksGoBackUnedited()
        {
            var c = new DSPAudio_UserControl { iniFiless = Ui.Ini };
            byte[] param = Audio8chParam();
            // 0x07 differs from 0x1F in bits 0x08 and 0x10.
            param[1] = 0x07;   // bit rates and volumes locked
            param[18] = 30;    // above the volume range
            c.Enc8ch_buf = param;
            Assert.False(Ui.Get<ComboBoxEx>(c, "comboBoxEx_audioRate5").Enabled);
            Assert.False(Ui.Get<NumericUpDown>(c, "numericUpDown_Volume_Adjust8").Enabled);

            byte[] sent = c.Enc8ch_buf;
            // Channel 4 (the fifth channel) has volume byte 10 + 2*4 = 18, which is set to 30. It
            // must come back as 30, not clamped to the control's range.
            for (int ch = 0; ch < 8; ch++)
            {
                Assert.Equal(0, sent[9 + 2 * ch]);               // a locked rate goes out as 0
                Assert.Equal(param[10 + 2 * ch], sent[10 + 2 * ch]); // a locked volume as received
            }
        }

        // 27 bytes: every field editable, MPEG-2 list, V2.5, 3000 kbps, enabled, SDI, PAL, 422P,
        // picture 128/100/90/0, AES audio, layer II, stereo, 128 kbps, Auto sample, volume 100,
        // GOP size 12, IBP, 704x576, PCR = video PID.
        internal static byte[] M28Param()
        {
            // Bytes 6 and 7 hold the bit rate high byte first: 0x0B * 256 + 0xB8 = 3000.
            return new byte[] { 0, 0x7F, 0x7F, 0x3F, 1, 0x85, 0x0B, 0xB8, 1, 0, 1, 0, 1, 128, 100, 90, 0, 2, 0, 0, 2, 3, 100, 12, 2, 1, 1 };
        }

        [Fact]
        public void M28SendsBackTheCardParametersWithTheEdit()
        {
            var c = new M28_UserControl { iniFiless = Ui.Ini };
            byte[] h264 = M28Param();
            // A copy with byte 4 cleared is loaded first, so the following load must replace that
            // list with the two-entry list asserted below.
            h264[4] = 0;
            c.M28_buf = h264;
            c.M28_buf = M28Param();
            Assert.Equal("V2.5", Ui.Get<Label>(c, "label_V3").Text);
            Assert.Equal(2, Ui.Get<ComboBoxEx>(c, "comboBoxEx_mode").Items.Count);
            Assert.Equal("MPEG-2 422P", Ui.Get<ComboBoxEx>(c, "comboBoxEx_mode").Text);
            Ui.Get<NumericUpDown>(c, "numericUpDown_bitrate").Value = 4000;

            byte[] expected = M28Param();
            // 4000 = 0x0F * 256 + 0xA0.
            expected[6] = 0x0F;  // 4000 kbps, high byte first
            expected[7] = 0xA0;
            Assert.Equal(expected, c.M28_buf);
        }

        [Fact]
        public void M28BitRateTheCardLocksGoesBackAsReceived()
        {
            var c = new M28_UserControl { iniFiless = Ui.Ini };
            byte[] param = M28Param();
            // 0x77 differs from 0x7F only in bit 0x08.
            param[1] = 0x77;   // bit rate locked
            c.M28_buf = param;
            Assert.False(Ui.Get<NumericUpDown>(c, "numericUpDown_bitrate").Enabled);
            // The whole array must come back unchanged, so the locked rate keeps its received
            // value.
            Assert.Equal(param, c.M28_buf);
        }

        [Fact]
        public void M28SampleRatesBelowTheFourthLockTheAudioInput()
        {
            var c = new M28_UserControl { iniFiless = Ui.Ini };
            c.M28_buf = M28Param();
            Assert.True(Ui.Get<ComboBoxEx>(c, "comboBoxEx_ainput").Enabled);
            // Index 2 is below the fourth entry, so the audio input control is expected to be
            // disabled and byte 17 to go from 2 to 0.
            Ui.Get<ComboBoxEx>(c, "comboBoxEx_sample").SelectedIndex = 2;

            Assert.False(Ui.Get<ComboBoxEx>(c, "comboBoxEx_ainput").Enabled);
            Assert.Equal(0, c.M28_buf[17]);
        }
    }
}
