namespace xDistributor
{
    partial class xDistributor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xDistributor));
            this.groupBoxSrcPrograms = new System.Windows.Forms.GroupBox();
            this.treeViewSrcPrograms = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxSendPrograms = new System.Windows.Forms.GroupBox();
            this.treeViewSendPrograms = new System.Windows.Forms.TreeView();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.imageListButton = new System.Windows.Forms.ImageList(this.components);
            this.buttonRemove = new System.Windows.Forms.Button();
            this.groupBoxProgramParam = new System.Windows.Forms.GroupBox();
            this.groupBoxNetProtocol = new System.Windows.Forms.GroupBox();
            this.radioButtonRtp = new System.Windows.Forms.RadioButton();
            this.radioButtonUdp = new System.Windows.Forms.RadioButton();
            this.labelSplitter = new System.Windows.Forms.Label();
            this.groupBoxDeviceNetParam = new System.Windows.Forms.GroupBox();
            this.comboBoxNetworkCard = new System.Windows.Forms.ComboBox();
            this.labelNetworkCard = new System.Windows.Forms.Label();
            this.groupBoxDstNetParam = new System.Windows.Forms.GroupBox();
            this.hexEditBoxMac = new HexEditBox.HexEditBox();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.ipMaskTextBoxIp = new IPMaskedTextBox.IPMaskTextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelMac = new System.Windows.Forms.Label();
            this.labelIP = new System.Windows.Forms.Label();
            this.numericUpDownSid = new System.Windows.Forms.NumericUpDown();
            this.labelSid = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.sendProgramsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxSrcPrograms.SuspendLayout();
            this.groupBoxSendPrograms.SuspendLayout();
            this.groupBoxProgramParam.SuspendLayout();
            this.groupBoxNetProtocol.SuspendLayout();
            this.groupBoxDeviceNetParam.SuspendLayout();
            this.groupBoxDstNetParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSid)).BeginInit();
            this.sendProgramsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSrcPrograms
            // 
            resources.ApplyResources(this.groupBoxSrcPrograms, "groupBoxSrcPrograms");
            this.groupBoxSrcPrograms.Controls.Add(this.treeViewSrcPrograms);
            this.groupBoxSrcPrograms.Name = "groupBoxSrcPrograms";
            this.groupBoxSrcPrograms.TabStop = false;
            // 
            // treeViewSrcPrograms
            // 
            this.treeViewSrcPrograms.BackColor = System.Drawing.Color.White;
            this.treeViewSrcPrograms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.treeViewSrcPrograms, "treeViewSrcPrograms");
            this.treeViewSrcPrograms.ImageList = this.imageListTree;
            this.treeViewSrcPrograms.Name = "treeViewSrcPrograms";
            this.treeViewSrcPrograms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSrcPrograms_AfterSelect);
            this.treeViewSrcPrograms.Enter += new System.EventHandler(this.treeViewSrcPrograms_Enter);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "Channel.ICO");
            this.imageListTree.Images.SetKeyName(1, "Channel_Unlock.ico");
            this.imageListTree.Images.SetKeyName(2, "Program.ico");
            this.imageListTree.Images.SetKeyName(3, "Program_Unlock.ico");
            this.imageListTree.Images.SetKeyName(4, "sid.ico");
            this.imageListTree.Images.SetKeyName(5, "pmt.ico");
            this.imageListTree.Images.SetKeyName(6, "pcr.ico");
            this.imageListTree.Images.SetKeyName(7, "programLoop.ICO");
            this.imageListTree.Images.SetKeyName(8, "video.ICO");
            this.imageListTree.Images.SetKeyName(9, "audio.ICO");
            this.imageListTree.Images.SetKeyName(10, "pids.ico");
            this.imageListTree.Images.SetKeyName(11, "pid.ico");
            this.imageListTree.Images.SetKeyName(12, "pid_unlock.ico");
            this.imageListTree.Images.SetKeyName(13, "descriptor.ICO");
            this.imageListTree.Images.SetKeyName(14, "Net.ico");
            this.imageListTree.Images.SetKeyName(15, "NetworkCard.ico");
            // 
            // groupBoxSendPrograms
            // 
            resources.ApplyResources(this.groupBoxSendPrograms, "groupBoxSendPrograms");
            this.groupBoxSendPrograms.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSendPrograms.Controls.Add(this.treeViewSendPrograms);
            this.groupBoxSendPrograms.Name = "groupBoxSendPrograms";
            this.groupBoxSendPrograms.TabStop = false;
            // 
            // treeViewSendPrograms
            // 
            this.treeViewSendPrograms.BackColor = System.Drawing.Color.White;
            this.treeViewSendPrograms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSendPrograms.CheckBoxes = true;
            this.treeViewSendPrograms.ContextMenuStrip = this.sendProgramsMenu;
            resources.ApplyResources(this.treeViewSendPrograms, "treeViewSendPrograms");
            this.treeViewSendPrograms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewSendPrograms.ImageList = this.imageListTree;
            this.treeViewSendPrograms.Name = "treeViewSendPrograms";
            this.treeViewSendPrograms.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSendPrograms_AfterCheck);
            this.treeViewSendPrograms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewSendPrograms_DrawNode);
            this.treeViewSendPrograms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSendPrograms_AfterSelect);
            this.treeViewSendPrograms.Enter += new System.EventHandler(this.treeViewSendPrograms_Enter);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.ImageList = this.imageListButton;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // imageListButton
            // 
            this.imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButton.ImageStream")));
            this.imageListButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListButton.Images.SetKeyName(0, "Left.ico");
            this.imageListButton.Images.SetKeyName(1, "Right.ico");
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemove.ImageList = this.imageListButton;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // groupBoxProgramParam
            // 
            resources.ApplyResources(this.groupBoxProgramParam, "groupBoxProgramParam");
            this.groupBoxProgramParam.Controls.Add(this.groupBoxNetProtocol);
            this.groupBoxProgramParam.Controls.Add(this.labelSplitter);
            this.groupBoxProgramParam.Controls.Add(this.groupBoxDeviceNetParam);
            this.groupBoxProgramParam.Controls.Add(this.groupBoxDstNetParam);
            this.groupBoxProgramParam.Controls.Add(this.numericUpDownSid);
            this.groupBoxProgramParam.Controls.Add(this.labelSid);
            this.groupBoxProgramParam.Controls.Add(this.textBoxName);
            this.groupBoxProgramParam.Controls.Add(this.labelName);
            this.groupBoxProgramParam.Name = "groupBoxProgramParam";
            this.groupBoxProgramParam.TabStop = false;
            // 
            // groupBoxNetProtocol
            // 
            this.groupBoxNetProtocol.Controls.Add(this.radioButtonRtp);
            this.groupBoxNetProtocol.Controls.Add(this.radioButtonUdp);
            resources.ApplyResources(this.groupBoxNetProtocol, "groupBoxNetProtocol");
            this.groupBoxNetProtocol.Name = "groupBoxNetProtocol";
            this.groupBoxNetProtocol.TabStop = false;
            // 
            // radioButtonRtp
            // 
            resources.ApplyResources(this.radioButtonRtp, "radioButtonRtp");
            this.radioButtonRtp.Name = "radioButtonRtp";
            this.radioButtonRtp.TabStop = true;
            this.radioButtonRtp.UseVisualStyleBackColor = true;
            // 
            // radioButtonUdp
            // 
            resources.ApplyResources(this.radioButtonUdp, "radioButtonUdp");
            this.radioButtonUdp.Name = "radioButtonUdp";
            this.radioButtonUdp.TabStop = true;
            this.radioButtonUdp.UseVisualStyleBackColor = true;
            this.radioButtonUdp.CheckedChanged += new System.EventHandler(this.radioButtonUdp_CheckedChanged);
            // 
            // labelSplitter
            // 
            this.labelSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSplitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.labelSplitter, "labelSplitter");
            this.labelSplitter.Name = "labelSplitter";
            // 
            // groupBoxDeviceNetParam
            // 
            this.groupBoxDeviceNetParam.Controls.Add(this.comboBoxNetworkCard);
            this.groupBoxDeviceNetParam.Controls.Add(this.labelNetworkCard);
            resources.ApplyResources(this.groupBoxDeviceNetParam, "groupBoxDeviceNetParam");
            this.groupBoxDeviceNetParam.Name = "groupBoxDeviceNetParam";
            this.groupBoxDeviceNetParam.TabStop = false;
            // 
            // comboBoxNetworkCard
            // 
            this.comboBoxNetworkCard.BackColor = System.Drawing.Color.White;
            this.comboBoxNetworkCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkCard.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNetworkCard, "comboBoxNetworkCard");
            this.comboBoxNetworkCard.Name = "comboBoxNetworkCard";
            this.comboBoxNetworkCard.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetworkCard_SelectedIndexChanged);
            // 
            // labelNetworkCard
            // 
            resources.ApplyResources(this.labelNetworkCard, "labelNetworkCard");
            this.labelNetworkCard.Name = "labelNetworkCard";
            // 
            // groupBoxDstNetParam
            // 
            this.groupBoxDstNetParam.Controls.Add(this.hexEditBoxMac);
            this.groupBoxDstNetParam.Controls.Add(this.numericUpDownPort);
            this.groupBoxDstNetParam.Controls.Add(this.ipMaskTextBoxIp);
            this.groupBoxDstNetParam.Controls.Add(this.labelPort);
            this.groupBoxDstNetParam.Controls.Add(this.labelMac);
            this.groupBoxDstNetParam.Controls.Add(this.labelIP);
            resources.ApplyResources(this.groupBoxDstNetParam, "groupBoxDstNetParam");
            this.groupBoxDstNetParam.Name = "groupBoxDstNetParam";
            this.groupBoxDstNetParam.TabStop = false;
            // 
            // hexEditBoxMac
            // 
            this.hexEditBoxMac.BackColor = System.Drawing.Color.White;
            this.hexEditBoxMac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hexEditBoxMac.ByteNum = 6;
            this.hexEditBoxMac.Bytes = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            resources.ApplyResources(this.hexEditBoxMac, "hexEditBoxMac");
            this.hexEditBoxMac.MaximumSize = new System.Drawing.Size(127, 15);
            this.hexEditBoxMac.MinimumSize = new System.Drawing.Size(127, 15);
            this.hexEditBoxMac.Name = "hexEditBoxMac";
            this.hexEditBoxMac.Leave += new System.EventHandler(this.hexEditBoxMac_Leave);
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numericUpDownPort, "numericUpDownPort");
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownPort.Leave += new System.EventHandler(this.numericUpDownPort_Leave);
            // 
            // ipMaskTextBoxIp
            // 
            this.ipMaskTextBoxIp.BackColor = System.Drawing.Color.White;
            this.ipMaskTextBoxIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipMaskTextBoxIp.IPV4 = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            resources.ApplyResources(this.ipMaskTextBoxIp, "ipMaskTextBoxIp");
            this.ipMaskTextBoxIp.MaximumSize = new System.Drawing.Size(130, 18);
            this.ipMaskTextBoxIp.MinimumSize = new System.Drawing.Size(130, 18);
            this.ipMaskTextBoxIp.Name = "ipMaskTextBoxIp";
            this.ipMaskTextBoxIp.Leave += new System.EventHandler(this.ipMaskTextBoxIp_Leave);
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // labelMac
            // 
            resources.ApplyResources(this.labelMac, "labelMac");
            this.labelMac.Name = "labelMac";
            // 
            // labelIP
            // 
            resources.ApplyResources(this.labelIP, "labelIP");
            this.labelIP.Name = "labelIP";
            // 
            // numericUpDownSid
            // 
            this.numericUpDownSid.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numericUpDownSid, "numericUpDownSid");
            this.numericUpDownSid.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSid.Name = "numericUpDownSid";
            this.numericUpDownSid.ValueChanged += new System.EventHandler(this.numericUpDownSid_ValueChanged);
            // 
            // labelSid
            // 
            resources.ApplyResources(this.labelSid, "labelSid");
            this.labelSid.Name = "labelSid";
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.White;
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelName.Name = "labelName";
            // 
            // sendProgramsMenu
            // 
            this.sendProgramsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeAllToolStripMenuItem});
            this.sendProgramsMenu.Name = "sendProgramsMenu";
            resources.ApplyResources(this.sendProgramsMenu, "sendProgramsMenu");
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            resources.ApplyResources(this.removeAllToolStripMenuItem, "removeAllToolStripMenuItem");
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // xDistributor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxProgramParam);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.groupBoxSendPrograms);
            this.Controls.Add(this.groupBoxSrcPrograms);
            this.MinimumSize = new System.Drawing.Size(720, 400);
            this.Name = "xDistributor";
            this.groupBoxSrcPrograms.ResumeLayout(false);
            this.groupBoxSendPrograms.ResumeLayout(false);
            this.groupBoxProgramParam.ResumeLayout(false);
            this.groupBoxProgramParam.PerformLayout();
            this.groupBoxNetProtocol.ResumeLayout(false);
            this.groupBoxNetProtocol.PerformLayout();
            this.groupBoxDeviceNetParam.ResumeLayout(false);
            this.groupBoxDeviceNetParam.PerformLayout();
            this.groupBoxDstNetParam.ResumeLayout(false);
            this.groupBoxDstNetParam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSid)).EndInit();
            this.sendProgramsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSrcPrograms;
        private System.Windows.Forms.GroupBox groupBoxSendPrograms;
        private System.Windows.Forms.TreeView treeViewSrcPrograms;
        private System.Windows.Forms.TreeView treeViewSendPrograms;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.GroupBox groupBoxProgramParam;
        private System.Windows.Forms.ImageList imageListButton;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelSid;
        private System.Windows.Forms.NumericUpDown numericUpDownSid;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelMac;
        private System.Windows.Forms.GroupBox groupBoxDstNetParam;
        private IPMaskedTextBox.IPMaskTextBox ipMaskTextBoxIp;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private HexEditBox.HexEditBox hexEditBoxMac;
        private System.Windows.Forms.GroupBox groupBoxDeviceNetParam;
        private System.Windows.Forms.Label labelNetworkCard;
        private System.Windows.Forms.ComboBox comboBoxNetworkCard;
        private System.Windows.Forms.Label labelSplitter;
        private System.Windows.Forms.GroupBox groupBoxNetProtocol;
        private System.Windows.Forms.RadioButton radioButtonUdp;
        private System.Windows.Forms.RadioButton radioButtonRtp;
        private System.Windows.Forms.ContextMenuStrip sendProgramsMenu;
        private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;
    }
}
