/*
 * Shows one encoder's parameters from a parameter buffer of at least 24 bytes and writes the
 * user's edits back into a copy of it. Setting iniFiless loads the captions and most option lists
 * from the ini file. Assigning h46_buf copies the bytes into RxBuf and runs Initialize_H46, which
 * uses bytes 1 and 2 as per-control enable bits, byte 4 to pick the pixel and input lists, and
 * bytes 5 to 23 to select items and set numbers. Reading h46_buf runs RelocateParameters, which
 * starts from RxBuf and overwrites only the fields whose controls are enabled, so disabled fields
 * go back unchanged. Combo items carry their byte value in Tag, and SetCmbIndexByTag matches on
 * it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using H46_IniFile;

namespace wfCmHdEnc46
{
    public partial class H46_UserControl : UserControl
    {
        /// <summary>
        /// Builds the designer controls only; the option lists stay empty until iniFiless is set.
        /// </summary>
        public H46_UserControl()
        {
            InitializeComponent();
        }
        #region 定义变量
        



        /// <summary>
        /// Last enable state read from byte 5 of the buffer. RelocateParameters falls back on it
        /// when the Enabled check box is disabled, and it writes any nonzero received byte back as
        /// 1, so 0x05 returns as 0x01.
        /// </summary>
        private bool Encoding_Enabled1 = false;

        /// <summary>
        /// Initial size of both buffers; 24 covers indexes 0 to 23, the highest byte that the parse
        /// and build steps touch.
        /// </summary>
        static int length = 24;
        /// <summary>
        /// Holds the most recent buffer built by the h46_buf getter; each read replaces it.
        /// </summary>
        byte[] TxBuf = new byte[length];
        /// <summary>
        /// Copy of the last buffer assigned through h46_buf, or 24 zero bytes before any
        /// assignment. RelocateParameters uses it as the base, so fields it leaves alone keep their
        /// received bytes.
        /// </summary>
        byte[] RxBuf = new byte[length];
        #endregion 定义变量

        #region 自有属性

        string _ipAddress;
        /// <summary>
        /// Null assignments are ignored, so the previous address stays in place.
        /// </summary>
        public string m_IpAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                if (value != null)
                    _ipAddress = value;
            }
        }

        /// <summary>
        /// Setter and getter form the round trip: assign the received buffer, let the user edit,
        /// then read the bytes to send.
        /// </summary>
        public byte[] h46_buf
        {
            get
            {
                // This allocation is replaced at once by the array RelocateParameters returns.
                // Each read therefore yields a new array, and arrays returned earlier are not
                // changed by later edits.
                TxBuf = new byte[RxBuf.Length];
                TxBuf = RelocateParameters(RxBuf);
                return TxBuf;

            }
            set
            {
                if (value != null)
                {
                    // The bytes are copied into a fresh array, so the caller's array is not kept.
                    // It must hold at least 24 bytes, because Initialize_H46 indexes up to 23 and
                    // throws IndexOutOfRangeException on a shorter buffer.
                    RxBuf = new byte[value.Length];
                    for (int a = 0; a < value.Length; a++)
                    {
                        RxBuf[a] = value[a];
                    }
                    // Runs after the copy, so the parse reads the control's own buffer. iniFiless
                    // should already be set, or the parse stops after clearing the pixel and input
                    // lists.
                    Initialize_H46(RxBuf);
                }
            }
        }


        /// <summary>
        /// Selects the first item whose Tag equals my_tag and returns its index; the cast throws if
        /// a Tag is not a boxed int. The fallback needs a defaultIdx of at least 1. With the 0 that
        /// every caller here passes, a missing match clears the selection, disables the box and
        /// returns -1.
        /// </summary>
        private int SetCmbIndexByTag(ref DevComponents.DotNetBar.Controls.ComboBoxEx cmb, int my_tag, int defaultIdx)
        {
            int nRetVal = -1; //0开始为现有表格中的值，故用-1表示无配置


            for (int i = 0; i < cmb.Items.Count; i++)
            {
                // Example: with items tagged 0, 1 and 2, my_tag 2 selects index 2, while my_tag 7
                // matches nothing.
                if ((int)((DevComponents.Editors.ComboItem)(cmb.Items[i])).Tag == my_tag)
                {
                    nRetVal = i;
                    cmb.SelectedIndex = i;
                    break;
                }
            }

            if (nRetVal < 0 && defaultIdx > 0 && defaultIdx < cmb.Items.Count)
            {
                nRetVal = defaultIdx;
                cmb.SelectedIndex = defaultIdx;
            }
            else
            {
                if (nRetVal < 0)
                {
                    // With no selection and the box disabled, RelocateParameters keeps the
                    // received byte for this field instead of writing a Tag.
                    cmb.SelectedItem = null;
                    cmb.Enabled = false;
                }
            }

            return nRetVal;
        }
        #endregion 自有属性
        #region 自有方法
        /// <summary>
        /// Parses the buffer into the controls in three passes: enable bits, then option lists
        /// chosen by byte 4, then values from bytes 5 to 23. Each value step checks the Enabled
        /// state set in the first pass, so a field whose bit is clear keeps whatever the control
        /// showed before.
        /// </summary>
        private void Initialize_H46(byte[] RxMsgBuf)                  //字节高位，补零
        {
                #region 设置界面元素显隐，数组1、2为对应两个字节使能位
                // Byte 1 bit 0 gates the Enabled check box, and bits 2 to 6 gate system bitrate,
                // video input, rate mode, video bitrate and pixel. Bits 1 and 7 are not read.
                // Example: 0x7D sets bits 0 and 2 to 6, which enables all six.
                if ((RxMsgBuf[1] & 0x01) == 0x01)
                    checkBox_encEnabled1.Enabled = true;
                else
                    checkBox_encEnabled1.Enabled = false;

                if (((RxMsgBuf[1] >> 2) & 0x01) == 0x01)
                    numericUpDown_sysbitrate1.Enabled = true;
                else
                    numericUpDown_sysbitrate1.Enabled = false;

                if (((RxMsgBuf[1] >> 3) & 0x01) == 0x01)
                    this.comboBoxEx_input1.Enabled = true;
                else
                    this.comboBoxEx_input1.Enabled = false;

                if (((RxMsgBuf[1] >> 4) & 0x01) == 0x01)
                    this.comboBoxEx_ratemode1.Enabled = true;
                else
                    this.comboBoxEx_ratemode1.Enabled = false;

                if (((RxMsgBuf[1] >> 5) & 0x01) == 0x01)
                    numericUpDown_bitrate1.Enabled = true;
                else
                    numericUpDown_bitrate1.Enabled = false;

                if (((RxMsgBuf[1] >> 6) & 0x01) == 0x01)
                    this.comboBoxEx_videopixel1.Enabled = true;
                else
                    this.comboBoxEx_videopixel1.Enabled = false;

                //第二个字节
                if ((RxMsgBuf[2] & 0x01) == 0x01)
                    this.comboBoxEx_gop1.Enabled = true;
                else
                    comboBoxEx_gop1.Enabled = false;

                // Together with bit 0 for GOP above, bits 1 to 5 of byte 2 gate audio input,
                // encode mode, audio bitrate, sample and level, in that order; 0x3F enables all
                // six.
                if (((RxMsgBuf[2] >> 1) & 0x01) == 0x01)
                    this.comboBoxEx_ainput1.Enabled = true;
                else
                    comboBoxEx_ainput1.Enabled = false;

                if (((RxMsgBuf[2] >> 2) & 0x01) == 0x01)
                    this.comboBoxEx_encmode1.Enabled = true;
                else
                    this.comboBoxEx_encmode1.Enabled = false;

                if (((RxMsgBuf[2] >> 3) & 0x01) == 0x01)
                    this.comboBoxEx_audioRate1.Enabled = true;
                else
                    this.comboBoxEx_audioRate1.Enabled = false;

                if (((RxMsgBuf[2] >> 4) & 0x01) == 0x01)
                    this.comboBoxEx_sample1.Enabled = true;
                else
                    this.comboBoxEx_sample1.Enabled = false;

                if (((RxMsgBuf[2] >> 5) & 0x01) == 0x01)
                    this.comboBoxEx_EncLevel1.Enabled = true;
                else
                    this.comboBoxEx_EncLevel1.Enabled = false;
                #endregion

                #region 域值对应
                // The four picture controls start disabled for every buffer, and only the branch
                // for byte 4 value 2 enables them. For any other source, bytes 19 to 23 therefore
                // pass through unchanged.
                LUM_Hide();
                // Both lists are cleared before the byte 4 branch refills them. A byte 4 value
                // other than 0, 1 or 2 leaves them empty, so the later tag lookups disable both
                // boxes.
                this.comboBoxEx_videopixel1.Items.Clear();
                this.comboBoxEx_input1.Items.Clear();
                if (RxMsgBuf[4] == 0)
                {
                    // Without an ini path the method returns here and skips every value step
                    // below. The controls keep their earlier values, and the two lists stay empty.
                    if (myInifile == null)
                        return;
                    // Byte 4 value 0 reads the h46.Pixel and h46.input keys and the titleHD
                    // caption.
                    H46_ClsIni mClsIni = new H46_ClsIni(myInifile);
                    string[] m_strs = mClsIni.GetStringArray("FormH46", "h46.Pixel.opt");
                    int[] m_vals = mClsIni.GetIntArray("FormH46", "h46.Pixel.val");
                    // Pairs names with values by position and stops at the shorter array, so an
                    // extra name or value in the ini file is dropped.
                    for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                    {
                        DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                        cboValue.Text = m_strs[ii];
                        cboValue.Tag = m_vals[ii];
                        this.comboBoxEx_videopixel1.Items.Add(cboValue);
                    }
                    m_strs = mClsIni.GetStringArray("FormH46", "h46.input.opt");
                    m_vals = mClsIni.GetIntArray("FormH46", "h46.input.val");
                    for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                    {
                        DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                        cboValue.Text = m_strs[ii];
                        cboValue.Tag = m_vals[ii];
                        this.comboBoxEx_input1.Items.Add(cboValue);
                    }

                    this.groupBox1.Text = mClsIni.GetString("FormH46", "titleHD");
                }
                else if (RxMsgBuf[4] == 1)
                {
                    if (myInifile == null)
                        return;
                    // Value 1 uses the _SDI and _sdi keys but shares the titleHD caption with
                    // value 0.
                    H46_ClsIni mClsIni = new H46_ClsIni(myInifile);
                    string[] m_strs = mClsIni.GetStringArray("FormH46", "h46.Pixel_SDI.opt");
                    int[] m_vals = mClsIni.GetIntArray("FormH46", "h46.Pixel_SDI.val");
                    for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                    {
                        DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                        cboValue.Text = m_strs[ii];
                        cboValue.Tag = m_vals[ii];
                        this.comboBoxEx_videopixel1.Items.Add(cboValue);
                    }
                    m_strs = mClsIni.GetStringArray("FormH46", "h46.input_sdi.opt");
                    m_vals = mClsIni.GetIntArray("FormH46", "h46.input_sdi.val");
                    for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                    {
                        DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                        cboValue.Text = m_strs[ii];
                        cboValue.Tag = m_vals[ii];
                        this.comboBoxEx_input1.Items.Add(cboValue);
                    }
                    this.groupBox1.Text = mClsIni.GetString("FormH46", "titleHD");
                }
                else if (RxMsgBuf[4] == 2)    //SD
                {

                    // Runs before the ini check, so the picture controls stay enabled even if the
                    // method returns early.
                    Lum_Show();

                    if (myInifile == null)
                        return;
                    // Value 2 uses the CVBS pixel keys, the h46.input_cbvs keys for the input
                    // list, and the titleSD caption.
                    H46_ClsIni mClsIni = new H46_ClsIni(myInifile);
                    string[] m_strs = mClsIni.GetStringArray("FormH46", "h46.Pixel_CVBS.opt");
                    int[] m_vals = mClsIni.GetIntArray("FormH46", "h46.Pixel_CVBS.val");
                    for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                    {
                        DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                        cboValue.Text = m_strs[ii];
                        cboValue.Tag = m_vals[ii];
                        this.comboBoxEx_videopixel1.Items.Add(cboValue);
                    }
                    m_strs = mClsIni.GetStringArray("FormH46", "h46.input_cbvs.opt");
                    m_vals = mClsIni.GetIntArray("FormH46", "h46.input_cbvs.val");
                    for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                    {
                        DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                        cboValue.Text = m_strs[ii];
                        cboValue.Tag = m_vals[ii];
                        this.comboBoxEx_input1.Items.Add(cboValue);
                    }
                    this.groupBox1.Text = mClsIni.GetString("FormH46", "titleSD");
                }
#endregion

            UInt16 Temp_16;
            Int16 iTempVal;
            #region 反推控件元素
            // Any nonzero byte 5 counts as enabled.
            if (RxMsgBuf[5] == 0)
                this.Encoding_Enabled1 = false;
            else
                this.Encoding_Enabled1 = true;
            // When the check box is disabled it is left as it is, but Encoding_Enabled1 still
            // holds the received state for the build step.
            if (this.checkBox_encEnabled1.Enabled)
                this.checkBox_encEnabled1.Checked = Encoding_Enabled1;

            // Bytes 6, 9 and 12 to 18 each hold one option Tag. A missing match disables that box
            // through SetCmbIndexByTag.
            if (this.comboBoxEx_input1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_input1, RxMsgBuf[6],0);
            // The system bitrate arrives high byte first in bytes 7 and 8: 0x01 0xF4 reads as 500.
            // It is read in place, so a rate the card locks goes back as received.
            Temp_16 = (UInt16)((RxMsgBuf[7] << 8) | RxMsgBuf[8]);
            if (this.numericUpDown_sysbitrate1.Enabled)
            {
                // Example: 0 is raised to 500 and 25000 is lowered to 20000, the designer limits.
                // The clamp is needed because setting Value outside Minimum and Maximum throws.
                if ((decimal)Temp_16 < numericUpDown_sysbitrate1.Minimum)
                    Temp_16 = (UInt16)numericUpDown_sysbitrate1.Minimum;
                if ((decimal)Temp_16 > numericUpDown_sysbitrate1.Maximum)
                    Temp_16 = (UInt16)numericUpDown_sysbitrate1.Maximum;
                this.numericUpDown_sysbitrate1.Value = Temp_16;
            }

            if (this.comboBoxEx_ratemode1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_ratemode1, RxMsgBuf[9],0);

            // The video bitrate in bytes 10 and 11 is read the same way, clamped to 100 to 18000 below.
            Temp_16 = (UInt16)((RxMsgBuf[10] << 8) | RxMsgBuf[11]);
            if (this.numericUpDown_bitrate1.Enabled)
            {
                if ((decimal)Temp_16 < numericUpDown_bitrate1.Minimum)
                    Temp_16 = (UInt16)numericUpDown_bitrate1.Minimum;
                if ((decimal)Temp_16 > numericUpDown_bitrate1.Maximum)
                    Temp_16 = (UInt16)numericUpDown_bitrate1.Maximum;
                this.numericUpDown_bitrate1.Value = Temp_16;
            }
            if (this.comboBoxEx_videopixel1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_videopixel1, RxMsgBuf[12],0);
            if (this.comboBoxEx_gop1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_gop1, RxMsgBuf[13],0);
            if (this.comboBoxEx_ainput1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_ainput1, RxMsgBuf[14],0);
            if (this.comboBoxEx_encmode1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_encmode1, RxMsgBuf[15],0);
            if (this.comboBoxEx_audioRate1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_audioRate1, RxMsgBuf[16],0);
            if (this.comboBoxEx_sample1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_sample1, RxMsgBuf[17],0);
            // Re-applies the rule of slect_sample after the lookups and overrides the byte 2 bit 1
            // gate. Sample index 0, 1 or 2 disables the audio input box, and any other index
            // enables it, including -1 when no sample matched. If the box is enabled here after
            // its own lookup failed, it has no selection, and the build step then keeps byte 14 as
            // received.
            int nSample = 0;
            nSample = this.comboBoxEx_sample1.SelectedIndex;
            if (nSample == 0)
                this.comboBoxEx_ainput1.Enabled = false;
            else if (nSample == 1)
                this.comboBoxEx_ainput1.Enabled = false;
            else if (nSample == 2)
                this.comboBoxEx_ainput1.Enabled = false;
            else
                this.comboBoxEx_ainput1.Enabled = true;
            if (this.comboBoxEx_EncLevel1.Enabled)
                this.SetCmbIndexByTag(ref comboBoxEx_EncLevel1, RxMsgBuf[18],0);

            // Bytes 19 to 21 are single unsigned bytes. The clamps write back into the buffer, and
            // with the designer's 0 to 255 range a byte value always lies inside it.
            if (this.numericUpDown_LUM.Enabled)
            {
                if ((decimal)RxMsgBuf[19] < numericUpDown_LUM.Minimum)
                    RxMsgBuf[19] = (byte)numericUpDown_LUM.Minimum;
                if ((decimal)RxMsgBuf[19] > numericUpDown_LUM.Maximum)
                    RxMsgBuf[19] = (byte)numericUpDown_LUM.Maximum;
                this.numericUpDown_LUM.Value = (decimal)RxMsgBuf[19];
            }
            if (this.numericUpDown_CHROMA.Enabled)
            {
                if ((decimal)RxMsgBuf[20] < numericUpDown_CHROMA.Minimum)
                    RxMsgBuf[20] = (byte)numericUpDown_CHROMA.Minimum;
                if ((decimal)RxMsgBuf[20] > numericUpDown_CHROMA.Maximum)
                    RxMsgBuf[20] = (byte)numericUpDown_CHROMA.Maximum;
                this.numericUpDown_CHROMA.Value = (decimal)RxMsgBuf[20];
            }
            if (this.numericUpDown_CONTRAST.Enabled)
            {
                if ((decimal)RxMsgBuf[21] < numericUpDown_CONTRAST.Minimum)
                    RxMsgBuf[21] = (byte)numericUpDown_CONTRAST.Minimum;
                if ((decimal)RxMsgBuf[21] > numericUpDown_CONTRAST.Maximum)
                    RxMsgBuf[21] = (byte)numericUpDown_CONTRAST.Maximum;
                this.numericUpDown_CONTRAST.Value = (decimal)RxMsgBuf[21];
            }
             // Hue is a signed 16-bit value, high byte first, read like the bitrates.
             // Bytes 0xFF 0xA6 read as -90. The control allows -180 to 180.
            iTempVal = (Int16)((RxMsgBuf[22] << 8) | RxMsgBuf[23]);
            if (this.numericUpDown_HUE.Enabled)
            {
                if ((decimal)iTempVal < numericUpDown_HUE.Minimum)
                    iTempVal = (Int16)numericUpDown_HUE.Minimum;
                if ((decimal)iTempVal > numericUpDown_HUE.Maximum)
                    iTempVal = (Int16)numericUpDown_HUE.Maximum;
                this.numericUpDown_HUE.Value = iTempVal;
            }
            #endregion
        }


        /// <summary>
        /// Builds the outgoing buffer as a copy of RxMsgBuf in which each enabled field is
        /// overwritten from its control. Disabled fields, and combos with no selection, keep the
        /// received bytes, so the device gets its own values back for anything the user could not
        /// change.
        /// </summary>
        private byte[] RelocateParameters(byte[] RxMsgBuf)         //字节正常顺序
        {
            UInt16 Temp_16;
            // Sized from RxBuf while the loop runs over RxMsgBuf; the getter passes RxBuf itself,
            // so the two lengths match.
            byte[] TxBuf = new byte[RxBuf.Length];
            {
                for (int i = 0; i < RxMsgBuf.Length; i++)
                {
                    TxBuf[i] = RxMsgBuf[i];
                }


                // Takes the check box state only when the box is enabled; otherwise the value
                // parsed from byte 5 is reused.
                if (this.checkBox_encEnabled1.Enabled)
                    Encoding_Enabled1 = this.checkBox_encEnabled1.Checked; //编码Enable指示灯
                if (Encoding_Enabled1 == false)
                    TxBuf[5] = 0X00;
                else
                    TxBuf[5] = 0X01;

                // Each combo field starts from the received byte and is replaced by the selected
                // item's Tag. The cast to byte keeps only the low 8 bits, so a Tag of 300 goes out
                // as 44.
                int uValue = TxBuf[6];
                //输入源
                if (this.comboBoxEx_input1.Enabled && this.comboBoxEx_input1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_input1.SelectedItem)).Tag;
                TxBuf[6] = (byte)uValue;
                //系统目标码率

                if (this.numericUpDown_sysbitrate1.Enabled)
                {
                    // The cast from decimal to UInt16 loses nothing, because the control limits
                    // the value to 500 to 20000.
                    Temp_16 = (UInt16)this.numericUpDown_sysbitrate1.Value;
                    // Keeps the system rate at or above the video rate: a lower system rate
                    // becomes the video rate plus 2000. Example: system 3000 with video 5000 sends
                    // 7000. At the 18000 video maximum the result is 20000, which fits in 16 bits.
                    // The control is not updated, and the video rate is read even when its control
                    // is disabled.
                    if (Temp_16 < (UInt16)numericUpDown_bitrate1.Value)
                        Temp_16 = (UInt16)(numericUpDown_bitrate1.Value + (decimal)2000);
                    // Written high byte first, the order the decoder reads: 500 goes out as
                    // 0x01 0xF4.
                    TxBuf[7] = (byte)((Temp_16 >> 8) & 0xff);
                    TxBuf[8] = (byte)(Temp_16 & 0xFF);
                }
                //码率方式ratemode_mode
                uValue = TxBuf[9];
                if (this.comboBoxEx_ratemode1.Enabled && this.comboBoxEx_ratemode1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_ratemode1.SelectedItem)).Tag;
                TxBuf[9] = (byte)uValue;
                //码率
                if (this.numericUpDown_bitrate1.Enabled)
                {
                    // Written high byte first, like the system rate: 18000 goes out as 0x46 0x50.
                    Temp_16 = (UInt16)this.numericUpDown_bitrate1.Value;
                    TxBuf[10] = (byte)((Temp_16 >> 8) & 0xff);
                    TxBuf[11] = (byte)(Temp_16 & 0xFF);
                }
                //分辨率
                uValue = TxBuf[12];
                if (this.comboBoxEx_videopixel1.Enabled && this.comboBoxEx_videopixel1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_videopixel1.SelectedItem)).Tag;
                TxBuf[12] = (byte)uValue;
                //GOP
                uValue = TxBuf[13];
                if (this.comboBoxEx_gop1.Enabled && this.comboBoxEx_gop1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_gop1.SelectedItem)).Tag;
                TxBuf[13] = (byte)uValue;
                //音频输入
                uValue = TxBuf[14];
                if (this.comboBoxEx_ainput1.Enabled && this.comboBoxEx_ainput1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_ainput1.SelectedItem)).Tag;
                TxBuf[14] = (byte)uValue;
                //编码模式
                uValue = TxBuf[15];
                if (this.comboBoxEx_encmode1.Enabled && this.comboBoxEx_encmode1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_encmode1.SelectedItem)).Tag;
                TxBuf[15] = (byte)uValue;
                //编码速率
                uValue = TxBuf[16];
                if (this.comboBoxEx_audioRate1.Enabled && this.comboBoxEx_audioRate1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_audioRate1.SelectedItem)).Tag;
                TxBuf[16] = (byte)uValue;
                //音频采样
                uValue = TxBuf[17];
                if (this.comboBoxEx_sample1.Enabled && this.comboBoxEx_sample1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_sample1.SelectedItem)).Tag;
                TxBuf[17] = (byte)uValue;
                //级别
                uValue = TxBuf[18];
                if (this.comboBoxEx_EncLevel1.Enabled && this.comboBoxEx_EncLevel1.SelectedItem != null)
                    uValue = (int)((DevComponents.Editors.ComboItem)(comboBoxEx_EncLevel1.SelectedItem)).Tag;
                TxBuf[18] = (byte)uValue;
                //亮度
                if (this.numericUpDown_LUM.Enabled)
                    TxBuf[19] = (byte)this.numericUpDown_LUM.Value;
                //色度
                if (this.numericUpDown_CHROMA.Enabled)
                    TxBuf[20] = (byte)this.numericUpDown_CHROMA.Value;
                //对比度
                if (this.numericUpDown_CONTRAST.Enabled)
                    TxBuf[21] = (byte)this.numericUpDown_CONTRAST.Value;
                //色调
                if (this.numericUpDown_HUE.Enabled)
                {
                    // The signed value is split with an arithmetic shift, so 90 goes out as 0x00
                    // 0x5A and -180 as 0xFF 0x4C, which matches the parse.
                    Int16 si16 = (Int16)this.numericUpDown_HUE.Value;
                    TxBuf[22] = (byte)((si16 >> 8) & 0xff);
                    TxBuf[23] = (byte)(si16 & 0xFF);
                }
            Array.Resize(ref TxBuf, TxBuf.Length);
            // Returns the new array. RxBuf is not changed, so two reads of h46_buf without an
            // assignment in between start from the same received bytes.
            return TxBuf;         
            }
        }

        #endregion 自有方法

        #region 自有事件


        /// <summary>
        /// Runs on every sample selection change, including those SetCmbIndexByTag makes during a
        /// parse. Index 0, 1 or 2 disables the audio input box; any other index enables it.
        /// </summary>
        private void slect_sample(object sender, EventArgs e)
        {
            int nSample = 0;
            nSample = this.comboBoxEx_sample1.SelectedIndex;
            if (nSample == 0)
                this.comboBoxEx_ainput1.Enabled = false;
            else if (nSample == 1)
                this.comboBoxEx_ainput1.Enabled = false;
            else if (nSample == 2)
                this.comboBoxEx_ainput1.Enabled = false;
            else
                this.comboBoxEx_ainput1.Enabled = true;
        }
        #endregion 自有事件

        /// <summary>
        /// Assigning a path stores it for Initialize_H46, then sets every caption and fills seven
        /// option lists from the FormH46 section: rate mode, GOP, encode mode, sample, audio
        /// bitrate, level and audio input. A null path is stored but loads nothing.
        /// </summary>
        [DisplayName("iniFiless")]
        [CategoryAttribute("Data")]
        [Browsable(true)]
        public string iniFiless
        {
            get
            {
                return this.myInifile;
            }
            set
            {
                this.myInifile = value;
                if (value == null)
                    return;
                H46_ClsIni mClsIni = new H46_ClsIni(value);
                // titleSD is only the starting caption; a later parse replaces it with titleHD
                // when byte 4 is 0 or 1.
                this.groupBox1.Text = mClsIni.GetString("FormH46", "titleSD");
                this.groupBox_enc1.Text = mClsIni.GetString("FormH46", "title");
                this.groupBox_video1.Text = mClsIni.GetString("FormH46", "h46.videoAll");
                this.groupBox_audio1.Text = mClsIni.GetString("FormH46", "h46.audioAll");
                this.checkBox_encEnabled1.Text = mClsIni.GetString("FormH46", "h46.enc_enabled");
                this.lable_sysbitrate1.Text = mClsIni.GetString("FormH46", "h46.sysbitrate");
                this.label_input1.Text = mClsIni.GetString("FormH46", "h46.input");
                this.label_ratemode1.Text = mClsIni.GetString("FormH46", "h46.ratemode");
                this.label_bitrate1.Text = mClsIni.GetString("FormH46", "h46.bitrate");
                this.label_videopixel1.Text = mClsIni.GetString("FormH46", "h46.videopixel");
                this.label_gop1.Text = mClsIni.GetString("FormH46", "h46.gop");
                this.label_ainput1.Text = mClsIni.GetString("FormH46", "h46.ainput");
                this.label_encmode1.Text = mClsIni.GetString("FormH46", "h46.encmode");
                this.label_audioRate1.Text = mClsIni.GetString("FormH46", "h46.audiobitrate");
                this.label_sample1.Text = mClsIni.GetString("FormH46", "h46.samplel");
                this.label_EncLevel1.Text = mClsIni.GetString("FormH46", "h46.level");
                this.label_LUM.Text = mClsIni.GetString("FormH46", "h46.lum");
                this.label_CHROMA.Text = mClsIni.GetString("FormH46", "h46.chroma");
                this.label_CONTRAST.Text = mClsIni.GetString("FormH46", "h46.contrast");
                this.label_HUE.Text = mClsIni.GetString("FormH46", "h46.hue");

                // Unlike the pixel and input lists, these lists are not cleared first, so each
                // assignment adds its items after any that are already present.
                string[] m_strs = mClsIni.GetStringArray("FormH46", "h46.ratemode.opt");
                int[] m_vals = mClsIni.GetIntArray("FormH46", "h46.ratemode.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_ratemode1.Items.Add(cboValue);
                }
                m_strs = mClsIni.GetStringArray("FormH46", "h46.gop.opt");
                m_vals = mClsIni.GetIntArray("FormH46", "h46.gop.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_gop1.Items.Add(cboValue);
                }
                m_strs = mClsIni.GetStringArray("FormH46", "h46.encmode.opt");
                m_vals = mClsIni.GetIntArray("FormH46", "h46.encmode.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_encmode1.Items.Add(cboValue);
                }
                m_strs = mClsIni.GetStringArray("FormH46", "h46.sample.opt");
                m_vals = mClsIni.GetIntArray("FormH46", "h46.sample.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_sample1.Items.Add(cboValue);

                }
                m_strs = mClsIni.GetStringArray("FormH46", "h46.audiorate.opt");
                m_vals = mClsIni.GetIntArray("FormH46", "h46.audiorate.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_audioRate1.Items.Add(cboValue);
                }
                m_strs = mClsIni.GetStringArray("FormH46", "h46.level.opt");
                m_vals = mClsIni.GetIntArray("FormH46", "h46.level.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_EncLevel1.Items.Add(cboValue);
                }
                // The audio input box takes its items from the h46.encsample keys.
                m_strs = mClsIni.GetStringArray("FormH46", "h46.encsample.opt");
                m_vals = mClsIni.GetIntArray("FormH46", "h46.encsample.val");
                for (int ii = 0; ii < m_strs.Length && ii < m_vals.Length; ii++)
                {
                    DevComponents.Editors.ComboItem cboValue = new DevComponents.Editors.ComboItem();
                    cboValue.Text = m_strs[ii];
                    cboValue.Tag = m_vals[ii];
                    this.comboBoxEx_ainput1.Items.Add(cboValue);
                }
            }
        }


        /// <summary>
        /// Disables the four picture controls; while disabled they are skipped by both the parse
        /// and the build step.
        /// </summary>
        private void LUM_Hide()
        {

            numericUpDown_LUM.Enabled = false;
            numericUpDown_CHROMA.Enabled = false;
            numericUpDown_CONTRAST.Enabled = false;
            numericUpDown_HUE.Enabled = false;
        }

        /// <summary>
        /// Called only for byte 4 value 2.
        /// </summary>
        private void Lum_Show()
        {
            numericUpDown_LUM.Enabled = true;
            numericUpDown_CHROMA.Enabled = true;
            numericUpDown_CONTRAST.Enabled = true;
            numericUpDown_HUE.Enabled = true;
        }


       
    }
}
