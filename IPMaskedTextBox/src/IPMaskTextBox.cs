/*
 * Builds an IPv4 address field from four three-character text boxes side by side, with a dot label
 * between each pair. Keystrokes are filtered per box, and '.' jumps to the next box. When a box
 * loses focus, its text is rewritten to its clamped byte value. IPV4 reads and writes all four
 * boxes as bytes, and reads go through the same clamping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IPMaskedTextBox
{
    /// <summary>
    /// IPv4地址输入控件: four octet boxes joined by dots; IPV4 gets and sets the address as four bytes.
    /// </summary>
    public class IPMaskTextBox : UserControl
    {
        private readonly TextBox[] octets = new TextBox[4];

        /// <summary>
        /// 构造函数
        /// </summary>
        public IPMaskTextBox()
        {
            for (int i = 0; i < octets.Length; i++)
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.None;
                box.MaxLength = 3;
                box.TextAlign = HorizontalAlignment.Center;
                box.Text = "0";
                // Boxes start every 32 pixels and are 24 wide. Box i ends at 26 + 32·i, which is
                // where its dot label begins, so each 8-pixel dot fills the gap up to box i + 1.
                box.SetBounds(2 + i * 32, 2, 24, 14);
                box.KeyPress += new KeyPressEventHandler(this.Octet_KeyPress);
                box.Leave += new EventHandler(this.Octet_Leave);
                octets[i] = box;
                this.Controls.Add(box);
                if (i < octets.Length - 1)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.TextAlign = ContentAlignment.BottomCenter;
                    dot.SetBounds(26 + i * 32, 0, 8, 14);
                    this.Controls.Add(dot);
                }
            }
        }

        [Category("外观")]
        [Description("IPv4 address, 4 bytes")]
        [DisplayName("IPV4")]
        [Browsable(false)]
        public byte[] IPV4
        {
            get
            {
                byte[] ip = new byte[octets.Length];
                for (int i = 0; i < ip.Length; i++)
                {
                    ip[i] = Octet(octets[i].Text);
                }
                return ip;
            }
            set
            {
                for (int i = 0; i < octets.Length; i++)
                {
                    // Only the first four bytes of value are read, so it must hold at least four.
                    octets[i].Text = value[i].ToString();
                }
            }
        }

        // An empty box reads as 0, a number above 255 as 255.
        private static byte Octet(string text)
        {
            int n;
            // When parsing fails, as on an empty box, n is left at 0. MaxLength 3 caps typed input
            // at 999.
            int.TryParse(text, out n);
            // For example, "300" reads as 255 and "" reads as 0.
            return (byte)Math.Min(n, 255);
        }

        // Digits only; '.' moves on to the next octet.
        private void Octet_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = Array.IndexOf(octets, sender);
            if (e.KeyChar == '.')
            {
                // In the last box, '.' moves nowhere but is still swallowed.
                if (i < octets.Length - 1)
                {
                    octets[i + 1].Focus();
                    octets[i + 1].SelectAll();
                }
                e.Handled = true;
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && !char.IsControl(e.KeyChar))
            {
                // Control characters such as Backspace pass through, so editing keys keep working.
                e.Handled = true;
            }
        }

        private void Octet_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Normalises the shown text to the value IPV4 will read: "007" becomes "7", "" becomes
            // "0" and "300" becomes "255".
            box.Text = Octet(box.Text).ToString();
        }
    }
}
