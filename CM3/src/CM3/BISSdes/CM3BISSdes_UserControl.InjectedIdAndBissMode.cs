/*
 * Defines stream-type, work-mode and tuner-type codes, an event delegate and an event-args class
 * that carries a byte array, and adds handlers to a user control that has three parallel routes.
 * For each route, an injected-ID text box is edited in overwrite mode. The key, key-press and
 * click handlers keep the caret off '-' separators, write typed characters into a fixed-length
 * byte buffer, and rebuild the text from that buffer, so the buffer and the text must stay the
 * same length. Mode and choice combo boxes enable or disable the ID box and the choice box, and
 * swap a grid column header between two strings read through myInifile. Validation handlers keep
 * each LO value at least 4 above its paired pl value.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

using wfDvbBISSe;

namespace CM3.BISSdes
{
    #region
    /// <summary>
    /// Members carry explicit byte-sized codes, so casting a raw byte gives the named member. A
    /// code with no member still casts but matches none of them. VIDEO_AVSPLUS is written in
    /// decimal and equals 0x43.
    /// </summary>
    internal enum Video_Audio_TYPE
    {
        VIDEO_MPEG1  = 0x01,
        VIDEO_MPEG2  = 0x02,
        VIDEO_MPEG4  = 0x10,
        VIDEO_H264   = 0x1B,
        VIDEO_AVS    = 0x42,
        VIDEO_AVSPLUS = 67,
        VIDEO_VC1     = 0xEA,

        AUDIO_MPEG1 = 0x03,
        AUDIO_MPEG2 = 0x04,
        AUDIO_MPEG4 = 0x11,
        AUDIO_AAC   = 0x0f,

        AUDIO_AC3   = 0x81,
        AUDIO_DRA   = 0x82,
            
        USER_DEFINE_STREAM = 0x06,
        RESERVED   = 0x00,
    };

    /// <summary>
    /// Values run from 0 without gaps, so DVBT is 1 here but 2 in Tuner_Type. Converting between
    /// the two enums by number does not keep the name.
    /// </summary>
    internal enum Work_Mode
    {
        DVBC = 0,
        DVBT,
        DVBT2,
    }


    /// <summary>
    /// Implicit values count up from DVBS = 0 to Invalid = 6, and DVBCTT2 is set apart at 255.
    /// </summary>
    enum Tuner_Type
    {
        DVBS = 0,
        DVBC,
        DVBT,
        DTMB,
        ABSS,
        DVBT2,
        Invalid, 

        DVBCTT2 = 255,
    }

    /// <summary>
    /// Handlers of this delegate receive their byte array through MyEventArgs.msg.
    /// </summary>
    public delegate void SetTunerParamSearchProgramDelegate(object sender, MyEventArgs e);
    #endregion

    public partial class CM3BISSdes_UserControl : System.Windows.Forms.UserControl
    {
        //can output InjectedId1 orginal data 

         private void richTextBox_buf_KeyDown_InjectedId1(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int pos;
            // Keys.Back is 8, and both Backspace (0x08) and Delete (0x2E, which also has the 8 bit
            // set) pass this test. Swallowing them means no character can be removed, so the text
            // keeps the buffer's length.
            if (((e.KeyCode & System.Windows.Forms.Keys.Back) == System.Windows.Forms.Keys.Back) && ((e.KeyValue == 0x08)||(e.KeyValue == 0x2e))) //BackSpace Key
            {
                e.Handled = true;
            }
            else if ((e.KeyValue == 0x27) && ((e.KeyCode & System.Windows.Forms.Keys.Next) == System.Windows.Forms.Keys.Next ))    //Right Key
            {
                // This branch is reached for Right (0x27), whose bits include all of Keys.Next
                // (0x22), so KeyValue alone picks it. With the caret already at the end, e.Handled
                // stays false and the box handles the key itself.
                if (textBox_injectdeid1.SelectionStart < textBox_injectdeid1.Text.Length)
                {
                    pos = textBox_injectdeid1.SelectionStart;
                    pos++;
                    // Example with "AB-CD" and the caret at 1: pos 2 holds '-' and 2 < 4, so the
                    // caret lands on 3 and skips the separator. The length test runs first, so the
                    // buffer is indexed only below the last position.
                    if ((pos < textBox_injectdeid1.Text.Length -1) && (InjectedId_byte_buf1[pos] == 0x2d))     //'-'
                        pos++;
                    textBox_injectdeid1.SelectionStart = pos;
                    e.Handled = true;
                }
            }
            else if ((e.KeyValue == 0x25) && ((e.KeyCode & System.Windows.Forms.Keys.Prior) == System.Windows.Forms.Keys.Prior))    ///Left Key
            {
                // This branch is reached for Left (0x25), whose bits include all of Keys.Prior
                // (0x21).
                if (textBox_injectdeid1.SelectionStart > 0)
                {
                    pos = textBox_injectdeid1.SelectionStart;
                    pos--;
                    // Example with "AB-CD" and the caret at 3: pos 2 holds '-', so the caret moves
                    // on to 1. At pos 0 no skip is tried, so the caret can rest at the start.
                    if ((pos > 0) && (InjectedId_byte_buf1[pos] == 0x2d))       //'-'
                        pos--;
                    textBox_injectdeid1.SelectionStart = pos;
                    e.Handled = true;
                }
            }
        }

        //all the keys , do this event
        private void richTextBox_buf_KeyPress_InjectedId1(Object sender, KeyPressEventArgs e)
        {
            // Only when e.Handled is still false after InputHEX_KeyPress is the character written
            // into the buffer.
            InputHEX_KeyPress(sender,e);   //(i) copy from ParseTS project
            int pos;
            if (!e.Handled)
            {
                // A caret at the end of the text drops the character, so typing never lengthens
                // the ID.
                if (textBox_injectdeid1.SelectionStart < textBox_injectdeid1.Text.Length)
                {
                    pos = textBox_injectdeid1.SelectionStart;
                    // A separator slot is never overwritten, though the caret still advances past
                    // it. The byte cast keeps only the low 8 bits of the char.
                    if (InjectedId_byte_buf1[pos] != 0x2d) //'-'
                        InjectedId_byte_buf1[pos] = (byte)(e.KeyChar);
                    // Replacing Text resets the caret, which is why pos is kept and written back
                    // below. Encoding.Default turns the whole buffer back into characters.
                    textBox_injectdeid1.Text = System.Text.Encoding.Default.GetString(InjectedId_byte_buf1);
                    pos++;
                    if ((pos < textBox_injectdeid1.Text.Length - 1) && (InjectedId_byte_buf1[pos] == 0x2d)) //'-'
                        pos++;
                    textBox_injectdeid1.SelectionStart = pos;
                }
            }
            // This is set in every case so the TextBox never inserts the character itself. The
            // text changes only through the buffer rebuild above.
            e.Handled = true;
        }

        private void richTextBox_buf_MouseClick_InjectedId1(object sender, MouseEventArgs e)
        {
            textBox_injectdeid1.Focus();
            int pos = textBox_injectdeid1.SelectionStart;
            // A click past the last character clamps the caret to the final index: with a buffer
            // length of 5 and caret 5, it becomes 4. A click on a '-' moves back to the character
            // before it, except at index 0.
            if (pos >= InjectedId_byte_buf1.Length)
                pos = InjectedId_byte_buf1.Length - 1;
            else if ((InjectedId_byte_buf1[pos] == 0x2d) && (pos > 0))     //'-'
                pos--;
            textBox_injectdeid1.SelectionStart = pos;
        }


        private void HexTextBox_FontChanged_InjectedId2(object sender, EventArgs e)
        {
            // Keeps the second ID box's font in step with the user control's font.
            textBox_injectdeid2.Font = this.Font;
        }

        private void HexTextBox_ForeColorChanged_InjectedId2(object sender, EventArgs e)
        {
            // Keeps the second ID box's text colour in step with the user control's.
            textBox_injectdeid2.ForeColor = this.ForeColor;
        }

        //can output InjectedId2 orginal data 

        private void richTextBox_buf_KeyDown_InjectedId2(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int pos;
            // Same handling as the first route, but against textBox_injectdeid2 and
            // InjectedId_byte_buf2. Backspace and Delete are both swallowed here too.
            if (((e.KeyCode & System.Windows.Forms.Keys.Back) == System.Windows.Forms.Keys.Back) && ((e.KeyValue == 0x08) || (e.KeyValue == 0x2e))) //BackSpace Key
            {
                e.Handled = true;
            }
            else if ((e.KeyValue == 0x27) && ((e.KeyCode & System.Windows.Forms.Keys.Next) == System.Windows.Forms.Keys.Next))    //Right Key
            {
                if (textBox_injectdeid2.SelectionStart < textBox_injectdeid2.Text.Length)
                {
                    pos = textBox_injectdeid2.SelectionStart;
                    pos++;
                    if ((pos < textBox_injectdeid2.Text.Length - 1) && (InjectedId_byte_buf2[pos] == 0x2d))     //'-'
                        pos++;
                    textBox_injectdeid2.SelectionStart = pos;
                    e.Handled = true;
                }
            }
            else if ((e.KeyValue == 0x25) && ((e.KeyCode & System.Windows.Forms.Keys.Prior) == System.Windows.Forms.Keys.Prior))    ///Left Key
            {
                if (textBox_injectdeid2.SelectionStart > 0)
                {
                    pos = textBox_injectdeid2.SelectionStart;
                    pos--;
                    if ((pos > 0) && (InjectedId_byte_buf2[pos] == 0x2d))       //'-'
                        pos--;
                    textBox_injectdeid2.SelectionStart = pos;
                    e.Handled = true;
                }
            }
        }

        //all the keys , do this event
        private void richTextBox_buf_KeyPress_InjectedId2(Object sender, KeyPressEventArgs e)
        {
            // Buffer 2 is written only after InputHEX_KeyPress leaves e.Handled false.
            InputHEX_KeyPress(sender, e);   //(i) copy from ParseTS project
            int pos;
            if (!e.Handled)
            {
                if (textBox_injectdeid2.SelectionStart < textBox_injectdeid2.Text.Length)
                {
                    pos = textBox_injectdeid2.SelectionStart;
                    if (InjectedId_byte_buf2[pos] != 0x2d) //'-'
                        InjectedId_byte_buf2[pos] = (byte)(e.KeyChar);
                    textBox_injectdeid2.Text = System.Text.Encoding.Default.GetString(InjectedId_byte_buf2);
                    pos++;
                    if ((pos < textBox_injectdeid2.Text.Length - 1) && (InjectedId_byte_buf2[pos] == 0x2d)) //'-'
                        pos++;
                    textBox_injectdeid2.SelectionStart = pos;
                }
            }
            // Always handled, so the second box changes only through its buffer.
            e.Handled = true;
        }


        private void richTextBox_buf_MouseClick_InjectedId2(object sender, MouseEventArgs e)
        {
            textBox_injectdeid2.Focus();
            int pos = textBox_injectdeid2.SelectionStart;
            // Clamping and separator stepping match the first route, using buffer 2's length.
            if (pos >= InjectedId_byte_buf2.Length)
                pos = InjectedId_byte_buf2.Length - 1;
            else if ((InjectedId_byte_buf2[pos] == 0x2d) && (pos > 0))     //'-'
                pos--;
            textBox_injectdeid2.SelectionStart = pos;
        }


        private void HexTextBox_FontChanged_InjectedId3(object sender, EventArgs e)
        {
            // Keeps the third ID box's font matched to the control's.
            textBox_injectdeid3.Font = this.Font;
        }

        private void HexTextBox_ForeColorChanged_InjectedId3(object sender, EventArgs e)
        {
            textBox_injectdeid3.ForeColor = this.ForeColor;
        }

        //can output InjectedId3 orginal data 

        private void richTextBox_buf_KeyDown_InjectedId3(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int pos;
            // Third route: it uses textBox_injectdeid3 with InjectedId_byte_buf3, with the same
            // swallowing of Backspace and Delete.
            if (((e.KeyCode & System.Windows.Forms.Keys.Back) == System.Windows.Forms.Keys.Back) && ((e.KeyValue == 0x08) || (e.KeyValue == 0x2e))) //BackSpace Key
            {
                e.Handled = true;
            }
            else if ((e.KeyValue == 0x27) && ((e.KeyCode & System.Windows.Forms.Keys.Next) == System.Windows.Forms.Keys.Next))    //Right Key
            {
                if (textBox_injectdeid3.SelectionStart < textBox_injectdeid3.Text.Length)
                {
                    pos = textBox_injectdeid3.SelectionStart;
                    pos++;
                    if ((pos < textBox_injectdeid3.Text.Length - 1) && (InjectedId_byte_buf3[pos] == 0x2d))     //'-'
                        pos++;
                    textBox_injectdeid3.SelectionStart = pos;
                    e.Handled = true;
                }
            }
            else if ((e.KeyValue == 0x25) && ((e.KeyCode & System.Windows.Forms.Keys.Prior) == System.Windows.Forms.Keys.Prior))    ///Left Key
            {
                if (textBox_injectdeid3.SelectionStart > 0)
                {
                    pos = textBox_injectdeid3.SelectionStart;
                    pos--;
                    if ((pos > 0) && (InjectedId_byte_buf3[pos] == 0x2d))       //'-'
                        pos--;
                    textBox_injectdeid3.SelectionStart = pos;
                    e.Handled = true;
                }
            }
        }

        //all the keys , do this event
        private void richTextBox_buf_KeyPress_InjectedId3(Object sender, KeyPressEventArgs e)
        {
            // Buffer 3 changes only for characters that InputHEX_KeyPress leaves unhandled.
            InputHEX_KeyPress(sender, e);   //(i) copy from ParseTS project
            int pos;
            if (!e.Handled)
            {
                if (textBox_injectdeid3.SelectionStart < textBox_injectdeid3.Text.Length)
                {
                    pos = textBox_injectdeid3.SelectionStart;
                    if (InjectedId_byte_buf3[pos] != 0x2d) //'-'
                        InjectedId_byte_buf3[pos] = (byte)(e.KeyChar);
                    textBox_injectdeid3.Text = System.Text.Encoding.Default.GetString(InjectedId_byte_buf3);
                    pos++;
                    if ((pos < textBox_injectdeid3.Text.Length - 1) && (InjectedId_byte_buf3[pos] == 0x2d)) //'-'
                        pos++;
                    textBox_injectdeid3.SelectionStart = pos;
                }
            }
            e.Handled = true;
        }


        private void richTextBox_buf_MouseClick_InjectedId3(object sender, MouseEventArgs e)
        {
            textBox_injectdeid3.Focus();
            int pos = textBox_injectdeid3.SelectionStart;
            // A click past the end lands on buffer 3's last index.
            if (pos >= InjectedId_byte_buf3.Length)
                pos = InjectedId_byte_buf3.Length - 1;
            else if ((InjectedId_byte_buf3[pos] == 0x2d) && (pos > 0))     //'-'
                pos--;
            textBox_injectdeid3.SelectionStart = pos;
        }

        #region route1

        private void Biss_ModeSelect1(object sender, EventArgs e)
        {
            // mode defaults to 0, so with no selected item the handler takes the disable branch.
            int mode = 0;
            GarviRix.DRAMEVAN_ClsIni myIni;

            // Without myInifile the handler returns before touching any control, so the enabled
            // states stay as they were.
            if (myInifile != null)
            {
                myIni = new GarviRix.DRAMEVAN_ClsIni(myInifile);
            }
            else
                return;

            if (comboBoxEx_mode1.SelectedItem != null)   //biss mode1
                mode = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_mode1.SelectedItem)).Tag;

            // Mode 1 enables the ID box and the choice box, and resets the choice combo through
            // SetCmbIndexByTag with the arguments 1 and 0.
            if (mode == 1)//biss mode reserved
            {
                textBox_injectdeid1.Enabled = true;
                comboBoxEx_choice1.Enabled = true;
                if (comboBoxEx_choice1.Enabled == true)
                    SetCmbIndexByTag(ref comboBoxEx_choice1, 1, 0);
                // Column 5's header swaps between the "BISSdes.eKey" and "BISSdes.Key" strings
                // from section "3chDemS2biss", so the grid needs at least six columns.
                dataGridView1.Columns[5].HeaderText = myIni.GetString("3chDemS2biss", "BISSdes.eKey");
            }
            else if (mode == 0)
            {
                // Mode 0 disables both controls. Any value other than 0 or 1 changes nothing and
                // leaves the header as it was.
                textBox_injectdeid1.Enabled = false;
                comboBoxEx_choice1.Enabled = false;
                dataGridView1.Columns[5].HeaderText = myIni.GetString("3chDemS2biss", "BISSdes.Key");
            }
        }
        #endregion

        #region route2

        private void Biss_ModeSelect2(object sender, EventArgs e)
        {
            int mode = 0;
            GarviRix.DRAMEVAN_ClsIni myIni;

            // Route 2 also returns early without myInifile, leaving its controls untouched.
            if (myInifile != null)
            {
                myIni = new GarviRix.DRAMEVAN_ClsIni(myInifile);
            }
            else
                return;

            if (comboBoxEx_mode2.SelectedItem != null)   //biss mode2
                mode = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_mode2.SelectedItem)).Tag;

            if (mode == 1)//biss mode reserved
            {
                textBox_injectdeid2.Enabled = true;
                comboBoxEx_choice2.Enabled = true;
                if (comboBoxEx_choice2.Enabled == true)
                    SetCmbIndexByTag(ref comboBoxEx_choice2, 1, 0);
                // dataGridView2's column 5 gets the same header strings as route 1.
                dataGridView2.Columns[5].HeaderText = myIni.GetString("3chDemS2biss", "BISSdes.eKey");
            }
            else if (mode == 0)
            {
                textBox_injectdeid2.Enabled = false;
                comboBoxEx_choice2.Enabled = false;
                dataGridView2.Columns[5].HeaderText = myIni.GetString("3chDemS2biss", "BISSdes.Key");
            }
        }
        #endregion

        #region route3

        private void Biss_ModeSelect3(object sender, EventArgs e)
        {
            int mode = 0;
            GarviRix.DRAMEVAN_ClsIni myIni;

            // Route 3 also returns early without myInifile.
            if (myInifile != null)
            {
                myIni = new GarviRix.DRAMEVAN_ClsIni(myInifile);
            }
            else
                return;

            if (comboBoxEx_mode3.SelectedItem != null)   //biss mode3
                mode = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_mode3.SelectedItem)).Tag;

            if (mode == 1)//biss mode reserved
            {
                textBox_injectdeid3.Enabled = true;
                comboBoxEx_choice3.Enabled = true;
                if (comboBoxEx_choice3.Enabled == true)
                    SetCmbIndexByTag(ref comboBoxEx_choice3, 1, 0);
                // dataGridView3's column 5 gets the same header strings as the other routes.
                dataGridView3.Columns[5].HeaderText = myIni.GetString("3chDemS2biss", "BISSdes.eKey");
            }
            else if (mode == 0)
            {
                textBox_injectdeid3.Enabled = false;
                comboBoxEx_choice3.Enabled = false;
                dataGridView3.Columns[5].HeaderText = myIni.GetString("3chDemS2biss", "BISSdes.Key");
            }
        }
        #endregion

        #region route1
        private void Biss_ChoiceSelect1(object sender, EventArgs e)
        {
            // choice defaults to 0, so no selection disables the ID box.
            int choice = 0;
            if (comboBoxEx_choice1.SelectedItem != null)   //biss choice1
                choice = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_choice1.SelectedItem)).Tag;

            // Only the ID box is toggled here; the choice combo's own enabled state is set by the
            // mode handler. Values other than 0 and 1 change nothing.
            if (choice == 1)//biss mode reserved, regard injectid01 as reserved
            {
                textBox_injectdeid1.Enabled = true;
            }
            else if (choice == 0)
            {
                textBox_injectdeid1.Enabled = false;
            }     
        }
        #endregion

        #region route2
        private void Biss_ChoiceSelect2(object sender, EventArgs e)
        {
            int choice = 0;
            // Route 2 reads its choice from comboBoxEx_choice2's Tag in the same way.
            if (comboBoxEx_choice2.SelectedItem != null)   //biss choice2
                choice = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_choice2.SelectedItem)).Tag;

            if (choice == 1)//biss mode reserved, regard injectid01 as reserved
            {
                textBox_injectdeid2.Enabled = true;
            }
            else if (choice == 0)
            {
                textBox_injectdeid2.Enabled = false;
            }
        }
        #endregion

        #region route3
        private void Biss_ChoiceSelect3(object sender, EventArgs e)
        {
            int choice = 0;
            // Route 3 reads its choice from comboBoxEx_choice3's Tag in the same way.
            if (comboBoxEx_choice3.SelectedItem != null)   //biss choice3
                choice = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_choice3.SelectedItem)).Tag;

            if (choice == 1)//biss mode reserved, regard injectid01 as reserved
            {
                textBox_injectdeid3.Enabled = true;
            }
            else if (choice == 0)
            {
                textBox_injectdeid3.Enabled = false;
            }
        }
        #endregion

        // lo for 4 MHz
        private void SetLO1_Value(object sender, CancelEventArgs e)
        {
            // Example with pl 10 and LO 12: the difference of 2 is under 4, so LO becomes 14,
            // while an LO of 15 is left as is. Setting NumericUpDown.Value above its Maximum
            // throws ArgumentOutOfRangeException, so pl + 4 must fit LO's range.
            if ((numericUpDown_LO1.Value - numericUpDown_pl1.Value) < 4)
                numericUpDown_LO1.Value = numericUpDown_pl1.Value + 4;   
        }

        /// <summary>
        /// This applies the same rule as the LO handler, so the rule holds whichever of the pair is
        /// validated. LO is always the value that moves; pl is never changed.
        /// </summary>
        private void SetPl1_Value(object sender, CancelEventArgs e)
        {
            if ((numericUpDown_LO1.Value - numericUpDown_pl1.Value) < 4)
                numericUpDown_LO1.Value = numericUpDown_pl1.Value + 4;  
        }
       
        private void SetLO2_Value(object sender, CancelEventArgs e)
        {
            // Route 2 keeps numericUpDown_LO2 at least 4 above numericUpDown_pl2.
            if ((numericUpDown_LO2.Value - numericUpDown_pl2.Value) < 4)
                numericUpDown_LO2.Value = numericUpDown_pl2.Value + 4;   
        }

        private void SetPl2_Value(object sender, CancelEventArgs e)
        {
            if ((numericUpDown_LO2.Value - numericUpDown_pl2.Value) < 4)
                numericUpDown_LO2.Value = numericUpDown_pl2.Value + 4;  
        }

        private void SetLO3_Value(object sender, CancelEventArgs e)
        {
            // Route 3 keeps numericUpDown_LO3 at least 4 above numericUpDown_pl3.
            if ((numericUpDown_LO3.Value - numericUpDown_pl3.Value) < 4)
                numericUpDown_LO3.Value = numericUpDown_pl3.Value + 4;   
        }

        private void SetPl3_Value(object sender, CancelEventArgs e)
        {
            if ((numericUpDown_LO3.Value - numericUpDown_pl3.Value) < 4)
                numericUpDown_LO3.Value = numericUpDown_pl3.Value + 4;  
        }
    }
    #region Class MyEventArgs
    public class MyEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the caller's array reference, not a copy, so later changes to that array are
        /// visible to handlers. A null message is stored as null.
        /// </summary>
        public byte[] msg;
        public MyEventArgs(byte[] message)
        {
            try
            {
                msg = message;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }

    #endregion
}
