/*
 * Drives the xModT2 and xDvbCTTB slot cards through their param buffers and combo boxes. It also
 * checks that both cards build one-byte licence requests and map reply codes the same way,
 * differing only in their command bytes. Each test sets iniFile before param.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SlotLicense;
using Xunit;

namespace AlroNo.Tests
{
    public class SlotCardTests
    {
        static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlroNo.ini");

        /// <summary>
        /// Searches the whole control tree by name and takes the first hit, so a missing name
        /// throws instead of returning null.
        /// </summary>
        static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ModT2ReturnsTheParamBufferWithTheEditedCodeRate()
        {
            var card = new xModT2.xModT2();
            card.iniFile = IniPath;
            card.param = new byte[] { 0x80, 0x01, 0x00, 0x4C, 0x7A, 0x02, 0x32, 0x28, 0x02, 0x00, 0x07, 0x3B, 0x90,
                                      0x1B, 0x58, 0x50, 0x13, 0x64, 0x14, 0x00, 0x00, 0x00 };
            ComboBox codeRate = Find<ComboBox>(card, "cbCodeRate");
            Assert.Equal("2/3", codeRate.Text);
            // Index 4 changes only byte 0 (0x80 to 0x02) and byte 4 (0x7A to 0x7C); every other
            // byte stays as given.
            codeRate.SelectedIndex = 4;
            Assert.Equal(new byte[] { 0x02, 0x01, 0x00, 0x4C, 0x7C, 0x02, 0x32, 0x28, 0x02, 0x00, 0x07, 0x3B, 0x90,
                                      0x1B, 0x58, 0x50, 0x13, 0x64, 0x14, 0x00, 0x00, 0x00 }, card.param);
        }

        [Fact]
        public void DvbCTTBSwitchedToCableReturnsModulationAndSymbolRate()
        {
            var card = new xDvbCTTB.xDvbCTTB();
            card.iniFile = IniPath;
            card.param = new byte[] { 0x10, 0x00, 0x03, 0x07, 0x3B, 0x90 };
            Assert.Equal("7 MHz", Find<ComboBox>(card, "modOrBwVal").Text);
            // Index 0 swaps the second combo from bandwidth to modulation and writes 0x1ADB = 6875
            // into bytes 1-2, while bytes 3-5 (0x073B90 = 474000) are kept.
            Find<ComboBox>(card, "workmodeVal").SelectedIndex = 0;
            Assert.Equal("QAM64", Find<ComboBox>(card, "modOrBwVal").Text);
            Assert.Equal(new byte[] { 0x02, 0x1A, 0xDB, 0x07, 0x3B, 0x90 }, card.param);
            NumericUpDown symbolRate = Find<NumericUpDown>(card, "symbolrateVal");
            // The maximum writes 0xFFFF into bytes 1-2, a 16-bit big-endian field.
            symbolRate.Value = symbolRate.Maximum;
            Assert.Equal(new byte[] { 0x02, 0xFF, 0xFF, 0x07, 0x3B, 0x90 }, card.param);
        }

        /// <summary>
        /// Each request is one command byte, and a reply starts with that byte with bit 7 set; the
        /// three codes are all that differ between cards.
        /// </summary>
        static void CheckLicenceMessages(ISlotLicense card, byte uid, byte certify, byte query)
        {
            byte[] msg;
            string info;
            Assert.Equal(0, card.QuerySnStatus(out msg));
            Assert.Equal(new[] { query }, msg);
            Assert.Equal(0, card.AchiveveUid(out msg));
            Assert.Equal(new[] { uid }, msg);
            // Hex text is read case-insensitively, two digits per byte ("0a1B" gives 0x0A, 0x1B);
            // an odd digit count returns -100.
            Assert.Equal(0, card.CertifySn("0a1B", out msg));
            Assert.Equal(new byte[] { certify, 0x0A, 0x1B }, msg);
            Assert.Equal(-100, card.CertifySn("0a1", out msg));
            Assert.Equal(100, card.Parser(new byte[] { (byte)(uid | 0x80), 0x12, 0x34, 0xAB, 0xCD }, out info));
            Assert.Equal("dev[0x1234]uid[0xabcd]", info);
            // The status byte picks the code: certify 2, 1, 0 give 101, 102, -104; query 1 gives
            // 101 and 2 gives -103.
            Assert.Equal(101, card.Parser(new byte[] { (byte)(certify | 0x80), 2 }, out info));
            Assert.Equal(102, card.Parser(new byte[] { (byte)(certify | 0x80), 1 }, out info));
            Assert.Equal(-104, card.Parser(new byte[] { (byte)(certify | 0x80), 0 }, out info));
            Assert.Equal(101, card.Parser(new byte[] { (byte)(query | 0x80), 1 }, out info));
            Assert.Equal(-103, card.Parser(new byte[] { (byte)(query | 0x80), 2 }, out info));
            // An 0xFF reply names the failed command (0x0C, printed "[0c]"), and its last byte 1
            // or 2 gives -101 or -102.
            Assert.Equal(-101, card.Parser(new byte[] { 0xFF, 0x0C, 1 }, out info));
            Assert.Equal("[0c]", info);
            Assert.Equal(-102, card.Parser(new byte[] { 0xFF, 0x0C, 2 }, out info));
            Assert.Equal(-100, card.Parser(new byte[] { uid }, out info));
            Assert.Equal(-100, card.Parser(null, out info));
        }

        [Fact]
        public void SlotCardsBuildAndParseTheirLicenceMessages()
        {
            CheckLicenceMessages(new xModT2.xModT2(), 0x03, 0x04, 0x05);
            CheckLicenceMessages(new xDvbCTTB.xDvbCTTB(), 4, 5, 6);
        }
    }
}
