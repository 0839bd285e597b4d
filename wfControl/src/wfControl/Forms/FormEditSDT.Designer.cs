namespace wfControl
{
    partial class FormEditSDT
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
            this.labelVer = new System.Windows.Forms.Label();
            this.numVer = new MyControl.decimal_TextBox();
            this.listBoxService = new System.Windows.Forms.ListBox();
            this.propertyGridService = new System.Windows.Forms.PropertyGrid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(12, 12);
            this.labelID.Name = "labelID";
            // 
            // labelVer
            // 
            this.labelVer.AutoSize = true;
            this.labelVer.Location = new System.Drawing.Point(360, 12);
            this.labelVer.Name = "labelVer";
            this.labelVer.Text = "Version";
            // 
            // numVer
            // 
            this.numVer.Location = new System.Drawing.Point(420, 9);
            this.numVer.Max_Value = new decimal(new int[] { 31, 0, 0, 0 });
            this.numVer.Name = "numVer";
            this.numVer.Size = new System.Drawing.Size(50, 21);
            this.numVer.TabIndex = 0;
            // 
            // listBoxService
            // 
            this.listBoxService.Location = new System.Drawing.Point(12, 40);
            this.listBoxService.Name = "listBoxService";
            this.listBoxService.Size = new System.Drawing.Size(180, 280);
            this.listBoxService.TabIndex = 1;
            this.listBoxService.SelectedIndexChanged += new System.EventHandler(this.listBoxService_SelectedIndexChanged);
            // 
            // propertyGridService
            // 
            this.propertyGridService.Location = new System.Drawing.Point(200, 40);
            this.propertyGridService.Name = "propertyGridService";
            this.propertyGridService.Size = new System.Drawing.Size(300, 280);
            this.propertyGridService.TabIndex = 2;
            this.propertyGridService.ToolbarVisible = false;
            this.propertyGridService.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridService_PropertyValueChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(344, 330);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(425, 330);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormEditSDT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(512, 364);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.labelVer);
            this.Controls.Add(this.numVer);
            this.Controls.Add(this.listBoxService);
            this.Controls.Add(this.propertyGridService);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditSDT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Label labelVer;
        private MyControl.decimal_TextBox numVer;
        private System.Windows.Forms.ListBox listBoxService;
        private System.Windows.Forms.PropertyGrid propertyGridService;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
