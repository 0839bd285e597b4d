namespace wfAudioEnc8ch
{
    partial class DSPAudio_UserControl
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
            this.groupBox_global = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_enccode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_sample1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx1_SoundMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_sample11 = new System.Windows.Forms.Label();
            this.label1_SoundMode = new System.Windows.Forms.Label();
            this.checkBox_audioEnabled1 = new System.Windows.Forms.CheckBox();
            this.label_encdode1 = new System.Windows.Forms.Label();
            this.groupBox_audio1 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_audioRate1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_audioRate1 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume_Adjust1 = new System.Windows.Forms.NumericUpDown();
            this.label_Volume_Adjust1 = new System.Windows.Forms.Label();
            this.groupBox_audio2 = new System.Windows.Forms.GroupBox();
            this.label_audioRate2 = new System.Windows.Forms.Label();
            this.comboBoxEx_audioRate2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDown_Volume_Adjust2 = new System.Windows.Forms.NumericUpDown();
            this.label_Volume_Adjust2 = new System.Windows.Forms.Label();
            this.groupBox_audio3 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_audioRate3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_audioRate3 = new System.Windows.Forms.Label();
            this.label_Volume_Adjust3 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume_Adjust3 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_audio4 = new System.Windows.Forms.GroupBox();
            this.label_Volume_Adjust4 = new System.Windows.Forms.Label();
            this.label_audioRate4 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume_Adjust4 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEx_audioRate4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_audio8 = new System.Windows.Forms.GroupBox();
            this.label_Volume_Adjust8 = new System.Windows.Forms.Label();
            this.label_audioRate8 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume_Adjust8 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEx_audioRate8 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupBox_audio7 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_audioRate7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_audioRate7 = new System.Windows.Forms.Label();
            this.label_Volume_Adjust7 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume_Adjust7 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_audio5 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_audioRate5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_audioRate5 = new System.Windows.Forms.Label();
            this.numericUpDown_Volume_Adjust5 = new System.Windows.Forms.NumericUpDown();
            this.label_Volume_Adjust5 = new System.Windows.Forms.Label();
            this.groupBox_audio6 = new System.Windows.Forms.GroupBox();
            this.label_audioRate6 = new System.Windows.Forms.Label();
            this.comboBoxEx_audioRate6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDown_Volume_Adjust6 = new System.Windows.Forms.NumericUpDown();
            this.label_Volume_Adjust6 = new System.Windows.Forms.Label();
            this.groupBox_global.SuspendLayout();
            this.groupBox_audio1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust1)).BeginInit();
            this.groupBox_audio2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust2)).BeginInit();
            this.groupBox_audio3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust3)).BeginInit();
            this.groupBox_audio4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust4)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_audio8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust8)).BeginInit();
            this.groupBox_audio7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust7)).BeginInit();
            this.groupBox_audio5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust5)).BeginInit();
            this.groupBox_audio6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust6)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_global
            // 
            this.groupBox_global.Controls.Add(this.comboBoxEx_enccode1);
            this.groupBox_global.Controls.Add(this.comboBoxEx_sample1);
            this.groupBox_global.Controls.Add(this.comboBoxEx1_SoundMode);
            this.groupBox_global.Controls.Add(this.label_sample11);
            this.groupBox_global.Controls.Add(this.label1_SoundMode);
            this.groupBox_global.Controls.Add(this.checkBox_audioEnabled1);
            this.groupBox_global.Controls.Add(this.label_encdode1);
            this.groupBox_global.Location = new System.Drawing.Point(6, 31);
            this.groupBox_global.Name = "groupBox_global";
            this.groupBox_global.Size = new System.Drawing.Size(922, 66);
            this.groupBox_global.TabIndex = 59;
            this.groupBox_global.TabStop = false;
            this.groupBox_global.Text = "Global Para";
            // 
            // comboBoxEx_enccode1
            // 
            this.comboBoxEx_enccode1.DisplayMember = "Text";
            this.comboBoxEx_enccode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_enccode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_enccode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_enccode1.FormattingEnabled = true;
            this.comboBoxEx_enccode1.ItemHeight = 15;
            this.comboBoxEx_enccode1.Location = new System.Drawing.Point(97, 23);
            this.comboBoxEx_enccode1.Name = "comboBoxEx_enccode1";
            this.comboBoxEx_enccode1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_enccode1.TabIndex = 56;
            // 
            // comboBoxEx_sample1
            // 
            this.comboBoxEx_sample1.DisplayMember = "Text";
            this.comboBoxEx_sample1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_sample1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_sample1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_sample1.FormattingEnabled = true;
            this.comboBoxEx_sample1.ItemHeight = 15;
            this.comboBoxEx_sample1.Location = new System.Drawing.Point(475, 23);
            this.comboBoxEx_sample1.Name = "comboBoxEx_sample1";
            this.comboBoxEx_sample1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_sample1.TabIndex = 56;
            // 
            // comboBoxEx1_SoundMode
            // 
            this.comboBoxEx1_SoundMode.DisplayMember = "Text";
            this.comboBoxEx1_SoundMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1_SoundMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1_SoundMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1_SoundMode.FormattingEnabled = true;
            this.comboBoxEx1_SoundMode.ItemHeight = 15;
            this.comboBoxEx1_SoundMode.Location = new System.Drawing.Point(741, 22);
            this.comboBoxEx1_SoundMode.Name = "comboBoxEx1_SoundMode";
            this.comboBoxEx1_SoundMode.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx1_SoundMode.TabIndex = 56;
            // 
            // label_sample11
            // 
            this.label_sample11.AutoSize = true;
            this.label_sample11.Location = new System.Drawing.Point(398, 27);
            this.label_sample11.Name = "label_sample11";
            this.label_sample11.Size = new System.Drawing.Size(47, 12);
            this.label_sample11.TabIndex = 19;
            this.label_sample11.Text = "Sample1";
            // 
            // label1_SoundMode
            // 
            this.label1_SoundMode.AutoSize = true;
            this.label1_SoundMode.Location = new System.Drawing.Point(652, 27);
            this.label1_SoundMode.Name = "label1_SoundMode";
            this.label1_SoundMode.Size = new System.Drawing.Size(65, 12);
            this.label1_SoundMode.TabIndex = 19;
            this.label1_SoundMode.Text = "Sound Mode";
            // 
            // checkBox_audioEnabled1
            // 
            this.checkBox_audioEnabled1.AutoSize = true;
            this.checkBox_audioEnabled1.Location = new System.Drawing.Point(245, 26);
            this.checkBox_audioEnabled1.Name = "checkBox_audioEnabled1";
            this.checkBox_audioEnabled1.Size = new System.Drawing.Size(102, 16);
            this.checkBox_audioEnabled1.TabIndex = 8;
            this.checkBox_audioEnabled1.Text = "Enabled Audio";
            this.checkBox_audioEnabled1.UseVisualStyleBackColor = true;
            // 
            // label_encdode1
            // 
            this.label_encdode1.AutoSize = true;
            this.label_encdode1.Location = new System.Drawing.Point(4, 25);
            this.label_encdode1.Name = "label_encdode1";
            this.label_encdode1.Size = new System.Drawing.Size(47, 12);
            this.label_encdode1.TabIndex = 19;
            this.label_encdode1.Text = "EncCode";
            // 
            // groupBox_audio1
            // 
            this.groupBox_audio1.Controls.Add(this.comboBoxEx_audioRate1);
            this.groupBox_audio1.Controls.Add(this.label_audioRate1);
            this.groupBox_audio1.Controls.Add(this.numericUpDown_Volume_Adjust1);
            this.groupBox_audio1.Controls.Add(this.label_Volume_Adjust1);
            this.groupBox_audio1.Location = new System.Drawing.Point(6, 114);
            this.groupBox_audio1.Name = "groupBox_audio1";
            this.groupBox_audio1.Size = new System.Drawing.Size(226, 80);
            this.groupBox_audio1.TabIndex = 58;
            this.groupBox_audio1.TabStop = false;
            this.groupBox_audio1.Text = "audio1";
            // 
            // comboBoxEx_audioRate1
            // 
            this.comboBoxEx_audioRate1.DisplayMember = "Text";
            this.comboBoxEx_audioRate1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate1.FormattingEnabled = true;
            this.comboBoxEx_audioRate1.ItemHeight = 15;
            this.comboBoxEx_audioRate1.Location = new System.Drawing.Point(111, 13);
            this.comboBoxEx_audioRate1.Name = "comboBoxEx_audioRate1";
            this.comboBoxEx_audioRate1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate1.TabIndex = 56;
            // 
            // label_audioRate1
            // 
            this.label_audioRate1.AutoSize = true;
            this.label_audioRate1.Location = new System.Drawing.Point(8, 18);
            this.label_audioRate1.Name = "label_audioRate1";
            this.label_audioRate1.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate1.TabIndex = 19;
            this.label_audioRate1.Text = "BitRate";
            // 
            // numericUpDown_Volume_Adjust1
            // 
            this.numericUpDown_Volume_Adjust1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust1.Location = new System.Drawing.Point(111, 49);
            this.numericUpDown_Volume_Adjust1.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust1.Name = "numericUpDown_Volume_Adjust1";
            this.numericUpDown_Volume_Adjust1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust1.TabIndex = 23;
            // 
            // label_Volume_Adjust1
            // 
            this.label_Volume_Adjust1.AutoSize = true;
            this.label_Volume_Adjust1.Location = new System.Drawing.Point(7, 52);
            this.label_Volume_Adjust1.Name = "label_Volume_Adjust1";
            this.label_Volume_Adjust1.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust1.TabIndex = 19;
            this.label_Volume_Adjust1.Text = "Volume Adjust";
            // 
            // groupBox_audio2
            // 
            this.groupBox_audio2.Controls.Add(this.label_audioRate2);
            this.groupBox_audio2.Controls.Add(this.comboBoxEx_audioRate2);
            this.groupBox_audio2.Controls.Add(this.numericUpDown_Volume_Adjust2);
            this.groupBox_audio2.Controls.Add(this.label_Volume_Adjust2);
            this.groupBox_audio2.Location = new System.Drawing.Point(238, 115);
            this.groupBox_audio2.Name = "groupBox_audio2";
            this.groupBox_audio2.Size = new System.Drawing.Size(226, 79);
            this.groupBox_audio2.TabIndex = 65;
            this.groupBox_audio2.TabStop = false;
            this.groupBox_audio2.Text = "audio2";
            // 
            // label_audioRate2
            // 
            this.label_audioRate2.AutoSize = true;
            this.label_audioRate2.Location = new System.Drawing.Point(12, 22);
            this.label_audioRate2.Name = "label_audioRate2";
            this.label_audioRate2.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate2.TabIndex = 61;
            this.label_audioRate2.Text = "BitRate";
            // 
            // comboBoxEx_audioRate2
            // 
            this.comboBoxEx_audioRate2.DisplayMember = "Text";
            this.comboBoxEx_audioRate2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate2.FormattingEnabled = true;
            this.comboBoxEx_audioRate2.ItemHeight = 15;
            this.comboBoxEx_audioRate2.Location = new System.Drawing.Point(111, 14);
            this.comboBoxEx_audioRate2.Name = "comboBoxEx_audioRate2";
            this.comboBoxEx_audioRate2.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate2.TabIndex = 62;
            // 
            // numericUpDown_Volume_Adjust2
            // 
            this.numericUpDown_Volume_Adjust2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust2.Location = new System.Drawing.Point(111, 50);
            this.numericUpDown_Volume_Adjust2.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust2.Name = "numericUpDown_Volume_Adjust2";
            this.numericUpDown_Volume_Adjust2.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust2.TabIndex = 23;
            // 
            // label_Volume_Adjust2
            // 
            this.label_Volume_Adjust2.AutoSize = true;
            this.label_Volume_Adjust2.Location = new System.Drawing.Point(11, 53);
            this.label_Volume_Adjust2.Name = "label_Volume_Adjust2";
            this.label_Volume_Adjust2.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust2.TabIndex = 19;
            this.label_Volume_Adjust2.Text = "Volume Adjust";
            // 
            // groupBox_audio3
            // 
            this.groupBox_audio3.Controls.Add(this.comboBoxEx_audioRate3);
            this.groupBox_audio3.Controls.Add(this.label_audioRate3);
            this.groupBox_audio3.Controls.Add(this.label_Volume_Adjust3);
            this.groupBox_audio3.Controls.Add(this.numericUpDown_Volume_Adjust3);
            this.groupBox_audio3.Location = new System.Drawing.Point(470, 115);
            this.groupBox_audio3.Name = "groupBox_audio3";
            this.groupBox_audio3.Size = new System.Drawing.Size(226, 79);
            this.groupBox_audio3.TabIndex = 65;
            this.groupBox_audio3.TabStop = false;
            this.groupBox_audio3.Text = "audio3";
            // 
            // comboBoxEx_audioRate3
            // 
            this.comboBoxEx_audioRate3.DisplayMember = "Text";
            this.comboBoxEx_audioRate3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate3.FormattingEnabled = true;
            this.comboBoxEx_audioRate3.ItemHeight = 15;
            this.comboBoxEx_audioRate3.Location = new System.Drawing.Point(111, 14);
            this.comboBoxEx_audioRate3.Name = "comboBoxEx_audioRate3";
            this.comboBoxEx_audioRate3.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate3.TabIndex = 62;
            // 
            // label_audioRate3
            // 
            this.label_audioRate3.AutoSize = true;
            this.label_audioRate3.Location = new System.Drawing.Point(9, 22);
            this.label_audioRate3.Name = "label_audioRate3";
            this.label_audioRate3.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate3.TabIndex = 61;
            this.label_audioRate3.Text = "BitRate";
            // 
            // label_Volume_Adjust3
            // 
            this.label_Volume_Adjust3.AutoSize = true;
            this.label_Volume_Adjust3.Location = new System.Drawing.Point(7, 54);
            this.label_Volume_Adjust3.Name = "label_Volume_Adjust3";
            this.label_Volume_Adjust3.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust3.TabIndex = 19;
            this.label_Volume_Adjust3.Text = "Volume Adjust";
            // 
            // numericUpDown_Volume_Adjust3
            // 
            this.numericUpDown_Volume_Adjust3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust3.Location = new System.Drawing.Point(111, 51);
            this.numericUpDown_Volume_Adjust3.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust3.Name = "numericUpDown_Volume_Adjust3";
            this.numericUpDown_Volume_Adjust3.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust3.TabIndex = 23;
            // 
            // groupBox_audio4
            // 
            this.groupBox_audio4.Controls.Add(this.label_Volume_Adjust4);
            this.groupBox_audio4.Controls.Add(this.label_audioRate4);
            this.groupBox_audio4.Controls.Add(this.numericUpDown_Volume_Adjust4);
            this.groupBox_audio4.Controls.Add(this.comboBoxEx_audioRate4);
            this.groupBox_audio4.Location = new System.Drawing.Point(702, 116);
            this.groupBox_audio4.Name = "groupBox_audio4";
            this.groupBox_audio4.Size = new System.Drawing.Size(226, 78);
            this.groupBox_audio4.TabIndex = 65;
            this.groupBox_audio4.TabStop = false;
            this.groupBox_audio4.Text = "audio4";
            // 
            // label_Volume_Adjust4
            // 
            this.label_Volume_Adjust4.AutoSize = true;
            this.label_Volume_Adjust4.Location = new System.Drawing.Point(13, 48);
            this.label_Volume_Adjust4.Name = "label_Volume_Adjust4";
            this.label_Volume_Adjust4.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust4.TabIndex = 19;
            this.label_Volume_Adjust4.Text = "Volume Adjust";
            // 
            // label_audioRate4
            // 
            this.label_audioRate4.AutoSize = true;
            this.label_audioRate4.Location = new System.Drawing.Point(13, 22);
            this.label_audioRate4.Name = "label_audioRate4";
            this.label_audioRate4.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate4.TabIndex = 61;
            this.label_audioRate4.Text = "BitRate";
            // 
            // numericUpDown_Volume_Adjust4
            // 
            this.numericUpDown_Volume_Adjust4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust4.Location = new System.Drawing.Point(112, 45);
            this.numericUpDown_Volume_Adjust4.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust4.Name = "numericUpDown_Volume_Adjust4";
            this.numericUpDown_Volume_Adjust4.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust4.TabIndex = 23;
            // 
            // comboBoxEx_audioRate4
            // 
            this.comboBoxEx_audioRate4.DisplayMember = "Text";
            this.comboBoxEx_audioRate4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate4.FormattingEnabled = true;
            this.comboBoxEx_audioRate4.ItemHeight = 15;
            this.comboBoxEx_audioRate4.Location = new System.Drawing.Point(112, 14);
            this.comboBoxEx_audioRate4.Name = "comboBoxEx_audioRate4";
            this.comboBoxEx_audioRate4.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate4.TabIndex = 62;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox_audio8);
            this.groupBox1.Controls.Add(this.groupBox_audio4);
            this.groupBox1.Controls.Add(this.groupBox_global);
            this.groupBox1.Controls.Add(this.groupBox_audio7);
            this.groupBox1.Controls.Add(this.groupBox_audio5);
            this.groupBox1.Controls.Add(this.groupBox_audio3);
            this.groupBox1.Controls.Add(this.groupBox_audio6);
            this.groupBox1.Controls.Add(this.groupBox_audio1);
            this.groupBox1.Controls.Add(this.groupBox_audio2);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(941, 308);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audio Parameter Setting";
            // 
            // groupBox_audio8
            // 
            this.groupBox_audio8.Controls.Add(this.label_Volume_Adjust8);
            this.groupBox_audio8.Controls.Add(this.label_audioRate8);
            this.groupBox_audio8.Controls.Add(this.numericUpDown_Volume_Adjust8);
            this.groupBox_audio8.Controls.Add(this.comboBoxEx_audioRate8);
            this.groupBox_audio8.Location = new System.Drawing.Point(702, 217);
            this.groupBox_audio8.Name = "groupBox_audio8";
            this.groupBox_audio8.Size = new System.Drawing.Size(226, 78);
            this.groupBox_audio8.TabIndex = 65;
            this.groupBox_audio8.TabStop = false;
            this.groupBox_audio8.Text = "audio8";
            // 
            // label_Volume_Adjust8
            // 
            this.label_Volume_Adjust8.AutoSize = true;
            this.label_Volume_Adjust8.Location = new System.Drawing.Point(13, 48);
            this.label_Volume_Adjust8.Name = "label_Volume_Adjust8";
            this.label_Volume_Adjust8.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust8.TabIndex = 19;
            this.label_Volume_Adjust8.Text = "Volume Adjust";
            // 
            // label_audioRate8
            // 
            this.label_audioRate8.AutoSize = true;
            this.label_audioRate8.Location = new System.Drawing.Point(13, 22);
            this.label_audioRate8.Name = "label_audioRate8";
            this.label_audioRate8.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate8.TabIndex = 61;
            this.label_audioRate8.Text = "BitRate";
            // 
            // numericUpDown_Volume_Adjust8
            // 
            this.numericUpDown_Volume_Adjust8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust8.Location = new System.Drawing.Point(112, 45);
            this.numericUpDown_Volume_Adjust8.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust8.Name = "numericUpDown_Volume_Adjust8";
            this.numericUpDown_Volume_Adjust8.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust8.TabIndex = 23;
            // 
            // comboBoxEx_audioRate8
            // 
            this.comboBoxEx_audioRate8.DisplayMember = "Text";
            this.comboBoxEx_audioRate8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate8.FormattingEnabled = true;
            this.comboBoxEx_audioRate8.ItemHeight = 15;
            this.comboBoxEx_audioRate8.Location = new System.Drawing.Point(112, 14);
            this.comboBoxEx_audioRate8.Name = "comboBoxEx_audioRate8";
            this.comboBoxEx_audioRate8.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate8.TabIndex = 62;
            // 
            // groupBox_audio7
            // 
            this.groupBox_audio7.Controls.Add(this.comboBoxEx_audioRate7);
            this.groupBox_audio7.Controls.Add(this.label_audioRate7);
            this.groupBox_audio7.Controls.Add(this.label_Volume_Adjust7);
            this.groupBox_audio7.Controls.Add(this.numericUpDown_Volume_Adjust7);
            this.groupBox_audio7.Location = new System.Drawing.Point(470, 216);
            this.groupBox_audio7.Name = "groupBox_audio7";
            this.groupBox_audio7.Size = new System.Drawing.Size(226, 79);
            this.groupBox_audio7.TabIndex = 65;
            this.groupBox_audio7.TabStop = false;
            this.groupBox_audio7.Text = "audio7";
            // 
            // comboBoxEx_audioRate7
            // 
            this.comboBoxEx_audioRate7.DisplayMember = "Text";
            this.comboBoxEx_audioRate7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate7.FormattingEnabled = true;
            this.comboBoxEx_audioRate7.ItemHeight = 15;
            this.comboBoxEx_audioRate7.Location = new System.Drawing.Point(111, 14);
            this.comboBoxEx_audioRate7.Name = "comboBoxEx_audioRate7";
            this.comboBoxEx_audioRate7.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate7.TabIndex = 62;
            // 
            // label_audioRate7
            // 
            this.label_audioRate7.AutoSize = true;
            this.label_audioRate7.Location = new System.Drawing.Point(9, 22);
            this.label_audioRate7.Name = "label_audioRate7";
            this.label_audioRate7.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate7.TabIndex = 61;
            this.label_audioRate7.Text = "BitRate";
            // 
            // label_Volume_Adjust7
            // 
            this.label_Volume_Adjust7.AutoSize = true;
            this.label_Volume_Adjust7.Location = new System.Drawing.Point(7, 54);
            this.label_Volume_Adjust7.Name = "label_Volume_Adjust7";
            this.label_Volume_Adjust7.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust7.TabIndex = 19;
            this.label_Volume_Adjust7.Text = "Volume Adjust";
            // 
            // numericUpDown_Volume_Adjust7
            // 
            this.numericUpDown_Volume_Adjust7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust7.Location = new System.Drawing.Point(111, 51);
            this.numericUpDown_Volume_Adjust7.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust7.Name = "numericUpDown_Volume_Adjust7";
            this.numericUpDown_Volume_Adjust7.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust7.TabIndex = 23;
            // 
            // groupBox_audio5
            // 
            this.groupBox_audio5.Controls.Add(this.comboBoxEx_audioRate5);
            this.groupBox_audio5.Controls.Add(this.label_audioRate5);
            this.groupBox_audio5.Controls.Add(this.numericUpDown_Volume_Adjust5);
            this.groupBox_audio5.Controls.Add(this.label_Volume_Adjust5);
            this.groupBox_audio5.Location = new System.Drawing.Point(6, 215);
            this.groupBox_audio5.Name = "groupBox_audio5";
            this.groupBox_audio5.Size = new System.Drawing.Size(226, 80);
            this.groupBox_audio5.TabIndex = 58;
            this.groupBox_audio5.TabStop = false;
            this.groupBox_audio5.Text = "audio5";
            // 
            // comboBoxEx_audioRate5
            // 
            this.comboBoxEx_audioRate5.DisplayMember = "Text";
            this.comboBoxEx_audioRate5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate5.FormattingEnabled = true;
            this.comboBoxEx_audioRate5.ItemHeight = 15;
            this.comboBoxEx_audioRate5.Location = new System.Drawing.Point(111, 13);
            this.comboBoxEx_audioRate5.Name = "comboBoxEx_audioRate5";
            this.comboBoxEx_audioRate5.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate5.TabIndex = 56;
            // 
            // label_audioRate5
            // 
            this.label_audioRate5.AutoSize = true;
            this.label_audioRate5.Location = new System.Drawing.Point(8, 18);
            this.label_audioRate5.Name = "label_audioRate5";
            this.label_audioRate5.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate5.TabIndex = 19;
            this.label_audioRate5.Text = "BitRate";
            // 
            // numericUpDown_Volume_Adjust5
            // 
            this.numericUpDown_Volume_Adjust5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust5.Location = new System.Drawing.Point(111, 49);
            this.numericUpDown_Volume_Adjust5.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust5.Name = "numericUpDown_Volume_Adjust5";
            this.numericUpDown_Volume_Adjust5.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust5.TabIndex = 23;
            // 
            // label_Volume_Adjust5
            // 
            this.label_Volume_Adjust5.AutoSize = true;
            this.label_Volume_Adjust5.Location = new System.Drawing.Point(7, 52);
            this.label_Volume_Adjust5.Name = "label_Volume_Adjust5";
            this.label_Volume_Adjust5.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust5.TabIndex = 19;
            this.label_Volume_Adjust5.Text = "Volume Adjust";
            // 
            // groupBox_audio6
            // 
            this.groupBox_audio6.Controls.Add(this.label_audioRate6);
            this.groupBox_audio6.Controls.Add(this.comboBoxEx_audioRate6);
            this.groupBox_audio6.Controls.Add(this.numericUpDown_Volume_Adjust6);
            this.groupBox_audio6.Controls.Add(this.label_Volume_Adjust6);
            this.groupBox_audio6.Location = new System.Drawing.Point(238, 216);
            this.groupBox_audio6.Name = "groupBox_audio6";
            this.groupBox_audio6.Size = new System.Drawing.Size(226, 79);
            this.groupBox_audio6.TabIndex = 65;
            this.groupBox_audio6.TabStop = false;
            this.groupBox_audio6.Text = "audio6";
            // 
            // label_audioRate6
            // 
            this.label_audioRate6.AutoSize = true;
            this.label_audioRate6.Location = new System.Drawing.Point(12, 22);
            this.label_audioRate6.Name = "label_audioRate6";
            this.label_audioRate6.Size = new System.Drawing.Size(47, 12);
            this.label_audioRate6.TabIndex = 61;
            this.label_audioRate6.Text = "BitRate";
            // 
            // comboBoxEx_audioRate6
            // 
            this.comboBoxEx_audioRate6.DisplayMember = "Text";
            this.comboBoxEx_audioRate6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_audioRate6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_audioRate6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_audioRate6.FormattingEnabled = true;
            this.comboBoxEx_audioRate6.ItemHeight = 15;
            this.comboBoxEx_audioRate6.Location = new System.Drawing.Point(111, 14);
            this.comboBoxEx_audioRate6.Name = "comboBoxEx_audioRate6";
            this.comboBoxEx_audioRate6.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_audioRate6.TabIndex = 62;
            // 
            // numericUpDown_Volume_Adjust6
            // 
            this.numericUpDown_Volume_Adjust6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_Volume_Adjust6.Location = new System.Drawing.Point(111, 50);
            this.numericUpDown_Volume_Adjust6.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Volume_Adjust6.Name = "numericUpDown_Volume_Adjust6";
            this.numericUpDown_Volume_Adjust6.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_Volume_Adjust6.TabIndex = 23;
            // 
            // label_Volume_Adjust6
            // 
            this.label_Volume_Adjust6.AutoSize = true;
            this.label_Volume_Adjust6.Location = new System.Drawing.Point(11, 53);
            this.label_Volume_Adjust6.Name = "label_Volume_Adjust6";
            this.label_Volume_Adjust6.Size = new System.Drawing.Size(83, 12);
            this.label_Volume_Adjust6.TabIndex = 19;
            this.label_Volume_Adjust6.Text = "Volume Adjust";
            // 
            // DSPAudio_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DSPAudio_UserControl";
            this.Size = new System.Drawing.Size(953, 322);
            this.groupBox_global.ResumeLayout(false);
            this.groupBox_global.PerformLayout();
            this.groupBox_audio1.ResumeLayout(false);
            this.groupBox_audio1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust1)).EndInit();
            this.groupBox_audio2.ResumeLayout(false);
            this.groupBox_audio2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust2)).EndInit();
            this.groupBox_audio3.ResumeLayout(false);
            this.groupBox_audio3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust3)).EndInit();
            this.groupBox_audio4.ResumeLayout(false);
            this.groupBox_audio4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust4)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox_audio8.ResumeLayout(false);
            this.groupBox_audio8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust8)).EndInit();
            this.groupBox_audio7.ResumeLayout(false);
            this.groupBox_audio7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust7)).EndInit();
            this.groupBox_audio5.ResumeLayout(false);
            this.groupBox_audio5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust5)).EndInit();
            this.groupBox_audio6.ResumeLayout(false);
            this.groupBox_audio6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Volume_Adjust6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_global;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_sample1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1_SoundMode;
        private System.Windows.Forms.Label label_sample11;
        private System.Windows.Forms.Label label1_SoundMode;
        private System.Windows.Forms.CheckBox checkBox_audioEnabled1;
        private System.Windows.Forms.Label label_encdode1;
        private System.Windows.Forms.GroupBox groupBox_audio1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate1;
        private System.Windows.Forms.Label label_audioRate1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust1;
        private System.Windows.Forms.Label label_Volume_Adjust1;
        private System.Windows.Forms.GroupBox groupBox_audio2;
        private System.Windows.Forms.Label label_audioRate2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust2;
        private System.Windows.Forms.Label label_Volume_Adjust2;
        private System.Windows.Forms.GroupBox groupBox_audio3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate3;
        private System.Windows.Forms.Label label_audioRate3;
        private System.Windows.Forms.Label label_Volume_Adjust3;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust3;
        private System.Windows.Forms.GroupBox groupBox_audio4;
        private System.Windows.Forms.Label label_Volume_Adjust4;
        private System.Windows.Forms.Label label_audioRate4;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_audio8;
        private System.Windows.Forms.Label label_Volume_Adjust8;
        private System.Windows.Forms.Label label_audioRate8;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate8;
        private System.Windows.Forms.GroupBox groupBox_audio7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate7;
        private System.Windows.Forms.Label label_audioRate7;
        private System.Windows.Forms.Label label_Volume_Adjust7;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust7;
        private System.Windows.Forms.GroupBox groupBox_audio5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate5;
        private System.Windows.Forms.Label label_audioRate5;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust5;
        private System.Windows.Forms.Label label_Volume_Adjust5;
        private System.Windows.Forms.GroupBox groupBox_audio6;
        private System.Windows.Forms.Label label_audioRate6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_audioRate6;
        private System.Windows.Forms.NumericUpDown numericUpDown_Volume_Adjust6;
        private System.Windows.Forms.Label label_Volume_Adjust6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_enccode1;

    }
}
