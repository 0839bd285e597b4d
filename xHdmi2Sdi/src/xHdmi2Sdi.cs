/*
 * A WinForms control that shows and edits the video format and audio sample rate of two
 * HDMI-to-SDI channels, stored as a 5-byte block. Setting iniFile loads the captions and drop-down
 * lists from hdmi2sdi.ini. xHdmi2SdiIni then decodes a block into the combo boxes through
 * ShowAvParam and records the outcome in err. Reading sysParam calls AssembleMsg, which writes the
 * current selections back into a block. The field err links these steps: sysParam returns data
 * only when the last decode succeeded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using xCm3HdDec.source;

namespace xHdmi2Sdi
{
    public partial class xHdmi2SdiControl : UserControl
    {
        public xHdmi2SdiControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each read builds a new block from the current combo selections, so edits in the UI are
        /// picked up. It yields null while err holds a failure.
        /// </summary>
        public byte[] sysParam
        {
            get { return AssembleMsg(); }
        }

        public string iniFile
        {
            set {  LoadUIbyInifile(value); }
        }

        /// <summary>
        /// This changes the process working directory to iniPath before looking for hdmi2sdi.ini.
        /// When the path is null or the file is missing, file stays null, the designer captions
        /// remain, and error messages fall back to numeric codes.
        /// </summary>
        private void LoadUIbyInifile(string iniPath)
        {
            if (iniPath == null)
            {
                file = null;
                return;
            }

            System.IO.Directory.SetCurrentDirectory(iniPath);
            if (System.IO.File.Exists("hdmi2sdi.ini"))
            {
                file = new xSystemFile(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "hdmi2sdi.ini"));
            }
            else
            {
                file = null;
                return;
            }

            // 屏幕显示
            groupHdmi2Sdi1.Text = file.GetString("UI", "Hdmi2Sdi1", null);
            Hdmi2Sdi1VidFmt.Text = file.GetString("UI", "VideoFormat", null);
            // Clearing before AddRange stops repeated loads from appending duplicates. The list
            // order must match the enum values, because SelectedIndex is used as the raw byte.
            Hdmi2Sdi1VidFmtVal.Items.Clear();
            Hdmi2Sdi1VidFmtVal.Items.AddRange(file.GetList("UI", "VideoFormatList"));
            Hdmi2Sdi1AudSf.Text = file.GetString("UI", "AudioSf ", null);
            Hdmi2Sdi1AudSfVal.Items.Clear();
            Hdmi2Sdi1AudSfVal.Items.AddRange(file.GetList("UI", "AudioSfList"));

            groupHdmi2Sdi2.Text = file.GetString("UI", "Hdmi2Sdi2", null);
            Hdmi2Sdi2VidFmt.Text = file.GetString("UI", "VideoFormat", null);
            Hdmi2Sdi2VidFmtVal.Items.Clear();
            Hdmi2Sdi2VidFmtVal.Items.AddRange(file.GetList("UI", "VideoFormatList"));
            Hdmi2Sdi2AudSf.Text = file.GetString("UI", "AudioSf", null);
            Hdmi2Sdi2AudSfVal.Items.Clear();
            Hdmi2Sdi2AudSfVal.Items.AddRange(file.GetList("UI", "AudioSfList"));
        }

        /// <summary>
        /// On success the two channel groups are shown and errNote is hidden. On a known error the
        /// groups are hidden and errNote shows the text from the ini Error section, or "Error code:
        /// " plus the decimal value.
        /// </summary>
        public void xHdmi2SdiIni(byte[] param)
        {
            this.param = param;
            err = ShowAvParam();
            if (err == ErrorCode.ERR_SUCCESS) { errNote.Hide(); groupHdmi2Sdi1.Show(); groupHdmi2Sdi2.Show(); return; }

            // For example, an empty block gives ERR_SYSPARAM_NULL, which without an ini reads
            // "Error code: 3000". A code not listed here returns early and leaves visibility
            // unchanged.
            switch (err)
            {
                case ErrorCode.ERR_DEVICE_INIT_UNDONE:
                    if (file == null)
                    {
                        errNote.Text = "Error code: " + Enum.Format(typeof(ErrorCode), ErrorCode.ERR_DEVICE_INIT_UNDONE, "D");
                    }
                    else
                    {
                        errNote.Text = file.GetString("Error", "Initialising", null);
                    }
                    break;
                case ErrorCode.ERR_SYSPARAM_NULL:
                    if (file == null)
                    {
                        errNote.Text = "Error code: " + Enum.Format(typeof(ErrorCode), ErrorCode.ERR_SYSPARAM_NULL, "D");
                    }
                    else
                    {
                        errNote.Text = file.GetString("Error", "SystemParamNull", null);
                    }
                    break;
                case ErrorCode.ERR_SYSPARAM_ERROR:
                    if (file == null)
                    {
                        errNote.Text = "Error code: "+Enum.Format(typeof(ErrorCode), ErrorCode.ERR_SYSPARAM_ERROR, "D") ;
                    }
                    else
                    {
                        errNote.Text = file.GetString("Error", "SystemParamErr", null);
                    }
                    break;
                default:
                    return;
            }

            groupHdmi2Sdi1.Hide();
            groupHdmi2Sdi2.Hide();
            errNote.Show();
        }

        /// <summary>
        /// Expected layout: byte 0 is the flag, bytes 1 and 2 hold channel 1 video and audio, and
        /// bytes 3 and 4 hold channel 2. Bytes past the fifth are ignored.
        /// </summary>
        private ErrorCode ShowAvParam()
        {
            UInt32 index = 0;

            if ((param == null) || (param.Length == 0))
            {
                return ErrorCode.ERR_SYSPARAM_NULL;
            }

            // 结构体第1字节是标志位
            byte tag = param[index++];
            // The flag is checked before the length, so a single byte 0xF0 reports the device as
            // still initialising rather than as a bad block.
            if (PARAM_AV_FLAG != tag)
            {
                if (PARAM_INIT_FLAG == tag)
                {
                    return ErrorCode.ERR_DEVICE_INIT_UNDONE;
                }
                return ErrorCode.ERR_SYSPARAM_ERROR;
            }

            if (param.Length < 5)
            {
                return ErrorCode.ERR_SYSPARAM_ERROR;
            }

            // 第2字节是Channel_1的视频格式、第3字节是Channel_1的音频采样率
            byte vidfmt = param[index++];
            byte audfmt = param[index++];

            // Out-of-range codes fall back to auto (index 0). For example, video byte 11 exceeds
            // VID_FMT_1080P_60HZ (10) and becomes 0, and audio byte 9 exceeds AUDIO_SF_192K (7)
            // and also becomes 0.
            if (vidfmt > (byte)VIDEO_FMT_e.VID_FMT_1080P_60HZ)
            {
                vidfmt = (byte)VIDEO_FMT_e.VID_FMT_AUTO;
            }
            if (audfmt > (byte)AUDIO_SF_e.AUDIO_SF_192K)
            {
                audfmt = (byte)AUDIO_SF_e.AUDIO_SF_AUTO;
            }

            Hdmi2Sdi1VidFmtVal.SelectedIndex = vidfmt;
            Hdmi2Sdi1AudSfVal.SelectedIndex = audfmt;


            // 第4字节是Channel_2的视频格式、第5字节是Channel_2的音频采样率
            vidfmt = param[index++];
            audfmt = param[index++];
            if (vidfmt > (byte)VIDEO_FMT_e.VID_FMT_1080P_60HZ)
            {
                vidfmt = (byte)VIDEO_FMT_e.VID_FMT_AUTO;
            }
            if (audfmt > (byte)AUDIO_SF_e.AUDIO_SF_192K)
            {
                audfmt = (byte)AUDIO_SF_e.AUDIO_SF_AUTO;
            }

            Hdmi2Sdi2VidFmtVal.SelectedIndex = vidfmt;
            Hdmi2Sdi2AudSfVal.SelectedIndex = audfmt;

            return ErrorCode.ERR_SUCCESS;
        }

        private byte[] AssembleMsg()
        {
            if (err != ErrorCode.ERR_SUCCESS)
            {
                return null;
            }
            // The stored param is replaced, so the caller receives the same array the control now
            // keeps.
            param = new byte[5];
            int index = 0;

            Array.Clear(param, 0, param.Length);
            param[index++] = PARAM_AV_FLAG;
            param[index++] = (byte)Hdmi2Sdi1VidFmtVal.SelectedIndex;
            param[index++] = (byte)Hdmi2Sdi1AudSfVal.SelectedIndex;
            param[index++] = (byte)Hdmi2Sdi2VidFmtVal.SelectedIndex;
            param[index++] = (byte)Hdmi2Sdi2AudSfVal.SelectedIndex;

            return param;
        }

        #region private par

        /// <summary>
        /// 0xF0 in byte 0 marks a device still initialising, and 0xF1 marks a valid audio/video
        /// block. AssembleMsg always writes 0xF1.
        /// </summary>
        private const Byte PARAM_INIT_FLAG = 0xF0;
        private const Byte PARAM_AV_FLAG = 0xF1;

        private const byte INIT_UDONE = 1;

        /// <summary>
        /// Holds the block last passed to xHdmi2SdiIni or last built by AssembleMsg.
        /// </summary>
        private byte[] param;
        private xSystemFile  file;
        /// <summary>
        /// Result of the last ShowAvParam call. Its default is ERR_SUCCESS (0), so AssembleMsg is
        /// not blocked before any decode.
        /// </summary>
        private ErrorCode err;
        #endregion
    }

    /// <summary>
    /// Values 0 to 10 follow the order of the video combo items. VID_FMT_1080P_60HZ is the upper
    /// bound checked in ShowAvParam.
    /// </summary>
    internal enum VIDEO_FMT_e
    {
        VID_FMT_AUTO = 0,
        VID_FMT_480I,
        VID_FMT_480P,
        VID_FMT_576I,
        VID_FMT_576P,
        VID_FMT_720P_50HZ,
        VID_FMT_720P_60HZ,
        VID_FMT_1080I_50HZ,
        VID_FMT_1080I_60HZ,
        VID_FMT_1080P_50HZ,
        VID_FMT_1080P_60HZ,
    }

    /* 音频采样率 */
    internal enum AUDIO_SF_e
    {
        /// <summary>
        /// Values 0 to 7 follow the order of the audio combo items. AUDIO_SF_192K is the upper
        /// bound checked in ShowAvParam.
        /// </summary>
        AUDIO_SF_AUTO = 0,
        AUDIO_SF_32K,
        AUDIO_SF_44K,
        AUDIO_SF_48K,
        AUDIO_SF_88K2,
        AUDIO_SF_96K,
        AUDIO_SF_176K4,
        AUDIO_SF_192K,
    }

    // 错误码定义
    internal enum ErrorCode
    {
        /// <summary>
        /// These numeric values appear in the fallback error text, formatted as decimals by
        /// Enum.Format with "D".
        /// </summary>
        ERR_SUCCESS = 0,
        ERR_DEVICE_INIT_UNDONE      = 1000,  // 设备初始化未完成
        ERR_DEVICE_INIT_FAILURE     = 1001,  // 设备初始化失败

        ERR_PATH_NULL               = 2000,  // 文件路径为空
        ERR_FILE_UNEXIST            = 2001,  // 文件未存在

        ERR_SYSPARAM_NULL           = 3000,  // 配置结构体为空
        ERR_SYSPARAM_ERROR          = 3001   // 配置结构体错误
    }
}
