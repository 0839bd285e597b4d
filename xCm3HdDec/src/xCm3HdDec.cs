/*
 * Hosts the program list and the output-setting controls for a decoder board. The host sets
 * iniFilePath to load the UI text, passes the board's parameter bytes and stream buffer to
 * PostBoardData, and reads sysParam to get the settings back as bytes. PostBoardData parses the
 * parameters and fills the grid from devParam.ts.plist, so grid row i shows program i. It then
 * matches the board's PIDs to a program, ticks that row and fills the setting controls. Ticking a
 * decode box sets devParam.curProgIndex, which RefreshDecodeParam uses to choose between that
 * program's PIDs and the fallback ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TS.Parse;
using xCm3HdDec.source;

namespace xCm3HdDec
{
    using BYTE = System.Byte;
    using WORD = System.UInt16;

    public partial class xCm3HdDec : UserControl
    {
        #region 定义变量
        /// <summary>
        /// Name of the language file, looked up in the folder passed through iniFilePath.
        /// </summary>
        const string file = "Cm3HdDec.ini";
        /// <summary>
        /// Null whenever no language file is loaded.
        /// </summary>
        xSystemFile iniFile = null;
        /// <summary>
        /// Owns all board state; every method below reads or writes it.
        /// </summary>
        private Param devParam = new Param();
        #endregion

        #region 接口定义
        public xCm3HdDec()
        {
            InitializeComponent();
        }
      
        /// <summary>
        /// Write-only. Each set reloads the UI text; null only drops the loaded file and leaves the
        /// current labels as they are.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Description("UI initialized file path")]
        [System.ComponentModel.DisplayName("iniFilePath")]
        public string iniFilePath
        {
            set
            {
                RefreshUIbyInifile(value);
            }
        }

        /// <summary>
        /// Reading this has a side effect: RefreshDecodeParam first copies the current UI choices
        /// into decoderParam, and only then is the 30-byte buffer built from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Description("Board system param")]
        [System.ComponentModel.DisplayName("sysParam")]
        public byte[] sysParam
        {           
            get
            {
                RefreshDecodeParam();
                return devParam.AssembleParam();
            }
        }

        /// <summary>
        /// The parameters are parsed before the stream buffer is stored, and the UI is refreshed
        /// last, because both refresh steps read devParam.
        /// </summary>
        public void PostBoardData(byte[] param, byte[] ts)
        {
            devParam.ParseParam(param);
            devParam.ts.ts_buf = ts;

            RefreshUIbyBoardData();
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// Replaces the control text with strings from the UI section. The three lists are cleared
        /// before refilling, so repeated calls don't stack items. The lists must keep the same
        /// order as the built-in ones, because track, vidFmt and audSf are saved as list positions.
        /// </summary>
        private void RefreshUIbyInifile(string iniPath)
        {
            // 未选开发包,重置UI界面显示
            if (iniPath == null)
            {
                iniFile = null;
                return;
            }

            // This changes the working directory of the whole process, not just of this control.
            System.IO.Directory.SetCurrentDirectory(iniPath);    // 设置工作目录
            // When the file is missing, the labels keep their current text.
            if (!System.IO.File.Exists(file))
            {
                iniFile = null;
                MessageBox.Show("No language file:Cm3HdDec.ini");
                return;
            }

            iniFile = new xSystemFile(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), file));
            // init frame text
            gbPrograms.Text             = iniFile.GetString("UI", "ProgramList", null);
            cbDecode.HeaderText         = iniFile.GetString("UI", "Decode", null);
            cbDecode.ToolTipText        = iniFile.GetString("UI", "DecodeToolTip", null);
            tbProgramNo.HeaderText      = iniFile.GetString("UI", "ProgNo", null);
            tbProgramNo.ToolTipText     = iniFile.GetString("UI", "ProgNoToolTip", null);
            tbProgramName.HeaderText    = iniFile.GetString("UI", "ProgName", null);
            tbProgramName.ToolTipText   = iniFile.GetString("UI", "ProgNameToolTip", null);
            tbVideo.HeaderText          = iniFile.GetString("UI", "VideoPidType", null);
            tbVideo.ToolTipText         = iniFile.GetString("UI", "VideoPidTypeToolTip", null);
            tbAudio.HeaderText          = iniFile.GetString("UI", "AudioPidType", null);
            tbAudio.ToolTipText         = iniFile.GetString("UI", "AudioPidTypeToolTip", null);
            tbPcrpid.HeaderText         = iniFile.GetString("UI", "PcrPid", null);
            tbPcrpid.ToolTipText        = iniFile.GetString("UI", "PcrPidToolTip", null);
            tbPmtpid.HeaderText         = iniFile.GetString("UI", "PmtPid", null);
            tbPmtpid.ToolTipText        = iniFile.GetString("UI", "PmtPidToolTip", null);
			
            gbParam.Text                = iniFile.GetString("UI", "Param", null);
            videoPidTxt.Text            = iniFile.GetString("UI", "VideoPid", null);
            AudioPidTxt.Text            = iniFile.GetString("UI", "AudioPid", null);
            volumeTxt.Text              = iniFile.GetString("UI", "Volume", null);

            trackTxt.Text               = iniFile.GetString("UI", "Track", null);
            trackVal.Items.Clear();
            trackVal.Items.AddRange(iniFile.GetList("UI", "TrackList"));

            videoFmtTxt.Text            = iniFile.GetString("UI", "VideoFormat", null);
            videoFmtVal.Items.Clear();
            videoFmtVal.Items.AddRange(iniFile.GetList("UI", "VideoFormatList"));
            
            audioSfTxt.Text             = iniFile.GetString("UI", "AudioSf", null);
            audioSfVal.Items.Clear();
            audioSfVal.Items.AddRange(iniFile.GetList("UI", "AudioSfList"));
        }

        /// <summary>
        /// ShowPrograms must run first, because ShowDecodeParam ticks a grid row by program index
        /// and that row has to exist.
        /// </summary>
        private void RefreshUIbyBoardData()
        {
            // show ts stream
            ShowPrograms();
            ShowDecodeParam();
        }

        /// <summary>
        /// Rebuilds every row from ts.plist, cloning each cell from its column's template. The
        /// video and audio cells list each matching stream as pid(label) joined by |. For example,
        /// video 256 H264 with audio 257 AAC and 258 AC3 gives "256(H264)" and "257(AAC)|258(AC3)".
        /// Streams of any other type are left out.
        /// </summary>
        private void ShowPrograms()
        {
            programList.Rows.Clear();
            for (WORD index = 0; index < devParam.ts.plist.number; index++ )
            {
                DataGridViewCheckBoxCell     dgcbDecode     = (DataGridViewCheckBoxCell)cbDecode.CellTemplate.Clone();
                dgcbDecode.Value = false;
                DataGridViewTextBoxCell      dgtbProgramNo  = (DataGridViewTextBoxCell)tbProgramNo.CellTemplate.Clone();
                dgtbProgramNo.Value     = devParam.ts.plist.program[index].sid;
                DataGridViewTextBoxCell      dgtbProgramName= (DataGridViewTextBoxCell)tbProgramName.CellTemplate.Clone();
                dgtbProgramName.Value   = devParam.ts.plist.program[index].name;

                DataGridViewTextBoxCell      dgtbVideo      = (DataGridViewTextBoxCell)tbVideo.CellTemplate.Clone();
                DataGridViewTextBoxCell      dgtbAudio      = (DataGridViewTextBoxCell)tbAudio.CellTemplate.Clone();
                for (WORD idx = 0; idx < devParam.ts.plist.program[index].stream_num; idx++)
                {
                    switch((STREAM_TYPE)devParam.ts.plist.program[index].stream[idx].type)
                    {
                        case STREAM_TYPE.VIDEO_MPEG1:
                        case STREAM_TYPE.VIDEO_MPEG2:
                        case STREAM_TYPE.VIDEO_MPEG4:
                        case STREAM_TYPE.VIDEO_H264:
                        case STREAM_TYPE.VIDEO_AVS:
                        case STREAM_TYPE.VIDEO_AVSPLUS:
                        case STREAM_TYPE.VIDEO_VC1:
                            // A null Value means no stream has been added yet, so the first entry
                            // gets no separator.
                            if (dgtbVideo.Value == null)
                                dgtbVideo.Value = devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType(devParam.ts.plist.program[index].stream[idx].type) + ")";
                            else
                                dgtbVideo.Value = dgtbVideo.Value + "|" + devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType(devParam.ts.plist.program[index].stream[idx].type) + ")";
                            break;

                        case STREAM_TYPE.AUDIO_MPEG1:
                        case STREAM_TYPE.AUDIO_MPEG2:
                        case STREAM_TYPE.AUDIO_AAC:
                        case STREAM_TYPE.AUDIO_MPEG4:
                        case STREAM_TYPE.AUDIO_AC3:
                        case STREAM_TYPE.AUDIO_DRA:
                            if (dgtbAudio.Value == null)
                                dgtbAudio.Value = devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType(devParam.ts.plist.program[index].stream[idx].type) + ")";
                            else
                                dgtbAudio.Value = dgtbAudio.Value + "|" + devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType(devParam.ts.plist.program[index].stream[idx].type) + ")";
                            break;

                        // A user-defined stream counts as audio only through its descriptors: an
                        // AC3 or E-AC3 tag shows it as AC3, and a DRA tag shows it as DRA. Each
                        // matching descriptor adds its own entry, so one stream can appear more
                        // than once.
                        case STREAM_TYPE.USER_DEFINE_STREAM:
                            foreach (ClsParseTS.DESCRIPTOR descriptor in devParam.ts.plist.program[index].stream[idx].descriptor)     // user-defined only for private-stream
                            {
                                if ((byte)STREAM_DES_TAG.DESCRIBE_AC3_TAG == descriptor.tag || (byte)STREAM_DES_TAG.DESCRIBE_EAC3_TAG == descriptor.tag)		// AC3 or E-AC3
                                {
                                    if (dgtbAudio.Value == null)
                                        dgtbAudio.Value = devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType((byte)STREAM_TYPE.AUDIO_AC3) + ")";
                                    else
                                        dgtbAudio.Value = dgtbAudio.Value + "|" + devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType((byte)STREAM_TYPE.AUDIO_AC3) + ")";
                                }
                                else if ((byte)STREAM_DES_TAG.DESCRIBE_DRA_TAG == descriptor.tag)		// DRA
                                {
                                    if (dgtbAudio.Value == null)
                                        dgtbAudio.Value = devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType((byte)STREAM_TYPE.AUDIO_DRA) + ")";
                                    else
                                        dgtbAudio.Value = dgtbAudio.Value + "|" + devParam.ts.plist.program[index].stream[idx].pid + "(" + StreamType.GetStreamType((byte)STREAM_TYPE.AUDIO_DRA) + ")";
                                }
                            }
                            break;

                        // At this point continue and break both just end the work for this stream.
                        default:
                            continue;
                    }
                }

                DataGridViewTextBoxCell      dgtbPcrpid     = (DataGridViewTextBoxCell)tbPcrpid.CellTemplate.Clone();
                dgtbPcrpid.Value    = devParam.ts.plist.program[index].pcr_pid;
                DataGridViewTextBoxCell      dgtbPmtpid     = (DataGridViewTextBoxCell)tbPmtpid.CellTemplate.Clone();
                dgtbPmtpid.Value    = devParam.ts.plist.program[index].pmt_pid;

                // add datagridview row
                DataGridViewRow rowProgList = (DataGridViewRow)programList.RowTemplate.Clone();
                // Cells must be added in the grid's column order: decode box, number, name, video,
                // audio, PCR, PMT.
                rowProgList.Cells.AddRange(dgcbDecode, dgtbProgramNo, dgtbProgramName, dgtbVideo, dgtbAudio, dgtbPcrpid, dgtbPmtpid);
                programList.Rows.Add(rowProgList);
            }
        }

        /// <summary>
        /// Returns the index of the first program whose PIDs match, or -1 if none does. While
        /// walking a program's streams it keeps the latest video and audio PID seen and tests after
        /// each stream. With streams V 100, A 101, A 102, the request (100, 101) matches after the
        /// second stream and (100, 102) after the third. With A 101, A 102, V 100, the request
        /// (100, 101) never matches. A program with no video stream matches only a requested vPid
        /// of 0.
        /// </summary>
        private int GetProgramIndexByAVInfo(WORD vPid, WORD aPid, WORD pcrPid)
        {
            int progIndex = -1;
            for (WORD packetIndex = 0; packetIndex < devParam.ts.plist.number; ++packetIndex)
            {
                WORD videoPid, audioPid;
                videoPid = audioPid = 0;

                for (int idx = 0; idx < devParam.ts.plist.program[packetIndex].stream_num; ++idx)
                {
                    switch ((STREAM_TYPE)devParam.ts.plist.program[packetIndex].stream[idx].type)
                    {
                        case STREAM_TYPE.VIDEO_MPEG1:
                        case STREAM_TYPE.VIDEO_MPEG2:
                        case STREAM_TYPE.VIDEO_MPEG4:
                        case STREAM_TYPE.VIDEO_H264:
                        case STREAM_TYPE.VIDEO_AVS:
                        case STREAM_TYPE.VIDEO_AVSPLUS:
                        case STREAM_TYPE.VIDEO_VC1:
                            videoPid = devParam.ts.plist.program[packetIndex].stream[idx].pid;
                            break;

                        case STREAM_TYPE.AUDIO_MPEG1:
                        case STREAM_TYPE.AUDIO_MPEG2:
                        case STREAM_TYPE.AUDIO_AAC:
                        case STREAM_TYPE.AUDIO_MPEG4:
                        case STREAM_TYPE.AUDIO_AC3:
                        case STREAM_TYPE.AUDIO_DRA:
                            audioPid = devParam.ts.plist.program[packetIndex].stream[idx].pid;
                            break;

                        case STREAM_TYPE.USER_DEFINE_STREAM:
                            foreach (ClsParseTS.DESCRIPTOR descriptor in devParam.ts.plist.program[packetIndex].stream[idx].descriptor)     // user-defined only for private-stream
                            {
                                // Any AC3, E-AC3 or DRA descriptor makes this stream's PID the
                                // current audio PID.
                                if ((byte)STREAM_DES_TAG.DESCRIBE_AC3_TAG == descriptor.tag || (byte)STREAM_DES_TAG.DESCRIBE_EAC3_TAG == descriptor.tag || (byte)STREAM_DES_TAG.DESCRIBE_DRA_TAG == descriptor.tag)		// AC3 or E-AC3	or DRA
                                {
                                    audioPid = devParam.ts.plist.program[packetIndex].stream[idx].pid;
                                }
                            }
                            break;

                        default:
                            break;
                    }

                    // The test runs inside the stream loop, after each stream, not once per
                    // program.
                    if (vPid == videoPid && aPid == audioPid && pcrPid == devParam.ts.plist.program[packetIndex].pcr_pid)
                    {
                        progIndex = packetIndex;
                        break;
                    }
                }

                // The inner break leaves only the stream loop; this check stops the program loop.
                if (-1 != progIndex)
                    break;
            }

            return progIndex;
        }

        /// <summary>
        /// Fills the video PID box and the audio PID list. With no program chosen it shows the
        /// default PIDs; otherwise it shows the chosen program's streams, and the default PID for a
        /// kind of stream the program lacks.
        /// </summary>
        private void ShowCurrentProgram()
        {
            WORD vPid = devParam.decoderDefaultParam.vPid;
            WORD aPid = devParam.decoderDefaultParam.aPid;
            if (-1 == devParam.curProgIndex)
            {
                videoPidVal.Text = vPid.ToString();
                audioPidVal.Items.Clear();
                audioPidVal.Items.Add(aPid);
                audioPidVal.SelectedIndex = 0;
                return;
            }

            // When a program has several video streams, the PID of the last one listed is shown.
            videoPidVal.Text = vPid.ToString();
            audioPidVal.Items.Clear();
            // Clearing the items leaves no selection; -1 lets the check after the loop see that no
            // stream matched decoderParam.aPid.
            audioPidVal.SelectedIndex = -1;
            for (int idx = 0; idx < devParam.ts.plist.program[devParam.curProgIndex].stream_num; ++idx)
            {
                switch ((STREAM_TYPE)devParam.ts.plist.program[devParam.curProgIndex].stream[idx].type)
                {
                    case STREAM_TYPE.VIDEO_MPEG1:
                    case STREAM_TYPE.VIDEO_MPEG2:
                    case STREAM_TYPE.VIDEO_MPEG4:
                    case STREAM_TYPE.VIDEO_H264:
                    case STREAM_TYPE.VIDEO_AVS:
                    case STREAM_TYPE.VIDEO_AVSPLUS:
                    case STREAM_TYPE.VIDEO_VC1:
                        vPid = devParam.ts.plist.program[devParam.curProgIndex].stream[idx].pid;
                        videoPidVal.Text = vPid.ToString();
                        break;

                    case STREAM_TYPE.AUDIO_MPEG1:
                    case STREAM_TYPE.AUDIO_MPEG2:
                    case STREAM_TYPE.AUDIO_AAC:
                    case STREAM_TYPE.AUDIO_MPEG4:
                    case STREAM_TYPE.AUDIO_AC3:
                    case STREAM_TYPE.AUDIO_DRA:                
                        aPid = devParam.ts.plist.program[devParam.curProgIndex].stream[idx].pid;
                        audioPidVal.Items.Add(aPid);
                        // Preselects the audio PID last read from the board or last saved from the
                        // UI.
                        if (devParam.ts.plist.program[devParam.curProgIndex].stream[idx].pid == devParam.decoderParam.aPid)
                            audioPidVal.SelectedIndex = audioPidVal.Items.Count - 1;
                      
                        break;

                    case STREAM_TYPE.USER_DEFINE_STREAM:
                        foreach (ClsParseTS.DESCRIPTOR descriptor in devParam.ts.plist.program[devParam.curProgIndex].stream[idx].descriptor)     // user-defined only for private-stream
                        {
                            if ((byte)STREAM_DES_TAG.DESCRIBE_AC3_TAG == descriptor.tag || (byte)STREAM_DES_TAG.DESCRIBE_EAC3_TAG == descriptor.tag || (byte)STREAM_DES_TAG.DESCRIBE_DRA_TAG == descriptor.tag)		// AC3 or E-AC3	 or DRA
                            {
                                aPid = devParam.ts.plist.program[devParam.curProgIndex].stream[idx].pid;
                                audioPidVal.Items.Add(aPid);
                                if (devParam.ts.plist.program[devParam.curProgIndex].stream[idx].pid == devParam.decoderParam.aPid)
                                    audioPidVal.SelectedIndex = audioPidVal.Items.Count - 1;
                            }
                        }
                        break;

                    default:
                        continue;
                }
            }

            // The list can only be empty here when the program has no audio stream, so aPid still
            // holds the fallback PID.
            if (0 == audioPidVal.Items.Count)
                audioPidVal.Items.Add(aPid);
            // No stream matched decoderParam.aPid, so the first listed PID is selected.
            if (-1 == audioPidVal.SelectedIndex)
                audioPidVal.SelectedIndex = 0;
        }

        /// <summary>
        /// Needs the rows built by ShowPrograms. The board's PIDs choose the program, and
        /// curProgIndex becomes -1 when none matches.
        /// </summary>
        private void ShowDecodeParam()
        {
            // adjust cur program index
            devParam.curProgIndex = GetProgramIndexByAVInfo(devParam.decoderParam.vPid, devParam.decoderParam.aPid, devParam.decoderParam.pcrPid);
            ShowCurrentProgram();
            if (-1 != devParam.curProgIndex)
                programList.Rows[devParam.curProgIndex].Cells[0].Value = true;

            // adjust bottom params
            volumeVal.Value     = devParam.decoderParam.volume;
            // Board values are used directly as list positions, and a SelectedIndex outside the
            // list throws ArgumentOutOfRangeException. volumeVal is set the same way and throws
            // for a volume outside its default range of 0 to 100.
            trackVal.SelectedIndex       = devParam.decoderParam.track;

            // vidFmt counts from 1, so 5 (VIDFMT_720P_50) selects index 4, "720P 50Hz". A vidFmt
            // of 0 gives -1, which clears the selection.
            videoFmtVal.SelectedIndex    = devParam.decoderParam.vidFmt - 1;
            audioSfVal.SelectedIndex     = devParam.decoderParam.audSf;
        }

        /// <summary>
        /// Returns the type byte of the first stream with the given PID, or 0 when the PID is
        /// absent. A user-defined stream is resolved by its first AC3 or E-AC3 descriptor to
        /// AUDIO_AC3 or its first DRA descriptor to AUDIO_DRA, and to 0 when it has neither.
        /// </summary>
        private byte GetStreamTypeByPid(ClsParseTS.PROG prog, WORD pid)
        {
            int i = 0;
            for (; i < prog.stream_num; ++i)
            {
                if (prog.stream[i].pid == pid)
                    break;
            }

            // 未找到目标PID则返回INVALID类型
            if (prog.stream_num == i)
                return 0;

            if (prog.stream[i].type == (byte)STREAM_TYPE.USER_DEFINE_STREAM)
            {
                foreach (ClsParseTS.DESCRIPTOR descriptor in prog.stream[i].descriptor)     // user-defined only for private-stream
                {
                    if ((byte)STREAM_DES_TAG.DESCRIBE_AC3_TAG == descriptor.tag || (byte)STREAM_DES_TAG.DESCRIBE_EAC3_TAG == descriptor.tag)		// AC3 or E-AC3
                    {
                        return (byte)STREAM_TYPE.AUDIO_AC3;
                    }
                    else if ((byte)STREAM_DES_TAG.DESCRIBE_DRA_TAG == descriptor.tag)		// DRA
                    {
                        return (byte)STREAM_TYPE.AUDIO_DRA;
                    }
                }
                return 0;
            }
            else 
                return prog.stream[i].type;
        }

        /// <summary>
        /// Copies the UI state into decoderParam before it is serialized. pmtPid and validFlag are
        /// not touched here, so they keep the values ParseParam read.
        /// </summary>
        private void RefreshDecodeParam()
        {
            // 默认解码
            if (-1 == devParam.curProgIndex)
            {
                devParam.decoderParam.vPid = devParam.decoderDefaultParam.vPid;
                devParam.decoderParam.vType = devParam.decoderDefaultParam.vType;
                devParam.decoderParam.aPid = devParam.decoderDefaultParam.aPid;
                devParam.decoderParam.aType = devParam.decoderDefaultParam.aType;
                devParam.decoderParam.pcrPid = devParam.decoderDefaultParam.pcrPid;
            }
            else
            {
                // videoPidVal holds numeric text here, because every path that sets curProgIndex
                // to a program also runs ShowCurrentProgram.
                devParam.decoderParam.vPid = Convert.ToUInt16(videoPidVal.Text);
                devParam.decoderParam.vType = GetStreamTypeByPid(devParam.ts.plist.program[devParam.curProgIndex], devParam.decoderParam.vPid);
                // The combo's Text is the string form of the selected audio PID.
                devParam.decoderParam.aPid = Convert.ToUInt16(audioPidVal.Text);
                devParam.decoderParam.aType = GetStreamTypeByPid(devParam.ts.plist.program[devParam.curProgIndex], devParam.decoderParam.aPid);
                devParam.decoderParam.pcrPid = devParam.ts.plist.program[devParam.curProgIndex].pcr_pid;
            }            

            // 各UI的索引值与输出参数均不相等
            devParam.decoderParam.volume = Convert.ToByte(volumeVal.Value);
            // This reverses the mapping in ShowDecodeParam. With no selection, SelectedIndex is
            // -1, which in an unchecked context becomes 255 for track and audSf and 0 for vidFmt.
            devParam.decoderParam.track = (BYTE)(trackVal.SelectedIndex);
            devParam.decoderParam.vidFmt = (BYTE)(videoFmtVal.SelectedIndex + 1);
            devParam.decoderParam.audSf = (BYTE)(audioSfVal.SelectedIndex);
        }
        #endregion

        #region 不支持用户的操作
        /// <summary>
        /// Acts only on clicks in the decode column of a real row, and reads the edited box state
        /// through EditingCellFormattedValue rather than Value. With no program chosen, ticking
        /// picks the row. Unticking the chosen row leaves none chosen. Clicking any other row first
        /// unticks every row, then picks the clicked row only if its box ended up ticked.
        /// </summary>
        private void programList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0 || -1 == e.RowIndex)
                return;

            DataGridViewCheckBoxCell cbDecode = (DataGridViewCheckBoxCell)programList.Rows[e.RowIndex].Cells[0];

            if (-1 == devParam.curProgIndex)
            {
                // 当前复选框选中（用户进行了点击操作）
                if(cbDecode.EditingCellFormattedValue.Equals(true))
                {
                    devParam.curProgIndex = e.RowIndex;
                    ShowCurrentProgram();
                }
                return;
            }

            // 解码当获取节目
            if (devParam.curProgIndex == e.RowIndex)
            {
                if (cbDecode.EditingCellFormattedValue.Equals(false))
                {
                    devParam.curProgIndex = -1;
                    ShowCurrentProgram();
                }
            }
            // 选取其它行为解码节目或均为非解码节目
            else
            {
                // Unticks every row, so the previously chosen row loses its tick.
                for (int idx = 0; idx < programList.Rows.Count; ++idx)
                {
                    programList.Rows[idx].Cells[0].Value = false;
                }

                if (cbDecode.EditingCellFormattedValue.Equals(true))
                    devParam.curProgIndex = e.RowIndex;
                else
                    devParam.curProgIndex = -1;

                ShowCurrentProgram();
            }
        }

        /// <summary>
        /// Applies the same rules as the single-click handler to the box state after the
        /// double-click.
        /// </summary>
        private void programList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 覆盖单击的操作的两次结果
            if (e.ColumnIndex != 0 || -1 == e.RowIndex)
                return;

            DataGridViewCheckBoxCell cbDecode = (DataGridViewCheckBoxCell)programList.Rows[e.RowIndex].Cells[0];

            if (-1 == devParam.curProgIndex)
            {
                if (cbDecode.EditingCellFormattedValue.Equals(true))
                {
                    devParam.curProgIndex = e.RowIndex;
                    ShowCurrentProgram();
                }
                return;
            }

            if (devParam.curProgIndex == e.RowIndex)
            {
                if (cbDecode.EditingCellFormattedValue.Equals(false))
                {
                    devParam.curProgIndex = -1;
                    ShowCurrentProgram();
                }
            }
            else
            {
                for (int idx = 0; idx < programList.Rows.Count; ++idx)
                {
                    programList.Rows[idx].Cells[0].Value = false;
                }

                if (cbDecode.EditingCellFormattedValue.Equals(true))
                    devParam.curProgIndex = e.RowIndex;
                else
                    devParam.curProgIndex = -1;

                ShowCurrentProgram();
            }
        }
        #endregion

    }
}
