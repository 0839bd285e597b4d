/*
 * Edits a fixed number of bytes, from 1 to 16, as uppercase hex pairs joined by dashes in one
 * borderless TextBox, such as "00-00-00" for three bytes. ChangeControlSize builds an all-zero
 * string and sizes the control to fit the measured text, and SetBytes and GetBytes convert between
 * an array and that text. The key, mouse and text-change handlers keep a one-character selection
 * on a hex digit, so each typed digit replaces the selected one. editString holds the last
 * accepted text and is shared by the conversions and by TextChanged. KeyPress relies on the flag
 * that KeyDown sets just before it for the same key.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace HexEditBox
{
    /// <summary>
    /// 16进制Box控件
    /// </summary>
    public partial class HexEditBox : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public HexEditBox()
        {
            InitializeComponent();
            // This must follow InitializeComponent because it writes to textBoxEdit; it fills in
            // the default of six zero bytes.
            ChangeControlSize();
        }

        [Category("外观")]
        [Description("Edit bytes length")]
        [DisplayName("ByteNum")]
        [Browsable(true)]
        public int ByteNum
        {
            get
            {
                return byteNum;
            }
            set
            {
                byteNum = value;
                // Values are clamped, so 0 or -5 become 1 and 20 becomes 16; any bytes already
                // entered are then reset to zero.
                if (byteNum <= 0)
                {
                    byteNum = 1;
                }
                else if (byteNum >= 0x10)
                {
                    byteNum = 0x10;
                }
                ChangeControlSize();
            }
        }
        [Category("外观")]
        [Description("Edit bytes")]
        [DisplayName("Bytes")]
        [Browsable(false)]
        public byte[] Bytes
        {
            get
            {
                return GetBytes();
            }
            set
            {
                SetBytes(value);
            }
        }
        /// <summary>
        /// It fixes MinimumSize and MaximumSize to the measured size so the control cannot be
        /// resized. With byteNum 3 the text is "00-00-00" and editMaxLength is 8.
        /// </summary>
        private void ChangeControlSize()
        {
            int i;
            editString = "";
            for (i = 0; i < (byteNum - 1); i++)
            {
                editString = editString + 0.ToString("x2"); 
                editString = editString + "-";
            }
            editString = editString + 0.ToString("x2");
            textBoxEdit.Text = editString;
            editMaxLength = 3 * byteNum - 1;
            System.Drawing.Graphics g = this.CreateGraphics();
            System.Drawing.SizeF size = g.MeasureString(editString, this.Font);            
            this.MaximumSize = this.MinimumSize = this.Size = size.ToSize();
            textBoxEdit.Font = Font;
        }
        private void SetBytes(byte[] bytes)
        {
            int i = 0;
            editString = "";

            // A wrong length throws HexEditBoxException, and a null array throws when Length is
            // read.
            if (bytes.Length != byteNum)
            {
                throw new HexEditBoxException();
            }
            while (i < bytes.Length - 1)
            {
                editString = editString + bytes[i++].ToString("X2");
                editString = editString + "-";
            }
            editString = editString + bytes[i].ToString("X2");
            textBoxEdit.Text = editString;

        }
        /// <summary>
        /// It parses the two characters at positions 0, 3, 6 and so on, so "0A-FF" gives {0x0A,
        /// 0xFF}; the text must already have the valid layout.
        /// </summary>
        private byte[] GetBytes()
        {
            byte[] bytes = new byte[byteNum];
            string byteString = "";

            editString = textBoxEdit.Text;
            for (int i = 0; i < editString.Length; i = i + 3)
            {
                byteString = editString.Substring(i, 2);
                bytes[i / 3] = Convert.ToByte(byteString, 16);
            }
            return bytes;
        }
        private void textBoxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            int i = textBoxEdit.SelectionStart;

            switch (e.KeyData)
            {
                // Digits sit at positions where i % 3 is 0 or 1, and dashes at 2. Going left from
                // i = 3 moves to 1, and going left from 0 wraps to the last digit.
                case Keys.Left: // Keyboard Left    
                    if (i % 3 == 0)
                    {
                        i = i > 0 ? i - 2 : editMaxLength - 1;
                    }
                    else
                    {
                        i--;
                    }
                    e.Handled = true;
                    break;
                case Keys.Right:
                    if (i % 3 == 1)
                    {
                        // Going right from i = 1 moves to 3, and from the last digit it wraps to
                        // 0.
                        i = i == editMaxLength - 1 ? 0 : i + 2;
                    }
                    else
                    {
                        i++;
                    }
                    e.Handled = true;
                    break;
                case Keys.ProcessKey:
                    // This moves to the first digit of the next pair; with editMaxLength 8, i = 7
                    // gives 9 and wraps to 0.
                    i = (i / 3 + 1) * 3;
                    if (i > editMaxLength)
                    {
                        i = 0;
                    }
                    e.Handled = true;
                    break;

            }
            // A one-character selection is set after every key, so the next typed digit overwrites
            // it.
            textBoxEdit.Select(i, 1);

            // KeyData includes modifier bits, so keys such as Shift+A fall outside these ranges
            // and are refused.
            if ((e.KeyData >= Keys.D0 && e.KeyData <= Keys.D9) ||
               (e.KeyData >= Keys.NumPad0 && e.KeyData <= Keys.NumPad9) ||
               (e.KeyData >= Keys.A && e.KeyData <= Keys.F))
                bVlideEditKey = true;
            else
            {
                bVlideEditKey = false;
            }
        }
        private void textBoxEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and other keys get false in KeyDown, so their characters are dropped here.
            if (!bVlideEditKey)
            {
                e.Handled = true;
            }
            if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
            {
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
            }
        }
        private void textBoxEdit_TextChanged(object sender, EventArgs e)
        {
            // Deleting, cutting or pasting can break the pair-and-dash layout; the last valid text is put back.
            if (!IsValidLayout(textBoxEdit.Text) && IsValidLayout(editString))
            {
                textBoxEdit.Text = editString;
                textBoxEdit.Select(0, 1);
                return;
            }
            editString = textBoxEdit.Text;
            int i = textBoxEdit.SelectionStart;

            // After a pair's second digit is typed, the caret lands on the dash and skips to the
            // next pair. With two bytes, typing at position 1 selects 3, and typing at 4 wraps to
            // 0.
            if (i % 3 == 2)
            {
                if (i < editMaxLength)
                {
                    textBoxEdit.Select(i + 1, 1);
                }
                else
                {
                    textBoxEdit.Select(0, 1);
                }
            }
            else
            {
                textBoxEdit.Select(i, 1);
            }
        }

        /// <summary>
        /// The text must be 3 × byteNum − 1 characters long, with a dash at each k % 3 == 2 and a
        /// hex digit of either case elsewhere; for two bytes, "A0-1f" passes.
        /// </summary>
        private bool IsValidLayout(string text)
        {
            if (text.Length != 3 * byteNum - 1)
            {
                return false;
            }
            for (int k = 0; k < text.Length; k++)
            {
                if (k % 3 == 2 ? text[k] != '-' : !Uri.IsHexDigit(text[k]))
                {
                    return false;
                }
            }
            return true;
        }

        private void textBoxEdit_MouseClick(object sender, MouseEventArgs e)
        {
            int i = textBoxEdit.SelectionStart;
            // A dash position moves back to the digit before it; the double-click and mouse-leave
            // handlers do the same.
            i = (i % 3 == 2) ? i - 1 : i;
            textBoxEdit.Select(i, 1);
        }
        private void textBoxEdit_Enter(object sender, EventArgs e)
        {
            textBoxEdit.Select(0, 1);
        }

        private void HexEditBoxControl_FontChanged(object sender, EventArgs e)
        {
            // This resizes the control to the new font and resets the contents to zero bytes.
            ChangeControlSize();
        }

        private void textBoxEdit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i = textBoxEdit.SelectionStart;
            i = (i % 3 == 2) ? i - 1 : i;
            textBoxEdit.Select(i, 1);
        }

        private void textBoxEdit_MouseLeave(object sender, EventArgs e)
        {
            int i = textBoxEdit.SelectionStart;
            i = (i % 3 == 2) ? i - 1 : i;
            textBoxEdit.Select(i, 1); 
        }

        #region 字段
        /// <summary>
        /// 有效按键。如果按键有效，该字段值为真，否则为假。
        /// </summary>
        private bool bVlideEditKey = false;

        /// <summary>
        /// Edit最大长度
        /// </summary>
        private int editMaxLength;
        /// <summary>
        /// Byte个数
        /// </summary>
        private int byteNum = 6;

        /// <summary>
        /// edit内容
        /// </summary>
        private string editString = "";
        #endregion
    }

    /// <summary>
    /// Hex控件异常处理类
    /// </summary>
    public class HexEditBoxException : Exception
    {
        private static string exception = "Length error";
        public HexEditBoxException()
        {
            
        }
        /// <summary>
        /// This returns only the fixed text, with no stack trace.
        /// </summary>
        public override string ToString()
        {
            return exception;
        }
    }
}
