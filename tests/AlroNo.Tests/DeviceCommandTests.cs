using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using S_License;
using SlotLicense;
using wfControl;
using Xunit;

namespace AlroNo.Tests
{
    /// <summary>
    /// The device commands of FormMain's Data and Setting menus against the device stand-in, each
    /// read back from what the stand-in then holds or answered.
    /// </summary>
    public class DeviceCommandTests : ProgramTest
    {
        // The records the Setting menu edits: licence ID "1234" (8C) and SN "11" (8D), restart (8E), logo (6002),
        // ASI mode (84), driver table (83), SI interval (8A), fan (8B).
        static readonly string[] Settings = Ports.Concat(new[] { "0 008C 01001000000000000000000400000431323334", "0 008D 3131", "0 008E 01",
            "0 6002 416C726F4E6F", "0 0084 00", "0 0083 0512", "0 008A 040A043232", "0 008B 3428" }).ToArray();

        /// <summary>What the stand-in holds of a parameter, asked as the program asks it (GET).</summary>
        byte[] Held(int ch, int type)
        {
            // Message type 0x0102 with an empty value asks for the record; what comes back is only
            // the value bytes, after Ask drops the header.
            return Ask(0x0102, ch, type, new byte[0]);
        }

        /// <summary>
        /// Builds an 11-byte header and then the value: 1, 0, channel, message type big-endian, a
        /// length of value plus 4 that covers the type and value-length fields, the parameter type,
        /// and the value length. For Held(0, 0x8D) that is 01 00 00 01 02 00 04 00 8D 00 00. The
        /// reply is read with the same header layout, so its first 11 bytes are skipped.
        /// </summary>
        byte[] Ask(int msgType, int ch, int type, byte[] value)
        {
            // Port 0 lets the system pick a free local port; the reply is read on this same
            // socket.
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // If no reply arrives within 3000 ms, Receive throws a SocketException, so the
                // test ends instead of hanging.
                udp.Client.ReceiveTimeout = 3000;
                byte[] msg = new byte[] { 1, 0, (byte)ch, (byte)(msgType >> 8), (byte)msgType, (byte)((value.Length + 4) >> 8), (byte)(value.Length + 4),
                    (byte)(type >> 8), (byte)type, (byte)(value.Length >> 8), (byte)value.Length }.Concat(value).ToArray();
                udp.Send(msg, msg.Length, new IPEndPoint(IPAddress.Loopback, ini.GetInt("Device", "Port")));
                IPEndPoint from = null;
                return udp.Receive(ref from).Skip(11).ToArray();
            }
        }

        /// <summary>
        /// Waits up to 10 s for the message whose ini text is under key, together with the Refresh
        /// button enabled again, which is when a command has finished. The list is then cleared, so
        /// the next Said sees only newer messages.
        /// </summary>
        void Done(string key)
        {
            Assert.True(Pump(() => Said(key) && Get<ToolStripButton>("toolStripButtonRefresh").Enabled, 10000));
            Get<ListView>("listViewMessage").Items.Clear();
        }

        void Submit()
        {
            // Cleared first, so a completion message left over from the preceding Refresh cannot
            // satisfy Done.
            Get<ListView>("listViewMessage").Items.Clear();
            Get<ToolStripButton>("toolStripButtonSubmit").PerformClick();
            Done("Message.SetData.Compelet.Text");
        }

