using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlroNo.iniFile;
using Xunit;

namespace AlroNo.Tests
{
    public class FormMainTests : ProgramTest
    {
        [Fact]
        public void DeviceListIsEditedWithTheToolbarAndKeptOverARestart()
        {
            Start();
            Answer<FormDevice>(dlg => { All(dlg).OfType<TextBox>().First().Text = "Second"; All(dlg).OfType<TextBox>().Last().Text = "127.0.0.1"; });
            Get<ToolStripButton>("toolStripButtonDeviceAdd").PerformClick();
            // Tree lists each device as name (address), in list order.
            Assert.Equal(new[] { "Bench (127.0.0.1)", "Second (127.0.0.1)" }, Tree());
            Get<ToolStripButton>("toolStripButtonDeviceUp").PerformClick();
            Assert.Equal(new[] { "Second (127.0.0.1)", "Bench (127.0.0.1)" }, Tree());
            // The new instance loads the list from what the first one kept, so both the new order
            // and, later, the deletion must persist.
            form.Dispose();
            form = new FormMain();
            Assert.Equal(new[] { "Second (127.0.0.1)", "Bench (127.0.0.1)" }, Tree());
            // After the move, node 1 is Bench.
            Get<TreeView>("treeViewDevList").SelectedNode = Get<TreeView>("treeViewDevList").Nodes[1];
            Get<ToolStripButton>("toolStripButtonDeviceDelete").PerformClick();
            form.Dispose();
            form = new FormMain();
            Assert.Equal(new[] { "Second (127.0.0.1)" }, Tree());
        }

        [Fact]
        public void RefreshReadsThePortsTheModulesAndTheMultiplexerInput()
        {
            byte[] ts = Ts.Make(new Ts.Prog(1, 0x100, "News", (2, 0x101, 0)));
            Start(Ports.Concat(new[] { "0 0053 0103E8001A0B", "0 0090 " + BitConverter.ToString(ts).Replace("-", "") }).ToArray());
            Refresh();
            Button slot = Get<Button>("buttonSlot1_1");
            Assert.True(slot.Enabled);
            // The slot's Tag carries its port record; the seeded ports give slot 1_1 type 5 and
            // leave slot 1_2 disabled.
            Assert.Equal(5, ((wfControl.Slot.Port.ClsSlotPort)slot.Tag).portType);
            Assert.False(Get<Button>("buttonSlot1_2").Enabled);
            TabControl tabs = Get<TabControl>("tabControlModule");
            // Only pages for modules the device reported are added: QAM was seeded, SPTS was not.
            Assert.Contains(Get<TabPage>("tabPageQAM"), tabs.TabPages.Cast<TabPage>());
            Assert.DoesNotContain(Get<TabPage>("tabPageSPTS"), tabs.TabPages.Cast<TabPage>());
            Assert.Equal(new byte[] { 0x01, 0x03, 0xE8, 0x00, 0x1A, 0x0B }, Get<MyControl.HexEditor>("hexEditorQAM").buffer);
            Assert.Equal(ts, Get<wfControl.Multiplexer>("multiplexer1").GetInputTS(0));
        }

        [Fact]
        public void RefreshReadsTheChannelsOfAnMpeg2Encoder()
        {
            Start("0 0081 02", "0 0040 0A0B", "1 0040 0C");
            Refresh();
            Assert.Contains(Get<TabPage>("tabPageMPEG2EnV1"), Get<TabControl>("tabControlModule").TabPages.Cast<TabPage>());
            // The page shows channel 0's bytes, not channel 1's 0C.
            Assert.Equal(new byte[] { 0x0A, 0x0B }, Get<MyControl.HexEditor>("hexEditorMPEG2EnV1").buffer);
        }

        [Fact]
        public void SlotParametersAreWrittenAndReadBack()
        {
            Start(Ports);
            Refresh();
            Answer<FormSlotRevDVBS>(dlg => All(dlg).OfType<MyControl.HexEditor>().Single().buffer = new byte[] { 9, 8, 7 });
            Get<Button>("buttonSlot1_1").PerformClick();
            // WaitSetDone holds until the write completes, so the second open sees the result of
            // that write.
            WaitSetDone();
            byte[] shown = null;
            Answer<FormSlotRevDVBS>(dlg => shown = All(dlg).OfType<MyControl.HexEditor>().Single().buffer);
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.Equal(new byte[] { 9, 8, 7 }, shown);
        }

