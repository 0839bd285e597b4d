namespace wfControl
{
    partial class Scrambler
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
            this.listViewEntry = new System.Windows.Forms.ListView();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnOutput = new System.Windows.Forms.ColumnHeader();
            this.columnProgram = new System.Windows.Forms.ColumnHeader();
            this.columnCasID = new System.Windows.Forms.ColumnHeader();
            this.columnPID = new System.Windows.Forms.ColumnHeader();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.numOutput = new MyControl.decimal_TextBox();
            this.labelProgram = new System.Windows.Forms.Label();
            this.numProgram = new MyControl.decimal_TextBox();
            this.labelCasID = new System.Windows.Forms.Label();
            this.numCasID = new MyControl.decimal_TextBox();
            this.labelPID = new System.Windows.Forms.Label();
            this.numPID = new MyControl.decimal_TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEntry
            // 
            this.listViewEntry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnType,
            this.columnOutput,
            this.columnProgram,
            this.columnCasID,
            this.columnPID});
            this.listViewEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEntry.FullRowSelect = true;
            this.listViewEntry.HideSelection = false;
            this.listViewEntry.Name = "listViewEntry";
            this.listViewEntry.TabIndex = 0;
            this.listViewEntry.View = System.Windows.Forms.View.Details;
            this.columnType.Text = "Type";
            this.columnOutput.Text = "Output";
            this.columnProgram.Text = "Program";
            this.columnProgram.Width = 160;
            this.columnCasID.Text = "CA system ID";
            this.columnCasID.Width = 90;
            this.columnPID.Text = "PID";
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.comboBoxType);
            this.panelEdit.Controls.Add(this.labelOutput);
            this.panelEdit.Controls.Add(this.numOutput);
            this.panelEdit.Controls.Add(this.labelProgram);
            this.panelEdit.Controls.Add(this.numProgram);
            this.panelEdit.Controls.Add(this.labelCasID);
            this.panelEdit.Controls.Add(this.numCasID);
            this.panelEdit.Controls.Add(this.labelPID);
            this.panelEdit.Controls.Add(this.numPID);
            this.panelEdit.Controls.Add(this.buttonAdd);
            this.panelEdit.Controls.Add(this.buttonRemove);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(560, 60);
            this.panelEdit.TabIndex = 1;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.AddRange(new object[] {
            "ECM",
            "EMM"});
            this.comboBoxType.Location = new System.Drawing.Point(6, 24);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(60, 20);
            this.comboBoxType.TabIndex = 0;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(72, 6);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Text = "Output";
            // 
            // numOutput
            // 
            this.numOutput.Location = new System.Drawing.Point(72, 24);
            this.numOutput.Max_Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numOutput.Min_Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numOutput.Name = "numOutput";
            this.numOutput.Size = new System.Drawing.Size(50, 21);
            this.numOutput.TabIndex = 1;
            this.numOutput.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelProgram
            // 
            this.labelProgram.AutoSize = true;
            this.labelProgram.Location = new System.Drawing.Point(128, 6);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Text = "Program";
            // 
            // numProgram
            // 
            this.numProgram.Location = new System.Drawing.Point(128, 24);
            this.numProgram.Max_Value = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numProgram.Min_Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numProgram.Name = "numProgram";
            this.numProgram.Size = new System.Drawing.Size(60, 21);
            this.numProgram.TabIndex = 2;
            this.numProgram.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelCasID
            // 
            this.labelCasID.AutoSize = true;
            this.labelCasID.Location = new System.Drawing.Point(194, 6);
            this.labelCasID.Name = "labelCasID";
            this.labelCasID.Text = "CA system ID";
            // 
            // numCasID
            // 
            this.numCasID.Location = new System.Drawing.Point(194, 24);
            this.numCasID.Max_Value = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numCasID.Name = "numCasID";
            this.numCasID.Size = new System.Drawing.Size(80, 21);
            this.numCasID.TabIndex = 3;
            // 
            // labelPID
            // 
            this.labelPID.AutoSize = true;
            this.labelPID.Location = new System.Drawing.Point(280, 6);
            this.labelPID.Name = "labelPID";
            this.labelPID.Text = "PID";
            // 
            // numPID
            // 
            this.numPID.Location = new System.Drawing.Point(280, 24);
            this.numPID.Max_Value = new decimal(new int[] { 8190, 0, 0, 0 });
            this.numPID.Min_Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.numPID.Name = "numPID";
            this.numPID.Size = new System.Drawing.Size(60, 21);
            this.numPID.TabIndex = 4;
            this.numPID.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(350, 22);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(431, 22);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // Scrambler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewEntry);
            this.Controls.Add(this.panelEdit);
            this.Name = "Scrambler";
            this.Size = new System.Drawing.Size(560, 300);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listViewEntry;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnOutput;
        private System.Windows.Forms.ColumnHeader columnProgram;
        private System.Windows.Forms.ColumnHeader columnCasID;
        private System.Windows.Forms.ColumnHeader columnPID;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelOutput;
        private MyControl.decimal_TextBox numOutput;
        private System.Windows.Forms.Label labelProgram;
        private MyControl.decimal_TextBox numProgram;
        private System.Windows.Forms.Label labelCasID;
        private MyControl.decimal_TextBox numCasID;
        private System.Windows.Forms.Label labelPID;
        private MyControl.decimal_TextBox numPID;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
    }
}
