namespace wfCmHdEnc46
{
    partial class H46_UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string myInifile = null;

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
            this.checkBox_encEnabled1 = new System.Windows.Forms.CheckBox();
            this.label_bitrate1 = new System.Windows.Forms.Label();
            this.numericUpDown_bitrate1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_enc1 = new System.Windows.Forms.GroupBox();
            this.groupBox_video1 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_ratemode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_EncLevel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_EncLevel1 = new System.Windows.Forms.Label();
            this.comboBoxEx_input1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_videopixel1 = new System.Windows.Forms.Label();
            this.comboBoxEx_gop1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_videopixel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_ratemode1 = new System.Windows.Forms.Label();
            this.label_input1 = new System.Windows.Forms.Label();
            this.label_gop1 = new System.Windows.Forms.Label();
            this.lable_sysbitrate1 = new System.Windows.Forms.Label();
            this.label_HUE = new System.Windows.Forms.Label();
            this.label_CONTRAST = new System.Windows.Forms.Label();
            this.label_CHROMA = new System.Windows.Forms.Label();
            this.label_LUM = new System.Windows.Forms.Label();
            this.numericUpDown_sysbitrate1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HUE = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CONTRAST = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CHROMA = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LUM = new System.Windows.Forms.NumericUpDown();
            this.groupBox_audio1 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_ainput1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_encmode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_audioRate1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_ainput1 = new System.Windows.Forms.Label();
            this.label_encmode1 = new System.Windows.Forms.Label();
            this.comboBoxEx_sample1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_sample1 = new System.Windows.Forms.Label();
            this.label_audioRate1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_enc1.SuspendLayout();
            this.groupBox_video1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM)).BeginInit();
            this.groupBox_audio1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_encEnabled1
            // 
            this.checkBox_encEnabled1.AutoSize = true;
            this.checkBox_encEnabled1.Location = new System.Drawing.Point(10, 21);
            this.checkBox_encEnabled1.Name = "checkBox_encEnabled1";
            this.checkBox_encEnabled1.Size = new System.Drawing.Size(66, 16);
            this.checkBox_encEnabled1.TabIndex = 8;
            this.checkBox_encEnabled1.Text = "Enabled";
            this.checkBox_encEnabled1.UseVisualStyleBackColor = true;
            // 
            // label_bitrate1
            // 
            this.label_bitrate1.AutoSize = true;
            this.label_bitrate1.Location = new System.Drawing.Point(504, 60);
            this.label_bitrate1.Name = "label_bitrate1";
            this.label_bitrate1.Size = new System.Drawing.Size(83, 12);
            this.label_bitrate1.TabIndex = 19;
            this.label_bitrate1.Text = "Bitrate(Kbps)";
            // 
            // numericUpDown_bitrate1
            // 
            this.numericUpDown_bitrate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_bitrate1.Location = new System.Drawing.Point(600, 57);
            this.numericUpDown_bitrate1.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            0});
            this.numericUpDown_bitrate1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_bitrate1.Name = "numericUpDown_bitrate1";
            this.numericUpDown_bitrate1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_bitrate1.TabIndex = 23;
            this.numericUpDown_bitrate1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox_enc1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(743, 236);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter Setting";
            // 
            // groupBox_enc1
            // 
            this.groupBox_enc1.Controls.Add(this.groupBox_video1);
            this.groupBox_enc1.Controls.Add(this.groupBox_audio1);
            this.groupBox_enc1.Location = new System.Drawing.Point(6, 20);
            this.groupBox_enc1.Name = "groupBox_enc1";
            this.groupBox_enc1.Size = new System.Drawing.Size(731, 209);
            this.groupBox_enc1.TabIndex = 0;
            this.groupBox_enc1.TabStop = false;
            this.groupBox_enc1.Text = "Encoder1";
            // 
            // groupBox_video1
            // 
            this.groupBox_video1.Controls.Add(this.checkBox_encEnabled1);
            this.groupBox_video1.Controls.Add(this.comboBoxEx_ratemode1);
            this.groupBox_video1.Controls.Add(this.comboBoxEx_EncLevel1);
            this.groupBox_video1.Controls.Add(this.label_EncLevel1);
            this.groupBox_video1.Controls.Add(this.comboBoxEx_input1);
            this.groupBox_video1.Controls.Add(this.label_videopixel1);
            this.groupBox_video1.Controls.Add(this.comboBoxEx_gop1);
            this.groupBox_video1.Controls.Add(this.comboBoxEx_videopixel1);
            this.groupBox_video1.Controls.Add(this.label_ratemode1);
            this.groupBox_video1.Controls.Add(this.label_input1);
            this.groupBox_video1.Controls.Add(this.label_gop1);
            this.groupBox_video1.Controls.Add(this.lable_sysbitrate1);
            this.groupBox_video1.Controls.Add(this.label_HUE);
            this.groupBox_video1.Controls.Add(this.label_CONTRAST);
            this.groupBox_video1.Controls.Add(this.label_CHROMA);
            this.groupBox_video1.Controls.Add(this.label_LUM);
            this.groupBox_video1.Controls.Add(this.label_bitrate1);
            this.groupBox_video1.Controls.Add(this.numericUpDown_sysbitrate1);
            this.groupBox_video1.Controls.Add(this.numericUpDown_HUE);
            this.groupBox_video1.Controls.Add(this.numericUpDown_CONTRAST);
            this.groupBox_video1.Controls.Add(this.numericUpDown_CHROMA);
            this.groupBox_video1.Controls.Add(this.numericUpDown_LUM);
            this.groupBox_video1.Controls.Add(this.numericUpDown_bitrate1);
            this.groupBox_video1.Location = new System.Drawing.Point(8, 15);
            this.groupBox_video1.Name = "groupBox_video1";
            this.groupBox_video1.Size = new System.Drawing.Size(717, 126);
            this.groupBox_video1.TabIndex = 57;
            this.groupBox_video1.TabStop = false;
            this.groupBox_video1.Text = "video";
            // 
            // comboBoxEx_ratemode1
            // 
            this.comboBoxEx_ratemode1.DisplayMember = "Text";
            this.comboBoxEx_ratemode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_ratemode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_ratemode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_ratemode1.FormattingEnabled = true;
            this.comboBoxEx_ratemode1.ItemHeight = 15;
            this.comboBoxEx_ratemode1.Location = new System.Drawing.Point(397, 17);
            this.comboBoxEx_ratemode1.Name = "comboBoxEx_ratemode1";
            this.comboBoxEx_ratemode1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_ratemode1.TabIndex = 56;
            // 
            // comboBoxEx_EncLevel1
            // 
            this.comboBoxEx_EncLevel1.DisplayMember = "Text";
            this.comboBoxEx_EncLevel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_EncLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_EncLevel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_EncLevel1.FormattingEnabled = true;
            this.comboBoxEx_EncLevel1.ItemHeight = 15;
            this.comboBoxEx_EncLevel1.Location = new System.Drawing.Point(222, 21);
            this.comboBoxEx_EncLevel1.Name = "comboBoxEx_EncLevel1";
            this.comboBoxEx_EncLevel1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_EncLevel1.TabIndex = 56;
            // 
            // label_EncLevel1
            // 
            this.label_EncLevel1.AutoSize = true;
            this.label_EncLevel1.Location = new System.Drawing.Point(147, 27);
            this.label_EncLevel1.Name = "label_EncLevel1";
            this.label_EncLevel1.Size = new System.Drawing.Size(35, 12);
            this.label_EncLevel1.TabIndex = 19;
            this.label_EncLevel1.Text = "Level";
            // 
            // comboBoxEx_input1
            // 
            this.comboBoxEx_input1.DisplayMember = "Text";
            this.comboBoxEx_input1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_input1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_input1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_input1.FormattingEnabled = true;
            this.comboBoxEx_input1.ItemHeight = 15;
            this.comboBoxEx_input1.Location = new System.Drawing.Point(46, 57);
            this.comboBoxEx_input1.Name = "comboBoxEx_input1";
            this.comboBoxEx_input1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_input1.TabIndex = 56;
            // 
            // label_videopixel1
            // 
            this.label_videopixel1.AutoSize = true;
            this.label_videopixel1.Location = new System.Drawing.Point(333, 61);
            this.label_videopixel1.Name = "label_videopixel1";
            this.label_videopixel1.Size = new System.Drawing.Size(35, 12);
            this.label_videopixel1.TabIndex = 19;
            this.label_videopixel1.Text = "Pixel";
            // 
            // comboBoxEx_gop1
            // 
            this.comboBoxEx_gop1.DisplayMember = "Text";
            this.comboBoxEx_gop1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_gop1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_gop1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_gop1.FormattingEnabled = true;
            this.comboBoxEx_gop1.ItemHeight = 15;
            this.comboBoxEx_gop1.Location = new System.Drawing.Point(222, 57);
            this.comboBoxEx_gop1.Name = "comboBoxEx_gop1";
            this.comboBoxEx_gop1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_gop1.TabIndex = 56;
            // 
            // comboBoxEx_videopixel1
            // 
            this.comboBoxEx_videopixel1.DisplayMember = "Text";
            this.comboBoxEx_videopixel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_videopixel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_videopixel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_videopixel1.FormattingEnabled = true;
            this.comboBoxEx_videopixel1.ItemHeight = 15;
            this.comboBoxEx_videopixel1.Location = new System.Drawing.Point(395, 57);
            this.comboBoxEx_videopixel1.Name = "comboBoxEx_videopixel1";
            this.comboBoxEx_videopixel1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_videopixel1.TabIndex = 56;
            // 
            // label_ratemode1
            // 
            this.label_ratemode1.AutoSize = true;
            this.label_ratemode1.Location = new System.Drawing.Point(332, 23);
            this.label_ratemode1.Name = "label_ratemode1";
            this.label_ratemode1.Size = new System.Drawing.Size(59, 12);
            this.label_ratemode1.TabIndex = 19;
            this.label_ratemode1.Text = "Rate Mode";
            // 
            // label_input1
            // 
            this.label_input1.AutoSize = true;
            this.label_input1.Location = new System.Drawing.Point(7, 60);
            this.label_input1.Name = "label_input1";
            this.label_input1.Size = new System.Drawing.Size(35, 12);
            this.label_input1.TabIndex = 19;
            this.label_input1.Text = "Input";
            // 
            // label_gop1
            // 
            this.label_gop1.AutoSize = true;
            this.label_gop1.Location = new System.Drawing.Point(154, 63);
            this.label_gop1.Name = "label_gop1";
            this.label_gop1.Size = new System.Drawing.Size(65, 12);
            this.label_gop1.TabIndex = 19;
            this.label_gop1.Text = "GOP Struct";
            // 
            // lable_sysbitrate1
            // 
            this.lable_sysbitrate1.AutoSize = true;
            this.lable_sysbitrate1.Location = new System.Drawing.Point(502, 22);
            this.lable_sysbitrate1.Name = "lable_sysbitrate1";
            this.lable_sysbitrate1.Size = new System.Drawing.Size(95, 12);
            this.lable_sysbitrate1.TabIndex = 19;
            this.lable_sysbitrate1.Text = "SyBitrate(Kbps)";
            // 
            // label_HUE
            // 
            this.label_HUE.AutoSize = true;
            this.label_HUE.Location = new System.Drawing.Point(534, 102);
            this.label_HUE.Name = "label_HUE";
            this.label_HUE.Size = new System.Drawing.Size(23, 12);
            this.label_HUE.TabIndex = 19;
            this.label_HUE.Text = "HUE";
            // 
            // label_CONTRAST
            // 
            this.label_CONTRAST.AutoSize = true;
            this.label_CONTRAST.Location = new System.Drawing.Point(330, 102);
            this.label_CONTRAST.Name = "label_CONTRAST";
            this.label_CONTRAST.Size = new System.Drawing.Size(53, 12);
            this.label_CONTRAST.TabIndex = 19;
            this.label_CONTRAST.Text = "CONTRAST";
            // 
            // label_CHROMA
            // 
            this.label_CHROMA.AutoSize = true;
            this.label_CHROMA.Location = new System.Drawing.Point(155, 103);
            this.label_CHROMA.Name = "label_CHROMA";
            this.label_CHROMA.Size = new System.Drawing.Size(41, 12);
            this.label_CHROMA.TabIndex = 19;
            this.label_CHROMA.Text = "CHROMA";
            // 
            // label_LUM
            // 
            this.label_LUM.AutoSize = true;
            this.label_LUM.Location = new System.Drawing.Point(4, 102);
            this.label_LUM.Name = "label_LUM";
            this.label_LUM.Size = new System.Drawing.Size(23, 12);
            this.label_LUM.TabIndex = 19;
            this.label_LUM.Text = "LUM";
            // 
            // numericUpDown_sysbitrate1
            // 
            this.numericUpDown_sysbitrate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_sysbitrate1.Location = new System.Drawing.Point(600, 17);
            this.numericUpDown_sysbitrate1.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown_sysbitrate1.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_sysbitrate1.Name = "numericUpDown_sysbitrate1";
            this.numericUpDown_sysbitrate1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_sysbitrate1.TabIndex = 23;
            this.numericUpDown_sysbitrate1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // numericUpDown_HUE
            // 
            this.numericUpDown_HUE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_HUE.Location = new System.Drawing.Point(600, 99);
            this.numericUpDown_HUE.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_HUE.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDown_HUE.Name = "numericUpDown_HUE";
            this.numericUpDown_HUE.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_HUE.TabIndex = 23;
            // 
            // numericUpDown_CONTRAST
            // 
            this.numericUpDown_CONTRAST.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CONTRAST.Location = new System.Drawing.Point(395, 99);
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
            this.numericUpDown_CHROMA.Location = new System.Drawing.Point(222, 99);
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
            this.numericUpDown_LUM.Location = new System.Drawing.Point(45, 99);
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
            // groupBox_audio1
            // 
            this.groupBox_audio1.Controls.Add(this.comboBoxEx_ainput1);
            this.groupBox_audio1.Controls.Add(this.comboBoxEx_encmode1);
            this.groupBox_audio1.Controls.Add(this.comboBoxEx_audioRate1);
            this.groupBox_audio1.Controls.Add(this.label_ainput1);
            this.groupBox_audio1.Controls.Add(this.label_encmode1);
            this.groupBox_audio1.Controls.Add(this.comboBoxEx_sample1);
            this.groupBox_audio1.Controls.Add(this.label_sample1);
            this.groupBox_audio1.Controls.Add(this.label_audioRate1);
            this.groupBox_audio1.Location = new System.Drawing.Point(6, 147);
            this.groupBox_audio1.Name = "groupBox_audio1";
            this.groupBox_audio1.Size = new System.Drawing.Size(719, 55);
            this.groupBox_audio1.TabIndex = 58;
            this.groupBox_audio1.TabStop = false;
            this.groupBox_audio1.Text = "audio";
            // 
            // comboBoxEx_ainput1
            // 
            this.comboBoxEx_ainput1.DisplayMember = "Text";
            this.comboBoxEx_ainput1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_ainput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_ainput1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_ainput1.FormattingEnabled = true;
            this.comboBoxEx_ainput1.ItemHeight = 15;
            this.comboBoxEx_ainput1.Location = new System.Drawing.Point(62, 20);
            this.comboBoxEx_ainput1.Name = "comboBoxEx_ainput1";
            this.comboBoxEx_ainput1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_ainput1.TabIndex = 56;
            // 
            // comboBoxEx_encmode1
            // 
            this.comboBoxEx_encmode1.DisplayMember = "Text";
            this.comboBoxEx_encmode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_encmode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_encmode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_encmode1.FormattingEnabled = true;
            this.comboBoxEx_encmode1.ItemHeight = 15;
            this.comboBoxEx_encmode1.Location = new System.Drawing.Point(247, 20);
            this.comboBoxEx_encmode1.Name = "comboBoxEx_encmode1";
            this.comboBoxEx_encmode1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_encmode1.TabIndex = 56;
            // 
            // comboBoxEx_audioRate1
            // 
            this.comboBoxEx_audioRate1.DisplayMember = "Text";
            this.comboBoxEx_audioRate1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate1.FormattingEnabled = true;
            this.comboBoxEx_audioRate1.ItemHeight = 15;
            this.comboBoxEx_audioRate1.Location = new System.Drawing.Point(417, 20);
            this.comboBoxEx_audioRate1.Name = "comboBoxEx_audioRate1";
            this.comboBoxEx_audioRate1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate1.TabIndex = 56;
            // 
            // label_ainput1
            // 
            this.label_ainput1.AutoSize = true;
            this.label_ainput1.Location = new System.Drawing.Point(6, 25);
            this.label_ainput1.Name = "label_ainput1";
            this.label_ainput1.Size = new System.Drawing.Size(35, 12);
            this.label_ainput1.TabIndex = 19;
            this.label_ainput1.Text = "Input";
            // 
            // label_encmode1
            // 
            this.label_encmode1.AutoSize = true;
            this.label_encmode1.Location = new System.Drawing.Point(182, 24);
            this.label_encmode1.Name = "label_encmode1";
            this.label_encmode1.Size = new System.Drawing.Size(47, 12);
            this.label_encmode1.TabIndex = 19;
            this.label_encmode1.Text = "EncMode";
            // 
            // comboBoxEx_sample1
            // 
            this.comboBoxEx_sample1.DisplayMember = "Text";
            this.comboBoxEx_sample1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_sample1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_sample1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_sample1.FormattingEnabled = true;
            this.comboBoxEx_sample1.ItemHeight = 15;
            this.comboBoxEx_sample1.Location = new System.Drawing.Point(602, 20);
            this.comboBoxEx_sample1.Name = "comboBoxEx_sample1";
            this.comboBoxEx_sample1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_sample1.TabIndex = 56;
            this.comboBoxEx_sample1.SelectedIndexChanged += new System.EventHandler(this.slect_sample);
            // 
            // label_sample1
            // 
            this.label_sample1.AutoSize = true;
            this.label_sample1.Location = new System.Drawing.Point(538, 24);
            this.label_sample1.Name = "label_sample1";
            this.label_sample1.Size = new System.Drawing.Size(41, 12);
            this.label_sample1.TabIndex = 19;
            this.label_sample1.Text = "Sample";
            // 
            // label_audioRate1
            // 
            this.label_audioRate1.AutoSize = true;
            this.label_audioRate1.Location = new System.Drawing.Point(364, 25);
            this.label_audioRate1.Name = "label_audioRate1";
            this.label_audioRate1.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate1.TabIndex = 19;
            this.label_audioRate1.Text = "BitRate";
            // 
            // H46_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "H46_UserControl";
            this.Size = new System.Drawing.Size(749, 246);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_enc1.ResumeLayout(false);
            this.groupBox_video1.ResumeLayout(false);
            this.groupBox_video1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM)).EndInit();
            this.groupBox_audio1.ResumeLayout(false);
            this.groupBox_audio1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.CheckBox checkBox_encEnabled1;
        private System.Windows.Forms.Label label_bitrate1;
        private System.Windows.Forms.NumericUpDown numericUpDown_bitrate1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_enc1;
        private System.Windows.Forms.Label label_input1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel1;
        private System.Windows.Forms.Label label_videopixel1;
        private System.Windows.Forms.Label label_gop1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_input1;
        private System.Windows.Forms.GroupBox groupBox_video1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_sample1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_encmode1;
        private System.Windows.Forms.Label label_audioRate1;
        private System.Windows.Forms.Label label_sample1;
        private System.Windows.Forms.Label label_encmode1;
        private System.Windows.Forms.GroupBox groupBox_audio1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_gop1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ratemode1;
        private System.Windows.Forms.Label label_ratemode1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ainput1;
        private System.Windows.Forms.Label label_ainput1;
        private System.Windows.Forms.Label lable_sysbitrate1;
        private System.Windows.Forms.NumericUpDown numericUpDown_sysbitrate1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_EncLevel1;
        private System.Windows.Forms.Label label_EncLevel1;
        private System.Windows.Forms.Label label_LUM;
        private System.Windows.Forms.NumericUpDown numericUpDown_LUM;
        private System.Windows.Forms.Label label_HUE;
        private System.Windows.Forms.Label label_CONTRAST;
        private System.Windows.Forms.Label label_CHROMA;
        private System.Windows.Forms.NumericUpDown numericUpDown_HUE;
        private System.Windows.Forms.NumericUpDown numericUpDown_CONTRAST;
        private System.Windows.Forms.NumericUpDown numericUpDown_CHROMA;
    }
}
