namespace wfMpeg2EncM28
{
    partial class M28_UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override  void Dispose(bool disposing)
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
        void InitializeComponent()
        {
            this.groupBox_audio = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_ainput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_track = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_encmode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_audioRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDown_volume = new System.Windows.Forms.NumericUpDown();
            this.label_volume = new System.Windows.Forms.Label();
            this.label_track = new System.Windows.Forms.Label();
            this.label_ainput = new System.Windows.Forms.Label();
            this.label_encmode = new System.Windows.Forms.Label();
            this.comboBoxEx_sample = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_sample = new System.Windows.Forms.Label();
            this.label_audioRate = new System.Windows.Forms.Label();
            this.groupBox_video = new System.Windows.Forms.GroupBox();
            this.checkBox_pcr = new System.Windows.Forms.CheckBox();
            this.checkBox_vbr = new System.Windows.Forms.CheckBox();
            this.checkBox_encEnabled = new System.Windows.Forms.CheckBox();
            this.comboBoxEx_mode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_pal = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_Vinput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_videopixel = new System.Windows.Forms.Label();
            this.comboBoxEx_videopixel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_pal = new System.Windows.Forms.Label();
            this.label_mode = new System.Windows.Forms.Label();
            this.numericUpDown_HUE = new System.Windows.Forms.NumericUpDown();
            this.label_HUE = new System.Windows.Forms.Label();
            this.label_Vinput = new System.Windows.Forms.Label();
            this.label_CONTRAST = new System.Windows.Forms.Label();
            this.label_CHROMA = new System.Windows.Forms.Label();
            this.label_LUM = new System.Windows.Forms.Label();
            this.label_bitrate = new System.Windows.Forms.Label();
            this.numericUpDown_CONTRAST = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CHROMA = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LUM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bitrate = new System.Windows.Forms.NumericUpDown();
            this.label_gopstruct = new System.Windows.Forms.Label();
            this.comboBoxEx_gop = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupBox_gop = new System.Windows.Forms.GroupBox();
            this.label_V3 = new System.Windows.Forms.Label();
            this.numericUpDown_gopsize = new System.Windows.Forms.NumericUpDown();
            this.label_version = new System.Windows.Forms.Label();
            this.label_gopsize = new System.Windows.Forms.Label();
            this.groupBox_audio.SuspendLayout();
            
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume)).BeginInit();
            this.groupBox_video.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate)).BeginInit();
            this.groupBox_gop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_audio
            // 
            this.groupBox_audio.Controls.Add(this.comboBoxEx_ainput);
            this.groupBox_audio.Controls.Add(this.comboBoxEx_track);
            this.groupBox_audio.Controls.Add(this.comboBoxEx_encmode);
            this.groupBox_audio.Controls.Add(this.comboBoxEx_audioRate);
            this.groupBox_audio.Controls.Add(this.numericUpDown_volume);
            this.groupBox_audio.Controls.Add(this.label_volume);
            this.groupBox_audio.Controls.Add(this.label_track);
            this.groupBox_audio.Controls.Add(this.label_ainput);
            this.groupBox_audio.Controls.Add(this.label_encmode);
            this.groupBox_audio.Controls.Add(this.comboBoxEx_sample);
            this.groupBox_audio.Controls.Add(this.label_sample);
            this.groupBox_audio.Controls.Add(this.label_audioRate);
            this.groupBox_audio.Location = new System.Drawing.Point(3, 191);
            this.groupBox_audio.Name = "groupBox_audio";
            this.groupBox_audio.Size = new System.Drawing.Size(591, 99);
            this.groupBox_audio.TabIndex = 58;
            this.groupBox_audio.TabStop = false;
            this.groupBox_audio.Text = "audio";
            // 
            // comboBoxEx_ainput
            // 
            this.comboBoxEx_ainput.DisplayMember = "Text";
            this.comboBoxEx_ainput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_ainput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_ainput.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_ainput.FormattingEnabled = true;
            this.comboBoxEx_ainput.ItemHeight = 15;
            this.comboBoxEx_ainput.Location = new System.Drawing.Point(78, 20);
            this.comboBoxEx_ainput.Name = "comboBoxEx_ainput";
            this.comboBoxEx_ainput.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_ainput.TabIndex = 56;
            // 
            // comboBoxEx_track
            // 
            this.comboBoxEx_track.DisplayMember = "Text";
            this.comboBoxEx_track.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_track.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_track.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_track.FormattingEnabled = true;
            this.comboBoxEx_track.ItemHeight = 15;
            this.comboBoxEx_track.Location = new System.Drawing.Point(477, 20);
            this.comboBoxEx_track.Name = "comboBoxEx_track";
            this.comboBoxEx_track.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_track.TabIndex = 56;
            // 
            // comboBoxEx_encmode
            // 
            this.comboBoxEx_encmode.DisplayMember = "Text";
            this.comboBoxEx_encmode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_encmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_encmode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_encmode.FormattingEnabled = true;
            this.comboBoxEx_encmode.ItemHeight = 15;
            this.comboBoxEx_encmode.Location = new System.Drawing.Point(271, 20);
            this.comboBoxEx_encmode.Name = "comboBoxEx_encmode";
            this.comboBoxEx_encmode.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_encmode.TabIndex = 56;
            // 
            // comboBoxEx_audioRate
            // 
            this.comboBoxEx_audioRate.DisplayMember = "Text";
            this.comboBoxEx_audioRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate.FormattingEnabled = true;
            this.comboBoxEx_audioRate.ItemHeight = 15;
            this.comboBoxEx_audioRate.Location = new System.Drawing.Point(78, 62);
            this.comboBoxEx_audioRate.Name = "comboBoxEx_audioRate";
            this.comboBoxEx_audioRate.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate.TabIndex = 56;
            // 
            // numericUpDown_volume
            // 
            this.numericUpDown_volume.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_volume.Location = new System.Drawing.Point(477, 64);
            this.numericUpDown_volume.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_volume.Name = "numericUpDown_volume";
            this.numericUpDown_volume.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_volume.TabIndex = 23;
            // 
            // label_volume
            // 
            this.label_volume.AutoSize = true;
            this.label_volume.Location = new System.Drawing.Point(412, 69);
            this.label_volume.Name = "label_volume";
            this.label_volume.Size = new System.Drawing.Size(41, 12);
            this.label_volume.TabIndex = 19;
            this.label_volume.Text = "Volume";
            // 
            // label_track
            // 
            this.label_track.AutoSize = true;
            this.label_track.Location = new System.Drawing.Point(412, 24);
            this.label_track.Name = "label_track";
            this.label_track.Size = new System.Drawing.Size(35, 12);
            this.label_track.TabIndex = 19;
            this.label_track.Text = "Track";
            // 
            // label_ainput
            // 
            this.label_ainput.AutoSize = true;
            this.label_ainput.Location = new System.Drawing.Point(14, 24);
            this.label_ainput.Name = "label_ainput";
            this.label_ainput.Size = new System.Drawing.Size(35, 12);
            this.label_ainput.TabIndex = 19;
            this.label_ainput.Text = "Input";
            // 
            // label_encmode
            // 
            this.label_encmode.AutoSize = true;
            this.label_encmode.Location = new System.Drawing.Point(206, 24);
            this.label_encmode.Name = "label_encmode";
            this.label_encmode.Size = new System.Drawing.Size(47, 12);
            this.label_encmode.TabIndex = 19;
            this.label_encmode.Text = "EncMode";
            // 
            // comboBoxEx_sample
            // 
            this.comboBoxEx_sample.DisplayMember = "Text";
            this.comboBoxEx_sample.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_sample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_sample.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_sample.FormattingEnabled = true;
            this.comboBoxEx_sample.ItemHeight = 15;
            this.comboBoxEx_sample.Location = new System.Drawing.Point(271, 62);
            this.comboBoxEx_sample.Name = "comboBoxEx_sample";
            this.comboBoxEx_sample.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_sample.TabIndex = 56;
            this.comboBoxEx_sample.SelectedIndexChanged += new System.EventHandler(this.selct_sample);
            // 
            // label_sample
            // 
            this.label_sample.AutoSize = true;
            this.label_sample.Location = new System.Drawing.Point(207, 66);
            this.label_sample.Name = "label_sample";
            this.label_sample.Size = new System.Drawing.Size(41, 12);
            this.label_sample.TabIndex = 19;
            this.label_sample.Text = "Sample";
            // 
            // label_audioRate
            // 
            this.label_audioRate.AutoSize = true;
            this.label_audioRate.Location = new System.Drawing.Point(14, 67);
            this.label_audioRate.Name = "label_audioRate";
            this.label_audioRate.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate.TabIndex = 19;
            this.label_audioRate.Text = "BitRate";
            // 
            // groupBox_video
            // 
            this.groupBox_video.Controls.Add(this.checkBox_pcr);
            this.groupBox_video.Controls.Add(this.checkBox_vbr);
            this.groupBox_video.Controls.Add(this.checkBox_encEnabled);
            this.groupBox_video.Controls.Add(this.comboBoxEx_mode);
            this.groupBox_video.Controls.Add(this.comboBoxEx_pal);
            this.groupBox_video.Controls.Add(this.comboBoxEx_Vinput);
            this.groupBox_video.Controls.Add(this.label_videopixel);
            this.groupBox_video.Controls.Add(this.comboBoxEx_videopixel);
            this.groupBox_video.Controls.Add(this.label_pal);
            this.groupBox_video.Controls.Add(this.label_mode);
            this.groupBox_video.Controls.Add(this.numericUpDown_HUE);
            this.groupBox_video.Controls.Add(this.label_HUE);
            this.groupBox_video.Controls.Add(this.label_Vinput);
            this.groupBox_video.Controls.Add(this.label_CONTRAST);
            this.groupBox_video.Controls.Add(this.label_CHROMA);
            this.groupBox_video.Controls.Add(this.label_LUM);
            this.groupBox_video.Controls.Add(this.label_bitrate);
            this.groupBox_video.Controls.Add(this.numericUpDown_CONTRAST);
            this.groupBox_video.Controls.Add(this.numericUpDown_CHROMA);
            this.groupBox_video.Controls.Add(this.numericUpDown_LUM);
            this.groupBox_video.Controls.Add(this.numericUpDown_bitrate);
            this.groupBox_video.Location = new System.Drawing.Point(3, 3);
            this.groupBox_video.Name = "groupBox_video";
            this.groupBox_video.Size = new System.Drawing.Size(591, 172);
            this.groupBox_video.TabIndex = 57;
            this.groupBox_video.TabStop = false;
            this.groupBox_video.Text = "video";
            // 
            // checkBox_pcr
            // 
            this.checkBox_pcr.AutoSize = true;
            this.checkBox_pcr.Location = new System.Drawing.Point(11, 27);
            this.checkBox_pcr.Name = "checkBox_pcr";
            this.checkBox_pcr.Size = new System.Drawing.Size(72, 16);
            this.checkBox_pcr.TabIndex = 8;
            this.checkBox_pcr.Text = "PCR=VPID";
            this.checkBox_pcr.UseVisualStyleBackColor = true;
            // 
            // checkBox_vbr
            // 
            this.checkBox_vbr.AutoSize = true;
            this.checkBox_vbr.Location = new System.Drawing.Point(280, 26);
            this.checkBox_vbr.Name = "checkBox_vbr";
            this.checkBox_vbr.Size = new System.Drawing.Size(42, 16);
            this.checkBox_vbr.TabIndex = 8;
            this.checkBox_vbr.Text = "VBR";
            this.checkBox_vbr.UseVisualStyleBackColor = true;
            // 
            // checkBox_encEnabled
            // 
            this.checkBox_encEnabled.AutoSize = true;
            this.checkBox_encEnabled.Location = new System.Drawing.Point(143, 26);
            this.checkBox_encEnabled.Name = "checkBox_encEnabled";
            this.checkBox_encEnabled.Size = new System.Drawing.Size(90, 16);
            this.checkBox_encEnabled.TabIndex = 8;
            this.checkBox_encEnabled.Text = "VencEnabled";
            this.checkBox_encEnabled.UseVisualStyleBackColor = true;
            // 
            // comboBoxEx_mode
            // 
            this.comboBoxEx_mode.DisplayMember = "Text";
            this.comboBoxEx_mode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_mode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_mode.FormattingEnabled = true;
            this.comboBoxEx_mode.ItemHeight = 15;
            this.comboBoxEx_mode.Location = new System.Drawing.Point(477, 64);
            this.comboBoxEx_mode.Name = "comboBoxEx_mode";
            this.comboBoxEx_mode.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_mode.TabIndex = 56;
            // 
            // comboBoxEx_pal
            // 
            this.comboBoxEx_pal.DisplayMember = "Text";
            this.comboBoxEx_pal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_pal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_pal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_pal.FormattingEnabled = true;
            this.comboBoxEx_pal.ItemHeight = 15;
            this.comboBoxEx_pal.Location = new System.Drawing.Point(271, 64);
            this.comboBoxEx_pal.Name = "comboBoxEx_pal";
            this.comboBoxEx_pal.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_pal.TabIndex = 56;
            // 
            // comboBoxEx_Vinput
            // 
            this.comboBoxEx_Vinput.DisplayMember = "Text";
            this.comboBoxEx_Vinput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Vinput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Vinput.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_Vinput.FormattingEnabled = true;
            this.comboBoxEx_Vinput.ItemHeight = 15;
            this.comboBoxEx_Vinput.Location = new System.Drawing.Point(71, 64);
            this.comboBoxEx_Vinput.Name = "comboBoxEx_Vinput";
            this.comboBoxEx_Vinput.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_Vinput.TabIndex = 56;
            // 
            // label_videopixel
            // 
            this.label_videopixel.AutoSize = true;
            this.label_videopixel.Location = new System.Drawing.Point(9, 106);
            this.label_videopixel.Name = "label_videopixel";
            this.label_videopixel.Size = new System.Drawing.Size(35, 12);
            this.label_videopixel.TabIndex = 19;
            this.label_videopixel.Text = "Pixel";
            // 
            // comboBoxEx_videopixel
            // 
            this.comboBoxEx_videopixel.DisplayMember = "Text";
            this.comboBoxEx_videopixel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_videopixel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_videopixel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_videopixel.FormattingEnabled = true;
            this.comboBoxEx_videopixel.ItemHeight = 15;
            this.comboBoxEx_videopixel.Location = new System.Drawing.Point(71, 105);
            this.comboBoxEx_videopixel.Name = "comboBoxEx_videopixel";
            this.comboBoxEx_videopixel.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_videopixel.TabIndex = 56;
            // 
            // label_pal
            // 
            this.label_pal.AutoSize = true;
            this.label_pal.Location = new System.Drawing.Point(209, 68);
            this.label_pal.Name = "label_pal";
            this.label_pal.Size = new System.Drawing.Size(23, 12);
            this.label_pal.TabIndex = 19;
            this.label_pal.Text = "PAL";
            // 
            // label_mode
            // 
            this.label_mode.AutoSize = true;
            this.label_mode.Location = new System.Drawing.Point(410, 68);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(29, 12);
            this.label_mode.TabIndex = 19;
            this.label_mode.Text = "Mode";
            // 
            // numericUpDown_HUE
            // 
            this.numericUpDown_HUE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_HUE.Location = new System.Drawing.Point(271, 144);
            this.numericUpDown_HUE.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HUE.Name = "numericUpDown_HUE";
            this.numericUpDown_HUE.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_HUE.TabIndex = 23;
            // 
            // label_HUE
            // 
            this.label_HUE.AutoSize = true;
            this.label_HUE.Location = new System.Drawing.Point(210, 149);
            this.label_HUE.Name = "label_HUE";
            this.label_HUE.Size = new System.Drawing.Size(23, 12);
            this.label_HUE.TabIndex = 19;
            this.label_HUE.Text = "HUE";
            // 
            // label_Vinput
            // 
            this.label_Vinput.AutoSize = true;
            this.label_Vinput.Location = new System.Drawing.Point(9, 68);
            this.label_Vinput.Name = "label_Vinput";
            this.label_Vinput.Size = new System.Drawing.Size(35, 12);
            this.label_Vinput.TabIndex = 19;
            this.label_Vinput.Text = "Input";
            // 
            // label_CONTRAST
            // 
            this.label_CONTRAST.AutoSize = true;
            this.label_CONTRAST.Location = new System.Drawing.Point(6, 147);
            this.label_CONTRAST.Name = "label_CONTRAST";
            this.label_CONTRAST.Size = new System.Drawing.Size(53, 12);
            this.label_CONTRAST.TabIndex = 19;
            this.label_CONTRAST.Text = "CONTRAST";
            // 
            // label_CHROMA
            // 
            this.label_CHROMA.AutoSize = true;
            this.label_CHROMA.Location = new System.Drawing.Point(410, 108);
            this.label_CHROMA.Name = "label_CHROMA";
            this.label_CHROMA.Size = new System.Drawing.Size(41, 12);
            this.label_CHROMA.TabIndex = 19;
            this.label_CHROMA.Text = "CHROMA";
            // 
            // label_LUM
            // 
            this.label_LUM.AutoSize = true;
            this.label_LUM.Location = new System.Drawing.Point(210, 107);
            this.label_LUM.Name = "label_LUM";
            this.label_LUM.Size = new System.Drawing.Size(23, 12);
            this.label_LUM.TabIndex = 19;
            this.label_LUM.Text = "LUM";
            // 
            // label_bitrate
            // 
            this.label_bitrate.AutoSize = true;
            this.label_bitrate.Location = new System.Drawing.Point(381, 30);
            this.label_bitrate.Name = "label_bitrate";
            this.label_bitrate.Size = new System.Drawing.Size(83, 12);
            this.label_bitrate.TabIndex = 19;
            this.label_bitrate.Text = "Bitrate(Kbps)";
            // 
            // numericUpDown_CONTRAST
            // 
            this.numericUpDown_CONTRAST.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CONTRAST.Location = new System.Drawing.Point(71, 144);
            this.numericUpDown_CONTRAST.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CONTRAST.Name = "numericUpDown_CONTRAST";
            this.numericUpDown_CONTRAST.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CONTRAST.TabIndex = 23;
            this.numericUpDown_CONTRAST.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // numericUpDown_CHROMA
            // 
            this.numericUpDown_CHROMA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CHROMA.Location = new System.Drawing.Point(477, 104);
            this.numericUpDown_CHROMA.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CHROMA.Name = "numericUpDown_CHROMA";
            this.numericUpDown_CHROMA.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CHROMA.TabIndex = 23;
            this.numericUpDown_CHROMA.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // numericUpDown_LUM
            // 
            this.numericUpDown_LUM.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LUM.Location = new System.Drawing.Point(271, 104);
            this.numericUpDown_LUM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LUM.Name = "numericUpDown_LUM";
            this.numericUpDown_LUM.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_LUM.TabIndex = 23;
            this.numericUpDown_LUM.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // numericUpDown_bitrate
            // 
            this.numericUpDown_bitrate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_bitrate.Location = new System.Drawing.Point(477, 27);
            this.numericUpDown_bitrate.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDown_bitrate.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_bitrate.Name = "numericUpDown_bitrate";
            this.numericUpDown_bitrate.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_bitrate.TabIndex = 23;
            this.numericUpDown_bitrate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label_gopstruct
            // 
            this.label_gopstruct.AutoSize = true;
            this.label_gopstruct.Location = new System.Drawing.Point(6, 25);
            this.label_gopstruct.Name = "label_gopstruct";
            this.label_gopstruct.Size = new System.Drawing.Size(65, 12);
            this.label_gopstruct.TabIndex = 19;
            this.label_gopstruct.Text = "GOP Struct";
            // 
            // comboBoxEx_gop
            // 
            this.comboBoxEx_gop.DisplayMember = "Text";
            this.comboBoxEx_gop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_gop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_gop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_gop.FormattingEnabled = true;
            this.comboBoxEx_gop.ItemHeight = 15;
            this.comboBoxEx_gop.Location = new System.Drawing.Point(81, 20);
            this.comboBoxEx_gop.Name = "comboBoxEx_gop";
            this.comboBoxEx_gop.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_gop.TabIndex = 56;
            // 
            // groupBox_gop
            // 
            this.groupBox_gop.Controls.Add(this.label_V3);
            this.groupBox_gop.Controls.Add(this.comboBoxEx_gop);
            this.groupBox_gop.Controls.Add(this.label_gopstruct);
            this.groupBox_gop.Controls.Add(this.numericUpDown_gopsize);
            this.groupBox_gop.Controls.Add(this.label_version);
            this.groupBox_gop.Controls.Add(this.label_gopsize);
            this.groupBox_gop.Location = new System.Drawing.Point(0, 307);
            this.groupBox_gop.Name = "groupBox_gop";
            this.groupBox_gop.Size = new System.Drawing.Size(594, 55);
            this.groupBox_gop.TabIndex = 58;
            this.groupBox_gop.TabStop = false;
            this.groupBox_gop.Text = "gop";
            // 
            // label_V3
            // 
            this.label_V3.AutoSize = true;
            this.label_V3.Location = new System.Drawing.Point(510, 25);
            this.label_V3.Name = "label_V3";
            this.label_V3.Size = new System.Drawing.Size(29, 12);
            this.label_V3.TabIndex = 57;
            this.label_V3.Text = "V3.0";
            // 
            // numericUpDown_gopsize
            // 
            this.numericUpDown_gopsize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_gopsize.Location = new System.Drawing.Point(274, 20);
            this.numericUpDown_gopsize.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_gopsize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_gopsize.Name = "numericUpDown_gopsize";
            this.numericUpDown_gopsize.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_gopsize.TabIndex = 23;
            this.numericUpDown_gopsize.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(451, 25);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(53, 12);
            this.label_version.TabIndex = 19;
            this.label_version.Text = "Version:";
            // 
            // label_gopsize
            // 
            this.label_gopsize.AutoSize = true;
            this.label_gopsize.Location = new System.Drawing.Point(210, 25);
            this.label_gopsize.Name = "label_gopsize";
            this.label_gopsize.Size = new System.Drawing.Size(53, 12);
            this.label_gopsize.TabIndex = 19;
            this.label_gopsize.Text = "gop size";
            // 
            // M28_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_gop);
            this.Controls.Add(this.groupBox_audio);
            this.Controls.Add(this.groupBox_video);
            this.Name = "M28_UserControl";
            this.Size = new System.Drawing.Size(601, 371);
            this.groupBox_audio.ResumeLayout(false);
            this.groupBox_audio.PerformLayout();
            
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume)).EndInit();
            this.groupBox_video.ResumeLayout(false);
            this.groupBox_video.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate)).EndInit();
            this.groupBox_gop.ResumeLayout(false);
            this.groupBox_gop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_audio;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ainput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_encmode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate;
        private System.Windows.Forms.Label label_ainput;
        private System.Windows.Forms.Label label_encmode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_sample;
        private System.Windows.Forms.Label label_sample;
        private System.Windows.Forms.Label label_audioRate;
        private System.Windows.Forms.GroupBox groupBox_video;
        private System.Windows.Forms.CheckBox checkBox_encEnabled;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Vinput;
        private System.Windows.Forms.Label label_videopixel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel;
        private System.Windows.Forms.Label label_mode;
        private System.Windows.Forms.Label label_Vinput;
        private System.Windows.Forms.Label label_HUE;
        private System.Windows.Forms.Label label_CONTRAST;
        private System.Windows.Forms.Label label_CHROMA;
        private System.Windows.Forms.Label label_LUM;
        private System.Windows.Forms.Label label_bitrate;
        private System.Windows.Forms.NumericUpDown numericUpDown_HUE;
        private System.Windows.Forms.NumericUpDown numericUpDown_CONTRAST;
        private System.Windows.Forms.NumericUpDown numericUpDown_CHROMA;
        private System.Windows.Forms.NumericUpDown numericUpDown_LUM;
        private System.Windows.Forms.NumericUpDown numericUpDown_bitrate;
        private System.Windows.Forms.Label label_gopstruct;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_gop;
        private System.Windows.Forms.GroupBox groupBox_gop;
        private System.Windows.Forms.NumericUpDown numericUpDown_gopsize;
        private System.Windows.Forms.Label label_gopsize;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_pal;
        private System.Windows.Forms.Label label_pal;
        private System.Windows.Forms.CheckBox checkBox_pcr;
        private System.Windows.Forms.CheckBox checkBox_vbr;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_track;
        private System.Windows.Forms.Label label_track;
        private System.Windows.Forms.NumericUpDown numericUpDown_volume;
        private System.Windows.Forms.Label label_volume;
        private System.Windows.Forms.Label label_V3;
        private System.Windows.Forms.Label label_version;
    }
}
