namespace xModT2
{
    partial class xModT2
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lbRFbw = new System.Windows.Forms.Label();
            this.cbRFbw = new System.Windows.Forms.ComboBox();
            this.cbCodeLength = new System.Windows.Forms.ComboBox();
            this.lbCodeLength = new System.Windows.Forms.Label();
            this.cbInputType = new System.Windows.Forms.ComboBox();
            this.lbInputType = new System.Windows.Forms.Label();
            this.cbOutputMode = new System.Windows.Forms.ComboBox();
            this.lbOutputMode = new System.Windows.Forms.Label();
            this.gbParameter = new System.Windows.Forms.GroupBox();
            this.lbInputSrc = new System.Windows.Forms.Label();
            this.cbInputSrc = new System.Windows.Forms.ComboBox();
            this.numUDT2Frames = new System.Windows.Forms.NumericUpDown();
            this.lbT2Frames = new System.Windows.Forms.Label();
            this.cbFFTSize = new System.Windows.Forms.ComboBox();
            this.lbFFTSize = new System.Windows.Forms.Label();
            this.cbGuardInterval = new System.Windows.Forms.ComboBox();
            this.lbGuardInterval = new System.Windows.Forms.Label();
            this.cbPilotPattern = new System.Windows.Forms.ComboBox();
            this.lbPilotPattern = new System.Windows.Forms.Label();
            this.cbL1Constellation = new System.Windows.Forms.ComboBox();
            this.lbL1Constellation = new System.Windows.Forms.Label();
            this.lbTdInterleaving = new System.Windows.Forms.Label();
            this.ckTdInterleaving = new System.Windows.Forms.CheckBox();
            this.cbCodeRate = new System.Windows.Forms.ComboBox();
            this.lbCodeRate = new System.Windows.Forms.Label();
            this.cbConstellation = new System.Windows.Forms.ComboBox();
            this.lbConstellation = new System.Windows.Forms.Label();
            this.ckRotation = new System.Windows.Forms.CheckBox();
            this.gbOutConfig = new System.Windows.Forms.GroupBox();
            this.numUDChannelGain = new System.Windows.Forms.NumericUpDown();
            this.lbChannelGain = new System.Windows.Forms.Label();
            this.numUDTotalGain = new System.Windows.Forms.NumericUpDown();
            this.lbTotalGain = new System.Windows.Forms.Label();
            this.numUDSymbol = new System.Windows.Forms.NumericUpDown();
            this.lbSymbol = new System.Windows.Forms.Label();
            this.numUDStartFrequency = new System.Windows.Forms.NumericUpDown();
            this.lbStartFrequency = new System.Windows.Forms.Label();
            this.gbParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDT2Frames)).BeginInit();
            this.gbOutConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDChannelGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTotalGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDStartFrequency)).BeginInit();
            this.SuspendLayout();
            // 
            // lbRFbw
            // 
            this.lbRFbw.Location = new System.Drawing.Point(5, 126);
            this.lbRFbw.Name = "lbRFbw";
            this.lbRFbw.Size = new System.Drawing.Size(80, 12);
            this.lbRFbw.TabIndex = 0;
            this.lbRFbw.Text = "带宽";
            this.lbRFbw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRFbw
            // 
            this.cbRFbw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRFbw.FormattingEnabled = true;
            this.cbRFbw.Location = new System.Drawing.Point(90, 118);
            this.cbRFbw.Name = "cbRFbw";
            this.cbRFbw.Size = new System.Drawing.Size(118, 20);
            this.cbRFbw.TabIndex = 1;
            // 
            // cbCodeLength
            // 
            this.cbCodeLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodeLength.FormattingEnabled = true;
            this.cbCodeLength.Location = new System.Drawing.Point(370, 118);
            this.cbCodeLength.Name = "cbCodeLength";
            this.cbCodeLength.Size = new System.Drawing.Size(118, 20);
            this.cbCodeLength.TabIndex = 3;
            // 
            // lbCodeLength
            // 
            this.lbCodeLength.Location = new System.Drawing.Point(285, 126);
            this.lbCodeLength.Name = "lbCodeLength";
            this.lbCodeLength.Size = new System.Drawing.Size(80, 12);
            this.lbCodeLength.TabIndex = 2;
            this.lbCodeLength.Text = "码长";
            this.lbCodeLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInputType
            // 
            this.cbInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputType.FormattingEnabled = true;
            this.cbInputType.Location = new System.Drawing.Point(90, 22);
            this.cbInputType.Name = "cbInputType";
            this.cbInputType.Size = new System.Drawing.Size(118, 20);
            this.cbInputType.TabIndex = 11;
            // 
            // lbInputType
            // 
            this.lbInputType.Location = new System.Drawing.Point(5, 30);
            this.lbInputType.Name = "lbInputType";
            this.lbInputType.Size = new System.Drawing.Size(80, 12);
            this.lbInputType.TabIndex = 10;
            this.lbInputType.Text = "输入类型";
            this.lbInputType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOutputMode
            // 
            this.cbOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutputMode.FormattingEnabled = true;
            this.cbOutputMode.Location = new System.Drawing.Point(370, 22);
            this.cbOutputMode.Name = "cbOutputMode";
            this.cbOutputMode.Size = new System.Drawing.Size(118, 20);
            this.cbOutputMode.TabIndex = 13;
            // 
            // lbOutputMode
            // 
            this.lbOutputMode.Location = new System.Drawing.Point(285, 30);
            this.lbOutputMode.Name = "lbOutputMode";
            this.lbOutputMode.Size = new System.Drawing.Size(80, 12);
            this.lbOutputMode.TabIndex = 12;
            this.lbOutputMode.Text = "输出模式";
            this.lbOutputMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbParameter
            // 
            this.gbParameter.Controls.Add(this.lbInputSrc);
            this.gbParameter.Controls.Add(this.cbInputSrc);
            this.gbParameter.Controls.Add(this.numUDT2Frames);
            this.gbParameter.Controls.Add(this.lbT2Frames);
            this.gbParameter.Controls.Add(this.cbFFTSize);
            this.gbParameter.Controls.Add(this.lbFFTSize);
            this.gbParameter.Controls.Add(this.cbGuardInterval);
            this.gbParameter.Controls.Add(this.lbGuardInterval);
            this.gbParameter.Controls.Add(this.cbPilotPattern);
            this.gbParameter.Controls.Add(this.lbPilotPattern);
            this.gbParameter.Controls.Add(this.cbL1Constellation);
            this.gbParameter.Controls.Add(this.lbL1Constellation);
            this.gbParameter.Controls.Add(this.lbTdInterleaving);
            this.gbParameter.Controls.Add(this.ckTdInterleaving);
            this.gbParameter.Controls.Add(this.cbCodeRate);
            this.gbParameter.Controls.Add(this.lbCodeRate);
            this.gbParameter.Controls.Add(this.cbConstellation);
            this.gbParameter.Controls.Add(this.lbConstellation);
            this.gbParameter.Controls.Add(this.ckRotation);
            this.gbParameter.Controls.Add(this.lbInputType);
            this.gbParameter.Controls.Add(this.cbInputType);
            this.gbParameter.Controls.Add(this.cbCodeLength);
            this.gbParameter.Controls.Add(this.cbOutputMode);
            this.gbParameter.Controls.Add(this.lbCodeLength);
            this.gbParameter.Controls.Add(this.lbOutputMode);
            this.gbParameter.Controls.Add(this.cbRFbw);
            this.gbParameter.Controls.Add(this.lbRFbw);
            this.gbParameter.Location = new System.Drawing.Point(40, 20);
            this.gbParameter.Name = "gbParameter";
            this.gbParameter.Size = new System.Drawing.Size(510, 250);
            this.gbParameter.TabIndex = 15;
            this.gbParameter.TabStop = false;
            this.gbParameter.Text = "参数";
            // 
            // lbInputSrc
            // 
            this.lbInputSrc.Location = new System.Drawing.Point(5, 62);
            this.lbInputSrc.Name = "lbInputSrc";
            this.lbInputSrc.Size = new System.Drawing.Size(80, 12);
            this.lbInputSrc.TabIndex = 32;
            this.lbInputSrc.Text = "输入源";
            this.lbInputSrc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInputSrc
            // 
            this.cbInputSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputSrc.FormattingEnabled = true;
            this.cbInputSrc.Location = new System.Drawing.Point(90, 54);
            this.cbInputSrc.Name = "cbInputSrc";
            this.cbInputSrc.Size = new System.Drawing.Size(118, 20);
            this.cbInputSrc.TabIndex = 33;
            // 
            // numUDT2Frames
            // 
            this.numUDT2Frames.Location = new System.Drawing.Point(90, 213);
            this.numUDT2Frames.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUDT2Frames.Name = "numUDT2Frames";
            this.numUDT2Frames.Size = new System.Drawing.Size(93, 21);
            this.numUDT2Frames.TabIndex = 31;
            this.numUDT2Frames.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // lbT2Frames
            // 
            this.lbT2Frames.Location = new System.Drawing.Point(5, 222);
            this.lbT2Frames.Name = "lbT2Frames";
            this.lbT2Frames.Size = new System.Drawing.Size(80, 12);
            this.lbT2Frames.TabIndex = 30;
            this.lbT2Frames.Text = "T2帧数";
            this.lbT2Frames.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbFFTSize
            // 
            this.cbFFTSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFFTSize.FormattingEnabled = true;
            this.cbFFTSize.Location = new System.Drawing.Point(370, 182);
            this.cbFFTSize.Name = "cbFFTSize";
            this.cbFFTSize.Size = new System.Drawing.Size(118, 20);
            this.cbFFTSize.TabIndex = 29;
            // 
            // lbFFTSize
            // 
            this.lbFFTSize.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbFFTSize.Location = new System.Drawing.Point(285, 190);
            this.lbFFTSize.Name = "lbFFTSize";
            this.lbFFTSize.Size = new System.Drawing.Size(80, 12);
            this.lbFFTSize.TabIndex = 28;
            this.lbFFTSize.Text = "FFT大小";
            this.lbFFTSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbGuardInterval
            // 
            this.cbGuardInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGuardInterval.FormattingEnabled = true;
            this.cbGuardInterval.Location = new System.Drawing.Point(90, 182);
            this.cbGuardInterval.Name = "cbGuardInterval";
            this.cbGuardInterval.Size = new System.Drawing.Size(118, 20);
            this.cbGuardInterval.TabIndex = 27;
            // 
            // lbGuardInterval
            // 
            this.lbGuardInterval.Location = new System.Drawing.Point(5, 190);
            this.lbGuardInterval.Name = "lbGuardInterval";
            this.lbGuardInterval.Size = new System.Drawing.Size(80, 12);
            this.lbGuardInterval.TabIndex = 26;
            this.lbGuardInterval.Text = "保护间隔";
            this.lbGuardInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPilotPattern
            // 
            this.cbPilotPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPilotPattern.FormattingEnabled = true;
            this.cbPilotPattern.Location = new System.Drawing.Point(370, 150);
            this.cbPilotPattern.Name = "cbPilotPattern";
            this.cbPilotPattern.Size = new System.Drawing.Size(118, 20);
            this.cbPilotPattern.TabIndex = 25;
            // 
            // lbPilotPattern
            // 
            this.lbPilotPattern.Location = new System.Drawing.Point(285, 158);
            this.lbPilotPattern.Name = "lbPilotPattern";
            this.lbPilotPattern.Size = new System.Drawing.Size(80, 12);
            this.lbPilotPattern.TabIndex = 24;
            this.lbPilotPattern.Text = "导频模式";
            this.lbPilotPattern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbL1Constellation
            // 
            this.cbL1Constellation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbL1Constellation.FormattingEnabled = true;
            this.cbL1Constellation.Location = new System.Drawing.Point(370, 86);
            this.cbL1Constellation.Name = "cbL1Constellation";
            this.cbL1Constellation.Size = new System.Drawing.Size(118, 20);
            this.cbL1Constellation.TabIndex = 23;
            // 
            // lbL1Constellation
            // 
            this.lbL1Constellation.Location = new System.Drawing.Point(285, 94);
            this.lbL1Constellation.Name = "lbL1Constellation";
            this.lbL1Constellation.Size = new System.Drawing.Size(80, 12);
            this.lbL1Constellation.TabIndex = 22;
            this.lbL1Constellation.Text = "L1调制星座";
            this.lbL1Constellation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTdInterleaving
            // 
            this.lbTdInterleaving.Location = new System.Drawing.Point(285, 62);
            this.lbTdInterleaving.Name = "lbTdInterleaving";
            this.lbTdInterleaving.Size = new System.Drawing.Size(80, 12);
            this.lbTdInterleaving.TabIndex = 21;
            this.lbTdInterleaving.Text = "时域交织";
            this.lbTdInterleaving.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckTdInterleaving
            // 
            this.ckTdInterleaving.AutoSize = true;
            this.ckTdInterleaving.Location = new System.Drawing.Point(370, 60);
            this.ckTdInterleaving.Name = "ckTdInterleaving";
            this.ckTdInterleaving.Size = new System.Drawing.Size(15, 14);
            this.ckTdInterleaving.TabIndex = 20;
            this.ckTdInterleaving.UseVisualStyleBackColor = true;
            // 
            // cbCodeRate
            // 
            this.cbCodeRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodeRate.FormattingEnabled = true;
            this.cbCodeRate.Location = new System.Drawing.Point(90, 150);
            this.cbCodeRate.Name = "cbCodeRate";
            this.cbCodeRate.Size = new System.Drawing.Size(118, 20);
            this.cbCodeRate.TabIndex = 19;
            // 
            // lbCodeRate
            // 
            this.lbCodeRate.Location = new System.Drawing.Point(5, 158);
            this.lbCodeRate.Name = "lbCodeRate";
            this.lbCodeRate.Size = new System.Drawing.Size(80, 12);
            this.lbCodeRate.TabIndex = 18;
            this.lbCodeRate.Text = "码率";
            this.lbCodeRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbConstellation
            // 
            this.cbConstellation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConstellation.FormattingEnabled = true;
            this.cbConstellation.Location = new System.Drawing.Point(90, 86);
            this.cbConstellation.Name = "cbConstellation";
            this.cbConstellation.Size = new System.Drawing.Size(118, 20);
            this.cbConstellation.TabIndex = 17;
            // 
            // lbConstellation
            // 
            this.lbConstellation.Location = new System.Drawing.Point(5, 94);
            this.lbConstellation.Name = "lbConstellation";
            this.lbConstellation.Size = new System.Drawing.Size(80, 12);
            this.lbConstellation.TabIndex = 16;
            this.lbConstellation.Text = "调制星座";
            this.lbConstellation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckRotation
            // 
            this.ckRotation.AutoSize = true;
            this.ckRotation.Location = new System.Drawing.Point(210, 90);
            this.ckRotation.Name = "ckRotation";
            this.ckRotation.Size = new System.Drawing.Size(48, 16);
            this.ckRotation.TabIndex = 15;
            this.ckRotation.Text = "旋转";
            this.ckRotation.UseVisualStyleBackColor = true;
            // 
            // gbOutConfig
            // 
            this.gbOutConfig.Controls.Add(this.numUDChannelGain);
            this.gbOutConfig.Controls.Add(this.lbChannelGain);
            this.gbOutConfig.Controls.Add(this.numUDTotalGain);
            this.gbOutConfig.Controls.Add(this.lbTotalGain);
            this.gbOutConfig.Controls.Add(this.numUDSymbol);
            this.gbOutConfig.Controls.Add(this.lbSymbol);
            this.gbOutConfig.Controls.Add(this.numUDStartFrequency);
            this.gbOutConfig.Controls.Add(this.lbStartFrequency);
            this.gbOutConfig.Location = new System.Drawing.Point(40, 280);
            this.gbOutConfig.Name = "gbOutConfig";
            this.gbOutConfig.Size = new System.Drawing.Size(510, 70);
            this.gbOutConfig.TabIndex = 16;
            this.gbOutConfig.TabStop = false;
            this.gbOutConfig.Text = "输出";
            // 
            // numUDChannelGain
            // 
            this.numUDChannelGain.Location = new System.Drawing.Point(370, 43);
            this.numUDChannelGain.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numUDChannelGain.Name = "numUDChannelGain";
            this.numUDChannelGain.Size = new System.Drawing.Size(93, 21);
            this.numUDChannelGain.TabIndex = 39;
            // 
            // lbChannelGain
            // 
            this.lbChannelGain.Location = new System.Drawing.Point(265, 50);
            this.lbChannelGain.Name = "lbChannelGain";
            this.lbChannelGain.Size = new System.Drawing.Size(100, 12);
            this.lbChannelGain.TabIndex = 38;
            this.lbChannelGain.Text = "通道增益(db)";
            this.lbChannelGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numUDTotalGain
            // 
            this.numUDTotalGain.Location = new System.Drawing.Point(115, 43);
            this.numUDTotalGain.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numUDTotalGain.Name = "numUDTotalGain";
            this.numUDTotalGain.Size = new System.Drawing.Size(93, 21);
            this.numUDTotalGain.TabIndex = 37;
            // 
            // lbTotalGain
            // 
            this.lbTotalGain.Location = new System.Drawing.Point(10, 50);
            this.lbTotalGain.Name = "lbTotalGain";
            this.lbTotalGain.Size = new System.Drawing.Size(100, 12);
            this.lbTotalGain.TabIndex = 36;
            this.lbTotalGain.Text = "总增益(db)";
            this.lbTotalGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numUDSymbol
            // 
            this.numUDSymbol.Location = new System.Drawing.Point(370, 13);
            this.numUDSymbol.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numUDSymbol.Name = "numUDSymbol";
            this.numUDSymbol.Size = new System.Drawing.Size(93, 21);
            this.numUDSymbol.TabIndex = 35;
            // 
            // lbSymbol
            // 
            this.lbSymbol.Location = new System.Drawing.Point(265, 20);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new System.Drawing.Size(100, 12);
            this.lbSymbol.TabIndex = 34;
            this.lbSymbol.Text = "符号率(Kbps)";
            this.lbSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numUDStartFrequency
            // 
            this.numUDStartFrequency.Location = new System.Drawing.Point(115, 13);
            this.numUDStartFrequency.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
            this.numUDStartFrequency.Name = "numUDStartFrequency";
            this.numUDStartFrequency.Size = new System.Drawing.Size(93, 21);
            this.numUDStartFrequency.TabIndex = 33;
            // 
            // lbStartFrequency
            // 
            this.lbStartFrequency.Location = new System.Drawing.Point(10, 20);
            this.lbStartFrequency.Name = "lbStartFrequency";
            this.lbStartFrequency.Size = new System.Drawing.Size(100, 12);
            this.lbStartFrequency.TabIndex = 32;
            this.lbStartFrequency.Text = "起始频率(MHz)";
            this.lbStartFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xModT2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbOutConfig);
            this.Controls.Add(this.gbParameter);
            this.Name = "xModT2";
            this.Size = new System.Drawing.Size(590, 360);
            this.gbParameter.ResumeLayout(false);
            this.gbParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUDT2Frames)).EndInit();
            this.gbOutConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUDChannelGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDTotalGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDStartFrequency)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbRFbw;
        private System.Windows.Forms.ComboBox cbRFbw;
        private System.Windows.Forms.ComboBox cbCodeLength;
        private System.Windows.Forms.Label lbCodeLength;
        private System.Windows.Forms.ComboBox cbInputType;
        private System.Windows.Forms.Label lbInputType;
        private System.Windows.Forms.ComboBox cbOutputMode;
        private System.Windows.Forms.Label lbOutputMode;
        private System.Windows.Forms.GroupBox gbParameter;
        private System.Windows.Forms.CheckBox ckRotation;
        private System.Windows.Forms.ComboBox cbConstellation;
        private System.Windows.Forms.Label lbConstellation;
        private System.Windows.Forms.ComboBox cbCodeRate;
        private System.Windows.Forms.Label lbCodeRate;
        private System.Windows.Forms.Label lbTdInterleaving;
        private System.Windows.Forms.CheckBox ckTdInterleaving;
        private System.Windows.Forms.ComboBox cbL1Constellation;
        private System.Windows.Forms.Label lbL1Constellation;
        private System.Windows.Forms.ComboBox cbGuardInterval;
        private System.Windows.Forms.Label lbGuardInterval;
        private System.Windows.Forms.ComboBox cbPilotPattern;
        private System.Windows.Forms.Label lbPilotPattern;
        private System.Windows.Forms.ComboBox cbFFTSize;
        private System.Windows.Forms.Label lbFFTSize;
        private System.Windows.Forms.Label lbT2Frames;
        private System.Windows.Forms.NumericUpDown numUDT2Frames;
        private System.Windows.Forms.GroupBox gbOutConfig;
        private System.Windows.Forms.NumericUpDown numUDStartFrequency;
        private System.Windows.Forms.Label lbStartFrequency;
        private System.Windows.Forms.NumericUpDown numUDSymbol;
        private System.Windows.Forms.Label lbSymbol;
        private System.Windows.Forms.NumericUpDown numUDChannelGain;
        private System.Windows.Forms.Label lbChannelGain;
        private System.Windows.Forms.NumericUpDown numUDTotalGain;
        private System.Windows.Forms.Label lbTotalGain;
        private System.Windows.Forms.Label lbInputSrc;
        private System.Windows.Forms.ComboBox cbInputSrc;
    }
}
