/*
 * Drives the running program's CI tab against the Device program. Start hands it config lines for
 * channel 0: the module's parameter 80 and the TS it carries as parameter 81. Refresh reads them
 * in, and the tests then find the tab's controls by name inside xDNCI1FControl1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using xDNCI_1F;
using Xunit;

namespace AlroNo.Tests
{
    public class CiTabTests : ProgramTest
    {
        // The DNCI1F module (param 80): TS source tuner; DVB-S tuner at 667520 kHz, 27500 kS/s,
        // 22 kHz on, vertical, LNB 10600000 kHz; CAM 1 holds program 1 (PMT 0x100). Its TS is param 81.
        static readonly string[] Module = { "0 0080 F1000100 F2000D01000A2F8000006B6C90A1BE40 F40008000100010100 0000",
            "0 0081 " + BitConverter.ToString(Ts.Make(new Ts.Prog(1, 0x100, "News", (2, 0x101, 0)), new Ts.Prog(2, 0x200, "Sport", (2, 0x201, 0)))).Replace("-", "") };

        /// <summary>
        /// Searches the CI control and all of its children by name, so a name that is not found
        /// throws on the [0] index.
        /// </summary>
        T Ci<T>(string name) where T : Control
        {
            return (T)Get<xDNCI1FControl>("xDNCI1FControl1").Controls.Find(name, true)[0];
        }

        [Fact]
        public void CiTabShowsTheModulesSettingsAndPrograms()
        {
            Start(Module);
            Refresh();
            Assert.Contains(Get<TabPage>("tabPageCI"), Get<TabControl>("tabControlModule").TabPages.Cast<TabPage>());
            Assert.Equal("DVB-S", Ci<Label>("tunerTypeVal").Text);
            Assert.Equal(667520m, Ci<NumericUpDown>("frequencyVal").Value);
            Assert.Equal("Vertical", Ci<ComboBox>("polarityVal").Text);
            DataGridView grid = Ci<DataGridView>("progList");
            // Cells 0 and 2 of each row are the slot and then the name: program 1 (PMT 0x100) sits
            // in CAM 1 and program 2 in none, as parameter 80's F4 block says.
            Assert.Equal(new object[] { "CAM 1", "News", "None", "Sport" },
                grid.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells[0].Value, r.Cells[2].Value }));
        }

        [Fact]
        public void TunerChangeReachesTheDeviceAndTheModuleIsReadBack()
        {
            Start(Module);
            Refresh();
            Get<TabControl>("tabControlModule").SelectedTab = Get<TabPage>("tabPageCI");
            // Emptied so that only the messages of the tuner change below remain in the list.
            Get<ListView>("listViewMessage").Items.Clear();
            Ci<NumericUpDown>("frequencyVal").Value = 700000;
            Ci<Button>("btTuner").PerformClick();
            Assert.True(Pump(() => Said("Message.GetData.Compelet.Text") && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 10000));
            Assert.Equal(700000m, Ci<NumericUpDown>("frequencyVal").Value);
            Assert.Equal(2, Ci<DataGridView>("progList").RowCount);

            // A second refresh reads the module back from the Device, which keeps what it is sent,
            // so the new frequency and CAM 1 are still there.
            Get<ListView>("listViewMessage").Items.Clear();
            Refresh();
            Assert.Equal(700000m, Ci<NumericUpDown>("frequencyVal").Value);
            Assert.Equal("CAM 1", Ci<DataGridView>("progList").Rows[0].Cells[0].Value);
        }
    }
}
