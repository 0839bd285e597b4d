/*
 * Fills the program lists of three decoder channels from a parsed transport stream and records the
 * chosen program's PIDs and stream types. The Dec*_inputslect handlers read
 * comboBox_video_source_N and pick ts1, ts2 or tsL. They pass it through Refresh_Program to
 * UpdateSingSlect, which rebuilds that channel's name list; when RxBuf holds a saved program
 * index, it selects that program and calls UpdateProgInfo. The TS*_Get_ProgramInfo handlers
 * resolve the same source through SourceTS and call UpdateProgInfo, which stores results in the
 * enc* fields. The pixel handlers keep each channel's decoder and encoder resolution lists on the
 * same tag.
 */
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
        /// Rebuilds channel encId's program list from ts. Each item is tagged with its position in
        /// ts.plist, so the tag equals the program index. The PID labels are reset to asterisks
        /// until a program is resolved. Only encId 0, 1 and 2 are handled; any other value changes
        /// nothing.
        /// </summary>
        private void UpdateSingSlect(byte encId, ClsParseTS ts)
        {
            if (encId == 0)
            {
                // Selection and text are cleared before the items, so nothing from the previous
                // source stays shown.
                this.comboBoxEx_name_1.SelectedIndex = -1;
                this.comboBoxEx_name_1.Text = null;
                this.comboBoxEx_name_1.Items.Clear();
                this.labelX_vpid_1.Text = "******";
                this.labelX_apid_1.Text = "******";

                for (int TmpI = 0; TmpI < ts.plist.number; TmpI++)
                {
                    ComboItem tmpcbi = new ComboItem();
                    tmpcbi.Text = ts.plist.program[TmpI].name;
                    tmpcbi.Tag = TmpI;
                    this.comboBoxEx_name_1.Items.Add(tmpcbi);
                }
                // A nonzero RxBuf[18] is taken as the program index to select. Zero goes to the
                // else branch, which selects the first item without calling UpdateProgInfo here.
                if (this.RxBuf[18] != 0)
                {
                    if (this.comboBoxEx_name_1.Items.Count > 0)
                    {
                        // An index past the list falls back to item 0; otherwise it goes to
                        // SetCmbIndexByTag as the tag to match. E.g. with 5 programs, a value of 7
                        // selects item 0, while 3 is looked up as tag 3.
                        if (this.RxBuf[18] >= ts.plist.number)
                            this.comboBoxEx_name_1.SelectedIndex = 0;
                        else
                            SetCmbIndexByTag(ref comboBoxEx_name_1, this.RxBuf[18], 0);
                        // Because tags equal positions, the selected index is also the program
                        // index and can go straight to UpdateProgInfo.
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
                // Channel 2 reads its saved index from RxBuf[48] and otherwise follows the same
                // steps as channel 1.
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
                // Channel 3 reads its saved index from RxBuf[78].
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
        /// <summary>
        /// Single entry point for list rebuilding; it forwards to UpdateSingSlect.
        /// </summary>
        private void Refresh_Program(byte encId, ClsParseTS ts)
        {
            UpdateSingSlect(encId,ts);
        }
        /// <summary>
        /// Takes program progIndex of ts for decoder channel encId (0..2): its PCR PID, the PID and
        /// stream type of its first video and first audio stream (0x1FFF and 0 when there is none),
        /// and shows the two PIDs. Private data (0x06) counts as AC-3 or DRA audio when it carries
        /// their descriptor. An index outside the program list changes nothing.
        /// </summary>
        private void UpdateProgInfo(int encId, int progIndex, ClsParseTS ts)
        {
            // A null stream, or an index of -1 when nothing is selected, returns before any field
            // or label is touched, so the previous values stay.
            if (ts == null || progIndex < 0 || progIndex >= ts.plist.number)
                return;
            ClsParseTS.PROG prog = ts.plist.program[progIndex];
            int vpid = 0x1FFF, apid = 0x1FFF;
            byte vtype = 0, atype = 0;
            // Both bounds are checked, so the loop never reads past the stream array even when
            // stream_num is larger than it.
            for (int i = 0; i < prog.stream_num && i < prog.stream.Length; i++)
            {
                byte type = prog.stream[i].type;
                // For private data, the descriptors are checked in order and the last matching tag
                // wins. With no match the type stays 0x06, which the switch ignores.
                if (type == (byte)STREAM_TYPE.USER_DEFINE_STREAM)
                {
                    foreach (ClsParseTS.DESCRIPTOR d in prog.stream[i].descriptor)
                    {
                        if (d.tag == DESCRIBE_AC3_TAG || d.tag == DESCRIBE_EAC3_TAG)
                            type = (byte)STREAM_TYPE.AUDIO_AC3;
                        else if (d.tag == DESCRIBE_DRA_TAG)
                            type = (byte)STREAM_TYPE.AUDIO_DRA;
                    }
                }
                // Only the first video and the first audio stream count, because vtype and atype
                // stay 0 until set. E.g. H.264 at PID 256, AAC at 257 and AC-3 at 258 give vpid
                // 256 and apid 257. Types not listed have no case and are skipped.
                switch ((STREAM_TYPE)type)
                {
                    case STREAM_TYPE.VIDEO_MPEG1:
                    case STREAM_TYPE.VIDEO_MPEG2:
                    case STREAM_TYPE.VIDEO_MPEG4:
                    case STREAM_TYPE.VIDEO_H264:
                    case STREAM_TYPE.VIDEO_AVS:
                    case STREAM_TYPE.VIDEO_AVSPLUS:
                    case STREAM_TYPE.VIDEO_VC1:
                        if (vtype == 0) { vpid = prog.stream[i].pid; vtype = type; }
                        break;
                    case STREAM_TYPE.AUDIO_MPEG1:
                    case STREAM_TYPE.AUDIO_MPEG2:
                    case STREAM_TYPE.AUDIO_MPEG4:
                    case STREAM_TYPE.AUDIO_AAC:
                    case STREAM_TYPE.AUDIO_AC3:
                    case STREAM_TYPE.AUDIO_DRA:
                        if (atype == 0) { apid = prog.stream[i].pid; atype = type; }
                        break;
                }
            }
            // The labels show PIDs in decimal, so the 0x1FFF default appears as 8191.
            if (encId == 0)
            {
                enc1VPID = vpid; enc1APID = apid; enc1PCRPID = prog.pcr_pid; enc1VType = vtype; enc1AType = atype;
                this.labelX_vpid_1.Text = vpid.ToString();
                this.labelX_apid_1.Text = apid.ToString();
            }
            else if (encId == 1)
            {
                enc2VPID = vpid; enc2APID = apid; enc2PCRPID = prog.pcr_pid; enc2VType = vtype; enc2AType = atype;
                this.labelX_vpid_2.Text = vpid.ToString();
                this.labelX_apid_2.Text = apid.ToString();
            }
            else if (encId == 2)
            {
                enc3VPID = vpid; enc3APID = apid; enc3PCRPID = prog.pcr_pid; enc3VType = vtype; enc3AType = atype;
                this.labelX_vpid_3.Text = vpid.ToString();
                this.labelX_apid_3.Text = apid.ToString();
            }
        }
        /// <summary>
        /// A program picked in a channel's name list: source index 0, 1 and 2 choose ts1, ts2 and
        /// tsL, as in Dec1_inputslect.
        /// </summary>
        private void TS1_Get_ProgramInfo(object sender, EventArgs e)
        {
            UpdateProgInfo(0, this.comboBoxEx_name_1.SelectedIndex, SourceTS(this.comboBox_video_source_1.SelectedIndex));
        }
        private void TS2_Get_ProgramInfo(object sender, EventArgs e)
        {
            UpdateProgInfo(1, this.comboBoxEx_name_2.SelectedIndex, SourceTS(this.comboBox_video_source_2.SelectedIndex));
        }
        private void TS3_Get_ProgramInfo(object sender, EventArgs e)
        {
            UpdateProgInfo(2, this.comboBoxEx_name_3.SelectedIndex, SourceTS(this.comboBox_video_source_3.SelectedIndex));
        }
        /// <summary>
        /// Maps source index 0, 1 and 2 to ts1, ts2 and tsL. Any other index, including -1, gives
        /// null, which UpdateProgInfo ignores.
        /// </summary>
        private ClsParseTS SourceTS(int sourceIndex)
        {
            return sourceIndex == 0 ? this.ts1 : sourceIndex == 1 ? this.ts2 : sourceIndex == 2 ? this.tsL : null;
        }
        /// <summary>
        /// With no source selected, or an index above 2, nothing happens and the program list keeps
        /// its old contents.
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
        /// Applies the picked item's tag to its own box and then to comboBoxEx_videopixel1, so both
        /// lists show the same tag. Each item's Tag must hold a boxed int, or the cast throws.
        /// </summary>
        private void Dec_SlectPixel_1(object sender, EventArgs e)
        {
            if (this.comboBoxEx_pixel1.SelectedItem != null )
            {
                int index = (int)((ComboItem)comboBoxEx_pixel1.SelectedItem).Tag;
                SetCmbIndexByTag(ref comboBoxEx_pixel1, index, 0);
                SetCmbIndexByTag(ref comboBoxEx_videopixel1, index, 0);
            }
        }
        /// <summary>
        /// Mirror of Dec_SlectPixel_1 for a pick in channel 1's encoder box, which copies the tag
        /// to comboBoxEx_pixel1.
        /// </summary>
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
        /// Channel 2 version of the same tag sync, from the decoder box to the encoder box.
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
        /// <summary>
        /// Channel 2, from the encoder box to the decoder box.
        /// </summary>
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
        /// Channel 3 version of the same tag sync, from the decoder box to the encoder box.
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
        /// <summary>
        /// Channel 3, from the encoder box to the decoder box.
        /// </summary>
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
