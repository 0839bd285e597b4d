/*
 * Implements a fixed-layout hex buffer editor. The display box holds a template of two-digit cells
 * separated by '-' or '\n', and byte_buf mirrors that text one byte per character, so a caret
 * index is also an index into it. The key and mouse handlers keep the caret on digit positions and
 * overwrite digits in place instead of inserting, then rebuild the box text from byte_buf after
 * each change. The buffer property converts between raw bytes and cells of three characters per
 * byte, and Buf_Length decides how many cells its getter reads. File loading either passes raw
 * bytes through that setter or copies hex digits from a text file straight into the cells.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace MyControl
{
    public partial class HexEditor : UserControl
    {
        /// <summary>
        /// Mirror of the richTextBox_buf text, one byte per character; the layout never changes, so
        /// separator positions stay put and only digit positions are ever rewritten.
        /// </summary>
        private byte[] byte_buf;
        private bool _english;
        /// <summary>
        /// Number of two-digit cells the template holds; the buffer setter and the length box never
        /// go above it.
        /// </summary>
        private int Buf_max_len;
        /// <summary>
        /// Count of bytes the buffer getter decodes, starting from the first cell; typing digits
        /// does not change it, only the length box, the buffer setter and the text-file load do.
        /// </summary>
        private int Buf_Length;

        public HexEditor()
        {
            InitializeComponent();
            // Each cell takes three characters (two digits and a separator) except the last, which
            // has no trailing separator, hence the +1; e.g. a 47-character template gives (47+1)/3
            // = 16 cells.
            Buf_max_len = (richTextBox_buf.Text.Length + 1) / 3;
            Buf_Length = 0;
            _english = true;
            textBoxLen.Text = Buf_Length.ToString();

            char[] chr_all = new char[richTextBox_buf.TextLength];
            // Sized to the text length rather than the cell count, so every SelectionStart value
            // indexes the matching character.
            byte_buf = new byte[richTextBox_buf.TextLength];
            richTextBox_buf.Text.ToCharArray().CopyTo(chr_all, 0);
            for (int i = 0; i < chr_all.Length; i++)
            {
                byte_buf[i] = (byte)chr_all[i];
            }
            // Pinning MaxLength to the template length stops the box from growing past the layout
            // that byte_buf mirrors.
            richTextBox_buf.MaxLength = richTextBox_buf.Text.Length;

        }

        /// <summary>
        /// 假如其字体修改 其内部控件的字体也要修改
        /// </summary>
        private void HexEditor_FontChanged(object sender, EventArgs e)
        {
            groupBox1.Font = this.Font;
            groupBox2.Font = this.Font;
            label1.Font = this.Font;
            textBoxLen.Font = this.Font;
            richTextBox_buf.Font = this.Font;
            richTextBox2.Font = this.Font;
            richTextBox3.Font = this.Font;
            // Keeps the length box and the button as tall as the label once the new font has
            // resized it.
            textBoxLen.Height = label1.Height;
            button1.Height = label1.Height;
        }

        /// <summary>
        /// Only the frames, the label and the length box follow ForeColor; the two header boxes
        /// keep red and the edit box keeps blue as set in the designer.
        /// </summary>
        private void HexEditor_ForeColorChanged(object sender, EventArgs e)
        {
            groupBox1.ForeColor = this.ForeColor;
            groupBox2.ForeColor = this.ForeColor;
            label1.ForeColor = this.ForeColor;
            textBoxLen.ForeColor = this.ForeColor;
        }

        private void textBox1_Validated(object sender, EventArgs e)
        {
            try
            {
                // Empty or unparsable text throws, and the catch restores the last accepted
                // length.
                int val = Convert.ToInt32(textBoxLen.Text);
                // Clamp to capacity: typing 999 with 16 cells stores 16.
                if (val > Buf_max_len) val = Buf_max_len;
                Buf_Length = val;
                textBoxLen.Text = Buf_Length.ToString();
            }
            catch
            {
                textBoxLen.Text = Buf_Length.ToString();
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace (0x08) get through, so no sign or letter can be typed.
            if (e.KeyChar != 0x08 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }

        }

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxLen.Focus();
        }

        private void richTextBox_buf_MouseClick(object sender, MouseEventArgs e)
        {
            richTextBox_buf.Focus();
            int selIndex = richTextBox_buf.SelectionStart;
            // A click past the last character puts the caret on the final digit.
            if (selIndex >= byte_buf.Length) selIndex = byte_buf.Length - 1;
            else
            {
                // A click on a separator moves the caret back onto the digit before it, so the
                // next keystroke overwrites a digit.
                if (((byte_buf[selIndex] == '-') || (byte_buf[selIndex] == '\n')) && (selIndex > 0)) selIndex--;
            }
            richTextBox_buf.SelectionStart = selIndex;
        }

        private void richTextBox_buf_KeyDown(object sender, KeyEventArgs e)
        {
            int selIndex;
            // Backspace (8) and Delete (46) are swallowed so no character can be removed and cell
            // positions stay aligned with byte_buf.
            if (((e.KeyCode & Keys.Back) == Keys.Back) && ((e.KeyValue == 8) || (e.KeyValue == 46)))
            {
                e.Handled = true;
                return;
            }

            // Right arrow (39): steps one right and hops over a separator, clamped to the last
            // character; with the caret at the end of the text the key is left to the box.
            if ((e.KeyValue == 39) && ((e.KeyCode & Keys.Next) == Keys.Next))
            {
                if (richTextBox_buf.SelectionStart < richTextBox_buf.Text.Length)
                {
                    selIndex = richTextBox_buf.SelectionStart + 1;
                    // E.g. a caret at index 1, the second digit of the first cell, moves to 2; if
                    // that is '-' it moves on to 3, the first digit of the next cell.
                    if ((selIndex < (byte_buf.Length - 1)) && ((byte_buf[selIndex] == '-') || (byte_buf[selIndex] == '\n'))) selIndex++;
                    if (selIndex > (byte_buf.Length - 1)) selIndex = byte_buf.Length - 1;
                    richTextBox_buf.SelectionStart = selIndex;
                    e.Handled = true;
                }
                return;
            }

            // Left arrow (37): steps back one, and over a separator as well unless that would pass
            // index 0.
            if ((e.KeyValue == 37) && ((e.KeyCode & Keys.Prior) == Keys.Prior))
            {
                if (richTextBox_buf.SelectionStart > 0)
                {
                    selIndex = richTextBox_buf.SelectionStart - 1;
                    if ((selIndex > 0) && ((byte_buf[selIndex] == '-') || (byte_buf[selIndex] == '\n'))) selIndex--;
                    richTextBox_buf.SelectionStart = selIndex;
                    e.Handled = true;
                }
                return;
            }
        }
        /// <summary>
        /// Rejects any key that is not a hex digit and rewrites a–f to upper case, so the caller
        /// sees either Handled set or an uppercase digit.
        /// </summary>
        private void InputHEX_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9') ||
                    (e.KeyChar >= 'a') && (e.KeyChar <= 'f') ||
                    (e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
            }
            else
            {
                e.Handled = true;
                return;
            }
            switch (e.KeyChar)
            {
                case 'a':
                    e.KeyChar = 'A';
                    break;
                case 'b':
                    e.KeyChar = 'B';
                    break;
                case 'c':
                    e.KeyChar = 'C';
                    break;
                case 'd':
                    e.KeyChar = 'D';
                    break;
                case 'e':
                    e.KeyChar = 'E';
                    break;
                case 'f':
                    e.KeyChar = 'F';
                    break;
                default:
                    break;
            }
        }
        private void richTextBox_buf_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing works as overwrite: the hex filter runs first, and a rejected key or a caret
            // at the end of the text is swallowed.
            InputHEX_KeyPress(sender, e);
            if (e.Handled || (!(richTextBox_buf.SelectionStart < (richTextBox_buf.Text.Length))))
            {

                e.Handled = true;
                return;
            }
            int selIndex = richTextBox_buf.SelectionStart;
            // Separator positions are never overwritten; a key pressed on one changes nothing but
            // still moves the caret.
            if ((byte_buf[selIndex] != '-') && (byte_buf[selIndex] != '\n')) byte_buf[selIndex] = (byte)e.KeyChar;
            // Assigning Text rebuilds the whole box from byte_buf and resets the caret, which is
            // why SelectionStart is set again below.
            richTextBox_buf.Text = Encoding.Default.GetString(byte_buf);
            selIndex++;

            // Advances past the typed digit and over a following separator, the same way the
            // right-arrow handler does.
            if ((selIndex < (byte_buf.Length - 1)) && ((byte_buf[selIndex] == '-') || (byte_buf[selIndex] == '\n'))) selIndex++;
            if (selIndex > (byte_buf.Length - 1)) selIndex = byte_buf.Length - 1;
            richTextBox_buf.SelectionStart = selIndex;
            // Marked handled so the box does not insert the character itself.
            e.Handled = true;


        }
        /// <summary>
        /// Hex-digit test that also normalizes: returns true with an uppercase digit in c_out, or
        /// false with '\0'.
        /// </summary>
        private bool isCHAR(char c_in, out char c_out)
        {
            bool conv_flag = false;
            c_out = '\0';
            switch (c_in)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    conv_flag = true;
                    c_out = c_in;
                    break;
                case 'a':
                case 'A':
                    conv_flag = true;
                    c_out = 'A';
                    break;
                case 'b':
                case 'B':
                    conv_flag = true;
                    c_out = 'B';
                    break;
                case 'c':
                case 'C':
                    conv_flag = true;
                    c_out = 'C';
                    break;
                case 'd':
                case 'D':
                    conv_flag = true;
                    c_out = 'D';
                    break;
                case 'e':
                case 'E':
                    conv_flag = true;
                    c_out = 'E';
                    break;
                case 'f':
                case 'F':
                    conv_flag = true;
                    c_out = 'F';
                    break;
                default:
                    break;
            }
            return conv_flag;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Asks first whether the file holds raw bytes or hex text; the file dialog opens only
            // if that dialog returns OK, and nothing loads unless both do.
            FormSelHexTxt fset_frm = new FormSelHexTxt();
            OpenFileDialog open_dlg = new OpenFileDialog();
            open_dlg.Filter = "*.*|*.*";
            char chr;
            if ((fset_frm.ShowDialog() == DialogResult.OK) && (open_dlg.ShowDialog() == DialogResult.OK))
            {
                FileStream fs = new FileStream(open_dlg.FileName, FileMode.Open, FileAccess.Read);
                if (fset_frm.isHEX)
                {
                    // 读进来的文件是 HEX类型的 则在显示区转换成ASCII类型
                    int len;
                    // Raw file: reads at most Buf_max_len bytes and hands them to the buffer
                    // setter, which draws each as two hex digits and sets the length.
                    if (fs.Length > Buf_max_len) len = Buf_max_len;
                    else len = (int)fs.Length;
                    byte[] byteSource = new byte[len];
                    fs.Read(byteSource, 0, len);
                    buffer = byteSource;
                }
                else
                {
                    // 读进来的文件是 ACSII类型的 则在显示区也显示ASCII
                    int len = (int)fs.Length;
                    byte[] byteSource = new byte[len];
                    fs.Read(byteSource, 0, len);
                    int j, i;
                    // Hex-text file: walks the file's characters, drops any that are not hex
                    // digits, and writes the rest into byte_buf, first moving j past a separator
                    // slot when it lands on one; it stops when either the file or the display runs
                    // out. Cells past the loaded digits keep their earlier text.
                    for (j = 0, i = 0, Buf_Length = 0; (j < byte_buf.Length) && (i < len); i++)
                    {
                        if ((byte_buf[j] == '-') || (byte_buf[j] == '\n')) j++;
                        if ((j < byte_buf.Length) && isCHAR((char)byteSource[i], out chr))
                        {
                            Buf_Length++;
                            byte_buf[j++] = (byte)chr;
                        }
                    }
                    // Buf_Length counted digits; with an odd count the last written digit, the
                    // lone first half of a cell, is replaced by '0'. E.g. digits A, B, C give a
                    // count of 3, the 'C' becomes '0', and 3/2 = 1 byte is reported.
                    if ((Buf_Length % 2 > 0) && (j > 0)) byte_buf[j - 1] = (byte)'0';
                    Buf_Length /= 2;
                    richTextBox_buf.Text = Encoding.Default.GetString(byte_buf);
                    textBoxLen.Text = Buf_Length.ToString();

                }
                fs.Close();
            }
        }


        private bool Convert_String_to_HEX(string s, out byte hex)
        {
            // Builds the byte from the first two characters: the first digit's value is ORed in
            // and shifted left four bits, then the second is ORed into the low nibble. E.g. "3F":
            // 0x03, shifted to 0x30, then 0x30 | 0x0F = 0x3F.
            hex = 0x00;
            bool ret_ok = true;
            try
            {
                // Encoding.Default gives one byte per character for ASCII hex digits, so chr[0]
                // and chr[1] are the two digits.
                byte[] chr = Encoding.Default.GetBytes(s.Trim());
                if (!(chr != null && chr.Length >= 2)) ret_ok = false;
                for (int i = 0; (ret_ok && (i < 2)); i++)
                {
                    switch ((char)chr[i])
                    {
                        case '0':
                            hex |= 0x00;
                            break;
                        case '1':
                            hex |= 0x01;
                            break;
                        case '2':
                            hex |= 0x02;
                            break;
                        case '3':
                            hex |= 0x03;
                            break;
                        case '4':
                            hex |= 0x04;
                            break;
                        case '5':
                            hex |= 0x05;
                            break;
                        case '6':
                            hex |= 0x06;
                            break;
                        case '7':
                            hex |= 0x07;
                            break;
                        case '8':
                            hex |= 0x08;
                            break;
                        case '9':
                            hex |= 0x09;
                            break;
                        case 'A':
                        case 'a':
                            hex |= 0x0A;
                            break;
                        case 'B':
                        case 'b':
                            hex |= 0x0B;
                            break;
                        case 'C':
                        case 'c':
                            hex |= 0x0C;
                            break;
                        case 'D':
                        case 'd':
                            hex |= 0x0D;
                            break;
                        case 'E':
                        case 'e':
                            hex |= 0x0E;
                            break;
                        case 'F':
                        case 'f':
                            hex |= 0x0F;
                            break;
                        default:
                            {
                                ret_ok = false;
                            }
                            break;

                    }
                    if (ret_ok && i == 0) hex <<= 4;
                }
                return true;
            }
            catch { hex = 0x00; ret_ok = false; }
            return ret_ok;

        }
        private char[] Convert_HEX_to_char(byte d)
        {
            // Splits d into its high then low nibble and maps each to an uppercase digit; e.g.
            // 0x3F gives '3' then 'F'. Every nibble value from 0 to 15 has its own case.
            char[] chr = new char[2];
            for (int i = 0; i < 2; i++)
            {
                byte t;
                if (i == 0) t = (byte)(d >> 4);
                else t = (byte)(d & 0x0f);
                switch (t)
                {
                    case 0x00:
                        chr[i] = '0';
                        break;
                    case 0x01:
                        chr[i] = '1';
                        break;
                    case 0x02:
                        chr[i] = '2';
                        break;
                    case 0x03:
                        chr[i] = '3';
                        break;
                    case 0x04:
                        chr[i] = '4';
                        break;
                    case 0x05:
                        chr[i] = '5';
                        break;
                    case 0x06:
                        chr[i] = '6';
                        break;
                    case 0x07:
                        chr[i] = '7';
                        break;
                    case 0x08:
                        chr[i] = '8';
                        break;
                    case 0x09:
                        chr[i] = '9';
                        break;
                    case 0x0a:
                        chr[i] = 'A';
                        break;
                    case 0x0b:
                        chr[i] = 'B';
                        break;
                    case 0x0c:
                        chr[i] = 'C';
                        break;
                    case 0x0d:
                        chr[i] = 'D';
                        break;
                    case 0x0e:
                        chr[i] = 'E';
                        break;
                    case 0x0f:
                        chr[i] = 'F';
                        break;
                    default:
                        chr[i] = '0';
                        break;
                }

            }
            return chr;

        }


        /// <summary>
        /// Switches the captions of the two frames and the length label between English and
        /// Chinese; the hex content is left alone.
        /// </summary>
        [Category("Appearance")]
        [DisplayName("english")]
        [Description("english")]
        public bool english
        {
            get { return _english; }
            set
            {
                _english = value;
                if (_english)
                {
                    this.groupBox1.Text = "HEX Editor";
                    this.label1.Text = "Length";
                    // This English caption differs from the designer's "Buffer", so assigning true
                    // changes the text even though the field already starts true.
                    this.groupBox2.Text = "Buffer Edit";
                }
                else
                {
                    this.groupBox1.Text = "十六进制编辑器";
                    this.label1.Text = "  长度";
                    this.groupBox2.Text = "编辑缓存区";
                }

            }

        }


        [DisplayName("buffer")]
        [Category("Appearance")]
        [Description("buffer")]
        public byte[] buffer
        {
            get
            {
                // Decodes the first Buf_Length cells: byte i comes from characters 3i and 3i+1,
                // e.g. byte 2 from characters 6 and 7.
                byte[] buf_byte = new byte[Buf_Length];
                int i = 0;
                for (int j = 0; i < buf_byte.Length; i++, j += 3)
                {
                    byte[] chr_all = new byte[2];
                    chr_all[0] = byte_buf[j];
                    chr_all[1] = byte_buf[j + 1];
                    string s = Encoding.Default.GetString(chr_all);
                    // A false return empties the whole result.
                    if (!Convert_String_to_HEX(s.Trim(), out buf_byte[i]))
                    {
                        Array.Resize(ref buf_byte, 0);
                        break;
                    }
                }
                return buf_byte;
            }
            set
            {
                // Null clears the editor: length 0 and every cell drawn as "00".
                Buf_Length = 0;
                // Zero-filled to capacity so cells past the copied bytes show "00"; input longer
                // than Buf_max_len is cut to that length.
                byte[] buf_byte = new byte[Buf_max_len];
                if (value != null)
                {
                    if (value.Length > Buf_max_len) Buf_Length = Buf_max_len;
                    else Buf_Length = value.Length;
                    Array.Copy(value, buf_byte, Buf_Length);
                }
                // Rewrites every cell, not just the first Buf_Length; j steps by 3 and i by 1, so
                // a 47-character template runs j = 0, 3, …, 45, which is 16 iterations for its 16
                // cells.
                for (int i = 0, j = 0; j < byte_buf.Length; j += 3)
                {
                    char[] cd = Convert_HEX_to_char(buf_byte[i++]);
                    byte_buf[j] = (byte)cd[0];
                    byte_buf[j + 1] = (byte)cd[1];
                }
                richTextBox_buf.Text = Encoding.Default.GetString(byte_buf);
                // The length box shows how many bytes were kept after the clamp.
                textBoxLen.Text = Buf_Length.ToString();
            }
        }



    }
}
