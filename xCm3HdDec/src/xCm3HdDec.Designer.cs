namespace xCm3HdDec
{
    partial class xCm3HdDec
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbPrograms = new System.Windows.Forms.GroupBox();
            this.programList = new System.Windows.Forms.DataGridView();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.videoPidVal = new System.Windows.Forms.TextBox();
            this.audioSfVal = new System.Windows.Forms.ComboBox();
            this.audioSfTxt = new System.Windows.Forms.Label();
            this.videoFmtVal = new System.Windows.Forms.ComboBox();
            this.videoFmtTxt = new System.Windows.Forms.Label();
            this.audioPidVal = new System.Windows.Forms.ComboBox();
            this.trackTxt = new System.Windows.Forms.Label();
            this.AudioPidTxt = new System.Windows.Forms.Label();
            this.trackVal = new System.Windows.Forms.ComboBox();
            this.volumeVal = new System.Windows.Forms.NumericUpDown();
            this.volumeTxt = new System.Windows.Forms.Label();
            this.videoPidTxt = new System.Windows.Forms.Label();
            this.cbDecode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tbProgramNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbVideo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbAudio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPcrpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPmtpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPrograms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programList)).BeginInit();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeVal)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPrograms
            // 
            this.gbPrograms.Controls.Add(this.programList);
            this.gbPrograms.Location = new System.Drawing.Point(10, 10);
            this.gbPrograms.Margin = new System.Windows.Forms.Padding(0);
            this.gbPrograms.Name = "gbPrograms";
            this.gbPrograms.Padding = new System.Windows.Forms.Padding(5);
            this.gbPrograms.Size = new System.Drawing.Size(620, 335);
            this.gbPrograms.TabIndex = 0;
            this.gbPrograms.TabStop = false;
            this.gbPrograms.Text = "节目列表";
            // 
            // programList
            // 
            this.programList.AllowUserToAddRows = false;
            this.programList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.programList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.programList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.programList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.programList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.programList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.programList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.programList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.programList.ColumnHeadersHeight = 27;
            this.programList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.programList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cbDecode,
            this.tbProgramNo,
            this.tbProgramName,
            this.tbVideo,
            this.tbAudio,
            this.tbPcrpid,
            this.tbPmtpid});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.programList.DefaultCellStyle = dataGridViewCellStyle3;
            this.programList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.programList.GridColor = System.Drawing.Color.Gray;
            this.programList.Location = new System.Drawing.Point(5, 19);
            this.programList.Margin = new System.Windows.Forms.Padding(0);
            this.programList.MultiSelect = false;
            this.programList.Name = "programList";
            this.programList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.programList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.programList.RowHeadersVisible = false;
            this.programList.RowHeadersWidth = 4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.programList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.programList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.programList.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.programList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.programList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.programList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.programList.RowTemplate.Height = 27;
            this.programList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.programList.Size = new System.Drawing.Size(610, 311);
            this.programList.TabIndex = 2;
            this.programList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.programList_CellContentClick);
            this.programList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.programList_CellContentDoubleClick);
            // 
            // gbParam
            // 
            this.gbParam.Controls.Add(this.videoPidVal);
            this.gbParam.Controls.Add(this.audioSfVal);
            this.gbParam.Controls.Add(this.audioSfTxt);
            this.gbParam.Controls.Add(this.videoFmtVal);
            this.gbParam.Controls.Add(this.videoFmtTxt);
            this.gbParam.Controls.Add(this.audioPidVal);
            this.gbParam.Controls.Add(this.trackTxt);
            this.gbParam.Controls.Add(this.AudioPidTxt);
            this.gbParam.Controls.Add(this.trackVal);
            this.gbParam.Controls.Add(this.volumeVal);
            this.gbParam.Controls.Add(this.volumeTxt);
            this.gbParam.Controls.Add(this.videoPidTxt);
            this.gbParam.Location = new System.Drawing.Point(10, 350);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(620, 120);
            this.gbParam.TabIndex = 1;
            this.gbParam.TabStop = false;
            this.gbParam.Text = "输出参数";
            // 
            // videoPidVal
            // 
            this.videoPidVal.Location = new System.Drawing.Point(120, 19);
            this.videoPidVal.Name = "videoPidVal";
            this.videoPidVal.ReadOnly = true;
            this.videoPidVal.Size = new System.Drawing.Size(100, 21);
            this.videoPidVal.TabIndex = 0;
            this.videoPidVal.Text = "x";
            // 
            // audioSfVal
            // 
            this.audioSfVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioSfVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.audioSfVal.FormattingEnabled = true;
            this.audioSfVal.Items.AddRange(new object[] {
            "自动",
            "32 KHz",
            "44.1 KHz",
            "48 KHz",
            "88.2 KHz",
            "96 KHz",
            "176.4 KHz",
            "192 KHz"});
            this.audioSfVal.Location = new System.Drawing.Point(440, 90);
            this.audioSfVal.Name = "audioSfVal";
            this.audioSfVal.Size = new System.Drawing.Size(100, 20);
            this.audioSfVal.TabIndex = 5;
            // 
            // audioSfTxt
            // 
            this.audioSfTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.audioSfTxt.Location = new System.Drawing.Point(330, 90);
            this.audioSfTxt.Name = "audioSfTxt";
            this.audioSfTxt.Size = new System.Drawing.Size(100, 20);
            this.audioSfTxt.TabIndex = 11;
            this.audioSfTxt.Text = "音频采样：";
            this.audioSfTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // videoFmtVal
            // 
            this.videoFmtVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoFmtVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.videoFmtVal.FormattingEnabled = true;
            this.videoFmtVal.Items.AddRange(new object[] {
            "480I 60Hz(NTSC)",
            "480P 60Hz",
            "576I 50Hz(PAL)",
            "576P 50Hz",
            "720P 50Hz",
            "720P 60Hz",
            "1080I 50Hz",
            "1080I 60Hz",
            "1080P 50Hz",
            "1080P 60Hz"});
            this.videoFmtVal.Location = new System.Drawing.Point(120, 90);
            this.videoFmtVal.Name = "videoFmtVal";
            this.videoFmtVal.Size = new System.Drawing.Size(120, 20);
            this.videoFmtVal.TabIndex = 4;
            // 
            // videoFmtTxt
            // 
            this.videoFmtTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.videoFmtTxt.Location = new System.Drawing.Point(10, 90);
            this.videoFmtTxt.Name = "videoFmtTxt";
            this.videoFmtTxt.Size = new System.Drawing.Size(100, 20);
            this.videoFmtTxt.TabIndex = 10;
            this.videoFmtTxt.Text = "视频格式：";
            this.videoFmtTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // audioPidVal
            // 
            this.audioPidVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audioPidVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.audioPidVal.FormattingEnabled = true;
            this.audioPidVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.audioPidVal.Location = new System.Drawing.Point(440, 20);
            this.audioPidVal.Name = "audioPidVal";
            this.audioPidVal.Size = new System.Drawing.Size(100, 20);
            this.audioPidVal.TabIndex = 1;
            // 
            // trackTxt
            // 
            this.trackTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.trackTxt.Location = new System.Drawing.Point(330, 55);
            this.trackTxt.Name = "trackTxt";
            this.trackTxt.Size = new System.Drawing.Size(100, 20);
            this.trackTxt.TabIndex = 9;
            this.trackTxt.Text = "声    道：";
            this.trackTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AudioPidTxt
            // 
            this.AudioPidTxt.Location = new System.Drawing.Point(330, 20);
            this.AudioPidTxt.Name = "AudioPidTxt";
            this.AudioPidTxt.Size = new System.Drawing.Size(100, 20);
            this.AudioPidTxt.TabIndex = 7;
            this.AudioPidTxt.Text = "音 频PID：";
            this.AudioPidTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trackVal
            // 
            this.trackVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trackVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.trackVal.FormattingEnabled = true;
            this.trackVal.Items.AddRange(new object[] {
            "立体声",
            "左声道",
            "右声道",
            "单声道"});
            this.trackVal.Location = new System.Drawing.Point(440, 55);
            this.trackVal.Name = "trackVal";
            this.trackVal.Size = new System.Drawing.Size(100, 20);
            this.trackVal.TabIndex = 3;
            // 
            // volumeVal
            // 
            this.volumeVal.Location = new System.Drawing.Point(120, 54);
            this.volumeVal.Name = "volumeVal";
            this.volumeVal.Size = new System.Drawing.Size(100, 21);
            this.volumeVal.TabIndex = 2;
            this.volumeVal.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // volumeTxt
            // 
            this.volumeTxt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.volumeTxt.Location = new System.Drawing.Point(10, 55);
            this.volumeTxt.Name = "volumeTxt";
            this.volumeTxt.Size = new System.Drawing.Size(100, 20);
            this.volumeTxt.TabIndex = 8;
            this.volumeTxt.Text = "音    量：";
            this.volumeTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // videoPidTxt
            // 
            this.videoPidTxt.Location = new System.Drawing.Point(10, 20);
            this.videoPidTxt.Name = "videoPidTxt";
            this.videoPidTxt.Size = new System.Drawing.Size(100, 20);
            this.videoPidTxt.TabIndex = 6;
            this.videoPidTxt.Text = "视 频PID：";
            this.videoPidTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDecode
            // 
            this.cbDecode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cbDecode.Frozen = true;
            this.cbDecode.HeaderText = "解码";
            this.cbDecode.MinimumWidth = 50;
            this.cbDecode.Name = "cbDecode";
            this.cbDecode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cbDecode.ToolTipText = "当前解码节目";
            this.cbDecode.Width = 50;
            // 
            // tbProgramNo
            // 
            this.tbProgramNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbProgramNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.tbProgramNo.Frozen = true;
            this.tbProgramNo.HeaderText = "节目号";
            this.tbProgramNo.MinimumWidth = 80;
            this.tbProgramNo.Name = "tbProgramNo";
            this.tbProgramNo.ReadOnly = true;
            this.tbProgramNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tbProgramNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbProgramNo.ToolTipText = "节目号";
            this.tbProgramNo.Width = 80;
            // 
            // tbProgramName
            // 
            this.tbProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbProgramName.DefaultCellStyle = dataGridViewCellStyle7;
            this.tbProgramName.Frozen = true;
            this.tbProgramName.HeaderText = "节目名";
            this.tbProgramName.MinimumWidth = 117;
            this.tbProgramName.Name = "tbProgramName";
            this.tbProgramName.ReadOnly = true;
            this.tbProgramName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tbProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbProgramName.ToolTipText = "节目名称";
            this.tbProgramName.Width = 117;
            // 
            // tbVideo
            // 
            this.tbVideo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbVideo.DefaultCellStyle = dataGridViewCellStyle8;
            this.tbVideo.HeaderText = "视频PID/类型";
            this.tbVideo.MinimumWidth = 100;
            this.tbVideo.Name = "tbVideo";
            this.tbVideo.ReadOnly = true;
            this.tbVideo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tbVideo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbVideo.ToolTipText = "视频PID（类型）";
            // 
            // tbAudio
            // 
            this.tbAudio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbAudio.DefaultCellStyle = dataGridViewCellStyle9;
            this.tbAudio.HeaderText = "音频PID/类型";
            this.tbAudio.MinimumWidth = 100;
            this.tbAudio.Name = "tbAudio";
            this.tbAudio.ReadOnly = true;
            this.tbAudio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tbAudio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbAudio.ToolTipText = "音频PID（类型）";
            // 
            // tbPcrpid
            // 
            this.tbPcrpid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbPcrpid.DefaultCellStyle = dataGridViewCellStyle10;
            this.tbPcrpid.HeaderText = "PCR PID";
            this.tbPcrpid.MinimumWidth = 80;
            this.tbPcrpid.Name = "tbPcrpid";
            this.tbPcrpid.ReadOnly = true;
            this.tbPcrpid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tbPcrpid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbPcrpid.ToolTipText = "pcr pid";
            this.tbPcrpid.Width = 80;
            // 
            // tbPmtpid
            // 
            this.tbPmtpid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            this.tbPmtpid.DefaultCellStyle = dataGridViewCellStyle11;
            this.tbPmtpid.HeaderText = "PMT PID";
            this.tbPmtpid.MinimumWidth = 80;
            this.tbPmtpid.Name = "tbPmtpid";
            this.tbPmtpid.ReadOnly = true;
            this.tbPmtpid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tbPmtpid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbPmtpid.ToolTipText = "pmt pid";
            this.tbPmtpid.Width = 80;
            // 
            // xCm3HdDec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbPrograms);
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "xCm3HdDec";
            this.Size = new System.Drawing.Size(640, 480);
            this.gbPrograms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programList)).EndInit();
            this.gbParam.ResumeLayout(false);
            this.gbParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeVal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPrograms;
        private System.Windows.Forms.DataGridView programList;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.ComboBox audioSfVal;
        private System.Windows.Forms.Label audioSfTxt;
        private System.Windows.Forms.ComboBox videoFmtVal;
        private System.Windows.Forms.Label videoFmtTxt;
        private System.Windows.Forms.ComboBox audioPidVal;
        private System.Windows.Forms.Label trackTxt;
        private System.Windows.Forms.Label AudioPidTxt;
        private System.Windows.Forms.ComboBox trackVal;
        private System.Windows.Forms.NumericUpDown volumeVal;
        private System.Windows.Forms.Label volumeTxt;
        private System.Windows.Forms.Label videoPidTxt;
        private System.Windows.Forms.TextBox videoPidVal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbDecode;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbProgramNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbAudio;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbPcrpid;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbPmtpid;
    }
}
