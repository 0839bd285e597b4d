/*
 * Properties and handlers of a user control with three encoder/decoder channels, each on its own
 * tab page, with only one page attached to tabControl1 at a time. iniFiless is meant to be set
 * first. It reads label texts and option/value pairs from the ini section "3chTc01HDdecEnc" and
 * fills every channel's combo boxes, and the ts_name setters later reopen the same ini path. A
 * device parameter block comes in through the DecEncH46_buf setter, which copies it into RxBuf and
 * passes it to Initialize_DecEncH46, and goes out through the getter, which runs
 * RelocateParameters on RxBuf. Three transport-stream buffers each feed their own parser, and each
 * buffer update refreshes only the channels whose video source combo selects that stream.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.Editors;
using TS.Parse;
using H46_IniFile;

namespace wfCmHdDecEncH46
{
    public partial class HDDecEncH46_UserControl : UserControl
    {
        #region Member Variables
            /// <summary>
            /// One parser per transport-stream input, routed by the DecEncH46_TSbuf setters: ts1
            /// serves source index 0, ts2 serves index 1 and tsL serves index 2.
            /// </summary>
            TS.Parse.ClsParseTS tsL = new TS.Parse.ClsParseTS();
            TS.Parse.ClsParseTS ts1 = new TS.Parse.ClsParseTS();
            TS.Parse.ClsParseTS ts2 = new TS.Parse.ClsParseTS();

            /// <summary>
            /// Per-channel fields whose trailing digit 1 to 3 names the channel. They all start at
            /// zero or false.
            /// </summary>
            private int enc1VPID = 0, enc2VPID = 0, enc3VPID = 0;
            private int enc1APID = 0, enc2APID = 0, enc3APID = 0;
            private int enc1PCRPID = 0, enc2PCRPID = 0, enc3PCRPID = 0;

            private byte enc1VType = 0, enc2VType = 0, enc3VType = 0;
            private byte enc1AType = 0, enc2AType = 0, enc3AType = 0;
            private bool Encoding_Enabled1 = false, Encoding_Enabled2 = false, Encoding_Enabled3 = false;
            private bool PCRPIDVPID_Enabled1 = false, PCRPIDVPID_Enabled2 = false, PCRPIDVPID_Enabled3 = false;

            private System.ComponentModel.IContainer components = null;
            /// <summary>
            /// Ini path. It is assigned only through iniFiless and is also read by the ts_name
            /// setters, so iniFiless should be set before them.
            /// </summary>
            private string myInifile = null;
            /// <summary>
            /// RxBuf holds a private copy of the last block given to DecEncH46_buf, and TxBuf holds
            /// the last block the getter built. Both start with `length` bytes and are replaced by
            /// later sets and reads.
            /// </summary>
            private byte[] TxBuf = new byte[length];
            private byte[] RxBuf = new byte[length];
        #endregion

        #region Manipulate
        #region Constructors

            /// <summary>
            /// Builds the designer controls, then shows channel 1: tabPage1 stays attached to
            /// tabControl1 and the other two pages are detached. This is the same layout
            /// toolStripButton1_Click produces.
            /// </summary>
            public HDDecEncH46_UserControl()
            {
                InitializeComponent();

                this.tabControl1.SelectedIndex = 0;
                this.tabPage1.Parent = this.tabControl1;
                this.tabPage2.Parent = null;
                this.tabPage3.Parent = null;
            }
        #endregion
        #endregion

        #region Properties
            public String m_IpAddress
            {
                get { return _ipAddress; }
                // A null value is ignored, so the previous address is kept.
                set { if (value != null) _ipAddress = value; }
            }

            public byte[] DecEncH46_buf
            {
                get
                {
                    // Each read rebuilds TxBuf from the current RxBuf through RelocateParameters
                    // and returns that result.
                    TxBuf = new byte[RxBuf.Length];
                    TxBuf = RelocateParameters(RxBuf);
                    return TxBuf;
                }
                set
                {
                    // Null is ignored and leaves RxBuf and the controls as they were. The
                    // element-by-element copy means later changes to the caller's array do not
                    // reach RxBuf, and Initialize_DecEncH46 works on that copy.
                    if (value != null)
                    {
                        RxBuf = new byte[value.Length];
                        for (int i = 0; i < value.Length; i++) RxBuf[i] = value[i];

                        Initialize_DecEncH46(RxBuf);
                    }
                }
            }

            public string ts_name1
            {
                set
                {
                    if (value != null)
                    {
                        // Save each channel's current source index, using 0 when nothing is
                        // selected, because clearing the item lists below drops the selection.
                        int a = (this.comboBox_video_source_1.SelectedItem != null) ? this.comboBox_video_source_1.SelectedIndex : 0;
                        int b = (this.comboBox_video_source_2.SelectedItem != null) ? this.comboBox_video_source_2.SelectedIndex : 0;
                        int c = (this.comboBox_video_source_3.SelectedItem != null) ? this.comboBox_video_source_3.SelectedIndex : 0;

                        // ts_name1, ts_name2 and ts_name share this body. Each stores its own
                        // name, then rebuilds all three source lists. Entry 0 shows tsName1, entry 1
                        // shows tsName2 and entry 2 shows tsName. The ini texts in opt only bound the
                        // count and are not shown. Entries past index 2 get no text.
                        tsName1 = value;
                        H46_IniFile.H46_ClsIni H46_ini = new H46_IniFile.H46_ClsIni(myInifile);
                        string[] opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "dech46.source.opt");
                        int[] val = H46_ini.GetIntArray("3chTc01HDdecEnc", "dech46.source.val");

                        this.comboBox_video_source_1.Items.Clear();
                        this.comboBox_video_source_2.Items.Clear();
                        this.comboBox_video_source_3.Items.Clear();
                        // The count is the shorter ini array: for example, 3 texts and 2 values
                        // give 2 items. One ComboItem object is added to all three lists, so each
                        // channel sees the same Text and Tag for that position.
                        for (int i = 0; i < opt.Length && i < val.Length; i++)
                        {
                            DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                            if (i == 0) cmbitem.Text = tsName1;
                            if (i == 1) cmbitem.Text = tsName2;
                            if (i == 2) cmbitem.Text = tsName;
                            // The Tag carries the ini value at the same position. SetCmbIndexByTag
                            // matches against this kind of int tag.
                            cmbitem.Tag = val[i];
                            this.comboBox_video_source_1.Items.Add(cmbitem);
                            this.comboBox_video_source_2.Items.Add(cmbitem);
                            this.comboBox_video_source_3.Items.Add(cmbitem);
                        }
                        // Reapplying the saved indexes assumes the rebuilt list is still long
                        // enough. With a 2-item list, a saved index of 2 is out of range.
                        this.comboBox_video_source_1.SelectedIndex = a;
                        this.comboBox_video_source_2.SelectedIndex = b;
                        this.comboBox_video_source_3.SelectedIndex = c;
                    }
                }
            }            
            /// <summary>
            /// Stream for source index 0 of every channel's video source combo. It is parsed by ts1
            /// and captioned by ts_name1.
            /// </summary>
            public byte[] DecEncH46_TSbuf1
            {
                // Returns the stored array itself, not a copy.
                get { return DecEncH46_ts_rxbuf1; }
                set
                {
                    if (value != null)
                    {
                        // Copy the input first so the parser holds data the caller can no longer
                        // change, then hand that copy to ts1.
                        DecEncH46_ts_rxbuf1 = new byte[value.Length];
                        for (int i = 0; i < value.Length; i++) DecEncH46_ts_rxbuf1[i] = value[i];
                        ts1.ts_buf = DecEncH46_ts_rxbuf1;

                        // Only channels whose source combo is on index 0 are refreshed, and the
                        // first Refresh_Program argument is the zero-based channel. For example,
                        // with combo 2 on index 0 and the others on 1, only Refresh_Program(1,
                        // ts1) runs.
                        if (this.comboBox_video_source_1.SelectedIndex == 0)
                        {
                            this.Refresh_Program(0, ts1);
                        }
                        if (this.comboBox_video_source_2.SelectedIndex == 0)
                        {
                            this.Refresh_Program(1, ts1);
                        }
                        if (this.comboBox_video_source_3.SelectedIndex == 0)
                        {
                            this.Refresh_Program(2, ts1);
                        }
                    }
                }
            }

            /// <summary>
            /// Stores the caption for source index 1 (the ts2 stream), then rebuilds all three
            /// source lists as ts_name1 does, keeping each channel's saved selection.
            /// </summary>
            public string ts_name2
            {
                set
                {
                    if (value != null)
                    {
                        // Save the selections before the lists are cleared. A channel with no
                        // selection falls back to index 0.
                        int a = (this.comboBox_video_source_1.SelectedItem != null) ? this.comboBox_video_source_1.SelectedIndex : 0;
                        int b = (this.comboBox_video_source_2.SelectedItem != null) ? this.comboBox_video_source_2.SelectedIndex : 0;
                        int c = (this.comboBox_video_source_3.SelectedItem != null) ? this.comboBox_video_source_3.SelectedIndex : 0;

                        tsName2 = value;
                        H46_IniFile.H46_ClsIni H46_ini = new H46_IniFile.H46_ClsIni(myInifile);
                        string[] opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "dech46.source.opt");
                        int[] val = H46_ini.GetIntArray("3chTc01HDdecEnc", "dech46.source.val");

                        this.comboBox_video_source_1.Items.Clear();
                        this.comboBox_video_source_2.Items.Clear();
                        this.comboBox_video_source_3.Items.Clear();
                        for (int i = 0; i < opt.Length && i < val.Length; i++)
                        {
                            DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                            if (i == 0) cmbitem.Text = tsName1;
                            if (i == 1) cmbitem.Text = tsName2;
                            if (i == 2) cmbitem.Text = tsName;
                            cmbitem.Tag = val[i];
                            this.comboBox_video_source_1.Items.Add(cmbitem);
                            this.comboBox_video_source_2.Items.Add(cmbitem);
                            this.comboBox_video_source_3.Items.Add(cmbitem);
                        }
                        this.comboBox_video_source_1.SelectedIndex = a;
                        this.comboBox_video_source_2.SelectedIndex = b;
                        this.comboBox_video_source_3.SelectedIndex = c;
                    }
                }
            }
            /// <summary>
            /// Stream for source index 1, parsed by ts2. A combo with no selection has
            /// SelectedIndex -1, matches none of the checks below and is not refreshed.
            /// </summary>
            public byte[] DecEncH46_TSbuf2
            {
                get { return DecEncH46_ts_rxbuf2; }
                set
                {
                    if (value != null)
                    {
                        // Same copy-then-assign order as DecEncH46_TSbuf1, so ts2 never shares the
                        // caller's array.
                        DecEncH46_ts_rxbuf2 = new byte[value.Length];
                        for (int i = 0; i < value.Length; i++) DecEncH46_ts_rxbuf2[i] = value[i];
                        ts2.ts_buf = DecEncH46_ts_rxbuf2;
                        // Example: with combos 1 and 3 on index 1, this setter calls
                        // Refresh_Program(0, ts2) and Refresh_Program(2, ts2), and channel 2 is
                        // left alone.
                        if (this.comboBox_video_source_1.SelectedIndex == 1)
                        {
                            this.Refresh_Program(0, ts2);
                        }
                        if (this.comboBox_video_source_2.SelectedIndex == 1)
                        {
                            this.Refresh_Program(1, ts2);
                        }
                        if (this.comboBox_video_source_3.SelectedIndex == 1)
                        {
                            this.Refresh_Program(2, ts2);
                        }
                    }
                }
            }

            /// <summary>
            /// Stores the caption for source index 2 (the tsL stream), then rebuilds the three
            /// source lists and restores the saved selections.
            /// </summary>
            public string ts_name
            {
                set
                {
                    if (value != null)
                    {
                        int a = (this.comboBox_video_source_1.SelectedItem != null) ? this.comboBox_video_source_1.SelectedIndex : 0;
                        int b = (this.comboBox_video_source_2.SelectedItem != null) ? this.comboBox_video_source_2.SelectedIndex : 0;
                        int c = (this.comboBox_video_source_3.SelectedItem != null) ? this.comboBox_video_source_3.SelectedIndex : 0;

                        tsName = value;
                        // Reads the same two ini arrays as iniFiless, so the list length follows
                        // the ini file while the texts come from the three stream names.
                        H46_IniFile.H46_ClsIni H46_ini = new H46_IniFile.H46_ClsIni(myInifile);
                        string[] opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "dech46.source.opt");
                        int[] val = H46_ini.GetIntArray("3chTc01HDdecEnc", "dech46.source.val");

                        this.comboBox_video_source_1.Items.Clear();
                        this.comboBox_video_source_2.Items.Clear();
                        this.comboBox_video_source_3.Items.Clear();
                        for (int i = 0; i < opt.Length && i < val.Length; i++)
                        {
                            DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                            if (i == 0) cmbitem.Text = tsName1;
                            if (i == 1) cmbitem.Text = tsName2;
                            if (i == 2) cmbitem.Text = tsName;
                            cmbitem.Tag = val[i];
                            this.comboBox_video_source_1.Items.Add(cmbitem);
                            this.comboBox_video_source_2.Items.Add(cmbitem);
                            this.comboBox_video_source_3.Items.Add(cmbitem);
                        }
                        this.comboBox_video_source_1.SelectedIndex = a;
                        this.comboBox_video_source_2.SelectedIndex = b;
                        this.comboBox_video_source_3.SelectedIndex = c;
                    }
                }
            }
            /// <summary>
            /// Stream for source index 2, parsed by tsL.
            /// </summary>
            public byte[] DecEncH46_TSbuf
            {
                get { return DecEncH46_ts_rxbuf; }
                set
                {
                    if (value != null)
                    {
                        DecEncH46_ts_rxbuf = new byte[value.Length];
                        for (int i = 0; i < value.Length; i++) DecEncH46_ts_rxbuf[i] = value[i];
                        // tsL keeps a reference to the copied array, which the getter above also
                        // returns.
                        tsL.ts_buf = DecEncH46_ts_rxbuf;

                        // Each channel on index 2 is refreshed from tsL. The checks are
                        // independent, so one update can refresh zero to three channels.
                        if (this.comboBox_video_source_1.SelectedIndex == 2)
                        {
                            this.Refresh_Program(0, tsL);
                        }
                        if (this.comboBox_video_source_2.SelectedIndex == 2)
                        {
                            this.Refresh_Program(1, tsL);
                        }
                        if (this.comboBox_video_source_3.SelectedIndex == 2)
                        {
                            this.Refresh_Program(2, tsL);
                        }
                    }
                }
            }
            /// <summary>
            /// Selects the first item whose Tag equals my_tag and returns its index. If nothing
            /// matches, it uses defaultIdx or, failing that, clears and disables the combo and
            /// returns -1. Example: with tags {0, 5, 9}, my_tag 5 selects and returns 1, while
            /// my_tag 7 with defaultIdx 2 selects and returns 2.
            /// </summary>
            private int SetCmbIndexByTag(ref DevComponents.DotNetBar.Controls.ComboBoxEx cmb, int my_tag, int defaultIdx)
            {
                int selectIdx = -1;
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    // Every item's Tag must be a boxed int, or this cast throws. Only the first
                    // matching item is taken.
                    if ((int)((DevComponents.Editors.ComboItem)cmb.Items[i]).Tag == my_tag)
                    {
                        selectIdx = i;
                        cmb.SelectedIndex = i;
                        break;

                    }
                }
                // The fallback applies only when defaultIdx is between 1 and Count - 1. A
                // defaultIdx of 0 or less, or one past the end, leads to the disable branch
                // instead.
                if (selectIdx < 0 && defaultIdx > 0 && defaultIdx < cmb.Items.Count)
                {
                    selectIdx = defaultIdx;
                    cmb.SelectedIndex = defaultIdx;
                }
                else if (selectIdx < 0)
                {
                    // A later match selects an item but does not set Enabled back to true.
                    cmb.SelectedItem = null;
                    cmb.Enabled = false;
                }
                return selectIdx;
            }

            /// <summary>
            /// Ini path shown in the designer's Data category. Setting it fills labels and combo
            /// lists from that file.
            /// </summary>
            [Category("Data")]
            [Browsable(true)]
            [DisplayName("iniFiless")]
            public string iniFiless
            {
                get
                {
                    return myInifile;
                }
                set
                {
                    // The path is stored even when null, but a null path returns here and leaves
                    // every label and list untouched.
                    myInifile = value;
                    if (value == null) return;
                    string[] opt;
                    int[] val;
                    H46_IniFile.H46_ClsIni H46_ini = new H46_IniFile.H46_ClsIni(value);

                    //groupbox 標題文字
                    this.groupBox_enc1.Text = this.groupBox_enc2.Text = this.groupBox_enc3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.Device.enc.Text");
                    // Each caption read is assigned to all three channels' controls, so the
                    // channels always show identical texts.
                    this.groupBox_dec1.Text = this.groupBox_dec2.Text = this.groupBox_dec3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.Device.dec.Text");
                    this.groupBox_video1.Text = this.groupBox_video2.Text = this.groupBox_video3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.videoAll");
                    this.groupBox_audio1.Text = this.groupBox_audio2.Text = this.groupBox_audio3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.audioAll");
                    this.checkBox_encEnabled1.Text = this.checkBox_encEnabled2.Text = this.checkBox_encEnabled3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.enc_enabled");
                    this.label_gop1.Text = this.label_gop2.Text = this.label_gop3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.gop");
                    this.lable_sysbitrate1.Text = this.lable_sysbitrate2.Text = this.lable_sysbitrate3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.sysbitrate");
                    this.label_EncLevel1.Text = this.label_EncLevel2.Text = this.label_EncLevel3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.level");
                    this.label_CBR1.Text = this.label_CBR2.Text = this.label_CBR3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.CBR");
                    this.label_bitrate1.Text = this.label_bitrate2.Text = this.label_bitrate3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.bitrate");
                    // The key "dech46.pixel" also feeds label_pixel. "dech46.samplel" is read
                    // below for lable_audSf, while label_sample uses "ench46.samplel".
                    // "ench46.encmode" feeds both label_encmode and label_h2641 to label_h2643.
                    this.label_videopixel1.Text = this.label_videopixel2.Text = this.label_videopixel3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.pixel");
                    this.label_encmode1.Text = this.label_encmode2.Text = this.label_encmode3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.encmode");
                    this.label_audioRate1.Text = this.label_audioRate2.Text = this.label_audioRate3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.audiobitrate");
                    this.label_sample1.Text = this.label_sample2.Text = this.label_sample3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.samplel");
                    this.label_video_source_1.Text = this.label_video_source_2.Text = this.label_video_source_3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.input");
                    this.label_name_1.Text = this.label_name_2.Text = this.label_name_3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.name");
                    this.lable_audSf1.Text = this.lable_audSf2.Text = this.lable_audSf3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.samplel");
                    this.label_apid_1.Text = this.label_apid_2.Text = this.label_apid_3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.audioPid");
                    this.label_vpid_1.Text = this.label_vpid_2.Text = this.label_vpid_3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.videoPid");
                    this.label_track1.Text = this.label_track2.Text = this.label_track3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.track");
                    this.label_volume1.Text = this.label_volume2.Text = this.label_volume3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.volume");
                    this.label_pixel1.Text = this.label_pixel2.Text = this.label_pixel3.Text = H46_ini.GetString("3chTc01HDdecEnc", "dech46.pixel");
                    this.label_gopsize1.Text = this.label_gopsize2.Text = this.label_gopsize3.Text = H46_ini.GetString("3chTc01HDdecEnc", "M28.GOP.size.Text");
                    this.checkBox_pcrvpid1.Text = this.checkBox_pcrvpid2.Text = this.checkBox_pcrvpid3.Text = H46_ini.GetString("3chTc01HDdecEnc", "M28.PcrVPID.Text");
                    this.label_mode1.Text = this.label_mode2.Text = this.label_mode3.Text = H46_ini.GetString("3chTc01HDdecEnc", "M28.MODE.Text");
                    this.label_h2641.Text = this.label_h2642.Text = this.label_h2643.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.encmode");

                    // Each toolbar button gets its own channel caption, unlike the shared labels
                    // above.
                    toolStripButton1.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.Channel_1.Text");
                    toolStripButton2.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.Channel_2.Text");
                    toolStripButton3.Text = H46_ini.GetString("3chTc01HDdecEnc", "ench46.Channel_3.Text");

                    //新增combobox Items
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "ench46.cbr.opt");
                    // Items are appended to whatever the lists already hold. Text comes from opt
                    // and Tag from val at the same position, and the count is the shorter array.
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "ench46.cbr.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        // One ComboItem instance is placed in all three CBR lists, as in every
                        // loop below.
                        this.comboBoxEx_CBR1.Items.Add(cmbitem);
                        this.comboBoxEx_CBR2.Items.Add(cmbitem);
                        this.comboBoxEx_CBR3.Items.Add(cmbitem);
                    }
                    
                    // The source list starts with the ini texts. A later ts_name1, ts_name2 or
                    // ts_name set clears it and shows stream names at positions 0 to 2 instead.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "dech46.source.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "dech46.source.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBox_video_source_1.Items.Add(cmbitem);
                        this.comboBox_video_source_2.Items.Add(cmbitem);
                        this.comboBox_video_source_3.Items.Add(cmbitem);
                    }
                    

                    // Encoder level options for the three EncLevel combos, paired by position like
                    // the CBR list.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "ench46.level.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "ench46.level.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_EncLevel1.Items.Add(cmbitem);
                        this.comboBoxEx_EncLevel2.Items.Add(cmbitem);
                        this.comboBoxEx_EncLevel3.Items.Add(cmbitem);
                    }
                    // Encoder mode options for the three encmode combos.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "ench46.encmode.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "ench46.encmode.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_encmode1.Items.Add(cmbitem);
                        this.comboBoxEx_encmode2.Items.Add(cmbitem);
                        this.comboBoxEx_encmode3.Items.Add(cmbitem);
                    }
                    
                    // Sample options for comboBoxEx_sample1 to comboBoxEx_sample3.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "ench46.sample.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "ench46.sample.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_sample1.Items.Add(cmbitem);
                        this.comboBoxEx_sample2.Items.Add(cmbitem);
                        this.comboBoxEx_sample3.Items.Add(cmbitem);
                    }
                    
                    // Audio rate options for the three audioRate combos.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "ench46.audiorate.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "ench46.audiorate.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_audioRate1.Items.Add(cmbitem);
                        this.comboBoxEx_audioRate2.Items.Add(cmbitem);
                        this.comboBoxEx_audioRate3.Items.Add(cmbitem);
                    }
                    // Audio sampling options for the audSf combos. These are read from the dech46
                    // keys, not the ench46 sample keys used above.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "dech46.audfs.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "dech46.audfs.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_audSf1.Items.Add(cmbitem);
                        this.comboBoxEx_audSf2.Items.Add(cmbitem);
                        this.comboBoxEx_audSf3.Items.Add(cmbitem);
                    }
                    // Track options for the three track combos.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "dech46.track.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "dech46.track.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_track1.Items.Add(cmbitem);
                        this.comboBoxEx_track2.Items.Add(cmbitem);
                        this.comboBoxEx_track3.Items.Add(cmbitem);
                    }
                    // The "M28.Video.resl" pairs fill the mode combos of all three channels.
                    opt = H46_ini.GetStringArray("3chTc01HDdecEnc", "M28.Video.resl.opt");
                    val = H46_ini.GetIntArray("3chTc01HDdecEnc", "M28.Video.resl.val");
                    for (int i = 0; i < opt.Length && i < val.Length; i++)
                    {
                        DevComponents.Editors.ComboItem cmbitem = new DevComponents.Editors.ComboItem();
                        cmbitem.Text = opt[i];
                        cmbitem.Tag = val[i];
                        this.comboBoxEx_mode1.Items.Add(cmbitem);
                        this.comboBoxEx_mode2.Items.Add(cmbitem);
                        this.comboBoxEx_mode3.Items.Add(cmbitem);
                    }
                }
            }
        #endregion

    #region Event Handlers
        /// <summary>
        /// Shows channel 1. Setting SelectedIndex to 0 and then leaving only tabPage1 attached
        /// means the tab control holds a single page.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 0;
            this.tabPage1.Parent = this.tabControl1;
            this.tabPage2.Parent = null;
            this.tabPage3.Parent = null;
        }

        /// <summary>
        /// Shows channel 2: tabPage2 becomes the only page attached to tabControl1.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 0;
            this.tabPage1.Parent = null;
            this.tabPage2.Parent = this.tabControl1;
            this.tabPage3.Parent = null;
        }

        /// <summary>
        /// Shows channel 3: tabPage3 becomes the only attached page, and the others are detached
        /// but not disposed.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 0;
            this.tabPage1.Parent = null;
            this.tabPage2.Parent = null;
            this.tabPage3.Parent = this.tabControl1;
        }

    #endregion

    }
}
