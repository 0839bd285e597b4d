/*
 * Shows and edits the settings of a board with up to two tuners and two CAM groups, all held in
 * the shared boardParam object. Setting iniFilePath must come first: it loads every caption and
 * list from Cm3Pcmcia.ini, and PostBoardData does nothing while no ini file is loaded.
 * PostBoardData parses the board's parameter block and the two port TS buffers into boardParam,
 * then fills the tuner fields, CAM source lists and program grids from it. The Set button copies
 * the edited tuner and source fields back into boardParam, disables itself, and raises
 * SetBasicParam with the assembled search bytes. Reading outParam or sysParam first copies the
 * grids' decrypt checkboxes into boardParam's decrypt lists, then assembles the bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using Configure;
using TS.Parse;
using DVB;

namespace xCm3Pcmcia
{
    /// <summary>
    /// 本文件实现xCm3Pcmcia用户控件函数。
    /// </summary>
    public partial class xCm3PcmciaControl : UserControl
    {
        /// <summary>
        /// Relative name, resolved against the current directory that RefreshUIbyInifile sets to
        /// the given path.
        /// </summary>
        private const string file = "Cm3Pcmcia.ini";

        /// <summary>
        /// Null until an iniFilePath set finds the file. PostBoardData checks it, and the tuner and
        /// CAM-source refresh methods read captions and lists from it without a null check.
        /// </summary>
        private xSystemFile iniFile = null;

        /// <summary>
        /// 基础参数设置事件
        /// </summary>
        public event xCm3PcmciaEventHandler SetBasicParam;

        /// <summary>
        /// 定义板卡参数
        /// </summary>
        private Param boardParam = new Param();

        /// <summary>
        /// 输出CAM参数
        /// </summary>
        [Category("Data")]
        [Description("Board set param")]
        [DisplayName("outParam")]
        [Browsable(false)]
        public byte[] outParam
        {
            // Each read rewrites boardParam's decrypt lists from the grids before assembling, so
            // reading the property changes boardParam.
            get
            {
                RefreshCamProgramData();
                
                return this.boardParam.AssembleCamProgramList();
            }
        }

        /// <summary>
        /// 输出系统参数
        /// </summary>
        [Category("Data")]
        [Description("Board system param")]
        [DisplayName("sysParam")]
        [Browsable(false)]
        public byte[] sysParam
        {
            // Refreshes the decrypt lists from the grids before assembling, just as outParam does,
            // so both outputs reflect the current checkboxes.
            get
            {
                RefreshCamProgramData();

                return this.boardParam.AssembleParam();
            }
        }

        /// <summary>
        /// 通过ini文件初始化用户界面。 
        /// </summary>
        [Category("Data")]
        [Description("UI initialized file path")]
        [DisplayName("iniFilePath")]
        [Browsable(false)]
        public string iniFilePath
        {
            // Write-only. Setting null drops any loaded ini file, and later calls to PostBoardData
            // will then only show a message.
            set
            {
                RefreshUIbyInifile(value);
            }
        }

        /// <summary>
        /// Builds only the designer layout. Captions come from the ini file and values from
        /// PostBoardData later.
        /// </summary>
        public xCm3PcmciaControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Relocalises the control from the ini file's UI section. It changes the process's current
        /// directory to iniPath, and that directory stays set after return.
        /// </summary>
        private void RefreshUIbyInifile(string iniPath)
        {
            if (iniPath == null)
            {
                iniFile = null;
                return;
            }

            System.IO.Directory.SetCurrentDirectory(iniPath);
            // If the file is missing, a message is shown and iniFile stays null, so the designer's
            // built-in texts remain.
            if (!File.Exists(file))
            {
                iniFile = null;
                MessageBox.Show("No file:"+file);
                return;
            }
            iniFile = new xSystemFile(Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + file);

            // Every caption is read with a null default, so what a missing key produces depends on
            // xSystemFile.
            gbBasicParam.Text = iniFile.GetString("UI", "BasicParam", null);
            gbTuner1Param.Text = iniFile.GetString("UI", "Tuner1Param", null);
            lTuner1Type.Text = iniFile.GetString("UI", "TunerType", null);
            lTuner1Frequency.Text = iniFile.GetString("UI", "Frequency", null);
            lTuner1LnbFrequency.Text = iniFile.GetString("UI", "LnbFrequency", null);
            lTuner1SymbolBandwidth.Text = iniFile.GetString("UI", "Symbolrate", null);
            lTuner1ModulateF22K.Text = iniFile.GetString("UI", "F22K", null);
            this.tuner1ModulateF22KVal.Items.Clear();
            // The list replaces the designer items. Its entry order decides what the selected
            // index means, because that index is stored straight into the board's f22k value and
            // read back from it.
            this.tuner1ModulateF22KVal.Items.AddRange(iniFile.GetList("UI", "F22KList"));
            lTuner1Polarity.Text = iniFile.GetString("UI", "Polarity", null);
            this.tuner1PolarityVal.Items.Clear();
            this.tuner1PolarityVal.Items.AddRange(iniFile.GetList("UI", "PolarityList"));
            gbTuner2Param.Text = iniFile.GetString("UI", "Tuner2Param", null);
            // Tuner 2 reuses tuner 1's keys, so both groups always show the same captions.
            lTuner2Type.Text = iniFile.GetString("UI", "TunerType", null);
            lTuner2Frequency.Text = iniFile.GetString("UI", "Frequency", null);
            lTuner2LnbFrequency.Text = iniFile.GetString("UI", "LnbFrequency", null);
            lTuner2SymbolBandwidth.Text = iniFile.GetString("UI", "Symbolrate", null);
            lTuner2ModulateF22K.Text = iniFile.GetString("UI", "F22K", null);
            this.tuner2ModulateF22KVal.Items.Clear();
            this.tuner2ModulateF22KVal.Items.AddRange(iniFile.GetList("UI", "F22KList"));
            lTuner2Polarity.Text = iniFile.GetString("UI", "Polarity", null);
            this.tuner2PolarityVal.Items.Clear();
            this.tuner2PolarityVal.Items.AddRange(iniFile.GetList("UI", "PolarityList"));
            gbCamSource.Text = iniFile.GetString("UI", "CamSource", null);
            this.cam1SourceVal.Items.Clear();
            // Only two tuner entries are loaded here. ShowCamSource later trims them to the real
            // tuner count and appends the inner-TS entry, so index sumOfTuner means the inner TS.
            this.cam1SourceVal.Items.AddRange(new object[] { "Tuner-1", "Tuner-2" });
            this.cam2SourceVal.Items.Clear();
            this.cam2SourceVal.Items.AddRange(new object[] { "Tuner-1", "Tuner-2" });
            btBasicSet.Text = iniFile.GetString("UI", "BasicSet", null);

            // Both grids take headers and tooltips from the same keys, which keeps their columns
            // labelled alike.
            cbCam1ProgDecrypt.HeaderText=iniFile.GetString("UI", "Decrypt", null);
            cbCam1ProgDecrypt.ToolTipText = iniFile.GetString("UI", "DecryptToolTip", null);
            tbCam1ProgramNo.HeaderText=iniFile.GetString("UI", "ProgNo", null);
            tbCam1ProgramNo.ToolTipText = iniFile.GetString("UI", "ProgNoToolTip", null);
            tbCam1ProgramName.HeaderText=iniFile.GetString("UI", "ProgName", null);
            tbCam1ProgramName.ToolTipText = iniFile.GetString("UI", "ProgNameToolTip", null);
            tbCam1Video.HeaderText=iniFile.GetString("UI", "VideoPid", null);
            tbCam1Video.ToolTipText = iniFile.GetString("UI", "VideoPidToolTip", null);
            tbCam1Audio.HeaderText=iniFile.GetString("UI", "AudioPid", null);
            tbCam1Audio.ToolTipText = iniFile.GetString("UI", "AudioPidToolTip", null);
            tbCam1Pcrpid.HeaderText=iniFile.GetString("UI", "PcrPid", null);
            tbCam1Pcrpid.ToolTipText = iniFile.GetString("UI", "PcrPidToolTip", null);
            tbCam1Pmtpid.HeaderText = iniFile.GetString("UI", "PmtPid", null);
            tbCam1Pmtpid.ToolTipText = iniFile.GetString("UI", "PmtPidToolTip", null);
            cbCam2ProgDecrypt.HeaderText = iniFile.GetString("UI", "Decrypt", null);
            cbCam2ProgDecrypt.ToolTipText = iniFile.GetString("UI", "DecryptToolTip", null);
            tbCam2ProgramNo.HeaderText = iniFile.GetString("UI", "ProgNo", null);
            tbCam2ProgramNo.ToolTipText = iniFile.GetString("UI", "ProgNoToolTip", null);
            tbCam2ProgramName.HeaderText = iniFile.GetString("UI", "ProgName", null);
            tbCam2ProgramName.ToolTipText = iniFile.GetString("UI", "ProgNameToolTip", null);
            tbCam2Video.HeaderText = iniFile.GetString("UI", "VideoPid", null);
            tbCam2Video.ToolTipText = iniFile.GetString("UI", "VideoPidToolTip", null);
            tbCam2Audio.HeaderText = iniFile.GetString("UI", "AudioPid", null);
            tbCam2Audio.ToolTipText = iniFile.GetString("UI", "AudioPidToolTip", null);
            tbCam2Pcrpid.HeaderText = iniFile.GetString("UI", "PcrPid", null);
            tbCam2Pcrpid.ToolTipText = iniFile.GetString("UI", "PcrPidToolTip", null);
            tbCam2Pmtpid.HeaderText = iniFile.GetString("UI", "PmtPid", null);
            tbCam2Pmtpid.ToolTipText = iniFile.GetString("UI", "PmtPidToolTip", null);
        }

        /// <summary>
        /// Entry point for fresh board data. The ini file must already be loaded, because the
        /// refresh methods read captions from it.
        /// </summary>
        public void PostBoardData(byte[] param, byte[] port1Ts, byte[] port2Ts)
        {
            if (iniFile == null)
            {
                System.Windows.Forms.MessageBox.Show("No file:Cm3Pcmcia.ini");
                return;
            }

            // Btn re-enabled here after btBasicSet_Click disabled it, so another set needs new
            // board data first.
            btBasicSet.Enabled = true;
            // The parse must come before the TS buffers are attached, since it fills the tsMap
            // entries those buffers are stored into.
            boardParam.ParseParam(param);
            // Each port buffer is stored both on the map entry and on its TS object; the program
            // lists shown below are read from the TS object.
            boardParam.tsMapParam.tsMap[0].ts_buf = port1Ts;
            boardParam.tsMapParam.tsMap[0].ts.ts_buf = port1Ts;
            boardParam.tsMapParam.tsMap[1].ts_buf = port2Ts;
            boardParam.tsMapParam.tsMap[1].ts.ts_buf = port2Ts;
            
            RefreshUIbyBoardData();

        }
        /// <summary>
        /// Redraws every section from boardParam in a fixed order. The tuner refresh runs first so
        /// that sumOfTuner decides the layout before the CAM source lists are trimmed to it.
        /// </summary>
        private void RefreshUIbyBoardData()
        {
            ShowTuner(0);
            if (boardParam.tunerParam.sumOfTuner < 2)
            {
                // With one tuner the Tuner-2 group is hidden, and the CAM source box and Set
                // button move left into its space at (250,15) and (280,130).
                gbTuner2Param.Visible = false;
                gbCamSource.Location = new Point(250, 15);
                btBasicSet.Location = new Point(280, 130);
            }
            else
            {
                ShowTuner(1);
            }

            ShowCamSource(0);
            ShowCamSource(1);

            ShowCamProgram(0);
            ShowCamProgram(1);
        }

        /// <summary>
        /// Fills one tuner's type combo. Setting SelectedIndex fires the type handler, which stores
        /// the index as workMode and calls RefreshTunerParam, so this also fills the tuner's value
        /// fields.
        /// </summary>
        private void ShowTuner(int tunerSlot)
        {
            ComboBox[] tunerTypeVal = { tuner1TypeVal, tuner2TypeVal };
            tunerTypeVal[tunerSlot].Items.Clear();

            // A bypass tuner gets an empty, disabled group, and its value fields are never filled.
            if (boardParam.tunerParam.tuner[tunerSlot].type == (byte)TUNER_TYPE_e.BYPASS)
            {
                if (tunerSlot == 0)
                {
                    gbTuner1Param.Enabled = false;
                }
                else
                {
                    gbTuner2Param.Enabled = false;
                }

                return;
            }

            // A fixed type gets a single entry. Selecting index 0 makes the handler write 0 into
            // workMode for this tuner.
            if (boardParam.tunerParam.tuner[tunerSlot].type != (byte)TUNER_TYPE_e.DEFAULT)
            {
                // The type byte indexes this table directly, so the order must follow the
                // TUNER_TYPE_e numbering; a type beyond five would throw IndexOutOfRangeException.
                string[] tunerType = { "DVB-S", "DVB-C", "DVB-T", "DTMB", "ABSS", "DVB-T2" };
                tunerTypeVal[tunerSlot].Items.Add(tunerType[boardParam.tunerParam.tuner[tunerSlot].type]);
                tunerTypeVal[tunerSlot].SelectedIndex = 0;
            }
            else
            {
                // A DEFAULT tuner offers three selectable modes. The stored workMode picks the
                // entry, and the handler writes it straight back.
                string[] tunerDefaultType = { "DVB-C", "DVB-T", "DVB-T2" };
                tunerTypeVal[tunerSlot].Items.AddRange(tunerDefaultType);
                tunerTypeVal[tunerSlot].SelectedIndex = boardParam.tunerParam.tuner[tunerSlot].workMode;
            }
        }

        /// <summary>
        /// Shows one tuner's values for its type. It first disables the LNB, polarity and
        /// 22K/modulation widgets, and each case re-enables only what its standard uses.
        /// </summary>
        private void RefreshTunerParam(int tunerSlot)
        {
            TextBox[] tunerFrequencyVal = { tuner1FrequencyVal, tuner2FrequencyVal };
            Label[] tLnbFrequency = { lTuner1LnbFrequency, lTuner2LnbFrequency };
            TextBox[] tunerLnbFrequencyVal = { tuner1LnbFrequencyVal, tuner2LnbFrequencyVal };
            Label[] tLnbFrequencyUnit = { lTuner1LnbFrequencyUnit, lTuner2LnbFrequencyUnit };
            Label[] tSymbolBandwidth = { lTuner1SymbolBandwidth, lTuner2SymbolBandwidth };
            TextBox[] tunerSymbolBandwidthVal = { tuner1SymbolBandwidthVal, tuner2SymbolBandwidthVal };
            Label[] tSymbolBandwidthUnit = { lTuner1SymbolBandwidthUnit, lTuner2SymbolBandwidthUnit };
            Label[] tModulateF22K = { lTuner1ModulateF22K, lTuner2ModulateF22K };
            ComboBox[] tunerModulateF22KVal = { tuner1ModulateF22KVal, tuner2ModulateF22KVal };
            Label[] tPolarity = { lTuner1Polarity, lTuner2Polarity };
            ComboBox[] tunerPolarityVal = { tuner1PolarityVal, tuner2PolarityVal };

            tLnbFrequency[tunerSlot].Enabled = false;
            tunerLnbFrequencyVal[tunerSlot].Enabled = false;
            tLnbFrequencyUnit[tunerSlot].Enabled = false;
            tPolarity[tunerSlot].Enabled = false;
            tunerPolarityVal[tunerSlot].Enabled = false;
            tModulateF22K[tunerSlot].Enabled = false;
            tunerModulateF22KVal[tunerSlot].Enabled = false;

            // Stored frequencies are 1000 times the shown MHz value, and integer division drops
            // the rest: 474500 shows as "474".
            tunerFrequencyVal[tunerSlot].Text = (boardParam.tunerParam.tuner[tunerSlot].freq/1000).ToString();
            // The switch is on the hardware type. Only DVBCTT2 also looks at workMode, the value
            // the user picks in the type combo.
            switch ((TUNER_TYPE_e)boardParam.tunerParam.tuner[tunerSlot].type)
            {
                case TUNER_TYPE_e.DVBS:
                case TUNER_TYPE_e.ABSS:
                    tLnbFrequency[tunerSlot].Enabled = true;
                    tunerLnbFrequencyVal[tunerSlot].Enabled = true;
                    tLnbFrequencyUnit[tunerSlot].Enabled = true;
                    tPolarity[tunerSlot].Enabled = true;
                    tunerPolarityVal[tunerSlot].Enabled = true;
                    tModulateF22K[tunerSlot].Enabled = true;
                    tunerModulateF22KVal[tunerSlot].Enabled = true;

                    // Satellite tuners show oriFreq, the value the user typed, instead of the
                    // computed freq, and also show the LNB frequency in MHz.
                    tunerFrequencyVal[tunerSlot].Text = (boardParam.tunerParam.tuner[tunerSlot].oriFreq / 1000).ToString();
                    tunerLnbFrequencyVal[tunerSlot].Text = (boardParam.tunerParam.tuner[tunerSlot].lnbFreq / 1000).ToString();

                    tSymbolBandwidth[tunerSlot].Text = iniFile.GetString("UI", "Symbolrate", null);
                    tunerSymbolBandwidthVal[tunerSlot].Text = boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.symbolRate.ToString();
                    tSymbolBandwidthUnit[tunerSlot].Text = "Kbps";
                    // The F22K combo's items are reloaded here because the cable branches reuse
                    // the same combo for modulation with a different list.
                    tModulateF22K[tunerSlot].Text = iniFile.GetString("UI", "F22K", null);
                    tunerModulateF22KVal[tunerSlot].Items.Clear();
                    tunerModulateF22KVal[tunerSlot].Items.AddRange(iniFile.GetList("UI", "F22KList"));
                    // SelectedIndex is set straight from the stored byte, so a value beyond the
                    // list length makes the setter throw.
                    tunerModulateF22KVal[tunerSlot].SelectedIndex = boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.f22k;
                    tunerPolarityVal[tunerSlot].SelectedIndex = boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.pol;
                    break;
                case TUNER_TYPE_e.DVBC:
                    tunerModulateF22KVal[tunerSlot].Enabled = true;
                    tModulateF22K[tunerSlot].Enabled = true;

                    // Cable reuses the 22K label and combo for modulation, filled from
                    // ModulationList; the selected index is the stored modulation code.
                    tModulateF22K[tunerSlot].Text = iniFile.GetString("UI", "Modulation", null);
                    tunerModulateF22KVal[tunerSlot].Items.Clear();
                    tunerModulateF22KVal[tunerSlot].Items.AddRange(iniFile.GetList("UI", "ModulationList"));
                    tunerModulateF22KVal[tunerSlot].SelectedIndex = boardParam.tunerParam.tuner[tunerSlot].dvbc.modulation;

                    tSymbolBandwidth[tunerSlot].Text = iniFile.GetString("UI", "Symbolrate", null);
                    tunerSymbolBandwidthVal[tunerSlot].Text = boardParam.tunerParam.tuner[tunerSlot].dvbc.symbolRate.ToString();
                    tSymbolBandwidthUnit[tunerSlot].Text = "Kbps";
                    break;
                case TUNER_TYPE_e.DVBT:
                case TUNER_TYPE_e.DTMB:
                case TUNER_TYPE_e.DVBT2:
                    // Terrestrial types reuse the symbol-rate field for bandwidth in MHz: a stored
                    // 8000 shows as "8".
                    tSymbolBandwidth[tunerSlot].Text = iniFile.GetString("UI", "BandWidth", null);
                    tunerSymbolBandwidthVal[tunerSlot].Text = (boardParam.tunerParam.tuner[tunerSlot].dvbtt2Dtmb.bandWidth/1000).ToString();
                    tSymbolBandwidthUnit[tunerSlot].Text = "MHz";
                    break;
                // A combined cable/terrestrial tuner shows cable fields only when DVBC is the
                // chosen work mode. Any other mode shows the bandwidth field.
                case TUNER_TYPE_e.DVBCTT2:
                    if (boardParam.tunerParam.tuner[tunerSlot].workMode == (byte)TUNER_WORKMODE_e.DVBC)
                    {
                        tunerModulateF22KVal[tunerSlot].Enabled = true;
                        tModulateF22K[tunerSlot].Enabled = true;

                        tModulateF22K[tunerSlot].Text = iniFile.GetString("UI", "Modulation", null);
                        tunerModulateF22KVal[tunerSlot].Items.Clear();
                        tunerModulateF22KVal[tunerSlot].Items.AddRange(iniFile.GetList("UI", "ModulationList"));
                        tunerModulateF22KVal[tunerSlot].SelectedIndex = boardParam.tunerParam.tuner[tunerSlot].dvbc.modulation;

                        tSymbolBandwidth[tunerSlot].Text = iniFile.GetString("UI", "Symbolrate", null);
                        tunerSymbolBandwidthVal[tunerSlot].Text = boardParam.tunerParam.tuner[tunerSlot].dvbc.symbolRate.ToString();
                        tSymbolBandwidthUnit[tunerSlot].Text = "Kbps";
                    }
                    else
                    {
                        tSymbolBandwidth[tunerSlot].Text = iniFile.GetString("UI", "BandWidth", null);
                        tunerSymbolBandwidthVal[tunerSlot].Text = (boardParam.tunerParam.tuner[tunerSlot].dvbtt2Dtmb.bandWidth / 1000).ToString();
                        tSymbolBandwidthUnit[tunerSlot].Text = "MHz";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The trim loop removes entries from the end, including any inner-TS entry from an earlier
        /// call. Repeated calls therefore keep one inner-TS entry at most, and the list never grows
        /// beyond two tuners.
        /// </summary>
        private void ShowCamSource(int camGroup)
        {
            ComboBox[] camSourceVal = { cam1SourceVal, cam2SourceVal };
            while (camSourceVal[camGroup].Items.Count > boardParam.tunerParam.sumOfTuner)
            {
                camSourceVal[camGroup].Items.RemoveAt(camSourceVal[camGroup].Items.Count - 1);
            }
            if (boardParam.tsSrcParam.tsSrc.SumOfInnerts > 0)
            {
                camSourceVal[camGroup].Items.Add(iniFile.GetString("UI", "InnerTs", null));
            }

            // An ASI port maps to the entries after the tuners. With two tuners, ASI port 0
            // selects index 2, the inner-TS entry; a tuner port selects its own index.
            if (boardParam.tsMapParam.tsMap[camGroup].portType == (byte)TSSRC_e.ASI)
            {
                camSourceVal[camGroup].SelectedIndex = boardParam.tsMapParam.tsMap[camGroup].portIdx + boardParam.tunerParam.sumOfTuner;
            }
            else
            {
                camSourceVal[camGroup].SelectedIndex = boardParam.tsMapParam.tsMap[camGroup].portIdx;
            }
        }

        /// <summary>
        /// Rebuilds one CAM grid from the program list parsed from that port's TS. Cells are cloned
        /// from the CAM-1 column templates for both grids, since the two grids have the same column
        /// types.
        /// </summary>
        private void ShowCamProgram(int camGroup)
        {
            DataGridView[] camPrograms = { this.cam1Program, this.cam2Program };
            camPrograms[camGroup].Rows.Clear();

            for (UInt16 prog = 0; prog < boardParam.tsMapParam.tsMap[camGroup].ts.plist.number; prog++)
            {
                DataGridViewCheckBoxCell cell1 = (DataGridViewCheckBoxCell)this.cbCam1ProgDecrypt.CellTemplate.Clone();
                // A row is ticked when the same sid and PMT PID are already in this group's
                // decrypt list.
                cell1.Value = (GetProgramBySidPmtpid(camGroup, boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].sid, boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].pmt_pid)) ? true : false;
                DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)this.tbCam1ProgramNo.CellTemplate.Clone();
                cell2.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].sid;
                DataGridViewTextBoxCell cell3 = (DataGridViewTextBoxCell)this.tbCam1ProgramName.CellTemplate.Clone();
                cell3.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].name;
                DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell)this.tbCam1Video.CellTemplate.Clone();
                DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)this.tbCam1Audio.CellTemplate.Clone();
                // Sorts each elementary stream by type. A program with several video streams shows
                // only the last video PID, while audio PIDs are all collected.
                for (UInt16 stream = 0; stream < boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream_num; stream++)
                {
                    switch ((STREAM_TYPE)boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].type)
                    {
                        case STREAM_TYPE.VIDEO_MPEG1:
                        case STREAM_TYPE.VIDEO_MPEG2:
                        case STREAM_TYPE.VIDEO_MPEG4:
                        case STREAM_TYPE.VIDEO_H264:
                        case STREAM_TYPE.VIDEO_AVS:
                        case STREAM_TYPE.VIDEO_AVSPLUS:
                        case STREAM_TYPE.VIDEO_VC1:
                            cell4.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].pid;
                            break;
                        case STREAM_TYPE.AUDIO_MPEG1:
                        case STREAM_TYPE.AUDIO_MPEG2:
                        case STREAM_TYPE.AUDIO_AAC:
                        case STREAM_TYPE.AUDIO_MPEG4:
                        case STREAM_TYPE.AUDIO_AC3:
                        case STREAM_TYPE.AUDIO_DRA:
                            // The first audio PID is stored as a number. Each later one is
                            // concatenated with "|", which turns the cell value into a string such
                            // as "101|102".
                            if (cell5.Value == null)
                            {
                                cell5.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].pid;
                            }
                            else
                            {
                                cell5.Value += "|" + boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].pid;
                            }
                            break;
                        case STREAM_TYPE.USER_DEFINE_STREAM:
                            // Private-data streams count as audio when a descriptor carries the
                            // AC3, DTS or LPCM tag.
                            foreach (ClsParseTS.DESCRIPTOR d in boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].descriptor)
                            {
                                if (d.tag == (byte)DESCRIPTOR_TAG_e.ST_DOLBY_AC3 || d.tag == (byte)DESCRIPTOR_TAG_e.ST_DTS || d.tag == (byte)DESCRIPTOR_TAG_e.ST_LPCM)
                                {
                                    if (cell5.Value == null)
                                    {
                                        cell5.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].pid;
                                    }
                                    else
                                    {
                                        cell5.Value += "|" + boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].stream[stream].pid;
                                    }
                                }
                            }
                            break;
                        default:
                            break;

                    }
                }
                DataGridViewTextBoxCell cell6 = (DataGridViewTextBoxCell)this.tbCam1Pcrpid.CellTemplate.Clone();
                // PCR and PMT PIDs fill columns 5 and 6.
                cell6.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].pcr_pid;
                DataGridViewTextBoxCell cell7 = (DataGridViewTextBoxCell)this.tbCam1Pmtpid.CellTemplate.Clone();
                cell7.Value = boardParam.tsMapParam.tsMap[camGroup].ts.plist.program[prog].pmt_pid;

                DataGridViewRow newRow = new DataGridViewRow();
                // Cell order must match column order, because RefreshCamProgramData reads the
                // checkbox at index 0, the sid at 1 and the PMT PID at 6.
                newRow.Cells.AddRange(cell1, cell2, cell3, cell4, cell5, cell6, cell7);
                camPrograms[camGroup].Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Linear search of slot 0 of the group's decrypt list for a program matching both sid and
        /// PMT PID. The other slots are not consulted, since RefreshCamProgramData writes the same
        /// list into every slot.
        /// </summary>
        private bool GetProgramBySidPmtpid(int camGroup, UInt16 sid, UInt16 pmt_pid)
        {
            // 只看第一个CAM，逻辑默认对应节目对应同一组CAM
            for (UInt16 prog = 0; prog < boardParam.decryptParam.group[camGroup].slot[0].sumOfProgram; prog++)
            {
                if (boardParam.decryptParam.group[camGroup].slot[0].program[prog].sid == sid && boardParam.decryptParam.group[camGroup].slot[0].program[prog].pmtPid == pmt_pid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reverses RefreshTunerParam, writing the text fields back into boardParam for each tuner
        /// the board reports, then maps the CAM source choices to ports. Empty text raises
        /// FormatException and is stored as 0.
        /// </summary>
        private void RefreshTunerAndTSsourceData()
        {
            TextBox[] tunerFrequencyVal = { tuner1FrequencyVal, tuner2FrequencyVal };
            TextBox[] tunerLnbFrequencyVal = { tuner1LnbFrequencyVal, tuner2LnbFrequencyVal };
            TextBox[] tunerSymbolBandwidthVal = { tuner1SymbolBandwidthVal, tuner2SymbolBandwidthVal };
            ComboBox[] tunerModulateF22KVal = { tuner1ModulateF22KVal, tuner2ModulateF22KVal };
            ComboBox[] tunerPolarityVal = { tuner1PolarityVal, tuner2PolarityVal };
            ComboBox[] tsSourceVal = { cam1SourceVal, cam2SourceVal };
            for (byte tunerSlot = 0; tunerSlot < boardParam.tunerParam.sumOfTuner; tunerSlot++)
            {
                try
                {
                    // Shown MHz times 1000 gives the stored unit: "474" becomes 474000.
                    boardParam.tunerParam.tuner[tunerSlot].freq = Convert.ToUInt32(tunerFrequencyVal[tunerSlot].Text) * 1000;
                }
                catch (FormatException)
                {
                    boardParam.tunerParam.tuner[tunerSlot].freq = 0;
                }


                switch ((TUNER_TYPE_e)boardParam.tunerParam.tuner[tunerSlot].type)
                {
                    case TUNER_TYPE_e.DVBS:
                    case TUNER_TYPE_e.ABSS:
                        try
                        {
                            boardParam.tunerParam.tuner[tunerSlot].oriFreq = Convert.ToUInt32(tunerFrequencyVal[tunerSlot].Text) * 1000;
                        }
                        catch (FormatException)
                        {
                            boardParam.tunerParam.tuner[tunerSlot].oriFreq = 0;
                        }

                        try
                        {
                            boardParam.tunerParam.tuner[tunerSlot].lnbFreq = Convert.ToUInt32(tunerLnbFrequencyVal[tunerSlot].Text) * 1000;
                        }
                        catch (FormatException)
                        {
                            boardParam.tunerParam.tuner[tunerSlot].lnbFreq = 0;
                        }
                        // Satellite freq is the absolute difference of LNB and typed frequency.
                        // For example, 11700 and 9750 become 11700000 and 9750000, giving 1950000.
                        boardParam.tunerParam.tuner[tunerSlot].freq = boardParam.tunerParam.tuner[tunerSlot].lnbFreq > boardParam.tunerParam.tuner[tunerSlot].oriFreq ? boardParam.tunerParam.tuner[tunerSlot].lnbFreq - boardParam.tunerParam.tuner[tunerSlot].oriFreq : boardParam.tunerParam.tuner[tunerSlot].oriFreq - boardParam.tunerParam.tuner[tunerSlot].lnbFreq;

                        try
                        {
                            boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.symbolRate = Convert.ToUInt32(tunerSymbolBandwidthVal[tunerSlot].Text);
                        }
                        catch (FormatException)
                        {
                            boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.symbolRate = 0;
                        }
                        // With nothing selected, SelectedIndex is -1, and the byte cast stores
                        // 255.
                        boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.f22k = (byte)tunerModulateF22KVal[tunerSlot].SelectedIndex;
                        boardParam.tunerParam.tuner[tunerSlot].dvbsAbss.pol = (byte)tunerPolarityVal[tunerSlot].SelectedIndex;
                        break;
                    case TUNER_TYPE_e.DVBC:
                        try
                        {
                            boardParam.tunerParam.tuner[tunerSlot].dvbc.symbolRate = Convert.ToUInt32(tunerSymbolBandwidthVal[tunerSlot].Text);
                        }
                        catch (FormatException)
                        {
                            boardParam.tunerParam.tuner[tunerSlot].dvbc.symbolRate = 0;
                        }
                        boardParam.tunerParam.tuner[tunerSlot].dvbc.modulation = (byte)tunerModulateF22KVal[tunerSlot].SelectedIndex;
                        break;
                    case TUNER_TYPE_e.DVBT:
                    case TUNER_TYPE_e.DTMB:
                    case TUNER_TYPE_e.DVBT2:
                        try
                        {
                            boardParam.tunerParam.tuner[tunerSlot].dvbtt2Dtmb.bandWidth = Convert.ToUInt32(tunerSymbolBandwidthVal[tunerSlot].Text) * 1000;
                        }
                        catch (FormatException)
                        {
                            boardParam.tunerParam.tuner[tunerSlot].dvbtt2Dtmb.bandWidth = 0; 
                        }
                        break;
                    case TUNER_TYPE_e.DVBCTT2:
                        if (boardParam.tunerParam.tuner[tunerSlot].workMode == (byte)TUNER_WORKMODE_e.DVBC)
                        {
                            try
                            {
                                boardParam.tunerParam.tuner[tunerSlot].dvbc.symbolRate = Convert.ToUInt32(tunerSymbolBandwidthVal[tunerSlot].Text);
                            }
                            catch (FormatException)
                            {
                                boardParam.tunerParam.tuner[tunerSlot].dvbc.symbolRate = 0;
                            }
                            boardParam.tunerParam.tuner[tunerSlot].dvbc.modulation = (byte)tunerModulateF22KVal[tunerSlot].SelectedIndex;
                        }
                        else
                        {
                            try
                            {
                                boardParam.tunerParam.tuner[tunerSlot].dvbtt2Dtmb.bandWidth = Convert.ToUInt32(tunerSymbolBandwidthVal[tunerSlot].Text) * 1000;
                            }
                            catch (FormatException)
                            {
                                boardParam.tunerParam.tuner[tunerSlot].dvbtt2Dtmb.bandWidth = 0;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }

            // Reverses ShowCamSource: the index equal to sumOfTuner becomes ASI port 0, and any
            // other index becomes the tuner with that number. With two tuners, index 2 gives ASI
            // 0.
            for (byte tsSlot = 0; tsSlot < boardParam.tsMapParam.sumOfGroup; tsSlot++)
            {
                if (tsSourceVal[tsSlot].SelectedIndex == boardParam.tunerParam.sumOfTuner)
                {
                    boardParam.tsMapParam.tsMap[tsSlot].portType = (byte)TSSRC_e.ASI;
                    boardParam.tsMapParam.tsMap[tsSlot].portIdx = 0;
                }
                else
                {
                    boardParam.tsMapParam.tsMap[tsSlot].portType = (byte)TSSRC_e.TUNER;
                    boardParam.tsMapParam.tsMap[tsSlot].portIdx = (byte)tsSourceVal[tsSlot].SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Disables itself until PostBoardData delivers new data. The event is invoked directly, so
        /// a SetBasicParam handler must be attached before the button can be used.
        /// </summary>
        private void btBasicSet_Click(object sender, EventArgs e)
        {
            btBasicSet.Enabled = false;

            RefreshTunerAndTSsourceData();

            this.SetBasicParam.Invoke(this, new xCm3PcmciaEventArgs(boardParam.AssembleSearchParam()));
        }

        /// <summary>
        /// Rebuilds every decrypt slot's program list from the ticked grid rows. Each slot in a
        /// group gets the same list, and group indexes the two grids, so at most two groups can be
        /// filled.
        /// </summary>
        private void RefreshCamProgramData()
        {
            DataGridView[] camPrograms = { this.cam1Program, this.cam2Program };
            for (byte group = 0; group < boardParam.decryptParam.sumOfGroup; group++)
            {
                for (byte slot = 0; slot < boardParam.decryptParam.group[group].sumOfSlot; slot++)
                {
                    // Resetting the count first discards the previous list; the ticked rows are
                    // then appended from index 0.
                    boardParam.decryptParam.group[group].slot[slot].sumOfProgram = 0;
                    for (int prog = 0; prog < camPrograms[group].Rows.Count; prog++)
                    {
                        // Unboxes the checkbox value, which ShowCamProgram sets to true or false
                        // and the user may toggle.
                        if ((bool)camPrograms[group].Rows[prog].Cells[0].Value)
                        {
                            int progIdx = boardParam.decryptParam.group[group].slot[slot].sumOfProgram;

                            // 逻辑默认对应节目对应同一个CAM参数
                            boardParam.decryptParam.group[group].slot[slot].program[progIdx] = new DecryptProgram();
                            boardParam.decryptParam.group[group].slot[slot].program[progIdx].sid = (UInt16)camPrograms[group].Rows[prog].Cells[1].Value;
                            boardParam.decryptParam.group[group].slot[slot].program[progIdx].pmtPid = (UInt16)camPrograms[group].Rows[prog].Cells[6].Value;
                            // groupNo is one-based and camSlotNo zero-based: group 0, slot 0 is
                            // stored as group 1, slot 0.
                            boardParam.decryptParam.group[group].slot[slot].program[progIdx].groupNo = (byte)(group + 1);
                            boardParam.decryptParam.group[group].slot[slot].program[progIdx].camSlotNo = slot;
                            boardParam.decryptParam.group[group].slot[slot].sumOfProgram++;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// The chosen index becomes workMode, and the tuner's value fields are redrawn to match it.
        /// </summary>
        private void tuner1TypeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            boardParam.tunerParam.tuner[0].workMode = (byte)((ComboBox)sender).SelectedIndex;
            RefreshTunerParam(0);
        }

        private void tuner2TypeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            boardParam.tunerParam.tuner[1].workMode = (byte)((ComboBox)sender).SelectedIndex;
            RefreshTunerParam(1);
        }

        /// <summary>
        /// Shared filter for the numeric text boxes. Only the digits 0 to 9 (codes 48 to 57) and
        /// backspace (8) get through; any other key is swallowed by setting Handled.
        /// </summary>
        private void NumKeyPress(ref KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
                return;
            else
                e.Handled = true;
        }

        /// <summary>
        /// All six frequency, LNB and symbol-rate boxes route to the same filter, so they accept
        /// only unsigned integers.
        /// </summary>
        private void tuner1FrequencyVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumKeyPress(ref e);
        }

        private void tuner1LnbFrequencyVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumKeyPress(ref e);
        }

        private void tuner1SymbolBandwidthVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumKeyPress(ref e);
        }

        private void tuner2FrequencyVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumKeyPress(ref e);
        }

        private void tuner2LnbFrequencyVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumKeyPress(ref e);
        }

        private void tuner2SymbolBandwidthVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumKeyPress(ref e);
        }
    }
}
