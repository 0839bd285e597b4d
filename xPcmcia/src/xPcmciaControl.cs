/*
 * Shows and edits the tuner and CAM settings held in a binary parameter block, and turns the edits
 * back into messages. xPcmciaIni stores the block and a TS buffer. ShowTunerCamParam then decodes
 * the tuner section (flag, search byte, type, three big-endian words) and the CAM section (flag,
 * count, four bytes per program) into the controls and the program list. AssembleTunerParamMessage
 * and AssembleCamParamMessage rebuild those sections from the controls; the search button posts
 * the tuner section through PostMessage, and sysParam, outParam and camParam expose the rebuilt
 * data. Set iniFile before xPcmciaIni, because decoding reads the loaded ini object to pick label
 * texts and check-box states.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using TS.Parse;

namespace xPcmcia
{
    public partial class xPcmciaControl : UserControl
    {
        /// <summary>
        /// Raised by btSearch_Click with the assembled tuner section; it is invoked directly, so a
        /// handler must be attached before a search can be started.
        /// </summary>
        public event xPcmciaEvent.RequestPostEventHandler PostMessage;

        /// <summary>
        /// Section markers: 0xf0 as the first byte is decoded as ERR_DEVICE_INIT_UNDONE, 0xf1 opens
        /// the tuner section and 0xf2 opens the CAM section.
        /// </summary>
        private const byte PARAM_INIT_FLAG = 0xf0;
        private const byte PARAM_TUNER_FLAG = 0xf1;
        private const byte PARAM_CAM_FLAG = 0xf2;
        /// <summary>
        /// Cap on programs written into the CAM section: 3 header bytes plus 55 × 4 entry bytes
        /// gives 223 bytes, which fits the 256-byte buffers used below.
        /// </summary>
        private const uint PROGRAM_MAX = 55;

        /// <summary>
        /// Until a valid tuner type has been decoded (tuner still 0xff), the stored block is
        /// returned unchanged.
        /// </summary>
        public byte[] sysParam
        {
            get
            {
                if (tuner == 0xff)
                    return this.param;

                // Otherwise the 15-byte tuner section and the 3 + 4n byte CAM section are laid end
                // to end and the buffer is trimmed; with two programs that is 15 + 11 = 26 bytes.
                // Building the tuner section also overwrites the first 15 bytes of the stored
                // block.
                byte[] param = new byte[256];
                byte[] tunerParam = AssembleTunerParamMessage();
                byte[] camParam = AssembleCamParamMessage();
                Array.ConstrainedCopy(tunerParam, 0, param, 0, tunerParam.Length);
                Array.ConstrainedCopy(camParam, 0, param, tunerParam.Length, camParam.Length);
                Array.Resize<byte>(ref param, tunerParam.Length + camParam.Length);
                return param;
            }
        }

        /// <summary>
        /// Returns null until a tuner type has been decoded, and after that only the CAM section
        /// built from the current list.
        /// </summary>
        public byte[] outParam
        {
            get
            {
                if (tuner == 0xff)
                    return null;

                return AssembleCamParamMessage();
            }
        }

        /// <summary>
        /// Unlike outParam, this builds the CAM section whatever the tuner state is.
        /// </summary>
        public byte[] camParam
        {
            get
            {
                return AssembleCamParamMessage();
            }
        }

        /// <summary>
        /// Hands a new buffer to the parser, re-enables the search button that btSearch_Click
        /// disabled, and relists every program in ts.plist unchecked, so any CAM selections shown
        /// earlier are dropped.
        /// </summary>
        public byte[] tsBuf
        {
            set
            {
                this.ts.ts_buf = value;
                btSearch.Enabled = true;
                ShowProgram();
            }
        }

        /// <summary>
        /// A null path, or a folder without pcmcia.ini, leaves the designer texts in place and file
        /// null.
        /// </summary>
        public string iniFile
        {
            set
            {
                LoadUIbyInifile(value);
            }
        }

        #region private

        /// <summary>
        /// Parser whose plist supplies the sid, name and PMT PID of each program for listing and
        /// name lookup.
        /// </summary>
        private ClsParseTS ts = new ClsParseTS();
        /// <summary>
        /// 0xff means no valid tuner section has been decoded yet. ShowTunerCamParam sets it to the
        /// decoded type, and AssembleTunerParamMessage writes it back as the type byte.
        /// </summary>
        private byte tuner = 0xff;

        #endregion

        public xPcmciaControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化Cam参数栏
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="tsBuf">ts数据流</param>
        public void xPcmciaIni(byte[] param, byte[] tsBuf)
        {
            // The block is kept so that later tuner-message assembly can write into its first 15
            // bytes.
            this.param = param;
            ts.ts_buf = tsBuf;

            // Decoding updates the controls as it goes, so on an error the controls may already be
            // partly filled.
            ErrorCode ret = ShowTunerCamParam();

            if (ret != ErrorCode.ERR_SUCCESS)
            {
                // Each known error shows either the ini text for that code or "Error code: "
                // followed by the enum's numeric value (format "D"). Both group boxes are then
                // hidden, leaving only errNote visible.
                switch (ret)
                {
                    case ErrorCode.ERR_DEVICE_INIT_UNDONE:
                        if (this.file == null)
                        {
                            errNote.Text = "Error code: " + Enum.Format(typeof(ErrorCode), ErrorCode.ERR_DEVICE_INIT_UNDONE, "D");
                        }
                        else
                        {
                            this.errNote.Text = this.file.GetString("Error", "Initialising", null);
                        }
                        break;
                    case ErrorCode.ERR_INVALID_TUNERTYPE:
                        if (this.file == null)
                        {
                            errNote.Text = "Error code: " + Enum.Format(typeof(ErrorCode), ErrorCode.ERR_INVALID_TUNERTYPE, "D");
                        }
                        else
                        {
                            this.errNote.Text = this.file.GetString("Error", "InvalidTuner", null);
                        }
                        break;
                    case ErrorCode.ERR_SYSPARAM_NULL:
                        if (this.file == null)
                        {
                            errNote.Text = "Error code: " + Enum.Format(typeof(ErrorCode), ErrorCode.ERR_SYSPARAM_NULL, "D");
                        }
                        else
                        {
                            this.errNote.Text = this.file.GetString("Error", "SystemParamNull", null);
                        }
                        break;
                    case ErrorCode.ERR_SYSPARAM_ERROR:
                        if (this.file == null)
                        {
                            errNote.Text = "Error code: " + Enum.Format(typeof(ErrorCode), ErrorCode.ERR_SYSPARAM_ERROR, "D");
                        }
                        else
                        {
                            this.errNote.Text = this.file.GetString("Error", "SystemParamErr", null);
                        }
                        break;
                    // Any other code returns without setting errNote or hiding the panels.
                    default:
                        return;
                }
                this.groupSearch.Hide();
                this.groupProgList.Hide();
                this.errNote.Show();
                return;
            }
        }

        /// <summary>
        /// 根据Ini文件设置界面文本
        /// </summary>
        /// <param name="iniPath">INI文件所在路径,为null则不读取INI文件文本，用默认文本</param>
        private void LoadUIbyInifile(string iniPath)
        {
            if (iniPath == null)
            {
                this.file = null;
                return;
            }

            // This changes the process-wide current directory, which the relative File.Exists
            // check below depends on.
            Directory.SetCurrentDirectory(iniPath);

            if (!File.Exists("pcmcia.ini"))
            {
                this.file = null;
                return;
            }
            // Path.Combine with the current directory turns the relative name into a full path for
            // the ini reader.
            this.file = new xSystemFile(Path.Combine(Directory.GetCurrentDirectory(), "pcmcia.ini"));

            this.groupSearch.Text = this.file.GetString("UI", "Search", null);
            this.groupTunerParam.Text = this.file.GetString("UI", "TunerParam", null);
            this.tunerType.Text = this.file.GetString("UI", "TunerType", null);
            // Shows the DVB-S name, looked up with a two-digit key, until decoding replaces it.
            this.tunerTypeVal.Text = this.file.GetDictionaryString("Dictionary", "TunerType", string.Format("{0:D2}", (byte)TUNER_TYPE.DVBS), null);

            this.lnbFrequency.Text = this.file.GetString("UI", "LnbFrequency", null);
            this.lnbFrequencyUnit.Text = this.file.GetString("UI", "FrequencyUnit", null);
            this.frequency.Text = this.file.GetString("UI", "Frequency ", null);
            this.frequencyUnit.Text = this.file.GetString("UI", "FrequencyUnit", null);
            this.symbolBandwidth.Text = this.file.GetString("UI", "Symbolrate", null);
            this.symbolBandwidthUnit.Text = this.file.GetString("UI", "SymbolrateUnit", null);
            this.modulateF22K.Text = this.file.GetString("UI", "F22K", null);
            // The ini lists replace the designer items. Their order must match the decoded
            // indices: the 22K index is the value of bit 31, and the polarity index is the value
            // of bits 28–30.
            this.modulateF22KVal.Items.Clear();
            this.modulateF22KVal.Items.AddRange(this.file.GetList("UI", "F22KList"));

            this.polarity.Text = this.file.GetString("UI", "Polarity", null);
            this.polarityVal.Items.Clear();
            this.polarityVal.Items.AddRange(this.file.GetList("UI", "PolarityList"));

            this.groupProgList.Text = this.file.GetString("UI", "ProgramList", null);
            this.btSearch.Text = this.file.GetString("UI", "Search", null);
            this.camSlot.Text = this.file.GetString("UI", "CamSlot", null);
            this.programNo.Text = this.file.GetString("UI", "ServiceId", null);
            this.programName.Text = this.file.GetString("UI", "ProgramName", null);
            this.pmtPid.Text = this.file.GetString("UI", "PmtPid", null);

            // Shows every tuner input again, undoing Hide calls made by an earlier decode, and
            // clears the three check boxes so ShowTunerCamParam can set them fresh.
            this.lnbFrequency.Show();
            this.lnbFrequencyVal.Show();
            this.lnbFrequencyUnit.Show();
            this.frequency.Show();
            this.frequencyVal.Show();
            this.frequencyUnit.Show();
            this.symbolBandwidth.Show();
            this.symbolBandwidthVal.Show();
            this.symbolBandwidthUnit.Show();
            this.modulateF22K.Show();
            this.modulateF22KVal.Show();
            this.polarity.Show();
            this.polarityVal.Show();
            this.errNote.Hide();

            this.checkCat.Checked = false;
            this.checkSdt.Checked = false;
            this.checkNit.Checked = false;

            return;
        }

        /// <summary>
        /// 加载默认参数
        /// </summary>
        private void LoadDefaultParam()
        {
            this.checkCat.Checked = false;
            this.checkSdt.Checked = false;
            this.checkNit.Checked = false;

            this.tuner = (byte)TUNER_TYPE.DVBS;
            this.tunerTypeVal.Text = this.file.GetDictionaryString("Dictionary", "TunerType", string.Format("{0:D}", (byte)TUNER_TYPE.DVBS), null);
            this.frequencyVal.Value = 12721;
            this.symbolBandwidthVal.Value = 40000;
            this.modulateF22KVal.SelectedIndex = 0;
            this.polarityVal.SelectedIndex = 0;
            this.lnbFrequencyVal.Value = 11250;
        }

        /// <summary>
        /// 显示参数栏信息
        /// </summary>
        /// <returns>错误码</returns>
        private ErrorCode ShowTunerCamParam()
        {
            // index walks the block: [0] tuner flag, [1] search byte, [2] tuner type, [3..14]
            // three words, [15] CAM flag, [16..17] count, [18..] four-byte entries.
            uint index = 0;
            if (this.param == null)
            {
                return ErrorCode.ERR_SYSPARAM_NULL;
            }

            byte msgType = param[index++];

            ///Tuner
            if (PARAM_TUNER_FLAG != msgType)
            {
                if (PARAM_INIT_FLAG == msgType)
                    return ErrorCode.ERR_DEVICE_INIT_UNDONE;
                else
                    return ErrorCode.ERR_SYSPARAM_ERROR;
            }

            // Skips the search-mask byte; the check boxes are set from the ini object or built-in
            // defaults instead.
            index++;

            if (this.file != null)
            {
                // CAT and SDT are checked when their key is absent or "1", NIT only when it is
                // "1". This code only ever sets boxes to true; clearing them is done by
                // LoadUIbyInifile.
                string sCat = this.file.GetString("UI", "Cat", null);
                if (sCat == null || (sCat != null && sCat.Equals("1")))
                {
                    this.checkCat.Checked = true;
                }

                string sSdt  = this.file.GetString("UI", "Sdt", null);
                if (sSdt ==null || (sSdt != null && sSdt.Equals("1")))
                {
                    this.checkSdt.Checked = true;
                }

                string sNit = this.file.GetString("UI", "Nit", null);
                if (sNit != null && sNit.Equals("1"))
                {
                    this.checkNit.Checked = true;
                }
            }
            else
            {
                // Without an ini file, CAT and SDT are checked and NIT keeps whatever state it
                // had.
                this.checkCat.Checked = true;
                this.checkSdt.Checked = true;
            }

            byte tuner_type = param[index++];
            // Each word is read big-endian. For example, bytes 00 C2 1B 68 give 12721000, which is
            // later shown as 12721.000.
            uint freq = ((uint)param[index] << 24) | ((uint)param[index + 1] << 16) | ((uint)param[index + 2] << 8) | ((uint)param[index + 3]);
            uint symbol_bandwidth = ((uint)param[index + 4] << 24) | ((uint)param[index + 5] << 16) | ((uint)param[index + 6] << 8) | ((uint)param[index + 7]);
            uint modulate_f22k_lnb_frequency = ((uint)param[index + 8] << 24) | ((uint)param[index + 9] << 16) | ((uint)param[index + 10] << 8) | ((uint)param[index + 11]);

            // index now points at offset 15, where the CAM section must start.
            index += 12;
            // An unknown type returns before tuner is assigned, so tuner keeps its previous value.
            switch ((TUNER_TYPE)tuner_type)
            {
                // ASI has no RF parameters: every tuner input is hidden and the three words are
                // ignored.
                case TUNER_TYPE.ASI:                    
                    if (this.file == null)
                    {
                        this.tunerTypeVal.Text = "ASI";
                    }
                    else
                    {
                        // Only the ASI lookup pads the key to two digits ("{0:D2}" turns 5 into
                        // "05"); the other types use "{0:D}", which gives "5".
                        this.tunerTypeVal.Text = this.file.GetDictionaryString("Dictionary", "TunerType", string.Format("{0:D2}", tuner_type), null);
                    }
                    // Nothing in this method shows these controls again; only LoadUIbyInifile
                    // does.
                    this.lnbFrequency.Hide();
                    this.lnbFrequencyVal.Hide();
                    this.lnbFrequencyUnit.Hide();
                    this.frequency.Hide();
                    this.frequencyVal.Hide();
                    this.frequencyUnit.Hide();
                    this.symbolBandwidth.Hide();
                    this.symbolBandwidthVal.Hide();
                    this.symbolBandwidthUnit.Hide();
                    this.modulateF22K.Hide();
                    this.modulateF22KVal.Hide();
                    this.polarity.Hide();
                    this.polarityVal.Hide();
                    this.tuner = tuner_type;
                    break;

                case TUNER_TYPE.DVBS:
                    if (this.file == null)
                    {
                        this.tunerTypeVal.Text = "DVB-S";
                    }
                    else
                    {
                        this.tunerTypeVal.Text = this.file.GetDictionaryString("Dictionary", "TunerType", string.Format("{0:D}", tuner_type), null);
                    }
                    // Dividing by 1000 reverses the × 1000 applied in assembly, and the control's
                    // three decimal places keep every digit.
                    this.frequencyVal.Value = (decimal)freq / 1000;
                    this.symbolBandwidthVal.Value = symbol_bandwidth;

                    // The DVB-S third word packs bit 31 as 22K, bits 28–30 as polarity and bits
                    // 0–27 as the LNB frequency × 1000. For example, 0x90ABA950 gives 22K 1,
                    // polarity 1 and 11250000, shown as 11250.000.
                    byte modulate_f22k = (byte)((modulate_f22k_lnb_frequency & 0x80000000) >> 31);
                    this.modulateF22KVal.SelectedIndex = modulate_f22k;

                    byte polarity = (byte)((modulate_f22k_lnb_frequency & 0x70000000) >> 28);
                    // Polarity values 5–7 have no entry in the five-item list, so they fall back
                    // to index 2.
                    if (polarity > 4)
                    {
                        polarity = 2;
                    }
                    this.polarityVal.SelectedIndex = polarity;
                    uint lnb_frequency = (modulate_f22k_lnb_frequency & 0x0fffffff);
                    this.lnbFrequencyVal.Value = (decimal)lnb_frequency / 1000;
                    this.tuner = tuner_type;
                    break;

                case TUNER_TYPE.DVBC:
                    if (this.file == null)
                    {
                        this.tunerTypeVal.Text = "DVB-C";
                    }
                    else
                    {
                        this.tunerTypeVal.Text = this.file.GetDictionaryString("Dictionary", "TunerType", string.Format("{0:D}", tuner_type), null);
                    }
                    this.frequencyVal.Value = (decimal)freq / 1000;
                    this.symbolBandwidthVal.Value = symbol_bandwidth;

                    // DVB-C reuses the 22K label and combo for modulation by replacing the items.
                    // Only LoadUIbyInifile puts 22K items back, and only when an ini file exists.
                    this.modulateF22KVal.Items.Clear();
                    if (this.file == null)
                    {
                        this.modulateF22K.Text = "Modulation";
                        this.modulateF22KVal.Items.AddRange(new object[] { "Auto", "QAM4", "QAM8", "QAM16", "QAM32", "QAM64", "QAM128", "QAM256", "QAM512", "QAM1024", "QAM2048" });
                    }
                    else
                    {
                        this.modulateF22K.Text = this.file.GetString("UI", "Modulation", null);
                        this.modulateF22KVal.Items.AddRange(this.file.GetList("UI", "ModulationList"));
                    }

                    // Here the whole top nibble is the modulation index, so 0x30000000 selects
                    // index 3. Values above 10 fall outside the 11 entries and default to index 5.
                    byte modulation = (byte)((modulate_f22k_lnb_frequency & 0xf0000000) >> 28);
                    if (modulation > 10)
                    {
                        modulation = 5;
                    }
                    this.modulateF22KVal.SelectedIndex = modulation;
                    this.lnbFrequency.Hide();
                    this.lnbFrequencyVal.Hide();
                    this.lnbFrequencyUnit.Hide();
                    this.polarity.Hide();
                    this.polarityVal.Hide();
                    this.tuner = tuner_type;
                    break;

                // For DTMB and DVB-T the second word is shown as a bandwidth with a MHz unit, and
                // the third word is ignored.
                case TUNER_TYPE.DTMB:
                case TUNER_TYPE.DVBT:
                    if (this.file == null)
                    {
                        if (TUNER_TYPE.DVBT == (TUNER_TYPE)tuner_type)
                        {
                            this.tunerTypeVal.Text = "DVB-T";
                        }
                        else
                        {
                            this.tunerTypeVal.Text = "DTMB";
                        }
                    }
                    else
                    {
                        this.tunerTypeVal.Text = this.file.GetDictionaryString("Dictionary", "TunerType", string.Format("{0:D}", tuner_type), null);
                    }

                    this.frequencyVal.Value = (decimal)freq / 1000;
                    this.symbolBandwidthVal.Value = symbol_bandwidth;
                    if (this.file == null)
                    {
                        this.symbolBandwidth.Text = "Bandwidth";
                        this.symbolBandwidthUnit.Text = "MHz";
                    }
                    else
                    {
                        this.symbolBandwidth.Text = this.file.GetString("UI", "BandWidth", null);
                        this.symbolBandwidthUnit.Text = this.file.GetString("UI", "FrequencyUnit", null);
                    }
                    this.lnbFrequency.Hide();
                    this.lnbFrequencyVal.Hide();
                    this.lnbFrequencyUnit.Hide();
                    this.modulateF22K.Hide();
                    this.modulateF22KVal.Hide();
                    this.polarity.Hide();
                    this.polarityVal.Hide();
                    this.tuner = tuner_type;
                    break;

                default:
                    return ErrorCode.ERR_INVALID_TUNERTYPE;
            }

            ///CAM
            msgType = param[index++];
            // The CAM flag must sit directly after the 15-byte tuner section. If it does not, an
            // error is returned after the tuner controls have already been updated.
            if (PARAM_CAM_FLAG != msgType)
            {
                return ErrorCode.ERR_SYSPARAM_ERROR;
            }

            ///get camNum;
            ushort camNum = (ushort)(param[index] << 8 | param[index + 1]);
            index += 2;

            // A zero count means no saved selection, so every program in the TS is listed
            // unchecked.
            if (camNum == 0)
            {
                ShowProgram();
                return ErrorCode.ERR_SUCCESS;
            }

            ///get program chosen
            this.progList.Items.Clear();
            // Each entry is a big-endian sid followed by a word whose low 13 bits are the PMT PID
            // and whose top 3 bits are the enable flag. For example, 0x2101 gives PID 257 with
            // enable 1, so the row is checked.
            ushort serviceId = 0;
            ushort pmtPid = 0;
            ushort cam_pmtPid = 0;
            byte cam_enable = 0;
            for (uint i = 0; i < camNum; i++)
            {
                serviceId = (ushort)(param[index] << 8 | param[index + 1]);
                pmtPid = (ushort)(param[index + 2] << 8 | param[index + 3]);
                index += 4;

                cam_pmtPid = (ushort)(pmtPid & 0x1fff);
                cam_enable = (byte)((pmtPid & 0xe000) >> 13);

                // If any saved entry has no matching program in the TS, the list built so far is
                // discarded and the full TS list is shown unchecked instead.
                string ProgramName = this.GetProgramNameBySidPmtPid(serviceId, cam_pmtPid);
                if (ProgramName == null)
                {
                    ShowProgram();
                    return ErrorCode.ERR_SUCCESS;
                }
                else
                {
                    ListViewItem item = new ListViewItem();
                    if (cam_enable != 0)
                        item.Checked = true;
                    // Column 0 holds only the check box, with empty text. Sub-items 1–3 are the
                    // sid, name and PID, and AssembleCamParamMessage reads indices 1 and 3 back.
                    item.SubItems.AddRange(new string[] { serviceId.ToString(), ProgramName, cam_pmtPid.ToString() });
                    this.progList.Items.Add(item);
                }
            }

            return ErrorCode.ERR_SUCCESS;
        }

        /// <summary>
        /// 根据serviceId和pmt pid回去节目名
        /// </summary>
        /// <param name="sid">serviceId</param>
        /// <param name="pmt_pid">pmt pid</param>
        /// <returns>如果有返回节目名，否则返回null</returns>
        private string GetProgramNameBySidPmtPid(ushort sid, ushort pmt_pid)
        {
            // Linear scan in which both sid and PMT PID must match; the first match wins. Returns
            // null when the TS holds no programs or none match.
            if (ts.plist.number == 0)
                return null;
            for (uint i = 0; i < ts.plist.number; ++i)
            {
                if (sid == ts.plist.program[i].sid && pmt_pid == ts.plist.program[i].pmt_pid)
                    return this.ts.plist.program[i].name;
            }
            return null;
        }

        /// <summary>
        /// 生成Tuner参数的消息
        /// </summary>
        /// <returns>生成的消息数据</returns>
        private byte[] AssembleTunerParamMessage()
        {
            // Builds the 15-byte tuner section. The fresh buffer is zero-filled, so any slots that
            // are skipped stay zero.
            byte[] message = new byte[128];
            int i = 0;

            ///消息类型
            message[i++] = PARAM_TUNER_FLAG;

            ///搜索参数
            message[i] = 0x00;
            // A mask bit is set for each table that is not checked, so the byte lists the tables
            // to skip; with all three checked it stays 0x00.
            if (this.checkCat.Checked == false)
            {
                message[i] |= (byte)SEARCH_TABMASK.CAT_MASK;
            }
            if (this.checkSdt.Checked == false)
            {
                message[i] |= (byte)SEARCH_TABMASK.SDT_MASK;
            }
            if (this.checkNit.Checked == false)
            {
                message[i] |= (byte)SEARCH_TABMASK.NIT_MASK;
            }

            // Records the current check states as "1" or "0" in the ini object, where
            // ShowTunerCamParam reads them on the next decode.
            if (this.file != null)
            {
                if (this.checkCat.Checked == true)
                {
                    this.file.SetString("UI", "Cat", "1");
                }
                else
                {
                    this.file.SetString("UI", "Cat", "0");
                }

                if (this.checkSdt.Checked == true)
                {
                    this.file.SetString("UI", "Sdt", "1");
                }
                else
                {
                    this.file.SetString("UI", "Sdt", "0");
                }

                if (this.checkNit.Checked == true)
                {
                    this.file.SetString("UI", "Nit", "1");
                }
                else
                {
                    this.file.SetString("UI", "Nit", "0");
                }
            }

            i++;

            ///Tuner类型
            message[i++] = this.tuner;

            // Every branch advances i by 12, so the section is always 3 + 12 = 15 bytes.
            switch ((TUNER_TYPE)this.tuner)
            {
                case TUNER_TYPE.DVBS:
                    uint frequency = 0;
                    // Empty control text sends 0. Otherwise the value is scaled by 1000, so
                    // 12721.000 is sent as 12721000.
                    if (!(this.frequencyVal.Text.Equals("")))
                        frequency = Decimal.ToUInt32(this.frequencyVal.Value * 1000);

                    message[i++] = (byte)((frequency & 0xff000000) >> 24);
                    message[i++] = (byte)((frequency & 0x00ff0000) >> 16);
                    message[i++] = (byte)((frequency & 0x0000ff00) >> 8);
                    message[i++] = (byte)(frequency & 0x000000ff);

                    uint symbolBandwidth = 0;
                    if (!(this.symbolBandwidthVal.Text.Equals("")))
                        symbolBandwidth = Decimal.ToUInt32(this.symbolBandwidthVal.Value);

                    message[i++] = (byte)((symbolBandwidth & 0xff000000) >> 24);
                    message[i++] = (byte)((symbolBandwidth & 0x00ff0000) >> 16);
                    message[i++] = (byte)((symbolBandwidth & 0x0000ff00) >> 8);
                    message[i++] = (byte)(symbolBandwidth & 0x000000ff);

                    uint modulateF22K = (uint)this.modulateF22KVal.SelectedIndex;
                    uint polarity = (uint)this.polarityVal.SelectedIndex;
                    uint lnbFrequency = 0;
                    if (!(this.lnbFrequencyVal.Text.Equals("")))
                        lnbFrequency = Decimal.ToUInt32(lnbFrequencyVal.Value * 1000);
                    // Packs the word the DVB-S decoder unpacks. For example, 22K index 1, polarity
                    // index 1 and LNB 11250.000 give 0x80000000 | 0x10000000 | 0x00ABA950 =
                    // 0x90ABA950.
                    uint modulateF22K_lnbFrequency = ((modulateF22K << 31) | (polarity << 28) | lnbFrequency);

                    message[i++] = (byte)((modulateF22K_lnbFrequency & 0xff000000) >> 24);
                    message[i++] = (byte)((modulateF22K_lnbFrequency & 0x00ff0000) >> 16);
                    message[i++] = (byte)((modulateF22K_lnbFrequency & 0x0000ff00) >> 8);
                    message[i++] = (byte)(modulateF22K_lnbFrequency & 0x000000ff);

                    break;

                case TUNER_TYPE.DVBC:
                    uint _frequency = 0;
                    if (!(this.frequencyVal.Text.Equals("")))
                        _frequency = Decimal.ToUInt32(this.frequencyVal.Value * 1000);

                    message[i++] = (byte)((_frequency & 0xff000000) >> 24);
                    message[i++] = (byte)((_frequency & 0x00ff0000) >> 16);
                    message[i++] = (byte)((_frequency & 0x0000ff00) >> 8);
                    message[i++] = (byte)(_frequency & 0x000000ff);

                    uint _symbolBandwidth = 0;
                    if (!(this.symbolBandwidthVal.Text.Equals("")))
                        _symbolBandwidth = Decimal.ToUInt32(this.symbolBandwidthVal.Value);

                    message[i++] = (byte)((_symbolBandwidth & 0xff000000) >> 24);
                    message[i++] = (byte)((_symbolBandwidth & 0x00ff0000) >> 16);
                    message[i++] = (byte)((_symbolBandwidth & 0x0000ff00) >> 8);
                    message[i++] = (byte)(_symbolBandwidth & 0x000000ff);

                    // The modulation index goes into the top nibble with the low 28 bits zero, so
                    // index 5 becomes 0x50000000.
                    uint modulation = ((uint)this.modulateF22KVal.SelectedIndex << 28);
                    message[i++] = (byte)((modulation & 0xff000000) >> 24);
                    message[i++] = (byte)((modulation & 0x00ff0000) >> 16);
                    message[i++] = (byte)((modulation & 0x0000ff00) >> 8);
                    message[i++] = (byte)(modulation & 0x000000ff);

                    break;

                case TUNER_TYPE.DTMB:
                case TUNER_TYPE.DVBT:
                    uint __frequency = 0;
                    if (!(this.frequencyVal.Text.Equals("")))
                        __frequency = Decimal.ToUInt32(this.frequencyVal.Value * 1000);

                    message[i++] = (byte)((__frequency & 0xff000000) >> 24);
                    message[i++] = (byte)((__frequency & 0x00ff0000) >> 16);
                    message[i++] = (byte)((__frequency & 0x0000ff00) >> 8);
                    message[i++] = (byte)(__frequency & 0x000000ff);

                    uint __symbolBandwidth = 0;
                    if (!(this.symbolBandwidthVal.Text.Equals("")))
                        __symbolBandwidth = Decimal.ToUInt32(this.symbolBandwidthVal.Value);

                    message[i++] = (byte)((__symbolBandwidth & 0xff000000) >> 24);
                    message[i++] = (byte)((__symbolBandwidth & 0x00ff0000) >> 16);
                    message[i++] = (byte)((__symbolBandwidth & 0x0000ff00) >> 8);
                    message[i++] = (byte)(__symbolBandwidth & 0x000000ff);

                    // The third word is left as zeros for DTMB and DVB-T.
                    i += 4;
                    break;
                default:
                    // Any other type, including the unset 0xff, gets twelve zero bytes.
                    i += 12;
                    break;
            }

            // After trimming to 15 bytes, the section is copied over the start of the stored
            // block, so param must be non-null and at least 15 bytes long.
            Array.Resize<byte>(ref message, i);
            Array.ConstrainedCopy(message, 0, this.param, 0, i);

            return message;
        }

        /// <summary>
        /// 打印ts Buf中的所有节目
        /// </summary>
        private void ShowProgram()
        {
            // Rebuilds the list from ts.plist in the same column layout as the decoder uses, with
            // no rows checked.
            ushort progNo = 0;
            this.progList.Items.Clear();
            for (; progNo < this.ts.plist.number; ++progNo)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.AddRange(new string[] { ts.plist.program[progNo].sid.ToString(), ts.plist.program[progNo].name, ts.plist.program[progNo].pmt_pid.ToString() });
                this.progList.Items.Add(item);
            }
        }

        /// <summary>
        /// 生成Cam参数的消息
        /// </summary>
        /// <returns>生成的消息数据</returns>
        private byte[] AssembleCamParamMessage()
        {
            // The count is written big-endian and capped at PROGRAM_MAX, and rows beyond it are
            // dropped; 60 rows still give a count of 55 and 223 bytes.
            const int maxDataSize = 256;
            byte[] message = new byte[maxDataSize];
            int i = 0;
            Array.Clear(message, 0, message.Length);
            message[i++] = PARAM_CAM_FLAG;
            message[i++] = (byte)(Math.Min((uint)this.progList.Items.Count, PROGRAM_MAX) >> 8);
            message[i++] = (byte)(Math.Min((uint)this.progList.Items.Count, PROGRAM_MAX));

            ushort serviceId = 0;
            ushort modif_pmtpid = 0;
            ushort pmtpid = 0;
            byte enable = 0;
            for (int j = 0; (j < this.progList.Items.Count) && (j < PROGRAM_MAX); j++)
            {
                // Reads the sid and PID back from the text of columns 1 and 3. Convert.ToUInt16
                // throws on text that is not a number between 0 and 65535.
                serviceId = Convert.ToUInt16(this.progList.Items[j].SubItems[1].Text);
                pmtpid = Convert.ToUInt16(this.progList.Items[j].SubItems[3].Text);
                enable = this.progList.Items[j].Checked == true ? (byte)1 : (byte)0;
                // A checked row sets bit 13, the reverse of the decoder's enable field; PID 257
                // checked becomes 0x2101.
                modif_pmtpid = (ushort)((enable << 13) | pmtpid);
                message[i++] = (byte)(serviceId >> 8);
                message[i++] = (byte)(serviceId);
                message[i++] = (byte)(modif_pmtpid >> 8);
                message[i++] = (byte)(modif_pmtpid);
            }

            Array.Resize<byte>(ref message, i);

            return message;
        }

        #region private
        /// <summary>
        /// Block given to xPcmciaIni. Each tuner-message assembly overwrites its first 15 bytes.
        /// </summary>
        private byte[] param;
        /// <summary>
        /// Null when no ini file is loaded, in which case the decoding branches use built-in
        /// English or numeric text.
        /// </summary>
        private xSystemFile file;
        #endregion

        /// <summary>
        /// Disables the button until the tsBuf setter re-enables it, and posts only the tuner
        /// section, which also updates the stored block and the ini check states.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            byte[] m = AssembleTunerParamMessage();

            if (m != null)
            {
                this.btSearch.Enabled = false;
                PostMessage(this, new xPcmciaEvent.PostEventArgs(m));
            }
        }
    }
}
