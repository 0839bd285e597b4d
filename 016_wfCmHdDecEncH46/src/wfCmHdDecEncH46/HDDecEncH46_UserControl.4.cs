using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.Windows.Forms;
using TS.Parse;
namespace wfCmHdDecEncH46
{
    public partial class HDDecEncH46_UserControl : UserControl
    {
        static int length = 95;

        /// <summary>
        /// Rebuilds the program list of one decoder channel (encId 0..2) from the parsed stream and
        /// restores the saved selection. Any other encId changes nothing.
        /// </summary>
        private void UpdateSingSlect(byte encId, ClsParseTS ts)
        {
            if (encId == 0)
            {
                // Clear the selection and text before the items, so the old program name does not
                // stay in the box while the list is rebuilt.
                this.comboBoxEx_name_1.SelectedIndex = -1;
                this.comboBoxEx_name_1.Text = null;
                this.comboBoxEx_name_1.Items.Clear();
                // The PID labels show placeholders until UpdateProgInfo fills them for the
                // restored program.
                this.labelX_vpid_1.Text = "******";
                this.labelX_apid_1.Text = "******";

                for (int TmpI = 0; TmpI < ts.plist.number; TmpI++)
                {
                    ComboItem tmpcbi = new ComboItem();
                    tmpcbi.Text = ts.plist.program[TmpI].name;
                    // Tag holds the program's position in ts.plist, so a selection can be mapped
                    // back to its program after items are reordered or looked up by tag.
                    tmpcbi.Tag = TmpI;
                    this.comboBoxEx_name_1.Items.Add(tmpcbi);
                }
                // RxBuf[18] holds the saved program index for channel 1. Zero takes the else
                // branch, which selects the first item without calling UpdateProgInfo.
                if (this.RxBuf[18] != 0)
                {
                    if (this.comboBoxEx_name_1.Items.Count > 0)
                    {
                        // A saved index past the programs now found falls back to the first item
                        // instead of pointing at a missing program.
                        if (this.RxBuf[18] >= ts.plist.number)
                            this.comboBoxEx_name_1.SelectedIndex = 0;
                        else
                            SetCmbIndexByTag(ref comboBoxEx_name_1, this.RxBuf[18], 0);
                        // Runs with whatever SelectedIndex ended up as, which can be -1 if
                        // SetCmbIndexByTag found no matching tag.
                        UpdateProgInfo(0, this.comboBoxEx_name_1.SelectedIndex, ts);
                    }
                }
                else
                {
                    if (this.comboBoxEx_name_1.Items.Count > 0)
                        this.comboBoxEx_name_1.SelectedIndex = 0;
                }
            }
            else if (encId == 1)
            {
                this.comboBoxEx_name_2.SelectedIndex = -1;
                this.comboBoxEx_name_2.Text = null;
                this.comboBoxEx_name_2.Items.Clear();
                this.labelX_vpid_2.Text = "******";
                this.labelX_apid_2.Text = "******";

                for (int TmpI = 0; TmpI < ts.plist.number; TmpI++)
                {
                    ComboItem tmpcbi = new ComboItem();
                    tmpcbi.Text = ts.plist.program[TmpI].name;
                    tmpcbi.Tag = TmpI;
                    this.comboBoxEx_name_2.Items.Add(tmpcbi);
                }
                // Same steps as channel 1, with the saved index for channel 2 at RxBuf[48].
                if (this.RxBuf[48] != 0)
                {
                    if (this.comboBoxEx_name_2.Items.Count > 0)
                    {
                        if (this.RxBuf[48] >= ts.plist.number)
                            this.comboBoxEx_name_2.SelectedIndex = 0;
                        else
                            SetCmbIndexByTag(ref comboBoxEx_name_2, this.RxBuf[48], 0);
                        UpdateProgInfo(1, this.comboBoxEx_name_2.SelectedIndex, ts);
                    }
                }
                else
                {
                    if (this.comboBoxEx_name_2.Items.Count > 0)
                        this.comboBoxEx_name_2.SelectedIndex = 0;
                }
            }
            else if (encId == 2)
            {
                this.comboBoxEx_name_3.SelectedIndex = -1;
                this.comboBoxEx_name_3.Text = null;
                this.comboBoxEx_name_3.Items.Clear();
                this.labelX_vpid_3.Text = "******";
                this.labelX_apid_3.Text = "******";

                for (int TmpI = 0; TmpI < ts.plist.number; TmpI++)
                {
                    ComboItem tmpcbi = new ComboItem();
                    tmpcbi.Text = ts.plist.program[TmpI].name;
                    tmpcbi.Tag = TmpI;
                    this.comboBoxEx_name_3.Items.Add(tmpcbi);
                }
                // Same steps as channel 1, with the saved index for channel 3 at RxBuf[78].
                if (this.RxBuf[78] != 0)
                {
                    if (this.comboBoxEx_name_3.Items.Count > 0)
                    {
                        if (this.RxBuf[78] >= ts.plist.number)
                            this.comboBoxEx_name_3.SelectedIndex = 0;
                        else
                            SetCmbIndexByTag(ref comboBoxEx_name_3, this.RxBuf[78], 0);
                        UpdateProgInfo(2, this.comboBoxEx_name_3.SelectedIndex, ts);
                    }
                }
                else
                {
                    if (this.comboBoxEx_name_3.Items.Count > 0)
                        this.comboBoxEx_name_3.SelectedIndex = 0;
                }
            }
        }
        private void Refresh_Program(byte encId, ClsParseTS ts)
        {
            UpdateSingSlect(encId,ts);
        }
        /// <summary>
        /// Source index 0, 1 and 2 choose ts1, ts2 and tsL. Any other index leaves the program list
        /// as it is.
        /// </summary>
        private void Dec1_inputslect(object sender, EventArgs e)
        {
            if (this.comboBox_video_source_1.SelectedIndex == 0)
            {
                Refresh_Program(0, this.ts1);
            }
            else if (this.comboBox_video_source_1.SelectedIndex == 1)
            {
                Refresh_Program(0, this.ts2);
            }
            else if (this.comboBox_video_source_1.SelectedIndex == 2)
            {
                Refresh_Program(0, this.tsL);
            }
        }
        private void Dec2_inputslect(object sender, EventArgs e)
        {
            if (this.comboBox_video_source_2.SelectedIndex == 0)
            {
                Refresh_Program(1, this.ts1);
            }
            else if (this.comboBox_video_source_2.SelectedIndex == 1)
            {
                Refresh_Program(1, this.ts2);
            }
            else if (this.comboBox_video_source_2.SelectedIndex == 2)
            {
                Refresh_Program(1, this.tsL);
            }
        }
        private void Dec3_inputslect(object sender, EventArgs e)
        {
            if (this.comboBox_video_source_3.SelectedIndex == 0)
            {
                Refresh_Program(2, this.ts1);
            }
            else if (this.comboBox_video_source_3.SelectedIndex == 1)
            {
                Refresh_Program(2, this.ts2);
            }
            else if (this.comboBox_video_source_3.SelectedIndex == 2)
            {
                Refresh_Program(2, this.tsL);
            }
        }
        /// <summary>
        /// Keeps the decoder and encoder resolution boxes of channel 1 on the same Tag. The encoder
        /// handler mirrors this, so each change also triggers the other box's handler once. That
        /// second call finds the tag already set.
        /// </summary>
        private void Dec_SlectPixel_1(object sender, EventArgs e)
        {
            if (this.comboBoxEx_pixel1.SelectedItem != null )
            {
                // The cast assumes every item is a ComboItem whose Tag is a boxed int. Any other
                // Tag throws here.
                int index = (int)((ComboItem)comboBoxEx_pixel1.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_pixel1, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_videopixel1, index, 0);
            }
        }
        private void Enc_SlectPixel(object sender, EventArgs e)
        {
            if (this.comboBoxEx_videopixel1.SelectedItem != null )
            {
                int index = (int)((ComboItem)comboBoxEx_videopixel1.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_videopixel1, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_pixel1, index, 0);
            }
        }