        [Fact]
        public void SubmitWritesTheMultiplexerOutputsAndTheScramblerAndTheyReadBackTheSame()
        {
            // One program: number 1, PMT PID 0x100, one stream. It is seeded as record 0x90 on
            // channel 0, which Refresh loads into multiplexer input 0.
            byte[] ts = Ts.Make(new Ts.Prog(1, 0x100, "News", (2, 0x101, 0)));
            Start(Ports.Concat(new[] { "0 0090 " + BitConverter.ToString(ts).Replace("-", "") }).ToArray());
            Refresh();
            Get<Button>("buttonSlotMainBoardMux").PerformClick();
            Multiplexer mux = Get<Multiplexer>("multiplexer1");
            Scrambler scrambler = Get<Scrambler>("scrambler1");
            TreeView tvIn = Ui.Get<TreeView>(mux, "tvInput");
            // Input 1, then its program list, then the first program; the button sends it to
            // output 1.
            tvIn.SelectedNode = tvIn.Nodes[0].Nodes[0].Nodes[0];
            Ui.Get<Button>(mux, "buttonToOutput1").PerformClick();
            Get<TabControl>("tabControlModule").SelectedTab = Get<TabPage>("tabPageScrambler");
            Ui.Get<MyControl.decimal_TextBox>(scrambler, "numProgram").Value = 1;
            Ui.Get<MyControl.decimal_TextBox>(scrambler, "numCasID").Value = 0x4A02;
            Ui.Get<MyControl.decimal_TextBox>(scrambler, "numPID").Value = 0x600;
            Ui.Get<Button>(scrambler, "buttonAdd").PerformClick();
            // Snapshots taken before Submit; one scrambler entry makes an 8-byte table.
            byte[] output = mux.GetOutputTS(0), table = scrambler.getScrambler().Buffer;
            Assert.Equal(8, table.Length);
            Submit();
            Get<ListView>("listViewMessage").Items.Clear();
            // A second read replaces the form's data with what the device now holds, so equality
            // shows that the output TS and the scrambler table were both written.
            Refresh();
            Assert.Equal(output, mux.GetOutputTS(0));
            Assert.Equal(table, scrambler.getScrambler().Buffer);
        }

        [Fact]
        public void SubmitWritesEveryChannelOfAnMpeg2Encoder()
        {
            Start("0 0081 02", "0 0040 0A0B", "1 0040 0C");
            Refresh();
            Get<TabControl>("tabControlModule").SelectedTab = Get<TabPage>("tabPageMPEG2EnV1");
            // Only channel 0's buffer is edited. Submit must still write channel 1's 0C as read
            // and fill channel 1's record 0x10, which was never seeded.
            Get<MyControl.HexEditor>("hexEditorMPEG2EnV1").buffer = new byte[] { 1, 2, 3 };
            Submit();
            Assert.Equal(new byte[] { 1, 2, 3 }, Held(0, 0x40));
            Assert.Equal(new byte[] { 0x0C }, Held(1, 0x40));
            Assert.Equal(new byte[] { 0, 0, 0x11, 0x94 }, Held(1, 0x10));
        }

