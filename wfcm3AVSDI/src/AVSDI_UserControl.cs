/*
 * Shows and edits three identical groups of settings (input choice, pixel choice, LUM, CHROMA,
 * CONTRAST, HUE) that travel in a 27-byte buffer. Assigning AVSDI_buf copies the bytes into RxBuf,
 * and Initialize_AVSDI pushes each field into the controls. Reading AVSDI_buf runs
 * RelocateParameters, which starts from a copy of RxBuf and overwrites bytes 6–26 from the
 * controls. iniFiless fills the captions and the combo items from an INI file. It has to be set
 * before AVSDI_buf, because SetCmbIndexByTag can only match tags that are already in the combo
 * lists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace wfcm3AVSDI
{
    public partial class AVSDI_UserControl : UserControl
    {
        /// <summary>
        /// The combo boxes are empty after construction and only get items when iniFiless is
        /// assigned.
        /// </summary>
        public AVSDI_UserControl()
        {
            InitializeComponent();
        }
        #region  Functions
        private string _ipAddress;

        /// <summary>
        /// Starts as null. A null assignment is ignored and the previous address is kept.
        /// </summary>
        public string m_IpAddress
        {
            get { return _ipAddress; }
            set {if (value!=null) _ipAddress= value; }
        }
        //序列化
        public byte[] AVSDI_buf
        {
            // Each read rebuilds the bytes from RxBuf and the current control values. Before any
            // assignment, RxBuf is 27 zero bytes, so bytes 0–5 of the result are zero.
            get
            {
                TxBuf= new byte[RxBuf.Length];
                TxBuf = RelocateParameters(RxBuf);
                return TxBuf;
            }
            set
            {
                // A null value is ignored. The copy keeps the caller's array unchanged, because
                // Initialize_AVSDI clamps values and swaps hue bytes inside RxBuf. Fewer than 27
                // bytes throws IndexOutOfRangeException partway through, after some controls have
                // already been updated.
                if (value != null)
                {
                    RxBuf = new byte[value.Length];
                    for (int i = 0; i < value.Length;i++ )
                    {
                        RxBuf[i] = value[i];
                    }
                    Initialize_AVSDI(RxBuf);
                }
            }
        }

        /// <summary>
        /// Selects the first item whose ComboItem Tag, unboxed as int, equals my_tag, and returns
        /// its index. Every item's Tag must be a boxed int or the cast throws. If nothing matches,
        /// defaultIdx is used only when it is greater than 0 and less than the item count.
        /// Otherwise the selection is cleared, the combo is disabled and -1 is returned.
        /// </summary>
        private int SetCmbIndexByTag(ref DevComponents.DotNetBar.Controls.ComboBoxEx cmb,int my_tag, int defaultIdx)
        {
            int idx = -1;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if ((int)((DevComponents.Editors.ComboItem)cmb.Items[i]).Tag ==my_tag)
                {
                    idx = i;
                    cmb.SelectedIndex = i;
                    break;
                }
            }

            // For example, with 4 items, a missing tag and defaultIdx 2, item 2 is selected and 2
            // is returned. With defaultIdx 0, as every call in this class passes, the else branch
            // runs instead.
            if ((idx < 0) && (defaultIdx > 0) && (defaultIdx < cmb.Items.Count))
            {
                idx = defaultIdx;
                cmb.SelectedIndex = defaultIdx;

            }
            else if (idx < 0)
            {
                // A disabled combo stays disabled only until the next Initialize_AVSDI or
                // RelocateParameters call, because both set Enabled back to true.
                cmb.SelectedItem = null;
                cmb.Enabled = false;

            }
            return idx;
        }

        #endregion
        #region 私有属性和公开事件
        /// <summary>
        /// Path of the INI file last given to iniFiless, returned unchanged by its getter.
        /// </summary>
        private string myInifile = null;
        /// <summary>
        /// Holds the most recent result built by the AVSDI_buf getter.
        /// </summary>
        private byte[] TxBuf = new byte[length];
        private byte[] RxBuf = new byte[length];
        #endregion

        /// <summary>
        /// Because it is static, it is already 27 when the instance buffers above are allocated,
        /// even though it is declared after them.
        /// </summary>
        private static int length = 27;



        #region 自动生成的属性和事件
        [DisplayName("iniFiless"), Category("Data"), Browsable(true)]
        public string iniFiless
        {
            get
            {
                return myInifile;
            }
            // The path is stored before the null check, so assigning null clears the stored path
            // but leaves the captions and items as they were.
            set
            {
                myInifile = value;
                if (value == null)
                    return;
                H46_IniFile.H46_ClsIni Ini = new H46_IniFile.H46_ClsIni(value);

                //设置界面语言

                groupBox1.Text = Ini.GetString("FormAVSDI", "title");
                groupBox_enc1.Text = Ini.GetString("FormAVSDI", "title1");
                groupBox_enc2.Text = Ini.GetString("FormAVSDI", "title2");
                groupBox_enc3.Text = Ini.GetString("FormAVSDI", "title3");


                // One key supplies the caption for the matching label in all three groups.
                label_LUM1.Text = label_LUM2.Text = label_LUM3.Text = Ini.GetString("FormAVSDI", "avsdi.lum");
                label_CHROMA1.Text = label_CHROMA2.Text = label_CHROMA3.Text = Ini.GetString("FormAVSDI", "avsdi.chroma");
                label_CONTRAST1.Text = label_CONTRAST2.Text = label_CONTRAST3.Text = Ini.GetString("FormAVSDI", "avsdi.contrast");
                label_HUE1.Text = label_HUE2.Text =  label_HUE3.Text =Ini.GetString("FormAVSDI", "avsdi.hue");

                label_videopixel1.Text = label_videopixel2.Text = label_videopixel3.Text = Ini.GetString("FormAVSDI", "avsdi.pal");
                label_input1.Text = label_input2.Text = label_input3.Text = Ini.GetString("FormAVSDI", "avsdi.input");

                //初始化下拉框

                string[] itemStr;
                int[] itemVal;
                DevComponents.Editors.ComboItem temp;
                // Option texts and tag values are parallel arrays paired by index, and any extra
                // entries in the longer array are dropped. For example, 3 texts and 2 values give
                // 2 items.
                itemStr = Ini.GetStringArray("FormAVSDI", "avsdi.Pixel.opt");
                itemVal = Ini.GetIntArray("FormAVSDI", "avsdi.Pixel.val");
                for (int i = 0; (i < itemStr.Length) && (i < itemVal.Length); i++)
                {
                    temp = new DevComponents.Editors.ComboItem();
                    temp.Text = itemStr[i];
                    temp.Tag = itemVal[i];

                    // The same ComboItem instance goes into all three combos. Setting iniFiless
                    // again appends another full set of items without removing the existing ones.
                    this.comboBoxEx_videopixel1.Items.Add(temp);
                    this.comboBoxEx_videopixel2.Items.Add(temp);
                    this.comboBoxEx_videopixel3.Items.Add(temp);

                }

                itemStr = Ini.GetStringArray("FormAVSDI", "avsdi.Input.opt");
                itemVal = Ini.GetIntArray("FormAVSDI", "avsdi.Input.val");
                for (int i = 0; (i < itemStr.Length) && (i < itemVal.Length); i++)
                {
                    temp = new DevComponents.Editors.ComboItem();
                    temp.Text = itemStr[i];
                    temp.Tag = itemVal[i];
                    comboBoxEx_input1.Items.Add(temp);
                    comboBoxEx_input2.Items.Add(temp);
                    comboBoxEx_input3.Items.Add(temp);
                }
            }
        }


        #endregion

        #region   // 功能读写
        /// <summary>
        /// Reads fields in order: byte 5 is the version, and each group then uses 7 bytes starting
        /// at 6, 13 and 20. Each group holds input, pixel, LUM, CHROMA and CONTRAST as one byte
        /// each, followed by HUE as two bytes with the high byte first. The last byte read is index
        /// 26, which is why the buffer length is 27.
        /// </summary>
        private void Initialize_AVSDI(byte[] RxMsgBuf)
        {

            byte Temp_Byte;
            Int16 Temp = 0;
            Int16 RealValue = 0;
            // Cnt always points at the last byte consumed, and each field pre-increments it.
            int Cnt = 5;
            int Idx = 0;
            int i=0;

            comboBoxEx_videopixel1.Enabled = comboBoxEx_videopixel2.Enabled = comboBoxEx_videopixel3.Enabled = true;
            // Next, byte 5 becomes the version text. If the top bit is set, it shows "V2."
            // followed by the low 7 bits, otherwise "V3." followed by them. For example, 0x83
            // shows "V2.3" and 0x05 shows "V3.5".
            comboBoxEx_input1.Enabled = comboBoxEx_input2.Enabled = comboBoxEx_input3.Enabled = true;

            //*********************low**********************************
            //板卡型号
            if ((RxMsgBuf[Cnt] >> 7) == 1)
                label_V3.Text = "V2."+(RxMsgBuf[Cnt] & 0x7F); //暂时为了显示面板为V2或V3
            else
                label_V3.Text = "V3."+(RxMsgBuf[Cnt] & 0x7F);

            //0x00  低字节

            //0x01  信号源选择----S_INPUT
            Idx = ++Cnt;
            // Byte 6 is the first group's input tag. A tag missing from the list clears and
            // disables the combo, because the default index passed is 0.
            if (comboBoxEx_input1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_input1, RxMsgBuf[Idx], 0);//如果不匹配，默认为0

            //0x02 视频制式---S_PIXEL
            Idx = ++Cnt;
            if (comboBoxEx_videopixel1.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_videopixel1, RxMsgBuf[Idx], 0);

            //0x03 亮度
            Idx = ++Cnt;
            // Byte 8 goes to LUM. Any clamped value is also written back into RxMsgBuf, so RxBuf
            // keeps the value that is displayed.
            if (numericUpDown_LUM1.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_LUM1.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_LUM1.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_LUM1.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_LUM1.Maximum;
                numericUpDown_LUM1.Value = RxMsgBuf[Idx];
            }

            //0x04 色度
            Idx = ++Cnt;
            if (numericUpDown_CHROMA1.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_CHROMA1.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_CHROMA1.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_CHROMA1.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_CHROMA1.Maximum;
                numericUpDown_CHROMA1.Value = RxMsgBuf[Idx];
            }
            //0x05 对比度
            Idx = ++Cnt;
            if (numericUpDown_CONTRAST1.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_CONTRAST1.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_CONTRAST1.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_CONTRAST1.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_CONTRAST1.Maximum;
                numericUpDown_CONTRAST1.Value = RxMsgBuf[Idx];
            }

            //0x06  色调
            Idx = ++Cnt;
            // Swaps the two hue bytes in place so that BitConverter can read the high-byte-first
            // pair. For example, received bytes 0xFF 0x4C become 0x4C 0xFF.
            i = ++Cnt;
            Temp_Byte = RxMsgBuf[Idx];
            RxMsgBuf[Idx] = RxMsgBuf[i];
            RxMsgBuf[i] = Temp_Byte;

            // On a little-endian machine, the swapped pair 0x4C 0xFF reads as 0xFF4C, which is
            // -180. The swap stays in RxBuf, but RelocateParameters overwrites both bytes when the
            // hue control is enabled.
            Temp = BitConverter.ToInt16(RxMsgBuf, Idx);
            RealValue = Temp;
            // Out-of-range readings are clamped to the control's range of -180 to 180. For
            // example, 0x00C8 (200) is shown as 180.
            if (numericUpDown_HUE1.Enabled)
            {
                if (RealValue < numericUpDown_HUE1.Minimum)
                    RealValue = (Int16)numericUpDown_HUE1.Minimum;
                if (RealValue > numericUpDown_HUE1.Maximum)
                    RealValue = (Int16)numericUpDown_HUE1.Maximum;
                numericUpDown_HUE1.Value = RealValue;
            }


            //*********************high******************************************
            //0x07 信号源选择----S_INPUT
            Idx = ++Cnt;
            // The second group repeats the first group's layout, 7 bytes later, starting at byte
            // 13.
            if (comboBoxEx_input2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_input2, RxMsgBuf[Idx], 0);
            //0x08 视频制式---S_PIXEL
            Idx = ++Cnt;
            if (comboBoxEx_videopixel2.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_videopixel2, RxMsgBuf[Idx], 0);

            //0x09  亮度
            Idx = ++Cnt;
            if (numericUpDown_LUM2.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_LUM2.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_LUM2.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_LUM2.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_LUM2.Maximum;
                numericUpDown_LUM2.Value = RxMsgBuf[Idx];
            }

            //0x0a 色度
            Idx = ++Cnt;
            if (numericUpDown_CHROMA2.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_CHROMA2.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_CHROMA2.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_CHROMA2.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_CHROMA2.Maximum;
                numericUpDown_CHROMA2.Value = RxMsgBuf[Idx];
            }
            //0x0b 对比度
            Idx = ++Cnt;
            if (numericUpDown_CONTRAST2.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_CONTRAST2.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_CONTRAST2.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_CONTRAST2.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_CONTRAST2.Maximum;
                numericUpDown_CONTRAST2.Value = RxMsgBuf[Idx];
            }

            //0x0c 色调
            Idx = ++Cnt;
            i = ++Cnt;
            Temp_Byte = RxMsgBuf[Idx];
            RxMsgBuf[Idx] = RxMsgBuf[i];
            RxMsgBuf[i] = Temp_Byte;

            Temp = BitConverter.ToInt16(RxMsgBuf, Idx);
            RealValue = Temp;
            if (numericUpDown_HUE2.Enabled)
            {
                if (RealValue < numericUpDown_HUE2.Minimum)
                    RealValue = (Int16)numericUpDown_HUE2.Minimum;
                if (RealValue > numericUpDown_HUE2.Maximum)
                    RealValue = (Int16)numericUpDown_HUE2.Maximum;
                numericUpDown_HUE2.Value = RealValue;
            }

            //*********************uhigh*************************
            //0x0d 信号源选择----S_INPUT
            Idx = ++Cnt;
            // The third group starts at byte 20, and its hue occupies bytes 25–26.
            if (comboBoxEx_input3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_input3, RxMsgBuf[Idx], 0);

            //0x0e 视频制式---S_PIXEL
            Idx = ++Cnt;
            if (comboBoxEx_videopixel3.Enabled)
                SetCmbIndexByTag(ref comboBoxEx_videopixel3, RxMsgBuf[Idx], 0);
                
            //0x0f  亮度
            Idx = ++Cnt;
            if (numericUpDown_LUM3.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_LUM3.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_LUM3.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_LUM3.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_LUM3.Maximum;
                numericUpDown_LUM3.Value = RxMsgBuf[Idx];
            }

            //0x10 色度
            Idx = ++Cnt;
            if (numericUpDown_CHROMA3.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_CHROMA3.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_CHROMA3.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_CHROMA3.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_CHROMA3.Maximum;
                numericUpDown_CHROMA3.Value = RxMsgBuf[Idx];
            }
            //0x11 对比度
            Idx = ++Cnt;
            if (numericUpDown_CONTRAST3.Enabled)
            {
                if (RxMsgBuf[Idx] < numericUpDown_CONTRAST3.Minimum) RxMsgBuf[Idx] = (byte)numericUpDown_CONTRAST3.Minimum;
                if (RxMsgBuf[Idx] > numericUpDown_CONTRAST3.Maximum) RxMsgBuf[Idx] = (byte)numericUpDown_CONTRAST3.Maximum;
                numericUpDown_CONTRAST3.Value = RxMsgBuf[Idx];
            }
                //0x12 色调
            Idx = ++Cnt;
            i = ++Cnt;
            Temp_Byte = RxMsgBuf[Idx];
            RxMsgBuf[Idx] = RxMsgBuf[i];
            RxMsgBuf[i] = Temp_Byte;
            Temp = BitConverter.ToInt16(RxMsgBuf, Idx);
            RealValue = Temp;
            if (numericUpDown_HUE3.Enabled)
            {
                if (RealValue < numericUpDown_HUE3.Minimum)
                    RealValue = (Int16)numericUpDown_HUE3.Minimum;
                if (RealValue > numericUpDown_HUE3.Maximum)
                    RealValue = (Int16)numericUpDown_HUE3.Maximum;
                numericUpDown_HUE3.Value = RealValue;
            }
        }


        //从控件读参数到buf
        private byte[] RelocateParameters(byte[] RxMsgBuf)
        {
            // Writes the controls back into the same offsets that Initialize_AVSDI reads from. Cnt
            // advances only inside each Enabled branch, so the offsets line up only while every
            // numeric control is enabled.
            UInt16 Temp = 0;
            int Cnt = 6;
            byte[] TempBuf = new byte[RxBuf.Length];
            int TempChoice = 0;

            // After this reset, each combo check below depends only on SelectedItem. A combo with
            // no selection writes 0.
            comboBoxEx_videopixel1.Enabled = comboBoxEx_videopixel2.Enabled = comboBoxEx_videopixel3.Enabled = true;
            comboBoxEx_input1.Enabled = comboBoxEx_input2.Enabled = comboBoxEx_input3.Enabled = true;
            // Copying first carries bytes 0–5, including the version byte, through unchanged from
            // the last assigned buffer.
            for (int i = 0; i < RxMsgBuf.Length; i++)
            {
                TempBuf[i] = RxMsgBuf[i];
            }

            //**********low**********************

            //0x01  信号源选择----S_INPUT
            TempChoice=0;
            if (comboBoxEx_input1.Enabled&&(comboBoxEx_input1.SelectedItem!=null))
                TempChoice=(int)((DevComponents.Editors.ComboItem)comboBoxEx_input1.SelectedItem).Tag;
            // The tag is truncated to a byte, so an INI value of 300 (0x12C) is sent as 44 (0x2C).
            TempBuf[Cnt] = (byte)TempChoice;

            //0x02 视频制式---S_PIXEL
            TempChoice=0;
            if (comboBoxEx_videopixel1.Enabled&&(comboBoxEx_videopixel1.SelectedItem!=null))
                TempChoice=(int)((DevComponents.Editors.ComboItem)comboBoxEx_videopixel1.SelectedItem).Tag;
            TempBuf[++Cnt] = (byte)TempChoice;

            //0x03  亮度
            if (numericUpDown_LUM1.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_LUM1.Value;

            //0x04 色度
            if (numericUpDown_CHROMA1.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_CHROMA1.Value;
            //0x05 对比度
            if (numericUpDown_CONTRAST1.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_CONTRAST1.Value;

            //0x06 色调
            if (numericUpDown_HUE1.Enabled)
            {
                // Converts to 16-bit two's complement and writes the high byte first, which is the
                // reverse of the swap in Initialize_AVSDI. For example, -180 becomes 0xFF4C and is
                // written as 0xFF then 0x4C at bytes 11–12.
                Temp = (UInt16)((Int16)numericUpDown_HUE1.Value);
                TempBuf[++Cnt] = (byte)((Temp >> 8) & 0xFF);
                TempBuf[++Cnt] = (byte)(Temp & 0xFF);
            }

            //***********high*********************
            //0x07 信号源选择----S_INPUT
            TempChoice = 0;
            // Second group, written at bytes 13–19.
            if (comboBoxEx_input2.Enabled && (comboBoxEx_input2.SelectedItem != null))
                TempChoice = (int)((DevComponents.Editors.ComboItem)comboBoxEx_input2.SelectedItem).Tag;
            TempBuf[++Cnt] = (byte)TempChoice;

            //0x08 视频制式---S_PIXEL
            TempChoice = 0;
            if (comboBoxEx_videopixel2.Enabled && (comboBoxEx_videopixel2.SelectedItem != null))
                TempChoice = (int)((DevComponents.Editors.ComboItem)comboBoxEx_videopixel2.SelectedItem).Tag;
            TempBuf[++Cnt] = (byte)TempChoice; 

            //0x09  亮度
            if (numericUpDown_LUM2.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_LUM2.Value;

            //0x0a 色度
            if (numericUpDown_CHROMA2.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_CHROMA2.Value;
            //0x0b 对比度
            if (numericUpDown_CONTRAST2.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_CONTRAST2.Value;

            //0x0c 色调
            if (numericUpDown_HUE2.Enabled)
            {
                Temp = (UInt16)((Int16)numericUpDown_HUE2.Value);
                TempBuf[++Cnt] = (byte)((Temp >> 8) & 0xFF);
                TempBuf[++Cnt] = (byte)(Temp & 0xFF);
            }

            //***********uhigh*************
            //0x0d 信号源选择----S_INPUT
            TempChoice = 0;
            // Third group, written at bytes 20–26. Byte 26 is the final byte of a 27-byte buffer.
            if (comboBoxEx_input3.Enabled && (comboBoxEx_input3.SelectedItem != null))
                TempChoice = (int)((DevComponents.Editors.ComboItem)comboBoxEx_input3.SelectedItem).Tag;
            TempBuf[++Cnt] = (byte)TempChoice;


            //0x0e 视频制式---S_PIXEL
            TempChoice = 0;
            if (comboBoxEx_videopixel3.Enabled && (comboBoxEx_videopixel3.SelectedItem != null))
                TempChoice = (int)((DevComponents.Editors.ComboItem)comboBoxEx_videopixel3.SelectedItem).Tag;
            TempBuf[++Cnt] = (byte)TempChoice; 

            //0x0f  亮度
            if (numericUpDown_LUM3.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_LUM3.Value;

            //0x10 色度
            if (numericUpDown_CHROMA3.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_CHROMA3.Value;
            //0x11 对比度
            if (numericUpDown_CONTRAST3.Enabled)
                TempBuf[++Cnt] = (byte)numericUpDown_CONTRAST3.Value;

            //0x12 色调
            if (numericUpDown_HUE3.Enabled)
            {
                Temp = (UInt16)((Int16)numericUpDown_HUE3.Value);
                TempBuf[++Cnt] = (byte)((Temp >> 8) & 0xFF);
                TempBuf[++Cnt] = (byte)(Temp & 0xFF);
            }

            Array.Resize(ref TempBuf, TempBuf.Length);
            // TempBuf keeps RxBuf's length, so the returned array is as long as the last buffer
            // assigned to AVSDI_buf.
            return TempBuf;
        }
        #endregion
    }
}
