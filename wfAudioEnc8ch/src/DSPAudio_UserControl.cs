/*
 * Shows and edits an eight-channel audio parameter frame held as a 25-byte buffer. Setting
 * iniFiless loads captions and option lists (display text paired with an integer tag) from the
 * FormAudio8ch section of an INI file. Setting Enc8ch_buf stores a copy of the incoming bytes and
 * pushes them into the controls through Initialize_ENC8CH, which enables controls from a bit mask
 * and selects options by matching tags through SetCmbIndexByTag. Reading Enc8ch_buf runs
 * RelocateParameters, which starts from that stored copy and overwrites bytes 5 to 24 from the
 * controls. iniFiless must be set before Enc8ch_buf, because tag lookup only finds options already
 * loaded and the encode-code list is rebuilt from the same file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarviRix;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace wfAudioEnc8ch
{
    public partial class DSPAudio_UserControl : UserControl
    {

        /// <summary>
        /// Fixed frame size: indices 0 to 24, where bytes 5 to 24 map to controls and bytes 0 to 4
        /// are header and flag bytes passed through; RxBuf and TxBuf start at this length, all
        /// zero.
        /// </summary>
        private static int Rxlength = 25;


        private string myInifile = null;
        /// <summary>
        /// Audio-enable state, taken from byte 5 on receive and from the check box on send while
        /// the check box is enabled; otherwise the received value is carried through to the
        /// outgoing frame.
        /// </summary>
        private bool Enabled_Audio1 = false;

        /// <summary>
        /// Copy of the last buffer given to Enc8ch_buf; RelocateParameters uses it as the base so
        /// bytes no control owns go back unchanged.
        /// </summary>
        private byte[] RxBuf = new byte[Rxlength];

        /// <summary>
        /// Holds the buffer last built by the Enc8ch_buf getter.
        /// </summary>
        private byte[] TxBuf = new byte[Rxlength];
        

        private string _ipAddress;

        public string m_IpAddress
        {
            get { return _ipAddress; }
            // A null assignment is ignored, so the previous address stays.
            set { if (value != null) _ipAddress = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public DSPAudio_UserControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 配置文件属性
        /// </summary>
        [DisplayName("iniFiless")]
        [Category("Data")]
        [Browsable(true)]
        public string iniFiless
        {
            get { return myInifile; }
            set 
            {
                // The path is stored before the null check, so assigning null clears it and later
                // calls to Initialize_ENC8CH return early before applying any values.
                myInifile = value;

                if (value == null)
                {
                    return;
                }

                // Every lookup below reads the FormAudio8ch section; each key names one caption or
                // one option list.
                DRAMEVAN_ClsIni _ini = new DRAMEVAN_ClsIni(value);
                groupBox1.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title");
                groupBox_global.Text = _ini.GetString("FormAudio8ch", "Audio8ch.titleGlobal");
                label_encdode1.Text = _ini.GetString("FormAudio8ch", "Audio8ch.enccode");
                checkBox_audioEnabled1.Text = _ini.GetString("FormAudio8ch", "Audio8ch.audio_enabled");

                label_sample11.Text = _ini.GetString("FormAudio8ch", "Audio8ch.samplel");
                label1_SoundMode.Text = _ini.GetString("FormAudio8ch", "Audio8ch.soundmode");


                groupBox_audio1.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title1");
                groupBox_audio2.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title2");
                groupBox_audio3.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title3");
                groupBox_audio4.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title4");
                groupBox_audio5.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title5");
                groupBox_audio6.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title6");
                groupBox_audio7.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title7");
                groupBox_audio8.Text = _ini.GetString("FormAudio8ch", "Audio8ch.title8");

                // One caption string from the file is shared by all eight volume labels, and the
                // next line does the same for the eight rate labels.
                label_Volume_Adjust1.Text = label_Volume_Adjust2.Text = label_Volume_Adjust3.Text = label_Volume_Adjust4.Text = label_Volume_Adjust5.Text =label_Volume_Adjust6.Text =label_Volume_Adjust7.Text=label_Volume_Adjust8.Text = _ini.GetString("FormAudio8ch", "Audio8ch.VolumeAdjust");

                label_audioRate1.Text = label_audioRate2.Text = label_audioRate3.Text = label_audioRate4.Text = label_audioRate5.Text = label_audioRate6.Text = label_audioRate7.Text = label_audioRate8.Text = _ini.GetString("FormAudio8ch", "Audio8ch.audioRate");

                string[] opts;
                int[] vals;

                opts = _ini.GetStringArray("FormAudio8ch", "Audio8ch.sample.opt");
                vals = _ini.GetIntArray("FormAudio8ch", "Audio8ch.sample.val");
                // Texts and values are paired by position and the loop stops at the shorter array,
                // so 3 texts with 2 values add only the first 2 items. Items are appended to
                // whatever the list already holds.
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem li = new ComboItem();
                    li.Text = opts[i];
                    li.Tag = vals[i];
                    comboBoxEx_sample1.Items.Add(li);
                }

                opts = _ini.GetStringArray("FormAudio8ch", "Audio8ch.soundmode.opt");
                vals = _ini.GetIntArray("FormAudio8ch", "Audio8ch.soundmode.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem li = new ComboItem();
                    li.Text = opts[i];
                    li.Tag = vals[i];
                    comboBoxEx1_SoundMode.Items.Add(li);
                }

                opts = _ini.GetStringArray("FormAudio8ch", "Audio8ch.audiorate.opt");
                vals = _ini.GetIntArray("FormAudio8ch", "Audio8ch.audiorate.val");
                // The same ComboItem instance goes into all eight rate lists, so every channel
                // offers identical options with identical tags.
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem li = new ComboItem();
                    li.Text = opts[i];
                    li.Tag = vals[i];
                    comboBoxEx_audioRate1.Items.Add(li);
                    comboBoxEx_audioRate2.Items.Add(li);
                    comboBoxEx_audioRate3.Items.Add(li);
                    comboBoxEx_audioRate4.Items.Add(li);
                    comboBoxEx_audioRate5.Items.Add(li);
                    comboBoxEx_audioRate6.Items.Add(li);
                    comboBoxEx_audioRate7.Items.Add(li);
                    comboBoxEx_audioRate8.Items.Add(li);
                }
            }
        }


        /// <summary>
        /// 根据参数隐藏不相关的控件
        /// </summary>
        private void Hide_widget()
        {
            //隐藏分组
            groupBox_audio2.Hide();
            groupBox_audio3.Hide();
            groupBox_audio4.Hide();
            groupBox_audio6.Hide();
            groupBox_audio7.Hide();
            groupBox_audio8.Hide();
            //隐藏标签
            label_audioRate2.Hide();
            // Child controls are hidden as well as their groups; a child hidden this way keeps its
            // own Visible flag false even if its group is shown again. Only channel groups 1 and 5
            // stay visible.
            label_audioRate3.Hide();
            label_audioRate4.Hide();
            label_audioRate6.Hide();
            label_audioRate7.Hide();
            label_audioRate8.Hide();
            //隐藏编辑框
            comboBoxEx_audioRate2.Hide();
            comboBoxEx_audioRate3.Hide();
            comboBoxEx_audioRate4.Hide();
            comboBoxEx_audioRate6.Hide();
            comboBoxEx_audioRate7.Hide();
            comboBoxEx_audioRate8.Hide();
            //隐藏标签
            label_Volume_Adjust2.Hide();
            label_Volume_Adjust3.Hide();
            label_Volume_Adjust4.Hide();
            label_Volume_Adjust6.Hide();
            label_Volume_Adjust7.Hide();
            label_Volume_Adjust8.Hide();
            //隐藏编辑框
            numericUpDown_Volume_Adjust2.Hide();
            numericUpDown_Volume_Adjust3.Hide();
            numericUpDown_Volume_Adjust4.Hide();
            numericUpDown_Volume_Adjust6.Hide();
            numericUpDown_Volume_Adjust7.Hide();
            numericUpDown_Volume_Adjust8.Hide();
        }

        /// <summary>
        /// 初始化ENC8CH流程： 从主程序拿到参数buf在界面上对控件显示
        /// </summary>
        private void Initialize_ENC8CH(byte[] RxMsgBuf)
        {
            // Byte layout read here: byte 1 is a bit mask enabling control groups, bit 0 of byte 4
            // picks the encode-code list, byte 5 is the audio-enable flag, bytes 6 to 8 are the
            // global tags, then channel n (1 to 8) uses byte 7+2n for its rate tag and 8+2n for
            // its volume. The buffer must hold at least 25 bytes.
            DRAMEVAN_ClsIni myDspAudioIni;

            // Example: byte 1 = 0x0B (binary 01011) enables encode code, sample and all eight rate
            // lists, while sound mode and all eight volume spinners are disabled.
            if ((RxMsgBuf[1] & 0x01) == 0x01)
                comboBoxEx_enccode1.Enabled = true;
            else
                comboBoxEx_enccode1.Enabled = false;


            // The shift binds tighter than the AND, so this tests bit 1; the following checks test
            // bits 2, 3 and 4 the same way.
            if ((RxMsgBuf[1] >> 1 & 0x01) == 0x01)
                comboBoxEx_sample1.Enabled = true;
            else
                comboBoxEx_sample1.Enabled = false;

            if ((RxMsgBuf[1] >> 2 & 0x01) == 0x01)
                comboBoxEx1_SoundMode.Enabled = true;
            else
                comboBoxEx1_SoundMode.Enabled = false;


             //音频码率
            if ((RxMsgBuf[1] >> 3 & 0x01) == 0x01)
            {
                comboBoxEx_audioRate1.Enabled = true;
                comboBoxEx_audioRate2.Enabled = true;
                comboBoxEx_audioRate3.Enabled = true;
                comboBoxEx_audioRate4.Enabled = true;
                comboBoxEx_audioRate5.Enabled = true;
                comboBoxEx_audioRate6.Enabled = true;
                comboBoxEx_audioRate7.Enabled = true;
                comboBoxEx_audioRate8.Enabled = true;
            }
            else
            {
                comboBoxEx_audioRate1.Enabled = false;
                comboBoxEx_audioRate2.Enabled = false;
                comboBoxEx_audioRate3.Enabled = false;
                comboBoxEx_audioRate4.Enabled = false;
                comboBoxEx_audioRate5.Enabled = false;
                comboBoxEx_audioRate6.Enabled = false;
                comboBoxEx_audioRate7.Enabled = false;
                comboBoxEx_audioRate8.Enabled = false;
            }

            //音量
            if ((RxMsgBuf[1] >> 4 & 0x01) == 0x01)
            {
                numericUpDown_Volume_Adjust1.Enabled = true;
                numericUpDown_Volume_Adjust2.Enabled = true;
                numericUpDown_Volume_Adjust3.Enabled = true;
                numericUpDown_Volume_Adjust4.Enabled = true;
                numericUpDown_Volume_Adjust5.Enabled = true;
                numericUpDown_Volume_Adjust6.Enabled = true;
                numericUpDown_Volume_Adjust7.Enabled = true;
                numericUpDown_Volume_Adjust8.Enabled = true;
            }
            else
            {
                numericUpDown_Volume_Adjust1.Enabled = false;
                numericUpDown_Volume_Adjust2.Enabled = false;
                numericUpDown_Volume_Adjust3.Enabled = false;
                numericUpDown_Volume_Adjust4.Enabled = false;
                numericUpDown_Volume_Adjust5.Enabled = false;
                numericUpDown_Volume_Adjust6.Enabled = false; 
                numericUpDown_Volume_Adjust7.Enabled = false;
                numericUpDown_Volume_Adjust8.Enabled = false;
            }



            // The encode-code list is cleared and rebuilt on every receive, so it matches byte 4
            // instead of accumulating like the lists filled by iniFiless.
            comboBoxEx_enccode1.Items.Clear();
            // Bit 0 of byte 4 clear selects the DRA option keys and hides every channel except 1
            // and 5; set selects the SD option keys.
            if ((RxMsgBuf[4] & 0x01) == 0x00)/*DRA 源码 */
            {
                // Without an INI path the method stops here: the enable states from byte 1 are
                // applied, but the encode-code list stays empty and nothing from bytes 5 to 24
                // reaches the controls.
                if (myInifile == null)
                {
                    return;
                }

                myDspAudioIni = new DRAMEVAN_ClsIni (myInifile);

                string[] opts;
                int[] vals;

                opts = myDspAudioIni.GetStringArray("FormAudio8ch", "Audio8ch.enccode.optDRA");
                vals = myDspAudioIni.GetIntArray("FormAudio8ch", "Audio8ch.enccode.valDRA");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem li = new ComboItem();
                    li.Text = opts[i];
                    li.Tag = vals[i];

                    comboBoxEx_enccode1.Items.Add(li);
                }

                /*DRA设置enccode=8ch情况没有下拉选项，只有第一个选项和---choice--,要隐藏不相关控件*/
                Hide_widget();
                

            }
            else
            {
                if (myInifile == null)
                {
                    return;
                }

                myDspAudioIni = new DRAMEVAN_ClsIni(myInifile);

                string[] opts;
                int[] vals;

                opts = myDspAudioIni.GetStringArray("FormAudio8ch", "Audio8ch.enccode.optSD");
                vals = myDspAudioIni.GetIntArray("FormAudio8ch", "Audio8ch.enccode.valSD");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem li = new ComboItem();
                    li.Text = opts[i];
                    li.Tag = vals[i];

                    comboBoxEx_enccode1.Items.Add(li);
                }

                /*SD设置enccode=8ch情况有下拉选项，第一个选项“--choice--”和8ch选项*/


            }

            Int16 m_value_s;

            if (RxMsgBuf[5] == 0x00)
                Enabled_Audio1 = false;
            else
                Enabled_Audio1 = true;

            // No bit of byte 1 governs the check box, so unless something else disables it, byte 5
            // decides its state: 0 unchecks, any other value checks.
            if (checkBox_audioEnabled1.Enabled)
                checkBox_audioEnabled1.Checked = Enabled_Audio1;

            // Selection is by tag, not position: byte 6 = 3 selects whichever item carries the
            // value 3. A disabled combo keeps its previous selection.
            if (comboBoxEx_enccode1.Enabled)
               SetCmbIndexByTag(ref comboBoxEx_enccode1, RxMsgBuf[6], 0);
               
            if (comboBoxEx_sample1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_sample1, RxMsgBuf[7], 0);

            if (comboBoxEx1_SoundMode.Enabled)
                SetCmbIndexByTag(ref comboBoxEx1_SoundMode, RxMsgBuf[8], 0);

            if (comboBoxEx_audioRate1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate1, RxMsgBuf[9], 0);
            // Each volume byte is clamped into the spinner range before assignment, because
            // setting Value outside Minimum to Maximum throws; with the designer's Maximum of 24,
            // a received 30 shows as 24.
            m_value_s = RxMsgBuf[10];
            if (numericUpDown_Volume_Adjust1.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust1.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust1.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust1.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust1.Maximum;
                numericUpDown_Volume_Adjust1.Value = m_value_s;
            }

            if (comboBoxEx_audioRate2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate2, RxMsgBuf[11], 0);
            m_value_s = RxMsgBuf[12];
            if (numericUpDown_Volume_Adjust2.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust2.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust2.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust2.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust2.Maximum;
                numericUpDown_Volume_Adjust2.Value = m_value_s;
            }

            if (comboBoxEx_audioRate3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate3, RxMsgBuf[13], 0);
            m_value_s = RxMsgBuf[14];
            if (numericUpDown_Volume_Adjust3.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust3.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust3.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust3.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust3.Maximum;
                numericUpDown_Volume_Adjust3.Value = m_value_s;
            }
            if (comboBoxEx_audioRate4.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate4, RxMsgBuf[15], 0);
            m_value_s = RxMsgBuf[16];
            if (numericUpDown_Volume_Adjust4.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust4.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust4.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust4.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust4.Maximum;
                numericUpDown_Volume_Adjust4.Value = m_value_s;
            }

            if (comboBoxEx_audioRate5.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate5, RxMsgBuf[17], 0);
            m_value_s = RxMsgBuf[18];
            if (numericUpDown_Volume_Adjust5.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust5.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust5.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust5.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust5.Maximum;
                numericUpDown_Volume_Adjust5.Value = m_value_s;
            }

            if (comboBoxEx_audioRate6.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate6, RxMsgBuf[19], 0);
            m_value_s = RxMsgBuf[20];
            if (numericUpDown_Volume_Adjust6.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust6.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust6.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust6.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust6.Maximum;
                numericUpDown_Volume_Adjust6.Value = m_value_s;
            }

            if (comboBoxEx_audioRate7.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate7, RxMsgBuf[21], 0);
            m_value_s = RxMsgBuf[22];
            if (numericUpDown_Volume_Adjust7.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust7.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust7.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust7.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust7.Maximum;
                numericUpDown_Volume_Adjust7.Value = m_value_s;
            }
            if (comboBoxEx_audioRate8.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate8, RxMsgBuf[23], 0);
            m_value_s = RxMsgBuf[24];
            if(numericUpDown_Volume_Adjust8.Enabled)
            {
                if (m_value_s < numericUpDown_Volume_Adjust8.Minimum) m_value_s = (short)numericUpDown_Volume_Adjust8.Minimum;
                if (m_value_s > numericUpDown_Volume_Adjust8.Maximum) m_value_s = (short)numericUpDown_Volume_Adjust8.Maximum;
                numericUpDown_Volume_Adjust8.Value = m_value_s;
            }

        }

        /// <summary>
        /// 查找index的SetCmbIndexByTag函数
        /// </summary>
        private int SetCmbIndexByTag(ref ComboBoxEx cmb, int my_tag, int defaultIdx)
        {
            // Returns the index it selected, or -1; callers here ignore the result.
            int idx = -1;

            // Linear search for the first item whose Tag unboxes to my_tag, so duplicate tags
            // resolve to the earliest item. The cast requires each Tag to be a boxed int, which
            // every item added in this class carries.
            for (int i = 0; i < cmb.Items.Count; i++)
                if ((int)((ComboItem)cmb.Items[i]).Tag == my_tag)
                {
                    idx = i;
                    cmb.SelectedIndex = i;
                    break;
                }
            // The fallback index must be above 0 and below Count, so callers passing 0, as every
            // caller here does, go straight to the no-match branch.
            if (idx < 0 && defaultIdx > 0 && defaultIdx < cmb.Items.Count)
            {
                idx = defaultIdx;
                cmb.SelectedIndex = defaultIdx;
            }
            else
                if (idx < 0)
                {
                    // With no match the combo shows nothing and is disabled; RelocateParameters
                    // then sends 0 for its byte, and the combo stays disabled until the next
                    // receive re-applies the mask from byte 1.
                    cmb.SelectedItem = null;
                    cmb.Enabled = false;
                }
            return idx;
        }

        /// <summary>
        /// 重定义参数函数
        /// </summary>
        private byte[] RelocateParameters(byte[] RxMsgBuf)
        {
             // Builds the outgoing frame from RxMsgBuf plus the current control state without
             // modifying RxMsgBuf; bytes 0 to 4 pass through as received.
             Int16 m_value_s;
              int idx = 0;

            //对m_value赋初值，m_val = Rxbuf传入值
            byte[] m_val = new byte[RxBuf.Length];
            // Copies RxBuf.Length bytes, so RxMsgBuf must be at least that long; the getter passes
            // RxBuf itself.
            for (int i = 0; i < RxBuf.Length; i++)
            {
                m_val[i] = RxMsgBuf[i];
            }
               
            //audioEnable
            if (checkBox_audioEnabled1.Enabled)
                Enabled_Audio1 = checkBox_audioEnabled1.Checked;
            // Byte 5 is normalised to 0x00 or 0x01, whatever nonzero value was received.
            if (Enabled_Audio1 == false)
                m_val[5] = 0x00;
            else
                m_val[5] = 0x01;

            //enccode
            if (comboBoxEx_enccode1.Enabled && comboBoxEx_enccode1.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_enccode1.SelectedItem).Tag;
            // A disabled combo, or one with no selection, writes 0 rather than the received byte.
            // The byte cast keeps only the low 8 bits, so a tag of 300 would be sent as 44.
            m_val[6] = (byte)idx;

            //sample
            idx = 0;
            // idx is reset before each combo so a skipped combo writes 0 instead of the previous
            // combo's tag.
            if (comboBoxEx_sample1.Enabled && comboBoxEx_sample1.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_sample1.SelectedItem).Tag;
            m_val[7] = (byte)idx;

            //sound mode
            idx = 0;
            if (comboBoxEx1_SoundMode.Enabled && comboBoxEx1_SoundMode.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx1_SoundMode.SelectedItem).Tag;
            m_val[8] = (byte)idx;

            //audio 1
            //audio 码率
            idx = 0;
            if (comboBoxEx_audioRate1.Enabled && comboBoxEx_audioRate1.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate1.SelectedItem).Tag;
            m_val[9] = (byte)idx;
            //音量
            if (numericUpDown_Volume_Adjust1.Enabled)
            {
                // Unlike the combos, a disabled spinner leaves the received volume byte in place.
                // The spinner range 0 to 24 fits in a byte, so the casts keep the value intact.
                m_value_s = (Int16)numericUpDown_Volume_Adjust1.Value;
                m_val[10] = (byte)m_value_s;
            }


            //audio 2
            idx = 0;
            if (comboBoxEx_audioRate2.Enabled && comboBoxEx_audioRate2.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate2.SelectedItem).Tag;
            m_val[11] = (byte)idx;

            if (numericUpDown_Volume_Adjust2.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust2.Value;
                m_val[12] = (byte)m_value_s;
            }

            //audio 3
            idx = 0;
            if (comboBoxEx_audioRate3.Enabled && comboBoxEx_audioRate3.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate3.SelectedItem).Tag;
            m_val[13] = (byte)idx;

            if (numericUpDown_Volume_Adjust3.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust3.Value;
                m_val[14] = (byte)m_value_s;
            }

            //audio 4
            idx = 0;
            if (comboBoxEx_audioRate4.Enabled && comboBoxEx_audioRate4.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate4.SelectedItem).Tag;
            m_val[15] = (byte)idx;

            if (numericUpDown_Volume_Adjust4.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust4.Value;
                m_val[16] = (byte)m_value_s;
            }

            //audio 5
            idx = 0;
            if (comboBoxEx_audioRate5.Enabled && comboBoxEx_audioRate5.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate5.SelectedItem).Tag;
            m_val[17] = (byte)idx;

            if (numericUpDown_Volume_Adjust5.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust5.Value;
                m_val[18] = (byte)m_value_s;
            }
            //audio 6
            idx = 0;
            if (comboBoxEx_audioRate6.Enabled && comboBoxEx_audioRate6.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate6.SelectedItem).Tag;
            m_val[19] = (byte)idx;

            if (numericUpDown_Volume_Adjust6.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust6.Value;
                m_val[20] = (byte)m_value_s;
            }
            //audio 7
            idx = 0;
            if (comboBoxEx_audioRate7.Enabled && comboBoxEx_audioRate7.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate7.SelectedItem).Tag;
            m_val[21] = (byte)idx;

            if (numericUpDown_Volume_Adjust7.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust7.Value;
                m_val[22] = (byte)m_value_s;
            }
            //audio 8
            idx = 0;
            if (comboBoxEx_audioRate8.Enabled && comboBoxEx_audioRate8.SelectedItem != null)
                idx = (int)((ComboItem)comboBoxEx_audioRate8.SelectedItem).Tag;
            m_val[23] = (byte)idx;

            if (numericUpDown_Volume_Adjust8.Enabled)
            {
                m_value_s = (Int16)numericUpDown_Volume_Adjust8.Value;
                m_val[24] = (byte)m_value_s;
            }
             Array.Resize(ref m_val, m_val.Length);
             return m_val;
        }

        public byte[] Enc8ch_buf
        {
            get
            {
                // Each read rebuilds the frame from RxBuf and the current controls, so it reflects
                // edits made since the last assignment; before any assignment it starts from 25
                // zero bytes.
                TxBuf = new byte[RxBuf.Length];
                TxBuf = RelocateParameters(RxBuf);
                return TxBuf;
            }
            set
            {
                if (value != null)
                {
                    // The incoming array is copied, so later changes by the caller do not alter
                    // the stored base; a null assignment is ignored and leaves the previous frame
                    // and controls as they were.
                    RxBuf = new byte[value.Length];
                    for (int i = 0; i < value.Length; ++i)
                        RxBuf[i] = value[i];

                    // Controls are refreshed only on assignment; the getter reads the controls but
                    // never writes them back into RxBuf.
                    Initialize_ENC8CH(RxBuf);
                }
            }
        }
    }
}