        [Fact]
        public void SubmitWritesWhatIsTypedIntoTheModulePages()
        {
            Start(Ports.Concat(new[] { "0 0053 0103E8001A0B", "0 0052 7F0000011F40", "0 0055 7F0000011F41" }).ToArray());
            Refresh();
            // Both IPoTS editors sit on one page. Each tuple names the page, the editor and the
            // record that editor writes.
            var pages = new[] { ("tabPageQAM", "hexEditorQAM", 0x53), ("tabPageIPoTS", "hexEditorIPoTStx", 0x52), ("tabPageIPoTS", "hexEditorIPoTSrx", 0x55) };
            foreach (var (page, name, type) in pages)
            {
                Get<TabControl>("tabControlModule").SelectedTab = Get<TabPage>(page);
                MyControl.HexEditor editor = Get<MyControl.HexEditor>(name);
                RichTextBox grid = Ui.Get<RichTextBox>(editor, "richTextBox_buf");
                // The last of the bytes lies within the editor on screen; a user types over the first one.
                Assert.True(editor.RectangleToScreen(editor.ClientRectangle).Contains(grid.PointToScreen(grid.GetPositionFromCharIndex(grid.TextLength - 1))));
                grid.SelectionStart = 0;
                // KeyPress is protected on Control, so OnKeyPress is invoked through reflection to
                // feed typed keys; the two 5s overwrite the first byte's hex digits, making it
                // 0x55.
                foreach (char c in "55")
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyPressEventArgs(c) });
                Submit();
                // Held returns only the value, so index 0 is the byte that was typed over.
                Assert.Equal(0x55, Held(0, type)[0]);
            }
            // After a fresh read each editor shows its bytes as dash-separated hex, so 55- is the
            // typed byte coming back from the device.
            Refresh();
            foreach (var page in pages)
                Assert.StartsWith("55-", Ui.Get<RichTextBox>(Get<MyControl.HexEditor>(page.Item2), "richTextBox_buf").Text);
        }

        [Fact]
        public void SearchSendsTheSkipsAndReadsTheFoundTsIntoTheMultiplexerInput()
        {
            Start(Ports);
            Refresh();
            // What the device finds: a stream it did not hold at the read.
            byte[] ts = Ts.Make(new Ts.Prog(7, 0x700, "Found", (2, 0x701, 0)));
            // Message type 0x0101 places the stream under record 0x90 only after the Refresh, so
            // input 0 can get it only through the search; the value sent is two zero bytes
            // followed by the TS.
            Ask(0x0101, 0, 0x90, new byte[] { 0, 0 }.Concat(ts).ToArray());
            ini.SetInt("Multiplexer", "Search.CAT.Enable", 0);
            ini.SetInt("Multiplexer", "Search.NIT.Enable", 0);
            Get<Button>("buttonSlotMainBoardMux").PerformClick();
            ToolStripComboBox list = Get<ToolStripComboBox>("toolComboBoxSearchChList");
            // The drop-down is opened and closed as a user would, and then index 0, the all-inputs
            // entry, is chosen.
            list.ComboBox.DroppedDown = true;
            list.ComboBox.DroppedDown = false;
            list.SelectedIndex = 0;
            Assert.Equal(ini.GetString("FormMain", "Search.AllInputs.Text"), list.Text);
            Get<ListView>("listViewMessage").Items.Clear();
            Get<ToolStripButton>("toolStripButtonSearch").PerformClick();
            Done("Message.GetData.Compelet.Text");
            Assert.Equal(new byte[] { 0x90 }, Held(0, 0x1B));
            Assert.Equal(ts, Get<Multiplexer>("multiplexer1").GetInputTS(0));
        }

        public static IEnumerable<object[]> SettingCommands()
        {
            // The licence SN dialog shows the ID; the serial typed goes to the device as it is.
            yield return new object[] { "sNToolStripMenuItem", (Action)(() => Answer<FormLicense>(d => All(d).OfType<TextBox>().Last().Text = All(d).OfType<TextBox>().First().Text + "-SN")),
                0x8D, Encoding.ASCII.GetBytes("1234-SN") };
            yield return new object[] { "lOGOToolStripMenuItem", (Action)(() => Answer<FormKeyLogo>(d => All(d).OfType<TextBox>().Single().Text = "Bench")),
                0x6002, Encoding.ASCII.GetBytes("Bench") };
            yield return new object[] { "aSIOutModeToolStripMenuItem", (Action)(() => Answer<FormASI_MODE>(d => All(d).OfType<CheckBox>().Single().Checked = true)),
                0x84, new byte[] { 1 } };
            // Record 0x8E gets a leading 3 and then the address, mask and gateway, four bytes each
            // in box order. Factory setting writes 2 alone to the same record.
            yield return new object[] { "modifyDeviceIPToolStripMenuItem", (Action)(() => Answer<FormSetDeviceIP>(d =>
                {
                    TextBox[] boxes = All(d).OfType<TextBox>().ToArray();
                    boxes[0].Text = "127.0.0.1"; boxes[1].Text = "255.0.0.0"; boxes[2].Text = "127.0.0.254";
                })), 0x8E, new byte[] { 3, 127, 0, 0, 1, 255, 0, 0, 0, 127, 0, 0, 254 } };
            yield return new object[] { "factorySettingToolStripMenuItem", (Action)AnswerMessageBox, 0x8E, new byte[] { 2 } };
            yield return new object[] { "slotDriverTableToolStripMenuItem", (Action)(() => Answer<FormSlotDriverTable>(d => All(d).OfType<MyControl.HexEditor>().Single().buffer = new byte[] { 0x05, 0x1D })),
                0x83, new byte[] { 0x05, 0x1D } };
            // Each NumericUpDown gets its index plus one, so the expected 1 to 5 also checks that
            // there are five of them, in this order.
            yield return new object[] { "sISendIntervalToolStripMenuItem", (Action)(() => Answer<FormSiInterval>(d =>
                {
                    NumericUpDown[] nums = All(d).OfType<NumericUpDown>().ToArray();
                    for (int i = 0; i < nums.Length; i++)
                        nums[i].Value = i + 1;
                })), 0x8A, new byte[] { 1, 2, 3, 4, 5 } };
            // The TDT's own coding: MJD 60370 (0xEBD2) is 2024-03-01.
            yield return new object[] { "tDTTimeToolStripMenuItem", (Action)(() => Answer<FormTDTTime>(d => All(d).OfType<DateTimePicker>().Single().Value = new DateTime(2024, 3, 1, 12, 34, 56))),
                0x89, new byte[] { 0xEB, 0xD2, 0x12, 0x34, 0x56 } };
            // 60 and 45 go to the first two NumericUpDowns and come back in that order.
            yield return new object[] { "fanSettingToolStripMenuItem", (Action)(() => Answer<FormFanSet>(d =>
                {
                    NumericUpDown[] nums = All(d).OfType<NumericUpDown>().ToArray();
                    nums[0].Value = 60; nums[1].Value = 45;
                })), 0x8B, new byte[] { 60, 45 } };
        }

        [Theory]
        [MemberData(nameof(SettingCommands))]
        public void ASettingIsEditedInItsDialogAndReachesTheDevice(string menuItem, Action answer, int param, byte[] held)
        {
            // Settings seeds each record these dialogs edit, so every dialog opens on a known
            // value and Held shows only the change.
            Start(Settings);
            Refresh();
            Get<ListView>("listViewMessage").Items.Clear();
            // The handler is registered before the click, because the click opens the modal dialog
            // and returns only once that dialog has been answered.
            answer();
            Get<ToolStripMenuItem>(menuItem).PerformClick();
            Done("Message.SetData.Compelet.Text");
            Assert.Equal(held, Held(0, param));
        }

        [Fact]
        public void AnEmptySerialIsNotSent()
        {
            Start(Settings);
            Refresh();
            Answer<FormLicense>(d => All(d).OfType<TextBox>().Last().Text = "");
            Get<ToolStripMenuItem>("sNToolStripMenuItem").PerformClick();
            // With an empty serial no command starts: Refresh stays enabled and record 0x8D still
            // holds the seeded 31 31.
            Assert.True(Get<ToolStripButton>("toolStripButtonRefresh").Enabled);
            Assert.Equal(new byte[] { 0x31, 0x31 }, Held(0, 0x8D));
        }

        [Fact]
        public void SlotBoardSnAsksTheCardAndShowsItsAnswer()
        {
            Start("0 0092 00000000 1D000011", "0 008F 01");
            Refresh();
            string result = null;
            Answer<FormSlotLicense>(d =>
            {
                // The UID button is found by its caption from the ini. The handler then waits up
                // to 5 s inside the dialog for the last label to fill, and keeps that label's
                // text.
                All(d).OfType<Button>().First(b => b.Text == ini.GetString("FormSlotLicense", "UID.Text")).PerformClick();
                Label label = All(d).OfType<Label>().Last();
                Pump(() => label.Text != "", 5000);
                result = label.Text;
            });
            Get<ToolStripMenuItem>("slotBoardSNToolStripMenuItem").PerformClick();
            // The not-supported result, formatted with an empty argument, must be the start of
            // what the dialog showed.
            Assert.StartsWith(ini.Format("FormSlotLicense", "Result.NotSupported.Text", ""), result);
        }
    }
}
