namespace wfcm3AVSDI
{
    partial class AVSDI_UserControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_enc3 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_input3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_videopixel3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDown_HUE3 = new System.Windows.Forms.NumericUpDown();
            this.label_HUE3 = new System.Windows.Forms.Label();
            this.label_input3 = new System.Windows.Forms.Label();
            this.numericUpDown_LUM3 = new System.Windows.Forms.NumericUpDown();
            this.label_videopixel3 = new System.Windows.Forms.Label();
            this.numericUpDown_CHROMA3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CONTRAST3 = new System.Windows.Forms.NumericUpDown();
            this.label_CONTRAST3 = new System.Windows.Forms.Label();
            this.label_CHROMA3 = new System.Windows.Forms.Label();
            this.label_LUM3 = new System.Windows.Forms.Label();
            this.groupBox_enc2 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_input2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_videopixel2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDown_HUE2 = new System.Windows.Forms.NumericUpDown();
            this.label_HUE2 = new System.Windows.Forms.Label();
            this.label_input2 = new System.Windows.Forms.Label();
            this.numericUpDown_LUM2 = new System.Windows.Forms.NumericUpDown();
            this.label_videopixel2 = new System.Windows.Forms.Label();
            this.numericUpDown_CHROMA2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CONTRAST2 = new System.Windows.Forms.NumericUpDown();
            this.label_CONTRAST2 = new System.Windows.Forms.Label();
            this.label_CHROMA2 = new System.Windows.Forms.Label();
            this.label_LUM2 = new System.Windows.Forms.Label();
            this.groupBox_enc1 = new System.Windows.Forms.GroupBox();
            this.comboBoxEx_input1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_videopixel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.numericUpDown_HUE1 = new System.Windows.Forms.NumericUpDown();
            this.label_HUE1 = new System.Windows.Forms.Label();
            this.label_input1 = new System.Windows.Forms.Label();
            this.numericUpDown_LUM1 = new System.Windows.Forms.NumericUpDown();
            this.label_videopixel1 = new System.Windows.Forms.Label();
            this.numericUpDown_CHROMA1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CONTRAST1 = new System.Windows.Forms.NumericUpDown();
            this.label_CONTRAST1 = new System.Windows.Forms.Label();
            this.label_CHROMA1 = new System.Windows.Forms.Label();
            this.label_LUM1 = new System.Windows.Forms.Label();
            this.label_V3 = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox_enc3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST3)).BeginInit();
            this.groupBox_enc2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST2)).BeginInit();
            this.groupBox_enc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_V3);
            this.groupBox1.Controls.Add(this.label_version);
            this.groupBox1.Controls.Add(this.groupBox_enc3);
            this.groupBox1.Controls.Add(this.groupBox_enc2);
            this.groupBox1.Controls.Add(this.groupBox_enc1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(605, 335);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter Setting";
            // 
            // groupBox_enc3
            // 
            this.groupBox_enc3.Controls.Add(this.comboBoxEx_input3);
            this.groupBox_enc3.Controls.Add(this.comboBoxEx_videopixel3);
            this.groupBox_enc3.Controls.Add(this.numericUpDown_HUE3);
            this.groupBox_enc3.Controls.Add(this.label_HUE3);
            this.groupBox_enc3.Controls.Add(this.label_input3);
            this.groupBox_enc3.Controls.Add(this.numericUpDown_LUM3);
            this.groupBox_enc3.Controls.Add(this.label_videopixel3);
            this.groupBox_enc3.Controls.Add(this.numericUpDown_CHROMA3);
            this.groupBox_enc3.Controls.Add(this.numericUpDown_CONTRAST3);
            this.groupBox_enc3.Controls.Add(this.label_CONTRAST3);
            this.groupBox_enc3.Controls.Add(this.label_CHROMA3);
            this.groupBox_enc3.Controls.Add(this.label_LUM3);
            this.groupBox_enc3.Location = new System.Drawing.Point(6, 204);
            this.groupBox_enc3.Name = "groupBox_enc3";
            this.groupBox_enc3.Size = new System.Drawing.Size(590, 86);
            this.groupBox_enc3.TabIndex = 0;
            this.groupBox_enc3.TabStop = false;
            this.groupBox_enc3.Text = "channel1";
            // 
            // comboBoxEx_input3
            // 
            this.comboBoxEx_input3.DisplayMember = "Text";
            this.comboBoxEx_input3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_input3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_input3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_input3.FormattingEnabled = true;
            this.comboBoxEx_input3.ItemHeight = 15;
            this.comboBoxEx_input3.Location = new System.Drawing.Point(72, 59);
            this.comboBoxEx_input3.Name = "comboBoxEx_input3";
            this.comboBoxEx_input3.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_input3.TabIndex = 56;
            // 
            // comboBoxEx_videopixel3
            // 
            this.comboBoxEx_videopixel3.DisplayMember = "Text";
            this.comboBoxEx_videopixel3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_videopixel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_videopixel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_videopixel3.FormattingEnabled = true;
            this.comboBoxEx_videopixel3.ItemHeight = 15;
            this.comboBoxEx_videopixel3.Location = new System.Drawing.Point(72, 20);
            this.comboBoxEx_videopixel3.Name = "comboBoxEx_videopixel3";
            this.comboBoxEx_videopixel3.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_videopixel3.TabIndex = 56;
            // 
            // numericUpDown_HUE3
            // 
            this.numericUpDown_HUE3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_HUE3.Location = new System.Drawing.Point(261, 59);
            this.numericUpDown_HUE3.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_HUE3.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_HUE3.Name = "numericUpDown_HUE3";
            this.numericUpDown_HUE3.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_HUE3.TabIndex = 23;
            // 
            // label_HUE3
            // 
            this.label_HUE3.AutoSize = true;
            this.label_HUE3.Location = new System.Drawing.Point(195, 62);
            this.label_HUE3.Name = "label_HUE3";
            this.label_HUE3.Size = new System.Drawing.Size(23, 12);
            this.label_HUE3.TabIndex = 19;
            this.label_HUE3.Text = "HUE";
            // 
            // label_input3
            // 
            this.label_input3.AutoSize = true;
            this.label_input3.Location = new System.Drawing.Point(10, 63);
            this.label_input3.Name = "label_input3";
            this.label_input3.Size = new System.Drawing.Size(35, 12);
            this.label_input3.TabIndex = 19;
            this.label_input3.Text = "input";
            // 
            // numericUpDown_LUM3
            // 
            this.numericUpDown_LUM3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LUM3.Location = new System.Drawing.Point(261, 25);
            this.numericUpDown_LUM3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LUM3.Name = "numericUpDown_LUM3";
            this.numericUpDown_LUM3.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_LUM3.TabIndex = 23;
            this.numericUpDown_LUM3.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label_videopixel3
            // 
            this.label_videopixel3.AutoSize = true;
            this.label_videopixel3.Location = new System.Drawing.Point(10, 24);
            this.label_videopixel3.Name = "label_videopixel3";
            this.label_videopixel3.Size = new System.Drawing.Size(35, 12);
            this.label_videopixel3.TabIndex = 19;
            this.label_videopixel3.Text = "Pixel";
            // 
            // numericUpDown_CHROMA3
            // 
            this.numericUpDown_CHROMA3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CHROMA3.Location = new System.Drawing.Point(478, 24);
            this.numericUpDown_CHROMA3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CHROMA3.Name = "numericUpDown_CHROMA3";
            this.numericUpDown_CHROMA3.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CHROMA3.TabIndex = 23;
            this.numericUpDown_CHROMA3.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // numericUpDown_CONTRAST3
            // 
            this.numericUpDown_CONTRAST3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CONTRAST3.Location = new System.Drawing.Point(478, 59);
            this.numericUpDown_CONTRAST3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CONTRAST3.Name = "numericUpDown_CONTRAST3";
            this.numericUpDown_CONTRAST3.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CONTRAST3.TabIndex = 23;
            this.numericUpDown_CONTRAST3.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label_CONTRAST3
            // 
            this.label_CONTRAST3.AutoSize = true;
            this.label_CONTRAST3.Location = new System.Drawing.Point(413, 62);
            this.label_CONTRAST3.Name = "label_CONTRAST3";
            this.label_CONTRAST3.Size = new System.Drawing.Size(53, 12);
            this.label_CONTRAST3.TabIndex = 19;
            this.label_CONTRAST3.Text = "CONTRAST";
            // 
            // label_CHROMA3
            // 
            this.label_CHROMA3.AutoSize = true;
            this.label_CHROMA3.Location = new System.Drawing.Point(411, 28);
            this.label_CHROMA3.Name = "label_CHROMA3";
            this.label_CHROMA3.Size = new System.Drawing.Size(41, 12);
            this.label_CHROMA3.TabIndex = 19;
            this.label_CHROMA3.Text = "CHROMA";
            // 
            // label_LUM3
            // 
            this.label_LUM3.AutoSize = true;
            this.label_LUM3.Location = new System.Drawing.Point(194, 25);
            this.label_LUM3.Name = "label_LUM3";
            this.label_LUM3.Size = new System.Drawing.Size(23, 12);
            this.label_LUM3.TabIndex = 19;
            this.label_LUM3.Text = "LUM";
            // 
            // groupBox_enc2
            // 
            this.groupBox_enc2.Controls.Add(this.comboBoxEx_input2);
            this.groupBox_enc2.Controls.Add(this.comboBoxEx_videopixel2);
            this.groupBox_enc2.Controls.Add(this.numericUpDown_HUE2);
            this.groupBox_enc2.Controls.Add(this.label_HUE2);
            this.groupBox_enc2.Controls.Add(this.label_input2);
            this.groupBox_enc2.Controls.Add(this.numericUpDown_LUM2);
            this.groupBox_enc2.Controls.Add(this.label_videopixel2);
            this.groupBox_enc2.Controls.Add(this.numericUpDown_CHROMA2);
            this.groupBox_enc2.Controls.Add(this.numericUpDown_CONTRAST2);
            this.groupBox_enc2.Controls.Add(this.label_CONTRAST2);
            this.groupBox_enc2.Controls.Add(this.label_CHROMA2);
            this.groupBox_enc2.Controls.Add(this.label_LUM2);
            this.groupBox_enc2.Location = new System.Drawing.Point(6, 112);
            this.groupBox_enc2.Name = "groupBox_enc2";
            this.groupBox_enc2.Size = new System.Drawing.Size(590, 86);
            this.groupBox_enc2.TabIndex = 0;
            this.groupBox_enc2.TabStop = false;
            this.groupBox_enc2.Text = "channel1";
            // 
            // comboBoxEx_input2
            // 
            this.comboBoxEx_input2.DisplayMember = "Text";
            this.comboBoxEx_input2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_input2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_input2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_input2.FormattingEnabled = true;
            this.comboBoxEx_input2.ItemHeight = 15;
            this.comboBoxEx_input2.Location = new System.Drawing.Point(72, 59);
            this.comboBoxEx_input2.Name = "comboBoxEx_input2";
            this.comboBoxEx_input2.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_input2.TabIndex = 56;
            // 
            // comboBoxEx_videopixel2
            // 
            this.comboBoxEx_videopixel2.DisplayMember = "Text";
            this.comboBoxEx_videopixel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_videopixel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_videopixel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_videopixel2.FormattingEnabled = true;
            this.comboBoxEx_videopixel2.ItemHeight = 15;
            this.comboBoxEx_videopixel2.Location = new System.Drawing.Point(72, 20);
            this.comboBoxEx_videopixel2.Name = "comboBoxEx_videopixel2";
            this.comboBoxEx_videopixel2.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_videopixel2.TabIndex = 56;
            // 
            // numericUpDown_HUE2
            // 
            this.numericUpDown_HUE2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_HUE2.Location = new System.Drawing.Point(261, 59);
            this.numericUpDown_HUE2.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_HUE2.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_HUE2.Name = "numericUpDown_HUE2";
            this.numericUpDown_HUE2.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_HUE2.TabIndex = 23;
            // 
            // label_HUE2
            // 
            this.label_HUE2.AutoSize = true;
            this.label_HUE2.Location = new System.Drawing.Point(195, 62);
            this.label_HUE2.Name = "label_HUE2";
            this.label_HUE2.Size = new System.Drawing.Size(23, 12);
            this.label_HUE2.TabIndex = 19;
            this.label_HUE2.Text = "HUE";
            // 
            // label_input2
            // 
            this.label_input2.AutoSize = true;
            this.label_input2.Location = new System.Drawing.Point(10, 63);
            this.label_input2.Name = "label_input2";
            this.label_input2.Size = new System.Drawing.Size(35, 12);
            this.label_input2.TabIndex = 19;
            this.label_input2.Text = "input";
            // 
            // numericUpDown_LUM2
            // 
            this.numericUpDown_LUM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LUM2.Location = new System.Drawing.Point(261, 25);
            this.numericUpDown_LUM2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LUM2.Name = "numericUpDown_LUM2";
            this.numericUpDown_LUM2.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_LUM2.TabIndex = 23;
            this.numericUpDown_LUM2.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label_videopixel2
            // 
            this.label_videopixel2.AutoSize = true;
            this.label_videopixel2.Location = new System.Drawing.Point(10, 24);
            this.label_videopixel2.Name = "label_videopixel2";
            this.label_videopixel2.Size = new System.Drawing.Size(35, 12);
            this.label_videopixel2.TabIndex = 19;
            this.label_videopixel2.Text = "Pixel";
            // 
            // numericUpDown_CHROMA2
            // 
            this.numericUpDown_CHROMA2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CHROMA2.Location = new System.Drawing.Point(478, 24);
            this.numericUpDown_CHROMA2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CHROMA2.Name = "numericUpDown_CHROMA2";
            this.numericUpDown_CHROMA2.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CHROMA2.TabIndex = 23;
            this.numericUpDown_CHROMA2.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // numericUpDown_CONTRAST2
            // 
            this.numericUpDown_CONTRAST2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CONTRAST2.Location = new System.Drawing.Point(478, 65);
            this.numericUpDown_CONTRAST2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CONTRAST2.Name = "numericUpDown_CONTRAST2";
            this.numericUpDown_CONTRAST2.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CONTRAST2.TabIndex = 23;
            this.numericUpDown_CONTRAST2.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label_CONTRAST2
            // 
            this.label_CONTRAST2.AutoSize = true;
            this.label_CONTRAST2.Location = new System.Drawing.Point(413, 68);
            this.label_CONTRAST2.Name = "label_CONTRAST2";
            this.label_CONTRAST2.Size = new System.Drawing.Size(53, 12);
            this.label_CONTRAST2.TabIndex = 19;
            this.label_CONTRAST2.Text = "CONTRAST";
            // 
            // label_CHROMA2
            // 
            this.label_CHROMA2.AutoSize = true;
            this.label_CHROMA2.Location = new System.Drawing.Point(411, 28);
            this.label_CHROMA2.Name = "label_CHROMA2";
            this.label_CHROMA2.Size = new System.Drawing.Size(41, 12);
            this.label_CHROMA2.TabIndex = 19;
            this.label_CHROMA2.Text = "CHROMA";
            // 
            // label_LUM2
            // 
            this.label_LUM2.AutoSize = true;
            this.label_LUM2.Location = new System.Drawing.Point(194, 25);
            this.label_LUM2.Name = "label_LUM2";
            this.label_LUM2.Size = new System.Drawing.Size(23, 12);
            this.label_LUM2.TabIndex = 19;
            this.label_LUM2.Text = "LUM";
            // 
            // groupBox_enc1
            // 
            this.groupBox_enc1.Controls.Add(this.comboBoxEx_input1);
            this.groupBox_enc1.Controls.Add(this.comboBoxEx_videopixel1);
            this.groupBox_enc1.Controls.Add(this.numericUpDown_HUE1);
            this.groupBox_enc1.Controls.Add(this.label_HUE1);
            this.groupBox_enc1.Controls.Add(this.label_input1);
            this.groupBox_enc1.Controls.Add(this.numericUpDown_LUM1);
            this.groupBox_enc1.Controls.Add(this.label_videopixel1);
            this.groupBox_enc1.Controls.Add(this.numericUpDown_CHROMA1);
            this.groupBox_enc1.Controls.Add(this.numericUpDown_CONTRAST1);
            this.groupBox_enc1.Controls.Add(this.label_CONTRAST1);
            this.groupBox_enc1.Controls.Add(this.label_CHROMA1);
            this.groupBox_enc1.Controls.Add(this.label_LUM1);
            this.groupBox_enc1.Location = new System.Drawing.Point(6, 20);
            this.groupBox_enc1.Name = "groupBox_enc1";
            this.groupBox_enc1.Size = new System.Drawing.Size(590, 86);
            this.groupBox_enc1.TabIndex = 0;
            this.groupBox_enc1.TabStop = false;
            this.groupBox_enc1.Text = "channel1";
            // 
            // comboBoxEx_input1
            // 
            this.comboBoxEx_input1.DisplayMember = "Text";
            this.comboBoxEx_input1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_input1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_input1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_input1.FormattingEnabled = true;
            this.comboBoxEx_input1.ItemHeight = 15;
            this.comboBoxEx_input1.Location = new System.Drawing.Point(72, 60);
            this.comboBoxEx_input1.Name = "comboBoxEx_input1";
            this.comboBoxEx_input1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_input1.TabIndex = 56;
            // 
            // comboBoxEx_videopixel1
            // 
            this.comboBoxEx_videopixel1.DisplayMember = "Text";
            this.comboBoxEx_videopixel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_videopixel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_videopixel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_videopixel1.FormattingEnabled = true;
            this.comboBoxEx_videopixel1.ItemHeight = 15;
            this.comboBoxEx_videopixel1.Location = new System.Drawing.Point(72, 20);
            this.comboBoxEx_videopixel1.Name = "comboBoxEx_videopixel1";
            this.comboBoxEx_videopixel1.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_videopixel1.TabIndex = 56;
            // 
            // numericUpDown_HUE1
            // 
            this.numericUpDown_HUE1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_HUE1.Location = new System.Drawing.Point(261, 60);
            this.numericUpDown_HUE1.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_HUE1.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_HUE1.Name = "numericUpDown_HUE1";
            this.numericUpDown_HUE1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_HUE1.TabIndex = 23;
            // 
            // label_HUE1
            // 
            this.label_HUE1.AutoSize = true;
            this.label_HUE1.Location = new System.Drawing.Point(195, 63);
            this.label_HUE1.Name = "label_HUE1";
            this.label_HUE1.Size = new System.Drawing.Size(23, 12);
            this.label_HUE1.TabIndex = 19;
            this.label_HUE1.Text = "HUE";
            // 
            // label_input1
            // 
            this.label_input1.AutoSize = true;
            this.label_input1.Location = new System.Drawing.Point(10, 64);
            this.label_input1.Name = "label_input1";
            this.label_input1.Size = new System.Drawing.Size(35, 12);
            this.label_input1.TabIndex = 19;
            this.label_input1.Text = "input";
            // 
            // numericUpDown_LUM1
            // 
            this.numericUpDown_LUM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LUM1.Location = new System.Drawing.Point(261, 25);
            this.numericUpDown_LUM1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LUM1.Name = "numericUpDown_LUM1";
            this.numericUpDown_LUM1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_LUM1.TabIndex = 23;
            this.numericUpDown_LUM1.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label_videopixel1
            // 
            this.label_videopixel1.AutoSize = true;
            this.label_videopixel1.Location = new System.Drawing.Point(10, 24);
            this.label_videopixel1.Name = "label_videopixel1";
            this.label_videopixel1.Size = new System.Drawing.Size(35, 12);
            this.label_videopixel1.TabIndex = 19;
            this.label_videopixel1.Text = "Pixel";
            // 
            // numericUpDown_CHROMA1
            // 
            this.numericUpDown_CHROMA1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CHROMA1.Location = new System.Drawing.Point(478, 24);
            this.numericUpDown_CHROMA1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CHROMA1.Name = "numericUpDown_CHROMA1";
            this.numericUpDown_CHROMA1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CHROMA1.TabIndex = 23;
            this.numericUpDown_CHROMA1.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // numericUpDown_CONTRAST1
            // 
            this.numericUpDown_CONTRAST1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_CONTRAST1.Location = new System.Drawing.Point(478, 65);
            this.numericUpDown_CONTRAST1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_CONTRAST1.Name = "numericUpDown_CONTRAST1";
            this.numericUpDown_CONTRAST1.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_CONTRAST1.TabIndex = 23;
            this.numericUpDown_CONTRAST1.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label_CONTRAST1
            // 
            this.label_CONTRAST1.AutoSize = true;
            this.label_CONTRAST1.Location = new System.Drawing.Point(413, 68);
            this.label_CONTRAST1.Name = "label_CONTRAST1";
            this.label_CONTRAST1.Size = new System.Drawing.Size(53, 12);
            this.label_CONTRAST1.TabIndex = 19;
            this.label_CONTRAST1.Text = "CONTRAST";
            // 
            // label_CHROMA1
            // 
            this.label_CHROMA1.AutoSize = true;
            this.label_CHROMA1.Location = new System.Drawing.Point(411, 28);
            this.label_CHROMA1.Name = "label_CHROMA1";
            this.label_CHROMA1.Size = new System.Drawing.Size(41, 12);
            this.label_CHROMA1.TabIndex = 19;
            this.label_CHROMA1.Text = "CHROMA";
            // 
            // label_LUM1
            // 
            this.label_LUM1.AutoSize = true;
            this.label_LUM1.Location = new System.Drawing.Point(194, 25);
            this.label_LUM1.Name = "label_LUM1";
            this.label_LUM1.Size = new System.Drawing.Size(23, 12);
            this.label_LUM1.TabIndex = 19;
            this.label_LUM1.Text = "LUM";
            // 
            // label_V3
            // 
            this.label_V3.AutoSize = true;
            this.label_V3.Location = new System.Drawing.Point(558, 307);
            this.label_V3.Name = "label_V3";
            this.label_V3.Size = new System.Drawing.Size(29, 12);
            this.label_V3.TabIndex = 59;
            this.label_V3.Text = "V3.0";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(499, 307);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(53, 12);
            this.label_version.TabIndex = 58;
            this.label_version.Text = "Version:";
            // 
            // AVSDI_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AVSDI_UserControl";
            this.Size = new System.Drawing.Size(615, 349);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_enc3.ResumeLayout(false);
            this.groupBox_enc3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST3)).EndInit();
            this.groupBox_enc2.ResumeLayout(false);
            this.groupBox_enc2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST2)).EndInit();
            this.groupBox_enc1.ResumeLayout(false);
            this.groupBox_enc1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HUE1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LUM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CHROMA1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CONTRAST1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_enc1;
        private System.Windows.Forms.GroupBox groupBox_enc3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel3;
        private System.Windows.Forms.NumericUpDown numericUpDown_HUE3;
        private System.Windows.Forms.Label label_HUE3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LUM3;
        private System.Windows.Forms.Label label_videopixel3;
        private System.Windows.Forms.NumericUpDown numericUpDown_CHROMA3;
        private System.Windows.Forms.NumericUpDown numericUpDown_CONTRAST3;
        private System.Windows.Forms.Label label_CONTRAST3;
        private System.Windows.Forms.Label label_CHROMA3;
        private System.Windows.Forms.Label label_LUM3;
        private System.Windows.Forms.GroupBox groupBox_enc2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel2;
        private System.Windows.Forms.NumericUpDown numericUpDown_HUE2;
        private System.Windows.Forms.Label label_HUE2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LUM2;
        private System.Windows.Forms.Label label_videopixel2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CHROMA2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CONTRAST2;
        private System.Windows.Forms.Label label_CONTRAST2;
        private System.Windows.Forms.Label label_CHROMA2;
        private System.Windows.Forms.Label label_LUM2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_videopixel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_HUE1;
        private System.Windows.Forms.Label label_HUE1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LUM1;
        private System.Windows.Forms.Label label_videopixel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CHROMA1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CONTRAST1;
        private System.Windows.Forms.Label label_CONTRAST1;
        private System.Windows.Forms.Label label_CHROMA1;
        private System.Windows.Forms.Label label_LUM1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_input3;
        private System.Windows.Forms.Label label_input3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_input2;
        private System.Windows.Forms.Label label_input2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_input1;
        private System.Windows.Forms.Label label_input1;
        private System.Windows.Forms.Label label_V3;
        private System.Windows.Forms.Label label_version;
    }
}
