namespace xHdmi2Sdi
{
    partial class xHdmi2SdiControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupHdmi2Sdi1;
        private System.Windows.Forms.GroupBox groupHdmi2Sdi2;
        private System.Windows.Forms.Label Hdmi2Sdi1VidFmt;
        private System.Windows.Forms.Label Hdmi2Sdi1AudSf;
        private System.Windows.Forms.Label Hdmi2Sdi2AudSf;
        private System.Windows.Forms.Label Hdmi2Sdi2VidFmt;
        private System.Windows.Forms.ComboBox Hdmi2Sdi1AudSfVal;
        private System.Windows.Forms.ComboBox Hdmi2Sdi1VidFmtVal;
        private System.Windows.Forms.ComboBox Hdmi2Sdi2AudSfVal;
        private System.Windows.Forms.ComboBox Hdmi2Sdi2VidFmtVal;
        private System.Windows.Forms.Label errNote;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupHdmi2Sdi1 = new System.Windows.Forms.GroupBox();
            this.Hdmi2Sdi1AudSfVal = new System.Windows.Forms.ComboBox();
            this.Hdmi2Sdi1VidFmtVal = new System.Windows.Forms.ComboBox();
            this.Hdmi2Sdi1AudSf = new System.Windows.Forms.Label();
            this.Hdmi2Sdi1VidFmt = new System.Windows.Forms.Label();
            this.groupHdmi2Sdi2 = new System.Windows.Forms.GroupBox();
            this.Hdmi2Sdi2AudSfVal = new System.Windows.Forms.ComboBox();
            this.Hdmi2Sdi2VidFmtVal = new System.Windows.Forms.ComboBox();
            this.Hdmi2Sdi2AudSf = new System.Windows.Forms.Label();
            this.Hdmi2Sdi2VidFmt = new System.Windows.Forms.Label();
            this.errNote = new System.Windows.Forms.Label();
            this.groupHdmi2Sdi1.SuspendLayout();
            this.groupHdmi2Sdi2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupHdmi2Sdi1
            // 
            this.groupHdmi2Sdi1.Controls.Add(this.Hdmi2Sdi1AudSfVal);
            this.groupHdmi2Sdi1.Controls.Add(this.Hdmi2Sdi1VidFmtVal);
            this.groupHdmi2Sdi1.Controls.Add(this.Hdmi2Sdi1AudSf);
            this.groupHdmi2Sdi1.Controls.Add(this.Hdmi2Sdi1VidFmt);
            this.groupHdmi2Sdi1.Location = new System.Drawing.Point(30, 30);
            this.groupHdmi2Sdi1.Name = "groupHdmi2Sdi1";
            this.groupHdmi2Sdi1.Size = new System.Drawing.Size(220, 150);
            this.groupHdmi2Sdi1.TabIndex = 0;
            this.groupHdmi2Sdi1.TabStop = false;
            this.groupHdmi2Sdi1.Text = "HDMI-SDI #1";
            // 
            // Hdmi2Sdi1AudSfVal
            // 
            this.Hdmi2Sdi1AudSfVal.FormattingEnabled = true;
            this.Hdmi2Sdi1AudSfVal.Items.AddRange(new object[] {
            "自动",
            "32 KHz",
            "44.1 KHz",
            "48 KHz",
            "88.2 KHz",
            "96 KHz",
            "176.4 KHz",
            "192 KHz"});
            this.Hdmi2Sdi1AudSfVal.Location = new System.Drawing.Point(85, 80);
            this.Hdmi2Sdi1AudSfVal.Name = "Hdmi2Sdi1AudSfVal";
            this.Hdmi2Sdi1AudSfVal.Size = new System.Drawing.Size(121, 20);
            this.Hdmi2Sdi1AudSfVal.TabIndex = 3;
            // 
            // Hdmi2Sdi1VidFmtVal
            // 
            this.Hdmi2Sdi1VidFmtVal.FormattingEnabled = true;
            this.Hdmi2Sdi1VidFmtVal.Items.AddRange(new object[] {
            "自动",
            "480I",
            "480P",
            "576I",
            "576P",
            "720P 50Hz",
            "720P 60Hz",
            "1080I 50Hz",
            "1080I 60Hz",
            "1080P 50Hz",
            "1080P 60Hz"});
            this.Hdmi2Sdi1VidFmtVal.Location = new System.Drawing.Point(85, 40);
            this.Hdmi2Sdi1VidFmtVal.Name = "Hdmi2Sdi1VidFmtVal";
            this.Hdmi2Sdi1VidFmtVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Hdmi2Sdi1VidFmtVal.Size = new System.Drawing.Size(121, 20);
            this.Hdmi2Sdi1VidFmtVal.TabIndex = 2;
            // 
            // Hdmi2Sdi1AudSf
            // 
            this.Hdmi2Sdi1AudSf.Location = new System.Drawing.Point(10, 85);
            this.Hdmi2Sdi1AudSf.Name = "Hdmi2Sdi1AudSf";
            this.Hdmi2Sdi1AudSf.Size = new System.Drawing.Size(80, 12);
            this.Hdmi2Sdi1AudSf.TabIndex = 1;
            this.Hdmi2Sdi1AudSf.Text = "音频采样率：";
            this.Hdmi2Sdi1AudSf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Hdmi2Sdi1VidFmt
            // 
            this.Hdmi2Sdi1VidFmt.Location = new System.Drawing.Point(10, 45);
            this.Hdmi2Sdi1VidFmt.Name = "Hdmi2Sdi1VidFmt";
            this.Hdmi2Sdi1VidFmt.Size = new System.Drawing.Size(80, 12);
            this.Hdmi2Sdi1VidFmt.TabIndex = 0;
            this.Hdmi2Sdi1VidFmt.Text = "视频格式：";
            this.Hdmi2Sdi1VidFmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupHdmi2Sdi2
            // 
            this.groupHdmi2Sdi2.Controls.Add(this.Hdmi2Sdi2AudSfVal);
            this.groupHdmi2Sdi2.Controls.Add(this.Hdmi2Sdi2VidFmtVal);
            this.groupHdmi2Sdi2.Controls.Add(this.Hdmi2Sdi2AudSf);
            this.groupHdmi2Sdi2.Controls.Add(this.Hdmi2Sdi2VidFmt);
            this.groupHdmi2Sdi2.Location = new System.Drawing.Point(310, 30);
            this.groupHdmi2Sdi2.Name = "groupHdmi2Sdi2";
            this.groupHdmi2Sdi2.Size = new System.Drawing.Size(220, 150);
            this.groupHdmi2Sdi2.TabIndex = 1;
            this.groupHdmi2Sdi2.TabStop = false;
            this.groupHdmi2Sdi2.Text = "HDMI-SDI #2";
            // 
            // Hdmi2Sdi2AudSfVal
            // 
            this.Hdmi2Sdi2AudSfVal.FormattingEnabled = true;
            this.Hdmi2Sdi2AudSfVal.Items.AddRange(new object[] {
            "自动",
            "32 KHz",
            "44.1 KHz",
            "48 KHz",
            "88.2 KHz",
            "96 KHz",
            "176.4 KHz",
            "192 KHz"});
            this.Hdmi2Sdi2AudSfVal.Location = new System.Drawing.Point(85, 80);
            this.Hdmi2Sdi2AudSfVal.Name = "Hdmi2Sdi2AudSfVal";
            this.Hdmi2Sdi2AudSfVal.Size = new System.Drawing.Size(121, 20);
            this.Hdmi2Sdi2AudSfVal.TabIndex = 5;
            // 
            // Hdmi2Sdi2VidFmtVal
            // 
            this.Hdmi2Sdi2VidFmtVal.FormattingEnabled = true;
            this.Hdmi2Sdi2VidFmtVal.Items.AddRange(new object[] {
            "自动",
            "480I",
            "480P",
            "576I",
            "576P",
            "720P 50Hz",
            "720P 60Hz",
            "1080I 50Hz",
            "1080I 60Hz",
            "1080P 50Hz",
            "1080P 60Hz"});
            this.Hdmi2Sdi2VidFmtVal.Location = new System.Drawing.Point(85, 40);
            this.Hdmi2Sdi2VidFmtVal.Name = "Hdmi2Sdi2VidFmtVal";
            this.Hdmi2Sdi2VidFmtVal.Size = new System.Drawing.Size(121, 20);
            this.Hdmi2Sdi2VidFmtVal.TabIndex = 4;
            // 
            // Hdmi2Sdi2AudSf
            // 
            this.Hdmi2Sdi2AudSf.Location = new System.Drawing.Point(10, 85);
            this.Hdmi2Sdi2AudSf.Name = "Hdmi2Sdi2AudSf";
            this.Hdmi2Sdi2AudSf.Size = new System.Drawing.Size(80, 12);
            this.Hdmi2Sdi2AudSf.TabIndex = 3;
            this.Hdmi2Sdi2AudSf.Text = "音频采样率：";
            this.Hdmi2Sdi2AudSf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Hdmi2Sdi2VidFmt
            // 
            this.Hdmi2Sdi2VidFmt.Location = new System.Drawing.Point(10, 45);
            this.Hdmi2Sdi2VidFmt.Name = "Hdmi2Sdi2VidFmt";
            this.Hdmi2Sdi2VidFmt.Size = new System.Drawing.Size(80, 12);
            this.Hdmi2Sdi2VidFmt.TabIndex = 2;
            this.Hdmi2Sdi2VidFmt.Text = "视频格式：";
            this.Hdmi2Sdi2VidFmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errNote
            // 
            this.errNote.Location = new System.Drawing.Point(180, 76);
            this.errNote.Name = "errNote";
            this.errNote.Size = new System.Drawing.Size(201, 68);
            this.errNote.TabIndex = 2;
            this.errNote.Text = "...";
            this.errNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xHdmi2SdiControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.errNote);
            this.Controls.Add(this.groupHdmi2Sdi2);
            this.Controls.Add(this.groupHdmi2Sdi1);
            this.Name = "xHdmi2SdiControl";
            this.Size = new System.Drawing.Size(560, 220);
            this.groupHdmi2Sdi1.ResumeLayout(false);
            this.groupHdmi2Sdi2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
