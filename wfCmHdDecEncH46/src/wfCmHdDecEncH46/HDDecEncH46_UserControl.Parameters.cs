/*
 * Loads the three-channel encoder settings from a received message into this control's editors,
 * and builds an outgoing message from those editors. Initialize_DecEncH46 uses the mode byte at
 * index 1 to decide which editors are enabled and which option lists to load from the ini file. It
 * then walks 30 bytes per channel from index 5, clamps values into each control's range, and
 * stores PID, type and flag bytes in fields. It also rewrites the caller's buffer: it byte-swaps
 * every 16-bit field in place and replaces some out-of-range bytes. RelocateParameters must
 * therefore get that same buffer afterwards. It clones the buffer, takes values back from enabled
 * controls and the stored fields, and writes 16-bit fields through PutUInt16.
 */
namespace wfCmHdDecEncH46 {
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.Controls;
    using System.Net.Sockets;
    using TS.Parse;
    using DevComponents.Editors;
    using DevComponents.DotNetBar;

    public partial class HDDecEncH46_UserControl : System.Windows.Forms.UserControl {

        /// <summary>
        /// Fills the editors of all three channels from one received message. A single cursor, m_n,
        /// runs from byte 5 to byte 94, so RxMsgBuf must hold at least 95 bytes or the later reads
        /// throw IndexOutOfRangeException. The method writes into RxMsgBuf itself: it swaps each
        /// 16-bit field in place and resets some out-of-range bytes. RelocateParameters relies on
        /// that state. A disabled control is never updated, but the Encoding_Enabled,
        /// PCRPIDVPID_Enabled, PID and type fields are set in every case.
        /// </summary>
        private void Initialize_DecEncH46(byte[] RxMsgBuf) {
            // These editors are enabled whatever the mode byte holds; the branch below only
            // toggles the editors that differ between the two modes.
            checkBox_encEnabled3.Enabled = checkBox_encEnabled2.Enabled = checkBox_encEnabled1.Enabled = true;

            comboBoxEx_CBR3.Enabled = comboBoxEx_CBR2.Enabled = comboBoxEx_CBR1.Enabled = true;

            numericUpDown_bitrate3.Enabled = numericUpDown_bitrate2.Enabled = numericUpDown_bitrate1.Enabled = true;

            comboBoxEx_videopixel3.Enabled = comboBoxEx_videopixel2.Enabled = comboBoxEx_videopixel1.Enabled = true;

            comboBoxEx_gop3.Enabled = comboBoxEx_gop2.Enabled = comboBoxEx_gop1.Enabled = true;

            comboBoxEx_encmode3.Enabled = comboBoxEx_encmode2.Enabled = comboBoxEx_encmode1.Enabled = true;

            comboBoxEx_audioRate3.Enabled = comboBoxEx_audioRate2.Enabled = comboBoxEx_audioRate1.Enabled = true;

            comboBoxEx_sample3.Enabled = comboBoxEx_sample2.Enabled = comboBoxEx_sample1.Enabled = true;

            comboBox_video_source_3.Enabled = comboBox_video_source_2.Enabled = comboBox_video_source_1.Enabled = true;

            comboBoxEx_name_3.Enabled = comboBoxEx_name_2.Enabled = comboBoxEx_name_1.Enabled = true;

            comboBoxEx_audSf3.Enabled = comboBoxEx_audSf2.Enabled = comboBoxEx_audSf1.Enabled = true;

            comboBoxEx_track3.Enabled = comboBoxEx_track2.Enabled = comboBoxEx_track1.Enabled = true;

            numericUpDown_volume3.Enabled = numericUpDown_volume2.Enabled = numericUpDown_volume1.Enabled = true;

            comboBoxEx_pixel3.Enabled = comboBoxEx_pixel2.Enabled = comboBoxEx_pixel1.Enabled = true;

            comboBoxEx_h2643.Enabled = comboBoxEx_h2642.Enabled = comboBoxEx_h2641.Enabled = true;

            // Mode byte 0 makes the GOP size, pcrvpid and mode editors editable and locks encoding
            // level and system bitrate; any other value does the opposite. Later reads check
            // Enabled, so this choice also decides which bytes reach the UI and which bytes
            // RelocateParameters copies back unchanged.
            if (RxMsgBuf[1] == 0)//引进来  3#逻辑部分
            {
                numericUpDown_gopsize3.Enabled = numericUpDown_gopsize2.Enabled = numericUpDown_gopsize1.Enabled = true;

                CheckBox c7 = checkBox_pcrvpid1;
                CheckBox c8 = checkBox_pcrvpid2;
                CheckBox c9 = checkBox_pcrvpid3;
                c9.Enabled = c8.Enabled = c7.Enabled = true;

                comboBoxEx_mode3.Enabled = comboBoxEx_mode2.Enabled = comboBoxEx_mode1.Enabled = true;

                comboBoxEx_EncLevel3.Enabled = comboBoxEx_EncLevel2.Enabled = comboBoxEx_EncLevel1.Enabled = false;

                numericUpDown_sysbitrate3.Enabled = numericUpDown_sysbitrate2.Enabled = numericUpDown_sysbitrate1.Enabled = false;


                // With no ini file the method returns here. The Enabled states are already set,
                // but no list is filled and no byte is read, so the controls and the fields such
                // as enc1VPID keep their previous values.
                if (myInifile != null) {
                    H46_IniFile.H46_ClsIni iniFile = new H46_IniFile.H46_ClsIni(myInifile);
                    String[] strOpt;
                    int[] intVal;
                    // Option texts and their values come from two parallel keys in the same
                    // section; text i is paired with value i and stored as the item's Tag.
                    strOpt = iniFile.GetStringArray("3chTc01HDdecEnc", "m28.encodeStd.opt");
                    intVal = iniFile.GetIntArray("3chTc01HDdecEnc", "m28.encodeStd.val");

                    comboBoxEx_h2641.Items.Clear();//費這麼大周折栽進去
                    comboBoxEx_h2642.Items.Clear();
                    comboBoxEx_h2643.Items.Clear();

                    // The loop stops at the shorter of the two arrays, so surplus entries in the
                    // longer one are dropped. Each ComboItem object is added to all three channel
                    // lists, so a tag means the same option on every channel.
                    for (int i = 0; i < strOpt.Length && i < intVal.Length; i++) {
                        ComboItem cmb = new ComboItem();
                        cmb.Text = strOpt[i];
                        cmb.Tag = intVal[i];
                        comboBoxEx_h2641.Items.Add(cmb);
                        comboBoxEx_h2642.Items.Add(cmb);
                        comboBoxEx_h2643.Items.Add(cmb);
                    }

                    strOpt = iniFile.GetStringArray("3chTc01HDdecEnc", "M28.GOP.struct.opt");
                    intVal = iniFile.GetIntArray("3chTc01HDdecEnc", "M28.GOP.struct.val");

                    comboBoxEx_gop1.Items.Clear();
                    comboBoxEx_gop2.Items.Clear();
                    comboBoxEx_gop3.Items.Clear();

                    for (int i = 0; i < strOpt.Length && i < intVal.Length; i++) {
                        ComboItem cmb = new ComboItem();
                        cmb.Text = strOpt[i];
                        cmb.Tag = intVal[i];
                        comboBoxEx_gop1.Items.Add(cmb);
                        comboBoxEx_gop2.Items.Add(cmb);
                        comboBoxEx_gop3.Items.Add(cmb);
                    }

                    // One pixel list feeds both the videopixel and the pixel combos of every
                    // channel.
                    strOpt = iniFile.GetStringArray("3chTc01HDdecEnc", "M28.pixel.opt");
                    intVal = iniFile.GetIntArray("3chTc01HDdecEnc", "M28.pixel.val");

                    comboBoxEx_videopixel1.Items.Clear();
                    comboBoxEx_videopixel2.Items.Clear();
                    comboBoxEx_videopixel3.Items.Clear();

                    // The pixel combos are cleared together with the videopixel ones because the
                    // loop below refills both from the same entries.
                    comboBoxEx_pixel1.Items.Clear();
                    comboBoxEx_pixel2.Items.Clear();
                    comboBoxEx_pixel3.Items.Clear();

                    for (int i = 0; i < strOpt.Length && i < intVal.Length; i++) {
                        ComboItem cmb = new ComboItem();
                        cmb.Text = strOpt[i];
                        cmb.Tag = intVal[i];
                        comboBoxEx_videopixel1.Items.Add(cmb);
                        comboBoxEx_videopixel2.Items.Add(cmb);
                        comboBoxEx_videopixel3.Items.Add(cmb);

                        comboBoxEx_pixel1.Items.Add(cmb);
                        comboBoxEx_pixel2.Items.Add(cmb);
                        comboBoxEx_pixel3.Items.Add(cmb);
                    }
                }
                else {
                    return;
                }
            }
            else//高清  系統碼率先顯示出來
            {
                numericUpDown_gopsize3.Enabled = numericUpDown_gopsize2.Enabled = numericUpDown_gopsize1.Enabled = false;

                CheckBox c7 = checkBox_pcrvpid1;
                CheckBox c8 = checkBox_pcrvpid2;
                CheckBox c9 = checkBox_pcrvpid3;
                c9.Enabled = c8.Enabled = c7.Enabled = false;

                comboBoxEx_mode3.Enabled = comboBoxEx_mode2.Enabled = comboBoxEx_mode1.Enabled = false;

                comboBoxEx_EncLevel3.Enabled = comboBoxEx_EncLevel2.Enabled = comboBoxEx_EncLevel1.Enabled = true;

                numericUpDown_sysbitrate3.Enabled = numericUpDown_sysbitrate2.Enabled = numericUpDown_sysbitrate1.Enabled = true;

                // Same three list loads as the mode 0 branch, but read from the keys used for a
                // nonzero mode byte.
                if (myInifile != null) {
                    H46_IniFile.H46_ClsIni iniFile = new H46_IniFile.H46_ClsIni(myInifile);
                    String[] strOpt;
                    int[] intVal;

                    strOpt = iniFile.GetStringArray("3chTc01HDdecEnc", "ench46.encodeStd.opt");
                    intVal = iniFile.GetIntArray("3chTc01HDdecEnc", "ench46.encodeStd.val");

                    comboBoxEx_h2641.Items.Clear();//費這麼大周折栽進去
                    comboBoxEx_h2642.Items.Clear();
                    comboBoxEx_h2643.Items.Clear();

                    for (int i = 0; i < strOpt.Length && i < intVal.Length; i++) {
                        ComboItem cmb = new ComboItem();
                        cmb.Text = strOpt[i];
                        cmb.Tag = intVal[i];
                        comboBoxEx_h2641.Items.Add(cmb);
                        comboBoxEx_h2642.Items.Add(cmb);
                        comboBoxEx_h2643.Items.Add(cmb);
                    }

                    strOpt = iniFile.GetStringArray("3chTc01HDdecEnc", "ench46.gop.opt");
                    intVal = iniFile.GetIntArray("3chTc01HDdecEnc", "ench46.gop.val");

                    comboBoxEx_gop1.Items.Clear();
                    comboBoxEx_gop2.Items.Clear();
                    comboBoxEx_gop3.Items.Clear();

                    for (int i = 0; i < strOpt.Length && i < intVal.Length; i++) {
                        ComboItem cmb = new ComboItem();
                        cmb.Text = strOpt[i];
                        cmb.Tag = intVal[i];
                        comboBoxEx_gop1.Items.Add(cmb);
                        comboBoxEx_gop2.Items.Add(cmb);
                        comboBoxEx_gop3.Items.Add(cmb);
                    }

                    strOpt = iniFile.GetStringArray("3chTc01HDdecEnc", "dech46.pixel.opt");
                    intVal = iniFile.GetIntArray("3chTc01HDdecEnc", "dech46.pixel.val");

                    comboBoxEx_videopixel1.Items.Clear();
                    comboBoxEx_videopixel2.Items.Clear();
                    comboBoxEx_videopixel3.Items.Clear();

                    comboBoxEx_pixel1.Items.Clear();
                    comboBoxEx_pixel2.Items.Clear();
                    comboBoxEx_pixel3.Items.Clear();

                    for (int i = 0; i < strOpt.Length && i < intVal.Length; i++) {
                        ComboItem cmb = new ComboItem();
                        cmb.Text = strOpt[i];
                        cmb.Tag = intVal[i];
                        comboBoxEx_videopixel1.Items.Add(cmb);
                        comboBoxEx_videopixel2.Items.Add(cmb);
                        comboBoxEx_videopixel3.Items.Add(cmb);

                        comboBoxEx_pixel1.Items.Add(cmb);
                        comboBoxEx_pixel2.Items.Add(cmb);
                        comboBoxEx_pixel3.Items.Add(cmb);
                    }
                }
                else {
                    return;
                }

            }

            // tmp and tmp16 are scratch space for the byte swaps. n_i and n_j point at the current
            // one- or two-byte field. Channel 1 starts at offset 5, channel 2 at 35 and channel 3
            // at 65, and each channel spans 30 bytes.
            byte tmp = 0;//換字節
            UInt16 tmp16 = 0;//換字節
            int m_n = 5;//枚舉下標
            int n_i = 0;//碼流下標
            int n_j = 0;//碼流下標
            int n_k = 0;
            int n_n = 0;
            n_i = m_n;
            // Any nonzero byte counts as enabled. The field is set even when the checkbox is not
            // updated.
            Encoding_Enabled1 = (RxMsgBuf[n_i] == 0x00) ? false : true;
            if (checkBox_encEnabled1.Enabled)//引進來開啓編碼
            {
                checkBox_encEnabled1.Checked = Encoding_Enabled1;
            }
            // 16-bit fields arrive high byte first. Swapping the two bytes in place and reading
            // with BitConverter gives the value on a little-endian machine: received 0x01 0x2C
            // become 0x2C 0x01 and read as 300. The swap stays in the caller's buffer.
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            tmp16 = BitConverter.ToUInt16(RxMsgBuf, n_i);
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // tmp16 is clamped first. The clamp changes only what is shown, not the buffer. The
            // system bitrate is enabled only for a nonzero mode byte, so in mode 0 the value is
            // read but not displayed.
            if (numericUpDown_sysbitrate1.Enabled) {
                if (tmp16 < numericUpDown_sysbitrate1.Minimum)
                    tmp16 = (UInt16)numericUpDown_sysbitrate1.Minimum;
                if (tmp16 > numericUpDown_sysbitrate1.Maximum)
                    tmp16 = (UInt16)numericUpDown_sysbitrate1.Maximum;
                numericUpDown_sysbitrate1.Value = tmp16;
            }
            n_i = ++m_n;
            // The byte goes to SetCmbIndexByTag with the combo passed by ref; nothing is selected
            // while the combo is disabled.
            if (comboBoxEx_CBR1.Enabled)//引進來
                SetCmbIndexByTag(ref comboBoxEx_CBR1, RxMsgBuf[n_i], 0);
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            tmp16 = BitConverter.ToUInt16(RxMsgBuf, n_i);
            if (numericUpDown_bitrate1.Enabled) {
                if (tmp16 < numericUpDown_bitrate1.Minimum)
                    tmp16 = (UInt16)numericUpDown_bitrate1.Minimum;
                if (tmp16 > numericUpDown_bitrate1.Maximum)
                    tmp16 = (UInt16)numericUpDown_bitrate1.Maximum;
                numericUpDown_bitrate1.Value = tmp16;
            }
            n_i = ++m_n;
            // In mode 0 a videopixel byte above 1 is replaced by 1 in the buffer before selection,
            // so a received 3 selects tag 1. RelocateParameters later starts from that rewritten
            // byte. For any other mode byte the received value is used as is.
            if (RxMsgBuf[1] == 0x00 && RxMsgBuf[n_i] > 1) {
                RxMsgBuf[n_i] = 1;
                if (comboBoxEx_videopixel1.Enabled)//引進來
                    SetCmbIndexByTag(ref comboBoxEx_videopixel1, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_videopixel1.Enabled)//引進來
                    SetCmbIndexByTag(ref comboBoxEx_videopixel1, RxMsgBuf[n_i], 0);
            }
            if (comboBoxEx_videopixel1.Enabled)//引進來
                SetCmbIndexByTag(ref comboBoxEx_videopixel1, RxMsgBuf[n_i], 0);
          
            // Offsets 7 to 12 hold single-byte list fields: gop, EncLevel, encmode, audioRate,
            // sample and video source. Each one is handed over only when its combo is enabled.
            n_i = ++m_n;
            if (comboBoxEx_gop1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_gop1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            // EncLevel is enabled only for a nonzero mode byte, so in mode 0 this byte is skipped.
            if (comboBoxEx_EncLevel1.Enabled)//預留
                SetCmbIndexByTag(ref comboBoxEx_EncLevel1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_encmode1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_encmode1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_audioRate1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_sample1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_sample1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            // The video source is set before the name byte is read because the name check below
            // branches on this combo's SelectedIndex.
            if (comboBox_video_source_1.Enabled)
                SetCmbIndexByTag(ref comboBox_video_source_1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            n_k = comboBoxEx_name_1.Items.Count;
            n_n = ts1.plist.number;
            // The name byte is handled only if the name combo is enabled and already has a
            // selection. The upper bound depends on the source: index 0 uses ts1.plist.number, 1
            // uses ts2 and 2 uses tsL. A byte at or above that count is reset to 0 in RxMsgBuf, so
            // 5 against a count of 5 becomes 0. Any other source index leaves the byte alone and
            // selects nothing.
            if ((comboBoxEx_name_1.SelectedItem != null) && (comboBoxEx_name_1.Enabled))
            {
                if (comboBox_video_source_1.SelectedIndex == 0x00)
                {
                    if (RxMsgBuf[n_i] >= ts1.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_1, RxBuf[n_i], 0);
                }
                else if (comboBox_video_source_1.SelectedIndex == 0x01) {
                    if (RxMsgBuf[n_i] >= ts2.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_1, RxBuf[n_i], 0);
                }
                else if (comboBox_video_source_1.SelectedIndex == 0x02) {
                    if (RxMsgBuf[n_i] >= tsL.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_1, RxBuf[n_i], 0);
                }
            }
            n_i = ++m_n;
            if (comboBoxEx_audSf1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audSf1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_track1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_track1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            // Unlike the 16-bit fields, volume is clamped inside RxMsgBuf itself, so the clamped
            // byte is what a later clone in RelocateParameters starts from.
            if (numericUpDown_volume1.Enabled) {
                if (RxMsgBuf[n_i] < numericUpDown_volume1.Minimum)
                    RxMsgBuf[n_i] = (byte)numericUpDown_volume1.Minimum;
                if (RxMsgBuf[n_i] > numericUpDown_volume1.Maximum)
                    RxMsgBuf[n_i] = (byte)numericUpDown_volume1.Maximum;
                numericUpDown_volume1.Value = RxMsgBuf[n_i];
            }
            n_i = ++m_n;
            // Same rule as videopixel: in mode 0 a pixel byte above 1 becomes 1 before selection;
            // otherwise the byte is used as received.
            if (RxMsgBuf[1] == 0x00 && RxMsgBuf[n_i] > 1)
            {
                RxMsgBuf[n_i] = 1;
                if (comboBoxEx_pixel1.Enabled)//高清專屬
                    SetCmbIndexByTag(ref comboBoxEx_pixel1, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_pixel1.Enabled)//高清專屬
                    SetCmbIndexByTag(ref comboBoxEx_pixel1, RxMsgBuf[n_i], 0);
            }
            // VPID, APID and PCRPID are swapped like the bitrates but read as signed Int16, so
            // 0x81 0x00 reads as -32512; PutUInt16 still writes that back as 0x81 0x00. The fields
            // are always set, while the labels change only when the name combo is enabled and has
            // a selection.
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc1VPID = BitConverter.ToInt16(RxMsgBuf, n_i);
            if ((comboBoxEx_name_1.SelectedItem != null) && (comboBoxEx_name_1.Enabled))
            {
                labelX_vpid_1.Text = enc1VPID.ToString();
            }
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc1APID = BitConverter.ToInt16(RxMsgBuf, n_i);
            if ((comboBoxEx_name_1.SelectedItem != null) && (comboBoxEx_name_1.Enabled))
            {
                labelX_apid_1.Text = enc1APID.ToString();
            }
            // PCRPID has no label; it is kept only in enc1PCRPID so RelocateParameters can write
            // it back.
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc1PCRPID = BitConverter.ToInt16(RxMsgBuf, n_i);
            // The video and audio type bytes have no editor. They are stored raw and
            // RelocateParameters returns them unchanged.
            n_i = ++m_n;
            enc1VType = RxMsgBuf[n_i];
            n_i = ++m_n;
            enc1AType = RxMsgBuf[n_i];
            n_i = ++m_n;
            // This guard tests the other mode. When the mode byte is exactly 1, any nonzero h264
            // byte becomes 0 before selection. A mode byte such as 2 loaded the nonzero-mode lists
            // above but skips this reset.
            if (RxMsgBuf[1] == 0x01 && RxMsgBuf[n_i] > 0x00)
            {
                RxMsgBuf[n_i] = 0;
                if (comboBoxEx_h2641.Enabled)//高清專屬
                    SetCmbIndexByTag(ref comboBoxEx_h2641, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_h2641.Enabled)//高清專屬
                    SetCmbIndexByTag(ref comboBoxEx_h2641, RxMsgBuf[n_i], 0);
            }
            n_i = ++m_n;

            // PCRPIDVPID_Enabled1 is stored in both modes, but the checkbox is enabled, and so
            // updated, only in mode 0.
            PCRPIDVPID_Enabled1 = (RxMsgBuf[n_i] == 0x00) ? false : true;
            if (checkBox_pcrvpid1.Enabled) {
                checkBox_pcrvpid1.Checked = PCRPIDVPID_Enabled1;
            }
            n_i = ++m_n;
            if (comboBoxEx_mode1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_mode1, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            // GOP size is a single byte, widened into tmp16 only so it can use the same clamping
            // as the bitrates. A byte below Minimum shows as Minimum.
            tmp16 = RxMsgBuf[n_i];
            if (numericUpDown_gopsize1.Enabled) {
                if (tmp16 < numericUpDown_gopsize1.Minimum)
                    tmp16 = (UInt16)numericUpDown_gopsize1.Minimum;
                if (tmp16 > numericUpDown_gopsize1.Maximum)
                    tmp16 = (UInt16)numericUpDown_gopsize1.Maximum;
                numericUpDown_gopsize1.Value = tmp16;
            }

            // Channel 2 starts here at offset 35 and repeats the channel 1 layout field for field.
            // RelocateParameters uses the same layout with base 5 + 30 * ch.
            n_i = ++m_n;
            Encoding_Enabled2 = (RxMsgBuf[n_i] == 0x00) ? false : true;
            if (checkBox_encEnabled2.Enabled)
            {
                checkBox_encEnabled2.Checked = Encoding_Enabled2;
            }
            // Channel 2 system bitrate at offsets 36 and 37, swapped in place like channel 1's.
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            tmp16 = BitConverter.ToUInt16(RxMsgBuf, n_i);
            if (numericUpDown_sysbitrate2.Enabled) {
                if (tmp16 < numericUpDown_sysbitrate2.Minimum)
                    tmp16 = (UInt16)numericUpDown_sysbitrate2.Minimum;
                if (tmp16 > numericUpDown_sysbitrate2.Maximum)
                    tmp16 = (UInt16)numericUpDown_sysbitrate2.Maximum;
                numericUpDown_sysbitrate2.Value = tmp16;
            }
            n_i = ++m_n;
            if (comboBoxEx_CBR2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_CBR2, RxMsgBuf[n_i], 0);
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            tmp16 = BitConverter.ToUInt16(RxMsgBuf, n_i);
            if (numericUpDown_bitrate2.Enabled) {
                if (tmp16 < numericUpDown_bitrate2.Minimum)
                    tmp16 = (UInt16)numericUpDown_bitrate2.Minimum;
                if (tmp16 > numericUpDown_bitrate2.Maximum)
                    tmp16 = (UInt16)numericUpDown_bitrate2.Maximum;
                numericUpDown_bitrate2.Value = tmp16;
            }
            // Same videopixel rule as channel 1, applied to offset 41.
            n_i = ++m_n;
            if (RxMsgBuf[1] == 0x00 && RxMsgBuf[n_i] > 1)
            {
                RxMsgBuf[n_i] = 1;
                if (comboBoxEx_videopixel2.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_videopixel2, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_videopixel2.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_videopixel2, RxMsgBuf[n_i], 0);
            }
            n_i = ++m_n;
            if (comboBoxEx_gop2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_gop2, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_EncLevel2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_EncLevel2, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_encmode2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_encmode2, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_audioRate2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate2, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_sample2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_sample2, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBox_video_source_2.Enabled)
                SetCmbIndexByTag(ref comboBox_video_source_2, RxMsgBuf[n_i], 0);
            // The channel 2 name byte at offset 48 is bounded by the source chosen in
            // comboBox_video_source_2, exactly as for channel 1.
            n_i = ++m_n;
            n_k = comboBoxEx_name_2.Items.Count;
            n_n = ts1.plist.number;
            if ((comboBoxEx_name_2.SelectedItem != null) && (comboBoxEx_name_2.Enabled))
            {
                if (comboBox_video_source_2.SelectedIndex == 0x00) {
                    if (RxMsgBuf[n_i] >= ts1.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_2, RxBuf[n_i], 0);

                }
                else if (comboBox_video_source_2.SelectedIndex == 0x01) {
                    if (RxMsgBuf[n_i] >= ts2.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_2, RxBuf[n_i], 0);
                }
                else if (comboBox_video_source_2.SelectedIndex == 0x02) {
                    if (RxMsgBuf[n_i] >= tsL.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_2, RxBuf[n_i], 0);
                }
            }
            n_i = ++m_n;
            if (comboBoxEx_audSf2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audSf2, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_track2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_track2, RxMsgBuf[n_i], 0);
            // Volume for channel 2 at offset 51, clamped in the buffer as for channel 1.
            n_i = ++m_n;
            if (numericUpDown_volume2.Enabled) {
                if (RxMsgBuf[n_i] < numericUpDown_volume2.Minimum)
                    RxMsgBuf[n_i] = (byte)numericUpDown_volume2.Minimum;
                if (RxMsgBuf[n_i] > numericUpDown_volume2.Maximum)
                    RxMsgBuf[n_i] = (byte)numericUpDown_volume2.Maximum;
                numericUpDown_volume2.Value = RxMsgBuf[n_i];
            }
            n_i = ++m_n;
            if (RxMsgBuf[1] == 0 && RxMsgBuf[n_i] > 1)
            {
                RxMsgBuf[n_i] = 1;
                if (comboBoxEx_pixel2.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_pixel2, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_pixel2.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_pixel2, RxMsgBuf[n_i], 0);
            }
            // Channel 2 PIDs sit at offsets 53 to 58 and are kept in enc2VPID, enc2APID and
            // enc2PCRPID.
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc2VPID = BitConverter.ToInt16(RxMsgBuf, n_i);
            if ((comboBoxEx_name_2.SelectedItem != null) && (comboBoxEx_name_2.Enabled))
            {
                labelX_vpid_2.Text = enc2VPID.ToString();
            }
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc2APID = BitConverter.ToInt16(RxMsgBuf, n_i);
            if ((comboBoxEx_name_2.SelectedItem != null) && (comboBoxEx_name_2.Enabled))
            {
                labelX_apid_2.Text = enc2APID.ToString();
            }
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc2PCRPID = BitConverter.ToInt16(RxMsgBuf, n_i);
            n_i = ++m_n;
            enc2VType = RxMsgBuf[n_i];
            n_i = ++m_n;
            enc2AType = RxMsgBuf[n_i];
            n_i = ++m_n;
            // The h264 reset again applies only when the mode byte is exactly 1.
            if (RxMsgBuf[1] == 0x01 && RxMsgBuf[n_i] > 0x00)
            {
                RxMsgBuf[n_i] = 0x00;
                if (comboBoxEx_h2642.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_h2642, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_h2642.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_h2642, RxMsgBuf[n_i], 0);
            }
            n_i = ++m_n;

            PCRPIDVPID_Enabled2 = (RxMsgBuf[n_i] == 0x00) ? false : true;
            if (checkBox_pcrvpid2.Enabled) {
                checkBox_pcrvpid2.Checked = PCRPIDVPID_Enabled2;
            }
            n_i = ++m_n;
            if (comboBoxEx_mode2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_mode2, RxMsgBuf[n_i], 0);
            // Channel 2 GOP size at offset 64 ends this channel; the next byte starts channel 3.
            n_i = ++m_n;
            tmp16 = RxMsgBuf[n_i];
            if (numericUpDown_gopsize2.Enabled) {
                if (tmp16 < numericUpDown_gopsize2.Minimum)
                    tmp16 = (UInt16)numericUpDown_gopsize2.Minimum;
                if (tmp16 > numericUpDown_gopsize2.Maximum)
                    tmp16 = (UInt16)numericUpDown_gopsize2.Maximum;
                numericUpDown_gopsize2.Value = tmp16;
            }

            // Channel 3 starts at offset 65 with its encoding flag.
            n_i = ++m_n;
            Encoding_Enabled3 = (RxMsgBuf[n_i] == 0x00) ? false : true;
            if (checkBox_encEnabled3.Enabled)
            {
                checkBox_encEnabled3.Checked = Encoding_Enabled3;
            }
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            tmp16 = BitConverter.ToUInt16(RxMsgBuf, n_i);
            if (numericUpDown_sysbitrate3.Enabled) {
                if (tmp16 < numericUpDown_sysbitrate3.Minimum)
                    tmp16 = (UInt16)numericUpDown_sysbitrate3.Minimum;
                if (tmp16 > numericUpDown_sysbitrate3.Maximum)
                    tmp16 = (UInt16)numericUpDown_sysbitrate3.Maximum;
                numericUpDown_sysbitrate3.Value = tmp16;
            }
            n_i = ++m_n;
            if (comboBoxEx_CBR3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_CBR3, RxMsgBuf[n_i], 0);
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            tmp16 = BitConverter.ToUInt16(RxMsgBuf, n_i);
            if (numericUpDown_bitrate3.Enabled) {
                if (tmp16 < numericUpDown_bitrate3.Minimum)
                    tmp16 = (UInt16)numericUpDown_bitrate3.Minimum;
                if (tmp16 > numericUpDown_bitrate3.Maximum)
                    tmp16 = (UInt16)numericUpDown_bitrate3.Maximum;
                numericUpDown_bitrate3.Value = tmp16;
            }
            // Same videopixel rule, applied to offset 71.
            n_i = ++m_n;
            if (RxMsgBuf[1] == 0x00 && RxMsgBuf[n_i] > 1)
            {
                RxMsgBuf[n_i] = 1;
                if (comboBoxEx_videopixel3.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_videopixel3, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_videopixel3.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_videopixel3, RxMsgBuf[n_i], 0);
            }
            n_i = ++m_n;
            if (comboBoxEx_gop3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_gop3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_EncLevel3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_EncLevel3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_encmode3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_encmode3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_audioRate3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audioRate3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_sample3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_sample3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBox_video_source_3.Enabled)
                SetCmbIndexByTag(ref comboBox_video_source_3, RxMsgBuf[n_i], 0);
            // The channel 3 name byte at offset 78 uses the same bound, chosen by
            // comboBox_video_source_3's selection.
            n_i = ++m_n;
            if ((comboBoxEx_name_3.SelectedItem != null) && (comboBoxEx_name_3.Enabled))
            {
                if (comboBox_video_source_3.SelectedIndex == 0x00) {
                    if (RxMsgBuf[n_i] >= ts1.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_3, RxBuf[n_i], 0);
                }
                else if (comboBox_video_source_3.SelectedIndex == 0x01) {
                    if (RxMsgBuf[n_i] >= ts2.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_3, RxBuf[n_i], 0);
                }
                else if (comboBox_video_source_3.SelectedIndex == 0x02) {
                    if (RxMsgBuf[n_i] >= tsL.plist.number) {
                        RxMsgBuf[n_i] = 0x00;
                    }
                    SetCmbIndexByTag(ref comboBoxEx_name_3, RxBuf[n_i], 0);
                }
            }
            n_i = ++m_n;
            if (comboBoxEx_audSf3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_audSf3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (comboBoxEx_track3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_track3, RxMsgBuf[n_i], 0);
            n_i = ++m_n;
            if (numericUpDown_volume3.Enabled) {
                if (RxMsgBuf[n_i] < numericUpDown_volume3.Minimum)
                    RxMsgBuf[n_i] = (byte)numericUpDown_volume3.Minimum;
                if (RxMsgBuf[n_i] > numericUpDown_volume3.Maximum)
                    RxMsgBuf[n_i] = (byte)numericUpDown_volume3.Maximum;
                numericUpDown_volume3.Value = RxMsgBuf[n_i];
            }
            n_i = ++m_n;
            if (RxMsgBuf[1] == 0 && RxMsgBuf[n_i] > 1)
            {
                RxMsgBuf[n_i] = 1;
                if (comboBoxEx_pixel3.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_pixel3, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_pixel3.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_pixel3, RxMsgBuf[n_i], 0);
            }
            // Channel 3 PIDs sit at offsets 83 to 88 and are kept in enc3VPID, enc3APID and
            // enc3PCRPID.
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc3VPID = BitConverter.ToInt16(RxMsgBuf, n_i);
            if ((comboBoxEx_name_3.SelectedItem != null) && (comboBoxEx_name_3.Enabled))
            {
                labelX_vpid_3.Text = enc3VPID.ToString();
            }
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc3APID = BitConverter.ToInt16(RxMsgBuf, n_i);
            if ((comboBoxEx_name_3.SelectedItem != null) && (comboBoxEx_name_3.Enabled))
            {
                labelX_apid_3.Text = enc3APID.ToString();
            }
            n_i = ++m_n; n_j = ++m_n;
            tmp = RxMsgBuf[n_i]; RxMsgBuf[n_i] = RxMsgBuf[n_j]; RxMsgBuf[n_j] = tmp;
            enc3PCRPID = BitConverter.ToInt16(RxMsgBuf, n_i);
            n_i = ++m_n;
            enc3VType = RxMsgBuf[n_i];
            n_i = ++m_n;
            enc3AType = RxMsgBuf[n_i];
            n_i = ++m_n;
            // The h264 reset for channel 3 follows the same mode-byte-equals-1 rule.
            if (RxMsgBuf[1] == 0x01 && RxMsgBuf[n_i] > 0x00)
            {
                RxMsgBuf[n_i] = 0x00;
                if (comboBoxEx_h2643.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_h2643, RxMsgBuf[n_i], 0);
            }
            else {
                if (comboBoxEx_h2643.Enabled)
                    SetCmbIndexByTag(ref comboBoxEx_h2643, RxMsgBuf[n_i], 0);
            }
            n_i = ++m_n;

            PCRPIDVPID_Enabled3 = (RxMsgBuf[n_i] == 0x00) ? false : true;
            if (checkBox_pcrvpid3.Enabled) {
                checkBox_pcrvpid3.Checked = PCRPIDVPID_Enabled3;
            }
            n_i = ++m_n;
            if (comboBoxEx_mode3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_mode3, RxMsgBuf[n_i], 0);
            // Offset 94 is the last byte this method reads; nothing after it is examined.
            n_i = ++m_n;
            tmp16 = RxMsgBuf[n_i];
            if (numericUpDown_gopsize3.Enabled) {
                if (tmp16 < numericUpDown_gopsize3.Minimum)
                    tmp16 = (UInt16)numericUpDown_gopsize3.Minimum;
                if (tmp16 > numericUpDown_gopsize3.Maximum)
                    tmp16 = (UInt16)numericUpDown_gopsize3.Maximum;
                numericUpDown_gopsize3.Value = tmp16;
            }
        }//Initialize_DecEncH46結束

        /// <summary>
        /// The inverse of Initialize_DecEncH46: bytes 0..4 go back as received, then each channel's
        /// 30 bytes are rebuilt from its controls and fields. 16-bit fields go out high byte first,
        /// and RxMsgBuf holds them swapped by Initialize_DecEncH46, so a disabled field is swapped
        /// back. A disabled control or a list with no selection leaves the received byte.
        /// </summary>
        private byte[] RelocateParameters(byte[] RxMsgBuf) {
            // Clone gives a new array, so RxMsgBuf stays as Initialize_DecEncH46 left it. Every
            // byte the loop does not write keeps its received value, including anything after byte
            // 94.
            byte[] TxMsgBuf = (byte[])RxMsgBuf.Clone();
            // Each array is indexed by channel 0 to 2, so ch picks the matching channel's control
            // from every array.
            CheckBox[] enc = { checkBox_encEnabled1, checkBox_encEnabled2, checkBox_encEnabled3 };
            CheckBox[] pcr = { checkBox_pcrvpid1, checkBox_pcrvpid2, checkBox_pcrvpid3 };
            NumericUpDown[] sysrate = { numericUpDown_sysbitrate1, numericUpDown_sysbitrate2, numericUpDown_sysbitrate3 };
            NumericUpDown[] rate = { numericUpDown_bitrate1, numericUpDown_bitrate2, numericUpDown_bitrate3 };
            NumericUpDown[] volume = { numericUpDown_volume1, numericUpDown_volume2, numericUpDown_volume3 };
            NumericUpDown[] gopsize = { numericUpDown_gopsize1, numericUpDown_gopsize2, numericUpDown_gopsize3 };
            // The PID and type values are read once from the fields that Initialize_DecEncH46
            // filled. No editor feeds them, so UI changes cannot alter them here.
            int[] vpid = { enc1VPID, enc2VPID, enc3VPID };
            int[] apid = { enc1APID, enc2APID, enc3APID };
            int[] pcrpid = { enc1PCRPID, enc2PCRPID, enc3PCRPID };
            byte[] vtype = { enc1VType, enc2VType, enc3VType };
            byte[] atype = { enc1AType, enc2AType, enc3AType };
            // One row per one-byte list field, with its offset in the channel's 30 bytes.
            int[] offset = { 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 17, 26, 28 };
            // Row k of cmb pairs with offset[k]: CBR goes to 3, videopixel to 6, and so on down to
            // mode at 28, in the order Initialize_DecEncH46 reads. The loop runs over
            // offset.Length, so an offset without a matching row throws, and a row without an
            // offset is never written.
            ComboBoxEx[,] cmb = {
                { comboBoxEx_CBR1, comboBoxEx_CBR2, comboBoxEx_CBR3 },
                { comboBoxEx_videopixel1, comboBoxEx_videopixel2, comboBoxEx_videopixel3 },
                { comboBoxEx_gop1, comboBoxEx_gop2, comboBoxEx_gop3 },
                { comboBoxEx_EncLevel1, comboBoxEx_EncLevel2, comboBoxEx_EncLevel3 },
                { comboBoxEx_encmode1, comboBoxEx_encmode2, comboBoxEx_encmode3 },
                { comboBoxEx_audioRate1, comboBoxEx_audioRate2, comboBoxEx_audioRate3 },
                { comboBoxEx_sample1, comboBoxEx_sample2, comboBoxEx_sample3 },
                { comboBox_video_source_1, comboBox_video_source_2, comboBox_video_source_3 },
                { comboBoxEx_name_1, comboBoxEx_name_2, comboBoxEx_name_3 },
                { comboBoxEx_audSf1, comboBoxEx_audSf2, comboBoxEx_audSf3 },
                { comboBoxEx_track1, comboBoxEx_track2, comboBoxEx_track3 },
                { comboBoxEx_pixel1, comboBoxEx_pixel2, comboBoxEx_pixel3 },
                { comboBoxEx_h2641, comboBoxEx_h2642, comboBoxEx_h2643 },
                { comboBoxEx_mode1, comboBoxEx_mode2, comboBoxEx_mode3 } };

            for (int ch = 0; ch < 3; ch++) {
                // Base offsets are 5, 35 and 65. The last field sits at +29, so channel 3 ends at
                // byte 94 and the buffer must hold at least 95 bytes.
                int m_n = 5 + 30 * ch;
                // The flags keep the received state when their checkbox is disabled.
                TxMsgBuf[m_n] = (byte)((enc[ch].Enabled ? enc[ch].Checked : RxMsgBuf[m_n] != 0) ? 1 : 0);
                // A disabled bitrate is still held swapped from Initialize_DecEncH46. Reading it
                // with BitConverter and writing it with PutUInt16 restores the wire order, so 0x2C
                // 0x01 reads as 300 and goes out as 0x01 0x2C. A buffer that was not swapped first
                // would come out byte-reversed for disabled fields.
                PutUInt16(TxMsgBuf, m_n + 1, sysrate[ch].Enabled ? (int)sysrate[ch].Value : BitConverter.ToUInt16(RxMsgBuf, m_n + 1));
                PutUInt16(TxMsgBuf, m_n + 4, rate[ch].Enabled ? (int)rate[ch].Value : BitConverter.ToUInt16(RxMsgBuf, m_n + 4));
                for (int k = 0; k < offset.Length; k++) {
                    // The selected Tag must be a boxed int, as the ini-loaded items are; the (int)
                    // unboxing throws InvalidCastException for any other type. The byte cast keeps
                    // only the low 8 bits, so a tag of 257 goes out as 1.
                    if (cmb[k, ch].Enabled && cmb[k, ch].SelectedItem != null)
                        TxMsgBuf[m_n + offset[k]] = (byte)(int)((ComboItem)cmb[k, ch].SelectedItem).Tag;
                }
                // A (byte) cast on a decimal throws OverflowException above 255, so the volume and
                // GOP size controls need a Maximum no higher than that. When the control is
                // disabled, the clone keeps the received byte, which Initialize_DecEncH46 may
                // already have clamped.
                if (volume[ch].Enabled)
                    TxMsgBuf[m_n + 16] = (byte)volume[ch].Value;
                // The PIDs are always written from the fields, high byte first, whatever state the
                // name combo is in.
                PutUInt16(TxMsgBuf, m_n + 18, vpid[ch]);
                PutUInt16(TxMsgBuf, m_n + 20, apid[ch]);
                PutUInt16(TxMsgBuf, m_n + 22, pcrpid[ch]);
                // Both type bytes go out exactly as they were stored.
                TxMsgBuf[m_n + 24] = vtype[ch];
                TxMsgBuf[m_n + 25] = atype[ch];
                // Any nonzero received flag goes out as 1, so 0x05 becomes 1 even when the pcrvpid
                // checkbox is disabled for a nonzero mode byte.
                TxMsgBuf[m_n + 27] = (byte)((pcr[ch].Enabled ? pcr[ch].Checked : RxMsgBuf[m_n + 27] != 0) ? 1 : 0);
                // GOP size is editable only in mode 0; for any other mode byte this byte keeps its
                // received value.
                if (gopsize[ch].Enabled)
                    TxMsgBuf[m_n + 29] = (byte)gopsize[ch].Value;
            }
            return TxMsgBuf;
        }

        /// <summary>Writes a 16-bit field high byte first.</summary>
        private static void PutUInt16(byte[] buf, int index, int value) {
            // Shifting right by 8 and casting keeps bits 8 to 15, so 300 gives 0x01 then 0x2C.
            // Bits above 16 are lost, so 70000 is written as 0x11 0x70, and -1 gives 0xFF 0xFF.
            buf[index] = (byte)(value >> 8);
            buf[index + 1] = (byte)value;
        }
    }//c#類HDDecEncH46_UserControl結束
}//命名空間結束