        [Fact]
        public void RefreshOfADnz4asShowsItsProgramsOnItsPageWhoseSetReachesTheDevice()
        {
            // Sport is seeded with its two audio PIDs written as 338&339.
            Start("dnz4as 1", "program 66 News 256 257 258 50", "program 67 Sport 304 513 338&339 50");
            Refresh();
            TabPage page = Get<TabPage>("tabPageDNZ_4AS");
            ListView list = Ui.Get<ListView>(page, "lvProgram");
            // The programs arrive after Refresh returns, so the test waits for both rows and for
            // Refresh to be enabled again.
            Assert.True(Pump(() => list.Items.Count == 2 && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 5000));
            Assert.Contains(page, Get<TabControl>("tabControlModule").TabPages.Cast<TabPage>());
            Get<TabControl>("tabControlModule").SelectedTab = page;
            Assert.True(list.Visible && list.Height > 0);
            Assert.Equal(new[] { "News", "Sport" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            list.Items[1].Selected = true;
            // Picks audio entry 1 and volume 75, and closes the dialog with its Set button.
            Answer<lanteVel.ProgramSetDlg>(dlg => { Ui.Get<ComboBox>(dlg, "cbAudPid").SelectedIndex = 1; Ui.Get<NumericUpDown>(dlg, "nudVolumn").Value = 75; }, "Set");
            Get<ListView>("listViewMessage").Items.Clear();
            Ui.Get<Button>(page, "btnSet").PerformClick();
            Assert.True(Pump(() => Said("Message.GetData.Compelet.Text") && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 5000));
            Ui.Get<Button>(page, "btnRefresh").PerformClick();
            // After the page's own refresh, Sport's audio column reads 339&338, the same two PIDs
            // in swapped order.
            Assert.True(Pump(() => list.Items.Count == 2 && list.Items[1].SubItems[4].Text == "339&338", 5000));
            object dev = Get<TreeView>("treeViewDevList").SelectedNode.Tag, info = dev.GetType().GetField("dnz4as").GetValue(dev);
            // The device record's dnz4as buffer must contain 0x0043 and 0x004B, which are 67 and
            // 75: the number on Sport's seed line and the volume that was set.
            Assert.Contains("0043004B", BitConverter.ToString((byte[])info.GetType().GetProperty("Buffer").GetValue(info)).Replace("-", ""));
        }

        [Fact]
        public void StatusPageShowsTheDeviceStatusLinesInTheirColours()
        {
            // Lines marked status feed the first list and lines marked status2 feed the second.
            Start(Ports.Concat(new[] { "status Input 1: signal locked", "status Input 2: unlock", "status2 IPoTS: connection close" }).ToArray());
            Refresh();
            Get<Button>("buttonSlotMainBoardStatus").PerformClick();
            ListView status = Get<ListView>("listViewStatus"), status2 = Get<ListView>("listViewStatus2");
            Assert.True(Pump(() => status.Items.Count == 2 && status2.Items.Count == 1, 5000));
            Assert.Equal(new[] { "Input 1: signal locked", "Input 2: unlock" }, status.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Locked shows in blue; unlock and connection close show in red.
            Assert.Equal(new[] { Color.Blue, Color.Red }, status.Items.Cast<ListViewItem>().Select(i => i.ForeColor));
            Assert.Equal(Color.Red, status2.Items[0].ForeColor);
        }

        [Fact]
        public void DisconnectEndsARead()
        {
            Start();
            Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
            // A false condition makes Pump simply run messages for 300 ms; with nothing seeded the
            // read is still waiting, so Refresh stays disabled.
            Pump(() => false, 300);
            Assert.False(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
            Get<ToolStripButton>("toolStripButtonDisconnect").PerformClick();
            Assert.True(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
            Assert.True(Get<TreeView>("treeViewDevList").Enabled);
            // For 4 s afterwards no timeout message may appear, so the read ended by disconnect
            // must not time out later.
            Pump(() => false, 4000);
            Assert.False(Said("Message.Connect.Timeout.Text"));
        }

        [Fact]
        public void AReplyThatNeverComesTimesOutWithItsMessage()
        {
            Start();
            Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
            // Within 8 s the timeout and reconnect messages must both be shown and the toolbar
            // usable again.
            Assert.True(Pump(() => Said("Message.Connect.Timeout.Text"), 8000));
            Assert.True(Said("Message.ReConnect.Text"));
            Assert.True(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
        }
    }
}
