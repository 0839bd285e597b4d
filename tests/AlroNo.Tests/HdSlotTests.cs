/*
 * Opens the HD encoder, AV/SDI and transcoder dialogs from FormMain's slot buttons, reads one
 * shown value, changes one field and checks the bytes held for that channel. xUnit builds a new
 * instance for each test, so the constructor's Start and Refresh give every test a freshly started
 * program with the same slots. Each expected value is the card's parameter array with only the
 * edited bytes replaced.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>The slot dialogs of wfcm3AVSDI, wfCmHdDecEncH46 and wfCmHdEnc46, opened with FormMain's slot buttons.</summary>
    public class HdSlotTests : ProgramTest
    {
        /// <summary>
        /// The AV/SDI test compares the result with a clone of this array in which only indexes 18
        /// and 19 differ, so any other change the dialog makes fails that test.
        /// </summary>
        static readonly byte[] AvSdiParam = { 0, 0, 0, 0, 0, 0x83, 1, 0, 128, 100, 90, 0xFF, 0xD3, 0, 1, 10, 20, 30, 0, 45, 1, 1, 255, 0, 7, 0, 0 };

        // Slot 1: the H.264 HD encoder (channel 1), slot 2: the AV/SDI card (2), slot 3: the
        // transcoder (3 to 5), whose first source, input 5, carries two programs; two outputs.
        public HdSlotTests()
        {
            // Only channel 4 gets a transport stream, with two programs, News and Sport; the
            // transcoder test expects these as its program names.
            Start("0 0092 00000000 10000011 1A000021 19000031 19000032 19000033", "0 0093 00206400 04206400",
                "1 0088 " + Hex(HdPartsTests.H46Param()), "2 0088 " + Hex(AvSdiParam), "3 0088 " + Hex(HdPartsTests.DecEncParam()),
                "4 0090 " + Hex(Ts.Make(
                    new Ts.Prog(1, 0x20, "News", (0x1B, 0x100, 0), (0x03, 0x101, 0)),
                    new Ts.Prog(2, 0x30, "Sport", (0x02, 0x200, 0), (0x06, 0x201, 0x6A)))));
            Refresh();
        }

        static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", "");
        }

        [Fact]
        public void H264HdEncoderDialogSendsTheEditedParameters()
        {
            decimal shown = 0;
            byte[] held = SendSlot<FormH264EN_HD>("buttonSlot1_1", 1, dlg =>
            {
                shown = Ui.Get<NumericUpDown>(dlg, "numericUpDown_sysbitrate1").Value;
                Ui.Get<ComboBoxEx>(dlg, "comboBoxEx_gop1").SelectedIndex = 0;
            });
            Assert.Equal(6000, shown);
            byte[] expected = HdPartsTests.H46Param();
            // Choosing GOP index 0 is expected to change index 13 alone.
            expected[13] = 0;
            Assert.Equal(expected, held);
        }

        [Fact]
        public void AvSdiDialogSendsTheEditedParameters()
        {
            decimal shown = 0;
            byte[] held = SendSlot<Formcm3chAVSDI>("buttonSlot2_1", 2, dlg =>
            {
                shown = Ui.Get<NumericUpDown>(dlg, "numericUpDown_HUE1").Value;
                Ui.Get<NumericUpDown>(dlg, "numericUpDown_HUE2").Value = -90;
            });
            Assert.Equal(-45, shown);
            byte[] expected = (byte[])AvSdiParam.Clone();
            // The -90 is expected as 0xFF, 0xA6: 0x10000 - 90 is 0xFFA6, the 16-bit two's
            // complement, high byte first.
            expected[18] = 0xFF;
            expected[19] = 0xA6;
            Assert.Equal(expected, held);
        }

        [Fact]
        public void TranscoderDialogListsItsInputProgramsAndSendsThePickedOne()
        {
            string[] programs = null;
            string source = null;
            byte[] held = SendSlot<FormCM3_3chTc01HD>("buttonSlot3_1", 3, dlg =>
            {
                ComboBoxEx names = Ui.Get<ComboBoxEx>(dlg, "comboBoxEx_name_1");
                programs = names.Items.Cast<object>().Select(names.GetItemText).ToArray();
                source = Ui.Get<ComboBoxEx>(dlg, "comboBox_video_source_1").Text;
                // Picks Sport, the second program in the list.
                names.SelectedIndex = 1;
            });
            Assert.Equal(new[] { "News", "Sport" }, programs);
            Assert.StartsWith("IN5", source);
            byte[] expected = HdPartsTests.DecEncParam();
            // Picking index 1 sets index 18 to 1 and rewrites the eight bytes from index 23; the
            // rest of the array still matches DecEncParam.
            expected[18] = 1;
            new byte[] { 0x02, 0x00, 0x02, 0x01, 0x02, 0x00, 0x02, 0x81 }.CopyTo(expected, 23);
            Assert.Equal(expected, held);
        }
    }
}
