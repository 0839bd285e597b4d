namespace wfControl
{
    partial class FormEditNIT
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
            this.labelID = new System.Windows.Forms.Label();
            this.numID = new MyControl.decimal_TextBox();
            this.labelVer = new System.Windows.Forms.Label();
            this.numVer = new MyControl.decimal_TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxTS = new System.Windows.Forms.GroupBox();
            this.listBoxTS = new System.Windows.Forms.ListBox();
            this.buttonAddTS = new System.Windows.Forms.Button();
            this.buttonDelTS = new System.Windows.Forms.Button();
            this.panelTS = new System.Windows.Forms.Panel();
            this.labelTSID = new System.Windows.Forms.Label();
            this.numTSID = new MyControl.decimal_TextBox();
            this.labelONID = new System.Windows.Forms.Label();
            this.numONID = new MyControl.decimal_TextBox();
            this.labelDelivery = new System.Windows.Forms.Label();
            this.comboBoxDelivery = new System.Windows.Forms.ComboBox();
            this.propertyGridDelivery = new System.Windows.Forms.PropertyGrid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxTS.SuspendLayout();
            this.panelTS.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(12, 12);
            this.labelID.Name = "labelID";
            this.labelID.Text = "Network ID";
            // 
            // numID
            // 
            this.numID.Location = new System.Drawing.Point(100, 9);
            this.numID.Max_Value = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numID.Name = "numID";
            this.numID.Size = new System.Drawing.Size(80, 21);
            this.numID.TabIndex = 0;
            // 
            // labelVer
            // 
            this.labelVer.AutoSize = true;
            this.labelVer.Location = new System.Drawing.Point(200, 12);
            this.labelVer.Name = "labelVer";
            this.labelVer.Text = "Version";
            // 
            // numVer
            // 
            this.numVer.Location = new System.Drawing.Point(260, 9);
            this.numVer.Max_Value = new decimal(new int[] { 31, 0, 0, 0 });
            this.numVer.Name = "numVer";
            this.numVer.Size = new System.Drawing.Size(50, 21);
            this.numVer.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 40);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(100, 37);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(448, 21);
            this.textBoxName.TabIndex = 2;
            // 
            // groupBoxTS
            // 
            this.groupBoxTS.Controls.Add(this.listBoxTS);
            this.groupBoxTS.Controls.Add(this.buttonAddTS);
            this.groupBoxTS.Controls.Add(this.buttonDelTS);
            this.groupBoxTS.Controls.Add(this.panelTS);
            this.groupBoxTS.Location = new System.Drawing.Point(12, 66);
            this.groupBoxTS.Name = "groupBoxTS";
            this.groupBoxTS.Size = new System.Drawing.Size(536, 310);
            this.groupBoxTS.TabIndex = 3;
            this.groupBoxTS.TabStop = false;
            this.groupBoxTS.Text = "Transport streams";
            // 
            // listBoxTS
            // 
            this.listBoxTS.Location = new System.Drawing.Point(8, 20);
            this.listBoxTS.Name = "listBoxTS";
            this.listBoxTS.Size = new System.Drawing.Size(170, 250);
            this.listBoxTS.TabIndex = 0;
            this.listBoxTS.SelectedIndexChanged += new System.EventHandler(this.listBoxTS_SelectedIndexChanged);
            // 
            // buttonAddTS
            // 
            this.buttonAddTS.Location = new System.Drawing.Point(8, 276);
            this.buttonAddTS.Name = "buttonAddTS";
            this.buttonAddTS.Size = new System.Drawing.Size(80, 23);
            this.buttonAddTS.TabIndex = 1;
            this.buttonAddTS.Text = "Add";
            this.buttonAddTS.Click += new System.EventHandler(this.buttonAddTS_Click);
            // 
            // buttonDelTS
            // 
            this.buttonDelTS.Location = new System.Drawing.Point(98, 276);
            this.buttonDelTS.Name = "buttonDelTS";
            this.buttonDelTS.Size = new System.Drawing.Size(80, 23);
            this.buttonDelTS.TabIndex = 2;
            this.buttonDelTS.Text = "Delete";
            this.buttonDelTS.Click += new System.EventHandler(this.buttonDelTS_Click);
            // 
            // panelTS
            // 
            this.panelTS.Controls.Add(this.labelTSID);
            this.panelTS.Controls.Add(this.numTSID);
            this.panelTS.Controls.Add(this.labelONID);
            this.panelTS.Controls.Add(this.numONID);
            this.panelTS.Controls.Add(this.labelDelivery);
            this.panelTS.Controls.Add(this.comboBoxDelivery);
            this.panelTS.Controls.Add(this.propertyGridDelivery);
            this.panelTS.Location = new System.Drawing.Point(186, 16);
            this.panelTS.Name = "panelTS";
            this.panelTS.Size = new System.Drawing.Size(342, 286);
            this.panelTS.TabIndex = 3;
            // 
            // labelTSID
            // 
            this.labelTSID.AutoSize = true;
            this.labelTSID.Location = new System.Drawing.Point(0, 6);
            this.labelTSID.Name = "labelTSID";
            this.labelTSID.Text = "TS ID";
            // 
            // numTSID
            // 
            this.numTSID.Location = new System.Drawing.Point(80, 3);
            this.numTSID.Max_Value = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numTSID.Name = "numTSID";
            this.numTSID.Size = new System.Drawing.Size(80, 21);
            this.numTSID.TabIndex = 0;
            this.numTSID.Validated += new System.EventHandler(this.numTSID_Validated);
            // 
            // labelONID
            // 
            this.labelONID.AutoSize = true;
            this.labelONID.Location = new System.Drawing.Point(170, 6);
            this.labelONID.Name = "labelONID";
            this.labelONID.Text = "ON ID";
            // 
            // numONID
            // 
            this.numONID.Location = new System.Drawing.Point(230, 3);
            this.numONID.Max_Value = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numONID.Name = "numONID";
            this.numONID.Size = new System.Drawing.Size(80, 21);
            this.numONID.TabIndex = 1;
            this.numONID.Validated += new System.EventHandler(this.numTSID_Validated);
            // 
            // labelDelivery
            // 
            this.labelDelivery.AutoSize = true;
            this.labelDelivery.Location = new System.Drawing.Point(0, 34);
            this.labelDelivery.Name = "labelDelivery";
            this.labelDelivery.Text = "Delivery";
            // 
            // comboBoxDelivery
            // 
            this.comboBoxDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDelivery.Items.AddRange(new object[] {
            "None",
            "DVB-C",
            "DVB-S",
            "DVB-T2"});
            this.comboBoxDelivery.Location = new System.Drawing.Point(80, 31);
            this.comboBoxDelivery.Name = "comboBoxDelivery";
            this.comboBoxDelivery.Size = new System.Drawing.Size(150, 20);
            this.comboBoxDelivery.TabIndex = 2;
            this.comboBoxDelivery.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelivery_SelectedIndexChanged);
            // 
            // propertyGridDelivery
            // 
            this.propertyGridDelivery.Location = new System.Drawing.Point(0, 60);
            this.propertyGridDelivery.Name = "propertyGridDelivery";
            this.propertyGridDelivery.Size = new System.Drawing.Size(342, 226);
            this.propertyGridDelivery.TabIndex = 3;
            this.propertyGridDelivery.ToolbarVisible = false;
            this.propertyGridDelivery.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridDelivery_PropertyValueChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(392, 386);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(473, 386);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormEditNIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.numID);
            this.Controls.Add(this.labelVer);
            this.Controls.Add(this.numVer);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.groupBoxTS);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditNIT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBoxTS.ResumeLayout(false);
            this.panelTS.ResumeLayout(false);
            this.panelTS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelID;
        private MyControl.decimal_TextBox numID;
        private System.Windows.Forms.Label labelVer;
        private MyControl.decimal_TextBox numVer;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxTS;
        private System.Windows.Forms.ListBox listBoxTS;
        private System.Windows.Forms.Button buttonAddTS;
        private System.Windows.Forms.Button buttonDelTS;
        private System.Windows.Forms.Panel panelTS;
        private System.Windows.Forms.Label labelTSID;
        private MyControl.decimal_TextBox numTSID;
        private System.Windows.Forms.Label labelONID;
        private MyControl.decimal_TextBox numONID;
        private System.Windows.Forms.Label labelDelivery;
        private System.Windows.Forms.ComboBox comboBoxDelivery;
        private System.Windows.Forms.PropertyGrid propertyGridDelivery;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
