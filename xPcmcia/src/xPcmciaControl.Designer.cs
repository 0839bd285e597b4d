namespace xPcmcia
{
    partial class xPcmciaControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupSearch;
        private System.Windows.Forms.GroupBox groupProgList;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.GroupBox groupTunerParam;
        private System.Windows.Forms.CheckBox checkNit;
        private System.Windows.Forms.CheckBox checkSdt;
        private System.Windows.Forms.CheckBox checkCat;
        private System.Windows.Forms.Label tunerType;
        private System.Windows.Forms.Label tunerTypeVal;
        private System.Windows.Forms.Label frequency;
        private System.Windows.Forms.Label symbolBandwidth;
        private System.Windows.Forms.Label symbolBandwidthUnit;
        private System.Windows.Forms.Label modulateF22K;
        private System.Windows.Forms.ComboBox modulateF22KVal;
        private System.Windows.Forms.Label polarity;
        private System.Windows.Forms.ComboBox polarityVal;
        private System.Windows.Forms.Label lnbFrequency;
        private System.Windows.Forms.Label lnbFrequencyUnit;
        private System.Windows.Forms.Label frequencyUnit;
        private System.Windows.Forms.ListView progList;
        private System.Windows.Forms.ColumnHeader programNo;
        private System.Windows.Forms.ColumnHeader programName;
        private System.Windows.Forms.ColumnHeader pmtPid;
        private System.Windows.Forms.Label errNote;
        private System.Windows.Forms.ColumnHeader camSlot;
        private System.Windows.Forms.NumericUpDown lnbFrequencyVal;
        private System.Windows.Forms.NumericUpDown frequencyVal;
        private System.Windows.Forms.NumericUpDown symbolBandwidthVal;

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
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.checkNit = new System.Windows.Forms.CheckBox();
            this.checkSdt = new System.Windows.Forms.CheckBox();
            this.checkCat = new System.Windows.Forms.CheckBox();
            this.groupTunerParam = new System.Windows.Forms.GroupBox();
            this.frequencyUnit = new System.Windows.Forms.Label();
            this.lnbFrequencyUnit = new System.Windows.Forms.Label();
            this.lnbFrequency = new System.Windows.Forms.Label();
            this.polarityVal = new System.Windows.Forms.ComboBox();
            this.polarity = new System.Windows.Forms.Label();
            this.modulateF22KVal = new System.Windows.Forms.ComboBox();
            this.modulateF22K = new System.Windows.Forms.Label();
            this.symbolBandwidthUnit = new System.Windows.Forms.Label();
            this.symbolBandwidth = new System.Windows.Forms.Label();
            this.frequency = new System.Windows.Forms.Label();
            this.tunerTypeVal = new System.Windows.Forms.Label();
            this.tunerType = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.errNote = new System.Windows.Forms.Label();
            this.groupProgList = new System.Windows.Forms.GroupBox();
            this.progList = new System.Windows.Forms.ListView();
            this.camSlot = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.programNo = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.programName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pmtPid = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lnbFrequencyVal = new System.Windows.Forms.NumericUpDown();
            this.frequencyVal = new System.Windows.Forms.NumericUpDown();
            this.symbolBandwidthVal = new System.Windows.Forms.NumericUpDown();
            this.groupSearch.SuspendLayout();
            this.groupTunerParam.SuspendLayout();
            this.groupProgList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnbFrequencyVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolBandwidthVal)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.checkNit);
            this.groupSearch.Controls.Add(this.checkSdt);
            this.groupSearch.Controls.Add(this.checkCat);
            this.groupSearch.Controls.Add(this.groupTunerParam);
            this.groupSearch.Controls.Add(this.btSearch);
            this.groupSearch.Location = new System.Drawing.Point(10, 10);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(620, 160);
            this.groupSearch.TabIndex = 0;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "搜索";
            // 
            // checkNit
            // 
            this.checkNit.AutoSize = true;
            this.checkNit.Location = new System.Drawing.Point(520, 90);
            this.checkNit.Name = "checkNit";
            this.checkNit.Size = new System.Drawing.Size(42, 16);
            this.checkNit.TabIndex = 4;
            this.checkNit.Text = "NIT";
            this.checkNit.UseVisualStyleBackColor = true;
            // 
            // checkSdt
            // 
            this.checkSdt.AutoSize = true;
            this.checkSdt.Location = new System.Drawing.Point(520, 55);
            this.checkSdt.Name = "checkSdt";
            this.checkSdt.Size = new System.Drawing.Size(42, 16);
            this.checkSdt.TabIndex = 3;
            this.checkSdt.Text = "SDT";
            this.checkSdt.UseVisualStyleBackColor = true;
            // 
            // checkCat
            // 
            this.checkCat.AutoSize = true;
            this.checkCat.Location = new System.Drawing.Point(520, 20);
            this.checkCat.Name = "checkCat";
            this.checkCat.Size = new System.Drawing.Size(42, 16);
            this.checkCat.TabIndex = 2;
            this.checkCat.Text = "CAT";
            this.checkCat.UseVisualStyleBackColor = true;
            // 
            // groupTunerParam
            // 
            this.groupTunerParam.Controls.Add(this.symbolBandwidthVal);
            this.groupTunerParam.Controls.Add(this.frequencyVal);
            this.groupTunerParam.Controls.Add(this.lnbFrequencyVal);
            this.groupTunerParam.Controls.Add(this.frequencyUnit);
            this.groupTunerParam.Controls.Add(this.lnbFrequencyUnit);
            this.groupTunerParam.Controls.Add(this.lnbFrequency);
            this.groupTunerParam.Controls.Add(this.polarityVal);
            this.groupTunerParam.Controls.Add(this.polarity);
            this.groupTunerParam.Controls.Add(this.modulateF22KVal);
            this.groupTunerParam.Controls.Add(this.modulateF22K);
            this.groupTunerParam.Controls.Add(this.symbolBandwidthUnit);
            this.groupTunerParam.Controls.Add(this.symbolBandwidth);
            this.groupTunerParam.Controls.Add(this.frequency);
            this.groupTunerParam.Controls.Add(this.tunerTypeVal);
            this.groupTunerParam.Controls.Add(this.tunerType);
            this.groupTunerParam.Location = new System.Drawing.Point(30, 20);
            this.groupTunerParam.Name = "groupTunerParam";
            this.groupTunerParam.Size = new System.Drawing.Size(445, 128);
            this.groupTunerParam.TabIndex = 1;
            this.groupTunerParam.TabStop = false;
            this.groupTunerParam.Text = "Tuner参数";
            // 
            // frequencyUnit
            // 
            this.frequencyUnit.AutoSize = true;
            this.frequencyUnit.Location = new System.Drawing.Point(198, 65);
            this.frequencyUnit.Name = "frequencyUnit";
            this.frequencyUnit.Size = new System.Drawing.Size(23, 12);
            this.frequencyUnit.TabIndex = 14;
            this.frequencyUnit.Text = "KHz";
            // 
            // lnbFrequencyUnit
            // 
            this.lnbFrequencyUnit.AutoSize = true;
            this.lnbFrequencyUnit.Location = new System.Drawing.Point(414, 35);
            this.lnbFrequencyUnit.Name = "lnbFrequencyUnit";
            this.lnbFrequencyUnit.Size = new System.Drawing.Size(23, 12);
            this.lnbFrequencyUnit.TabIndex = 13;
            this.lnbFrequencyUnit.Text = "KHz";
            // 
            // lnbFrequency
            // 
            this.lnbFrequency.Location = new System.Drawing.Point(233, 30);
            this.lnbFrequency.Name = "lnbFrequency";
            this.lnbFrequency.Size = new System.Drawing.Size(83, 12);
            this.lnbFrequency.TabIndex = 11;
            this.lnbFrequency.Text = "LNB频率：";
            this.lnbFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // polarityVal
            // 
            this.polarityVal.FormattingEnabled = true;
            this.polarityVal.Items.AddRange(new object[] {
            "水平",
            "垂直",
            "关",
            "左旋",
            "右旋"});
            this.polarityVal.Location = new System.Drawing.Point(313, 92);
            this.polarityVal.Name = "polarityVal";
            this.polarityVal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.polarityVal.Size = new System.Drawing.Size(100, 20);
            this.polarityVal.TabIndex = 10;
            // 
            // polarity
            // 
            this.polarity.Location = new System.Drawing.Point(233, 100);
            this.polarity.Name = "polarity";
            this.polarity.Size = new System.Drawing.Size(83, 12);
            this.polarity.TabIndex = 9;
            this.polarity.Text = "极 性：";
            this.polarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // modulateF22KVal
            // 
            this.modulateF22KVal.FormattingEnabled = true;
            this.modulateF22KVal.Items.AddRange(new object[] {
            "关",
            "开"});
            this.modulateF22KVal.Location = new System.Drawing.Point(97, 92);
            this.modulateF22KVal.Name = "modulateF22KVal";
            this.modulateF22KVal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.modulateF22KVal.Size = new System.Drawing.Size(100, 20);
            this.modulateF22KVal.TabIndex = 8;
            // 
            // modulateF22K
            // 
            this.modulateF22K.Location = new System.Drawing.Point(5, 100);
            this.modulateF22K.Name = "modulateF22K";
            this.modulateF22K.Size = new System.Drawing.Size(94, 12);
            this.modulateF22K.TabIndex = 7;
            this.modulateF22K.Text = "22KHz：";
            this.modulateF22K.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // symbolBandwidthUnit
            // 
            this.symbolBandwidthUnit.AutoSize = true;
            this.symbolBandwidthUnit.Location = new System.Drawing.Point(414, 65);
            this.symbolBandwidthUnit.Name = "symbolBandwidthUnit";
            this.symbolBandwidthUnit.Size = new System.Drawing.Size(29, 12);
            this.symbolBandwidthUnit.TabIndex = 6;
            this.symbolBandwidthUnit.Text = "Kbps";
            // 
            // symbolBandwidth
            // 
            this.symbolBandwidth.Location = new System.Drawing.Point(233, 65);
            this.symbolBandwidth.Name = "symbolBandwidth";
            this.symbolBandwidth.Size = new System.Drawing.Size(83, 12);
            this.symbolBandwidth.TabIndex = 4;
            this.symbolBandwidth.Text = "符 号 率：";
            this.symbolBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frequency
            // 
            this.frequency.Location = new System.Drawing.Point(5, 65);
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(94, 12);
            this.frequency.TabIndex = 2;
            this.frequency.Text = "频 率：";
            this.frequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tunerTypeVal
            // 
            this.tunerTypeVal.AutoSize = true;
            this.tunerTypeVal.Location = new System.Drawing.Point(100, 30);
            this.tunerTypeVal.Name = "tunerTypeVal";
            this.tunerTypeVal.Size = new System.Drawing.Size(23, 12);
            this.tunerTypeVal.TabIndex = 1;
            this.tunerTypeVal.Text = "***";
            // 
            // tunerType
            // 
            this.tunerType.Location = new System.Drawing.Point(5, 30);
            this.tunerType.Name = "tunerType";
            this.tunerType.Size = new System.Drawing.Size(94, 12);
            this.tunerType.TabIndex = 0;
            this.tunerType.Text = "Tuner类型：";
            this.tunerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(520, 125);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 23);
            this.btSearch.TabIndex = 0;
            this.btSearch.Text = "搜索";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // errNote
            // 
            this.errNote.Location = new System.Drawing.Point(100, 210);
            this.errNote.Name = "errNote";
            this.errNote.Size = new System.Drawing.Size(440, 40);
            this.errNote.TabIndex = 1;
            this.errNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupProgList
            // 
            this.groupProgList.Controls.Add(this.progList);
            this.groupProgList.Location = new System.Drawing.Point(10, 180);
            this.groupProgList.Name = "groupProgList";
            this.groupProgList.Size = new System.Drawing.Size(620, 290);
            this.groupProgList.TabIndex = 1;
            this.groupProgList.TabStop = false;
            this.groupProgList.Text = "节目列表";
            // 
            // progList
            // 
            this.progList.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.progList.CausesValidation = false;
            this.progList.CheckBoxes = true;
            this.progList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.camSlot,
            this.programNo,
            this.programName,
            this.pmtPid});
            this.progList.FullRowSelect = true;
            this.progList.GridLines = true;
            this.progList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.progList.HideSelection = false;
            this.progList.LabelWrap = false;
            this.progList.Location = new System.Drawing.Point(13, 20);
            this.progList.MultiSelect = false;
            this.progList.Name = "progList";
            this.progList.Size = new System.Drawing.Size(595, 264);
            this.progList.TabIndex = 0;
            this.progList.UseCompatibleStateImageBehavior = false;
            this.progList.View = System.Windows.Forms.View.Details;
            // 
            // camSlot
            // 
            this.camSlot.Text = "解扰";
            // 
            // programNo
            // 
            this.programNo.Text = "节目号";
            this.programNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.programNo.Width = 85;
            // 
            // programName
            // 
            this.programName.Text = "节目名";
            this.programName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.programName.Width = 150;
            // 
            // pmtPid
            // 
            this.pmtPid.Text = "PMT PID";
            this.pmtPid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lnbFrequencyVal
            // 
            this.lnbFrequencyVal.DecimalPlaces = 3;
            this.lnbFrequencyVal.Location = new System.Drawing.Point(313, 28);
            this.lnbFrequencyVal.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
            this.lnbFrequencyVal.Name = "lnbFrequencyVal";
            this.lnbFrequencyVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lnbFrequencyVal.Size = new System.Drawing.Size(95, 21);
            this.lnbFrequencyVal.TabIndex = 15;
            // 
            // frequencyVal
            // 
            this.frequencyVal.DecimalPlaces = 3;
            this.frequencyVal.Location = new System.Drawing.Point(97, 57);
            this.frequencyVal.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
            this.frequencyVal.Name = "frequencyVal";
            this.frequencyVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frequencyVal.Size = new System.Drawing.Size(95, 21);
            this.frequencyVal.TabIndex = 16;
            // 
            // symbolBandwidthVal
            // 
            this.symbolBandwidthVal.Location = new System.Drawing.Point(313, 57);
            this.symbolBandwidthVal.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.symbolBandwidthVal.Name = "symbolBandwidthVal";
            this.symbolBandwidthVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.symbolBandwidthVal.Size = new System.Drawing.Size(95, 21);
            this.symbolBandwidthVal.TabIndex = 17;
            // 
            // xPcmciaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupProgList);
            this.Controls.Add(this.groupSearch);
            this.Controls.Add(this.errNote);
            this.Name = "xPcmciaControl";
            this.Size = new System.Drawing.Size(640, 480);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            this.groupTunerParam.ResumeLayout(false);
            this.groupTunerParam.PerformLayout();
            this.groupProgList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lnbFrequencyVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolBandwidthVal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
