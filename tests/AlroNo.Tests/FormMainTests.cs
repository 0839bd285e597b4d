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
    /// <summary>
    /// The program's window as Program starts it, with its device list in the ini beside the tests
    /// and the device stand-in (stubs/device) on 127.0.0.1.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        // The stand-in's ports: an ASI input, a DVB-S card in slot 1, a QAM output.
        static readonly string[] Ports = { "0 0092 00000000 05000011", "0 0093 00206400 04206400", "1 0088 0102030405060708" };
        readonly byte[] iniBefore = File.ReadAllBytes(Ui.Ini);
        readonly ClsFenbenoIni ini = new ClsFenbenoIni(Ui.Ini);
        Process device;
        string conf;
        FormMain form;

        public void Dispose()
        {
            if (form != null)
                form.Dispose();
            if (device != null)
            {
                device.Kill();
                device.Dispose();
                File.Delete(conf);
            }
            File.WriteAllBytes(Ui.Ini, iniBefore);
        }

        /// <summary>
        /// The window with one device, "Bench" at 127.0.0.1, selected: the stand-in started with
        /// these config lines, or no device at all on its port when there are none.
        /// </summary>
        void Start(params string[] config)
        {
            int port;
            using (UdpClient free = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)free.Client.LocalEndPoint).Port;
            if (config.Length > 0)
            {
                conf = Path.Combine(Path.GetTempPath(), "device-" + port + ".conf");
                File.WriteAllLines(conf, config);
                device = Process.Start(new ProcessStartInfo("mono", "device.exe " + port + " " + conf) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true });
                device.StandardOutput.ReadLine();
            }
            ini.SetInt("Device", "Port", port);
            ini.SetStringArray("Device", "Name", new[] { "Bench" });
            ini.SetStringArray("Device", "IP", new[] { "127.0.0.1" });
            form = new FormMain();
            form.Show();
            Get<TreeView>("treeViewDevList").SelectedNode = Get<TreeView>("treeViewDevList").Nodes[0];
        }

        T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static bool Pump(Func<bool> done, int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            return done();
        }

        bool Said(string key)
        {
            string text = ini.GetString("FormMain", key);
            return Get<ListView>("listViewMessage").Items.Cast<ListViewItem>().Any(i => i.Text.EndsWith(text));
        }

        /// <summary>Reads the device, as the Refresh button does, until the read is complete.</summary>
        void Refresh()
        {
            Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
            Assert.True(Pump(() => Said("Message.GetData.Compelet.Text"), 10000));
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        /// <summary>Answers the next modal dialog of type TForm, then presses its OK.</summary>
        static void Answer<TForm>(Action<TForm> fill) where TForm : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                TForm dlg = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (dlg == null)
                    return;
                t.Dispose();
                fill(dlg);
                All(dlg).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            t.Start();
        }

        string[] Tree()
        {
            return Get<TreeView>("treeViewDevList").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void DeviceListIsEditedWithTheToolbarAndKeptOverARestart()
        {
            Start();
            Answer<FormDevice>(dlg => { All(dlg).OfType<TextBox>().First().Text = "Second"; All(dlg).OfType<TextBox>().Last().Text = "127.0.0.1"; });
            Get<ToolStripButton>("toolStripButtonDeviceAdd").PerformClick();
            Assert.Equal(new[] { "Bench (127.0.0.1)", "Second (127.0.0.1)" }, Tree());
            Get<ToolStripButton>("toolStripButtonDeviceUp").PerformClick();
            Assert.Equal(new[] { "Second (127.0.0.1)", "Bench (127.0.0.1)" }, Tree());
            form.Dispose();
            form = new FormMain();
            Assert.Equal(new[] { "Second (127.0.0.1)", "Bench (127.0.0.1)" }, Tree());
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
            Assert.Equal(5, ((wfControl.Slot.Port.ClsSlotPort)slot.Tag).portType);
            Assert.False(Get<Button>("buttonSlot1_2").Enabled);
            TabControl tabs = Get<TabControl>("tabControlModule");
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
            Assert.Equal(new byte[] { 0x0A, 0x0B }, Get<MyControl.HexEditor>("hexEditorMPEG2EnV1").buffer);
        }

        [Fact]
        public void SlotParametersAreWrittenAndReadBack()
        {
            Start(Ports);
            Refresh();
            Answer<FormSlotRevDVBS>(dlg => All(dlg).OfType<MyControl.HexEditor>().Single().buffer = new byte[] { 9, 8, 7 });
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.True(Pump(() => Said("Message.SetData.Compelet.Text") && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 10000));
            byte[] shown = null;
            Answer<FormSlotRevDVBS>(dlg => shown = All(dlg).OfType<MyControl.HexEditor>().Single().buffer);
            Get<Button>("buttonSlot1_1").PerformClick();
            Assert.Equal(new byte[] { 9, 8, 7 }, shown);
        }

        [Fact]
        public void StatusPageShowsTheDeviceStatusLinesInTheirColours()
        {
            Start(Ports.Concat(new[] { "status Input 1: signal locked", "status Input 2: unlock", "status2 IPoTS: connection close" }).ToArray());
            Refresh();
            Get<Button>("buttonSlotMainBoardStatus").PerformClick();
            ListView status = Get<ListView>("listViewStatus"), status2 = Get<ListView>("listViewStatus2");
            Assert.True(Pump(() => status.Items.Count == 2 && status2.Items.Count == 1, 5000));
            Assert.Equal(new[] { "Input 1: signal locked", "Input 2: unlock" }, status.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { Color.Blue, Color.Red }, status.Items.Cast<ListViewItem>().Select(i => i.ForeColor));
            Assert.Equal(Color.Red, status2.Items[0].ForeColor);
        }

        [Fact]
        public void DisconnectEndsARead()
        {
            Start();
            Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
            Pump(() => false, 300);
            Assert.False(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
            Get<ToolStripButton>("toolStripButtonDisconnect").PerformClick();
            Assert.True(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
            Assert.True(Get<TreeView>("treeViewDevList").Enabled);
            Pump(() => false, 4000);
            Assert.False(Said("Message.Connect.Timeout.Text"));
        }

        [Fact]
        public void AReplyThatNeverComesTimesOutWithItsMessage()
        {
            Start();
            Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
            Assert.True(Pump(() => Said("Message.Connect.Timeout.Text"), 8000));
            Assert.True(Said("Message.ReConnect.Text"));
            Assert.True(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
        }
    }
}
