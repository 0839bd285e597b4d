/*
 * Tests lanteVelControl by assigning device frames to RecvMsgBuf and collecting every frame it
 * raises through SendMsg. The control answers a 0202 reply with a 0213 request and fills lvProgram
 * from a program-info reply. Editing a selected program in ProgramSetDlg produces a single 0215
 * frame, which the test checks byte by byte.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DVBNM808.DNZ4AS;
using lanteVel;
using xSystem;
using Xunit;

namespace AlroNo.Tests
{
    public class lanteVelTests
    {
        // A DNZ-4AS on channel 1 with two programs: 0x42 "News" (PCR 256, video 257, audio 258) and
        // 0x43 "Sport" (PCR 304, video 513, audio 338 and 339).
        const string ProgramInfo = "70 80 01 0214 0044 0202 0002 0001 0304 003A 8002 0000 0002"
            + " 0042 0164 4E657773 000000000000000000 0100 01 0101 01 0102"
            + " 0043 0164 53706F7274 0000000000000000 0130 01 0201 02 0152 0153";

        /// <summary>
        /// Spaces only group fields for reading and are stripped before conversion.
        /// </summary>
        static byte[] Hex(string s)
        {
            return xTools.HexStr2ByteStream(s.Replace(" ", ""));
        }

        static ListView Programs(Control c)
        {
            return (ListView)c.Controls.Find("lvProgram", true)[0];
        }

        [Fact]
        public void ListsTheProgramsOfTheDevicesReplies()
        {
            var control = new lanteVelControl();
            var sent = new List<byte[]>();
            control.SendMsg += (s, e) => sent.Add(e.msg);

            // The control answers the 0202 reply with exactly one 0213 request; Single fails if it
            // sends none or more.
            control.RecvMsgBuf = Hex("70 80 01 0202 0000");
            Assert.Equal(Hex("70 80 01 0213 0000"), sent.Single());

            control.RecvMsgBuf = Hex(ProgramInfo);
            // Each row is the decimal service id, the name, then the PCR, video and audio PIDs,
            // with audio PIDs joined by '&'. For example, 0x0043 is 67, 0x0130 is 304, and
            // 0x0152/0x0153 give 338&339.
            Assert.Equal(new[] { "66|News|256|257|258", "67|Sport|304|513|338&339" },
                Programs(control).Items.Cast<ListViewItem>().Select(i =>
                    string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
        }

        [Fact]
        public void EditingAProgramSendsTheSetProgramFrame()
        {
            using (var form = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                var control = new lanteVelControl { Dock = DockStyle.Fill };
                var sent = new List<byte[]>();
                control.SendMsg += (s, e) => sent.Add(e.msg);
                form.Controls.Add(control);
                form.Show();
                control.RecvMsgBuf = Hex(ProgramInfo);
                Programs(control).Items[1].Selected = true;
                string name = null;

                // PerformClick on btnSet blocks while ProgramSetDlg is modal, so this timer fills
                // the dialog from within its loop. Stop keeps it from running twice.
                timer.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<ProgramSetDlg>().FirstOrDefault();
                    if (dlg == null)
                        return;
                    timer.Stop();
                    name = dlg.Controls.Find("tbPgName", true)[0].Text;
                    ((ComboBox)dlg.Controls.Find("cbAudPid", true)[0]).SelectedIndex = 1;
                    ((NumericUpDown)dlg.Controls.Find("nudVolumn", true)[0]).Value = 75;
                    ((Button)dlg.Controls.Find("Set", true)[0]).PerformClick();
                };
                timer.Start();
                ((Button)control.Controls.Find("btnSet", true)[0]).PerformClick();

                Assert.Equal("Sport", name);
                // 000A is the 10 payload bytes. Then come service 0x43, PCR 0x130 and video 0x201.
                // 0153 is the second audio PID, picked by index 1. 004B is volume 75.
                Assert.Equal(Hex("70 80 01 0215 000A 0043 0130 0201 0153 004B"), sent.Single());
            }
        }
    }
}
