/*
 * Tests the CM3 BISS user control on its own in a shown form. The slot parameter goes into
 * CM3BISSdes_buf and channel 1's TS into S2biss_TSbuf1; the tests then read back the buffer or the
 * SetTuner message after edits. The buffer is a 7-byte header, three 10-byte tuner blocks from
 * byte 7, and a 10-byte ID record at byte 37. That record is followed by a 10-byte record per key
 * and then the two 10-byte records of channels 2 and 3.
 */
using System.Linq;
using System.Windows.Forms;
using CM3.BISSdes;
using Xunit;

namespace AlroNo.Tests
{
    public class Cm3Tests
    {
        static readonly byte[] Key1 = { 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
        static readonly byte[] Key2 = { 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28 };

        // Three inputs: DVB-S (22 kHz on, horizontal, 27500 kS/s, LO 10600, 9750 MHz), DVB-C
        // (64QAM, 6875 kS/s) and a C/T/T2 tuner in DVB-C (256QAM, 6900 kS/s). Then the key records:
        // channel 1 BISS-E with injected ID 01..07 and the keys of PIDs 0x100 and 0x101 (none when
        // withKeys is false), channels 2 and 3 BISS-1 with no keys.
        static byte[] Param(bool withKeys = true)
        {
            // Built as a list because its length depends on withKeys: 87 bytes with the two key
            // records, 67 without them.
            var p = new System.Collections.Generic.List<byte> { 0, 0, 0x00, 0x03, 0x00, 0x01, 0xFF,
                0, 0x08, 0x09, 0x6B, 0x6C, 0x0C, 0xF8, 0x50, 0x29, 0x68,
                0, 0x10, 0x02, 0x1A, 0xDB, 0, 0, 0, 0, 0,
                0, 0x20, 0x04, 0x1A, 0xF4, 0, 0, 0, 0, 0,
                0x85, 0x0F, (byte)(withKeys ? 2 : 0), 1, 2, 3, 4, 5, 6, 7 };
            if (withKeys)
            {
                p.AddRange(new byte[] { 0x01, 0x00 }.Concat(Key1));
                p.AddRange(new byte[] { 0x01, 0x01 }.Concat(Key2));
            }
            p.AddRange(new byte[] { 0x85, 0x1C, 0, 0, 0, 0, 0, 0, 0, 0, 0x85, 0x2C, 0, 0, 0, 0, 0, 0, 0, 0 });
            return p.ToArray();
        }

        /// <summary>
        /// The host is shown because WinForms reports a child such as the key editor as not Visible
        /// while its form is hidden.
        /// </summary>
        static CM3BISSdes_UserControl Control(byte[] param, Form host)
        {
            var c = new CM3BISSdes_UserControl { iniFiless = Ui.Ini };
            c.CM3BISSdes_buf = param;
            c.S2biss_TSbuf1 = Ts.Make(new Ts.Prog(1, 0x20, "News", (0x1B, 0x100, 0), (0x03, 0x101, 0)));
            host.Controls.Add(c);
            host.Show();
            return c;
        }

        [Fact]
        public void BissSendsBackTheCardParametersWithTheKeyEdit()
        {
            using (var host = new Form())
            {
                var c = Control(Param(), host);
                var grid = Ui.Get<DataGridView>(c, "dataGridView1");
                Assert.Equal("01-02-03-04-05-06-07", Ui.Get<TextBox>(c, "textBox_injectdeid1").Text);
                Assert.Equal("11-12-13-14-15-16-17-18", grid.Rows[0].Cells[5].Value);
                Assert.Equal(9750, Ui.Get<NumericUpDown>(c, "numericUpDown_pl1").Value);
                // Before any edit, the control hands back exactly the parameter it was given.
                Assert.Equal(Param(), c.CM3BISSdes_buf);

                // BISS-E names the key column ESW, where the key editor opens
                grid.CurrentCell = grid.Rows[1].Cells[5];
                Assert.True(Ui.Get<TextBox>(c, "richTextBox_buf1").Visible);
                grid.Rows[1].Cells[5].Value = "A1-A2-A3-A4-A5-A6-A7-A8";

                byte[] expected = Param();
                for (int i = 0; i < 8; i++)
                    expected[59 + i] = (byte)(0xA1 + i);
                Assert.Equal(expected, c.CM3BISSdes_buf);
            }
        }

        [Fact]
        public void BissSearchSendsTheChannelsTunerBlock()
        {
            using (var host = new Form())
            {
                var c = Control(Param(), host);
                byte[] sent = null;
                c.SetTuner += (s, e) => sent = e.msg;
                Ui.Get<NumericUpDown>(c, "numericUpDown_fhl1").Value = 30000;
                Ui.Get<Button>(c, "button_search1").PerformClick();

                // The message is channel 1's tuner block, bytes 7 to 16, with its symbol rate word
                // at offsets 3 and 4.
                byte[] expected = Param().Skip(7).Take(10).ToArray();
                expected[3] = 0x75;  // 30000 kS/s
                expected[4] = 0x30;
                Assert.Equal(expected, sent);
                Assert.False(Ui.Get<Button>(c, "button_search1").Enabled);
            }
        }

        [Fact]
        public void BissStreamsWithoutAStoredKeyGoOutWithAZeroKey()
        {
            using (var host = new Form())
            {
                var c = Control(Param(false), host);
                byte[] sent = c.CM3BISSdes_buf;
                // Bytes 37 to 58: the ID record now counts 2 keys and is followed by a record for
                // 0x100 with a zero key and the PID of 0x101, one record for each stream of the
                // TS. The total length equals that of Param().
                Assert.Equal(new byte[] { 0x85, 0x0F, 2, 1, 2, 3, 4, 5, 6, 7, 0x01, 0x00, 0, 0, 0, 0, 0, 0, 0, 0, 0x01, 0x01 },
                    sent.Skip(37).Take(22).ToArray());
                Assert.Equal(Param().Length, sent.Length);
            }
        }
    }
}
