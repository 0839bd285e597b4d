/*
 * Lays out the input and output trees and the parameter editors, and wires all their event
 * handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MyControl;
using PrinoTor;

namespace wfControl
{
    public partial class Multiplexer : UserControl
    {
        /// <summary>
        /// Each "&gt; n" button and menu item shares one click handler and carries its zero-based
        /// index n-1 as a Tag string.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Multiplexer));
            tvInput = new System.Windows.Forms.TreeView();
            contextMenuStripInput = new System.Windows.Forms.ContextMenuStrip(components);
            ToolStripMenuItemToOutput1 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput2 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput3 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput4 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput5 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput6 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput7 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput8 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput9 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput10 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput11 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput12 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput13 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput14 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput15 =
                new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItemToOutput16 =
                new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ChinImportTSToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            ChinExPortTSToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            imageList1 = new System.Windows.Forms.ImageList(components);
            panelToOutput = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            buttonToOutput1 = new System.Windows.Forms.Button();
            buttonToOutput16 = new System.Windows.Forms.Button();
            buttonToOutput2 = new System.Windows.Forms.Button();
            buttonToOutput15 = new System.Windows.Forms.Button();
            buttonToOutput3 = new System.Windows.Forms.Button();
            buttonToOutput14 = new System.Windows.Forms.Button();
            buttonToOutput4 = new System.Windows.Forms.Button();
            buttonToOutput13 = new System.Windows.Forms.Button();
            buttonToOutput5 = new System.Windows.Forms.Button();
            buttonToInput = new System.Windows.Forms.Button();
            buttonToOutput6 = new System.Windows.Forms.Button();
            buttonToOutput12 = new System.Windows.Forms.Button();
            buttonToOutput7 = new System.Windows.Forms.Button();
            buttonToOutput11 = new System.Windows.Forms.Button();
            buttonToOutput8 = new System.Windows.Forms.Button();
            buttonToOutput10 = new System.Windows.Forms.Button();
            buttonToOutput9 = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            buttonAllInToOut1 = new System.Windows.Forms.Button();
            buttonClearOutport = new System.Windows.Forms.Button();
            tvOutput = new System.Windows.Forms.TreeView();
            contextMenuStripOutput = new System.Windows.Forms.ContextMenuStrip(components);
            choutImportTSToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            choutExportTSToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            editToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            editNITToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            editSDTToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            editBATToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            greatProgramToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            addDescriptorToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            addStreamToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            addEMMToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            addECMToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            deleteToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            clearChannelToolStripMenuItem =
                new System.Windows.Forms.ToolStripMenuItem();
            splitContainerParam =
                new System.Windows.Forms.SplitContainer();
            checkBoxBAT = new System.Windows.Forms.CheckBox();
            label_VER = new System.Windows.Forms.Label();
            buttonUP = new System.Windows.Forms.Button();
            labelCATVer = new System.Windows.Forms.Label();
            buttonDown = new System.Windows.Forms.Button();
            labelPATVer = new System.Windows.Forms.Label();
            checkBoxCAT = new System.Windows.Forms.CheckBox();
            numericUpDownCATVer = new decimal_TextBox();
            labelTsID = new System.Windows.Forms.Label();
            numericUpDownPATVer = new decimal_TextBox();
            labelNetworkID = new System.Windows.Forms.Label();
            numericUpDownTsID = new decimal_TextBox();
            labelOutBitRate = new System.Windows.Forms.Label();
            numericUpDownNetworkID = new decimal_TextBox();
            checkBoxTDT = new System.Windows.Forms.CheckBox();
            numericUpDownOutBitRate = new decimal_TextBox();
            checkBoxNIT = new System.Windows.Forms.CheckBox();
            checkBoxSDT = new System.Windows.Forms.CheckBox();
            groupBoxStreamPID = new System.Windows.Forms.GroupBox();
            lblStreamPID = new System.Windows.Forms.Label();
            numericUpDownStreamPID = new decimal_TextBox();
            grpProgramConfigure =
                new System.Windows.Forms.GroupBox();
            numericUpDownPMTVer = new decimal_TextBox();
            lblPMTVer = new System.Windows.Forms.Label();
            numericUpDownPcrPID = new decimal_TextBox();
            numericUpDownPmtPID = new decimal_TextBox();
            numericUpDownServiceID =
                new decimal_TextBox();
            lblProgramName = new System.Windows.Forms.Label();
            lblProvider = new System.Windows.Forms.Label();
            txtBoxProgramName = new System.Windows.Forms.TextBox();
            txtBoxProvider = new System.Windows.Forms.TextBox();
            lblServiceID = new System.Windows.Forms.Label();
            lblPcrPID = new System.Windows.Forms.Label();
            lblPmtPID = new System.Windows.Forms.Label();
            grpAddPID = new System.Windows.Forms.GroupBox();
            numericUpDownOutPidOfAddPID =
                new decimal_TextBox();
            numericUpDownInPidOfAddPID =
                new decimal_TextBox();
            numericUpDownChoutOfAddPid = new decimal_TextBox();
            numericUpDownChinOfAddPid = new decimal_TextBox();
            buttonAddPID = new System.Windows.Forms.Button();
            labelOutPidOfAddPID = new System.Windows.Forms.Label();
            labelChoutOfAddPid = new System.Windows.Forms.Label();
            labelInPidOfAddPID = new System.Windows.Forms.Label();
            labelChinOfAddPid = new System.Windows.Forms.Label();
            contextMenuStripInput.SuspendLayout();
            panelToOutput.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            contextMenuStripOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerParam)).BeginInit();
            splitContainerParam.Panel1.SuspendLayout();
            splitContainerParam.Panel2.SuspendLayout();
            splitContainerParam.SuspendLayout();
            groupBoxStreamPID.SuspendLayout();
            grpProgramConfigure.SuspendLayout();
            grpAddPID.SuspendLayout();
            SuspendLayout();

            tvInput.ContextMenuStrip = contextMenuStripInput;
            tvInput.Dock = System.Windows.Forms.DockStyle.Left;
            tvInput.Enabled = false;
            tvInput.HideSelection = false;
            tvInput.ImageIndex = 0;
            tvInput.ImageList = imageList1;
            tvInput.Location = new System.Drawing.Point(0, 0);
            tvInput.Name = "tvInput";
            tvInput.SelectedImageIndex = 0;
            tvInput.ShowNodeToolTips = true;
            tvInput.Size = new System.Drawing.Size(274, 681);
            tvInput.TabIndex = 0;
            tvInput.AfterSelect +=
                new System.Windows.Forms.TreeViewEventHandler(tvInput_AfterSelect);
            //
            // contextMenuStripInput
            //
            contextMenuStripInput.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[] {
                    ToolStripMenuItemToOutput1,
                    ToolStripMenuItemToOutput2,
                    ToolStripMenuItemToOutput3,
                    ToolStripMenuItemToOutput4,
                    ToolStripMenuItemToOutput5,
                    ToolStripMenuItemToOutput6,
                    ToolStripMenuItemToOutput7,
                    ToolStripMenuItemToOutput8,
                    ToolStripMenuItemToOutput9,
                    ToolStripMenuItemToOutput10,
                    ToolStripMenuItemToOutput11,
                    ToolStripMenuItemToOutput12,
                    ToolStripMenuItemToOutput13,
                    ToolStripMenuItemToOutput14,
                    ToolStripMenuItemToOutput15,
                    ToolStripMenuItemToOutput16,
                    toolStripSeparator1,
                    ChinImportTSToolStripMenuItem,
                    ChinExPortTSToolStripMenuItem});
            contextMenuStripInput.Name = "contextMenuStripInput";
            contextMenuStripInput.Size = new System.Drawing.Size(135, 406);
            contextMenuStripInput.Opening +=
                new System.ComponentModel.CancelEventHandler(contextMenuStripInput_Opening);
            //
            // ToolStripMenuItemToOutput1
            //
            ToolStripMenuItemToOutput1.Name = "ToolStripMenuItemToOutput1";
            ToolStripMenuItemToOutput1.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput1.Tag = "0";
            ToolStripMenuItemToOutput1.Text = "> 1";
            ToolStripMenuItemToOutput1.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput2
            //
            ToolStripMenuItemToOutput2.Name = "ToolStripMenuItemToOutput2";
            ToolStripMenuItemToOutput2.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput2.Tag = "1";
            ToolStripMenuItemToOutput2.Text = "> 2";
            ToolStripMenuItemToOutput2.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput3
            //
            ToolStripMenuItemToOutput3.Name = "ToolStripMenuItemToOutput3";
            ToolStripMenuItemToOutput3.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput3.Tag = "2";
            ToolStripMenuItemToOutput3.Text = "> 3";
            ToolStripMenuItemToOutput3.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput4
            //
            ToolStripMenuItemToOutput4.Name = "ToolStripMenuItemToOutput4";
            ToolStripMenuItemToOutput4.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput4.Tag = "3";
            ToolStripMenuItemToOutput4.Text = "> 4";
            ToolStripMenuItemToOutput4.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput5
            //
            ToolStripMenuItemToOutput5.Name = "ToolStripMenuItemToOutput5";
            ToolStripMenuItemToOutput5.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput5.Tag = "4";
            ToolStripMenuItemToOutput5.Text = "> 5";
            ToolStripMenuItemToOutput5.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput6
            //
            ToolStripMenuItemToOutput6.Name = "ToolStripMenuItemToOutput6";
            ToolStripMenuItemToOutput6.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput6.Tag = "5";
            ToolStripMenuItemToOutput6.Text = "> 6";
            ToolStripMenuItemToOutput6.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput7
            //
            ToolStripMenuItemToOutput7.Name = "ToolStripMenuItemToOutput7";
            ToolStripMenuItemToOutput7.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput7.Tag = "6";
            ToolStripMenuItemToOutput7.Text = "> 7";
            ToolStripMenuItemToOutput7.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput8
            //
            ToolStripMenuItemToOutput8.Name = "ToolStripMenuItemToOutput8";
            ToolStripMenuItemToOutput8.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput8.Tag = "7";
            ToolStripMenuItemToOutput8.Text = "> 8";
            ToolStripMenuItemToOutput8.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput9
            //
            ToolStripMenuItemToOutput9.Name = "ToolStripMenuItemToOutput9";
            ToolStripMenuItemToOutput9.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput9.Tag = "8";
            ToolStripMenuItemToOutput9.Text = "> 9";
            ToolStripMenuItemToOutput9.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput10
            //
            ToolStripMenuItemToOutput10.Name = "ToolStripMenuItemToOutput10";
            ToolStripMenuItemToOutput10.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput10.Tag = "9";
            ToolStripMenuItemToOutput10.Text = "> 10";
            ToolStripMenuItemToOutput10.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput11
            //
            ToolStripMenuItemToOutput11.Name = "ToolStripMenuItemToOutput11";
            ToolStripMenuItemToOutput11.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput11.Tag = "10";
            ToolStripMenuItemToOutput11.Text = "> 11";
            ToolStripMenuItemToOutput11.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput12
            //
            ToolStripMenuItemToOutput12.Name = "ToolStripMenuItemToOutput12";
            ToolStripMenuItemToOutput12.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput12.Tag = "11";
            ToolStripMenuItemToOutput12.Text = "> 12";
            ToolStripMenuItemToOutput12.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput13
            //
            ToolStripMenuItemToOutput13.Name = "ToolStripMenuItemToOutput13";
            ToolStripMenuItemToOutput13.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput13.Tag = "12";
            ToolStripMenuItemToOutput13.Text = "> 13";
            ToolStripMenuItemToOutput13.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput14
            //
            ToolStripMenuItemToOutput14.Name = "ToolStripMenuItemToOutput14";
            ToolStripMenuItemToOutput14.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput14.Tag = "13";
            ToolStripMenuItemToOutput14.Text = "> 14";
            ToolStripMenuItemToOutput14.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput15
            //
            ToolStripMenuItemToOutput15.Name = "ToolStripMenuItemToOutput15";
            ToolStripMenuItemToOutput15.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput15.Tag = "14";
            ToolStripMenuItemToOutput15.Text = "> 15";
            ToolStripMenuItemToOutput15.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // ToolStripMenuItemToOutput16
            //
            ToolStripMenuItemToOutput16.Name = "ToolStripMenuItemToOutput16";
            ToolStripMenuItemToOutput16.Size = new System.Drawing.Size(134, 22);
            ToolStripMenuItemToOutput16.Tag = "15";
            ToolStripMenuItemToOutput16.Text = "> 16";
            ToolStripMenuItemToOutput16.Click +=
                new System.EventHandler(buttonToOutput_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
            //
            // ChinImportTSToolStripMenuItem
            //
            ChinImportTSToolStripMenuItem.Name = "ChinImportTSToolStripMenuItem";
            ChinImportTSToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            ChinImportTSToolStripMenuItem.Text = "&Import TS";
            ChinImportTSToolStripMenuItem.Click +=
                new System.EventHandler(ChinImportTSToolStripMenuItem_Click);
            //
            // ChinExPortTSToolStripMenuItem
            //
            ChinExPortTSToolStripMenuItem.Name = "ChinExPortTSToolStripMenuItem";
            ChinExPortTSToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            ChinExPortTSToolStripMenuItem.Text = "&ExPort TS";
            ChinExPortTSToolStripMenuItem.Click +=
                new System.EventHandler(ChinExPortTSToolStripMenuItem_Click);
            //
            // imageList1
            //
            imageList1.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(componentResourceManager.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "Channel.ICO");
            imageList1.Images.SetKeyName(1, "Channel_Unlock.ico");
            imageList1.Images.SetKeyName(2, "ProgramList.ICO");
            imageList1.Images.SetKeyName(3, "Program.ico");
            imageList1.Images.SetKeyName(4, "Program_Unlock.ico");
            imageList1.Images.SetKeyName(5, "sid.ico");
            imageList1.Images.SetKeyName(6, "pmt.ico");
            imageList1.Images.SetKeyName(7, "pcr.ico");
            imageList1.Images.SetKeyName(8, "programLoop.ICO");
            imageList1.Images.SetKeyName(9, "video.ICO");
            imageList1.Images.SetKeyName(10, "audio.ICO");
            imageList1.Images.SetKeyName(11, "privteES.ico");
            imageList1.Images.SetKeyName(12, "ecm.ico");
            imageList1.Images.SetKeyName(13, "descriptor.ICO");
            imageList1.Images.SetKeyName(14, "cat.ico");
            imageList1.Images.SetKeyName(15, "emm.ico");
            imageList1.Images.SetKeyName(16, "emm_unlock.ico");
            imageList1.Images.SetKeyName(17, "pids.ico");
            imageList1.Images.SetKeyName(18, "pid.ico");
            imageList1.Images.SetKeyName(19, "pid_unlock.ico");
            imageList1.Images.SetKeyName(20, "pcrUn.ico");
            imageList1.Images.SetKeyName(21, "ecm_Un.ico");
            imageList1.Images.SetKeyName(22, "video_Un.ico");
            imageList1.Images.SetKeyName(23, "audio_Un.ico");
            imageList1.Images.SetKeyName(24, "privteES_Un.ico");
            //
            // panelToOutput
            //
            panelToOutput.Controls.Add(groupBox2);
            panelToOutput.Controls.Add(groupBox1);
            panelToOutput.Dock = System.Windows.Forms.DockStyle.Left;
            panelToOutput.Location = new System.Drawing.Point(274, 0);
            panelToOutput.Name = "panelToOutput";
            panelToOutput.Size = new System.Drawing.Size(59, 681);
            panelToOutput.TabIndex = 1;
            //
            // groupBox2
            //
            groupBox2.Controls.Add(buttonToOutput1);
            groupBox2.Controls.Add(buttonToOutput16);
            groupBox2.Controls.Add(buttonToOutput2);
            groupBox2.Controls.Add(buttonToOutput15);
            groupBox2.Controls.Add(buttonToOutput3);
            groupBox2.Controls.Add(buttonToOutput14);
            groupBox2.Controls.Add(buttonToOutput4);
            groupBox2.Controls.Add(buttonToOutput13);
            groupBox2.Controls.Add(buttonToOutput5);
            groupBox2.Controls.Add(buttonToInput);
            groupBox2.Controls.Add(buttonToOutput6);
            groupBox2.Controls.Add(buttonToOutput12);
            groupBox2.Controls.Add(buttonToOutput7);
            groupBox2.Controls.Add(buttonToOutput11);
            groupBox2.Controls.Add(buttonToOutput8);
            groupBox2.Controls.Add(buttonToOutput10);
            groupBox2.Controls.Add(buttonToOutput9);
            groupBox2.Location = new System.Drawing.Point(3, 85);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(55, 510);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            //
            // buttonToOutput1
            //
            buttonToOutput1.Location = new System.Drawing.Point(4, 45);
            buttonToOutput1.Name = "buttonToOutput1";
            buttonToOutput1.Size = new System.Drawing.Size(48, 23);
            buttonToOutput1.TabIndex = 0;
            buttonToOutput1.Tag = "0";
            buttonToOutput1.Text = "> 1";
            buttonToOutput1.UseVisualStyleBackColor = true;
            buttonToOutput1.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput16
            //
            buttonToOutput16.Location = new System.Drawing.Point(4, 480);
            buttonToOutput16.Name = "buttonToOutput16";
            buttonToOutput16.Size = new System.Drawing.Size(48, 23);
            buttonToOutput16.TabIndex = 17;
            buttonToOutput16.Tag = "15";
            buttonToOutput16.Text = "> 16";
            buttonToOutput16.UseVisualStyleBackColor = true;
            buttonToOutput16.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput2
            //
            buttonToOutput2.Location = new System.Drawing.Point(4, 74);
            buttonToOutput2.Name = "buttonToOutput2";
            buttonToOutput2.Size = new System.Drawing.Size(48, 23);
            buttonToOutput2.TabIndex = 3;
            buttonToOutput2.Tag = "1";
            buttonToOutput2.Text = "> 2";
            buttonToOutput2.UseVisualStyleBackColor = true;
            buttonToOutput2.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput15
            //
            buttonToOutput15.Location = new System.Drawing.Point(4, 451);
            buttonToOutput15.Name = "buttonToOutput15";
            buttonToOutput15.Size = new System.Drawing.Size(48, 23);
            buttonToOutput15.TabIndex = 16;
            buttonToOutput15.Tag = "14";
            buttonToOutput15.Text = "> 15";
            buttonToOutput15.UseVisualStyleBackColor = true;
            buttonToOutput15.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput3
            //
            buttonToOutput3.Location = new System.Drawing.Point(4, 103);
            buttonToOutput3.Name = "buttonToOutput3";
            buttonToOutput3.Size = new System.Drawing.Size(48, 23);
            buttonToOutput3.TabIndex = 4;
            buttonToOutput3.Tag = "2";
            buttonToOutput3.Text = "> 3";
            buttonToOutput3.UseVisualStyleBackColor = true;
            buttonToOutput3.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput14
            //
            buttonToOutput14.Location = new System.Drawing.Point(4, 422);
            buttonToOutput14.Name = "buttonToOutput14";
            buttonToOutput14.Size = new System.Drawing.Size(48, 23);
            buttonToOutput14.TabIndex = 15;
            buttonToOutput14.Tag = "13";
            buttonToOutput14.Text = "> 14";
            buttonToOutput14.UseVisualStyleBackColor = true;
            buttonToOutput14.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput4
            //
            buttonToOutput4.Location = new System.Drawing.Point(4, 132);
            buttonToOutput4.Name = "buttonToOutput4";
            buttonToOutput4.Size = new System.Drawing.Size(48, 23);
            buttonToOutput4.TabIndex = 5;
            buttonToOutput4.Tag = "3";
            buttonToOutput4.Text = "> 4";
            buttonToOutput4.UseVisualStyleBackColor = true;
            buttonToOutput4.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput13
            //
            buttonToOutput13.Location = new System.Drawing.Point(4, 393);
            buttonToOutput13.Name = "buttonToOutput13";
            buttonToOutput13.Size = new System.Drawing.Size(48, 23);
            buttonToOutput13.TabIndex = 14;
            buttonToOutput13.Tag = "12";
            buttonToOutput13.Text = "> 13";
            buttonToOutput13.UseVisualStyleBackColor = true;
            buttonToOutput13.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput5
            //
            buttonToOutput5.Location = new System.Drawing.Point(4, 161);
            buttonToOutput5.Name = "buttonToOutput5";
            buttonToOutput5.Size = new System.Drawing.Size(48, 23);
            buttonToOutput5.TabIndex = 6;
            buttonToOutput5.Tag = "4";
            buttonToOutput5.Text = "> 5";
            buttonToOutput5.UseVisualStyleBackColor = true;
            buttonToOutput5.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToInput
            //
            buttonToInput.Location = new System.Drawing.Point(4, 16);
            buttonToInput.Name = "buttonToInput";
            buttonToInput.Size = new System.Drawing.Size(48, 23);
            buttonToInput.TabIndex = 1;
            buttonToInput.Text = "<";
            buttonToInput.UseVisualStyleBackColor = true;
            buttonToInput.Click += new System.EventHandler(buttonToInput_Click);
            //
            // buttonToOutput6
            //
            buttonToOutput6.Location = new System.Drawing.Point(4, 190);
            buttonToOutput6.Name = "buttonToOutput6";
            buttonToOutput6.Size = new System.Drawing.Size(48, 23);
            buttonToOutput6.TabIndex = 7;
            buttonToOutput6.Tag = "5";
            buttonToOutput6.Text = "> 6";
            buttonToOutput6.UseVisualStyleBackColor = true;
            buttonToOutput6.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput12
            //
            buttonToOutput12.Location = new System.Drawing.Point(4, 364);
            buttonToOutput12.Name = "buttonToOutput12";
            buttonToOutput12.Size = new System.Drawing.Size(48, 23);
            buttonToOutput12.TabIndex = 13;
            buttonToOutput12.Tag = "11";
            buttonToOutput12.Text = "> 12";
            buttonToOutput12.UseVisualStyleBackColor = true;
            buttonToOutput12.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput7
            //
            buttonToOutput7.Location = new System.Drawing.Point(4, 219);
            buttonToOutput7.Name = "buttonToOutput7";
            buttonToOutput7.Size = new System.Drawing.Size(48, 23);
            buttonToOutput7.TabIndex = 8;
            buttonToOutput7.Tag = "6";
            buttonToOutput7.Text = "> 7";
            buttonToOutput7.UseVisualStyleBackColor = true;
            buttonToOutput7.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput11
            //
            buttonToOutput11.Location = new System.Drawing.Point(4, 335);
            buttonToOutput11.Name = "buttonToOutput11";
            buttonToOutput11.Size = new System.Drawing.Size(48, 23);
            buttonToOutput11.TabIndex = 12;
            buttonToOutput11.Tag = "10";
            buttonToOutput11.Text = "> 11";
            buttonToOutput11.UseVisualStyleBackColor = true;
            buttonToOutput11.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput8
            //
            buttonToOutput8.Location = new System.Drawing.Point(4, 248);
            buttonToOutput8.Name = "buttonToOutput8";
            buttonToOutput8.Size = new System.Drawing.Size(48, 23);
            buttonToOutput8.TabIndex = 9;
            buttonToOutput8.Tag = "7";
            buttonToOutput8.Text = "> 8";
            buttonToOutput8.UseVisualStyleBackColor = true;
            buttonToOutput8.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput10
            //
            buttonToOutput10.Location = new System.Drawing.Point(4, 306);
            buttonToOutput10.Name = "buttonToOutput10";
            buttonToOutput10.Size = new System.Drawing.Size(48, 23);
            buttonToOutput10.TabIndex = 11;
            buttonToOutput10.Tag = "9";
            buttonToOutput10.Text = "> 10";
            buttonToOutput10.UseVisualStyleBackColor = true;
            buttonToOutput10.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // buttonToOutput9
            //
            buttonToOutput9.Location = new System.Drawing.Point(4, 277);
            buttonToOutput9.Name = "buttonToOutput9";
            buttonToOutput9.Size = new System.Drawing.Size(48, 23);
            buttonToOutput9.TabIndex = 10;
            buttonToOutput9.Tag = "8";
            buttonToOutput9.Text = "> 9";
            buttonToOutput9.UseVisualStyleBackColor = true;
            buttonToOutput9.Click += new System.EventHandler(buttonToOutput_Click);
            //
            // groupBox1
            //
            groupBox1.Controls.Add(buttonAllInToOut1);
            groupBox1.Controls.Add(buttonClearOutport);
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(55, 76);
            groupBox1.TabIndex = 31;
            groupBox1.TabStop = false;
            //
            // buttonAllInToOut1
            //
            buttonAllInToOut1.Location = new System.Drawing.Point(4, 44);
            buttonAllInToOut1.Name = "buttonAllInToOut1";
            buttonAllInToOut1.Size = new System.Drawing.Size(48, 23);
            buttonAllInToOut1.TabIndex = 19;
            buttonAllInToOut1.Tag = "0";
            buttonAllInToOut1.Text = ">>";
            buttonAllInToOut1.UseVisualStyleBackColor = true;
            buttonAllInToOut1.Click += new System.EventHandler(buttonAllInToOut1_Click);
            //
            // buttonClearOutport
            //
            buttonClearOutport.Location = new System.Drawing.Point(4, 15);
            buttonClearOutport.Name = "buttonClearOutport";
            buttonClearOutport.Size = new System.Drawing.Size(48, 23);
            buttonClearOutport.TabIndex = 18;
            buttonClearOutport.Text = "<<";
            buttonClearOutport.UseVisualStyleBackColor = true;
            buttonClearOutport.Click += new System.EventHandler(buttonClearOutport_Click);
            //
            // tvOutput
            //
            tvOutput.ContextMenuStrip = contextMenuStripOutput;
            tvOutput.Dock = System.Windows.Forms.DockStyle.Left;
            tvOutput.Enabled = false;
            tvOutput.HideSelection = false;
            tvOutput.ImageIndex = 0;
            tvOutput.ImageList = imageList1;
            tvOutput.Location = new System.Drawing.Point(333, 0);
            tvOutput.Name = "tvOutput";
            tvOutput.SelectedImageIndex = 0;
            tvOutput.ShowNodeToolTips = true;
            tvOutput.Size = new System.Drawing.Size(274, 681);
            tvOutput.TabIndex = 2;
            tvOutput.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvOutput_AfterSelect);
            //
            // contextMenuStripOutput
            //
            contextMenuStripOutput.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[] {
                    choutImportTSToolStripMenuItem,
                    choutExportTSToolStripMenuItem,
                    toolStripSeparator2,
                    editToolStripMenuItem,
                    editNITToolStripMenuItem,
                    editSDTToolStripMenuItem,
                    editBATToolStripMenuItem,
                    toolStripSeparator3,
                    greatProgramToolStripMenuItem,
                    addDescriptorToolStripMenuItem,
                    addStreamToolStripMenuItem,
                    addEMMToolStripMenuItem,
                    addECMToolStripMenuItem,
                    toolStripSeparator4,
                    deleteToolStripMenuItem,
                    clearChannelToolStripMenuItem});
            contextMenuStripOutput.Name = "contextMenuStripOutput";
            contextMenuStripOutput.Size = new System.Drawing.Size(166, 308);
            contextMenuStripOutput.Opening +=
                new System.ComponentModel.CancelEventHandler(contextMenuStripOutput_Opening);
            //
            // choutImportTSToolStripMenuItem
            //
            choutImportTSToolStripMenuItem.Name = "choutImportTSToolStripMenuItem";
            choutImportTSToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            choutImportTSToolStripMenuItem.Text = "Import TS";
            choutImportTSToolStripMenuItem.Click +=
                new System.EventHandler(choutImportTSToolStripMenuItem_Click);
            //
            // choutExportTSToolStripMenuItem
            //
            choutExportTSToolStripMenuItem.Name = "choutExportTSToolStripMenuItem";
            choutExportTSToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            choutExportTSToolStripMenuItem.Text = "Export TS";
            choutExportTSToolStripMenuItem.Click +=
                new System.EventHandler(choutExportTSToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
            //
            // editToolStripMenuItem
            //
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            editToolStripMenuItem.Text = "Edit";
            editToolStripMenuItem.Click +=
                new System.EventHandler(editToolStripMenuItem_Click);
            //
            // editNITToolStripMenuItem
            //
            editNITToolStripMenuItem.Name = "editNITToolStripMenuItem";
            editNITToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            editNITToolStripMenuItem.Text = "Edit NIT";
            editNITToolStripMenuItem.Click +=
                new System.EventHandler(editNITToolStripMenuItem_Click);
            //
            // editSDTToolStripMenuItem
            //
            editSDTToolStripMenuItem.Name = "editSDTToolStripMenuItem";
            editSDTToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            editSDTToolStripMenuItem.Text = "Edit SDT";
            editSDTToolStripMenuItem.Click +=
                new System.EventHandler(editSDTToolStripMenuItem_Click);
            //
            // editBATToolStripMenuItem
            //
            editBATToolStripMenuItem.Name = "editBATToolStripMenuItem";
            editBATToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            editBATToolStripMenuItem.Text = "Edit BAT";
            editBATToolStripMenuItem.Click +=
                new System.EventHandler(editBATToolStripMenuItem_Click);
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(162, 6);
            //
            // greatProgramToolStripMenuItem
            //
            greatProgramToolStripMenuItem.Name = "greatProgramToolStripMenuItem";
            greatProgramToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            greatProgramToolStripMenuItem.Text = "Great Program";
            greatProgramToolStripMenuItem.Click += new System.EventHandler(greatProgramToolStripMenuItem_Click);
            //
            // addDescriptorToolStripMenuItem
            //
            addDescriptorToolStripMenuItem.Name = "addDescriptorToolStripMenuItem";
            addDescriptorToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            addDescriptorToolStripMenuItem.Text = "Add Descriptor";
            addDescriptorToolStripMenuItem.Click +=
                new System.EventHandler(addDescriptorToolStripMenuItem_Click);
            //
            // addStreamToolStripMenuItem
            //
            addStreamToolStripMenuItem.Name = "addStreamToolStripMenuItem";
            addStreamToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            addStreamToolStripMenuItem.Text = "Add Stream";
            addStreamToolStripMenuItem.Click +=
                new System.EventHandler(addStreamToolStripMenuItem_Click);
            //
            // addEMMToolStripMenuItem
            //
            addEMMToolStripMenuItem.Name = "addEMMToolStripMenuItem";
            addEMMToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            addEMMToolStripMenuItem.Text = "Add EMM";
            addEMMToolStripMenuItem.Click +=
                new System.EventHandler(addEMMToolStripMenuItem_Click);
            //
            // addECMToolStripMenuItem
            //
            addECMToolStripMenuItem.Name = "addECMToolStripMenuItem";
            addECMToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            addECMToolStripMenuItem.Text = "Add ECM";
            addECMToolStripMenuItem.Click +=
                new System.EventHandler(addECMToolStripMenuItem_Click);
            //
            // toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(162, 6);
            //
            // deleteToolStripMenuItem
            //
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click +=
                new System.EventHandler(deletToolStripMenuItem_Click);
            //
            // clearChannelToolStripMenuItem
            //
            clearChannelToolStripMenuItem.Name = "clearChannelToolStripMenuItem";
            clearChannelToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            clearChannelToolStripMenuItem.Text = "Clear Channel";
            clearChannelToolStripMenuItem.Click +=
                new System.EventHandler(buttonClearOutport_Click);
            //
            // splitContainerParam
            //
            splitContainerParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainerParam.Location = new System.Drawing.Point(613, 3);
            splitContainerParam.Name = "splitContainerParam";
            splitContainerParam.Orientation =
                System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainerParam.Panel1
            //
            splitContainerParam.Panel1.AutoScroll = true;
            splitContainerParam.Panel1.Controls.Add(checkBoxBAT);
            splitContainerParam.Panel1.Controls.Add(label_VER);
            splitContainerParam.Panel1.Controls.Add(buttonUP);
            splitContainerParam.Panel1.Controls.Add(labelCATVer);
            splitContainerParam.Panel1.Controls.Add(buttonDown);
            splitContainerParam.Panel1.Controls.Add(labelPATVer);
            splitContainerParam.Panel1.Controls.Add(checkBoxCAT);
            splitContainerParam.Panel1.Controls.Add(numericUpDownCATVer);
            splitContainerParam.Panel1.Controls.Add(labelTsID);
            splitContainerParam.Panel1.Controls.Add(numericUpDownPATVer);
            splitContainerParam.Panel1.Controls.Add(labelNetworkID);
            splitContainerParam.Panel1.Controls.Add(numericUpDownTsID);
            splitContainerParam.Panel1.Controls.Add(labelOutBitRate);
            splitContainerParam.Panel1.Controls.Add(numericUpDownNetworkID);
            splitContainerParam.Panel1.Controls.Add(checkBoxTDT);
            splitContainerParam.Panel1.Controls.Add(numericUpDownOutBitRate);
            splitContainerParam.Panel1.Controls.Add(checkBoxNIT);
            splitContainerParam.Panel1.Controls.Add(checkBoxSDT);
            //
            // splitContainerParam.Panel2
            //
            splitContainerParam.Panel2.AutoScroll = true;
            splitContainerParam.Panel2.Controls.Add(groupBoxStreamPID);
            splitContainerParam.Panel2.Controls.Add(grpProgramConfigure);
            splitContainerParam.Panel2.Controls.Add(grpAddPID);
            splitContainerParam.Size = new System.Drawing.Size(230, 651);
            splitContainerParam.SplitterDistance = 245;
            splitContainerParam.TabIndex = 31;
            //
            // checkBoxBAT
            //
            checkBoxBAT.AutoSize = true;
            checkBoxBAT.Location = new System.Drawing.Point(18, 78);
            checkBoxBAT.Name = "checkBoxBAT";
            checkBoxBAT.Size = new System.Drawing.Size(72, 16);
            checkBoxBAT.TabIndex = 33;
            checkBoxBAT.Tag = "0";
            checkBoxBAT.Text = "Send BAT";
            checkBoxBAT.UseVisualStyleBackColor = true;
            checkBoxBAT.CheckedChanged += new System.EventHandler(checkBoxSendSI_CheckedChanged);
            //
            // label_VER
            //
            label_VER.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            label_VER.AutoSize = true;
            label_VER.Location = new System.Drawing.Point(111, 7);
            label_VER.Name = "label_VER";
            label_VER.Size = new System.Drawing.Size(41, 12);
            label_VER.TabIndex = 31;
            label_VER.Text = "label1";
            //
            // buttonUP
            //
            buttonUP.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("buttonUP.Image")));
            buttonUP.Location = new System.Drawing.Point(7, 3);
            buttonUP.Name = "buttonUP";
            buttonUP.Size = new System.Drawing.Size(46, 20);
            buttonUP.TabIndex = 24;
            buttonUP.UseVisualStyleBackColor = true;
            buttonUP.Click += new System.EventHandler(buttonUP_Click);
            //
            // labelCATVer
            //
            labelCATVer.Location = new System.Drawing.Point(40, 180);
            labelCATVer.Name = "labelCATVer";
            labelCATVer.Size = new System.Drawing.Size(70, 19);
            labelCATVer.TabIndex = 31;
            labelCATVer.Text = "CAT Ver";
            labelCATVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // buttonDown
            //
            buttonDown.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("buttonDown.Image")));
            buttonDown.Location = new System.Drawing.Point(59, 3);
            buttonDown.Name = "buttonDown";
            buttonDown.Size = new System.Drawing.Size(46, 20);
            buttonDown.TabIndex = 25;
            buttonDown.UseVisualStyleBackColor = true;
            buttonDown.Click += new System.EventHandler(buttonDown_Click);
            //
            // labelPATVer
            //
            labelPATVer.Location = new System.Drawing.Point(42, 206);
            labelPATVer.Name = "labelPATVer";
            labelPATVer.Size = new System.Drawing.Size(67, 19);
            labelPATVer.TabIndex = 31;
            labelPATVer.Text = "PAT Ver";
            labelPATVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // checkBoxCAT
            //
            checkBoxCAT.AutoSize = true;
            checkBoxCAT.Location = new System.Drawing.Point(18, 34);
            checkBoxCAT.Name = "checkBoxCAT";
            checkBoxCAT.Size = new System.Drawing.Size(72, 16);
            checkBoxCAT.TabIndex = 6;
            checkBoxCAT.Tag = "1";
            checkBoxCAT.Text = "Send CAT";
            checkBoxCAT.UseVisualStyleBackColor = true;
            checkBoxCAT.CheckedChanged += new System.EventHandler(checkBoxSendSI_CheckedChanged);
            //
            // numericUpDownCATVer

            //
            numericUpDownCATVer.AutoSize = true;
            numericUpDownCATVer.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownCATVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownCATVer.Float_enable = false;
            numericUpDownCATVer.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownCATVer.Location = new System.Drawing.Point(116, 176);
            numericUpDownCATVer.Max_Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            numericUpDownCATVer.Min_Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownCATVer.Name = "numericUpDownCATVer";
            numericUpDownCATVer.ReadOnly = false;
            numericUpDownCATVer.Size = new System.Drawing.Size(70, 23);
            numericUpDownCATVer.TabIndex = 32;
            numericUpDownCATVer.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownCATVer.Validated += new System.EventHandler(numericUpDownCATVer_Validated);

            //
            // labelTsID
            //
            labelTsID.Location = new System.Drawing.Point(12, 124);
            labelTsID.Name = "labelTsID";
            labelTsID.Size = new System.Drawing.Size(98, 19);
            labelTsID.TabIndex = 19;
            labelTsID.Text = "TS ID";
            labelTsID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // numericUpDownPATVer

            //
            numericUpDownPATVer.AutoSize = true;
            numericUpDownPATVer.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownPATVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownPATVer.Float_enable = false;
            numericUpDownPATVer.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownPATVer.Location = new System.Drawing.Point(116, 202);
            numericUpDownPATVer.Max_Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            numericUpDownPATVer.Min_Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownPATVer.Name = "numericUpDownPATVer";
            numericUpDownPATVer.ReadOnly = false;
            numericUpDownPATVer.Size = new System.Drawing.Size(71, 23);
            numericUpDownPATVer.TabIndex = 32;
            numericUpDownPATVer.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownPATVer.Validated += new System.EventHandler(numericUpDownPATVer_Validated);

            //
            // labelNetworkID
            //
            labelNetworkID.Location = new System.Drawing.Point(10, 100);
            labelNetworkID.Name = "labelNetworkID";
            labelNetworkID.Size = new System.Drawing.Size(99, 19);
            labelNetworkID.TabIndex = 17;
            labelNetworkID.Text = "NetWork ID";
            labelNetworkID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // numericUpDownTsID

            //
            numericUpDownTsID.AutoSize = true;
            numericUpDownTsID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownTsID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownTsID.Float_enable = false;
            numericUpDownTsID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownTsID.Location = new System.Drawing.Point(116, 122);
            numericUpDownTsID.Max_Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            numericUpDownTsID.Min_Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownTsID.Name = "numericUpDownTsID";
            numericUpDownTsID.ReadOnly = false;
            numericUpDownTsID.Size = new System.Drawing.Size(71, 23);
            numericUpDownTsID.TabIndex = 25;
            numericUpDownTsID.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownTsID.Validated += new System.EventHandler(numericUpDownTsID_Validated);
            //
            // labelOutBitRate
            //
            labelOutBitRate.Location = new System.Drawing.Point(10, 150);
            labelOutBitRate.Name = "labelOutBitRate";
            labelOutBitRate.Size = new System.Drawing.Size(100, 19);
            labelOutBitRate.TabIndex = 21;
            labelOutBitRate.Text = "Out BitRate";
            labelOutBitRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // numericUpDownNetworkID

            //
            numericUpDownNetworkID.AutoSize = true;
            numericUpDownNetworkID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownNetworkID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownNetworkID.Float_enable = false;
            numericUpDownNetworkID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownNetworkID.Location = new System.Drawing.Point(115, 96);
            numericUpDownNetworkID.Max_Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            numericUpDownNetworkID.Min_Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownNetworkID.Name = "numericUpDownNetworkID";
            numericUpDownNetworkID.ReadOnly = false;
            numericUpDownNetworkID.Size = new System.Drawing.Size(71, 23);
            numericUpDownNetworkID.TabIndex = 24;
            numericUpDownNetworkID.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownNetworkID.Validated += new System.EventHandler(numericUpDownNetworkID_Validated);
            //
            // checkBoxTDT
            //
            checkBoxTDT.AutoSize = true;
            checkBoxTDT.Location = new System.Drawing.Point(115, 56);
            checkBoxTDT.Name = "checkBoxTDT";
            checkBoxTDT.Size = new System.Drawing.Size(72, 16);
            checkBoxTDT.TabIndex = 9;
            checkBoxTDT.Tag = "20";
            checkBoxTDT.Text = "Send TDT";
            checkBoxTDT.UseVisualStyleBackColor = true;
            checkBoxTDT.CheckedChanged += new System.EventHandler(checkBoxSendSI_CheckedChanged);
            //
            // numericUpDownOutBitRate

            //
            numericUpDownOutBitRate.AutoSize = true;
            numericUpDownOutBitRate.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownOutBitRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownOutBitRate.Float_enable = true;
            numericUpDownOutBitRate.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
            numericUpDownOutBitRate.Location = new System.Drawing.Point(116, 148);
            numericUpDownOutBitRate.Max_Value = new decimal(new int[] {
            216,
            0,
            0,
            0});
            numericUpDownOutBitRate.Min_Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            numericUpDownOutBitRate.Name = "numericUpDownOutBitRate";
            numericUpDownOutBitRate.ReadOnly = false;
            numericUpDownOutBitRate.Size = new System.Drawing.Size(71, 25);
            numericUpDownOutBitRate.TabIndex = 23;
            numericUpDownOutBitRate.Value = new decimal(new int[] {
			5,
			0,
			0,
			65536});
            numericUpDownOutBitRate.Validated += new System.EventHandler(numericUpDownOutBitRate_Validated);

            //
            // checkBoxNIT
            //
            checkBoxNIT.AutoSize = true;
            checkBoxNIT.Location = new System.Drawing.Point(18, 56);
            checkBoxNIT.Name = "checkBoxNIT";
            checkBoxNIT.Size = new System.Drawing.Size(72, 16);
            checkBoxNIT.TabIndex = 8;
            checkBoxNIT.Tag = "16";
            checkBoxNIT.Text = "Send NIT";
            checkBoxNIT.UseVisualStyleBackColor = true;
            checkBoxNIT.CheckedChanged += new System.EventHandler(checkBoxSendSI_CheckedChanged);
            //
            // checkBoxSDT
            //
            checkBoxSDT.AutoSize = true;
            checkBoxSDT.Location = new System.Drawing.Point(115, 34);
            checkBoxSDT.Name = "checkBoxSDT";
            checkBoxSDT.Size = new System.Drawing.Size(72, 16);
            checkBoxSDT.TabIndex = 7;
            checkBoxSDT.Tag = "17";
            checkBoxSDT.Text = "Send SDT";
            checkBoxSDT.UseVisualStyleBackColor = true;
            checkBoxSDT.CheckedChanged += new System.EventHandler(checkBoxSendSI_CheckedChanged);
            //
            // groupBoxStreamPID
            //
            groupBoxStreamPID.Controls.Add(lblStreamPID);
            groupBoxStreamPID.Controls.Add(numericUpDownStreamPID);
            groupBoxStreamPID.Location = new System.Drawing.Point(6, 191);
            groupBoxStreamPID.Name = "groupBoxStreamPID";
            groupBoxStreamPID.Size = new System.Drawing.Size(195, 40);
            groupBoxStreamPID.TabIndex = 30;
            groupBoxStreamPID.TabStop = false;
            //
            // lblStreamPID
            //
            lblStreamPID.Location = new System.Drawing.Point(10, 16);
            lblStreamPID.Name = "lblStreamPID";
            lblStreamPID.Size = new System.Drawing.Size(78, 19);
            lblStreamPID.TabIndex = 14;
            lblStreamPID.Text = "Stream PID";
            lblStreamPID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // numericUpDownStreamPID

            //
            numericUpDownStreamPID.AutoSize = true;
            numericUpDownStreamPID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownStreamPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownStreamPID.Float_enable = false;
            numericUpDownStreamPID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownStreamPID.Location = new System.Drawing.Point(96, 13);
            numericUpDownStreamPID.Max_Value = new decimal(new int[] {
            8190,
            0,
            0,
            0});
            numericUpDownStreamPID.Min_Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numericUpDownStreamPID.Name = "numericUpDownStreamPID";
            numericUpDownStreamPID.ReadOnly = false;
            numericUpDownStreamPID.Size = new System.Drawing.Size(89, 23);
            numericUpDownStreamPID.TabIndex = 29;
            numericUpDownStreamPID.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numericUpDownStreamPID.Validated += new System.EventHandler(numericUpDownStreamPID_Validated);

            //
            // grpProgramConfigure
            //
            grpProgramConfigure.Controls.Add(numericUpDownPMTVer);
            grpProgramConfigure.Controls.Add(lblPMTVer);
            grpProgramConfigure.Controls.Add(numericUpDownPcrPID);
            grpProgramConfigure.Controls.Add(numericUpDownPmtPID);
            grpProgramConfigure.Controls.Add(numericUpDownServiceID);
            grpProgramConfigure.Controls.Add(lblProgramName);
            grpProgramConfigure.Controls.Add(lblProvider);
            grpProgramConfigure.Controls.Add(txtBoxProgramName);
            grpProgramConfigure.Controls.Add(txtBoxProvider);
            grpProgramConfigure.Controls.Add(lblServiceID);
            grpProgramConfigure.Controls.Add(lblPcrPID);
            grpProgramConfigure.Controls.Add(lblPmtPID);
            grpProgramConfigure.Location = new System.Drawing.Point(5, 19);
            grpProgramConfigure.Name = "grpProgramConfigure";
            grpProgramConfigure.Size = new System.Drawing.Size(196, 170);
            grpProgramConfigure.TabIndex = 4;
            grpProgramConfigure.TabStop = false;
            //
            // numericUpDownPMTVer

            //
            numericUpDownPMTVer.AutoSize = true;
            numericUpDownPMTVer.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownPMTVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownPMTVer.Float_enable = false;
            numericUpDownPMTVer.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownPMTVer.Location = new System.Drawing.Point(96, 13);
            numericUpDownPMTVer.Max_Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            numericUpDownPMTVer.Min_Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownPMTVer.Name = "numericUpDownPMTVer";
            numericUpDownPMTVer.ReadOnly = false;
            numericUpDownPMTVer.Size = new System.Drawing.Size(91, 23);
            numericUpDownPMTVer.TabIndex = 30;
            numericUpDownPMTVer.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDownPMTVer.Validated += new System.EventHandler(numericUpDownPMTVer_Validated);

            //
            // lblPMTVer
            //
            lblPMTVer.Location = new System.Drawing.Point(8, 17);
            lblPMTVer.Name = "lblPMTVer";
            lblPMTVer.Size = new System.Drawing.Size(82, 19);
            lblPMTVer.TabIndex = 29;
            lblPMTVer.Text = "PMT Ver";
            lblPMTVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // numericUpDownPcrPID

            //
            numericUpDownPcrPID.AutoSize = true;
            numericUpDownPcrPID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownPcrPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownPcrPID.Float_enable = false;
            numericUpDownPcrPID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownPcrPID.Location = new System.Drawing.Point(96, 143);
            numericUpDownPcrPID.Max_Value = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            numericUpDownPcrPID.Min_Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numericUpDownPcrPID.Name = "numericUpDownPcrPID";
            numericUpDownPcrPID.ReadOnly = false;
            numericUpDownPcrPID.Size = new System.Drawing.Size(90, 23);
            numericUpDownPcrPID.TabIndex = 28;
            numericUpDownPcrPID.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numericUpDownPcrPID.Validated += new System.EventHandler(numericUpDownPcrPID_Validated);

            //
            // numericUpDownPmtPID

            //
            numericUpDownPmtPID.AutoSize = true;
            numericUpDownPmtPID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownPmtPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownPmtPID.Float_enable = false;
            numericUpDownPmtPID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownPmtPID.Location = new System.Drawing.Point(96, 116);
            numericUpDownPmtPID.Max_Value = new decimal(new int[] {
            8190,
            0,
            0,
            0});
            numericUpDownPmtPID.Min_Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numericUpDownPmtPID.Name = "numericUpDownPmtPID";
            numericUpDownPmtPID.ReadOnly = false;
            numericUpDownPmtPID.Size = new System.Drawing.Size(90, 23);
            numericUpDownPmtPID.TabIndex = 27;
            numericUpDownPmtPID.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            numericUpDownPmtPID.Validated += new System.EventHandler(numericUpDownPmtPID_Validated);
            //
            // numericUpDownServiceID

            //
            numericUpDownServiceID.AutoSize = true;
            numericUpDownServiceID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownServiceID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownServiceID.Float_enable = false;
            numericUpDownServiceID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownServiceID.Location = new System.Drawing.Point(96, 89);
            numericUpDownServiceID.Max_Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            numericUpDownServiceID.Min_Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownServiceID.Name = "numericUpDownServiceID";
            numericUpDownServiceID.ReadOnly = false;
            numericUpDownServiceID.Size = new System.Drawing.Size(90, 23);
            numericUpDownServiceID.TabIndex = 26;
            numericUpDownServiceID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownServiceID.Validated += new System.EventHandler(numericUpDownServiceID_Validated);
            //
            // lblProgramName
            //
            lblProgramName.Location = new System.Drawing.Point(8, 42);
            lblProgramName.Name = "lblProgramName";
            lblProgramName.Size = new System.Drawing.Size(82, 19);
            lblProgramName.TabIndex = 0;
            lblProgramName.Text = "Program Name";
            lblProgramName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblProvider
            //
            lblProvider.Location = new System.Drawing.Point(14, 67);
            lblProvider.Name = "lblProvider";
            lblProvider.Size = new System.Drawing.Size(76, 19);
            lblProvider.TabIndex = 1;
            lblProvider.Text = "Provider";
            lblProvider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtBoxProgramName
            //
            txtBoxProgramName.Location = new System.Drawing.Point(96, 39);
            txtBoxProgramName.MaxLength = 30;
            txtBoxProgramName.Name = "txtBoxProgramName";
            txtBoxProgramName.Size = new System.Drawing.Size(90, 21);
            txtBoxProgramName.TabIndex = 2;
            txtBoxProgramName.Validated += new System.EventHandler(txtBoxProgramName_Validated);
            //
            // txtBoxProvider
            //
            txtBoxProvider.Location = new System.Drawing.Point(96, 64);
            txtBoxProvider.MaxLength = 30;
            txtBoxProvider.Name = "txtBoxProvider";
            txtBoxProvider.Size = new System.Drawing.Size(91, 21);
            txtBoxProvider.TabIndex = 3;
            txtBoxProvider.Validated += new System.EventHandler(txtBoxProvider_Validated);
            //
            // lblServiceID
            //
            lblServiceID.Location = new System.Drawing.Point(14, 92);
            lblServiceID.Name = "lblServiceID";
            lblServiceID.Size = new System.Drawing.Size(76, 19);
            lblServiceID.TabIndex = 4;
            lblServiceID.Text = "Service ID";
            lblServiceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblPcrPID
            //
            lblPcrPID.Location = new System.Drawing.Point(18, 146);
            lblPcrPID.Name = "lblPcrPID";
            lblPcrPID.Size = new System.Drawing.Size(72, 19);
            lblPcrPID.TabIndex = 12;
            lblPcrPID.Text = "PCR PID";
            lblPcrPID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblPmtPID
            //
            lblPmtPID.Location = new System.Drawing.Point(16, 118);
            lblPmtPID.Name = "lblPmtPID";
            lblPmtPID.Size = new System.Drawing.Size(74, 19);
            lblPmtPID.TabIndex = 10;
            lblPmtPID.Text = "PMT PID";
            lblPmtPID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // grpAddPID
            //
            grpAddPID.Controls.Add(numericUpDownOutPidOfAddPID);
            grpAddPID.Controls.Add(numericUpDownInPidOfAddPID);
            grpAddPID.Controls.Add(numericUpDownChoutOfAddPid);
            grpAddPID.Controls.Add(numericUpDownChinOfAddPid);
            grpAddPID.Controls.Add(buttonAddPID);
            grpAddPID.Controls.Add(labelOutPidOfAddPID);
            grpAddPID.Controls.Add(labelChoutOfAddPid);
            grpAddPID.Controls.Add(labelInPidOfAddPID);
            grpAddPID.Controls.Add(labelChinOfAddPid);
            grpAddPID.Location = new System.Drawing.Point(6, 232);
            grpAddPID.Name = "grpAddPID";
            grpAddPID.Size = new System.Drawing.Size(195, 104);
            grpAddPID.TabIndex = 16;
            grpAddPID.TabStop = false;
            //
            // numericUpDownOutPidOfAddPID

            //
            numericUpDownOutPidOfAddPID.AutoSize = true;
            numericUpDownOutPidOfAddPID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownOutPidOfAddPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownOutPidOfAddPID.Float_enable = false;
            numericUpDownOutPidOfAddPID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownOutPidOfAddPID.Location = new System.Drawing.Point(127, 43);
            numericUpDownOutPidOfAddPID.Max_Value = new decimal(new int[] {
            8190,
            0,
            0,
            0});
            numericUpDownOutPidOfAddPID.Min_Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownOutPidOfAddPID.Name = "numericUpDownOutPidOfAddPID";
            numericUpDownOutPidOfAddPID.ReadOnly = false;
            numericUpDownOutPidOfAddPID.Size = new System.Drawing.Size(58, 23);
            numericUpDownOutPidOfAddPID.TabIndex = 31;
            numericUpDownOutPidOfAddPID.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            //
            // numericUpDownInPidOfAddPID

            //
            numericUpDownInPidOfAddPID.AutoSize = true;
            numericUpDownInPidOfAddPID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownInPidOfAddPID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownInPidOfAddPID.Float_enable = false;
            numericUpDownInPidOfAddPID.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownInPidOfAddPID.Location = new System.Drawing.Point(128, 15);
            numericUpDownInPidOfAddPID.Max_Value = new decimal(new int[] {
            8190,
            0,
            0,
            0});
            numericUpDownInPidOfAddPID.Min_Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownInPidOfAddPID.Name = "numericUpDownInPidOfAddPID";
            numericUpDownInPidOfAddPID.ReadOnly = false;
            numericUpDownInPidOfAddPID.Size = new System.Drawing.Size(58, 23);
            numericUpDownInPidOfAddPID.TabIndex = 30;
            numericUpDownInPidOfAddPID.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            //
            // numericUpDownChoutOfAddPid

            //
            numericUpDownChoutOfAddPid.AutoSize = true;
            numericUpDownChoutOfAddPid.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownChoutOfAddPid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownChoutOfAddPid.Float_enable = false;
            numericUpDownChoutOfAddPid.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownChoutOfAddPid.Location = new System.Drawing.Point(39, 42);
            numericUpDownChoutOfAddPid.Max_Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            numericUpDownChoutOfAddPid.Min_Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownChoutOfAddPid.Name = "numericUpDownChoutOfAddPid";
            numericUpDownChoutOfAddPid.ReadOnly = false;
            numericUpDownChoutOfAddPid.Size = new System.Drawing.Size(58, 23);
            numericUpDownChoutOfAddPid.TabIndex = 28;
            numericUpDownChoutOfAddPid.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // numericUpDownChinOfAddPid

            //
            numericUpDownChinOfAddPid.AutoSize = true;
            numericUpDownChinOfAddPid.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            numericUpDownChinOfAddPid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numericUpDownChinOfAddPid.Float_enable = false;
            numericUpDownChinOfAddPid.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownChinOfAddPid.Location = new System.Drawing.Point(39, 15);
            numericUpDownChinOfAddPid.Max_Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            numericUpDownChinOfAddPid.Min_Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownChinOfAddPid.Name = "numericUpDownChinOfAddPid";
            numericUpDownChinOfAddPid.ReadOnly = false;
            numericUpDownChinOfAddPid.Size = new System.Drawing.Size(58, 23);
            numericUpDownChinOfAddPid.TabIndex = 27;
            numericUpDownChinOfAddPid.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // buttonAddPID
            //
            buttonAddPID.Location = new System.Drawing.Point(76, 71);
            buttonAddPID.Name = "buttonAddPID";
            buttonAddPID.Size = new System.Drawing.Size(75, 23);
            buttonAddPID.TabIndex = 20;
            buttonAddPID.Text = "Add PID";
            buttonAddPID.UseVisualStyleBackColor = true;
            buttonAddPID.Click += new System.EventHandler(buttonAddPID_Click);
            //
            // labelOutPidOfAddPID
            //
            labelOutPidOfAddPID.Location = new System.Drawing.Point(103, 45);
            labelOutPidOfAddPID.Name = "labelOutPidOfAddPID";
            labelOutPidOfAddPID.Size = new System.Drawing.Size(23, 19);
            labelOutPidOfAddPID.TabIndex = 18;
            labelOutPidOfAddPID.Text = "PID";
            labelOutPidOfAddPID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelChoutOfAddPid
            //
            labelChoutOfAddPid.Location = new System.Drawing.Point(5, 44);
            labelChoutOfAddPid.Name = "labelChoutOfAddPid";
            labelChoutOfAddPid.Size = new System.Drawing.Size(34, 19);
            labelChoutOfAddPid.TabIndex = 16;
            labelChoutOfAddPid.Text = "Out";
            labelChoutOfAddPid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelInPidOfAddPID
            //
            labelInPidOfAddPID.Location = new System.Drawing.Point(103, 17);
            labelInPidOfAddPID.Name = "labelInPidOfAddPID";
            labelInPidOfAddPID.Size = new System.Drawing.Size(25, 19);
            labelInPidOfAddPID.TabIndex = 14;
            labelInPidOfAddPID.Text = "PID";
            labelInPidOfAddPID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelChinOfAddPid
            //
            labelChinOfAddPid.Location = new System.Drawing.Point(1, 19);
            labelChinOfAddPid.Name = "labelChinOfAddPid";
            labelChinOfAddPid.Size = new System.Drawing.Size(39, 19);
            labelChinOfAddPid.TabIndex = 12;
            labelChinOfAddPid.Text = "In";
            labelChinOfAddPid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Multiplexer
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(splitContainerParam);
            Controls.Add(tvOutput);
            Controls.Add(panelToOutput);
            Controls.Add(tvInput);
            Name = "Multiplexer";
            Size = new System.Drawing.Size(869, 681);
            contextMenuStripInput.ResumeLayout(false);
            panelToOutput.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            contextMenuStripOutput.ResumeLayout(false);
            splitContainerParam.Panel1.ResumeLayout(false);
            splitContainerParam.Panel1.PerformLayout();
            splitContainerParam.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerParam)).EndInit();
            splitContainerParam.ResumeLayout(false);
            groupBoxStreamPID.ResumeLayout(false);
            groupBoxStreamPID.PerformLayout();
            grpProgramConfigure.ResumeLayout(false);
            grpProgramConfigure.PerformLayout();
            grpAddPID.ResumeLayout(false);
            grpAddPID.PerformLayout();
            ResumeLayout(false);
        }
    }
}
