/*
 * Checks three HD panels with the same round trip: load a parameter array, check the shown values,
 * edit one control, and compare the read-back array with the input plus that edit. Multi-byte
 * values are laid out high byte first, and hue is a signed 16-bit value. The decoder/encoder panel
 * is also given a stream built with Ts.Make. The test expects that picking a program there
 * rewrites the channel's program index and PID bytes.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using wfcm3AVSDI;
using wfCmHdDecEncH46;
using wfCmHdEnc46;
using Xunit;

namespace AlroNo.Tests
{
    public class HdPartsTests
    {
        [Fact]
        public void AvSdiSendsBackTheCardParametersWithTheEdit()
        {
            // V2.3, then per channel: input, standard, brightness, chroma, contrast, hue (high byte first)
            byte[] param = { 0, 0, 0, 0, 0, 0x83, 1, 0, 128, 100, 90, 0xFF, 0xD3, 0, 1, 10, 20, 30, 0, 45, 1, 1, 255, 0, 7, 0, 0 };
            // The parameters hold a version byte at 5, then seven bytes per channel starting at
            // byte 6, so channel 2's hue is at bytes 18 and 19.
            var c = new AVSDI_UserControl { iniFiless = Ui.Ini };
            c.AVSDI_buf = param;
            Assert.Equal("V2.3", Ui.Get<Label>(c, "label_V3").Text);
            // Hue bytes 0xFF 0xD3 form 0xFFD3 = 65491, and 65491 - 65536 = -45.
            Assert.Equal(-45, Ui.Get<NumericUpDown>(c, "numericUpDown_HUE1").Value);
            Ui.Get<NumericUpDown>(c, "numericUpDown_HUE2").Value = -90;

            byte[] expected = (byte[])param.Clone();
            // -90 as 16 bits is 65536 - 90 = 65446 = 0xFFA6.
            expected[18] = 0xFF;
            expected[19] = 0xA6;
            Assert.Equal(expected, c.AVSDI_buf);
        }

        // Variant 0 (bytes 0-4), then per channel: enabled, system rate 4000, VBR, rate 3000, 480i,
        // IBP, level 4.1, AAC, 192 kbps, 48 kHz, source 0, program 0, 48 kHz, left, volume 50,
        // 480i, its PIDs and types, H.264, PCR = video PID, 352x576, GOP size 30.
        internal static byte[] DecEncParam()
        {
            // This is one 30-byte channel block. Bytes 1-2 hold 0x0FA0 = 4000 and bytes 4-5 hold
            // 0x0BB8 = 3000.
            byte[] ch = { 1, 0x0F, 0xA0, 1, 0x0B, 0xB8, 1, 2, 1, 1, 3, 2, 0, 0, 2, 1, 50, 1, 0x01, 0x00, 0x01, 0x01, 0x01, 0x00, 0x1B, 0x03, 1, 1, 4, 30 };
            // 95 = 5 header bytes + 3 channels * 30, so channel i starts at byte 5 + 30*i.
            byte[] p = new byte[95];
            for (int i = 0; i < 3; i++)
                ch.CopyTo(p, 5 + 30 * i);
            return p;
        }

        static HDDecEncH46_UserControl DecEnc()
        {
            // The ts_name values are the source names the panel shows, as the "In 1" assertion
            // checks.
            var c = new HDDecEncH46_UserControl { iniFiless = Ui.Ini, ts_name1 = "In 1", ts_name2 = "In 2", ts_name = "Out" };
            // "Sport" carries MPEG-2 video at 0x200 and a private-data stream at 0x201 with
            // descriptor tag 0x6A.
            c.DecEncH46_TSbuf1 = Ts.Make(
                new Ts.Prog(1, 0x20, "News", (0x1B, 0x100, 0), (0x03, 0x101, 0)),
                new Ts.Prog(2, 0x30, "Sport", (0x02, 0x200, 0), (0x06, 0x201, 0x6A)));
            c.DecEncH46_buf = DecEncParam();
            return c;
        }

        [Fact]
        public void DecEncSendsBackTheCardParametersWithTheEdit()
        {
            var c = DecEnc();
            ComboBoxEx names = Ui.Get<ComboBoxEx>(c, "comboBoxEx_name_1");
            Assert.Equal(new[] { "News", "Sport" }, new[] { names.GetItemText(names.Items[0]), names.GetItemText(names.Items[1]) });
            Assert.Equal("In 1", Ui.Get<ComboBoxEx>(c, "comboBox_video_source_1").Text);
            Ui.Get<NumericUpDown>(c, "numericUpDown_bitrate1").Value = 5000;

            byte[] expected = DecEncParam();
            // The edited rate is channel 1's bytes 4-5, which land at 5 + 4 = 9 and 10 in the
            // whole array. 5000 = 0x13 * 256 + 0x88.
            expected[9] = 0x13;  // 5000, high byte first
            expected[10] = 0x88;
            Assert.Equal(expected, c.DecEncH46_buf);
        }

        [Fact]
        public void DecEncTakesThePidsOfThePickedProgram()
        {
            var c = DecEnc();
            Ui.Get<ComboBoxEx>(c, "comboBoxEx_name_1").SelectedIndex = 1;
            // 0x201 = 513.
            Assert.Equal("513", Ui.Get<LabelX>(c, "labelX_apid_1").Text);

            byte[] sent = c.DecEncH46_buf;
            // Byte 18 is channel offset 13, the program index, which becomes 1 for "Sport". Bytes
            // 23-30 are channel offsets 18-25, which held the PIDs and types of "News".
            Assert.Equal(1, sent[18]);
            // video 0x200 and PCR 0x200 of MPEG-2, audio 0x201: private data with an AC-3 descriptor is AC-3
            Assert.Equal(new byte[] { 0x02, 0x00, 0x02, 0x01, 0x02, 0x00, 0x02, 0x81 }, sent.Skip(23).Take(8).ToArray());
        }

        // 24 bytes: all fields editable, SD frame; enabled, CVBS, system rate 6000, VBR, rate 3000,
        // 480i, IBBP, embedded audio, AAC, 192 kbps, Auto, level 4.1, picture 128/100/90, hue -90.
        internal static byte[] H46Param()
        {
            // Bytes 7-8 hold 0x1770 = 6000 as the system rate, and bytes 10-11 hold 0x0BB8 = 3000
            // as the video rate.
            return new byte[] { 0, 0x7D, 0x3F, 0, 2, 1, 0, 0x17, 0x70, 1, 0x0B, 0xB8, 1, 2, 1, 1, 3, 3, 1, 128, 100, 90, 0xFF, 0xA6 };
        }

        [Fact]
        public void H46SendsBackTheCardParametersWithTheEdit()
        {
            var c = new H46_UserControl { iniFiless = Ui.Ini };
            byte[] hd = H46Param();
            // A copy with byte 4 cleared is loaded before the SD array, so the title, resolution
            // and two-entry input list are checked after the panel has switched.
            hd[4] = 0;
            c.h46_buf = hd;
            c.h46_buf = H46Param();
            Assert.Equal("H.264 SD encoder", Ui.Get<GroupBox>(c, "groupBox1").Text);
            Assert.Equal("480i", Ui.Get<ComboBoxEx>(c, "comboBoxEx_videopixel1").Text);
            Assert.Equal(2, Ui.Get<ComboBoxEx>(c, "comboBoxEx_input1").Items.Count);
            // GOP index 0 replaces the 2 held in byte 13.
            Ui.Get<ComboBoxEx>(c, "comboBoxEx_gop1").SelectedIndex = 0;

            byte[] expected = H46Param();
            expected[13] = 0;
            Assert.Equal(expected, c.h46_buf);
        }

        [Fact]
        public void H46RaisesASystemRateBelowTheVideoRateAndSendsLockedListsAsReceived()
        {
            var c = new H46_UserControl { iniFiless = Ui.Ini };
            byte[] param = H46Param();
            param[1] = 0x75;   // input locked
            param[2] = 0x3E;   // GOP locked
            param[6] = 1;      // S-Video
            c.h46_buf = param;
            // 2500 is below the 3000 video rate, and the expected system rate is 0x1388 = 5000.
            Ui.Get<NumericUpDown>(c, "numericUpDown_sysbitrate1").Value = 2500;

            byte[] sent = c.h46_buf;
            Assert.Equal(new byte[] { 0x13, 0x88 }, new[] { sent[7], sent[8] });   // 3000 + 2000
            // The locked input and locked GOP keep their received values (1 and 2) rather than
            // what the controls would give.
            Assert.Equal(1, sent[6]);
            Assert.Equal(2, sent[13]);
        }
    }
}
