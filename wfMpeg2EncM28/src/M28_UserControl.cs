/*
 * Lets the user view and edit the settings of an M28 encoder card, which are held in a 27-byte
 * parameter buffer. Setting iniFiless fills the captions and the drop-down option lists from
 * paired text and value arrays. Setting M28_buf copies the buffer into RxBuf and runs
 * Initialize_M28. That method uses bytes 1 to 3 as per-control enable bits and loads bytes 6 to 26
 * into the controls. Reading M28_buf runs RelocateParameters, which copies RxBuf and overwrites
 * those bytes from the enabled controls. iniFiless must be set before M28_buf: without it,
 * Initialize_M28 stops before loading any values, and a combo tag can only match items that were
 * already added.
 */
using System;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace wfMpeg2EncM28
{
    public partial class M28_UserControl : UserControl
    {
        
        
        /// <summary>
        /// Value last given to iniFiless. Initialize_M28 uses it again to build the encode-standard
        /// list, and returns early while it is null.
        /// </summary>
        private string myInifile = null;
        /// <summary>
        /// Video-encode flag taken from byte 8, with any nonzero byte counted as true.
        /// RelocateParameters replaces it from checkBox_encEnabled only when that box is enabled,
        /// and always sends it as 0x01 or 0x00.
        /// </summary>
        private bool Encoding_Enabled = false;
        /// <summary>
        /// Same pattern as Encoding_Enabled, for byte 26 and checkBox_pcr.
        /// </summary>
        private bool PCR_VPID = false;
        /// <summary>
        /// Same pattern as Encoding_Enabled, for byte 9 and checkBox_vbr.
        /// </summary>
        private bool VBR = false;
        /// <summary>
        /// Size of the parameter buffer. The highest index read or written is 26, so 27 bytes cover
        /// every field.
        /// </summary>
        static int length = 27;
        /// <summary>
        /// Holds the array most recently returned by the M28_buf getter.
        /// </summary>
        byte[] TxBuf = new byte[length];
        /// <summary>
        /// Last buffer received through M28_buf. Initialize_M28 receives this very array, so its
        /// clamps change it, and RelocateParameters starts each reply from it. Before any set, it
        /// is the 27-byte array created here.
        /// </summary>
        byte[] RxBuf = new byte[length];

        private string _ipAddress;

        /// <summary>
        /// Keeps the last non-null value it was given; assigning null leaves the previous value in
        /// place.
        /// </summary>
        public string m_IpAddress
        {
            get { return _ipAddress; }
            set
            {
                if (value != null) _ipAddress = value;
            }
        }
        /// <summary>
        /// Only builds the designer controls; the combo lists stay empty until iniFiless is set.
        /// </summary>
        public M28_UserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning it loads the card's parameter bytes into the controls; reading it collects
        /// them back into a new array.
        /// </summary>
        public byte[] M28_buf
        {
            set
            {
                // A null assignment is ignored, so the previous RxBuf and control states stay as
                // they were.
                if (value != null)
                {
                    // The copy is sized to the incoming array rather than to length, so RxBuf
                    // takes whatever length arrives, while Initialize_M28 reads indexes up to 26.
                    RxBuf = new byte[value.Length];
                    for (int i = 0; i < value.Length; i++)
                    {
                        RxBuf[i] = value[i];
                    }             
                  // Runs on the copy, so the clamps inside Initialize_M28 change RxBuf and not the
                  // caller's array.
                  Initialize_M28 (RxBuf);                
                }
            }
            get
            {
                TxBuf = new byte[RxBuf.Length];
                // Each read rebuilds the reply from RxBuf and the current controls, and leaves
                // RxBuf unchanged.
                TxBuf = RelocateParameters (RxBuf);
                
                return TxBuf;
            }
        }  
       //控件默认参数设定
       private int SetCmbIndexByTag(ref ComboBoxEx cmb, int my_tag, int defaultIdx)
        {
            // Selects the first item whose ComboItem.Tag equals my_tag and returns its index. For
            // example, with tags {1,2,4} and my_tag 2 it selects index 1. If nothing matches,
            // defaultIdx is used only when it is above 0 and below the item count. Otherwise the
            // selection is cleared, the combo is disabled and -1 is returned. Every caller here
            // passes 0, so an unmatched tag clears and disables the combo, and RelocateParameters
            // then sends 0 for that byte.
            int my_idx = -1;
            
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                // The unboxing cast needs each Tag to be an int, as every list built in this class
                // provides; an empty list skips the loop.
                if ((int)((ComboItem)cmb.Items[i]).Tag == my_tag)
                {
                    my_idx = i;
                    // Changing SelectedIndex raises SelectedIndexChanged, so on comboBoxEx_sample
                    // this also runs selct_sample.
                    cmb.SelectedIndex = i;
                    break;
                }
            }
            if (my_idx < 0 && defaultIdx > 0 && defaultIdx < cmb.Items.Count)
            {
                my_idx = defaultIdx;
                cmb.SelectedIndex = defaultIdx;
            }
            else
            {
                if (my_idx < 0)
                {
                    cmb.SelectedItem = null;
                    cmb.Enabled = false;
                }
            }
            return my_idx;
        }
        

        //初始化控件参数
        [System.ComponentModel.DisplayName("iniFiless")]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        public string iniFiless
        {
            get
            {
                return myInifile;
            }
            set
            {
                // The value is stored even when null, and a null value makes a later
                // Initialize_M28 stop before loading values.
                myInifile = value;
                if (value == null)
                    return;
                // One helper serves every lookup below, and each key is read under
                // "SlotM28MPEG2En", the first argument.
                GarviRix.DRAMEVAN_ClsIni clsiniobj = new GarviRix.DRAMEVAN_ClsIni(value);
                groupBox_video.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.Text");
                groupBox_audio.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.Text");
                groupBox_gop.Text = clsiniobj.GetString("SlotM28MPEG2En", "GOP.Text");
                checkBox_encEnabled.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.enable.Text");
                checkBox_pcr.Text = clsiniobj.GetString("SlotM28MPEG2En", "PcrEquVideoPID.Text");
                checkBox_vbr.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.vbr.Text");
                label_Vinput.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.source.Text");
                label_mode.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.encodeStd.Text");
                label_pal.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.Mode.Text");
                label_bitrate.Text = clsiniobj.GetString("SlotM28MPEG2En", "TS.bitRate.Text");
                label_videopixel.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.resl.Text");
                label_gopstruct.Text = clsiniobj.GetString("SlotM28MPEG2En", "GOP.struct.Text");
                label_gopsize.Text = clsiniobj.GetString("SlotM28MPEG2En", "GOP.size.Text");
                label_ainput.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.source.Text");
                label_encmode.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.format.Text");
                label_audioRate.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.bitRate.Text");
                label_sample.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.sample.Text");
                label_track.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.track.Text ");
                label_volume.Text = clsiniobj.GetString("SlotM28MPEG2En", "Audio.volume.Text");
                label_LUM.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.Brightness.Text");
                label_CHROMA.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.Contrast.Text");
                label_CONTRAST.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.Saturation.Text");
                label_HUE.Text = clsiniobj.GetString("SlotM28MPEG2En", "Video.Hue.Text");

                // Each option list pairs a text array with an int array under the same key stem.
                // The text is shown, and the int becomes the Tag that received bytes are matched
                // against and that is sent back. The loop stops at the shorter array, so 5 texts
                // with 4 values give 4 items.
                string[] opts;
                int[] vals;
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Video.source.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Video.source.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_Vinput.Items.Add(ci);
                }
                // The Video.Mode lists fill comboBoxEx_pal, whose tags are matched against byte
                // 11.
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Video.Mode.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Video.Mode.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_pal.Items.Add(ci);
                }
                // The Video.resl lists fill comboBoxEx_videopixel, whose tags are matched against
                // byte 25.
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Video.resl.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Video.resl.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_videopixel.Items.Add(ci);
                }
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Audio.source.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Audio.source.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_ainput.Items.Add(ci);
                }
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Audio.format.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Audio.format.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_encmode.Items.Add(ci);
                }
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Audio.track.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Audio.track.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_track.Items.Add(ci);
                }
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Audio.sample.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Audio.sample.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_sample.Items.Add(ci);
                }
                // The bit-rate texts come from the "opt2" key and the values from "val"; the two
                // arrays are still paired by position.
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "Audio.bitRate.opt2");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "Audio.bitRate.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_audioRate.Items.Add(ci);
                }
                // comboBoxEx_mode gets no items here; Initialize_M28 fills it from one of two
                // lists chosen by byte 4.
                opts = clsiniobj.GetStringArray("SlotM28MPEG2En", "GOP.struct.opt");
                vals = clsiniobj.GetIntArray("SlotM28MPEG2En", "GOP.struct.val");
                for (int i = 0; i < opts.Length && i < vals.Length; i++)
                {
                    ComboItem ci = new ComboItem();
                    ci.Text = opts[i];
                    ci.Tag = vals[i];
                    comboBoxEx_gop.Items.Add(ci);
                }
            }
        }


        //接受数据并解码
        private void Initialize_M28(byte[] RxMsgBuf)
        {
           
            // Bytes 1 to 3 are enable masks: each bit turns one control on or off, and only
            // enabled controls take their value from the later bytes. Byte 1, bits 0 to 6, covers
            // PCR, encode enable, VBR, bitrate, video input, video mode and encode standard. For
            // example, 0x09 sets bits 0 and 3, so only checkBox_pcr and numericUpDown_bitrate are
            // enabled.
            if ((RxMsgBuf[1] & 0x01) == 0x01)
                checkBox_pcr.Enabled = true;
            else
                checkBox_pcr.Enabled = false;
            if (((RxMsgBuf[1] >> 1) & 0x01) == 0x01)
                checkBox_encEnabled.Enabled = true;
            else
                checkBox_encEnabled.Enabled = false;
            if (((RxMsgBuf[1] >> 2) & 0x01) == 0x01)
                checkBox_vbr.Enabled = true;
            else
                checkBox_vbr.Enabled = false;
            if (((RxMsgBuf[1] >> 3) & 0x01) == 0x01)
                numericUpDown_bitrate.Enabled = true;
            else
                numericUpDown_bitrate.Enabled = false;
            if (((RxMsgBuf[1] >> 4) & 0x01) == 0x01)
                comboBoxEx_Vinput.Enabled = true;
            else
                comboBoxEx_Vinput.Enabled = false;
            if (((RxMsgBuf[1] >> 5) & 0x01) == 0x01)
                comboBoxEx_pal.Enabled = true;
            else
                comboBoxEx_pal.Enabled = false;
            if (((RxMsgBuf[1] >> 6) & 0x01) == 0x01)
                comboBoxEx_mode.Enabled = true;
            else
                comboBoxEx_mode.Enabled = false;
            // Byte 2, bits 0 to 6, covers resolution, the four picture values, audio input and
            // audio format.
            if ((RxMsgBuf[2] & 0x01) == 0x01)
                comboBoxEx_videopixel.Enabled = true;
            else
                comboBoxEx_videopixel.Enabled = false;
            if (((RxMsgBuf[2] >> 1) & 0x01) == 0x01)
                numericUpDown_LUM.Enabled = true;
            else
                numericUpDown_LUM.Enabled = false;
            if (((RxMsgBuf[2] >> 2) & 0x01) == 0x01)
                numericUpDown_CHROMA.Enabled = true;
            else
                numericUpDown_CHROMA.Enabled = false;
            if (((RxMsgBuf[2] >> 3) & 0x01) == 0x01)
                numericUpDown_CONTRAST.Enabled = true;
            else
                numericUpDown_CONTRAST.Enabled = false;
            if (((RxMsgBuf[2] >> 4) & 0x01) == 0x01)
                numericUpDown_HUE.Enabled = true;
            else
                numericUpDown_HUE.Enabled = false;
            if (((RxMsgBuf[2] >> 5) & 0x01) == 0x01)
                comboBoxEx_ainput.Enabled = true;
            else
                comboBoxEx_ainput.Enabled = false;
            if (((RxMsgBuf[2] >> 6) & 0x01) == 0x01)
                comboBoxEx_encmode.Enabled = true;
            else
                comboBoxEx_encmode.Enabled = false;
            // Byte 3, bits 0 to 5, covers track, audio bit rate, sample rate, volume, GOP
            // structure and GOP size.
            if ((RxMsgBuf[3] & 0x01) == 0x01)
                comboBoxEx_track.Enabled = true;
            else
                comboBoxEx_track.Enabled = false;
            if (((RxMsgBuf[3] >> 1) & 0x01) == 0x01)
                comboBoxEx_audioRate.Enabled = true;
            else
                comboBoxEx_audioRate.Enabled = false;
            if (((RxMsgBuf[3] >> 2) & 0x01) == 0x01)
                comboBoxEx_sample.Enabled = true;
            else
                comboBoxEx_sample.Enabled = false;
            if (((RxMsgBuf[3] >> 3) & 0x01) == 0x01)
                numericUpDown_volume.Enabled = true;
            else
                numericUpDown_volume.Enabled = false;
            if (((RxMsgBuf[3] >> 4) & 0x01) == 0x01)
                comboBoxEx_gop.Enabled = true;
            else
                comboBoxEx_gop.Enabled = false;
            if (((RxMsgBuf[3] >> 5) & 0x01) == 0x01)
                numericUpDown_gopsize.Enabled = true;
            else
                numericUpDown_gopsize.Enabled = false;
            // Byte 5 becomes the version label: bit 7 picks the prefix and the low seven bits give
            // the number. So 0x85 shows "V2.5" and 0x05 shows "V3.5".
            if ((RxMsgBuf[5] >> 7 )== 0x01)
                label_V3.Text = "V2." + (RxMsgBuf[5] & 0x7f);
            else
                label_V3.Text = "V3." + (RxMsgBuf[5] & 0x7f);

            // Bit 0 of byte 4 picks which encode-standard list fills comboBoxEx_mode. This has to
            // happen before byte 12 is matched against those tags further down.
            comboBoxEx_mode.Items.Clear();
            // With no iniFiless set, either branch returns before any value is loaded. The enable
            // bits and the version label are already applied by then, and comboBoxEx_mode is left
            // empty.
            if ((RxMsgBuf[4] & 0x1)==0x01)
                {
                    //编码标准 下拉表值
                    if (myInifile == null)
                        return;          
                    GarviRix.DRAMEVAN_ClsIni clsiniobj = new GarviRix.DRAMEVAN_ClsIni(myInifile);
                    string[] opts2 = clsiniobj.GetStringArray("SlotM28MPEG2En", "Video.encodeStd.opt");
                    int[] vals2 = clsiniobj.GetIntArray("SlotM28MPEG2En", "Video.encodeStd.val");
                    for (int j = 0; j < opts2.Length && j < vals2.Length; j++)
                    {
                        ComboItem ci = new ComboItem();
                        ci.Text = opts2[j];
                        ci.Tag = vals2[j];
                        comboBoxEx_mode.Items.Add(ci);
                    }
                }
                else
                {
                    if (myInifile == null)
                        return;               
                    GarviRix.DRAMEVAN_ClsIni clsiniobj2 = new GarviRix.DRAMEVAN_ClsIni(myInifile);
                    // When bit 0 is clear, the "Video.H264encodeStd" lists are loaded instead, and
                    // byte 12 is matched against whichever tags were loaded.
                    string[] opts2h264 = clsiniobj2.GetStringArray("SlotM28MPEG2En", "Video.H264encodeStd.opt");
                    int[] vals2h264 = clsiniobj2.GetIntArray("SlotM28MPEG2En", "Video.H264encodeStd.val");
                    for (int j = 0; j < opts2h264.Length && j < vals2h264.Length; j++)
                    {
                        ComboItem ci = new ComboItem();
                        ci.Text = opts2h264[j];
                        ci.Tag = vals2h264[j];
                        comboBoxEx_mode.Items.Add(ci);
                    }
                }
                
                //码率根据控件的enable条件初始化
                ushort d = 0;
                // Bytes 6 and 7 hold the video bitrate high byte first, in Kbps: received 0x0B 0xB8
                // reads as 0x0BB8 = 3000. They are read in place, so a bitrate the card locks goes
                // back as received.
                d = (ushort)((RxMsgBuf[6] << 8) | RxMsgBuf[7]);
                // The value is clamped to the designer range of 100 to 15000 before display, so
                // 20000 shows as 15000 and 50 as 100. A disabled control keeps whatever value it
                // had.
                if (numericUpDown_bitrate.Enabled)
                {
                    if ((decimal)d < numericUpDown_bitrate.Minimum)
                        d = (ushort)numericUpDown_bitrate.Minimum;
                    if ((decimal)d > numericUpDown_bitrate.Maximum)
                        d = (ushort)numericUpDown_bitrate.Maximum;
                    numericUpDown_bitrate.Value = d;
                }
                //Venc使能初始化               
                if (RxMsgBuf[8] == 0x00)
                    Encoding_Enabled = false;
                else
                    Encoding_Enabled = true;
                // The flag is stored before this check, so a disabled box still lets
                // RelocateParameters send back the received state.
                if (checkBox_encEnabled.Enabled)
                    checkBox_encEnabled.Checked = Encoding_Enabled;
                //vbr使能初始化
                if (RxMsgBuf[9] == 0x00)
                    VBR = false;
                else
                    VBR = true;
                if (checkBox_vbr.Enabled)       
                    checkBox_vbr.Checked = VBR;
                //输入初始化         
                if (comboBoxEx_Vinput.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_Vinput, RxMsgBuf[10], 0);
                //制式初始化
                if (comboBoxEx_pal.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_pal, RxMsgBuf[11], 0);
                //编码类型初始化
                if (comboBoxEx_mode.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_mode, RxMsgBuf[12], 0);
                //亮度初始化
                if (numericUpDown_LUM.Enabled)
                {
                    // The received byte is clamped in place, so RxBuf keeps any corrected value.
                    // With the designer range of 0 to 255, a byte never falls outside it.
                    if ((decimal)RxMsgBuf[13] < numericUpDown_LUM.Minimum)
                        RxMsgBuf[13] = (byte)numericUpDown_LUM.Minimum;
                    if ((decimal)RxMsgBuf[13] > numericUpDown_LUM.Maximum)
                        RxMsgBuf[13] = (byte)numericUpDown_LUM.Maximum;
                    numericUpDown_LUM.Value = (decimal)RxMsgBuf[13];
                }
                //饱和度初始化
                if (numericUpDown_CHROMA.Enabled)
                {
                    if ((decimal)RxMsgBuf[14] < numericUpDown_CHROMA.Minimum)
                        RxMsgBuf[14] = (byte)numericUpDown_CHROMA.Minimum;
                    if ((decimal)RxMsgBuf[14] > numericUpDown_CHROMA.Maximum)
                        RxMsgBuf[14] = (byte)numericUpDown_CHROMA.Maximum;
                    numericUpDown_CHROMA.Value = (decimal)RxMsgBuf[14];
                }
                //对比度初始化
                if (numericUpDown_CONTRAST.Enabled)
                {
                    if ((decimal)RxMsgBuf[15] < numericUpDown_CONTRAST.Minimum)
                        RxMsgBuf[15] = (byte)numericUpDown_CONTRAST.Minimum;
                    if ((decimal)RxMsgBuf[15] > numericUpDown_CONTRAST.Maximum)
                        RxMsgBuf[15] = (byte)numericUpDown_CONTRAST.Maximum;
                    numericUpDown_CONTRAST.Value = (decimal)RxMsgBuf[15];
                }
                //色度初始化
                if (numericUpDown_HUE.Enabled)
                {
                    if ((decimal)RxMsgBuf[16] < numericUpDown_HUE.Minimum)
                        RxMsgBuf[16] = (byte)numericUpDown_HUE.Minimum;
                    if ((decimal)RxMsgBuf[16] > numericUpDown_HUE.Maximum)
                        RxMsgBuf[16] = (byte)numericUpDown_HUE.Maximum;
                    numericUpDown_HUE.Value = (decimal)RxMsgBuf[16];
                }
                //音频输入初始化
                if (comboBoxEx_ainput.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_ainput, RxMsgBuf[17], 0);
                //音频编码格式初始化
                if (comboBoxEx_encmode.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_encmode, RxMsgBuf[18], 0);
                //音频通道初始化
                if (comboBoxEx_track.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_track, RxMsgBuf[19], 0);
                //音频码率初始化
                if (comboBoxEx_audioRate.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_audioRate, RxMsgBuf[20], 0);
                //采样频率初始化，根据采样频率的索引值设置下一个控件的使能条件
                if (comboBoxEx_sample.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_sample, RxMsgBuf[21], 0);
                // Repeats the rule in selct_sample, because the event fires only when the index
                // actually changes, and the sample combo may be disabled and skipped. Indexes 0 to
                // 2 disable comboBoxEx_ainput, while 3 or more, or -1 when nothing is selected,
                // enable it, overriding bit 5 of byte 2. While it is disabled, RelocateParameters
                // sends byte 17 as 0.
                int sampleIndex = 0;
                sampleIndex = this.comboBoxEx_sample.SelectedIndex;
                if (sampleIndex == 0)
                    this.comboBoxEx_ainput.Enabled = false;
                else
                    if (sampleIndex == 1)
                        this.comboBoxEx_ainput.Enabled = false;
                    else
                        if (sampleIndex == 2)
                            this.comboBoxEx_ainput.Enabled = false;
                        else
                            this.comboBoxEx_ainput.Enabled = true;

                //音量初始化
                if (numericUpDown_volume.Enabled)
                {
                    // The volume range is 0 to 180, so a received 200 is written back into RxBuf
                    // as 180.
                    if ((decimal)RxMsgBuf[22] < numericUpDown_volume.Minimum)
                        RxMsgBuf[22] = (byte)numericUpDown_volume.Minimum;
                    if ((decimal)RxMsgBuf[22] > numericUpDown_volume.Maximum)
                        RxMsgBuf[22] = (byte)numericUpDown_volume.Maximum;
                    numericUpDown_volume.Value = (decimal)RxMsgBuf[22];
                }
                //GOP大小初始化
                if (numericUpDown_gopsize.Enabled)
                {
                    // The GOP size range is 6 to 63, so a received 3 becomes 6 and 100 becomes 63,
                    // both in RxBuf and in the control.
                    if ((decimal)RxMsgBuf[23] < numericUpDown_gopsize.Minimum)
                        RxMsgBuf[23] = (byte)numericUpDown_gopsize.Minimum;
                    if ((decimal)RxMsgBuf[23] > numericUpDown_gopsize.Maximum)
                        RxMsgBuf[23] = (byte)numericUpDown_gopsize.Maximum;
                    numericUpDown_gopsize.Value = (decimal)RxMsgBuf[23];
                }
                //GOP初始化
                if (comboBoxEx_gop.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_gop, RxMsgBuf[24], 0);
                //视频分辨率初始化
                if (comboBoxEx_videopixel.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_videopixel, RxMsgBuf[25], 0);
                // Any nonzero byte 26 counts as PCR equal to VPID.
                if (RxMsgBuf[26]== 0x00)
                    PCR_VPID = false;
                else
                    PCR_VPID = true;
                if (checkBox_pcr.Enabled)
                    checkBox_pcr.Checked = PCR_VPID;
            
        }

        //参数采集,此处将控件的状态量重新赋回给数组
        private byte[] RelocateParameters(byte[] RxMsgBuf)
        {
            // Starts from a full copy of RxMsgBuf, so bytes 0 to 5 go back unchanged, then
            // overwrites bytes 6 to 26 from the controls. The bytes of disabled numeric controls
            // keep their received value. Combo bytes become 0 when the combo is disabled or has
            // nothing selected. The three flag bytes come from the stored fields.
            ushort bitrate = 0;
             byte[] TxMsgBuf = new byte[RxBuf.Length];
            //先将RxMsgBuf值赋给TxMsgBuf
                for (int i = 0; i < RxMsgBuf.Length; i++)
                {
                    TxMsgBuf[i] = RxMsgBuf[i];
                }
            if (numericUpDown_bitrate.Enabled)
            {
                bitrate = (ushort)numericUpDown_bitrate.Value;
                // The bitrate goes back high byte first, as Initialize_M28 reads it. For
                // example, 3000 = 0x0BB8 is written as 0x0B, 0xB8.
                TxMsgBuf[6] = (byte)((bitrate >> 8) & 0xff);
                TxMsgBuf[7] = (byte)(bitrate & 0xff);
            }
            // A disabled box leaves the flag from the last Initialize_M28 call, so byte 8 goes out
            // as 0x01 even if the card sent some other nonzero value.
            if (checkBox_encEnabled.Enabled)
                Encoding_Enabled = checkBox_encEnabled.Checked;
            if (Encoding_Enabled)
                TxMsgBuf[8] = 0x01;
            else
                TxMsgBuf[8] = 0x00;
            if (checkBox_vbr.Enabled)
                VBR = checkBox_vbr.Checked;
            if (VBR)
                TxMsgBuf[9] = 0x01;
            else
                TxMsgBuf[9] = 0x00;
            // Each combo byte is the selected item's Tag cut to a byte by the cast, which keeps
            // the low eight bits, so a Tag of 300 would be sent as 44.
            int index = 0;
            if (comboBoxEx_Vinput.Enabled && (comboBoxEx_Vinput.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_Vinput.SelectedItem).Tag;
            TxMsgBuf[10] = (byte)index;
            index = 0;
            if (comboBoxEx_pal.Enabled && (comboBoxEx_pal.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_pal.SelectedItem).Tag;
            TxMsgBuf[11] = (byte)index;
            index = 0;
            if (comboBoxEx_mode.Enabled && (comboBoxEx_mode.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_mode.SelectedItem).Tag;
            TxMsgBuf[12] = (byte)index;
            // The cast stays in range because the picture controls stop at 255.
            if (numericUpDown_LUM.Enabled)
                TxMsgBuf[13] = (byte)numericUpDown_LUM.Value;
            if (numericUpDown_CHROMA.Enabled)
                TxMsgBuf[14] = (byte)numericUpDown_CHROMA.Value;
            if (numericUpDown_CONTRAST.Enabled)
                TxMsgBuf[15] = (byte)numericUpDown_CONTRAST.Value;
            if (numericUpDown_HUE.Enabled)
                TxMsgBuf[16] = (byte)numericUpDown_HUE.Value;
            index = 0;
            if (comboBoxEx_ainput.Enabled && (comboBoxEx_ainput.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_ainput.SelectedItem).Tag;
            TxMsgBuf[17] = (byte)index;
            index = 0;
            if (comboBoxEx_encmode.Enabled && (comboBoxEx_encmode.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_encmode.SelectedItem).Tag;
            TxMsgBuf[18] = (byte)index;
            index = 0;
            if (comboBoxEx_track.Enabled && (comboBoxEx_track.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_track.SelectedItem).Tag;
            TxMsgBuf[19] = (byte)index;
            index = 0;
            if (comboBoxEx_audioRate.Enabled && (comboBoxEx_audioRate.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_audioRate.SelectedItem).Tag;
            TxMsgBuf[20] = (byte)index;
            index = 0;
            if (comboBoxEx_sample.Enabled && (comboBoxEx_sample.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_sample.SelectedItem).Tag;
            TxMsgBuf[21] = (byte)index;
            // Volume and GOP size go back as the control values, so they are at most 180 and 63.
            if (numericUpDown_volume.Enabled)
                TxMsgBuf[22] = (byte)numericUpDown_volume.Value;
            if (numericUpDown_gopsize.Enabled)
                TxMsgBuf[23] = (byte)numericUpDown_gopsize.Value;
            index = 0;
            if (comboBoxEx_gop.Enabled && (comboBoxEx_gop.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_gop.SelectedItem).Tag;
            TxMsgBuf[24] = (byte)index;
            index = 0;
            if (comboBoxEx_videopixel.Enabled && (comboBoxEx_videopixel.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_videopixel.SelectedItem).Tag;
            TxMsgBuf[25] = (byte)index;
            index = 0;
            if (comboBoxEx_videopixel.Enabled && (comboBoxEx_videopixel.SelectedItem) != null)
                index = (int)((ComboItem)comboBoxEx_videopixel.SelectedItem).Tag;
            TxMsgBuf[25] = (byte)index;
            // Same flag handling as bytes 8 and 9, applied to byte 26 and checkBox_pcr.
            if (checkBox_pcr.Enabled)
                PCR_VPID = checkBox_pcr.Checked;
            if (PCR_VPID)
                TxMsgBuf[26] = 0x01;
            else
                TxMsgBuf[26] = 0x00;
            Array.Resize(ref TxMsgBuf, TxMsgBuf.Length);
            return TxMsgBuf;
        }

        //根据采样频率的索引值设置下一个控件的使能标志位
        private void selct_sample(object sender, EventArgs e)
        {
            // Handles comboBoxEx_sample.SelectedIndexChanged, as wired in the designer. Sample
            // indexes 0 to 2 disable the audio input combo, and any other index enables it. It
            // goes by list position rather than by Tag, so reordering the Audio.sample lists
            // changes which sample rates allow an input choice.
            int sampleIndex = 0;
            sampleIndex = this.comboBoxEx_sample.SelectedIndex;
            if (sampleIndex == 0)
                this.comboBoxEx_ainput.Enabled = false;
            else
                if (sampleIndex == 1)
                    this.comboBoxEx_ainput.Enabled = false;
                else
                    if (sampleIndex == 2)
                        this.comboBoxEx_ainput.Enabled = false;
                    else
                        this.comboBoxEx_ainput.Enabled = true;
            }   
    }
}
