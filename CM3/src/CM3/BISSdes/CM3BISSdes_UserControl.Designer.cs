using DevComponents.DotNetBar;
using wfDvbBISSe;

namespace CM3.BISSdes
{
    partial class CM3BISSdes_UserControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CM3BISSdes_UserControl));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_Tuner = new System.Windows.Forms.GroupBox();
            this.label_DeviceUid1 = new System.Windows.Forms.Label();
            this.textBox_injectdeid1 = new System.Windows.Forms.TextBox();
            this.textBox_DeviceUid1 = new System.Windows.Forms.TextBox();
            this.button_search1 = new System.Windows.Forms.Button();
            this.label_v = new System.Windows.Forms.Label();
            this.numericUpDown_LO1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_pl1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_fhl1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dk1 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEx_f22k1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_workmode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_Modulation1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_jh1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_choice1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_mode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_lx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_fhl = new System.Windows.Forms.Label();
            this.label_dk = new System.Windows.Forms.Label();
            this.label_F22k = new System.Windows.Forms.Label();
            this.label_workmode = new System.Windows.Forms.Label();
            this.label_Modulation = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_LO = new System.Windows.Forms.Label();
            this.label_jh = new System.Windows.Forms.Label();
            this.label_pl = new System.Windows.Forms.Label();
            this.label_kbps = new System.Windows.Forms.Label();
            this.label_mmm = new System.Windows.Forms.Label();
            this.label_choice1 = new System.Windows.Forms.Label();
            this.label_m = new System.Windows.Forms.Label();
            this.label_injectdeid1 = new System.Windows.Forms.Label();
            this.label_mode1 = new System.Windows.Forms.Label();
            this.label_mm = new System.Windows.Forms.Label();
            this.label_lx = new System.Windows.Forms.Label();
            this.groupBox_decode = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.CHn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Names = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox_buf1 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox_Tuner2 = new System.Windows.Forms.GroupBox();
            this.label_DeviceUid2 = new System.Windows.Forms.Label();
            this.textBox_DeviceUid2 = new System.Windows.Forms.TextBox();
            this.comboBoxEx_choice2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_mode2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_choice2 = new System.Windows.Forms.Label();
            this.label_injectdeid2 = new System.Windows.Forms.Label();
            this.label_mode2 = new System.Windows.Forms.Label();
            this.textBox_injectdeid2 = new System.Windows.Forms.TextBox();
            this.button_search2 = new System.Windows.Forms.Button();
            this.comboBoxEx_workmode2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_workmode2 = new System.Windows.Forms.Label();
            this.label_v2 = new System.Windows.Forms.Label();
            this.numericUpDown_LO2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_pl2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_fhl2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dk2 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEx_f22k2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_Modulation2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_jh2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_lx2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_fhl2 = new System.Windows.Forms.Label();
            this.label_dk2 = new System.Windows.Forms.Label();
            this.label_F22k2 = new System.Windows.Forms.Label();
            this.label_Modulation2 = new System.Windows.Forms.Label();
            this.label_Version2 = new System.Windows.Forms.Label();
            this.label_LO1 = new System.Windows.Forms.Label();
            this.label_jh2 = new System.Windows.Forms.Label();
            this.label_pl2 = new System.Windows.Forms.Label();
            this.label_kbps2 = new System.Windows.Forms.Label();
            this.label_mmm2 = new System.Windows.Forms.Label();
            this.label_m2 = new System.Windows.Forms.Label();
            this.label_mm2 = new System.Windows.Forms.Label();
            this.label_lx2 = new System.Windows.Forms.Label();
            this.groupBox_decode2 = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox_buf2 = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox_Tuner3 = new System.Windows.Forms.GroupBox();
            this.label_DeviceUid3 = new System.Windows.Forms.Label();
            this.textBox_DeviceUid3 = new System.Windows.Forms.TextBox();
            this.comboBoxEx_choice3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_mode3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_choice3 = new System.Windows.Forms.Label();
            this.label_injectdeid3 = new System.Windows.Forms.Label();
            this.label_mode3 = new System.Windows.Forms.Label();
            this.textBox_injectdeid3 = new System.Windows.Forms.TextBox();
            this.button_search3 = new System.Windows.Forms.Button();
            this.comboBoxEx_workmode3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_workmode3 = new System.Windows.Forms.Label();
            this.label_v3 = new System.Windows.Forms.Label();
            this.numericUpDown_LO3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_pl3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_fhl3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dk3 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEx_f22k3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_Modulation3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_jh3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx_lx3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label_fhl3 = new System.Windows.Forms.Label();
            this.label_dk3 = new System.Windows.Forms.Label();
            this.label_F22k3 = new System.Windows.Forms.Label();
            this.label_Modulation3 = new System.Windows.Forms.Label();
            this.label_Version3 = new System.Windows.Forms.Label();
            this.label_LO2 = new System.Windows.Forms.Label();
            this.label_jh3 = new System.Windows.Forms.Label();
            this.label_pl3 = new System.Windows.Forms.Label();
            this.label_kbps3 = new System.Windows.Forms.Label();
            this.label_mmm3 = new System.Windows.Forms.Label();
            this.label_m3 = new System.Windows.Forms.Label();
            this.label_mm3 = new System.Windows.Forms.Label();
            this.label_lx3 = new System.Windows.Forms.Label();
            this.groupBox_decode3 = new System.Windows.Forms.GroupBox();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox_buf3 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.wfDvbBISSe1 = new WfDvbBISSe();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_Tuner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fhl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dk1)).BeginInit();
            this.groupBox_decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox_Tuner2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fhl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dk2)).BeginInit();
            this.groupBox_decode2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox_Tuner3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fhl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dk3)).BeginInit();
            this.groupBox_decode3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(113, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(725, 559);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox_Tuner);
            this.tabPage1.Controls.Add(this.groupBox_decode);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(717, 534);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "channel-1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox_Tuner
            // 
            this.groupBox_Tuner.Controls.Add(this.label_DeviceUid1);
            this.groupBox_Tuner.Controls.Add(this.textBox_injectdeid1);
            this.groupBox_Tuner.Controls.Add(this.textBox_DeviceUid1);
            this.groupBox_Tuner.Controls.Add(this.button_search1);
            this.groupBox_Tuner.Controls.Add(this.label_v);
            this.groupBox_Tuner.Controls.Add(this.numericUpDown_LO1);
            this.groupBox_Tuner.Controls.Add(this.numericUpDown_pl1);
            this.groupBox_Tuner.Controls.Add(this.numericUpDown_fhl1);
            this.groupBox_Tuner.Controls.Add(this.numericUpDown_dk1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_f22k1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_workmode1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_Modulation1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_jh1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_choice1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_mode1);
            this.groupBox_Tuner.Controls.Add(this.comboBoxEx_lx1);
            this.groupBox_Tuner.Controls.Add(this.label_fhl);
            this.groupBox_Tuner.Controls.Add(this.label_dk);
            this.groupBox_Tuner.Controls.Add(this.label_F22k);
            this.groupBox_Tuner.Controls.Add(this.label_workmode);
            this.groupBox_Tuner.Controls.Add(this.label_Modulation);
            this.groupBox_Tuner.Controls.Add(this.label_Version);
            this.groupBox_Tuner.Controls.Add(this.label_LO);
            this.groupBox_Tuner.Controls.Add(this.label_jh);
            this.groupBox_Tuner.Controls.Add(this.label_pl);
            this.groupBox_Tuner.Controls.Add(this.label_kbps);
            this.groupBox_Tuner.Controls.Add(this.label_mmm);
            this.groupBox_Tuner.Controls.Add(this.label_choice1);
            this.groupBox_Tuner.Controls.Add(this.label_m);
            this.groupBox_Tuner.Controls.Add(this.label_injectdeid1);
            this.groupBox_Tuner.Controls.Add(this.label_mode1);
            this.groupBox_Tuner.Controls.Add(this.label_mm);
            this.groupBox_Tuner.Controls.Add(this.label_lx);
            this.groupBox_Tuner.Location = new System.Drawing.Point(7, 9);
            this.groupBox_Tuner.Name = "groupBox_Tuner";
            this.groupBox_Tuner.Size = new System.Drawing.Size(696, 217);
            this.groupBox_Tuner.TabIndex = 5;
            this.groupBox_Tuner.TabStop = false;
            this.groupBox_Tuner.Text = "Tuner Param";
            // 
            // label_DeviceUid1
            // 
            this.label_DeviceUid1.AutoSize = true;
            this.label_DeviceUid1.Location = new System.Drawing.Point(227, 190);
            this.label_DeviceUid1.Name = "label_DeviceUid1";
            this.label_DeviceUid1.Size = new System.Drawing.Size(65, 12);
            this.label_DeviceUid1.TabIndex = 4;
            this.label_DeviceUid1.Text = "DeviceUid:";
            // 
            // textBox_injectdeid1
            // 
            this.textBox_injectdeid1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_injectdeid1.ForeColor = System.Drawing.Color.Blue;
            this.textBox_injectdeid1.Location = new System.Drawing.Point(81, 186);
            this.textBox_injectdeid1.Name = "textBox_injectdeid1";
            this.textBox_injectdeid1.ShortcutsEnabled = false;
            this.textBox_injectdeid1.Size = new System.Drawing.Size(133, 21);
            this.textBox_injectdeid1.TabIndex = 60;
            this.textBox_injectdeid1.Text = "00-00-00-00-00-00-00";
            this.textBox_injectdeid1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_buf_MouseClick_InjectedId1);
            this.textBox_injectdeid1.FontChanged += new System.EventHandler(this.HexTextBox_FontChanged_InjectedId1);
            this.textBox_injectdeid1.ForeColorChanged += new System.EventHandler(this.HexTextBox_ForeColorChanged_InjectedId1);
            this.textBox_injectdeid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_buf_KeyDown_InjectedId1);
            this.textBox_injectdeid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_buf_KeyPress_InjectedId1);
            // 
            // textBox_DeviceUid1
            // 
            this.textBox_DeviceUid1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox_DeviceUid1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_DeviceUid1.ForeColor = System.Drawing.Color.Blue;
            this.textBox_DeviceUid1.Location = new System.Drawing.Point(314, 186);
            this.textBox_DeviceUid1.Name = "textBox_DeviceUid1";
            this.textBox_DeviceUid1.ReadOnly = true;
            this.textBox_DeviceUid1.Size = new System.Drawing.Size(343, 21);
            this.textBox_DeviceUid1.TabIndex = 60;
            this.textBox_DeviceUid1.Text = "0";
            // 
            // button_search1
            // 
            this.button_search1.Location = new System.Drawing.Point(582, 144);
            this.button_search1.Name = "button_search1";
            this.button_search1.Size = new System.Drawing.Size(75, 27);
            this.button_search1.TabIndex = 59;
            this.button_search1.Text = "search";
            this.button_search1.UseVisualStyleBackColor = true;
            this.button_search1.Click += new System.EventHandler(this.button_search_Click);
            // 
            // label_v
            // 
            this.label_v.AutoSize = true;
            this.label_v.Location = new System.Drawing.Point(543, 154);
            this.label_v.Name = "label_v";
            this.label_v.Size = new System.Drawing.Size(11, 12);
            this.label_v.TabIndex = 58;
            this.label_v.Text = "0";
            // 
            // numericUpDown_LO1
            //             
            this.numericUpDown_LO1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LO1.Location = new System.Drawing.Point(81, 65);
            this.numericUpDown_LO1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_LO1.Name = "numericUpDown_LO1";
            this.numericUpDown_LO1.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_LO1.TabIndex = 24;
            this.numericUpDown_LO1.Validating += new System.ComponentModel.CancelEventHandler(this.SetLO1_Value);
            // 
            // numericUpDown_pl1
            // 
            this.numericUpDown_pl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_pl1.Location = new System.Drawing.Point(81, 111);
            this.numericUpDown_pl1.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_pl1.Name = "numericUpDown_pl1";
            this.numericUpDown_pl1.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_pl1.TabIndex = 24;
            this.numericUpDown_pl1.Validating += new System.ComponentModel.CancelEventHandler(this.SetPl1_Value);
            // 
            // numericUpDown_fhl1
            // 
            this.numericUpDown_fhl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_fhl1.Location = new System.Drawing.Point(315, 26);
            this.numericUpDown_fhl1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_fhl1.Name = "numericUpDown_fhl1";
            this.numericUpDown_fhl1.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_fhl1.TabIndex = 24;
            // 
            // numericUpDown_dk1
            // 
            this.numericUpDown_dk1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_dk1.Location = new System.Drawing.Point(314, 67);
            this.numericUpDown_dk1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_dk1.Name = "numericUpDown_dk1";
            this.numericUpDown_dk1.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_dk1.TabIndex = 24;
            // 
            // comboBoxEx_f22k1
            // 
            this.comboBoxEx_f22k1.DisplayMember = "Text";
            this.comboBoxEx_f22k1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_f22k1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_f22k1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_f22k1.FormattingEnabled = true;
            this.comboBoxEx_f22k1.ItemHeight = 15;
            this.comboBoxEx_f22k1.Location = new System.Drawing.Point(546, 67);
            this.comboBoxEx_f22k1.Name = "comboBoxEx_f22k1";
            this.comboBoxEx_f22k1.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_f22k1.TabIndex = 57;
            // 
            // comboBoxEx_workmode1
            // 
            this.comboBoxEx_workmode1.DisplayMember = "Text";
            this.comboBoxEx_workmode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_workmode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_workmode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_workmode1.FormattingEnabled = true;
            this.comboBoxEx_workmode1.ItemHeight = 15;
            this.comboBoxEx_workmode1.Location = new System.Drawing.Point(314, 111);
            this.comboBoxEx_workmode1.Name = "comboBoxEx_workmode1";
            this.comboBoxEx_workmode1.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_workmode1.TabIndex = 57;
            // 
            // comboBoxEx_Modulation1
            // 
            this.comboBoxEx_Modulation1.DisplayMember = "Text";
            this.comboBoxEx_Modulation1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Modulation1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Modulation1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_Modulation1.FormattingEnabled = true;
            this.comboBoxEx_Modulation1.ItemHeight = 15;
            this.comboBoxEx_Modulation1.Location = new System.Drawing.Point(545, 111);
            this.comboBoxEx_Modulation1.Name = "comboBoxEx_Modulation1";
            this.comboBoxEx_Modulation1.Size = new System.Drawing.Size(112, 21);
            this.comboBoxEx_Modulation1.TabIndex = 57;
            // 
            // comboBoxEx_jh1
            // 
            this.comboBoxEx_jh1.DisplayMember = "Text";
            this.comboBoxEx_jh1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_jh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_jh1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_jh1.FormattingEnabled = true;
            this.comboBoxEx_jh1.ItemHeight = 15;
            this.comboBoxEx_jh1.Location = new System.Drawing.Point(546, 24);
            this.comboBoxEx_jh1.Name = "comboBoxEx_jh1";
            this.comboBoxEx_jh1.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_jh1.TabIndex = 57;
            // 
            // comboBoxEx_choice1
            // 
            this.comboBoxEx_choice1.DisplayMember = "Text";
            this.comboBoxEx_choice1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_choice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_choice1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_choice1.FormattingEnabled = true;
            this.comboBoxEx_choice1.ItemHeight = 15;
            this.comboBoxEx_choice1.Location = new System.Drawing.Point(314, 149);
            this.comboBoxEx_choice1.Name = "comboBoxEx_choice1";
            this.comboBoxEx_choice1.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_choice1.TabIndex = 57;
            this.comboBoxEx_choice1.SelectionChangeCommitted += new System.EventHandler(this.Biss_ChoiceSelect1);
            // 
            // comboBoxEx_mode1
            // 
            this.comboBoxEx_mode1.DisplayMember = "Text";
            this.comboBoxEx_mode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_mode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_mode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_mode1.FormattingEnabled = true;
            this.comboBoxEx_mode1.ItemHeight = 15;
            this.comboBoxEx_mode1.Location = new System.Drawing.Point(81, 149);
            this.comboBoxEx_mode1.Name = "comboBoxEx_mode1";
            this.comboBoxEx_mode1.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_mode1.TabIndex = 57;
            this.comboBoxEx_mode1.SelectionChangeCommitted += new System.EventHandler(this.Biss_ModeSelect1);
            // 
            // comboBoxEx_lx1
            // 
            this.comboBoxEx_lx1.DisplayMember = "Text";
            this.comboBoxEx_lx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_lx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_lx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_lx1.FormattingEnabled = true;
            this.comboBoxEx_lx1.ItemHeight = 15;
            this.comboBoxEx_lx1.Location = new System.Drawing.Point(81, 23);
            this.comboBoxEx_lx1.Name = "comboBoxEx_lx1";
            this.comboBoxEx_lx1.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_lx1.TabIndex = 57;
            // 
            // label_fhl
            // 
            this.label_fhl.AutoSize = true;
            this.label_fhl.Location = new System.Drawing.Point(232, 33);
            this.label_fhl.Name = "label_fhl";
            this.label_fhl.Size = new System.Drawing.Size(77, 12);
            this.label_fhl.TabIndex = 4;
            this.label_fhl.Text = "Symbol Rate:";
            // 
            // label_dk
            // 
            this.label_dk.AutoSize = true;
            this.label_dk.Location = new System.Drawing.Point(232, 74);
            this.label_dk.Name = "label_dk";
            this.label_dk.Size = new System.Drawing.Size(65, 12);
            this.label_dk.TabIndex = 4;
            this.label_dk.Text = "BandWidth:";
            // 
            // label_F22k
            // 
            this.label_F22k.AutoSize = true;
            this.label_F22k.Location = new System.Drawing.Point(468, 71);
            this.label_F22k.Name = "label_F22k";
            this.label_F22k.Size = new System.Drawing.Size(35, 12);
            this.label_F22k.TabIndex = 4;
            this.label_F22k.Text = "F22K:";
            // 
            // label_workmode
            // 
            this.label_workmode.AutoSize = true;
            this.label_workmode.Location = new System.Drawing.Point(232, 116);
            this.label_workmode.Name = "label_workmode";
            this.label_workmode.Size = new System.Drawing.Size(59, 12);
            this.label_workmode.TabIndex = 4;
            this.label_workmode.Text = "workmode:";
            // 
            // label_Modulation
            // 
            this.label_Modulation.AutoSize = true;
            this.label_Modulation.Location = new System.Drawing.Point(468, 116);
            this.label_Modulation.Name = "label_Modulation";
            this.label_Modulation.Size = new System.Drawing.Size(71, 12);
            this.label_Modulation.TabIndex = 4;
            this.label_Modulation.Text = "Modulation:";
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(468, 155);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(53, 12);
            this.label_Version.TabIndex = 4;
            this.label_Version.Text = "Version:";
            // 
            // label_LO
            // 
            this.label_LO.AutoSize = true;
            this.label_LO.Location = new System.Drawing.Point(6, 70);
            this.label_LO.Name = "label_LO";
            this.label_LO.Size = new System.Drawing.Size(23, 12);
            this.label_LO.TabIndex = 4;
            this.label_LO.Text = "LO:";
            // 
            // label_jh
            // 
            this.label_jh.AutoSize = true;
            this.label_jh.Location = new System.Drawing.Point(468, 28);
            this.label_jh.Name = "label_jh";
            this.label_jh.Size = new System.Drawing.Size(83, 12);
            this.label_jh.TabIndex = 4;
            this.label_jh.Text = "Polarization:";
            // 
            // label_pl
            // 
            this.label_pl.AutoSize = true;
            this.label_pl.Location = new System.Drawing.Point(6, 116);
            this.label_pl.Name = "label_pl";
            this.label_pl.Size = new System.Drawing.Size(65, 12);
            this.label_pl.TabIndex = 4;
            this.label_pl.Text = "Frequency:";
            // 
            // label_kbps
            // 
            this.label_kbps.AutoSize = true;
            this.label_kbps.Location = new System.Drawing.Point(426, 32);
            this.label_kbps.Name = "label_kbps";
            this.label_kbps.Size = new System.Drawing.Size(29, 12);
            this.label_kbps.TabIndex = 4;
            this.label_kbps.Text = "Kbps";
            // 
            // label_mmm
            // 
            this.label_mmm.AutoSize = true;
            this.label_mmm.Location = new System.Drawing.Point(191, 70);
            this.label_mmm.Name = "label_mmm";
            this.label_mmm.Size = new System.Drawing.Size(23, 12);
            this.label_mmm.TabIndex = 4;
            this.label_mmm.Text = "MHz";
            // 
            // label_choice1
            // 
            this.label_choice1.AutoSize = true;
            this.label_choice1.Location = new System.Drawing.Point(232, 154);
            this.label_choice1.Name = "label_choice1";
            this.label_choice1.Size = new System.Drawing.Size(47, 12);
            this.label_choice1.TabIndex = 4;
            this.label_choice1.Text = "Choice:";
            // 
            // label_m
            // 
            this.label_m.AutoSize = true;
            this.label_m.Location = new System.Drawing.Point(426, 70);
            this.label_m.Name = "label_m";
            this.label_m.Size = new System.Drawing.Size(23, 12);
            this.label_m.TabIndex = 4;
            this.label_m.Text = "MHz";
            // 
            // label_injectdeid1
            // 
            this.label_injectdeid1.AutoSize = true;
            this.label_injectdeid1.Location = new System.Drawing.Point(5, 190);
            this.label_injectdeid1.Name = "label_injectdeid1";
            this.label_injectdeid1.Size = new System.Drawing.Size(71, 12);
            this.label_injectdeid1.TabIndex = 4;
            this.label_injectdeid1.Text = "InjectedId:";
            // 
            // label_mode1
            // 
            this.label_mode1.AutoSize = true;
            this.label_mode1.Location = new System.Drawing.Point(6, 154);
            this.label_mode1.Name = "label_mode1";
            this.label_mode1.Size = new System.Drawing.Size(35, 12);
            this.label_mode1.TabIndex = 4;
            this.label_mode1.Text = "Mode:";
            // 
            // label_mm
            // 
            this.label_mm.AutoSize = true;
            this.label_mm.Location = new System.Drawing.Point(191, 116);
            this.label_mm.Name = "label_mm";
            this.label_mm.Size = new System.Drawing.Size(23, 12);
            this.label_mm.TabIndex = 4;
            this.label_mm.Text = "MHz";
            // 
            // label_lx
            // 
            this.label_lx.AutoSize = true;
            this.label_lx.Location = new System.Drawing.Point(6, 28);
            this.label_lx.Name = "label_lx";
            this.label_lx.Size = new System.Drawing.Size(65, 12);
            this.label_lx.TabIndex = 4;
            this.label_lx.Text = "Typetuner:";
            // 
            // groupBox_decode
            // 
            this.groupBox_decode.Controls.Add(this.dataGridView1);
            this.dataGridView1.Controls.Add(this.richTextBox_buf1);
            this.groupBox_decode.Location = new System.Drawing.Point(8, 232);
            this.groupBox_decode.Name = "groupBox_decode";
            this.groupBox_decode.Size = new System.Drawing.Size(695, 277);
            this.groupBox_decode.TabIndex = 4;
            this.groupBox_decode.TabStop = false;
            this.groupBox_decode.Text = "TS";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CHn,
            this.Names,
            this.Sid,
            this.PID,
            this.Type,
            this.JKey});
            this.dataGridView1.Location = new System.Drawing.Point(6, 31);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(683, 240);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // 
            // CHn
            // 
            dataGridViewCellStyle1.NullValue = "0";
            this.CHn.DefaultCellStyle = dataGridViewCellStyle1;
            this.CHn.Frozen = true;
            this.CHn.HeaderText = "number";
            this.CHn.Name = "CHn";
            this.CHn.ReadOnly = true;
            this.CHn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CHn.Width = 85;
            // 
            // Names
            // 
            this.Names.Frozen = true;
            this.Names.HeaderText = "Program name";
            this.Names.Name = "Names";
            this.Names.ReadOnly = true;
            this.Names.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Names.Width = 120;
            // 
            // Sid
            // 
            this.Sid.Frozen = true;
            this.Sid.HeaderText = "SID";
            this.Sid.Name = "Sid";
            this.Sid.ReadOnly = true;
            this.Sid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Sid.Width = 85;
            // 
            // PID
            // 
            this.PID.HeaderText = "流PID";
            this.PID.Name = "PID";
            this.PID.ReadOnly = true;
            this.PID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.HeaderText = "流类型";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // JKey
            // 
            dataGridViewCellStyle2.NullValue = null;
            this.JKey.DefaultCellStyle = dataGridViewCellStyle2;
            this.JKey.HeaderText = "Key";
            this.JKey.Name = "JKey";
            this.JKey.ReadOnly = true;
            this.JKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JKey.Width = 165;             
            // 
            // richTextBox_buf1
            // 
            this.richTextBox_buf1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.richTextBox_buf1.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox_buf1.Location = new System.Drawing.Point(498, 4);
            this.richTextBox_buf1.Name = "richTextBox_buf1";
            this.richTextBox_buf1.ShortcutsEnabled = false;
            this.richTextBox_buf1.Size = new System.Drawing.Size(158, 21);
            this.richTextBox_buf1.TabIndex = 60;
            this.richTextBox_buf1.Text = "00-00-00-00-00-00-00-00";
            this.richTextBox_buf1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_buf_MouseClick1);
            this.richTextBox_buf1.FontChanged += new System.EventHandler(this.HexTextBox_FontChanged1);
            this.richTextBox_buf1.ForeColorChanged += new System.EventHandler(this.HexTextBox_ForeColorChanged1);
            this.richTextBox_buf1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_buf_KeyDown1);
            this.richTextBox_buf1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_buf_KeyPress1);
            this.richTextBox_buf1.Validated += new System.EventHandler(this.textBox1_Validating1);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox_Tuner2);
            this.tabPage2.Controls.Add(this.groupBox_decode2);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(717, 534);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "channel-2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox_Tuner2
            // 
            this.groupBox_Tuner2.Controls.Add(this.label_DeviceUid2);
            this.groupBox_Tuner2.Controls.Add(this.textBox_DeviceUid2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_choice2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_mode2);
            this.groupBox_Tuner2.Controls.Add(this.label_choice2);
            this.groupBox_Tuner2.Controls.Add(this.label_injectdeid2);
            this.groupBox_Tuner2.Controls.Add(this.label_mode2);
            this.groupBox_Tuner2.Controls.Add(this.textBox_injectdeid2);
            this.groupBox_Tuner2.Controls.Add(this.button_search2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_workmode2);
            this.groupBox_Tuner2.Controls.Add(this.label_workmode2);
            this.groupBox_Tuner2.Controls.Add(this.label_v2);
            this.groupBox_Tuner2.Controls.Add(this.numericUpDown_LO2);
            this.groupBox_Tuner2.Controls.Add(this.numericUpDown_pl2);
            this.groupBox_Tuner2.Controls.Add(this.numericUpDown_fhl2);
            this.groupBox_Tuner2.Controls.Add(this.numericUpDown_dk2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_f22k2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_Modulation2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_jh2);
            this.groupBox_Tuner2.Controls.Add(this.comboBoxEx_lx2);
            this.groupBox_Tuner2.Controls.Add(this.label_fhl2);
            this.groupBox_Tuner2.Controls.Add(this.label_dk2);
            this.groupBox_Tuner2.Controls.Add(this.label_F22k2);
            this.groupBox_Tuner2.Controls.Add(this.label_Modulation2);
            this.groupBox_Tuner2.Controls.Add(this.label_Version2);
            this.groupBox_Tuner2.Controls.Add(this.label_LO1);
            this.groupBox_Tuner2.Controls.Add(this.label_jh2);
            this.groupBox_Tuner2.Controls.Add(this.label_pl2);
            this.groupBox_Tuner2.Controls.Add(this.label_kbps2);
            this.groupBox_Tuner2.Controls.Add(this.label_mmm2);
            this.groupBox_Tuner2.Controls.Add(this.label_m2);
            this.groupBox_Tuner2.Controls.Add(this.label_mm2);
            this.groupBox_Tuner2.Controls.Add(this.label_lx2);
            this.groupBox_Tuner2.Location = new System.Drawing.Point(7, 11);
            this.groupBox_Tuner2.Name = "groupBox_Tuner2";
            this.groupBox_Tuner2.Size = new System.Drawing.Size(694, 220);
            this.groupBox_Tuner2.TabIndex = 7;
            this.groupBox_Tuner2.TabStop = false;
            this.groupBox_Tuner2.Text = "Tuner Param";
            // 
            // label_DeviceUid2
            // 
            this.label_DeviceUid2.AutoSize = true;
            this.label_DeviceUid2.Location = new System.Drawing.Point(227, 192);
            this.label_DeviceUid2.Name = "label_DeviceUid2";
            this.label_DeviceUid2.Size = new System.Drawing.Size(65, 12);
            this.label_DeviceUid2.TabIndex = 68;
            this.label_DeviceUid2.Text = "DeviceUid:";
            // 
            // textBox_DeviceUid2
            // 
            this.textBox_DeviceUid2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox_DeviceUid2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_DeviceUid2.ForeColor = System.Drawing.Color.Blue;
            this.textBox_DeviceUid2.Location = new System.Drawing.Point(314, 188);
            this.textBox_DeviceUid2.Name = "textBox_DeviceUid2";
            this.textBox_DeviceUid2.ReadOnly = true;
            this.textBox_DeviceUid2.Size = new System.Drawing.Size(343, 21);
            this.textBox_DeviceUid2.TabIndex = 69;
            this.textBox_DeviceUid2.Text = "0";
            // 
            // comboBoxEx_choice2
            // 
            this.comboBoxEx_choice2.DisplayMember = "Text";
            this.comboBoxEx_choice2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_choice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_choice2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_choice2.FormattingEnabled = true;
            this.comboBoxEx_choice2.ItemHeight = 15;
            this.comboBoxEx_choice2.Location = new System.Drawing.Point(314, 153);
            this.comboBoxEx_choice2.Name = "comboBoxEx_choice2";
            this.comboBoxEx_choice2.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_choice2.TabIndex = 66;
            this.comboBoxEx_choice2.SelectionChangeCommitted += new System.EventHandler(this.Biss_ChoiceSelect2);
            // 
            // comboBoxEx_mode2
            // 
            this.comboBoxEx_mode2.DisplayMember = "Text";
            this.comboBoxEx_mode2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_mode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_mode2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_mode2.FormattingEnabled = true;
            this.comboBoxEx_mode2.ItemHeight = 15;
            this.comboBoxEx_mode2.Location = new System.Drawing.Point(81, 153);
            this.comboBoxEx_mode2.Name = "comboBoxEx_mode2";
            this.comboBoxEx_mode2.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_mode2.TabIndex = 67;
            this.comboBoxEx_mode2.SelectionChangeCommitted += new System.EventHandler(this.Biss_ModeSelect2);
            // 
            // label_choice2
            // 
            this.label_choice2.AutoSize = true;
            this.label_choice2.Location = new System.Drawing.Point(232, 158);
            this.label_choice2.Name = "label_choice2";
            this.label_choice2.Size = new System.Drawing.Size(47, 12);
            this.label_choice2.TabIndex = 63;
            this.label_choice2.Text = "Choice:";
            // 
            // label_injectdeid2
            // 
            this.label_injectdeid2.AutoSize = true;
            this.label_injectdeid2.Location = new System.Drawing.Point(9, 193);
            this.label_injectdeid2.Name = "label_injectdeid2";
            this.label_injectdeid2.Size = new System.Drawing.Size(71, 12);
            this.label_injectdeid2.TabIndex = 64;
            this.label_injectdeid2.Text = "InjectedId:";
            // 
            // label_mode2
            // 
            this.label_mode2.AutoSize = true;
            this.label_mode2.Location = new System.Drawing.Point(10, 158);
            this.label_mode2.Name = "label_mode2";
            this.label_mode2.Size = new System.Drawing.Size(35, 12);
            this.label_mode2.TabIndex = 65;
            this.label_mode2.Text = "Mode:";
            // 
            // textBox_injectdeid2
            // 
            this.textBox_injectdeid2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_injectdeid2.ForeColor = System.Drawing.Color.Blue;
            this.textBox_injectdeid2.Location = new System.Drawing.Point(81, 188);
            this.textBox_injectdeid2.Name = "textBox_injectdeid2";
            this.textBox_injectdeid2.ShortcutsEnabled = false;
            this.textBox_injectdeid2.Size = new System.Drawing.Size(135, 21);
            this.textBox_injectdeid2.TabIndex = 62;
            this.textBox_injectdeid2.Text = "00-00-00-00-00-00-00";
            this.textBox_injectdeid2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_buf_MouseClick_InjectedId2);
            this.textBox_injectdeid2.FontChanged += new System.EventHandler(this.HexTextBox_FontChanged_InjectedId2);
            this.textBox_injectdeid2.ForeColorChanged += new System.EventHandler(this.HexTextBox_ForeColorChanged_InjectedId2);
            this.textBox_injectdeid2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_buf_KeyDown_InjectedId2);
            this.textBox_injectdeid2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_buf_KeyPress_InjectedId2);
            // 
            // button_search2
            // 
            this.button_search2.Location = new System.Drawing.Point(582, 146);
            this.button_search2.Name = "button_search2";
            this.button_search2.Size = new System.Drawing.Size(75, 27);
            this.button_search2.TabIndex = 61;
            this.button_search2.Text = "search";
            this.button_search2.UseVisualStyleBackColor = true;
            this.button_search2.Click += new System.EventHandler(this.button_search1_Click);
            // 
            // comboBoxEx_workmode2
            // 
            this.comboBoxEx_workmode2.DisplayMember = "Text";
            this.comboBoxEx_workmode2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_workmode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_workmode2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_workmode2.FormattingEnabled = true;
            this.comboBoxEx_workmode2.ItemHeight = 15;
            this.comboBoxEx_workmode2.Location = new System.Drawing.Point(314, 114);
            this.comboBoxEx_workmode2.Name = "comboBoxEx_workmode2";
            this.comboBoxEx_workmode2.Size = new System.Drawing.Size(102, 21);
            this.comboBoxEx_workmode2.TabIndex = 60;
            // 
            // label_workmode2
            // 
            this.label_workmode2.AutoSize = true;
            this.label_workmode2.Location = new System.Drawing.Point(232, 119);
            this.label_workmode2.Name = "label_workmode2";
            this.label_workmode2.Size = new System.Drawing.Size(59, 12);
            this.label_workmode2.TabIndex = 59;
            this.label_workmode2.Text = "workmode:";
            // 
            // label_v2
            // 
            this.label_v2.AutoSize = true;
            this.label_v2.Location = new System.Drawing.Point(540, 158);
            this.label_v2.Name = "label_v2";
            this.label_v2.Size = new System.Drawing.Size(11, 12);
            this.label_v2.TabIndex = 58;
            this.label_v2.Text = "0";
            // 
            // numericUpDown_LO2
            //             
            this.numericUpDown_LO2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LO2.Location = new System.Drawing.Point(81, 69);
            this.numericUpDown_LO2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_LO2.Name = "numericUpDown_LO2";
            this.numericUpDown_LO2.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_LO2.TabIndex = 24;
            this.numericUpDown_LO2.Validating += new System.ComponentModel.CancelEventHandler(this.SetLO2_Value);
            // 
            // numericUpDown_pl2
            // 
            this.numericUpDown_pl2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_pl2.Location = new System.Drawing.Point(81, 117);
            this.numericUpDown_pl2.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_pl2.Name = "numericUpDown_pl2";
            this.numericUpDown_pl2.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_pl2.TabIndex = 24;
            this.numericUpDown_pl2.Validating += new System.ComponentModel.CancelEventHandler(this.SetPl2_Value);
            // 
            // numericUpDown_fhl2
            // 
            this.numericUpDown_fhl2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_fhl2.Location = new System.Drawing.Point(314, 26);
            this.numericUpDown_fhl2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_fhl2.Name = "numericUpDown_fhl2";
            this.numericUpDown_fhl2.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_fhl2.TabIndex = 24;
            // 
            // numericUpDown_dk2
            // 
            this.numericUpDown_dk2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_dk2.Location = new System.Drawing.Point(314, 69);
            this.numericUpDown_dk2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_dk2.Name = "numericUpDown_dk2";
            this.numericUpDown_dk2.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_dk2.TabIndex = 24;
            // 
            // comboBoxEx_f22k2
            // 
            this.comboBoxEx_f22k2.DisplayMember = "Text";
            this.comboBoxEx_f22k2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_f22k2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_f22k2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_f22k2.FormattingEnabled = true;
            this.comboBoxEx_f22k2.ItemHeight = 15;
            this.comboBoxEx_f22k2.Location = new System.Drawing.Point(546, 67);
            this.comboBoxEx_f22k2.Name = "comboBoxEx_f22k2";
            this.comboBoxEx_f22k2.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_f22k2.TabIndex = 57;
            // 
            // comboBoxEx_Modulation2
            // 
            this.comboBoxEx_Modulation2.DisplayMember = "Text";
            this.comboBoxEx_Modulation2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Modulation2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Modulation2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_Modulation2.FormattingEnabled = true;
            this.comboBoxEx_Modulation2.ItemHeight = 15;
            this.comboBoxEx_Modulation2.Location = new System.Drawing.Point(546, 114);
            this.comboBoxEx_Modulation2.Name = "comboBoxEx_Modulation2";
            this.comboBoxEx_Modulation2.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_Modulation2.TabIndex = 57;
            // 
            // comboBoxEx_jh2
            // 
            this.comboBoxEx_jh2.DisplayMember = "Text";
            this.comboBoxEx_jh2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_jh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_jh2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_jh2.FormattingEnabled = true;
            this.comboBoxEx_jh2.ItemHeight = 15;
            this.comboBoxEx_jh2.Location = new System.Drawing.Point(546, 24);
            this.comboBoxEx_jh2.Name = "comboBoxEx_jh2";
            this.comboBoxEx_jh2.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_jh2.TabIndex = 57;
            // 
            // comboBoxEx_lx2
            // 
            this.comboBoxEx_lx2.DisplayMember = "Text";
            this.comboBoxEx_lx2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_lx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_lx2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_lx2.FormattingEnabled = true;
            this.comboBoxEx_lx2.ItemHeight = 15;
            this.comboBoxEx_lx2.Location = new System.Drawing.Point(81, 23);
            this.comboBoxEx_lx2.Name = "comboBoxEx_lx2";
            this.comboBoxEx_lx2.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_lx2.TabIndex = 57;
            // 
            // label_fhl2
            // 
            this.label_fhl2.AutoSize = true;
            this.label_fhl2.Location = new System.Drawing.Point(232, 28);
            this.label_fhl2.Name = "label_fhl2";
            this.label_fhl2.Size = new System.Drawing.Size(77, 12);
            this.label_fhl2.TabIndex = 4;
            this.label_fhl2.Text = "Symbol Rate:";
            // 
            // label_dk2
            // 
            this.label_dk2.AutoSize = true;
            this.label_dk2.Location = new System.Drawing.Point(232, 73);
            this.label_dk2.Name = "label_dk2";
            this.label_dk2.Size = new System.Drawing.Size(65, 12);
            this.label_dk2.TabIndex = 4;
            this.label_dk2.Text = "BandWidth:";
            // 
            // label_F22k2
            // 
            this.label_F22k2.AutoSize = true;
            this.label_F22k2.Location = new System.Drawing.Point(468, 71);
            this.label_F22k2.Name = "label_F22k2";
            this.label_F22k2.Size = new System.Drawing.Size(35, 12);
            this.label_F22k2.TabIndex = 4;
            this.label_F22k2.Text = "F22K:";
            // 
            // label_Modulation2
            // 
            this.label_Modulation2.AutoSize = true;
            this.label_Modulation2.Location = new System.Drawing.Point(468, 119);
            this.label_Modulation2.Name = "label_Modulation2";
            this.label_Modulation2.Size = new System.Drawing.Size(71, 12);
            this.label_Modulation2.TabIndex = 4;
            this.label_Modulation2.Text = "Modulation:";
            // 
            // label_Version2
            // 
            this.label_Version2.AutoSize = true;
            this.label_Version2.Location = new System.Drawing.Point(468, 159);
            this.label_Version2.Name = "label_Version2";
            this.label_Version2.Size = new System.Drawing.Size(53, 12);
            this.label_Version2.TabIndex = 4;
            this.label_Version2.Text = "Version:";
            // 
            // label_LO1
            // 
            this.label_LO1.AutoSize = true;
            this.label_LO1.Location = new System.Drawing.Point(10, 74);
            this.label_LO1.Name = "label_LO1";
            this.label_LO1.Size = new System.Drawing.Size(23, 12);
            this.label_LO1.TabIndex = 4;
            this.label_LO1.Text = "LO:";
            // 
            // label_jh2
            // 
            this.label_jh2.AutoSize = true;
            this.label_jh2.Location = new System.Drawing.Point(468, 28);
            this.label_jh2.Name = "label_jh2";
            this.label_jh2.Size = new System.Drawing.Size(83, 12);
            this.label_jh2.TabIndex = 4;
            this.label_jh2.Text = "Polarization:";
            // 
            // label_pl2
            // 
            this.label_pl2.AutoSize = true;
            this.label_pl2.Location = new System.Drawing.Point(10, 122);
            this.label_pl2.Name = "label_pl2";
            this.label_pl2.Size = new System.Drawing.Size(65, 12);
            this.label_pl2.TabIndex = 4;
            this.label_pl2.Text = "Frequency:";
            // 
            // label_kbps2
            // 
            this.label_kbps2.AutoSize = true;
            this.label_kbps2.Location = new System.Drawing.Point(430, 28);
            this.label_kbps2.Name = "label_kbps2";
            this.label_kbps2.Size = new System.Drawing.Size(29, 12);
            this.label_kbps2.TabIndex = 4;
            this.label_kbps2.Text = "Kbps";
            // 
            // label_mmm2
            // 
            this.label_mmm2.AutoSize = true;
            this.label_mmm2.Location = new System.Drawing.Point(193, 74);
            this.label_mmm2.Name = "label_mmm2";
            this.label_mmm2.Size = new System.Drawing.Size(23, 12);
            this.label_mmm2.TabIndex = 4;
            this.label_mmm2.Text = "MHz";
            // 
            // label_m2
            // 
            this.label_m2.AutoSize = true;
            this.label_m2.Location = new System.Drawing.Point(430, 73);
            this.label_m2.Name = "label_m2";
            this.label_m2.Size = new System.Drawing.Size(23, 12);
            this.label_m2.TabIndex = 4;
            this.label_m2.Text = "MHz";
            // 
            // label_mm2
            // 
            this.label_mm2.AutoSize = true;
            this.label_mm2.Location = new System.Drawing.Point(193, 122);
            this.label_mm2.Name = "label_mm2";
            this.label_mm2.Size = new System.Drawing.Size(23, 12);
            this.label_mm2.TabIndex = 4;
            this.label_mm2.Text = "MHz";
            // 
            // label_lx2
            // 
            this.label_lx2.AutoSize = true;
            this.label_lx2.Location = new System.Drawing.Point(6, 28);
            this.label_lx2.Name = "label_lx2";
            this.label_lx2.Size = new System.Drawing.Size(65, 12);
            this.label_lx2.TabIndex = 4;
            this.label_lx2.Text = "Typetuner:";
            // 
            // groupBox_decode2
            // 
            this.groupBox_decode2.Controls.Add(this.dataGridView2);
            this.dataGridView2.Controls.Add(this.richTextBox_buf2);
            this.groupBox_decode2.Location = new System.Drawing.Point(3, 237);
            this.groupBox_decode2.Name = "groupBox_decode2";
            this.groupBox_decode2.Size = new System.Drawing.Size(698, 272);
            this.groupBox_decode2.TabIndex = 6;
            this.groupBox_decode2.TabStop = false;
            this.groupBox_decode2.Text = "TS";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeight = 25;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.dataGridView2.Location = new System.Drawing.Point(6, 30);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(686, 236);
            this.dataGridView2.TabIndex = 1;
            this.dataGridView2.CurrentCellChanged += new System.EventHandler(this.dataGridView2_CurrentCellChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "number";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 85;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "Program name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "SID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 85;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.Frozen = true;
            this.dataGridViewTextBoxColumn4.HeaderText = "流PID";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.Frozen = true;
            this.dataGridViewTextBoxColumn5.HeaderText = "流类型";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.Frozen = true;
            this.dataGridViewTextBoxColumn6.HeaderText = "Key";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 165;
            // 
            // richTextBox_buf2
            // 
            this.richTextBox_buf2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.richTextBox_buf2.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox_buf2.Location = new System.Drawing.Point(501, 3);
            this.richTextBox_buf2.Name = "richTextBox_buf2";
            this.richTextBox_buf2.ShortcutsEnabled = false;
            this.richTextBox_buf2.Size = new System.Drawing.Size(160, 21);
            this.richTextBox_buf2.TabIndex = 62;
            this.richTextBox_buf2.Text = "00-00-00-00-00-00-00-00";
            this.richTextBox_buf2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_buf_MouseClick2);
            this.richTextBox_buf2.FontChanged += new System.EventHandler(this.HexTextBox_FontChanged2);
            this.richTextBox_buf2.ForeColorChanged += new System.EventHandler(this.HexTextBox_ForeColorChanged2);
            this.richTextBox_buf2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_buf_KeyDown2);
            this.richTextBox_buf2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_buf_KeyPress2);
            this.richTextBox_buf2.Validated += new System.EventHandler(this.textBox1_Validating2);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox_Tuner3);
            this.tabPage3.Controls.Add(this.groupBox_decode3);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(717, 534);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "channel-3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox_Tuner3
            // 
            this.groupBox_Tuner3.Controls.Add(this.label_DeviceUid3);
            this.groupBox_Tuner3.Controls.Add(this.textBox_DeviceUid3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_choice3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_mode3);
            this.groupBox_Tuner3.Controls.Add(this.label_choice3);
            this.groupBox_Tuner3.Controls.Add(this.label_injectdeid3);
            this.groupBox_Tuner3.Controls.Add(this.label_mode3);
            this.groupBox_Tuner3.Controls.Add(this.textBox_injectdeid3);
            this.groupBox_Tuner3.Controls.Add(this.button_search3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_workmode3);
            this.groupBox_Tuner3.Controls.Add(this.label_workmode3);
            this.groupBox_Tuner3.Controls.Add(this.label_v3);
            this.groupBox_Tuner3.Controls.Add(this.numericUpDown_LO3);
            this.groupBox_Tuner3.Controls.Add(this.numericUpDown_pl3);
            this.groupBox_Tuner3.Controls.Add(this.numericUpDown_fhl3);
            this.groupBox_Tuner3.Controls.Add(this.numericUpDown_dk3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_f22k3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_Modulation3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_jh3);
            this.groupBox_Tuner3.Controls.Add(this.comboBoxEx_lx3);
            this.groupBox_Tuner3.Controls.Add(this.label_fhl3);
            this.groupBox_Tuner3.Controls.Add(this.label_dk3);
            this.groupBox_Tuner3.Controls.Add(this.label_F22k3);
            this.groupBox_Tuner3.Controls.Add(this.label_Modulation3);
            this.groupBox_Tuner3.Controls.Add(this.label_Version3);
            this.groupBox_Tuner3.Controls.Add(this.label_LO2);
            this.groupBox_Tuner3.Controls.Add(this.label_jh3);
            this.groupBox_Tuner3.Controls.Add(this.label_pl3);
            this.groupBox_Tuner3.Controls.Add(this.label_kbps3);
            this.groupBox_Tuner3.Controls.Add(this.label_mmm3);
            this.groupBox_Tuner3.Controls.Add(this.label_m3);
            this.groupBox_Tuner3.Controls.Add(this.label_mm3);
            this.groupBox_Tuner3.Controls.Add(this.label_lx3);
            this.groupBox_Tuner3.Location = new System.Drawing.Point(7, 11);
            this.groupBox_Tuner3.Name = "groupBox_Tuner3";
            this.groupBox_Tuner3.Size = new System.Drawing.Size(695, 218);
            this.groupBox_Tuner3.TabIndex = 9;
            this.groupBox_Tuner3.TabStop = false;
            this.groupBox_Tuner3.Text = "Tuner Param";
            // 
            // label_DeviceUid3
            // 
            this.label_DeviceUid3.AutoSize = true;
            this.label_DeviceUid3.Location = new System.Drawing.Point(227, 192);
            this.label_DeviceUid3.Name = "label_DeviceUid3";
            this.label_DeviceUid3.Size = new System.Drawing.Size(65, 12);
            this.label_DeviceUid3.TabIndex = 70;
            this.label_DeviceUid3.Text = "DeviceUid:";
            // 
            // textBox_DeviceUid3
            // 
            this.textBox_DeviceUid3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox_DeviceUid3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_DeviceUid3.ForeColor = System.Drawing.Color.Blue;
            this.textBox_DeviceUid3.Location = new System.Drawing.Point(314, 188);
            this.textBox_DeviceUid3.Name = "textBox_DeviceUid3";
            this.textBox_DeviceUid3.ReadOnly = true;
            this.textBox_DeviceUid3.Size = new System.Drawing.Size(343, 21);
            this.textBox_DeviceUid3.TabIndex = 71;
            this.textBox_DeviceUid3.Text = "0";
            // 
            // comboBoxEx_choice3
            // 
            this.comboBoxEx_choice3.DisplayMember = "Text";
            this.comboBoxEx_choice3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_choice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_choice3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_choice3.FormattingEnabled = true;
            this.comboBoxEx_choice3.ItemHeight = 15;
            this.comboBoxEx_choice3.Location = new System.Drawing.Point(314, 148);
            this.comboBoxEx_choice3.Name = "comboBoxEx_choice3";
            this.comboBoxEx_choice3.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_choice3.TabIndex = 67;
            this.comboBoxEx_choice3.SelectionChangeCommitted += new System.EventHandler(this.Biss_ChoiceSelect3);
            // 
            // comboBoxEx_mode3
            // 
            this.comboBoxEx_mode3.DisplayMember = "Text";
            this.comboBoxEx_mode3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_mode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_mode3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_mode3.FormattingEnabled = true;
            this.comboBoxEx_mode3.ItemHeight = 15;
            this.comboBoxEx_mode3.Location = new System.Drawing.Point(81, 148);
            this.comboBoxEx_mode3.Name = "comboBoxEx_mode3";
            this.comboBoxEx_mode3.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_mode3.TabIndex = 68;
            this.comboBoxEx_mode3.SelectionChangeCommitted += new System.EventHandler(this.Biss_ModeSelect3);
            // 
            // label_choice3
            // 
            this.label_choice3.AutoSize = true;
            this.label_choice3.Location = new System.Drawing.Point(232, 153);
            this.label_choice3.Name = "label_choice3";
            this.label_choice3.Size = new System.Drawing.Size(47, 12);
            this.label_choice3.TabIndex = 64;
            this.label_choice3.Text = "Choice:";
            // 
            // label_injectdeid3
            // 
            this.label_injectdeid3.AutoSize = true;
            this.label_injectdeid3.Location = new System.Drawing.Point(9, 192);
            this.label_injectdeid3.Name = "label_injectdeid3";
            this.label_injectdeid3.Size = new System.Drawing.Size(71, 12);
            this.label_injectdeid3.TabIndex = 65;
            this.label_injectdeid3.Text = "InjectedId:";
            // 
            // label_mode3
            // 
            this.label_mode3.AutoSize = true;
            this.label_mode3.Location = new System.Drawing.Point(10, 153);
            this.label_mode3.Name = "label_mode3";
            this.label_mode3.Size = new System.Drawing.Size(35, 12);
            this.label_mode3.TabIndex = 66;
            this.label_mode3.Text = "Mode:";
            // 
            // textBox_injectdeid3
            // 
            this.textBox_injectdeid3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_injectdeid3.ForeColor = System.Drawing.Color.Blue;
            this.textBox_injectdeid3.Location = new System.Drawing.Point(81, 188);
            this.textBox_injectdeid3.Name = "textBox_injectdeid3";
            this.textBox_injectdeid3.ShortcutsEnabled = false;
            this.textBox_injectdeid3.Size = new System.Drawing.Size(135, 21);
            this.textBox_injectdeid3.TabIndex = 63;
            this.textBox_injectdeid3.Text = "00-00-00-00-00-00-00";
            this.textBox_injectdeid3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_buf_MouseClick_InjectedId3);
            this.textBox_injectdeid3.FontChanged += new System.EventHandler(this.HexTextBox_FontChanged_InjectedId3);
            this.textBox_injectdeid3.ForeColorChanged += new System.EventHandler(this.HexTextBox_ForeColorChanged_InjectedId3);
            this.textBox_injectdeid3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_buf_KeyDown_InjectedId3);
            this.textBox_injectdeid3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_buf_KeyPress_InjectedId3);
            // 
            // button_search3
            // 
            this.button_search3.Location = new System.Drawing.Point(583, 146);
            this.button_search3.Name = "button_search3";
            this.button_search3.Size = new System.Drawing.Size(74, 27);
            this.button_search3.TabIndex = 62;
            this.button_search3.Text = "search";
            this.button_search3.UseVisualStyleBackColor = true;
            this.button_search3.Click += new System.EventHandler(this.button_search2_Click);
            // 
            // comboBoxEx_workmode3
            // 
            this.comboBoxEx_workmode3.DisplayMember = "Text";
            this.comboBoxEx_workmode3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_workmode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_workmode3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_workmode3.FormattingEnabled = true;
            this.comboBoxEx_workmode3.ItemHeight = 15;
            this.comboBoxEx_workmode3.Location = new System.Drawing.Point(314, 109);
            this.comboBoxEx_workmode3.Name = "comboBoxEx_workmode3";
            this.comboBoxEx_workmode3.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_workmode3.TabIndex = 60;
            // 
            // label_workmode3
            // 
            this.label_workmode3.AutoSize = true;
            this.label_workmode3.Location = new System.Drawing.Point(232, 114);
            this.label_workmode3.Name = "label_workmode3";
            this.label_workmode3.Size = new System.Drawing.Size(59, 12);
            this.label_workmode3.TabIndex = 59;
            this.label_workmode3.Text = "workmode:";
            // 
            // label_v3
            // 
            this.label_v3.AutoSize = true;
            this.label_v3.Location = new System.Drawing.Point(544, 157);
            this.label_v3.Name = "label_v3";
            this.label_v3.Size = new System.Drawing.Size(11, 12);
            this.label_v3.TabIndex = 58;
            this.label_v3.Text = "0";
            // 
            // numericUpDown_LO3
            //             
            this.numericUpDown_LO3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_LO3.Location = new System.Drawing.Point(81, 69);
            this.numericUpDown_LO3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_LO3.Name = "numericUpDown_LO3";
            this.numericUpDown_LO3.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_LO3.TabIndex = 24;
            this.numericUpDown_LO3.Validating += new System.ComponentModel.CancelEventHandler(this.SetLO3_Value);
            // 
            // numericUpDown_pl3
            // 
            this.numericUpDown_pl3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_pl3.Location = new System.Drawing.Point(81, 109);
            this.numericUpDown_pl3.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_pl3.Name = "numericUpDown_pl3";
            this.numericUpDown_pl3.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_pl3.TabIndex = 24;
            this.numericUpDown_pl3.Validating += new System.ComponentModel.CancelEventHandler(this.SetPl3_Value);
            // 
            // numericUpDown_fhl3
            // 
            this.numericUpDown_fhl3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_fhl3.Location = new System.Drawing.Point(314, 26);
            this.numericUpDown_fhl3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_fhl3.Name = "numericUpDown_fhl3";
            this.numericUpDown_fhl3.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_fhl3.TabIndex = 24;
            // 
            // numericUpDown_dk3
            // 
            this.numericUpDown_dk3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_dk3.Location = new System.Drawing.Point(314, 67);
            this.numericUpDown_dk3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_dk3.Name = "numericUpDown_dk3";
            this.numericUpDown_dk3.Size = new System.Drawing.Size(106, 21);
            this.numericUpDown_dk3.TabIndex = 24;
            // 
            // comboBoxEx_f22k3
            // 
            this.comboBoxEx_f22k3.DisplayMember = "Text";
            this.comboBoxEx_f22k3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_f22k3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_f22k3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_f22k3.FormattingEnabled = true;
            this.comboBoxEx_f22k3.ItemHeight = 15;
            this.comboBoxEx_f22k3.Location = new System.Drawing.Point(546, 67);
            this.comboBoxEx_f22k3.Name = "comboBoxEx_f22k3";
            this.comboBoxEx_f22k3.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_f22k3.TabIndex = 57;
            // 
            // comboBoxEx_Modulation3
            // 
            this.comboBoxEx_Modulation3.DisplayMember = "Text";
            this.comboBoxEx_Modulation3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_Modulation3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_Modulation3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_Modulation3.FormattingEnabled = true;
            this.comboBoxEx_Modulation3.ItemHeight = 15;
            this.comboBoxEx_Modulation3.Location = new System.Drawing.Point(546, 109);
            this.comboBoxEx_Modulation3.Name = "comboBoxEx_Modulation3";
            this.comboBoxEx_Modulation3.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_Modulation3.TabIndex = 57;
            // 
            // comboBoxEx_jh3
            // 
            this.comboBoxEx_jh3.DisplayMember = "Text";
            this.comboBoxEx_jh3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_jh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_jh3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_jh3.FormattingEnabled = true;
            this.comboBoxEx_jh3.ItemHeight = 15;
            this.comboBoxEx_jh3.Location = new System.Drawing.Point(546, 24);
            this.comboBoxEx_jh3.Name = "comboBoxEx_jh3";
            this.comboBoxEx_jh3.Size = new System.Drawing.Size(111, 21);
            this.comboBoxEx_jh3.TabIndex = 57;
            // 
            // comboBoxEx_lx3
            // 
            this.comboBoxEx_lx3.DisplayMember = "Text";
            this.comboBoxEx_lx3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_lx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx_lx3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx_lx3.FormattingEnabled = true;
            this.comboBoxEx_lx3.ItemHeight = 15;
            this.comboBoxEx_lx3.Location = new System.Drawing.Point(81, 23);
            this.comboBoxEx_lx3.Name = "comboBoxEx_lx3";
            this.comboBoxEx_lx3.Size = new System.Drawing.Size(106, 21);
            this.comboBoxEx_lx3.TabIndex = 57;
            // 
            // label_fhl3
            // 
            this.label_fhl3.AutoSize = true;
            this.label_fhl3.Location = new System.Drawing.Point(231, 28);
            this.label_fhl3.Name = "label_fhl3";
            this.label_fhl3.Size = new System.Drawing.Size(77, 12);
            this.label_fhl3.TabIndex = 4;
            this.label_fhl3.Text = "Symbol Rate:";
            // 
            // label_dk3
            // 
            this.label_dk3.AutoSize = true;
            this.label_dk3.Location = new System.Drawing.Point(232, 71);
            this.label_dk3.Name = "label_dk3";
            this.label_dk3.Size = new System.Drawing.Size(65, 12);
            this.label_dk3.TabIndex = 4;
            this.label_dk3.Text = "BandWidth:";
            // 
            // label_F22k3
            // 
            this.label_F22k3.AutoSize = true;
            this.label_F22k3.Location = new System.Drawing.Point(468, 71);
            this.label_F22k3.Name = "label_F22k3";
            this.label_F22k3.Size = new System.Drawing.Size(35, 12);
            this.label_F22k3.TabIndex = 4;
            this.label_F22k3.Text = "F22K:";
            // 
            // label_Modulation3
            // 
            this.label_Modulation3.AutoSize = true;
            this.label_Modulation3.Location = new System.Drawing.Point(468, 114);
            this.label_Modulation3.Name = "label_Modulation3";
            this.label_Modulation3.Size = new System.Drawing.Size(71, 12);
            this.label_Modulation3.TabIndex = 4;
            this.label_Modulation3.Text = "Modulation:";
            // 
            // label_Version3
            // 
            this.label_Version3.AutoSize = true;
            this.label_Version3.Location = new System.Drawing.Point(468, 157);
            this.label_Version3.Name = "label_Version3";
            this.label_Version3.Size = new System.Drawing.Size(53, 12);
            this.label_Version3.TabIndex = 4;
            this.label_Version3.Text = "Version:";
            // 
            // label_LO2
            // 
            this.label_LO2.AutoSize = true;
            this.label_LO2.Location = new System.Drawing.Point(10, 74);
            this.label_LO2.Name = "label_LO2";
            this.label_LO2.Size = new System.Drawing.Size(23, 12);
            this.label_LO2.TabIndex = 4;
            this.label_LO2.Text = "LO:";
            // 
            // label_jh3
            // 
            this.label_jh3.AutoSize = true;
            this.label_jh3.Location = new System.Drawing.Point(468, 28);
            this.label_jh3.Name = "label_jh3";
            this.label_jh3.Size = new System.Drawing.Size(83, 12);
            this.label_jh3.TabIndex = 4;
            this.label_jh3.Text = "Polarization:";
            // 
            // label_pl3
            // 
            this.label_pl3.AutoSize = true;
            this.label_pl3.Location = new System.Drawing.Point(10, 114);
            this.label_pl3.Name = "label_pl3";
            this.label_pl3.Size = new System.Drawing.Size(65, 12);
            this.label_pl3.TabIndex = 4;
            this.label_pl3.Text = "Frequency:";
            // 
            // label_kbps3
            // 
            this.label_kbps3.AutoSize = true;
            this.label_kbps3.Location = new System.Drawing.Point(426, 28);
            this.label_kbps3.Name = "label_kbps3";
            this.label_kbps3.Size = new System.Drawing.Size(29, 12);
            this.label_kbps3.TabIndex = 4;
            this.label_kbps3.Text = "Kbps";
            // 
            // label_mmm3
            // 
            this.label_mmm3.AutoSize = true;
            this.label_mmm3.Location = new System.Drawing.Point(193, 74);
            this.label_mmm3.Name = "label_mmm3";
            this.label_mmm3.Size = new System.Drawing.Size(23, 12);
            this.label_mmm3.TabIndex = 4;
            this.label_mmm3.Text = "MHz";
            // 
            // label_m3
            // 
            this.label_m3.AutoSize = true;
            this.label_m3.Location = new System.Drawing.Point(426, 71);
            this.label_m3.Name = "label_m3";
            this.label_m3.Size = new System.Drawing.Size(23, 12);
            this.label_m3.TabIndex = 4;
            this.label_m3.Text = "MHz";
            // 
            // label_mm3
            // 
            this.label_mm3.AutoSize = true;
            this.label_mm3.Location = new System.Drawing.Point(193, 114);
            this.label_mm3.Name = "label_mm3";
            this.label_mm3.Size = new System.Drawing.Size(23, 12);
            this.label_mm3.TabIndex = 4;
            this.label_mm3.Text = "MHz";
            // 
            // label_lx3
            // 
            this.label_lx3.AutoSize = true;
            this.label_lx3.Location = new System.Drawing.Point(6, 28);
            this.label_lx3.Name = "label_lx3";
            this.label_lx3.Size = new System.Drawing.Size(65, 12);
            this.label_lx3.TabIndex = 4;
            this.label_lx3.Text = "Typetuner:";
            // 
            // groupBox_decode3
            // 
            this.groupBox_decode3.Controls.Add(this.dataGridView3);
            this.dataGridView3.Controls.Add(this.richTextBox_buf3);
            this.groupBox_decode3.Location = new System.Drawing.Point(7, 235);
            this.groupBox_decode3.Name = "groupBox_decode3";
            this.groupBox_decode3.Size = new System.Drawing.Size(695, 274);
            this.groupBox_decode3.TabIndex = 8;
            this.groupBox_decode3.TabStop = false;
            this.groupBox_decode3.Text = "TS";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeColumns = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.ColumnHeadersHeight = 25;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            this.dataGridView3.Location = new System.Drawing.Point(6, 31);
            this.dataGridView3.MultiSelect = false;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.RowTemplate.Height = 23;
            this.dataGridView3.Size = new System.Drawing.Size(683, 237);
            this.dataGridView3.TabIndex = 1;
            this.dataGridView3.CurrentCellChanged += new System.EventHandler(this.dataGridView3_CurrentCellChanged);
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.Frozen = true;
            this.dataGridViewTextBoxColumn8.HeaderText = "number";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 85;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.Frozen = true;
            this.dataGridViewTextBoxColumn10.HeaderText = "Program name";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 120;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.Frozen = true;
            this.dataGridViewTextBoxColumn9.HeaderText = "SID";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 85;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.Frozen = true;
            this.dataGridViewTextBoxColumn11.HeaderText = "流PID";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.Frozen = true;
            this.dataGridViewTextBoxColumn12.HeaderText = "流类型";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.Frozen = true;
            this.dataGridViewTextBoxColumn13.HeaderText = "Key";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 165;
            // 
            // richTextBox_buf3
            // 
            this.richTextBox_buf3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.richTextBox_buf3.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox_buf3.Location = new System.Drawing.Point(506, 4);
            this.richTextBox_buf3.Name = "richTextBox_buf3";
            this.richTextBox_buf3.ShortcutsEnabled = false;
            this.richTextBox_buf3.Size = new System.Drawing.Size(162, 21);
            this.richTextBox_buf3.TabIndex = 63;
            this.richTextBox_buf3.Text = "00-00-00-00-00-00-00-00";
            this.richTextBox_buf3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_buf_MouseClick3);
            this.richTextBox_buf3.FontChanged += new System.EventHandler(this.HexTextBox_FontChanged3);
            this.richTextBox_buf3.ForeColorChanged += new System.EventHandler(this.HexTextBox_ForeColorChanged3);
            this.richTextBox_buf3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_buf_KeyDown3);
            this.richTextBox_buf3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBox_buf_KeyPress3);
            this.richTextBox_buf3.Validated += new System.EventHandler(this.textBox1_Validating3);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.wfDvbBISSe1);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(717, 534);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Authentication";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // wfDvbBISSe1
            // 
            this.wfDvbBISSe1.Location = new System.Drawing.Point(5, 5);
            this.wfDvbBISSe1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.wfDvbBISSe1.Name = "wfDvbBISSe1";
            this.wfDvbBISSe1.Size = new System.Drawing.Size(520, 520);
            this.wfDvbBISSe1.TabIndex = 58;
            this.wfDvbBISSe1.AutoScroll = true;
            this.wfDvbBISSe1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(110, 573);
            this.toolStrip1.TabIndex = 57;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(109, 50);
            this.toolStripButton1.Text = "channel-1";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(109, 50);
            this.toolStripButton2.Text = "channel-2";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(109, 50);
            this.toolStripButton3.Text = "channel-3";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.ToolTipText = "channel-3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.AutoSize = false;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(109, 50);
            this.toolStripButton4.Text = "Authentication";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // CM3BISSdes_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Name = "CM3BISSdes_UserControl";
            this.Size = new System.Drawing.Size(845, 573);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_Tuner.ResumeLayout(false);
            this.groupBox_Tuner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fhl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dk1)).EndInit();
            this.groupBox_decode.ResumeLayout(false);
            this.groupBox_decode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox_Tuner2.ResumeLayout(false);
            this.groupBox_Tuner2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fhl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dk2)).EndInit();
            this.groupBox_decode2.ResumeLayout(false);
            this.groupBox_decode2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox_Tuner3.ResumeLayout(false);
            this.groupBox_Tuner3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LO3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fhl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dk3)).EndInit();
            this.groupBox_decode3.ResumeLayout(false);
            this.groupBox_decode3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox_Tuner;
        private System.Windows.Forms.Label label_DeviceUid1;
        private System.Windows.Forms.TextBox textBox_injectdeid1;
        private System.Windows.Forms.TextBox textBox_DeviceUid1;
        private System.Windows.Forms.Button button_search1;
        private System.Windows.Forms.Label label_v;
        private System.Windows.Forms.NumericUpDown numericUpDown_LO1;
        private System.Windows.Forms.NumericUpDown numericUpDown_pl1;
        private System.Windows.Forms.NumericUpDown numericUpDown_fhl1;
        private System.Windows.Forms.NumericUpDown numericUpDown_dk1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_f22k1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_workmode1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Modulation1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_jh1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_choice1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_lx1;
        private System.Windows.Forms.Label label_fhl;
        private System.Windows.Forms.Label label_dk;
        private System.Windows.Forms.Label label_F22k;
        private System.Windows.Forms.Label label_workmode;
        private System.Windows.Forms.Label label_Modulation;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_LO;
        private System.Windows.Forms.Label label_jh;
        private System.Windows.Forms.Label label_pl;
        private System.Windows.Forms.Label label_kbps;
        private System.Windows.Forms.Label label_mmm;
        private System.Windows.Forms.Label label_choice1;
        private System.Windows.Forms.Label label_m;
        private System.Windows.Forms.Label label_injectdeid1;
        private System.Windows.Forms.Label label_mode1;
        private System.Windows.Forms.Label label_mm;
        private System.Windows.Forms.Label label_lx;
        private System.Windows.Forms.GroupBox groupBox_decode;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CHn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Names;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sid;
        private System.Windows.Forms.DataGridViewTextBoxColumn PID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn JKey;
        private System.Windows.Forms.TextBox richTextBox_buf1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox_Tuner2;
        private System.Windows.Forms.Label label_DeviceUid2;
        private System.Windows.Forms.TextBox textBox_DeviceUid2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_choice2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode2;
        private System.Windows.Forms.Label label_choice2;
        private System.Windows.Forms.Label label_injectdeid2;
        private System.Windows.Forms.Label label_mode2;
        private System.Windows.Forms.TextBox textBox_injectdeid2;
        private System.Windows.Forms.Button button_search2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_workmode2;
        private System.Windows.Forms.Label label_workmode2;
        private System.Windows.Forms.Label label_v2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LO2;
        private System.Windows.Forms.NumericUpDown numericUpDown_pl2;
        private System.Windows.Forms.NumericUpDown numericUpDown_fhl2;
        private System.Windows.Forms.NumericUpDown numericUpDown_dk2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_f22k2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Modulation2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_jh2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_lx2;
        private System.Windows.Forms.Label label_fhl2;
        private System.Windows.Forms.Label label_dk2;
        private System.Windows.Forms.Label label_F22k2;
        private System.Windows.Forms.Label label_Modulation2;
        private System.Windows.Forms.Label label_Version2;
        private System.Windows.Forms.Label label_LO1;
        private System.Windows.Forms.Label label_jh2;
        private System.Windows.Forms.Label label_pl2;
        private System.Windows.Forms.Label label_kbps2;
        private System.Windows.Forms.Label label_mmm2;
        private System.Windows.Forms.Label label_m2;
        private System.Windows.Forms.Label label_mm2;
        private System.Windows.Forms.Label label_lx2;
        private System.Windows.Forms.GroupBox groupBox_decode2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.TextBox richTextBox_buf2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox_Tuner3;
        private System.Windows.Forms.Label label_DeviceUid3;
        private System.Windows.Forms.TextBox textBox_DeviceUid3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_choice3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_mode3;
        private System.Windows.Forms.Label label_choice3;
        private System.Windows.Forms.Label label_injectdeid3;
        private System.Windows.Forms.Label label_mode3;
        private System.Windows.Forms.TextBox textBox_injectdeid3;
        private System.Windows.Forms.Button button_search3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_workmode3;
        private System.Windows.Forms.Label label_workmode3;
        private System.Windows.Forms.Label label_v3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LO3;
        private System.Windows.Forms.NumericUpDown numericUpDown_pl3;
        private System.Windows.Forms.NumericUpDown numericUpDown_fhl3;
        private System.Windows.Forms.NumericUpDown numericUpDown_dk3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_f22k3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Modulation3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_jh3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_lx3;
        private System.Windows.Forms.Label label_fhl3;
        private System.Windows.Forms.Label label_dk3;
        private System.Windows.Forms.Label label_F22k3;
        private System.Windows.Forms.Label label_Modulation3;
        private System.Windows.Forms.Label label_Version3;
        private System.Windows.Forms.Label label_LO2;
        private System.Windows.Forms.Label label_jh3;
        private System.Windows.Forms.Label label_pl3;
        private System.Windows.Forms.Label label_kbps3;
        private System.Windows.Forms.Label label_mmm3;
        private System.Windows.Forms.Label label_m3;
        private System.Windows.Forms.Label label_mm3;
        private System.Windows.Forms.Label label_lx3;
        private System.Windows.Forms.GroupBox groupBox_decode3;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.TextBox richTextBox_buf3;
        private System.Windows.Forms.TabPage tabPage4;
        private WfDvbBISSe wfDvbBISSe1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
    }
}
