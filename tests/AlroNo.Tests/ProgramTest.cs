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
    public abstract class ProgramTest : IDisposable
    {
        protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        // The stand-in's ports: an ASI input, a DVB-S card in slot 1, a QAM output.
        protected static readonly string[] Ports = { "0 0092 00000000 05000011", "0 0093 00206400 04206400", "1 0088 0102030405060708" };
        readonly byte[] iniBefore = File.ReadAllBytes(Ui.Ini);
        protected readonly ClsFenbenoIni ini = new ClsFenbenoIni(Ui.Ini);
        Process device;
        string conf;
        protected FormMain form;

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
        protected void Start(params string[] config)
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

        protected T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static bool Pump(Func<bool> done, int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            return done();
        }

        protected bool Said(string key)
        {
            string text = ini.GetString("FormMain", key);
            return Get<ListView>("listViewMessage").Items.Cast<ListViewItem>().Any(i => i.Text.EndsWith(text));
        }

        /// <summary>Reads the device, as the Refresh button does, until the read is complete.</summary>
        protected void Refresh()
        {
            Get<ToolStripButton>("toolStripButtonRefresh").PerformClick();
            Assert.True(Pump(() => Said("Message.GetData.Compelet.Text"), 10000));
        }

        protected static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        /// <summary>Answers the next modal dialog of type TForm, then presses its OK (or the button named so).</summary>
        protected static void Answer<TForm>(Action<TForm> fill, string ok = "OK") where TForm : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                TForm dlg = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (dlg == null)
                    return;
                t.Dispose();
                fill(dlg);
                All(dlg).OfType<Button>().First(b => b.Text == ok).PerformClick();
            };
            t.Start();
        }

        /// <summary>Presses OK on the next modal window, such as a message box.</summary>
        protected static void AnswerMessageBox()
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null)
                    return;
                t.Dispose();
                All(box).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            t.Start();
        }

        /// <summary>Waits until the device has taken a setting and the session has ended.</summary>
        protected void WaitSetDone()
        {
            Assert.True(Pump(() => Said("Message.SetData.Compelet.Text") && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 10000));
        }

        /// <summary>A slot channel's parameters as the program holds them for the selected device.</summary>
        protected byte[] SlotParam(int ch)
        {
            object dev = Get<TreeView>("treeViewDevList").SelectedNode.Tag;
            return (byte[])dev.GetType().GetMethod("getSlotInParam").Invoke(dev, new object[] { ch, false });
        }

        /// <summary>
        /// Fills the slot's dialog and presses OK; once the device has taken the buffer, reads the
        /// device again and returns the card's parameters as it now holds them.
        /// </summary>
        protected byte[] SendSlot<TForm>(string button, int ch, Action<TForm> fill) where TForm : Form
        {
            Answer(fill);
            Get<Button>(button).PerformClick();
            WaitSetDone();
            Get<ListView>("listViewMessage").Items.Clear();
            Refresh();
            return SlotParam(ch);
        }

        protected string[] Tree()
        {
            return Get<TreeView>("treeViewDevList").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }
    }
}
