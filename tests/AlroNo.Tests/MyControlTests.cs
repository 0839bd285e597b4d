/*
 * Drives MyControl's HexEditor and decimal_TextBox the way a user would, then checks the values
 * the controls end up with. All finds child controls by name or text however deeply they are
 * nested. The file-loading test shows a Form first and uses a WinForms timer. The timer answers
 * the modal dialogs from inside their own message loops, while the button click that opened them
 * is still blocked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyControl;
using Xunit;

namespace AlroNo.Tests
{
    public class MyControlTests
    {
        /// <summary>
        /// Depth-first, pre-order walk: each child is yielded before its own descendants. The
        /// control passed in is not yielded itself.
        /// </summary>
        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control x in All(k)) yield return x;
            }
        }

        [Fact]
        public void HexEditorEditsTypedBytes()
        {
            var hex = new HexEditor();
            hex.buffer = new byte[] { 0x12, 0x34, 0x56 };
            var grid = All(hex).OfType<RichTextBox>().First(r => r.Name == "richTextBox_buf");
            // The expected bytes show that text position 3 is the first digit of the second byte,
            // so typing starts by overwriting 0x34.
            grid.SelectionStart = 3;
            // OnKeyPress is protected, so it is called through reflection. This feeds keys to the
            // control without a window or focus.
            MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in "ab-c")
                press.Invoke(grid, new object[] { new KeyPressEventArgs(c) });
            // 'a' and 'b' overwrite 0x34 to give 0xAB. '-' changes nothing. 'c' replaces the high
            // nibble of 0x56 to give 0xC6. The length stays 3.
            Assert.Equal(new byte[] { 0x12, 0xAB, 0xC6 }, hex.buffer);
        }

        [Fact]
        public void HexEditorLoadsAHexTextFile()
        {
            string file = Path.GetTempFileName();
            // The expected result shows mixed case is read, the newline separates bytes, and the
            // trailing lone digit "5" yields no byte.
            File.WriteAllText(file, "01 a2 3F\n44 5");
            var form = new Form();
            var hex = new HexEditor();
            form.Controls.Add(hex);
            form.Show();
            // Answers the two dialogs that the "..." button opens: text file, then the file name.
            var timer = new Timer { Interval = 100 };
            // On each tick, every open form except the test's own is answered. FormSelHexTxt gets
            // its text option checked; any other dialog gets the path typed into its first empty
            // combo box. Then OK or Open is pressed.
            timer.Tick += (s, e) =>
            {
                foreach (Form dlg in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    if (dlg is FormSelHexTxt)
                        ((RadioButton)dlg.Controls["radioButtonTxt"]).Checked = true;
                    else
                        All(dlg).OfType<ComboBox>().First(c => c.Text == "").Text = file;
                    All(dlg).OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
            All(hex).OfType<Button>().First(b => b.Text == "...").PerformClick();
            timer.Dispose();
            form.Dispose();
            File.Delete(file);
            Assert.Equal(new byte[] { 0x01, 0xA2, 0x3F, 0x44 }, hex.buffer);
        }

        [Fact]
        public void DecimalTextBoxClampsAndTakesTypedTextBeforeValidated()
        {
            var form = new Form();
            var box = new decimal_TextBox { Max_Value = 8190, Min_Value = 32 };
            var other = new TextBox();
            form.Controls.Add(box);
            form.Controls.Add(other);
            form.Show();
            decimal seen = -1;
            box.Validated += (s, e) => seen = box.Value;
            box.Focus();
            // The text is set while the box has focus. Moving focus to the other box validates it,
            // so seen records Value inside Validated: 9000 clamped to 8190.
            box.Text = "9000";
            other.Focus();
            form.Dispose();
            Assert.Equal(8190, seen);
            // A Value set directly is clamped too: 5 is below Min_Value and becomes 32.
            box.Value = 5;
            Assert.Equal(32, box.Value);
            box.Float_enable = true;
            // With Float_enable set, the fraction is kept.
            box.Value = 40.5m;
            Assert.Equal(40.5m, box.Value);
        }
    }
}
