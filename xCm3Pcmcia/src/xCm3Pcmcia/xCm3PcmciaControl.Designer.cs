namespace xCm3Pcmcia
{
    partial class xCm3PcmciaControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbBasicParam = new System.Windows.Forms.GroupBox();
            this.btBasicSet = new System.Windows.Forms.Button();
            this.gbCamSource = new System.Windows.Forms.GroupBox();
            this.cam2SourceVal = new System.Windows.Forms.ComboBox();
            this.cam1SourceVal = new System.Windows.Forms.ComboBox();
            this.lCam2Source = new System.Windows.Forms.Label();
            this.lCam1Source = new System.Windows.Forms.Label();
            this.gbTuner2Param = new System.Windows.Forms.GroupBox();
            this.lTuner2LnbFrequencyUnit = new System.Windows.Forms.Label();
            this.tuner2LnbFrequencyVal = new System.Windows.Forms.TextBox();
            this.lTuner2LnbFrequency = new System.Windows.Forms.Label();
            this.tuner2TypeVal = new System.Windows.Forms.ComboBox();
            this.lTuner2FrequencyUnit = new System.Windows.Forms.Label();
            this.tuner2PolarityVal = new System.Windows.Forms.ComboBox();
            this.lTuner2Polarity = new System.Windows.Forms.Label();
            this.tuner2ModulateF22KVal = new System.Windows.Forms.ComboBox();
            this.lTuner2ModulateF22K = new System.Windows.Forms.Label();
            this.lTuner2SymbolBandwidthUnit = new System.Windows.Forms.Label();
            this.tuner2SymbolBandwidthVal = new System.Windows.Forms.TextBox();
            this.lTuner2SymbolBandwidth = new System.Windows.Forms.Label();
            this.tuner2FrequencyVal = new System.Windows.Forms.TextBox();
            this.lTuner2Frequency = new System.Windows.Forms.Label();
            this.lTuner2Type = new System.Windows.Forms.Label();
            this.gbTuner1Param = new System.Windows.Forms.GroupBox();
            this.lTuner1LnbFrequencyUnit = new System.Windows.Forms.Label();
            this.tuner1LnbFrequencyVal = new System.Windows.Forms.TextBox();
            this.lTuner1LnbFrequency = new System.Windows.Forms.Label();
            this.tuner1TypeVal = new System.Windows.Forms.ComboBox();
            this.lTuner1FrequencyUnit = new System.Windows.Forms.Label();
            this.tuner1PolarityVal = new System.Windows.Forms.ComboBox();
            this.lTuner1Polarity = new System.Windows.Forms.Label();
            this.tuner1ModulateF22KVal = new System.Windows.Forms.ComboBox();
            this.lTuner1ModulateF22K = new System.Windows.Forms.Label();
            this.lTuner1SymbolBandwidthUnit = new System.Windows.Forms.Label();
            this.tuner1SymbolBandwidthVal = new System.Windows.Forms.TextBox();
            this.lTuner1SymbolBandwidth = new System.Windows.Forms.Label();
            this.tuner1FrequencyVal = new System.Windows.Forms.TextBox();
            this.lTuner1Frequency = new System.Windows.Forms.Label();
            this.lTuner1Type = new System.Windows.Forms.Label();
            this.gbCam1 = new System.Windows.Forms.GroupBox();
            this.cam1Program = new System.Windows.Forms.DataGridView();
            this.cbCam1ProgDecrypt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tbCam1ProgramNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam1ProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam1Video = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam1Audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam1Pcrpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam1Pmtpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbCam2 = new System.Windows.Forms.GroupBox();
            this.cam2Program = new System.Windows.Forms.DataGridView();
            this.cbCam2ProgDecrypt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tbCam2ProgramNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam2ProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam2Video = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam2Audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam2Pcrpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbCam2Pmtpid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbBasicParam.SuspendLayout();
            this.gbCamSource.SuspendLayout();
            this.gbTuner2Param.SuspendLayout();
            this.gbTuner1Param.SuspendLayout();
            this.gbCam1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam1Program)).BeginInit();
            this.gbCam2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cam2Program)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBasicParam
            // 
            this.gbBasicParam.Controls.Add(this.btBasicSet);
            this.gbBasicParam.Controls.Add(this.gbCamSource);
            this.gbBasicParam.Controls.Add(this.gbTuner2Param);
            this.gbBasicParam.Controls.Add(this.gbTuner1Param);
            this.gbBasicParam.Location = new System.Drawing.Point(0, 0);
            this.gbBasicParam.Margin = new System.Windows.Forms.Padding(0);
            this.gbBasicParam.Name = "gbBasicParam";
            this.gbBasicParam.Padding = new System.Windows.Forms.Padding(5);
            this.gbBasicParam.Size = new System.Drawing.Size(640, 170);
            this.gbBasicParam.TabIndex = 0;
            this.gbBasicParam.TabStop = false;
            this.gbBasicParam.Text = "基础参数";
            // 
            // btBasicSet
            // 
            this.btBasicSet.Location = new System.Drawing.Point(510, 130);
            this.btBasicSet.Name = "btBasicSet";
            this.btBasicSet.Size = new System.Drawing.Size(97, 23);
            this.btBasicSet.TabIndex = 3;
            this.btBasicSet.Text = "设  置";
            this.btBasicSet.UseVisualStyleBackColor = true;
            this.btBasicSet.Click += new System.EventHandler(this.btBasicSet_Click);
            // 
            // gbCamSource
            // 
            this.gbCamSource.Controls.Add(this.cam2SourceVal);
            this.gbCamSource.Controls.Add(this.cam1SourceVal);
            this.gbCamSource.Controls.Add(this.lCam2Source);
            this.gbCamSource.Controls.Add(this.lCam1Source);
            this.gbCamSource.Location = new System.Drawing.Point(480, 15);
            this.gbCamSource.Margin = new System.Windows.Forms.Padding(0);
            this.gbCamSource.Name = "gbCamSource";
            this.gbCamSource.Padding = new System.Windows.Forms.Padding(5);
            this.gbCamSource.Size = new System.Drawing.Size(150, 90);
            this.gbCamSource.TabIndex = 2;
            this.gbCamSource.TabStop = false;
            this.gbCamSource.Text = "CAM源";
            // 
            // cam2SourceVal
            // 
            this.cam2SourceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cam2SourceVal.FormattingEnabled = true;
            this.cam2SourceVal.Items.AddRange(new object[] {
            "Tuner-1",
            "Tuner-2",
            "内部TS"});
            this.cam2SourceVal.Location = new System.Drawing.Point(60, 60);
            this.cam2SourceVal.Name = "cam2SourceVal";
            this.cam2SourceVal.Size = new System.Drawing.Size(70, 20);
            this.cam2SourceVal.TabIndex = 6;
            // 
            // cam1SourceVal
            // 
            this.cam1SourceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cam1SourceVal.FormattingEnabled = true;
            this.cam1SourceVal.Items.AddRange(new object[] {
            "Tuner-1",
            "Tuner-2",
            "内部TS"});
            this.cam1SourceVal.Location = new System.Drawing.Point(60, 25);
            this.cam1SourceVal.Name = "cam1SourceVal";
            this.cam1SourceVal.Size = new System.Drawing.Size(70, 20);
            this.cam1SourceVal.TabIndex = 5;
            // 
            // lCam2Source
            // 
            this.lCam2Source.Location = new System.Drawing.Point(10, 60);
            this.lCam2Source.Name = "lCam2Source";
            this.lCam2Source.Size = new System.Drawing.Size(35, 20);
            this.lCam2Source.TabIndex = 4;
            this.lCam2Source.Text = "CAM-2";
            this.lCam2Source.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lCam1Source
            // 
            this.lCam1Source.Location = new System.Drawing.Point(10, 25);
            this.lCam1Source.Name = "lCam1Source";
            this.lCam1Source.Size = new System.Drawing.Size(35, 20);
            this.lCam1Source.TabIndex = 3;
            this.lCam1Source.Text = "CAM-1";
            this.lCam1Source.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbTuner2Param
            // 
            this.gbTuner2Param.Controls.Add(this.lTuner2LnbFrequencyUnit);
            this.gbTuner2Param.Controls.Add(this.tuner2LnbFrequencyVal);
            this.gbTuner2Param.Controls.Add(this.lTuner2LnbFrequency);
            this.gbTuner2Param.Controls.Add(this.tuner2TypeVal);
            this.gbTuner2Param.Controls.Add(this.lTuner2FrequencyUnit);
            this.gbTuner2Param.Controls.Add(this.tuner2PolarityVal);
            this.gbTuner2Param.Controls.Add(this.lTuner2Polarity);
            this.gbTuner2Param.Controls.Add(this.tuner2ModulateF22KVal);
            this.gbTuner2Param.Controls.Add(this.lTuner2ModulateF22K);
            this.gbTuner2Param.Controls.Add(this.lTuner2SymbolBandwidthUnit);
            this.gbTuner2Param.Controls.Add(this.tuner2SymbolBandwidthVal);
            this.gbTuner2Param.Controls.Add(this.lTuner2SymbolBandwidth);
            this.gbTuner2Param.Controls.Add(this.tuner2FrequencyVal);
            this.gbTuner2Param.Controls.Add(this.lTuner2Frequency);
            this.gbTuner2Param.Controls.Add(this.lTuner2Type);
            this.gbTuner2Param.Location = new System.Drawing.Point(245, 15);
            this.gbTuner2Param.Name = "gbTuner2Param";
            this.gbTuner2Param.Size = new System.Drawing.Size(230, 150);
            this.gbTuner2Param.TabIndex = 1;
            this.gbTuner2Param.TabStop = false;
            this.gbTuner2Param.Text = "Tuner-2参数";
            // 
            // lTuner2LnbFrequencyUnit
            // 
            this.lTuner2LnbFrequencyUnit.Location = new System.Drawing.Point(195, 59);
            this.lTuner2LnbFrequencyUnit.Name = "lTuner2LnbFrequencyUnit";
            this.lTuner2LnbFrequencyUnit.Size = new System.Drawing.Size(23, 20);
            this.lTuner2LnbFrequencyUnit.TabIndex = 10;
            this.lTuner2LnbFrequencyUnit.Text = "MHz";
            this.lTuner2LnbFrequencyUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tuner2LnbFrequencyVal
            // 
            this.tuner2LnbFrequencyVal.Location = new System.Drawing.Point(115, 58);
            this.tuner2LnbFrequencyVal.MaxLength = 8;
            this.tuner2LnbFrequencyVal.Name = "tuner2LnbFrequencyVal";
            this.tuner2LnbFrequencyVal.Size = new System.Drawing.Size(70, 21);
            this.tuner2LnbFrequencyVal.TabIndex = 2;
            this.tuner2LnbFrequencyVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tuner2LnbFrequencyVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tuner2LnbFrequencyVal_KeyPress);
            // 
            // lTuner2LnbFrequency
            // 
            this.lTuner2LnbFrequency.Location = new System.Drawing.Point(5, 59);
            this.lTuner2LnbFrequency.Name = "lTuner2LnbFrequency";
            this.lTuner2LnbFrequency.Size = new System.Drawing.Size(100, 20);
            this.lTuner2LnbFrequency.TabIndex = 9;
            this.lTuner2LnbFrequency.Text = "LNB 频率：";
            this.lTuner2LnbFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tuner2TypeVal
            // 
            this.tuner2TypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuner2TypeVal.FormattingEnabled = true;
            this.tuner2TypeVal.Location = new System.Drawing.Point(115, 15);
            this.tuner2TypeVal.Name = "tuner2TypeVal";
            this.tuner2TypeVal.Size = new System.Drawing.Size(70, 20);
            this.tuner2TypeVal.TabIndex = 0;
            this.tuner2TypeVal.SelectedIndexChanged += new System.EventHandler(this.tuner2TypeVal_SelectedIndexChanged);
            // 
            // lTuner2FrequencyUnit
            // 
            this.lTuner2FrequencyUnit.Location = new System.Drawing.Point(195, 36);
            this.lTuner2FrequencyUnit.Name = "lTuner2FrequencyUnit";
            this.lTuner2FrequencyUnit.Size = new System.Drawing.Size(23, 20);
            this.lTuner2FrequencyUnit.TabIndex = 8;
            this.lTuner2FrequencyUnit.Text = "MHz";
            this.lTuner2FrequencyUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tuner2PolarityVal
            // 
            this.tuner2PolarityVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuner2PolarityVal.FormattingEnabled = true;
            this.tuner2PolarityVal.Items.AddRange(new object[] {
            "关",
            "水平",
            "垂直",
            "左旋",
            "右旋"});
            this.tuner2PolarityVal.Location = new System.Drawing.Point(115, 125);
            this.tuner2PolarityVal.Name = "tuner2PolarityVal";
            this.tuner2PolarityVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tuner2PolarityVal.Size = new System.Drawing.Size(70, 20);
            this.tuner2PolarityVal.TabIndex = 5;
            // 
            // lTuner2Polarity
            // 
            this.lTuner2Polarity.Location = new System.Drawing.Point(5, 124);
            this.lTuner2Polarity.Name = "lTuner2Polarity";
            this.lTuner2Polarity.Size = new System.Drawing.Size(100, 20);
            this.lTuner2Polarity.TabIndex = 14;
            this.lTuner2Polarity.Text = "极    性：";
            this.lTuner2Polarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tuner2ModulateF22KVal
            // 
            this.tuner2ModulateF22KVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuner2ModulateF22KVal.FormattingEnabled = true;
            this.tuner2ModulateF22KVal.Items.AddRange(new object[] {
            "关",
            "开"});
            this.tuner2ModulateF22KVal.Location = new System.Drawing.Point(115, 103);
            this.tuner2ModulateF22KVal.Name = "tuner2ModulateF22KVal";
            this.tuner2ModulateF22KVal.Size = new System.Drawing.Size(70, 20);
            this.tuner2ModulateF22KVal.TabIndex = 4;
            // 
            // lTuner2ModulateF22K
            // 
            this.lTuner2ModulateF22K.Location = new System.Drawing.Point(5, 102);
            this.lTuner2ModulateF22K.Name = "lTuner2ModulateF22K";
            this.lTuner2ModulateF22K.Size = new System.Drawing.Size(100, 20);
            this.lTuner2ModulateF22K.TabIndex = 13;
            this.lTuner2ModulateF22K.Text = "22K开关：";
            this.lTuner2ModulateF22K.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTuner2SymbolBandwidthUnit
            // 
            this.lTuner2SymbolBandwidthUnit.Location = new System.Drawing.Point(195, 80);
            this.lTuner2SymbolBandwidthUnit.Name = "lTuner2SymbolBandwidthUnit";
            this.lTuner2SymbolBandwidthUnit.Size = new System.Drawing.Size(29, 20);
            this.lTuner2SymbolBandwidthUnit.TabIndex = 12;
            this.lTuner2SymbolBandwidthUnit.Text = "Kbps";
            this.lTuner2SymbolBandwidthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tuner2SymbolBandwidthVal
            // 
            this.tuner2SymbolBandwidthVal.Location = new System.Drawing.Point(115, 80);
            this.tuner2SymbolBandwidthVal.MaxLength = 8;
            this.tuner2SymbolBandwidthVal.Name = "tuner2SymbolBandwidthVal";
            this.tuner2SymbolBandwidthVal.Size = new System.Drawing.Size(70, 21);
            this.tuner2SymbolBandwidthVal.TabIndex = 3;
            this.tuner2SymbolBandwidthVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tuner2SymbolBandwidthVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tuner2SymbolBandwidthVal_KeyPress);
            // 
            // lTuner2SymbolBandwidth
            // 
            this.lTuner2SymbolBandwidth.Location = new System.Drawing.Point(5, 80);
            this.lTuner2SymbolBandwidth.Name = "lTuner2SymbolBandwidth";
            this.lTuner2SymbolBandwidth.Size = new System.Drawing.Size(100, 20);
            this.lTuner2SymbolBandwidth.TabIndex = 11;
            this.lTuner2SymbolBandwidth.Text = "符 号 率：";
            this.lTuner2SymbolBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tuner2FrequencyVal
            // 
            this.tuner2FrequencyVal.Location = new System.Drawing.Point(115, 36);
            this.tuner2FrequencyVal.MaxLength = 8;
            this.tuner2FrequencyVal.Name = "tuner2FrequencyVal";
            this.tuner2FrequencyVal.Size = new System.Drawing.Size(70, 21);
            this.tuner2FrequencyVal.TabIndex = 1;
            this.tuner2FrequencyVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tuner2FrequencyVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tuner2FrequencyVal_KeyPress);
            // 
            // lTuner2Frequency
            // 
            this.lTuner2Frequency.Location = new System.Drawing.Point(5, 36);
            this.lTuner2Frequency.Name = "lTuner2Frequency";
            this.lTuner2Frequency.Size = new System.Drawing.Size(100, 20);
            this.lTuner2Frequency.TabIndex = 7;
            this.lTuner2Frequency.Text = "频    率：";
            this.lTuner2Frequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTuner2Type
            // 
            this.lTuner2Type.Location = new System.Drawing.Point(5, 14);
            this.lTuner2Type.Name = "lTuner2Type";
            this.lTuner2Type.Size = new System.Drawing.Size(100, 20);
            this.lTuner2Type.TabIndex = 6;
            this.lTuner2Type.Text = "类    型：";
            this.lTuner2Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbTuner1Param
            // 
            this.gbTuner1Param.Controls.Add(this.lTuner1LnbFrequencyUnit);
            this.gbTuner1Param.Controls.Add(this.tuner1LnbFrequencyVal);
            this.gbTuner1Param.Controls.Add(this.lTuner1LnbFrequency);
            this.gbTuner1Param.Controls.Add(this.tuner1TypeVal);
            this.gbTuner1Param.Controls.Add(this.lTuner1FrequencyUnit);
            this.gbTuner1Param.Controls.Add(this.tuner1PolarityVal);
            this.gbTuner1Param.Controls.Add(this.lTuner1Polarity);
            this.gbTuner1Param.Controls.Add(this.tuner1ModulateF22KVal);
            this.gbTuner1Param.Controls.Add(this.lTuner1ModulateF22K);
            this.gbTuner1Param.Controls.Add(this.lTuner1SymbolBandwidthUnit);
            this.gbTuner1Param.Controls.Add(this.tuner1SymbolBandwidthVal);
            this.gbTuner1Param.Controls.Add(this.lTuner1SymbolBandwidth);
            this.gbTuner1Param.Controls.Add(this.tuner1FrequencyVal);
            this.gbTuner1Param.Controls.Add(this.lTuner1Frequency);
            this.gbTuner1Param.Controls.Add(this.lTuner1Type);
            this.gbTuner1Param.Location = new System.Drawing.Point(10, 15);
            this.gbTuner1Param.Margin = new System.Windows.Forms.Padding(0);
            this.gbTuner1Param.Name = "gbTuner1Param";
            this.gbTuner1Param.Padding = new System.Windows.Forms.Padding(5);
            this.gbTuner1Param.Size = new System.Drawing.Size(230, 150);
            this.gbTuner1Param.TabIndex = 0;
            this.gbTuner1Param.TabStop = false;
            this.gbTuner1Param.Text = "Tuner-1参数";
            // 
            // lTuner1LnbFrequencyUnit
            // 
            this.lTuner1LnbFrequencyUnit.Location = new System.Drawing.Point(195, 59);
            this.lTuner1LnbFrequencyUnit.Name = "lTuner1LnbFrequencyUnit";
            this.lTuner1LnbFrequencyUnit.Size = new System.Drawing.Size(23, 20);
            this.lTuner1LnbFrequencyUnit.TabIndex = 10;
            this.lTuner1LnbFrequencyUnit.Text = "MHz";
            this.lTuner1LnbFrequencyUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tuner1LnbFrequencyVal
            // 
            this.tuner1LnbFrequencyVal.Location = new System.Drawing.Point(115, 58);
            this.tuner1LnbFrequencyVal.MaxLength = 8;
            this.tuner1LnbFrequencyVal.Name = "tuner1LnbFrequencyVal";
            this.tuner1LnbFrequencyVal.Size = new System.Drawing.Size(70, 21);
            this.tuner1LnbFrequencyVal.TabIndex = 2;
            this.tuner1LnbFrequencyVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tuner1LnbFrequencyVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tuner1LnbFrequencyVal_KeyPress);
            // 
            // lTuner1LnbFrequency
            // 
            this.lTuner1LnbFrequency.Location = new System.Drawing.Point(5, 59);
            this.lTuner1LnbFrequency.Name = "lTuner1LnbFrequency";
            this.lTuner1LnbFrequency.Size = new System.Drawing.Size(100, 20);
            this.lTuner1LnbFrequency.TabIndex = 9;
            this.lTuner1LnbFrequency.Text = "LNB 频率：";
            this.lTuner1LnbFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tuner1TypeVal
            // 
            this.tuner1TypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuner1TypeVal.FormattingEnabled = true;
            this.tuner1TypeVal.Location = new System.Drawing.Point(115, 15);
            this.tuner1TypeVal.Name = "tuner1TypeVal";
            this.tuner1TypeVal.Size = new System.Drawing.Size(70, 20);
            this.tuner1TypeVal.TabIndex = 0;
            this.tuner1TypeVal.SelectedIndexChanged += new System.EventHandler(this.tuner1TypeVal_SelectedIndexChanged);
            // 
            // lTuner1FrequencyUnit
            // 
            this.lTuner1FrequencyUnit.Location = new System.Drawing.Point(195, 37);
            this.lTuner1FrequencyUnit.Name = "lTuner1FrequencyUnit";
            this.lTuner1FrequencyUnit.Size = new System.Drawing.Size(23, 20);
            this.lTuner1FrequencyUnit.TabIndex = 8;
            this.lTuner1FrequencyUnit.Text = "MHz";
            this.lTuner1FrequencyUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tuner1PolarityVal
            // 
            this.tuner1PolarityVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuner1PolarityVal.FormattingEnabled = true;
            this.tuner1PolarityVal.Items.AddRange(new object[] {
            "关",
            "水平",
            "垂直",
            "左旋",
            "右旋"});
            this.tuner1PolarityVal.Location = new System.Drawing.Point(115, 125);
            this.tuner1PolarityVal.Name = "tuner1PolarityVal";
            this.tuner1PolarityVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tuner1PolarityVal.Size = new System.Drawing.Size(70, 20);
            this.tuner1PolarityVal.TabIndex = 5;
            // 
            // lTuner1Polarity
            // 
            this.lTuner1Polarity.Location = new System.Drawing.Point(5, 125);
            this.lTuner1Polarity.Name = "lTuner1Polarity";
            this.lTuner1Polarity.Size = new System.Drawing.Size(100, 20);
            this.lTuner1Polarity.TabIndex = 14;
            this.lTuner1Polarity.Text = "极    性：";
            this.lTuner1Polarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tuner1ModulateF22KVal
            // 
            this.tuner1ModulateF22KVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuner1ModulateF22KVal.FormattingEnabled = true;
            this.tuner1ModulateF22KVal.Items.AddRange(new object[] {
            "关",
            "开"});
            this.tuner1ModulateF22KVal.Location = new System.Drawing.Point(115, 103);
            this.tuner1ModulateF22KVal.Name = "tuner1ModulateF22KVal";
            this.tuner1ModulateF22KVal.Size = new System.Drawing.Size(70, 20);
            this.tuner1ModulateF22KVal.TabIndex = 4;
            // 
            // lTuner1ModulateF22K
            // 
            this.lTuner1ModulateF22K.Location = new System.Drawing.Point(5, 103);
            this.lTuner1ModulateF22K.Name = "lTuner1ModulateF22K";
            this.lTuner1ModulateF22K.Size = new System.Drawing.Size(100, 20);
            this.lTuner1ModulateF22K.TabIndex = 13;
            this.lTuner1ModulateF22K.Text = "22K开关：";
            this.lTuner1ModulateF22K.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTuner1SymbolBandwidthUnit
            // 
            this.lTuner1SymbolBandwidthUnit.Location = new System.Drawing.Point(195, 81);
            this.lTuner1SymbolBandwidthUnit.Name = "lTuner1SymbolBandwidthUnit";
            this.lTuner1SymbolBandwidthUnit.Size = new System.Drawing.Size(29, 20);
            this.lTuner1SymbolBandwidthUnit.TabIndex = 12;
            this.lTuner1SymbolBandwidthUnit.Text = "Kbps";
            this.lTuner1SymbolBandwidthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tuner1SymbolBandwidthVal
            // 
            this.tuner1SymbolBandwidthVal.Location = new System.Drawing.Point(115, 80);
            this.tuner1SymbolBandwidthVal.Margin = new System.Windows.Forms.Padding(0);
            this.tuner1SymbolBandwidthVal.MaxLength = 8;
            this.tuner1SymbolBandwidthVal.Name = "tuner1SymbolBandwidthVal";
            this.tuner1SymbolBandwidthVal.Size = new System.Drawing.Size(70, 21);
            this.tuner1SymbolBandwidthVal.TabIndex = 3;
            this.tuner1SymbolBandwidthVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tuner1SymbolBandwidthVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tuner1SymbolBandwidthVal_KeyPress);
            // 
            // lTuner1SymbolBandwidth
            // 
            this.lTuner1SymbolBandwidth.Location = new System.Drawing.Point(5, 81);
            this.lTuner1SymbolBandwidth.Name = "lTuner1SymbolBandwidth";
            this.lTuner1SymbolBandwidth.Size = new System.Drawing.Size(100, 20);
            this.lTuner1SymbolBandwidth.TabIndex = 11;
            this.lTuner1SymbolBandwidth.Text = "符 号 率：";
            this.lTuner1SymbolBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tuner1FrequencyVal
            // 
            this.tuner1FrequencyVal.Location = new System.Drawing.Point(115, 36);
            this.tuner1FrequencyVal.MaxLength = 8;
            this.tuner1FrequencyVal.Name = "tuner1FrequencyVal";
            this.tuner1FrequencyVal.Size = new System.Drawing.Size(70, 21);
            this.tuner1FrequencyVal.TabIndex = 1;
            this.tuner1FrequencyVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tuner1FrequencyVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tuner1FrequencyVal_KeyPress);
            // 
            // lTuner1Frequency
            // 
            this.lTuner1Frequency.Location = new System.Drawing.Point(5, 37);
            this.lTuner1Frequency.Name = "lTuner1Frequency";
            this.lTuner1Frequency.Size = new System.Drawing.Size(100, 20);
            this.lTuner1Frequency.TabIndex = 7;
            this.lTuner1Frequency.Text = "频    率：";
            this.lTuner1Frequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lTuner1Type
            // 
            this.lTuner1Type.Location = new System.Drawing.Point(5, 15);
            this.lTuner1Type.Name = "lTuner1Type";
            this.lTuner1Type.Size = new System.Drawing.Size(100, 20);
            this.lTuner1Type.TabIndex = 6;
            this.lTuner1Type.Text = "类    型：";
            this.lTuner1Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbCam1
            // 
            this.gbCam1.Controls.Add(this.cam1Program);
            this.gbCam1.Location = new System.Drawing.Point(0, 170);
            this.gbCam1.Margin = new System.Windows.Forms.Padding(0);
            this.gbCam1.Name = "gbCam1";
            this.gbCam1.Padding = new System.Windows.Forms.Padding(5);
            this.gbCam1.Size = new System.Drawing.Size(320, 310);
            this.gbCam1.TabIndex = 3;
            this.gbCam1.TabStop = false;
            this.gbCam1.Text = "CAM-1";
            // 
            // cam1Program
            // 
            this.cam1Program.AllowUserToAddRows = false;
            this.cam1Program.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam1Program.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.cam1Program.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.cam1Program.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.cam1Program.BackgroundColor = System.Drawing.SystemColors.Control;
            this.cam1Program.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cam1Program.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam1Program.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.cam1Program.ColumnHeadersHeight = 25;
            this.cam1Program.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.cam1Program.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cbCam1ProgDecrypt,
            this.tbCam1ProgramNo,
            this.tbCam1ProgramName,
            this.tbCam1Video,
            this.tbCam1Audio,
            this.tbCam1Pcrpid,
            this.tbCam1Pmtpid});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cam1Program.DefaultCellStyle = dataGridViewCellStyle3;
            this.cam1Program.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cam1Program.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cam1Program.GridColor = System.Drawing.Color.Gray;
            this.cam1Program.Location = new System.Drawing.Point(5, 19);
            this.cam1Program.Margin = new System.Windows.Forms.Padding(0);
            this.cam1Program.MultiSelect = false;
            this.cam1Program.Name = "cam1Program";
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cam1Program.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.cam1Program.RowHeadersVisible = false;
            this.cam1Program.RowHeadersWidth = 4;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam1Program.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.cam1Program.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cam1Program.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.cam1Program.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cam1Program.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.cam1Program.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam1Program.RowTemplate.Height = 23;
            this.cam1Program.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cam1Program.Size = new System.Drawing.Size(310, 286);
            this.cam1Program.TabIndex = 2;
            // 
            // cbCam1ProgDecrypt
            // 
            this.cbCam1ProgDecrypt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.cbCam1ProgDecrypt.Frozen = true;
            this.cbCam1ProgDecrypt.HeaderText = "解扰";
            this.cbCam1ProgDecrypt.Name = "cbCam1ProgDecrypt";
            this.cbCam1ProgDecrypt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cbCam1ProgDecrypt.ToolTipText = "是否解扰节目";
            this.cbCam1ProgDecrypt.Width = 35;
            // 
            // tbCam1ProgramNo
            // 
            this.tbCam1ProgramNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam1ProgramNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.tbCam1ProgramNo.Frozen = true;
            this.tbCam1ProgramNo.HeaderText = "节目号";
            this.tbCam1ProgramNo.Name = "tbCam1ProgramNo";
            this.tbCam1ProgramNo.ReadOnly = true;
            this.tbCam1ProgramNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tbCam1ProgramNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam1ProgramNo.ToolTipText = "Service id";
            this.tbCam1ProgramNo.Width = 47;
            // 
            // tbCam1ProgramName
            // 
            this.tbCam1ProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam1ProgramName.DefaultCellStyle = dataGridViewCellStyle7;
            this.tbCam1ProgramName.Frozen = true;
            this.tbCam1ProgramName.HeaderText = "节目名";
            this.tbCam1ProgramName.MinimumWidth = 60;
            this.tbCam1ProgramName.Name = "tbCam1ProgramName";
            this.tbCam1ProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam1ProgramName.ToolTipText = "节目名称";
            this.tbCam1ProgramName.Width = 60;
            // 
            // tbCam1Video
            // 
            this.tbCam1Video.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam1Video.DefaultCellStyle = dataGridViewCellStyle8;
            this.tbCam1Video.HeaderText = "视频PID";
            this.tbCam1Video.Name = "tbCam1Video";
            this.tbCam1Video.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam1Video.ToolTipText = "视频PID";
            this.tbCam1Video.Width = 53;
            // 
            // tbCam1Audio
            // 
            this.tbCam1Audio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam1Audio.DefaultCellStyle = dataGridViewCellStyle9;
            this.tbCam1Audio.HeaderText = "音频PID";
            this.tbCam1Audio.Name = "tbCam1Audio";
            this.tbCam1Audio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam1Audio.ToolTipText = "音频PID";
            this.tbCam1Audio.Width = 53;
            // 
            // tbCam1Pcrpid
            // 
            this.tbCam1Pcrpid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam1Pcrpid.DefaultCellStyle = dataGridViewCellStyle10;
            this.tbCam1Pcrpid.HeaderText = "PCR";
            this.tbCam1Pcrpid.Name = "tbCam1Pcrpid";
            this.tbCam1Pcrpid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam1Pcrpid.ToolTipText = "pcr pid";
            this.tbCam1Pcrpid.Width = 29;
            // 
            // tbCam1Pmtpid
            // 
            this.tbCam1Pmtpid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            this.tbCam1Pmtpid.DefaultCellStyle = dataGridViewCellStyle11;
            this.tbCam1Pmtpid.HeaderText = "PMT";
            this.tbCam1Pmtpid.Name = "tbCam1Pmtpid";
            this.tbCam1Pmtpid.ReadOnly = true;
            this.tbCam1Pmtpid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam1Pmtpid.ToolTipText = "pmt pid";
            this.tbCam1Pmtpid.Width = 29;
            // 
            // gbCam2
            // 
            this.gbCam2.Controls.Add(this.cam2Program);
            this.gbCam2.Location = new System.Drawing.Point(320, 170);
            this.gbCam2.Margin = new System.Windows.Forms.Padding(0);
            this.gbCam2.Name = "gbCam2";
            this.gbCam2.Padding = new System.Windows.Forms.Padding(5);
            this.gbCam2.Size = new System.Drawing.Size(320, 310);
            this.gbCam2.TabIndex = 4;
            this.gbCam2.TabStop = false;
            this.gbCam2.Text = "CAM-2";
            // 
            // cam2Program
            // 
            this.cam2Program.AllowUserToAddRows = false;
            this.cam2Program.AllowUserToDeleteRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam2Program.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.cam2Program.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.cam2Program.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.cam2Program.BackgroundColor = System.Drawing.SystemColors.Control;
            this.cam2Program.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cam2Program.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam2Program.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.cam2Program.ColumnHeadersHeight = 25;
            this.cam2Program.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.cam2Program.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cbCam2ProgDecrypt,
            this.tbCam2ProgramNo,
            this.tbCam2ProgramName,
            this.tbCam2Video,
            this.tbCam2Audio,
            this.tbCam2Pcrpid,
            this.tbCam2Pmtpid});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cam2Program.DefaultCellStyle = dataGridViewCellStyle14;
            this.cam2Program.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cam2Program.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cam2Program.GridColor = System.Drawing.Color.Gray;
            this.cam2Program.Location = new System.Drawing.Point(5, 19);
            this.cam2Program.Margin = new System.Windows.Forms.Padding(0);
            this.cam2Program.MultiSelect = false;
            this.cam2Program.Name = "cam2Program";
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cam2Program.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.cam2Program.RowHeadersVisible = false;
            this.cam2Program.RowHeadersWidth = 4;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam2Program.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.cam2Program.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cam2Program.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.cam2Program.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cam2Program.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.cam2Program.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.cam2Program.RowTemplate.Height = 23;
            this.cam2Program.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cam2Program.Size = new System.Drawing.Size(310, 286);
            this.cam2Program.TabIndex = 2;
            // 
            // cbCam2ProgDecrypt
            // 
            this.cbCam2ProgDecrypt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.cbCam2ProgDecrypt.Frozen = true;
            this.cbCam2ProgDecrypt.HeaderText = "解扰";
            this.cbCam2ProgDecrypt.Name = "cbCam2ProgDecrypt";
            this.cbCam2ProgDecrypt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cbCam2ProgDecrypt.ToolTipText = "是否解扰节目";
            this.cbCam2ProgDecrypt.Width = 35;
            // 
            // tbCam2ProgramNo
            // 
            this.tbCam2ProgramNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam2ProgramNo.DefaultCellStyle = dataGridViewCellStyle17;
            this.tbCam2ProgramNo.Frozen = true;
            this.tbCam2ProgramNo.HeaderText = "节目号";
            this.tbCam2ProgramNo.Name = "tbCam2ProgramNo";
            this.tbCam2ProgramNo.ReadOnly = true;
            this.tbCam2ProgramNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tbCam2ProgramNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam2ProgramNo.ToolTipText = "Service id";
            this.tbCam2ProgramNo.Width = 47;
            // 
            // tbCam2ProgramName
            // 
            this.tbCam2ProgramName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam2ProgramName.DefaultCellStyle = dataGridViewCellStyle18;
            this.tbCam2ProgramName.Frozen = true;
            this.tbCam2ProgramName.HeaderText = "节目名";
            this.tbCam2ProgramName.MinimumWidth = 60;
            this.tbCam2ProgramName.Name = "tbCam2ProgramName";
            this.tbCam2ProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam2ProgramName.ToolTipText = "节目名称";
            this.tbCam2ProgramName.Width = 60;
            // 
            // tbCam2Video
            // 
            this.tbCam2Video.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam2Video.DefaultCellStyle = dataGridViewCellStyle19;
            this.tbCam2Video.HeaderText = "视频PID";
            this.tbCam2Video.Name = "tbCam2Video";
            this.tbCam2Video.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam2Video.ToolTipText = "视频PID";
            this.tbCam2Video.Width = 53;
            // 
            // tbCam2Audio
            // 
            this.tbCam2Audio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam2Audio.DefaultCellStyle = dataGridViewCellStyle20;
            this.tbCam2Audio.HeaderText = "音频PID";
            this.tbCam2Audio.Name = "tbCam2Audio";
            this.tbCam2Audio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam2Audio.ToolTipText = "音频PID";
            this.tbCam2Audio.Width = 53;
            // 
            // tbCam2Pcrpid
            // 
            this.tbCam2Pcrpid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tbCam2Pcrpid.DefaultCellStyle = dataGridViewCellStyle21;
            this.tbCam2Pcrpid.HeaderText = "PCR";
            this.tbCam2Pcrpid.Name = "tbCam2Pcrpid";
            this.tbCam2Pcrpid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam2Pcrpid.ToolTipText = "pcr pid";
            this.tbCam2Pcrpid.Width = 29;
            // 
            // tbCam2Pmtpid
            // 
            this.tbCam2Pmtpid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            this.tbCam2Pmtpid.DefaultCellStyle = dataGridViewCellStyle22;
            this.tbCam2Pmtpid.HeaderText = "PMT";
            this.tbCam2Pmtpid.Name = "tbCam2Pmtpid";
            this.tbCam2Pmtpid.ReadOnly = true;
            this.tbCam2Pmtpid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tbCam2Pmtpid.ToolTipText = "pmt pid";
            this.tbCam2Pmtpid.Width = 29;
            // 
            // xCm3PcmciaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCam2);
            this.Controls.Add(this.gbCam1);
            this.Controls.Add(this.gbBasicParam);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(640, 480);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "xCm3PcmciaControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(640, 480);
            this.gbBasicParam.ResumeLayout(false);
            this.gbCamSource.ResumeLayout(false);
            this.gbTuner2Param.ResumeLayout(false);
            this.gbTuner2Param.PerformLayout();
            this.gbTuner1Param.ResumeLayout(false);
            this.gbTuner1Param.PerformLayout();
            this.gbCam1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam1Program)).EndInit();
            this.gbCam2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cam2Program)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbBasicParam;
        private System.Windows.Forms.GroupBox gbTuner1Param;
        private System.Windows.Forms.Label lTuner1FrequencyUnit;
        private System.Windows.Forms.ComboBox tuner1PolarityVal;
        private System.Windows.Forms.Label lTuner1Polarity;
        private System.Windows.Forms.ComboBox tuner1ModulateF22KVal;
        private System.Windows.Forms.Label lTuner1ModulateF22K;
        private System.Windows.Forms.Label lTuner1SymbolBandwidthUnit;
        private System.Windows.Forms.TextBox tuner1SymbolBandwidthVal;
        private System.Windows.Forms.Label lTuner1SymbolBandwidth;
        private System.Windows.Forms.TextBox tuner1FrequencyVal;
        private System.Windows.Forms.Label lTuner1Frequency;
        private System.Windows.Forms.Label lTuner1Type;
        private System.Windows.Forms.GroupBox gbTuner2Param;
        private System.Windows.Forms.Label lTuner2FrequencyUnit;
        private System.Windows.Forms.ComboBox tuner2PolarityVal;
        private System.Windows.Forms.Label lTuner2Polarity;
        private System.Windows.Forms.ComboBox tuner2ModulateF22KVal;
        private System.Windows.Forms.Label lTuner2ModulateF22K;
        private System.Windows.Forms.Label lTuner2SymbolBandwidthUnit;
        private System.Windows.Forms.TextBox tuner2SymbolBandwidthVal;
        private System.Windows.Forms.Label lTuner2SymbolBandwidth;
        private System.Windows.Forms.TextBox tuner2FrequencyVal;
        private System.Windows.Forms.Label lTuner2Frequency;
        private System.Windows.Forms.Label lTuner2Type;
        private System.Windows.Forms.GroupBox gbCamSource;
        private System.Windows.Forms.Label lCam1Source;
        private System.Windows.Forms.Label lCam2Source;
        private System.Windows.Forms.ComboBox cam2SourceVal;
        private System.Windows.Forms.ComboBox cam1SourceVal;
        private System.Windows.Forms.Button btBasicSet;
        private System.Windows.Forms.GroupBox gbCam1;
        private System.Windows.Forms.DataGridView cam1Program;
        private System.Windows.Forms.ComboBox tuner1TypeVal;
        private System.Windows.Forms.ComboBox tuner2TypeVal;
        private System.Windows.Forms.GroupBox gbCam2;
        private System.Windows.Forms.DataGridView cam2Program;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbCam1ProgDecrypt;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam1ProgramNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam1ProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam1Video;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam1Audio;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam1Pcrpid;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam1Pmtpid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbCam2ProgDecrypt;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam2ProgramNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam2ProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam2Video;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam2Audio;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam2Pcrpid;
        private System.Windows.Forms.DataGridViewTextBoxColumn tbCam2Pmtpid;
        private System.Windows.Forms.Label lTuner1LnbFrequency;
        private System.Windows.Forms.Label lTuner1LnbFrequencyUnit;
        private System.Windows.Forms.TextBox tuner1LnbFrequencyVal;
        private System.Windows.Forms.Label lTuner2LnbFrequencyUnit;
        private System.Windows.Forms.TextBox tuner2LnbFrequencyVal;
        private System.Windows.Forms.Label lTuner2LnbFrequency;
    }
}
