/*
 * Runs the S2 BISS card dialog from the main window against the Device program. StartCard gives
 * channels 0 to 2 the card's port type in parameter 92 and the same slot parameter 88 each. It
 * gives the first two channels a TS as parameter 90, then refreshes. Each test hooks the dialog
 * with Answer before clicking buttonSlot1_1 and records what it saw in locals, which are asserted
 * once the click returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>The S2 BISS card (port type 0x1E) on the first three inputs, through its slot button.</summary>
    public class Cm3ProgramTests : ProgramTest
    {
        // Tuners: DVB-S (LO 10600, 9750 MHz), DVB-C, C/T/T2; channel 1 BISS-E with injected ID 01..07
        // and the keys of PIDs 0x100 and 0x101.
        const string Param = "0000000300 01FF 0008096B6C0CF8502968 0010021ADB0000000000 0020041AF40000000000"
            + " 850F0201020304050607 01001112131415161718 01012122232425262728 851C0000000000000000 852C0000000000000000";
        /// <summary>
        /// Channel 0's TS holds program 1 with PMT 0x20 and streams 0x100 and 0x101, the PIDs whose
        /// keys Param carries; Ts2 gives channel 1 one program, Sport.
        /// </summary>
        static readonly byte[] Ts1 = Ts.Make(new Ts.Prog(1, 0x20, "News", (0x1B, 0x100, 0), (0x03, 0x101, 0)));
        static readonly byte[] Ts2 = Ts.Make(new Ts.Prog(2, 0x30, "Sport", (0x02, 0x200, 0)));

        // The stand-in keeps the card's parameters in sectors, as the card's port type sends them; unsectored
        // it keeps a tuner change as it comes.
        void StartCard(bool sectored)
        {
            // Param's hex is the same header, three tuner blocks and key records that
            // Cm3Tests.Param builds. With "sectored 0 1 2" the Device collects a SET of 88 from
            // its sectors before keeping it, and the empty line of the unsectored case is skipped
            // by the Device.
            Start("0 0092 1E000011 1E000012 1E000013", "0 0093 04206400", sectored ? "sectored 0 1 2" : "",
                "0 0088 " + Param, "1 0088 " + Param, "2 0088 " + Param,
                "0 0090 " + BitConverter.ToString(Ts1).Replace("-", ""), "1 0090 " + BitConverter.ToString(Ts2).Replace("-", ""));
            Refresh();
            // Cleared so that only messages of the test's own steps remain in the list.
            Get<ListView>("listViewMessage").Items.Clear();
        }

        [Fact]
        public void BissCardShowsItsThreeChannelsAndSendsTheKeyEdit()
        {
            StartCard(true);
            string[] keys = null, shown = null;
            byte[] sent = null;
            bool onCell = false;
            Answer<FormCM3_3chDemS2biss>(dlg =>
            {
                DataGridView grid1 = Ui.Get<DataGridView>(dlg, "dataGridView1");
                // Column 5 holds each key as dashed hex: row 0 for PID 0x100 and row 1 for 0x101.
                keys = grid1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[5].Value).ToArray();
                string pl1 = Ui.Get<NumericUpDown>(dlg, "numericUpDown_pl1").Value.ToString();
                // The key editor opens over the key cell.
                grid1.CurrentCell = grid1.Rows[1].Cells[5];
                TextBox editor = Ui.Get<TextBox>(dlg, "richTextBox_buf1");
                // The editor counts as over the cell when it is a visible child of the grid and
                // its top left corner falls inside cell (5, 1).
                onCell = editor.Visible && editor.Parent == grid1 && grid1.GetCellDisplayRectangle(5, 1, true).Contains(editor.Location);
                grid1.Rows[1].Cells[5].Value = "A1-A2-A3-A4-A5-A6-A7-A8";
                ToolStrip pages = Ui.Get<ToolStrip>(dlg, "toolStrip1");
                pages.Items["toolStripButton2"].PerformClick();
                // pl1 was read on page 1. Page 2 shows the second input's tuner type and Sport,
                // the program of channel 1's TS. Page 3's grid stays empty because channel 2 was
                // given no TS.
                shown = new[] { pl1, Ui.Get<ComboBox>(dlg, "comboBoxEx_lx2").Text, (string)Ui.Get<DataGridView>(dlg, "dataGridView2").Rows[0].Cells[1].Value, "" };
                pages.Items["toolStripButton3"].PerformClick();
                shown[3] = Ui.Get<DataGridView>(dlg, "dataGridView3").Rows.Count.ToString();
                // updateInBuf is the slot parameter the dialog holds. The key of PID 0x101 starts
                // at byte 59: 7 header bytes, 30 tuner bytes, the 10-byte ID record, the 10-byte
                // record of the first key, and 2 PID bytes.
                sent = dlg.updateInBuf;
            });
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.Equal(new[] { "11-12-13-14-15-16-17-18", "21-22-23-24-25-26-27-28" }, keys);
            Assert.Equal(new[] { "9750", "DVB-C", "Sport", "0" }, shown);
            Assert.True(onCell);
            Assert.Equal(new byte[] { 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7, 0xA8 }, sent.Skip(59).Take(8));

            WaitSetDone();
            Get<ListView>("listViewMessage").Items.Clear();
            Refresh();
            // After the sectored SET is done, a refresh reads parameter 88 back from the Device,
            // and it matches the dialog's buffer byte for byte.
            Assert.Equal(sent, SlotParam(0));
        }

        [Fact]
        public void BissToolStripShowsEachPageWhileChannel1HasTheFocus()
        {
            StartCard(true);
            var shown = new System.Collections.Generic.List<string>();
            Answer<FormCM3_3chDemS2biss>(dlg =>
            {
                // The focus on channel 1's page, as after a click there.
                dlg.Activate();
                // Focus sits on a control of channel 1's page, so the page switches below happen
                // while the focus is on the page being swapped out.
                Ui.Get<NumericUpDown>(dlg, "numericUpDown_pl1").Focus();
                TabControl tabs = Ui.Get<TabControl>(dlg, "tabControl1");
                try
                {
                    foreach (string button in new[] { "toolStripButton2", "toolStripButton3", "toolStripButton4", "toolStripButton1" })
                    {
                        Ui.Get<ToolStrip>(dlg, "toolStrip1").Items[button].PerformClick();
                        TabPage page = tabs.SelectedTab;
                        // A page counts only when it is the single tab shown and has a nonzero
                        // size; otherwise "blank" is recorded.
                        shown.Add(tabs.TabCount == 1 && page.Visible && page.Width > 0 && page.Height > 0 ? page.Name : "blank");
                    }
                }
                catch (Exception e)
                {
                    // An exception is recorded by its type name, so it shows up in the compared
                    // list instead of leaving the callback.
                    shown.Add(e.GetType().Name);
                }
            });
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.Equal(new[] { "tabPage2", "tabPage3", "tabPage4", "tabPage1" }, shown);
        }

        [Fact]
        public void BissTunerChangeIsSentAndItsSearchBringsThePrograms()
        {
            StartCard(false);
            // The card's first input had nothing before the tuner change.
            Get<wfControl.Multiplexer>("multiplexer1").SetInputTS(0, new byte[0]);
            int before = -1, after = -1;
            bool done = false;
            byte[] tuner = null;
            Answer<FormCM3_3chDemS2biss>(dlg =>
            {
                DataGridView grid1 = Ui.Get<DataGridView>(dlg, "dataGridView1");
                Button search = Ui.Get<Button>(dlg, "button_search1");
                // Waits for the dialog's opening TT exchange to finish before the rows are
                // counted.
                Pump(() => Said("Message.TTMsg.Compelet.Text") && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 5000);
                before = grid1.Rows.Count;
                Ui.Get<NumericUpDown>(dlg, "numericUpDown_fhl1").Value = 30000;
                search.PerformClick();
                // The search counts as finished when its button is enabled again and the search
                // message has been said.
                done = Pump(() => search.Enabled && Said("Message.SearchTS.Text"), 20000);
                after = grid1.Rows.Count;
                // Without sectored, the Device's Keep finds no F0-F3 block run in the old value,
                // which starts with 00. The SET therefore replaces parameter 88 whole, and only
                // the 10-byte tuner block remains.
                tuner = SlotParam(0);
            });
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.True(done);
            Assert.Equal(0, before);
            Assert.Equal(2, after);
            // The stand-in holds the first input's tuner block with the new symbol rate.
            Assert.Equal(new byte[] { 0, 0x08, 0x09, 0x75, 0x30, 0x0C, 0xF8, 0x50, 0x29, 0x68 }, tuner);
        }
    }
}