        /// <summary>
        /// Same two-way link for channel 2.
        /// </summary>
        private void Dec_SlectPixel_2(object sender, EventArgs e)
        {
            if (this.comboBoxEx_pixel2.SelectedItem != null)
            {
                int index = (int)((ComboItem)comboBoxEx_pixel2.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_pixel2, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_videopixel2, index, 0);
            }
        }
        private void Enc_SlectPixel_2(object sender, EventArgs e)
        {
            if (this.comboBoxEx_videopixel2.SelectedItem != null)
            {
                int index = (int)((ComboItem)comboBoxEx_videopixel2.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_videopixel2, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_pixel2, index, 0);
            }
        }

        /// <summary>
        /// Same two-way link for channel 3.
        /// </summary>
        private void Dec_SlectPixel_3(object sender, EventArgs e)
        {
            if (this.comboBoxEx_pixel3.SelectedItem != null)
            {
                int index = (int)((ComboItem)comboBoxEx_pixel3.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_pixel3, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_videopixel3, index, 0);
            }
        }
        private void Enc_SlectPixel_3(object sender, EventArgs e)
        {
            if (this.comboBoxEx_videopixel3.SelectedItem != null)
            {
                int index = (int)((ComboItem)comboBoxEx_videopixel3.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_videopixel3, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_pixel3, index, 0);
            }
        }
    }
}
