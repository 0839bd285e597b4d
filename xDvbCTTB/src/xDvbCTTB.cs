/*
 * A WinForms user control that edits a Param for a DVB-C, DVB-T or DVB-T2 slot, and that also
 * builds and decodes license command messages for ISlotLicense. The param setter parses the bytes
 * into slotParam and redraws the controls through RefreshUI. The getter copies the controls back
 * through RefreshData and returns Assemble's frame. Label texts, option lists and the mapping
 * between combo indices and stored codes all come from section SlotDvbCTTB of the INI file given
 * through iniFile. Until iniFile is set, both refresh methods and both combo handlers return at
 * once.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using SlotLicense;
using xDvbCTTB.iniFile;

namespace xDvbCTTB
{
    /// <summary>
    /// Codes stored in the high nibble of frame byte 0; Param.Parser rejects any value above DVBT2.
    /// </summary>
    internal enum WORK_MOODE_e
    {
        DVBC = 0x0,
        DVBT = 0x1,
        DVBT2 = 0x2
    } ;

    internal enum MODULATION_e
    {
        QAM16 = 0x0,
        QAM32 = 0x1,
        QAM64 = 0x2,
        QAM128 = 0x3,
        QAM256 = 0x4
    } ;

    /// <summary>
    /// The code falls as the width rises; MHZ8 = 2 is both the Param default and the fallback used
    /// when no bandwidth is selected.
    /// </summary>
    internal enum BANDWIDTH_e
    {
        MHZ5 = 5,
        MHZ6 = 4,
        MHZ7 = 3,
        MHZ8 = 2
    } ;

    /// <summary>
    /// Each _RSP value is its request plus 128, for example 4 + 128 = 132.
    /// </summary>
    enum CMND_e
    {
        CMND_ACHIEVEUID = 4,
        CMND_CERTIFYSN = 5,
        CMND_QUERYSNSTATUS = 6,
        CMND_ACHIEVEUID_RSP = 132,
        CMND_CERTIFYSN_RSP = 133,
        CMND_QUERYSNSTATUS_RSP = 134,
        CMND_ERROR_RES = 255
    } ;

    public partial class xDvbCTTB : System.Windows.Forms.UserControl,ISlotLicense
    {
        #region UI variable declare
        [Browsable(false)]
        [Category("Data")]
        [Description("UI initialized file path")]
        [DisplayName("iniFilePath")]
        public string iniFile
        {
            // Setting the path only creates the reader; the controls are not redrawn until the
            // next param assignment.
            set
            {
                xIni = new ClsFenbenoIni(value);
            }
        }

        private System.Windows.Forms.Label frequencyTitle;
        private System.Windows.Forms.NumericUpDown frequencyVal;
        private System.Windows.Forms.Label symbolrateTitle;
        private System.Windows.Forms.NumericUpDown symbolrateVal;
        private System.Windows.Forms.Label modOrBwTitle;
        private System.Windows.Forms.ComboBox modOrBwVal;
        private System.Windows.Forms.Label workmodeTitle;
        private System.Windows.Forms.ComboBox workmodeVal;
        #endregion

        [DisplayName("param")]
        [Browsable(false)]
        [Category("Data")]
        [Description("slot param")]
        public Byte[] param
        {
            set
            {
                // RefreshUI runs whatever Parser returns, so the controls show slotParam as it
                // stands after parsing.
                slotParam.Parser(value);
                RefreshUI();
            }
            get
            {
                // Pulls the current control values first, so the frame matches what is on screen
                // even if no change event ran.
                RefreshData();
                return slotParam.Assemble();
            }
        }
        /// <summary>
        /// Shared by the param property, both refresh methods and all change handlers.
        /// </summary>
        private Param slotParam = null;

        //handle ui and relationship
        private ClsFenbenoIni xIni = null;

        private System.ComponentModel.IContainer components = null;

        public xDvbCTTB()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            slotParam = new Param();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.frequencyTitle = new System.Windows.Forms.Label();
            this.frequencyVal = new System.Windows.Forms.NumericUpDown();
            this.symbolrateTitle = new System.Windows.Forms.Label();
            this.symbolrateVal = new System.Windows.Forms.NumericUpDown();
            this.modOrBwTitle = new System.Windows.Forms.Label();
            this.modOrBwVal = new System.Windows.Forms.ComboBox();
            this.workmodeTitle = new System.Windows.Forms.Label();
            this.workmodeVal = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolrateVal)).BeginInit();
            this.SuspendLayout();
            // 
            // frequencyTitle
            // 
            this.frequencyTitle.AutoSize = true;
            this.frequencyTitle.Location = new System.Drawing.Point(31, 57);
            this.frequencyTitle.Name = "frequencyTitle";
            this.frequencyTitle.Size = new System.Drawing.Size(107, 12);
            this.frequencyTitle.TabIndex = 0;
            this.frequencyTitle.Text = "频    率（MHz）：";
            this.frequencyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frequencyVal
            // 
            this.frequencyVal.DecimalPlaces = 3;
            this.frequencyVal.Location = new System.Drawing.Point(141, 57);
            this.frequencyVal.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
            this.frequencyVal.Name = "frequencyVal";
            this.frequencyVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frequencyVal.Size = new System.Drawing.Size(70, 21);
            this.frequencyVal.TabIndex = 1;
            this.frequencyVal.ValueChanged += new System.EventHandler(this.frequencyVal_ValueChanged);
            // 
            // symbolrateTitle
            // 
            this.symbolrateTitle.AutoSize = true;
            this.symbolrateTitle.Location = new System.Drawing.Point(31, 129);
            this.symbolrateTitle.Name = "symbolrateTitle";
            this.symbolrateTitle.Size = new System.Drawing.Size(107, 12);
            this.symbolrateTitle.TabIndex = 2;
            this.symbolrateTitle.Text = "符  号  率（K）：";
            this.symbolrateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // symbolrateVal
            // 
            this.symbolrateVal.Location = new System.Drawing.Point(141, 129);
            this.symbolrateVal.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.symbolrateVal.Name = "symbolrateVal";
            this.symbolrateVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.symbolrateVal.Size = new System.Drawing.Size(70, 21);
            this.symbolrateVal.TabIndex = 3;
            this.symbolrateVal.ValueChanged += new System.EventHandler(this.symbolrateVal_ValueChanged);
            // 
            // modOrBwTitle
            // 
            this.modOrBwTitle.AutoSize = true;
            this.modOrBwTitle.Location = new System.Drawing.Point(31, 91);
            this.modOrBwTitle.Name = "modOrBwTitle";
            this.modOrBwTitle.Size = new System.Drawing.Size(107, 12);
            this.modOrBwTitle.TabIndex = 4;
            this.modOrBwTitle.Text = "调  制  方  式 ：";
            this.modOrBwTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // modOrBwVal
            // 
            this.modOrBwVal.FormattingEnabled = true;
            this.modOrBwVal.Items.AddRange(new object[] {
            "QAM16",
            "QAM32",
            "QAM64",
            "QAM128",
            "QAM256"});
            this.modOrBwVal.Location = new System.Drawing.Point(141, 91);
            this.modOrBwVal.Name = "modOrBwVal";
            this.modOrBwVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.modOrBwVal.Size = new System.Drawing.Size(70, 20);
            this.modOrBwVal.TabIndex = 5;
            this.modOrBwVal.SelectedIndexChanged += new System.EventHandler(this.modOrBwVal_SelectedIndexChanged);
            // 
            // workmodeTitle
            // 
            this.workmodeTitle.AutoSize = true;
            this.workmodeTitle.Location = new System.Drawing.Point(31, 24);
            this.workmodeTitle.Name = "workmodeTitle";
            this.workmodeTitle.Size = new System.Drawing.Size(107, 12);
            this.workmodeTitle.TabIndex = 6;
            this.workmodeTitle.Text = "工  作  模  式 ：";
            this.workmodeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // workmodeVal
            // 
            this.workmodeVal.FormattingEnabled = true;
            this.workmodeVal.Items.AddRange(new object[] {
            "DVBC",
            "DVBT",
            "DVBT2"});
            this.workmodeVal.Location = new System.Drawing.Point(141, 21);
            this.workmodeVal.Name = "workmodeVal";
            this.workmodeVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.workmodeVal.Size = new System.Drawing.Size(70, 20);
            this.workmodeVal.TabIndex = 7;
            this.workmodeVal.SelectedIndexChanged += new System.EventHandler(this.workmodeVal_SelectedIndexChanged);
            // 
            // xDvbCTTB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.workmodeVal);
            this.Controls.Add(this.workmodeTitle);
            this.Controls.Add(this.modOrBwVal);
            this.Controls.Add(this.modOrBwTitle);
            this.Controls.Add(this.symbolrateVal);
            this.Controls.Add(this.symbolrateTitle);
            this.Controls.Add(this.frequencyVal);
            this.Controls.Add(this.frequencyTitle);
            this.Name = "xDvbCTTB";
            this.Size = new System.Drawing.Size(250, 180);
            ((System.ComponentModel.ISupportInitialize)(this.frequencyVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolrateVal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Each combo selection is found by looking up the stored code in the matching .val array.
        /// For example, with Workmode.val {0, 1, 2} and workMode 1 the index is 1, and a code that
        /// is not in the array selects index 0.
        /// </summary>
        private void RefreshUI()
        {
            if (null == xIni) return;
            // node 工作模式
            workmodeTitle.Text = xIni.GetString("SlotDvbCTTB", "Workmode.Text");
            workmodeVal.Items.Clear();
            workmodeVal.Items.AddRange(xIni.GetStringArray("SlotDvbCTTB", "Workmode.opt"));
            // Assigning SelectedIndex raises workmodeVal_SelectedIndexChanged when the index
            // changes, and that handler writes the code at this index back into
            // slotParam.workMode.
            workmodeVal.SelectedIndex = xIni.GetIndexByValue("SlotDvbCTTB", "Workmode.val", slotParam.workMode, 0);

            // node 频率
            frequencyTitle.Text = xIni.GetString("SlotDvbCTTB", "Frequency.Text");
            // frequency is kept in thousandths of the MHz shown, so 474000 displays as 474.000.
            frequencyVal.Value = slotParam.frequency / 1000M;

            // node 制式相关
            if ((WORK_MOODE_e)slotParam.workMode == WORK_MOODE_e.DVBC)
            {
                // node 调制方式
                modOrBwTitle.Text = xIni.GetString("SlotDvbCTTB", "Modulation.Text");
                modOrBwVal.Items.Clear();
                modOrBwVal.Items.AddRange(xIni.GetStringArray("SlotDvbCTTB", "Modulation.opt"));
                // As with the work mode, a changed index makes modOrBwVal_SelectedIndexChanged
                // store the code at that index.
                modOrBwVal.SelectedIndex = xIni.GetIndexByValue("SlotDvbCTTB", "Modulation.val", slotParam.modulation, 0);
                // node 符号率
                symbolrateTitle.Visible = true;
                symbolrateVal.Visible = true;
                symbolrateTitle.Text = xIni.GetString("SlotDvbCTTB", "Symbolrate.Text");
                // symbolrateVal allows up to 65535, which is the full ushort range.
                symbolrateVal.Value = slotParam.symbolrate;
            }
            else
            {
                // node 带宽
                modOrBwTitle.Text = xIni.GetString("SlotDvbCTTB", "Bandwidth.Text");
                modOrBwVal.Items.Clear();
                modOrBwVal.Items.AddRange(xIni.GetStringArray("SlotDvbCTTB", "Bandwidth.opt"));
                modOrBwVal.SelectedIndex = xIni.GetIndexByValue("SlotDvbCTTB", "Bandwidth.val", slotParam.bandwidth, 0);
                // node 符号率
                symbolrateTitle.Visible = false;
                // DVB-T and DVB-T2 frames carry bandwidth in the 16-bit slot, so the symbol rate
                // is hidden rather than edited.
                symbolrateVal.Visible = false;
            }
        }

        /// <summary>
        /// Maps each combo index back to a code through the .val arrays. An index outside the
        /// array, such as -1 when nothing is selected, yields the given default instead.
        /// </summary>
        private void RefreshData()
        {
            if (null == xIni) return;
            // node 工作模式
            slotParam.workMode = (byte)xIni.GetValueByIndex("SlotDvbCTTB", "Workmode.val", workmodeVal.SelectedIndex, (int)WORK_MOODE_e.DVBC);

            // node 频率
            slotParam.frequency = decimal.ToUInt32(frequencyVal.Value * 1000);

            // Only the field for the active mode is updated; the other one keeps its earlier
            // value.
            if ((WORK_MOODE_e)slotParam.workMode == WORK_MOODE_e.DVBC)
            {
                // node 调制方式
                slotParam.modulation = (byte)xIni.GetValueByIndex("SlotDvbCTTB", "Modulation.val", modOrBwVal.SelectedIndex, (int)MODULATION_e.QAM64);

                // node 符号率
                slotParam.symbolrate = decimal.ToUInt16(symbolrateVal.Value);
            }
            else
            {
                // node 带宽
                slotParam.bandwidth = (byte)xIni.GetValueByIndex("SlotDvbCTTB", "Bandwidth.val", modOrBwVal.SelectedIndex, (int)BANDWIDTH_e.MHZ8);
            }
        }

        /// <summary>
        /// Crossing between DVB-C and DVB-T/T2 swaps the modulation list for the bandwidth list and
        /// changes symbol rate visibility, so only that case redraws. A change between DVBT and
        /// DVBT2 just stores the new code.
        /// </summary>
        private void workmodeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == xIni) return;
            byte workMode = (byte)xIni.GetValueByIndex("SlotDvbCTTB", "Workmode.val", workmodeVal.SelectedIndex, (int)WORK_MOODE_e.DVBC);
            bool swiched = ((WORK_MOODE_e)slotParam.workMode == WORK_MOODE_e.DVBC && (WORK_MOODE_e)workMode != WORK_MOODE_e.DVBC)
                || ((WORK_MOODE_e)slotParam.workMode != WORK_MOODE_e.DVBC && (WORK_MOODE_e)workMode == WORK_MOODE_e.DVBC);

            //refresh the UI when switching WORKMODE between DVBC and DVBT/T2
            if (swiched)
            {
                // Must be stored before RefreshUI, because RefreshUI branches on
                // slotParam.workMode.
                slotParam.workMode = workMode;
                RefreshUI();
                return;
            }
            slotParam.workMode = workMode;
        }

        private void frequencyVal_ValueChanged(object sender, EventArgs e)
        {
            // Example: 474.500 × 1000 gives 474500; with 3 decimal places the product is always a
            // whole number.
            slotParam.frequency = decimal.ToUInt32(frequencyVal.Value * 1000);
        }

        private void modOrBwVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == xIni) return;
            // modOrBwVal holds either the modulation list or the bandwidth list, so the current
            // mode decides which field the index maps into.
            if ((WORK_MOODE_e)slotParam.workMode == WORK_MOODE_e.DVBC)
            {
                slotParam.modulation = (byte)xIni.GetValueByIndex("SlotDvbCTTB", "Modulation.val", modOrBwVal.SelectedIndex, (int)MODULATION_e.QAM64);
            }
            else
            {
                slotParam.bandwidth = (byte)xIni.GetValueByIndex("SlotDvbCTTB", "Bandwidth.val", modOrBwVal.SelectedIndex, (int)BANDWIDTH_e.MHZ8);
            }
        }

        private void symbolrateVal_ValueChanged(object sender, EventArgs e)
        {
            slotParam.symbolrate = decimal.ToUInt16(symbolrateVal.Value);
        }

        #region ISlotLicense members
        /// <summary>
        /// Two lowercase hex digits per byte, for example {0x1A, 0x05} gives "1a05"; null gives an
        /// empty string.
        /// </summary>
        private static string ToHexString(byte[] asciiBytes)
        {
            var builder = new StringBuilder();
            if (asciiBytes != null)
                for (int i = 0; i < asciiBytes.Length; i++)
                    builder.Append(asciiBytes[i].ToString("x2"));
            return builder.ToString();
        }

        /// <summary>
        /// Reverses ToHexString, so "1a05" gives {0x1A, 0x05}. Null, empty or odd-length input, or
        /// any pair that is not hex, returns null.
        /// </summary>
        private static byte[] GetAsciiBytes(string hexString)
        {
            if (hexString == null || hexString.Length == 0 || hexString.Length % 2 != 0)
                return null;
            var bytes = new byte[((uint)hexString.Length / 2)];
            // Convert2hex
            for (int sourceIndex = 0, count = 0; count < bytes.Length; sourceIndex += 2, count++)
            {
                try
                {
                    bytes[count] = Convert.ToByte(hexString.Substring(sourceIndex, 2), 16);
                }
                catch (FormatException)
                {
                    return null;
                }
            }
            return bytes;
        }

        /// <summary>
        /// A one-byte request holding only the command code; returns 0 in every case.
        /// </summary>
        public int QuerySnStatus(out byte[] msg)
        {
            msg = new byte[1];
            msg[0] = (byte)CMND_e.CMND_QUERYSNSTATUS;
            return 0;
        }

        public int AchiveveUid(out byte[] msg)
        {
            msg = new byte[1];
            msg[0] = (byte)CMND_e.CMND_ACHIEVEUID;
            return 0;
        }

        /// <summary>
        /// The request is the command byte followed by the bytes decoded from Sn. It returns -100
        /// when Sn is not an even-length hex string.
        /// </summary>
        public int CertifySn(string Sn, out byte[] msg)
        {
            msg = new byte[64];
            msg[0] = (byte)CMND_e.CMND_CERTIFYSN;

            byte[] asciiBytes = GetAsciiBytes(Sn);
            if (asciiBytes == null) return -100;
            // Sn must decode to at most 63 bytes to fit after the command byte in the 64-byte
            // buffer.
            Array.ConstrainedCopy(asciiBytes, 0, msg, 1, asciiBytes.Length);
            // Trims to the command plus the serial bytes, so "a1b2" gives {5, 0xA1, 0xB2}.
            Array.Resize(ref msg, asciiBytes.Length + 1);
            return 0;
        }

        /// <summary>
        /// Branches on the response code in byte 0. It returns 100 for a UID, 101 or 102 for a
        /// status, and negative values for errors. An empty message or an unknown code returns -100
        /// with info left empty.
        /// </summary>
        public int Parser(byte[] msg, out string info)
        {
            int errCode = -100;
            info = String.Empty;
            if (msg == null || msg.Length == 0)
            {
                return errCode;
            }
            switch (msg[0])
            {
                case (byte)CMND_e.CMND_ACHIEVEUID_RSP:
                    // Bytes 1–2 form a big-endian device id and the remaining bytes are the UID,
                    // so {0x84, 0x00, 0x12, 0xAB, 0xCD} gives "dev[0x0012]uid[0xabcd]".
                    info = string.Format("dev[0x{0:x4}]uid[0x{1:s}]"
                                        , ((msg[1] << 8) | msg[2])
                                        , ToHexString(msg.Skip(3).ToArray()));
                    errCode = 100;
                    break;
                case (byte)CMND_e.CMND_CERTIFYSN_RSP:
                    // Status byte 2 maps to 101, 1 maps to 102, and any other value maps to -104.
                    if (msg[1].Equals((byte)2)) errCode = 101;
                    else if (msg[1].Equals((byte)1)) errCode = 102;
                    else errCode = -104; // 不合法的返回代码
                    break;
                case (byte)CMND_e.CMND_QUERYSNSTATUS_RSP:
                    // Status byte 1 maps to 101; any other value maps to -103.
                    if (msg[1].Equals((byte)1)) errCode = 101;
                    else errCode = -103;
                    break;
                case (byte)CMND_e.CMND_ERROR_RES:
                    // Byte 2 selects the error kind, 1 giving -101 and any other value giving
                    // -102, while byte 1 is reported in info as two hex digits.
                    if (0x01 == msg[2]) 
                        errCode = -101; //指令字不支持
                    else
                        errCode = -102; //数据格式不支持
                    info = String.Format("[{0:x2}]", msg[1]);
                    break;
            }
            return errCode;
        }
        #endregion

    }
}
