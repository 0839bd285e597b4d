namespace xDNCI_1F
{
    partial class xDNCI1FControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.groupTuner = new System.Windows.Forms.GroupBox();
            this.tunerType = new System.Windows.Forms.Label();
            this.tsSrc = new System.Windows.Forms.Label();
            this.workMode = new System.Windows.Forms.Label();
            this.frequency = new System.Windows.Forms.Label();
            this.symbolRate = new System.Windows.Forms.Label();
            this.bandWidth = new System.Windows.Forms.Label();
            this.modulation = new System.Windows.Forms.Label();
            this.lnbFrequency = new System.Windows.Forms.Label();
            this.f22k = new System.Windows.Forms.Label();
            this.polarity = new System.Windows.Forms.Label();
            this.tunerTypeVal = new System.Windows.Forms.Label();
            this.tsSrcVal = new System.Windows.Forms.ComboBox();
            this.workModeVal = new System.Windows.Forms.ComboBox();
            this.modulationVal = new System.Windows.Forms.ComboBox();
            this.f22kVal = new System.Windows.Forms.ComboBox();
            this.polarityVal = new System.Windows.Forms.ComboBox();
            this.frequencyVal = new System.Windows.Forms.NumericUpDown();
            this.symbolRateVal = new System.Windows.Forms.NumericUpDown();
            this.bandWidthVal = new System.Windows.Forms.NumericUpDown();
            this.lnbFrequencyVal = new System.Windows.Forms.NumericUpDown();
            this.btTuner = new System.Windows.Forms.Button();
            this.groupProg = new System.Windows.Forms.GroupBox();
            this.progList = new System.Windows.Forms.DataGridView();
            this.ciSlot = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.progNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.video = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pcrPid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pmtPid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btParam = new System.Windows.Forms.Button();
            this.errNote = new System.Windows.Forms.Label();
            this.groupTuner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolRateVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandWidthVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnbFrequencyVal)).BeginInit();
            this.groupProg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupTuner
            // 
            this.groupTuner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTuner.Controls.Add(this.tunerType);
            this.groupTuner.Controls.Add(this.tsSrc);
            this.groupTuner.Controls.Add(this.workMode);
            this.groupTuner.Controls.Add(this.frequency);
            this.groupTuner.Controls.Add(this.symbolRate);
            this.groupTuner.Controls.Add(this.bandWidth);
            this.groupTuner.Controls.Add(this.modulation);
            this.groupTuner.Controls.Add(this.lnbFrequency);
            this.groupTuner.Controls.Add(this.f22k);
            this.groupTuner.Controls.Add(this.polarity);
            this.groupTuner.Controls.Add(this.tunerTypeVal);
            this.groupTuner.Controls.Add(this.tsSrcVal);
            this.groupTuner.Controls.Add(this.workModeVal);
            this.groupTuner.Controls.Add(this.modulationVal);
            this.groupTuner.Controls.Add(this.f22kVal);
            this.groupTuner.Controls.Add(this.polarityVal);
            this.groupTuner.Controls.Add(this.frequencyVal);
            this.groupTuner.Controls.Add(this.symbolRateVal);
            this.groupTuner.Controls.Add(this.bandWidthVal);
            this.groupTuner.Controls.Add(this.lnbFrequencyVal);
            this.groupTuner.Controls.Add(this.btTuner);
            this.groupTuner.Location = new System.Drawing.Point(3, 3);
            this.groupTuner.Name = "groupTuner";
            this.groupTuner.Size = new System.Drawing.Size(754, 142);
            this.groupTuner.TabIndex = 0;
            this.groupTuner.TabStop = false;
            this.groupTuner.Text = "Tuner";
            // 
            // tunerType
            // 
            this.tunerType.AutoSize = true;
            this.tunerType.Location = new System.Drawing.Point(10, 23);
            this.tunerType.Name = "tunerType";
            this.tunerType.Size = new System.Drawing.Size(70, 13);
            this.tunerType.TabIndex = 1;
            this.tunerType.Text = "Tuner type";
            // 
            // tsSrc
            // 
            this.tsSrc.AutoSize = true;
            this.tsSrc.Location = new System.Drawing.Point(260, 23);
            this.tsSrc.Name = "tsSrc";
            this.tsSrc.Size = new System.Drawing.Size(63, 13);
            this.tsSrc.TabIndex = 2;
            this.tsSrc.Text = "TS source";
            // 
            // workMode
            // 
            this.workMode.AutoSize = true;
            this.workMode.Location = new System.Drawing.Point(510, 23);
            this.workMode.Name = "workMode";
            this.workMode.Size = new System.Drawing.Size(63, 13);
            this.workMode.TabIndex = 3;
            this.workMode.Text = "Work mode";
            // 
            // frequency
            // 
            this.frequency.AutoSize = true;
            this.frequency.Location = new System.Drawing.Point(10, 53);
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(105, 13);
            this.frequency.TabIndex = 4;
            this.frequency.Text = "Frequency (kHz)";
            // 
            // symbolRate
            // 
            this.symbolRate.AutoSize = true;
            this.symbolRate.Location = new System.Drawing.Point(260, 53);
            this.symbolRate.Name = "symbolRate";
            this.symbolRate.Size = new System.Drawing.Size(126, 13);
            this.symbolRate.TabIndex = 5;
            this.symbolRate.Text = "Symbol rate (kS/s)";
            // 
            // bandWidth
            // 
            this.bandWidth.AutoSize = true;
            this.bandWidth.Location = new System.Drawing.Point(260, 53);
            this.bandWidth.Name = "bandWidth";
            this.bandWidth.Size = new System.Drawing.Size(105, 13);
            this.bandWidth.TabIndex = 6;
            this.bandWidth.Text = "Bandwidth (kHz)";
            // 
            // modulation
            // 
            this.modulation.AutoSize = true;
            this.modulation.Location = new System.Drawing.Point(510, 53);
            this.modulation.Name = "modulation";
            this.modulation.Size = new System.Drawing.Size(70, 13);
            this.modulation.TabIndex = 7;
            this.modulation.Text = "Modulation";
            // 
            // lnbFrequency
            // 
            this.lnbFrequency.AutoSize = true;
            this.lnbFrequency.Location = new System.Drawing.Point(10, 83);
            this.lnbFrequency.Name = "lnbFrequency";
            this.lnbFrequency.Size = new System.Drawing.Size(133, 13);
            this.lnbFrequency.TabIndex = 8;
            this.lnbFrequency.Text = "LNB frequency (kHz)";
            // 
            // f22k
            // 
            this.f22k.AutoSize = true;
            this.f22k.Location = new System.Drawing.Point(260, 83);
            this.f22k.Name = "f22k";
            this.f22k.Size = new System.Drawing.Size(77, 13);
            this.f22k.TabIndex = 9;
            this.f22k.Text = "22 kHz tone";
            // 
            // polarity
            // 
            this.polarity.AutoSize = true;
            this.polarity.Location = new System.Drawing.Point(510, 83);
            this.polarity.Name = "polarity";
            this.polarity.Size = new System.Drawing.Size(56, 13);
            this.polarity.TabIndex = 10;
            this.polarity.Text = "Polarity";
            // 
            // tunerTypeVal
            // 
            this.tunerTypeVal.AutoSize = true;
            this.tunerTypeVal.Location = new System.Drawing.Point(120, 23);
            this.tunerTypeVal.Name = "tunerTypeVal";
            this.tunerTypeVal.Size = new System.Drawing.Size(35, 13);
            this.tunerTypeVal.TabIndex = 11;
            this.tunerTypeVal.Text = "DVB-S";
            // 
            // tsSrcVal
            // 
            this.tsSrcVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSrcVal.FormattingEnabled = true;
            this.tsSrcVal.Items.AddRange(new object[] {
            "Tuner",
            "ASI",
            "IP"});
            this.tsSrcVal.Location = new System.Drawing.Point(370, 20);
            this.tsSrcVal.Name = "tsSrcVal";
            this.tsSrcVal.Size = new System.Drawing.Size(120, 21);
            this.tsSrcVal.TabIndex = 12;
            // 
            // workModeVal
            // 
            this.workModeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.workModeVal.FormattingEnabled = true;
            this.workModeVal.Items.AddRange(new object[] {
            "DVB-C",
            "DVB-T",
            "DVB-T2"});
            this.workModeVal.Location = new System.Drawing.Point(620, 20);
            this.workModeVal.Name = "workModeVal";
            this.workModeVal.Size = new System.Drawing.Size(120, 21);
            this.workModeVal.TabIndex = 13;
            this.workModeVal.SelectedIndexChanged += new System.EventHandler(this.workModeVal_SelectedIndexChanged);
            // 
            // modulationVal
            // 
            this.modulationVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modulationVal.FormattingEnabled = true;
            this.modulationVal.Items.AddRange(new object[] {
            "Auto",
            "QAM4",
            "QAM8",
            "QAM16",
            "QAM32",
            "QAM64",
            "QAM128",
            "QAM256",
            "QAM512",
            "QAM1024",
            "QAM2048"});
            this.modulationVal.Location = new System.Drawing.Point(620, 50);
            this.modulationVal.Name = "modulationVal";
            this.modulationVal.Size = new System.Drawing.Size(120, 21);
            this.modulationVal.TabIndex = 14;
            // 
            // f22kVal
            // 
            this.f22kVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f22kVal.FormattingEnabled = true;
            this.f22kVal.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.f22kVal.Location = new System.Drawing.Point(370, 80);
            this.f22kVal.Name = "f22kVal";
            this.f22kVal.Size = new System.Drawing.Size(120, 21);
            this.f22kVal.TabIndex = 15;
            // 
            // polarityVal
            // 
            this.polarityVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.polarityVal.FormattingEnabled = true;
            this.polarityVal.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical",
            "Off",
            "Left",
            "Right"});
            this.polarityVal.Location = new System.Drawing.Point(620, 80);
            this.polarityVal.Name = "polarityVal";
            this.polarityVal.Size = new System.Drawing.Size(120, 21);
            this.polarityVal.TabIndex = 16;
            // 
            // frequencyVal
            // 
            this.frequencyVal.Location = new System.Drawing.Point(120, 50);
            this.frequencyVal.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.frequencyVal.Name = "frequencyVal";
            this.frequencyVal.Size = new System.Drawing.Size(120, 20);
            this.frequencyVal.TabIndex = 17;
            // 
            // symbolRateVal
            // 
            this.symbolRateVal.Location = new System.Drawing.Point(370, 50);
            this.symbolRateVal.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.symbolRateVal.Name = "symbolRateVal";
            this.symbolRateVal.Size = new System.Drawing.Size(120, 20);
            this.symbolRateVal.TabIndex = 18;
            // 
            // bandWidthVal
            // 
            this.bandWidthVal.Location = new System.Drawing.Point(370, 50);
            this.bandWidthVal.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.bandWidthVal.Name = "bandWidthVal";
            this.bandWidthVal.Size = new System.Drawing.Size(120, 20);
            this.bandWidthVal.TabIndex = 19;
            // 
            // lnbFrequencyVal
            // 
            this.lnbFrequencyVal.Location = new System.Drawing.Point(120, 80);
            this.lnbFrequencyVal.Maximum = new decimal(new int[] {
            268435455,
            0,
            0,
            0});
            this.lnbFrequencyVal.Name = "lnbFrequencyVal";
            this.lnbFrequencyVal.Size = new System.Drawing.Size(120, 20);
            this.lnbFrequencyVal.TabIndex = 20;
            // 
            // btTuner
            // 
            this.btTuner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btTuner.Location = new System.Drawing.Point(640, 110);
            this.btTuner.Name = "btTuner";
            this.btTuner.Size = new System.Drawing.Size(100, 25);
            this.btTuner.TabIndex = 21;
            this.btTuner.Text = "Set tuner";
            this.btTuner.UseVisualStyleBackColor = true;
            this.btTuner.Click += new System.EventHandler(this.btTuner_Click);
            // 
            // groupProg
            // 
            this.groupProg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupProg.Controls.Add(this.progList);
            this.groupProg.Controls.Add(this.btParam);
            this.groupProg.Location = new System.Drawing.Point(3, 151);
            this.groupProg.Name = "groupProg";
            this.groupProg.Size = new System.Drawing.Size(754, 330);
            this.groupProg.TabIndex = 22;
            this.groupProg.TabStop = false;
            this.groupProg.Text = "CAM programs";
            // 
            // progList
            // 
            this.progList.AllowUserToAddRows = false;
            this.progList.AllowUserToDeleteRows = false;
            this.progList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.progList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ciSlot,
            this.progNo,
            this.progName,
            this.video,
            this.audio,
            this.pcrPid,
            this.pmtPid});
            this.progList.Location = new System.Drawing.Point(6, 19);
            this.progList.Name = "progList";
            this.progList.RowHeadersVisible = false;
            this.progList.Size = new System.Drawing.Size(742, 274);
            this.progList.TabIndex = 23;
            // 
            // ciSlot
            // 
            this.ciSlot.HeaderText = "CI slot";
            this.ciSlot.Items.AddRange(new object[] {
            "CAM 1",
            "CAM 2",
            "None"});
            this.ciSlot.Name = "ciSlot";
            this.ciSlot.Width = 70;
            // 
            // progNo
            // 
            this.progNo.HeaderText = "Program No.";
            this.progNo.Name = "progNo";
            this.progNo.ReadOnly = true;
            this.progNo.Width = 80;
            // 
            // progName
            // 
            this.progName.HeaderText = "Program name";
            this.progName.Name = "progName";
            this.progName.ReadOnly = true;
            this.progName.Width = 160;
            // 
            // video
            // 
            this.video.HeaderText = "Video";
            this.video.Name = "video";
            this.video.ReadOnly = true;
            this.video.Width = 110;
            // 
            // audio
            // 
            this.audio.HeaderText = "Audio";
            this.audio.Name = "audio";
            this.audio.ReadOnly = true;
            this.audio.Width = 110;
            // 
            // pcrPid
            // 
            this.pcrPid.HeaderText = "PCR PID";
            this.pcrPid.Name = "pcrPid";
            this.pcrPid.ReadOnly = true;
            this.pcrPid.Width = 70;
            // 
            // pmtPid
            // 
            this.pmtPid.HeaderText = "PMT PID";
            this.pmtPid.Name = "pmtPid";
            this.pmtPid.ReadOnly = true;
            this.pmtPid.Width = 70;
            // 
            // btParam
            // 
            this.btParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btParam.Location = new System.Drawing.Point(648, 299);
            this.btParam.Name = "btParam";
            this.btParam.Size = new System.Drawing.Size(100, 25);
            this.btParam.TabIndex = 24;
            this.btParam.Text = "Set";
            this.btParam.UseVisualStyleBackColor = true;
            this.btParam.Click += new System.EventHandler(this.btParam_Click);
            // 
            // errNote
            // 
            this.errNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.errNote.AutoSize = true;
            this.errNote.ForeColor = System.Drawing.Color.Red;
            this.errNote.Location = new System.Drawing.Point(6, 488);
            this.errNote.Name = "errNote";
            this.errNote.Size = new System.Drawing.Size(250, 13);
            this.errNote.TabIndex = 25;
            this.errNote.Text = "The CI module has no parameters yet (initializing).";
            // 
            // xDNCI1FControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.errNote);
            this.Controls.Add(this.groupProg);
            this.Controls.Add(this.groupTuner);
            this.Name = "xDNCI1FControl";
            this.Size = new System.Drawing.Size(760, 510);
            this.groupTuner.ResumeLayout(false);
            this.groupTuner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolRateVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandWidthVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnbFrequencyVal)).EndInit();
            this.groupProg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupTuner;
        private System.Windows.Forms.Label tunerType;
        private System.Windows.Forms.Label tsSrc;
        private System.Windows.Forms.Label workMode;
        private System.Windows.Forms.Label frequency;
        private System.Windows.Forms.Label symbolRate;
        private System.Windows.Forms.Label bandWidth;
        private System.Windows.Forms.Label modulation;
        private System.Windows.Forms.Label lnbFrequency;
        private System.Windows.Forms.Label f22k;
        private System.Windows.Forms.Label polarity;
        private System.Windows.Forms.Label tunerTypeVal;
        private System.Windows.Forms.ComboBox tsSrcVal;
        private System.Windows.Forms.ComboBox workModeVal;
        private System.Windows.Forms.ComboBox modulationVal;
        private System.Windows.Forms.ComboBox f22kVal;
        private System.Windows.Forms.ComboBox polarityVal;
        private System.Windows.Forms.NumericUpDown frequencyVal;
        private System.Windows.Forms.NumericUpDown symbolRateVal;
        private System.Windows.Forms.NumericUpDown bandWidthVal;
        private System.Windows.Forms.NumericUpDown lnbFrequencyVal;
        private System.Windows.Forms.Button btTuner;
        private System.Windows.Forms.GroupBox groupProg;
        private System.Windows.Forms.DataGridView progList;
        private System.Windows.Forms.DataGridViewComboBoxColumn ciSlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn progNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn progName;
        private System.Windows.Forms.DataGridViewTextBoxColumn video;
        private System.Windows.Forms.DataGridViewTextBoxColumn audio;
        private System.Windows.Forms.DataGridViewTextBoxColumn pcrPid;
        private System.Windows.Forms.DataGridViewTextBoxColumn pmtPid;
        private System.Windows.Forms.Button btParam;
        private System.Windows.Forms.Label errNote;
    }
}
