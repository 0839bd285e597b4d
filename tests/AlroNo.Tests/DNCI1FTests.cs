/*
 * Tests the DNCI1F CI control on its own. PostBoardData takes the module's run of blocks (F1 TS
 * source, F2 tuner, F3 output, F4 CAM programs, each tag with a 2-byte length) and a TS. It fills
 * the tuner fields and the program list and keeps the run in sysParam. Editing and then clicking
 * btTuner or btParam raises SetTuner or SetParam with the rebuilt run. A run that is not whole
 * leaves both groups disabled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using xDNCI_1F;
using Xunit;
using static AlroNo.Tests.LibraryTests;

namespace AlroNo.Tests
{
    public class DNCI1FTests
    {
        // TS source tuner; DVB-S tuner at 667520 kHz, 27500 kS/s, 22 kHz on, vertical, LNB 10600000 kHz;
        // CAM 1 holds program 2 (PMT 0x200), CAM 2 program 9 (PMT 0x900), which the TS lacks.
        static readonly byte[] DvbS = { 0xF1, 0, 1, 0, 0xF2, 0, 13, 1, 0, 0x0A, 0x2F, 0x80, 0, 0, 0x6B, 0x6C, 0x90, 0xA1, 0xBE, 0x40,
            0xF4, 0, 12, 0, 1, 0, 2, 0x02, 0x00, 0, 1, 0, 9, 0x29, 0x00 };

        /// <summary>
        /// A PAT lists program 1 at PID 0x100 and program 2 at 0x200. Program 1's PMT has PCR 0x101
        /// and streams 0x101 (type 02) and 0x102 (type 04); program 2's has PCR 0x201 and stream
        /// 0x201 (type 1B). Program 9 has no entry.
        /// </summary>
        static byte[] Ts()
        {
            byte[] pat = Section(0x00, 1, new byte[] { 0x00, 0x01, 0xE1, 0x00, 0x00, 0x02, 0xE2, 0x00 });
            byte[] pmt1 = Section(0x02, 1, new byte[] { 0xE1, 0x01, 0xF0, 0x00, 0x02, 0xE1, 0x01, 0xF0, 0x00, 0x04, 0xE1, 0x02, 0xF0, 0x00 });
            byte[] pmt2 = Section(0x02, 2, new byte[] { 0xE2, 0x01, 0xF0, 0x00, 0x1B, 0xE2, 0x01, 0xF0, 0x00 });
            return Concat(Packet(0x0000, pat), Packet(0x0100, pmt1), Packet(0x0200, pmt2));
        }

        static xDNCI1FControl Control(byte[] param, byte[] ts)
        {
            xDNCI1FControl c = new xDNCI1FControl();
            c.iniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlroNo.ini");
            c.PostBoardData(param, ts);
            return c;
        }

        static T Get<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Collects the values of one row in column order so whole rows can be compared.
        /// </summary>
        static object[] Row(DataGridView grid, int row)
        {
            object[] cells = new object[grid.ColumnCount];
            for (int i = 0; i < cells.Length; i++)
                cells[i] = grid.Rows[row].Cells[i].Value;
            return cells;
        }

        [Fact]
        public void CiTabShowsTheModulesTunerAndCamPrograms()
        {
            xDNCI1FControl c = Control(DvbS, Ts());

            Assert.Equal("DVB-S", Get<Label>(c, "tunerTypeVal").Text);
            Assert.Equal("Tuner", Get<ComboBox>(c, "tsSrcVal").Text);
            Assert.Equal(667520m, Get<NumericUpDown>(c, "frequencyVal").Value);
            Assert.Equal(27500m, Get<NumericUpDown>(c, "symbolRateVal").Value);
            Assert.Equal(10600000m, Get<NumericUpDown>(c, "lnbFrequencyVal").Value);
            Assert.Equal("On", Get<ComboBox>(c, "f22kVal").Text);
            Assert.Equal("Vertical", Get<ComboBox>(c, "polarityVal").Text);
            DataGridView grid = Get<DataGridView>(c, "progList");
            Assert.Equal("CI slot", grid.Columns[0].HeaderText);
            // Each row holds the slot, program number, name, two stream columns, PCR PID and PMT
            // PID. Names read Unknown because this TS carries only PAT and PMTs. Program 9 is
            // absent from the TS, so it keeps only its slot, number and PMT.
            Assert.Equal(3, grid.RowCount);
            Assert.Equal(new object[] { "None", (ushort)1, "Unknown", "257 MPEG2", "258 MPEG2", (ushort)0x101, (ushort)0x100 }, Row(grid, 0));
            Assert.Equal(new object[] { "CAM 1", (ushort)2, "Unknown", "513 H264", null, (ushort)0x201, (ushort)0x200 }, Row(grid, 1));
            Assert.Equal(new object[] { "CAM 2", (ushort)9, null, null, null, null, (ushort)0x900 }, Row(grid, 2));
        }

        [Fact]
        public void CiTabRequestsTheEditedTunerAndCamPrograms()
        {
            using (Form f = new Form())
            {
                xDNCI1FControl c = Control(DvbS, Ts());
                f.Controls.Add(c);
                f.Show();
                byte[] tuner = null, param = null;
                c.SetTuner += (s, e) => tuner = e.msg;
                c.SetParam += (s, e) => param = e.msg;

                Get<NumericUpDown>(c, "frequencyVal").Value = 700000;
                Get<ComboBox>(c, "polarityVal").SelectedIndex = 0;
                Get<Button>(c, "btTuner").PerformClick();
                // The tuner message carries the F1 and F2 blocks. 700000 kHz becomes 0A AE 60 in
                // place of 0A 2F 80 (667520), and polarity index 0 turns the flag byte 90 into 80.
                // The F4 block follows unchanged.
                Assert.Equal(new byte[] { 0xF2, 0, 13, 1, 0x00, 0x0A, 0xAE, 0x60, 0, 0, 0x6B, 0x6C, 0x80, 0xA1, 0xBE, 0x40 }, Sub(tuner, 4, 16));
                Assert.Equal(Sub(DvbS, 20, 15), Sub(tuner, 20, 15));

                Get<DataGridView>(c, "progList").Rows[0].Cells[0].Value = "CAM 2";
                Get<Button>(c, "btParam").PerformClick();
                // The program edit reuses the edited tuner, so its first 20 bytes match the tuner
                // message.
                Assert.Equal(Sub(tuner, 0, 20), Sub(param, 0, 20));
                // Moving program 1 (PMT 0x100) to CAM 2 makes CAM 2's entry list program 1 before
                // program 9, and the F4 block grows from 12 to 16 bytes. sysParam then holds the
                // run that was sent.
                Assert.Equal(new byte[] { 0xF4, 0, 16, 0, 1, 0, 2, 0x02, 0x00, 0, 2, 0, 1, 0x21, 0x00, 0, 9, 0x29, 0x00 }, Sub(param, 20, param.Length - 20));
                Assert.Equal(param, c.sysParam);
            }
        }

        [Fact]
        public void CiTabKeepsTheModulesBlockAndEditsOnlyACompleteOne()
        {
            // DVB-C/T/T2 tuner in DVB-C mode (16-bit symbol rate 6875, QAM64), then an output block.
            byte[] dvbCtt2 = { 0xF1, 0, 1, 1, 0xF2, 0, 13, 0xFF, 0, 0x0A, 0x2F, 0x80, 0, 0, 0x1A, 0xDB, 0, 0, 0, 5,
                0xF3, 0, 12, 0, 0x10, 2, 0, 0x11, 3, 0, 0x10, 57, 0, 3, 3, 0xF4, 0, 4, 0, 0, 0, 0 };
            xDNCI1FControl c = Control(dvbCtt2, null);
            Assert.Equal("DVB-C/T/T2", Get<Label>(c, "tunerTypeVal").Text);
            Assert.Equal("DVB-C", Get<ComboBox>(c, "workModeVal").Text);
            Assert.Equal(6875m, Get<NumericUpDown>(c, "symbolRateVal").Value);
            Assert.Equal("QAM64", Get<ComboBox>(c, "modulationVal").Text);
            // The whole run is kept exactly as read, with the F3 and F4 blocks untouched.
            Assert.Equal(dvbCtt2, c.sysParam);

            // Each board is incomplete: a block whose length bytes are cut off, a run cut inside
            // the F2 block, and nothing at all. Each one disables both groups yet is kept as
            // given.
            foreach (byte[] board in new[] { new byte[] { 0xF0, 0xFF }, Sub(DvbS, 0, 10), new byte[0] })
            {
                c.PostBoardData(board, null);
                Assert.False(Get<GroupBox>(c, "groupTuner").Enabled);
                Assert.False(Get<GroupBox>(c, "groupProg").Enabled);
                Assert.Equal(board, c.sysParam);
            }
        }

        /// <summary>
        /// Copies length bytes starting at start; Array.Copy throws when the range runs past the
        /// array.
        /// </summary>
        static byte[] Sub(byte[] a, int start, int length)
        {
            byte[] s = new byte[length];
            Array.Copy(a, start, s, 0, length);
            return s;
        }
    }
}
