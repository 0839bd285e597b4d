/*
 * Lays out a three-channel panel: channel buttons docked left, beside bottom-aligned tabs that
 * each hold decode and encode settings.
 */
#region Using Directives
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TS.Parse;
#endregion


namespace wfCmHdDecEncH46
{
	public partial class HDDecEncH46_UserControl : UserControl
	{
    /// <summary>
    /// In channel 1 the pixel, H264 and mode boxes share one handler, while channels 2 and 3 wire
    /// only their pixel box.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDDecEncH46_UserControl));
      this.checkBox_encEnabled1 = new System.Windows.Forms.CheckBox();
      this.label_bitrate1 = new System.Windows.Forms.Label();
      this.numericUpDown_bitrate1 = new System.Windows.Forms.NumericUpDown();
      this.groupBox_enc1 = new System.Windows.Forms.GroupBox();
      this.groupBox_video1 = new System.Windows.Forms.GroupBox();
      this.checkBox_pcrvpid1 = new System.Windows.Forms.CheckBox();
      this.comboBoxEx_CBR1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_EncLevel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_EncLevel1 = new System.Windows.Forms.Label();
      this.label_h2641 = new System.Windows.Forms.Label();
      this.label_mode1 = new System.Windows.Forms.Label();
      this.label_videopixel1 = new System.Windows.Forms.Label();
      this.comboBoxEx_gop1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_h2641 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_mode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_videopixel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_CBR1 = new System.Windows.Forms.Label();
      this.label_gop1 = new System.Windows.Forms.Label();
      this.lable_sysbitrate1 = new System.Windows.Forms.Label();
      this.label_gopsize1 = new System.Windows.Forms.Label();
      this.numericUpDown_sysbitrate1 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_gopsize1 = new System.Windows.Forms.NumericUpDown();
      this.groupBox_audio1 = new System.Windows.Forms.GroupBox();
      this.comboBoxEx_encmode1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_audioRate1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_encmode1 = new System.Windows.Forms.Label();
      this.comboBoxEx_sample1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_sample1 = new System.Windows.Forms.Label();
      this.label_audioRate1 = new System.Windows.Forms.Label();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.groupBox_dec1 = new System.Windows.Forms.GroupBox();
      this.numericUpDown_volume1 = new System.Windows.Forms.NumericUpDown();
      this.labelX_vpid_1 = new DevComponents.DotNetBar.LabelX();
      this.comboBoxEx_pixel1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_track1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_audSf1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_pixel1 = new System.Windows.Forms.Label();
      this.comboBoxEx_name_1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_track1 = new System.Windows.Forms.Label();
      this.comboBox_video_source_1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lable_audSf1 = new System.Windows.Forms.Label();
      this.labelX_apid_1 = new DevComponents.DotNetBar.LabelX();
      this.label_name_1 = new System.Windows.Forms.Label();
      this.label_volume1 = new System.Windows.Forms.Label();
      this.label_vpid_1 = new System.Windows.Forms.Label();
      this.label_apid_1 = new System.Windows.Forms.Label();
      this.label_video_source_1 = new System.Windows.Forms.Label();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.groupBox_dec2 = new System.Windows.Forms.GroupBox();
      this.numericUpDown_volume2 = new System.Windows.Forms.NumericUpDown();
      this.labelX_vpid_2 = new DevComponents.DotNetBar.LabelX();
      this.comboBoxEx_pixel2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_track2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_audSf2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_pixel2 = new System.Windows.Forms.Label();
      this.comboBoxEx_name_2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_track2 = new System.Windows.Forms.Label();
      this.comboBox_video_source_2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lable_audSf2 = new System.Windows.Forms.Label();
      this.labelX_apid_2 = new DevComponents.DotNetBar.LabelX();
      this.label_name_2 = new System.Windows.Forms.Label();
      this.label_volume2 = new System.Windows.Forms.Label();
      this.label_vpid_2 = new System.Windows.Forms.Label();
      this.label_apid_2 = new System.Windows.Forms.Label();
      this.label_video_source_2 = new System.Windows.Forms.Label();
      this.groupBox_enc2 = new System.Windows.Forms.GroupBox();
      this.groupBox_video2 = new System.Windows.Forms.GroupBox();
      this.checkBox_pcrvpid2 = new System.Windows.Forms.CheckBox();
      this.label_h2642 = new System.Windows.Forms.Label();
      this.label_mode2 = new System.Windows.Forms.Label();
      this.comboBoxEx_h2642 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_mode2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_gopsize2 = new System.Windows.Forms.Label();
      this.numericUpDown_gopsize2 = new System.Windows.Forms.NumericUpDown();
      this.checkBox_encEnabled2 = new System.Windows.Forms.CheckBox();
      this.comboBoxEx_CBR2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_EncLevel2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_EncLevel2 = new System.Windows.Forms.Label();
      this.label_videopixel2 = new System.Windows.Forms.Label();
      this.comboBoxEx_gop2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_videopixel2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_CBR2 = new System.Windows.Forms.Label();
      this.label_gop2 = new System.Windows.Forms.Label();
      this.lable_sysbitrate2 = new System.Windows.Forms.Label();
      this.label_bitrate2 = new System.Windows.Forms.Label();
      this.numericUpDown_sysbitrate2 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_bitrate2 = new System.Windows.Forms.NumericUpDown();
      this.groupBox_audio2 = new System.Windows.Forms.GroupBox();
      this.comboBoxEx_encmode2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_audioRate2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_encmode2 = new System.Windows.Forms.Label();
      this.comboBoxEx_sample2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_sample2 = new System.Windows.Forms.Label();
      this.label_audioRate2 = new System.Windows.Forms.Label();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.groupBox_dec3 = new System.Windows.Forms.GroupBox();
      this.numericUpDown_volume3 = new System.Windows.Forms.NumericUpDown();
      this.labelX_vpid_3 = new DevComponents.DotNetBar.LabelX();
      this.comboBoxEx_pixel3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_track3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_audSf3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_pixel3 = new System.Windows.Forms.Label();
      this.comboBoxEx_name_3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_track3 = new System.Windows.Forms.Label();
      this.comboBox_video_source_3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lable_audSf3 = new System.Windows.Forms.Label();
      this.labelX_apid_3 = new DevComponents.DotNetBar.LabelX();
      this.label_name_3 = new System.Windows.Forms.Label();
      this.label_volume3 = new System.Windows.Forms.Label();
      this.label_vpid_3 = new System.Windows.Forms.Label();
      this.label_apid_3 = new System.Windows.Forms.Label();
      this.label_video_source_3 = new System.Windows.Forms.Label();
      this.groupBox_enc3 = new System.Windows.Forms.GroupBox();
      this.groupBox_video3 = new System.Windows.Forms.GroupBox();
      this.checkBox_pcrvpid3 = new System.Windows.Forms.CheckBox();
      this.label_h2643 = new System.Windows.Forms.Label();
      this.label_mode3 = new System.Windows.Forms.Label();
      this.comboBoxEx_h2643 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_mode3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_gopsize3 = new System.Windows.Forms.Label();
      this.numericUpDown_gopsize3 = new System.Windows.Forms.NumericUpDown();
      this.checkBox_encEnabled3 = new System.Windows.Forms.CheckBox();
      this.comboBoxEx_CBR3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_EncLevel3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_EncLevel3 = new System.Windows.Forms.Label();
      this.label_videopixel3 = new System.Windows.Forms.Label();
      this.comboBoxEx_gop3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_videopixel3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_CBR3 = new System.Windows.Forms.Label();
      this.label_gop3 = new System.Windows.Forms.Label();
      this.lable_sysbitrate3 = new System.Windows.Forms.Label();
      this.label_bitrate3 = new System.Windows.Forms.Label();
      this.numericUpDown_sysbitrate3 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_bitrate3 = new System.Windows.Forms.NumericUpDown();
      this.groupBox_audio3 = new System.Windows.Forms.GroupBox();
      this.comboBoxEx_encmode3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.comboBoxEx_audioRate3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_encmode3 = new System.Windows.Forms.Label();
      this.comboBoxEx_sample3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.label_sample3 = new System.Windows.Forms.Label();
      this.label_audioRate3 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate1)).BeginInit();
      this.groupBox_enc1.SuspendLayout();
      this.groupBox_video1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize1)).BeginInit();
      this.groupBox_audio1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox_dec1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume1)).BeginInit();
      this.tabPage2.SuspendLayout();
      this.groupBox_dec2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume2)).BeginInit();
      this.groupBox_enc2.SuspendLayout();
      this.groupBox_video2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate2)).BeginInit();
      this.groupBox_audio2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.groupBox_dec3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume3)).BeginInit();
      this.groupBox_enc3.SuspendLayout();
      this.groupBox_video3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate3)).BeginInit();
      this.groupBox_audio3.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkBox_encEnabled1
      // 
      this.checkBox_encEnabled1.AutoSize = true;
      this.checkBox_encEnabled1.Location = new System.Drawing.Point(10, 21);
      this.checkBox_encEnabled1.Name = "checkBox_encEnabled1";
      this.checkBox_encEnabled1.Size = new System.Drawing.Size(66, 16);
      this.checkBox_encEnabled1.TabIndex = 8;
      this.checkBox_encEnabled1.Text = "Enabled";
      this.checkBox_encEnabled1.UseVisualStyleBackColor = true;
      // 
      // label_bitrate1
      // 
      this.label_bitrate1.AutoSize = true;
      this.label_bitrate1.Location = new System.Drawing.Point(370, 60);
      this.label_bitrate1.Name = "label_bitrate1";
      this.label_bitrate1.Size = new System.Drawing.Size(83, 12);
      this.label_bitrate1.TabIndex = 19;
      this.label_bitrate1.Text = "Bitrate(Kbps)";
      // 
      // numericUpDown_bitrate1
      // 
      this.numericUpDown_bitrate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_bitrate1.Location = new System.Drawing.Point(466, 57);
      this.numericUpDown_bitrate1.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            0});
      this.numericUpDown_bitrate1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.numericUpDown_bitrate1.Name = "numericUpDown_bitrate1";
      this.numericUpDown_bitrate1.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_bitrate1.TabIndex = 23;
      this.numericUpDown_bitrate1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      // 
      // groupBox_enc1
      // 
      this.groupBox_enc1.Controls.Add(this.groupBox_video1);
      this.groupBox_enc1.Controls.Add(this.groupBox_audio1);
      this.groupBox_enc1.Location = new System.Drawing.Point(6, 134);
      this.groupBox_enc1.Name = "groupBox_enc1";
      this.groupBox_enc1.Size = new System.Drawing.Size(587, 248);
      this.groupBox_enc1.TabIndex = 0;
      this.groupBox_enc1.TabStop = false;
      this.groupBox_enc1.Text = "enc";
      // 
      // groupBox_video1
      // 
      this.groupBox_video1.Controls.Add(this.checkBox_pcrvpid1);
      this.groupBox_video1.Controls.Add(this.checkBox_encEnabled1);
      this.groupBox_video1.Controls.Add(this.comboBoxEx_CBR1);
      this.groupBox_video1.Controls.Add(this.comboBoxEx_EncLevel1);
      this.groupBox_video1.Controls.Add(this.label_EncLevel1);
      this.groupBox_video1.Controls.Add(this.label_h2641);
      this.groupBox_video1.Controls.Add(this.label_mode1);
      this.groupBox_video1.Controls.Add(this.label_videopixel1);
      this.groupBox_video1.Controls.Add(this.comboBoxEx_gop1);
      this.groupBox_video1.Controls.Add(this.comboBoxEx_h2641);
      this.groupBox_video1.Controls.Add(this.comboBoxEx_mode1);
      this.groupBox_video1.Controls.Add(this.comboBoxEx_videopixel1);
      this.groupBox_video1.Controls.Add(this.label_CBR1);
      this.groupBox_video1.Controls.Add(this.label_gop1);
      this.groupBox_video1.Controls.Add(this.lable_sysbitrate1);
      this.groupBox_video1.Controls.Add(this.label_gopsize1);
      this.groupBox_video1.Controls.Add(this.label_bitrate1);
      this.groupBox_video1.Controls.Add(this.numericUpDown_sysbitrate1);
      this.groupBox_video1.Controls.Add(this.numericUpDown_gopsize1);
      this.groupBox_video1.Controls.Add(this.numericUpDown_bitrate1);
      this.groupBox_video1.Location = new System.Drawing.Point(8, 15);
      this.groupBox_video1.Name = "groupBox_video1";
      this.groupBox_video1.Size = new System.Drawing.Size(575, 165);
      this.groupBox_video1.TabIndex = 57;
      this.groupBox_video1.TabStop = false;
      this.groupBox_video1.Text = "video";
      // 
      // checkBox_pcrvpid1
      // 
      this.checkBox_pcrvpid1.AutoSize = true;
      this.checkBox_pcrvpid1.Location = new System.Drawing.Point(373, 97);
      this.checkBox_pcrvpid1.Name = "checkBox_pcrvpid1";
      this.checkBox_pcrvpid1.Size = new System.Drawing.Size(90, 16);
      this.checkBox_pcrvpid1.TabIndex = 8;
      this.checkBox_pcrvpid1.Text = "PCRPID=VPID";
      this.checkBox_pcrvpid1.UseVisualStyleBackColor = true;
      // 
      // comboBoxEx_CBR1
      // 
      this.comboBoxEx_CBR1.DisplayMember = "Text";
      this.comboBoxEx_CBR1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_CBR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_CBR1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_CBR1.FormattingEnabled = true;
      this.comboBoxEx_CBR1.ItemHeight = 15;
      this.comboBoxEx_CBR1.Location = new System.Drawing.Point(70, 57);
      this.comboBoxEx_CBR1.Name = "comboBoxEx_CBR1";
      this.comboBoxEx_CBR1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_CBR1.TabIndex = 56;
      // 
      // comboBoxEx_EncLevel1
      // 
      this.comboBoxEx_EncLevel1.DisplayMember = "Text";
      this.comboBoxEx_EncLevel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_EncLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_EncLevel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_EncLevel1.FormattingEnabled = true;
      this.comboBoxEx_EncLevel1.ItemHeight = 15;
      this.comboBoxEx_EncLevel1.Location = new System.Drawing.Point(256, 20);
      this.comboBoxEx_EncLevel1.Name = "comboBoxEx_EncLevel1";
      this.comboBoxEx_EncLevel1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_EncLevel1.TabIndex = 56;
      // 
      // label_EncLevel1
      // 
      this.label_EncLevel1.AutoSize = true;
      this.label_EncLevel1.Location = new System.Drawing.Point(202, 25);
      this.label_EncLevel1.Name = "label_EncLevel1";
      this.label_EncLevel1.Size = new System.Drawing.Size(35, 12);
      this.label_EncLevel1.TabIndex = 19;
      this.label_EncLevel1.Text = "Level";
      // 
      // label_h2641
      // 
      this.label_h2641.AutoSize = true;
      this.label_h2641.Location = new System.Drawing.Point(191, 101);
      this.label_h2641.Name = "label_h2641";
      this.label_h2641.Size = new System.Drawing.Size(29, 12);
      this.label_h2641.TabIndex = 19;
      this.label_h2641.Text = "H264";
      // 
      // label_mode1
      // 
      this.label_mode1.AutoSize = true;
      this.label_mode1.Location = new System.Drawing.Point(5, 137);
      this.label_mode1.Name = "label_mode1";
      this.label_mode1.Size = new System.Drawing.Size(29, 12);
      this.label_mode1.TabIndex = 19;
      this.label_mode1.Text = "Mode";
      // 
      // label_videopixel1
      // 
      this.label_videopixel1.AutoSize = true;
      this.label_videopixel1.Location = new System.Drawing.Point(6, 101);
      this.label_videopixel1.Name = "label_videopixel1";
      this.label_videopixel1.Size = new System.Drawing.Size(35, 12);
      this.label_videopixel1.TabIndex = 19;
      this.label_videopixel1.Text = "Pixel";
      // 
      // comboBoxEx_gop1
      // 
      this.comboBoxEx_gop1.DisplayMember = "Text";
      this.comboBoxEx_gop1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_gop1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_gop1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_gop1.FormattingEnabled = true;
      this.comboBoxEx_gop1.ItemHeight = 15;
      this.comboBoxEx_gop1.Location = new System.Drawing.Point(256, 57);
      this.comboBoxEx_gop1.Name = "comboBoxEx_gop1";
      this.comboBoxEx_gop1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_gop1.TabIndex = 56;
      // 
      // comboBoxEx_h2641
      // 
      this.comboBoxEx_h2641.DisplayMember = "Text";
      this.comboBoxEx_h2641.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_h2641.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_h2641.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_h2641.FormattingEnabled = true;
      this.comboBoxEx_h2641.ItemHeight = 15;
      this.comboBoxEx_h2641.Location = new System.Drawing.Point(256, 98);
      this.comboBoxEx_h2641.Name = "comboBoxEx_h2641";
      this.comboBoxEx_h2641.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_h2641.TabIndex = 56;
      this.comboBoxEx_h2641.SelectedIndexChanged += new System.EventHandler(this.Enc_SlectPixel);
      // 
      // comboBoxEx_mode1
      // 
      this.comboBoxEx_mode1.DisplayMember = "Text";
      this.comboBoxEx_mode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_mode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_mode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_mode1.FormattingEnabled = true;
      this.comboBoxEx_mode1.ItemHeight = 15;
      this.comboBoxEx_mode1.Location = new System.Drawing.Point(69, 134);
      this.comboBoxEx_mode1.Name = "comboBoxEx_mode1";
      this.comboBoxEx_mode1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_mode1.TabIndex = 56;
      this.comboBoxEx_mode1.SelectedIndexChanged += new System.EventHandler(this.Enc_SlectPixel);
      // 
      // comboBoxEx_videopixel1
      // 
      this.comboBoxEx_videopixel1.DisplayMember = "Text";
      this.comboBoxEx_videopixel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_videopixel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_videopixel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_videopixel1.FormattingEnabled = true;
      this.comboBoxEx_videopixel1.ItemHeight = 15;
      this.comboBoxEx_videopixel1.Location = new System.Drawing.Point(70, 98);
      this.comboBoxEx_videopixel1.Name = "comboBoxEx_videopixel1";
      this.comboBoxEx_videopixel1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_videopixel1.TabIndex = 56;
      this.comboBoxEx_videopixel1.SelectedIndexChanged += new System.EventHandler(this.Enc_SlectPixel);
      // 
      // label_CBR1
      // 
      this.label_CBR1.AutoSize = true;
      this.label_CBR1.Location = new System.Drawing.Point(4, 62);
      this.label_CBR1.Name = "label_CBR1";
      this.label_CBR1.Size = new System.Drawing.Size(47, 12);
      this.label_CBR1.TabIndex = 19;
      this.label_CBR1.Text = "CBR/VBR";
      // 
      // label_gop1
      // 
      this.label_gop1.AutoSize = true;
      this.label_gop1.Location = new System.Drawing.Point(188, 63);
      this.label_gop1.Name = "label_gop1";
      this.label_gop1.Size = new System.Drawing.Size(65, 12);
      this.label_gop1.TabIndex = 19;
      this.label_gop1.Text = "GOP Struct";
      // 
      // lable_sysbitrate1
      // 
      this.lable_sysbitrate1.AutoSize = true;
      this.lable_sysbitrate1.Location = new System.Drawing.Point(368, 22);
      this.lable_sysbitrate1.Name = "lable_sysbitrate1";
      this.lable_sysbitrate1.Size = new System.Drawing.Size(95, 12);
      this.lable_sysbitrate1.TabIndex = 19;
      this.lable_sysbitrate1.Text = "SyBitrate(Kbps)";
      // 
      // label_gopsize1
      // 
      this.label_gopsize1.AutoSize = true;
      this.label_gopsize1.Location = new System.Drawing.Point(188, 139);
      this.label_gopsize1.Name = "label_gopsize1";
      this.label_gopsize1.Size = new System.Drawing.Size(53, 12);
      this.label_gopsize1.TabIndex = 19;
      this.label_gopsize1.Text = "Gop Size";
      // 
      // numericUpDown_sysbitrate1
      // 
      this.numericUpDown_sysbitrate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_sysbitrate1.Location = new System.Drawing.Point(466, 17);
      this.numericUpDown_sysbitrate1.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
      this.numericUpDown_sysbitrate1.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.numericUpDown_sysbitrate1.Name = "numericUpDown_sysbitrate1";
      this.numericUpDown_sysbitrate1.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_sysbitrate1.TabIndex = 23;
      this.numericUpDown_sysbitrate1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
      // 
      // numericUpDown_gopsize1
      // 
      this.numericUpDown_gopsize1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_gopsize1.Location = new System.Drawing.Point(256, 134);
      this.numericUpDown_gopsize1.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
      this.numericUpDown_gopsize1.Name = "numericUpDown_gopsize1";
      this.numericUpDown_gopsize1.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_gopsize1.TabIndex = 23;
      this.numericUpDown_gopsize1.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
      // 
      // groupBox_audio1
      // 
      this.groupBox_audio1.Controls.Add(this.comboBoxEx_encmode1);
      this.groupBox_audio1.Controls.Add(this.comboBoxEx_audioRate1);
      this.groupBox_audio1.Controls.Add(this.label_encmode1);
      this.groupBox_audio1.Controls.Add(this.comboBoxEx_sample1);
      this.groupBox_audio1.Controls.Add(this.label_sample1);
      this.groupBox_audio1.Controls.Add(this.label_audioRate1);
      this.groupBox_audio1.Location = new System.Drawing.Point(8, 186);
      this.groupBox_audio1.Name = "groupBox_audio1";
      this.groupBox_audio1.Size = new System.Drawing.Size(575, 55);
      this.groupBox_audio1.TabIndex = 58;
      this.groupBox_audio1.TabStop = false;
      this.groupBox_audio1.Text = "audio";
      // 
      // comboBoxEx_encmode1
      // 
      this.comboBoxEx_encmode1.DisplayMember = "Text";
      this.comboBoxEx_encmode1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_encmode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_encmode1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_encmode1.FormattingEnabled = true;
      this.comboBoxEx_encmode1.ItemHeight = 15;
      this.comboBoxEx_encmode1.Location = new System.Drawing.Point(248, 20);
      this.comboBoxEx_encmode1.Name = "comboBoxEx_encmode1";
      this.comboBoxEx_encmode1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_encmode1.TabIndex = 56;
      // 
      // comboBoxEx_audioRate1
      // 
      this.comboBoxEx_audioRate1.DisplayMember = "Text";
      this.comboBoxEx_audioRate1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_audioRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_audioRate1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_audioRate1.FormattingEnabled = true;
      this.comboBoxEx_audioRate1.ItemHeight = 15;
      this.comboBoxEx_audioRate1.Location = new System.Drawing.Point(468, 16);
      this.comboBoxEx_audioRate1.Name = "comboBoxEx_audioRate1";
      this.comboBoxEx_audioRate1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_audioRate1.TabIndex = 56;
      // 
      // label_encmode1
      // 
      this.label_encmode1.AutoSize = true;
      this.label_encmode1.Location = new System.Drawing.Point(183, 24);
      this.label_encmode1.Name = "label_encmode1";
      this.label_encmode1.Size = new System.Drawing.Size(47, 12);
      this.label_encmode1.TabIndex = 19;
      this.label_encmode1.Text = "EncMode";
      // 
      // comboBoxEx_sample1
      // 
      this.comboBoxEx_sample1.DisplayMember = "Text";
      this.comboBoxEx_sample1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_sample1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_sample1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_sample1.FormattingEnabled = true;
      this.comboBoxEx_sample1.ItemHeight = 15;
      this.comboBoxEx_sample1.Location = new System.Drawing.Point(58, 20);
      this.comboBoxEx_sample1.Name = "comboBoxEx_sample1";
      this.comboBoxEx_sample1.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_sample1.TabIndex = 56;
      // 
      // label_sample1
      // 
      this.label_sample1.AutoSize = true;
      this.label_sample1.Location = new System.Drawing.Point(3, 24);
      this.label_sample1.Name = "label_sample1";
      this.label_sample1.Size = new System.Drawing.Size(41, 12);
      this.label_sample1.TabIndex = 19;
      this.label_sample1.Text = "Sample";
      // 
      // label_audioRate1
      // 
      this.label_audioRate1.AutoSize = true;
      this.label_audioRate1.Location = new System.Drawing.Point(396, 24);
      this.label_audioRate1.Name = "label_audioRate1";
      this.label_audioRate1.Size = new System.Drawing.Size(47, 12);
      this.label_audioRate1.TabIndex = 19;
      this.label_audioRate1.Text = "BitRate";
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
            this.toolStripButton3});
      this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(110, 450);
      this.toolStrip1.TabIndex = 56;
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
      // tabControl1
      // 
      this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Location = new System.Drawing.Point(113, 3);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(609, 413);
      this.tabControl1.TabIndex = 1;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.groupBox_dec1);
      this.tabPage1.Controls.Add(this.groupBox_enc1);
      this.tabPage1.Location = new System.Drawing.Point(4, 4);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(601, 388);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "channel-1";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // groupBox_dec1
      // 
      this.groupBox_dec1.Controls.Add(this.numericUpDown_volume1);
      this.groupBox_dec1.Controls.Add(this.labelX_vpid_1);
      this.groupBox_dec1.Controls.Add(this.comboBoxEx_pixel1);
      this.groupBox_dec1.Controls.Add(this.comboBoxEx_track1);
      this.groupBox_dec1.Controls.Add(this.comboBoxEx_audSf1);
      this.groupBox_dec1.Controls.Add(this.label_pixel1);
      this.groupBox_dec1.Controls.Add(this.comboBoxEx_name_1);
      this.groupBox_dec1.Controls.Add(this.label_track1);
      this.groupBox_dec1.Controls.Add(this.comboBox_video_source_1);
      this.groupBox_dec1.Controls.Add(this.lable_audSf1);
      this.groupBox_dec1.Controls.Add(this.labelX_apid_1);
      this.groupBox_dec1.Controls.Add(this.label_name_1);
      this.groupBox_dec1.Controls.Add(this.label_volume1);
      this.groupBox_dec1.Controls.Add(this.label_vpid_1);
      this.groupBox_dec1.Controls.Add(this.label_apid_1);
      this.groupBox_dec1.Controls.Add(this.label_video_source_1);
      this.groupBox_dec1.Location = new System.Drawing.Point(6, 6);
      this.groupBox_dec1.Name = "groupBox_dec1";
      this.groupBox_dec1.Size = new System.Drawing.Size(587, 123);
      this.groupBox_dec1.TabIndex = 4;
      this.groupBox_dec1.TabStop = false;
      this.groupBox_dec1.Text = "dec";
      // 
      // numericUpDown_volume1
      // 
      this.numericUpDown_volume1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_volume1.Location = new System.Drawing.Point(63, 90);
      this.numericUpDown_volume1.Name = "numericUpDown_volume1";
      this.numericUpDown_volume1.Size = new System.Drawing.Size(104, 21);
      this.numericUpDown_volume1.TabIndex = 24;
      this.numericUpDown_volume1.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      // 
      // labelX_vpid_1
      // 
      this.labelX_vpid_1.Location = new System.Drawing.Point(251, 47);
      this.labelX_vpid_1.Name = "labelX_vpid_1";
      this.labelX_vpid_1.Size = new System.Drawing.Size(100, 24);
      this.labelX_vpid_1.TabIndex = 4;
      this.labelX_vpid_1.Text = "******";
      // 
      // comboBoxEx_pixel1
      // 
      this.comboBoxEx_pixel1.DisplayMember = "Text";
      this.comboBoxEx_pixel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_pixel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_pixel1.FormattingEnabled = true;
      this.comboBoxEx_pixel1.Location = new System.Drawing.Point(251, 89);
      this.comboBoxEx_pixel1.Name = "comboBoxEx_pixel1";
      this.comboBoxEx_pixel1.Size = new System.Drawing.Size(104, 22);
      this.comboBoxEx_pixel1.TabIndex = 4;
      this.comboBoxEx_pixel1.SelectedIndexChanged += new System.EventHandler(this.Dec_SlectPixel_1);
      // 
      // comboBoxEx_track1
      // 
      this.comboBoxEx_track1.DisplayMember = "Text";
      this.comboBoxEx_track1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_track1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_track1.FormattingEnabled = true;
      this.comboBoxEx_track1.Location = new System.Drawing.Point(471, 48);
      this.comboBoxEx_track1.Name = "comboBoxEx_track1";
      this.comboBoxEx_track1.Size = new System.Drawing.Size(102, 22);
      this.comboBoxEx_track1.TabIndex = 4;
      // 
      // comboBoxEx_audSf1
      // 
      this.comboBoxEx_audSf1.DisplayMember = "Text";
      this.comboBoxEx_audSf1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_audSf1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_audSf1.FormattingEnabled = true;
      this.comboBoxEx_audSf1.Location = new System.Drawing.Point(473, 13);
      this.comboBoxEx_audSf1.Name = "comboBoxEx_audSf1";
      this.comboBoxEx_audSf1.Size = new System.Drawing.Size(100, 22);
      this.comboBoxEx_audSf1.TabIndex = 4;
      // 
      // label_pixel1
      // 
      this.label_pixel1.AutoSize = true;
      this.label_pixel1.Location = new System.Drawing.Point(186, 92);
      this.label_pixel1.Name = "label_pixel1";
      this.label_pixel1.Size = new System.Drawing.Size(35, 12);
      this.label_pixel1.TabIndex = 2;
      this.label_pixel1.Text = "pixel";
      // 
      // comboBoxEx_name_1
      // 
      this.comboBoxEx_name_1.DisplayMember = "Text";
      this.comboBoxEx_name_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_name_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_name_1.FormattingEnabled = true;
      this.comboBoxEx_name_1.Location = new System.Drawing.Point(251, 14);
      this.comboBoxEx_name_1.Name = "comboBoxEx_name_1";
      this.comboBoxEx_name_1.Size = new System.Drawing.Size(104, 22);
      this.comboBoxEx_name_1.TabIndex = 4;
      this.comboBoxEx_name_1.SelectedIndexChanged += new System.EventHandler(this.TS1_Get_ProgramInfo);
      // 
      // label_track1
      // 
      this.label_track1.AutoSize = true;
      this.label_track1.Location = new System.Drawing.Point(401, 55);
      this.label_track1.Name = "label_track1";
      this.label_track1.Size = new System.Drawing.Size(35, 12);
      this.label_track1.TabIndex = 2;
      this.label_track1.Text = "track";
      // 
      // comboBox_video_source_1
      // 
      this.comboBox_video_source_1.DisplayMember = "Text";
      this.comboBox_video_source_1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox_video_source_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_video_source_1.FormattingEnabled = true;
      this.comboBox_video_source_1.Location = new System.Drawing.Point(63, 14);
      this.comboBox_video_source_1.Name = "comboBox_video_source_1";
      this.comboBox_video_source_1.Size = new System.Drawing.Size(104, 22);
      this.comboBox_video_source_1.TabIndex = 4;
      this.comboBox_video_source_1.SelectedIndexChanged += new System.EventHandler(this.Dec1_inputslect);
      // 
      // lable_audSf1
      // 
      this.lable_audSf1.AutoSize = true;
      this.lable_audSf1.Location = new System.Drawing.Point(401, 18);
      this.lable_audSf1.Name = "lable_audSf1";
      this.lable_audSf1.Size = new System.Drawing.Size(35, 12);
      this.lable_audSf1.TabIndex = 2;
      this.lable_audSf1.Text = "audSf";
      // 
      // labelX_apid_1
      // 
      this.labelX_apid_1.Location = new System.Drawing.Point(63, 50);
      this.labelX_apid_1.Name = "labelX_apid_1";
      this.labelX_apid_1.Size = new System.Drawing.Size(102, 24);
      this.labelX_apid_1.TabIndex = 4;
      this.labelX_apid_1.Text = "******";
      // 
      // label_name_1
      // 
      this.label_name_1.AutoSize = true;
      this.label_name_1.Location = new System.Drawing.Point(183, 18);
      this.label_name_1.Name = "label_name_1";
      this.label_name_1.Size = new System.Drawing.Size(53, 12);
      this.label_name_1.TabIndex = 2;
      this.label_name_1.Text = "prg name";
      // 
      // label_volume1
      // 
      this.label_volume1.AutoSize = true;
      this.label_volume1.Location = new System.Drawing.Point(13, 94);
      this.label_volume1.Name = "label_volume1";
      this.label_volume1.Size = new System.Drawing.Size(41, 12);
      this.label_volume1.TabIndex = 2;
      this.label_volume1.Text = "volume";
      // 
      // label_vpid_1
      // 
      this.label_vpid_1.AutoSize = true;
      this.label_vpid_1.Location = new System.Drawing.Point(183, 55);
      this.label_vpid_1.Name = "label_vpid_1";
      this.label_vpid_1.Size = new System.Drawing.Size(29, 12);
      this.label_vpid_1.TabIndex = 2;
      this.label_vpid_1.Text = "Vpid";
      // 
      // label_apid_1
      // 
      this.label_apid_1.AutoSize = true;
      this.label_apid_1.Location = new System.Drawing.Point(11, 55);
      this.label_apid_1.Name = "label_apid_1";
      this.label_apid_1.Size = new System.Drawing.Size(29, 12);
      this.label_apid_1.TabIndex = 2;
      this.label_apid_1.Text = "Apid";
      // 
      // label_video_source_1
      // 
      this.label_video_source_1.AutoSize = true;
      this.label_video_source_1.Location = new System.Drawing.Point(11, 23);
      this.label_video_source_1.Name = "label_video_source_1";
      this.label_video_source_1.Size = new System.Drawing.Size(35, 12);
      this.label_video_source_1.TabIndex = 2;
      this.label_video_source_1.Text = "Input";
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.groupBox_dec2);
      this.tabPage2.Controls.Add(this.groupBox_enc2);
      this.tabPage2.Location = new System.Drawing.Point(4, 4);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(601, 388);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "channel-2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // groupBox_dec2
      // 
      this.groupBox_dec2.Controls.Add(this.numericUpDown_volume2);
      this.groupBox_dec2.Controls.Add(this.labelX_vpid_2);
      this.groupBox_dec2.Controls.Add(this.comboBoxEx_pixel2);
      this.groupBox_dec2.Controls.Add(this.comboBoxEx_track2);
      this.groupBox_dec2.Controls.Add(this.comboBoxEx_audSf2);
      this.groupBox_dec2.Controls.Add(this.label_pixel2);
      this.groupBox_dec2.Controls.Add(this.comboBoxEx_name_2);
      this.groupBox_dec2.Controls.Add(this.label_track2);
      this.groupBox_dec2.Controls.Add(this.comboBox_video_source_2);
      this.groupBox_dec2.Controls.Add(this.lable_audSf2);
      this.groupBox_dec2.Controls.Add(this.labelX_apid_2);
      this.groupBox_dec2.Controls.Add(this.label_name_2);
      this.groupBox_dec2.Controls.Add(this.label_volume2);
      this.groupBox_dec2.Controls.Add(this.label_vpid_2);
      this.groupBox_dec2.Controls.Add(this.label_apid_2);
      this.groupBox_dec2.Controls.Add(this.label_video_source_2);
      this.groupBox_dec2.Location = new System.Drawing.Point(6, 6);
      this.groupBox_dec2.Name = "groupBox_dec2";
      this.groupBox_dec2.Size = new System.Drawing.Size(587, 123);
      this.groupBox_dec2.TabIndex = 4;
      this.groupBox_dec2.TabStop = false;
      this.groupBox_dec2.Text = "dec";
      // 
      // numericUpDown_volume2
      // 
      this.numericUpDown_volume2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_volume2.Location = new System.Drawing.Point(63, 90);
      this.numericUpDown_volume2.Name = "numericUpDown_volume2";
      this.numericUpDown_volume2.Size = new System.Drawing.Size(104, 21);
      this.numericUpDown_volume2.TabIndex = 24;
      this.numericUpDown_volume2.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      // 
      // labelX_vpid_2
      // 
      this.labelX_vpid_2.Location = new System.Drawing.Point(251, 47);
      this.labelX_vpid_2.Name = "labelX_vpid_2";
      this.labelX_vpid_2.Size = new System.Drawing.Size(100, 24);
      this.labelX_vpid_2.TabIndex = 4;
      this.labelX_vpid_2.Text = "******";
      // 
      // comboBoxEx_pixel2
      // 
      this.comboBoxEx_pixel2.DisplayMember = "Text";
      this.comboBoxEx_pixel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_pixel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_pixel2.FormattingEnabled = true;
      this.comboBoxEx_pixel2.Location = new System.Drawing.Point(251, 89);
      this.comboBoxEx_pixel2.Name = "comboBoxEx_pixel2";
      this.comboBoxEx_pixel2.Size = new System.Drawing.Size(104, 22);
      this.comboBoxEx_pixel2.TabIndex = 4;
      this.comboBoxEx_pixel2.SelectedIndexChanged += new System.EventHandler(this.Dec_SlectPixel_2);
      // 
      // comboBoxEx_track2
      // 
      this.comboBoxEx_track2.DisplayMember = "Text";
      this.comboBoxEx_track2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_track2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_track2.FormattingEnabled = true;
      this.comboBoxEx_track2.Location = new System.Drawing.Point(471, 48);
      this.comboBoxEx_track2.Name = "comboBoxEx_track2";
      this.comboBoxEx_track2.Size = new System.Drawing.Size(102, 22);
      this.comboBoxEx_track2.TabIndex = 4;
      // 
      // comboBoxEx_audSf2
      // 
      this.comboBoxEx_audSf2.DisplayMember = "Text";
      this.comboBoxEx_audSf2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_audSf2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_audSf2.FormattingEnabled = true;
      this.comboBoxEx_audSf2.Location = new System.Drawing.Point(473, 13);
      this.comboBoxEx_audSf2.Name = "comboBoxEx_audSf2";
      this.comboBoxEx_audSf2.Size = new System.Drawing.Size(100, 22);
      this.comboBoxEx_audSf2.TabIndex = 4;
      // 
      // label_pixel2
      // 
      this.label_pixel2.AutoSize = true;
      this.label_pixel2.Location = new System.Drawing.Point(186, 92);
      this.label_pixel2.Name = "label_pixel2";
      this.label_pixel2.Size = new System.Drawing.Size(35, 12);
      this.label_pixel2.TabIndex = 2;
      this.label_pixel2.Text = "pixel";
      // 
      // comboBoxEx_name_2
      // 
      this.comboBoxEx_name_2.DisplayMember = "Text";
      this.comboBoxEx_name_2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_name_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_name_2.FormattingEnabled = true;
      this.comboBoxEx_name_2.Location = new System.Drawing.Point(251, 14);
      this.comboBoxEx_name_2.Name = "comboBoxEx_name_2";
      this.comboBoxEx_name_2.Size = new System.Drawing.Size(104, 22);
      this.comboBoxEx_name_2.TabIndex = 4;
      this.comboBoxEx_name_2.SelectedIndexChanged += new System.EventHandler(this.TS2_Get_ProgramInfo);
      // 
      // label_track2
      // 
      this.label_track2.AutoSize = true;
      this.label_track2.Location = new System.Drawing.Point(401, 55);
      this.label_track2.Name = "label_track2";
      this.label_track2.Size = new System.Drawing.Size(35, 12);
      this.label_track2.TabIndex = 2;
      this.label_track2.Text = "track";
      // 
      // comboBox_video_source_2
      // 
      this.comboBox_video_source_2.DisplayMember = "Text";
      this.comboBox_video_source_2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox_video_source_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_video_source_2.FormattingEnabled = true;
      this.comboBox_video_source_2.Location = new System.Drawing.Point(63, 14);
      this.comboBox_video_source_2.Name = "comboBox_video_source_2";
      this.comboBox_video_source_2.Size = new System.Drawing.Size(104, 22);
      this.comboBox_video_source_2.TabIndex = 4;
      this.comboBox_video_source_2.SelectedIndexChanged += new System.EventHandler(this.Dec2_inputslect);
      // 
      // lable_audSf2
      // 
      this.lable_audSf2.AutoSize = true;
      this.lable_audSf2.Location = new System.Drawing.Point(401, 18);
      this.lable_audSf2.Name = "lable_audSf2";
      this.lable_audSf2.Size = new System.Drawing.Size(35, 12);
      this.lable_audSf2.TabIndex = 2;
      this.lable_audSf2.Text = "audSf";
      // 
      // labelX_apid_2
      // 
      this.labelX_apid_2.Location = new System.Drawing.Point(63, 50);
      this.labelX_apid_2.Name = "labelX_apid_2";
      this.labelX_apid_2.Size = new System.Drawing.Size(102, 24);
      this.labelX_apid_2.TabIndex = 4;
      this.labelX_apid_2.Text = "******";
      // 
      // label_name_2
      // 
      this.label_name_2.AutoSize = true;
      this.label_name_2.Location = new System.Drawing.Point(183, 18);
      this.label_name_2.Name = "label_name_2";
      this.label_name_2.Size = new System.Drawing.Size(53, 12);
      this.label_name_2.TabIndex = 2;
      this.label_name_2.Text = "prg name";
      // 
      // label_volume2
      // 
      this.label_volume2.AutoSize = true;
      this.label_volume2.Location = new System.Drawing.Point(13, 94);
      this.label_volume2.Name = "label_volume2";
      this.label_volume2.Size = new System.Drawing.Size(41, 12);
      this.label_volume2.TabIndex = 2;
      this.label_volume2.Text = "volume";
      // 
      // label_vpid_2
      // 
      this.label_vpid_2.AutoSize = true;
      this.label_vpid_2.Location = new System.Drawing.Point(183, 55);
      this.label_vpid_2.Name = "label_vpid_2";
      this.label_vpid_2.Size = new System.Drawing.Size(29, 12);
      this.label_vpid_2.TabIndex = 2;
      this.label_vpid_2.Text = "Vpid";
      // 
      // label_apid_2
      // 
      this.label_apid_2.AutoSize = true;
      this.label_apid_2.Location = new System.Drawing.Point(11, 55);
      this.label_apid_2.Name = "label_apid_2";
      this.label_apid_2.Size = new System.Drawing.Size(29, 12);
      this.label_apid_2.TabIndex = 2;
      this.label_apid_2.Text = "Apid";
      // 
      // label_video_source_2
      // 
      this.label_video_source_2.AutoSize = true;
      this.label_video_source_2.Location = new System.Drawing.Point(11, 23);
      this.label_video_source_2.Name = "label_video_source_2";
      this.label_video_source_2.Size = new System.Drawing.Size(35, 12);
      this.label_video_source_2.TabIndex = 2;
      this.label_video_source_2.Text = "Input";
      // 
      // groupBox_enc2
      // 
      this.groupBox_enc2.Controls.Add(this.groupBox_video2);
      this.groupBox_enc2.Controls.Add(this.groupBox_audio2);
      this.groupBox_enc2.Location = new System.Drawing.Point(6, 135);
      this.groupBox_enc2.Name = "groupBox_enc2";
      this.groupBox_enc2.Size = new System.Drawing.Size(587, 247);
      this.groupBox_enc2.TabIndex = 0;
      this.groupBox_enc2.TabStop = false;
      this.groupBox_enc2.Text = "enc";
      // 
      // groupBox_video2
      // 
      this.groupBox_video2.Controls.Add(this.checkBox_pcrvpid2);
      this.groupBox_video2.Controls.Add(this.label_h2642);
      this.groupBox_video2.Controls.Add(this.label_mode2);
      this.groupBox_video2.Controls.Add(this.comboBoxEx_h2642);
      this.groupBox_video2.Controls.Add(this.comboBoxEx_mode2);
      this.groupBox_video2.Controls.Add(this.label_gopsize2);
      this.groupBox_video2.Controls.Add(this.numericUpDown_gopsize2);
      this.groupBox_video2.Controls.Add(this.checkBox_encEnabled2);
      this.groupBox_video2.Controls.Add(this.comboBoxEx_CBR2);
      this.groupBox_video2.Controls.Add(this.comboBoxEx_EncLevel2);
      this.groupBox_video2.Controls.Add(this.label_EncLevel2);
      this.groupBox_video2.Controls.Add(this.label_videopixel2);
      this.groupBox_video2.Controls.Add(this.comboBoxEx_gop2);
      this.groupBox_video2.Controls.Add(this.comboBoxEx_videopixel2);
      this.groupBox_video2.Controls.Add(this.label_CBR2);
      this.groupBox_video2.Controls.Add(this.label_gop2);
      this.groupBox_video2.Controls.Add(this.lable_sysbitrate2);
      this.groupBox_video2.Controls.Add(this.label_bitrate2);
      this.groupBox_video2.Controls.Add(this.numericUpDown_sysbitrate2);
      this.groupBox_video2.Controls.Add(this.numericUpDown_bitrate2);
      this.groupBox_video2.Location = new System.Drawing.Point(8, 15);
      this.groupBox_video2.Name = "groupBox_video2";
      this.groupBox_video2.Size = new System.Drawing.Size(575, 165);
      this.groupBox_video2.TabIndex = 57;
      this.groupBox_video2.TabStop = false;
      this.groupBox_video2.Text = "video";
      // 
      // checkBox_pcrvpid2
      // 
      this.checkBox_pcrvpid2.AutoSize = true;
      this.checkBox_pcrvpid2.Location = new System.Drawing.Point(374, 98);
      this.checkBox_pcrvpid2.Name = "checkBox_pcrvpid2";
      this.checkBox_pcrvpid2.Size = new System.Drawing.Size(90, 16);
      this.checkBox_pcrvpid2.TabIndex = 57;
      this.checkBox_pcrvpid2.Text = "PCRPID=VPID";
      this.checkBox_pcrvpid2.UseVisualStyleBackColor = true;
      // 
      // label_h2642
      // 
      this.label_h2642.AutoSize = true;
      this.label_h2642.Location = new System.Drawing.Point(189, 104);
      this.label_h2642.Name = "label_h2642";
      this.label_h2642.Size = new System.Drawing.Size(29, 12);
      this.label_h2642.TabIndex = 60;
      this.label_h2642.Text = "H264";
      // 
      // label_mode2
      // 
      this.label_mode2.AutoSize = true;
      this.label_mode2.Location = new System.Drawing.Point(6, 138);
      this.label_mode2.Name = "label_mode2";
      this.label_mode2.Size = new System.Drawing.Size(29, 12);
      this.label_mode2.TabIndex = 59;
      this.label_mode2.Text = "Mode";
      // 
      // comboBoxEx_h2642
      // 
      this.comboBoxEx_h2642.DisplayMember = "Text";
      this.comboBoxEx_h2642.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_h2642.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_h2642.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_h2642.FormattingEnabled = true;
      this.comboBoxEx_h2642.ItemHeight = 15;
      this.comboBoxEx_h2642.Location = new System.Drawing.Point(254, 101);
      this.comboBoxEx_h2642.Name = "comboBoxEx_h2642";
      this.comboBoxEx_h2642.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_h2642.TabIndex = 62;
      // 
      // comboBoxEx_mode2
      // 
      this.comboBoxEx_mode2.DisplayMember = "Text";
      this.comboBoxEx_mode2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_mode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_mode2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_mode2.FormattingEnabled = true;
      this.comboBoxEx_mode2.ItemHeight = 15;
      this.comboBoxEx_mode2.Location = new System.Drawing.Point(70, 135);
      this.comboBoxEx_mode2.Name = "comboBoxEx_mode2";
      this.comboBoxEx_mode2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_mode2.TabIndex = 63;
      // 
      // label_gopsize2
      // 
      this.label_gopsize2.AutoSize = true;
      this.label_gopsize2.Location = new System.Drawing.Point(186, 140);
      this.label_gopsize2.Name = "label_gopsize2";
      this.label_gopsize2.Size = new System.Drawing.Size(53, 12);
      this.label_gopsize2.TabIndex = 58;
      this.label_gopsize2.Text = "Gop Size";
      // 
      // numericUpDown_gopsize2
      // 
      this.numericUpDown_gopsize2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_gopsize2.Location = new System.Drawing.Point(254, 135);
      this.numericUpDown_gopsize2.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
      this.numericUpDown_gopsize2.Name = "numericUpDown_gopsize2";
      this.numericUpDown_gopsize2.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_gopsize2.TabIndex = 61;
      this.numericUpDown_gopsize2.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
      // 
      // checkBox_encEnabled2
      // 
      this.checkBox_encEnabled2.AutoSize = true;
      this.checkBox_encEnabled2.Location = new System.Drawing.Point(10, 21);
      this.checkBox_encEnabled2.Name = "checkBox_encEnabled2";
      this.checkBox_encEnabled2.Size = new System.Drawing.Size(66, 16);
      this.checkBox_encEnabled2.TabIndex = 8;
      this.checkBox_encEnabled2.Text = "Enabled";
      this.checkBox_encEnabled2.UseVisualStyleBackColor = true;
      // 
      // comboBoxEx_CBR2
      // 
      this.comboBoxEx_CBR2.DisplayMember = "Text";
      this.comboBoxEx_CBR2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_CBR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_CBR2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_CBR2.FormattingEnabled = true;
      this.comboBoxEx_CBR2.ItemHeight = 15;
      this.comboBoxEx_CBR2.Location = new System.Drawing.Point(72, 60);
      this.comboBoxEx_CBR2.Name = "comboBoxEx_CBR2";
      this.comboBoxEx_CBR2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_CBR2.TabIndex = 56;
      // 
      // comboBoxEx_EncLevel2
      // 
      this.comboBoxEx_EncLevel2.DisplayMember = "Text";
      this.comboBoxEx_EncLevel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_EncLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_EncLevel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_EncLevel2.FormattingEnabled = true;
      this.comboBoxEx_EncLevel2.ItemHeight = 15;
      this.comboBoxEx_EncLevel2.Location = new System.Drawing.Point(254, 17);
      this.comboBoxEx_EncLevel2.Name = "comboBoxEx_EncLevel2";
      this.comboBoxEx_EncLevel2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_EncLevel2.TabIndex = 56;
      // 
      // label_EncLevel2
      // 
      this.label_EncLevel2.AutoSize = true;
      this.label_EncLevel2.Location = new System.Drawing.Point(200, 22);
      this.label_EncLevel2.Name = "label_EncLevel2";
      this.label_EncLevel2.Size = new System.Drawing.Size(35, 12);
      this.label_EncLevel2.TabIndex = 19;
      this.label_EncLevel2.Text = "Level";
      // 
      // label_videopixel2
      // 
      this.label_videopixel2.AutoSize = true;
      this.label_videopixel2.Location = new System.Drawing.Point(6, 101);
      this.label_videopixel2.Name = "label_videopixel2";
      this.label_videopixel2.Size = new System.Drawing.Size(35, 12);
      this.label_videopixel2.TabIndex = 19;
      this.label_videopixel2.Text = "Pixel";
      // 
      // comboBoxEx_gop2
      // 
      this.comboBoxEx_gop2.DisplayMember = "Text";
      this.comboBoxEx_gop2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_gop2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_gop2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_gop2.FormattingEnabled = true;
      this.comboBoxEx_gop2.ItemHeight = 15;
      this.comboBoxEx_gop2.Location = new System.Drawing.Point(254, 60);
      this.comboBoxEx_gop2.Name = "comboBoxEx_gop2";
      this.comboBoxEx_gop2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_gop2.TabIndex = 56;
      // 
      // comboBoxEx_videopixel2
      // 
      this.comboBoxEx_videopixel2.DisplayMember = "Text";
      this.comboBoxEx_videopixel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_videopixel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_videopixel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_videopixel2.FormattingEnabled = true;
      this.comboBoxEx_videopixel2.ItemHeight = 15;
      this.comboBoxEx_videopixel2.Location = new System.Drawing.Point(70, 98);
      this.comboBoxEx_videopixel2.Name = "comboBoxEx_videopixel2";
      this.comboBoxEx_videopixel2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_videopixel2.TabIndex = 56;
      this.comboBoxEx_videopixel2.SelectedIndexChanged += new System.EventHandler(this.Enc_SlectPixel_2);
      // 
      // label_CBR2
      // 
      this.label_CBR2.AutoSize = true;
      this.label_CBR2.Location = new System.Drawing.Point(7, 65);
      this.label_CBR2.Name = "label_CBR2";
      this.label_CBR2.Size = new System.Drawing.Size(47, 12);
      this.label_CBR2.TabIndex = 19;
      this.label_CBR2.Text = "CBR/VBR";
      // 
      // label_gop2
      // 
      this.label_gop2.AutoSize = true;
      this.label_gop2.Location = new System.Drawing.Point(186, 66);
      this.label_gop2.Name = "label_gop2";
      this.label_gop2.Size = new System.Drawing.Size(65, 12);
      this.label_gop2.TabIndex = 19;
      this.label_gop2.Text = "GOP Struct";
      // 
      // lable_sysbitrate2
      // 
      this.lable_sysbitrate2.AutoSize = true;
      this.lable_sysbitrate2.Location = new System.Drawing.Point(368, 22);
      this.lable_sysbitrate2.Name = "lable_sysbitrate2";
      this.lable_sysbitrate2.Size = new System.Drawing.Size(95, 12);
      this.lable_sysbitrate2.TabIndex = 19;
      this.lable_sysbitrate2.Text = "SyBitrate(Kbps)";
      // 
      // label_bitrate2
      // 
      this.label_bitrate2.AutoSize = true;
      this.label_bitrate2.Location = new System.Drawing.Point(370, 60);
      this.label_bitrate2.Name = "label_bitrate2";
      this.label_bitrate2.Size = new System.Drawing.Size(83, 12);
      this.label_bitrate2.TabIndex = 19;
      this.label_bitrate2.Text = "Bitrate(Kbps)";
      // 
      // numericUpDown_sysbitrate2
      // 
      this.numericUpDown_sysbitrate2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_sysbitrate2.Location = new System.Drawing.Point(466, 17);
      this.numericUpDown_sysbitrate2.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
      this.numericUpDown_sysbitrate2.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.numericUpDown_sysbitrate2.Name = "numericUpDown_sysbitrate2";
      this.numericUpDown_sysbitrate2.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_sysbitrate2.TabIndex = 23;
      this.numericUpDown_sysbitrate2.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
      // 
      // numericUpDown_bitrate2
      // 
      this.numericUpDown_bitrate2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_bitrate2.Location = new System.Drawing.Point(466, 57);
      this.numericUpDown_bitrate2.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            0});
      this.numericUpDown_bitrate2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.numericUpDown_bitrate2.Name = "numericUpDown_bitrate2";
      this.numericUpDown_bitrate2.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_bitrate2.TabIndex = 23;
      this.numericUpDown_bitrate2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      // 
      // groupBox_audio2
      // 
      this.groupBox_audio2.Controls.Add(this.comboBoxEx_encmode2);
      this.groupBox_audio2.Controls.Add(this.comboBoxEx_audioRate2);
      this.groupBox_audio2.Controls.Add(this.label_encmode2);
      this.groupBox_audio2.Controls.Add(this.comboBoxEx_sample2);
      this.groupBox_audio2.Controls.Add(this.label_sample2);
      this.groupBox_audio2.Controls.Add(this.label_audioRate2);
      this.groupBox_audio2.Location = new System.Drawing.Point(6, 186);
      this.groupBox_audio2.Name = "groupBox_audio2";
      this.groupBox_audio2.Size = new System.Drawing.Size(575, 55);
      this.groupBox_audio2.TabIndex = 58;
      this.groupBox_audio2.TabStop = false;
      this.groupBox_audio2.Text = "audio";
      // 
      // comboBoxEx_encmode2
      // 
      this.comboBoxEx_encmode2.DisplayMember = "Text";
      this.comboBoxEx_encmode2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_encmode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_encmode2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_encmode2.FormattingEnabled = true;
      this.comboBoxEx_encmode2.ItemHeight = 15;
      this.comboBoxEx_encmode2.Location = new System.Drawing.Point(248, 20);
      this.comboBoxEx_encmode2.Name = "comboBoxEx_encmode2";
      this.comboBoxEx_encmode2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_encmode2.TabIndex = 56;
      // 
      // comboBoxEx_audioRate2
      // 
      this.comboBoxEx_audioRate2.DisplayMember = "Text";
      this.comboBoxEx_audioRate2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_audioRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_audioRate2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_audioRate2.FormattingEnabled = true;
      this.comboBoxEx_audioRate2.ItemHeight = 15;
      this.comboBoxEx_audioRate2.Location = new System.Drawing.Point(468, 16);
      this.comboBoxEx_audioRate2.Name = "comboBoxEx_audioRate2";
      this.comboBoxEx_audioRate2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_audioRate2.TabIndex = 56;
      // 
      // label_encmode2
      // 
      this.label_encmode2.AutoSize = true;
      this.label_encmode2.Location = new System.Drawing.Point(183, 24);
      this.label_encmode2.Name = "label_encmode2";
      this.label_encmode2.Size = new System.Drawing.Size(47, 12);
      this.label_encmode2.TabIndex = 19;
      this.label_encmode2.Text = "EncMode";
      // 
      // comboBoxEx_sample2
      // 
      this.comboBoxEx_sample2.DisplayMember = "Text";
      this.comboBoxEx_sample2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_sample2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_sample2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_sample2.FormattingEnabled = true;
      this.comboBoxEx_sample2.ItemHeight = 15;
      this.comboBoxEx_sample2.Location = new System.Drawing.Point(58, 20);
      this.comboBoxEx_sample2.Name = "comboBoxEx_sample2";
      this.comboBoxEx_sample2.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_sample2.TabIndex = 56;
      // 
      // label_sample2
      // 
      this.label_sample2.AutoSize = true;
      this.label_sample2.Location = new System.Drawing.Point(3, 24);
      this.label_sample2.Name = "label_sample2";
      this.label_sample2.Size = new System.Drawing.Size(41, 12);
      this.label_sample2.TabIndex = 19;
      this.label_sample2.Text = "Sample";
      // 
      // label_audioRate2
      // 
      this.label_audioRate2.AutoSize = true;
      this.label_audioRate2.Location = new System.Drawing.Point(396, 24);
      this.label_audioRate2.Name = "label_audioRate2";
      this.label_audioRate2.Size = new System.Drawing.Size(47, 12);
      this.label_audioRate2.TabIndex = 19;
      this.label_audioRate2.Text = "BitRate";
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.groupBox_dec3);
      this.tabPage3.Controls.Add(this.groupBox_enc3);
      this.tabPage3.Location = new System.Drawing.Point(4, 4);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(601, 388);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "channel-3";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // groupBox_dec3
      // 
      this.groupBox_dec3.Controls.Add(this.numericUpDown_volume3);
      this.groupBox_dec3.Controls.Add(this.labelX_vpid_3);
      this.groupBox_dec3.Controls.Add(this.comboBoxEx_pixel3);
      this.groupBox_dec3.Controls.Add(this.comboBoxEx_track3);
      this.groupBox_dec3.Controls.Add(this.comboBoxEx_audSf3);
      this.groupBox_dec3.Controls.Add(this.label_pixel3);
      this.groupBox_dec3.Controls.Add(this.comboBoxEx_name_3);
      this.groupBox_dec3.Controls.Add(this.label_track3);
      this.groupBox_dec3.Controls.Add(this.comboBox_video_source_3);
      this.groupBox_dec3.Controls.Add(this.lable_audSf3);
      this.groupBox_dec3.Controls.Add(this.labelX_apid_3);
      this.groupBox_dec3.Controls.Add(this.label_name_3);
      this.groupBox_dec3.Controls.Add(this.label_volume3);
      this.groupBox_dec3.Controls.Add(this.label_vpid_3);
      this.groupBox_dec3.Controls.Add(this.label_apid_3);
      this.groupBox_dec3.Controls.Add(this.label_video_source_3);
      this.groupBox_dec3.Location = new System.Drawing.Point(6, 2);
      this.groupBox_dec3.Name = "groupBox_dec3";
      this.groupBox_dec3.Size = new System.Drawing.Size(587, 123);
      this.groupBox_dec3.TabIndex = 4;
      this.groupBox_dec3.TabStop = false;
      this.groupBox_dec3.Text = "dec";
      // 
      // numericUpDown_volume3
      // 
      this.numericUpDown_volume3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_volume3.Location = new System.Drawing.Point(63, 90);
      this.numericUpDown_volume3.Name = "numericUpDown_volume3";
      this.numericUpDown_volume3.Size = new System.Drawing.Size(104, 21);
      this.numericUpDown_volume3.TabIndex = 24;
      this.numericUpDown_volume3.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      // 
      // labelX_vpid_3
      // 
      this.labelX_vpid_3.Location = new System.Drawing.Point(251, 47);
      this.labelX_vpid_3.Name = "labelX_vpid_3";
      this.labelX_vpid_3.Size = new System.Drawing.Size(100, 24);
      this.labelX_vpid_3.TabIndex = 4;
      this.labelX_vpid_3.Text = "******";
      // 
      // comboBoxEx_pixel3
      // 
      this.comboBoxEx_pixel3.DisplayMember = "Text";
      this.comboBoxEx_pixel3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_pixel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_pixel3.FormattingEnabled = true;
      this.comboBoxEx_pixel3.Location = new System.Drawing.Point(251, 89);
      this.comboBoxEx_pixel3.Name = "comboBoxEx_pixel3";
      this.comboBoxEx_pixel3.Size = new System.Drawing.Size(104, 22);
      this.comboBoxEx_pixel3.TabIndex = 4;
      this.comboBoxEx_pixel3.SelectedIndexChanged += new System.EventHandler(this.Dec_SlectPixel_3);
      // 
      // comboBoxEx_track3
      // 
      this.comboBoxEx_track3.DisplayMember = "Text";
      this.comboBoxEx_track3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_track3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_track3.FormattingEnabled = true;
      this.comboBoxEx_track3.Location = new System.Drawing.Point(471, 48);
      this.comboBoxEx_track3.Name = "comboBoxEx_track3";
      this.comboBoxEx_track3.Size = new System.Drawing.Size(102, 22);
      this.comboBoxEx_track3.TabIndex = 4;
      // 
      // comboBoxEx_audSf3
      // 
      this.comboBoxEx_audSf3.DisplayMember = "Text";
      this.comboBoxEx_audSf3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_audSf3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_audSf3.FormattingEnabled = true;
      this.comboBoxEx_audSf3.Location = new System.Drawing.Point(473, 13);
      this.comboBoxEx_audSf3.Name = "comboBoxEx_audSf3";
      this.comboBoxEx_audSf3.Size = new System.Drawing.Size(100, 22);
      this.comboBoxEx_audSf3.TabIndex = 4;
      // 
      // label_pixel3
      // 
      this.label_pixel3.AutoSize = true;
      this.label_pixel3.Location = new System.Drawing.Point(186, 92);
      this.label_pixel3.Name = "label_pixel3";
      this.label_pixel3.Size = new System.Drawing.Size(35, 12);
      this.label_pixel3.TabIndex = 2;
      this.label_pixel3.Text = "pixel";
      // 
      // comboBoxEx_name_3
      // 
      this.comboBoxEx_name_3.DisplayMember = "Text";
      this.comboBoxEx_name_3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_name_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_name_3.FormattingEnabled = true;
      this.comboBoxEx_name_3.Location = new System.Drawing.Point(251, 14);
      this.comboBoxEx_name_3.Name = "comboBoxEx_name_3";
      this.comboBoxEx_name_3.Size = new System.Drawing.Size(104, 22);
      this.comboBoxEx_name_3.TabIndex = 4;
      this.comboBoxEx_name_3.SelectedIndexChanged += new System.EventHandler(this.TS3_Get_ProgramInfo);
      // 
      // label_track3
      // 
      this.label_track3.AutoSize = true;
      this.label_track3.Location = new System.Drawing.Point(401, 55);
      this.label_track3.Name = "label_track3";
      this.label_track3.Size = new System.Drawing.Size(35, 12);
      this.label_track3.TabIndex = 2;
      this.label_track3.Text = "track";
      // 
      // comboBox_video_source_3
      // 
      this.comboBox_video_source_3.DisplayMember = "Text";
      this.comboBox_video_source_3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox_video_source_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_video_source_3.FormattingEnabled = true;
      this.comboBox_video_source_3.Location = new System.Drawing.Point(63, 14);
      this.comboBox_video_source_3.Name = "comboBox_video_source_3";
      this.comboBox_video_source_3.Size = new System.Drawing.Size(104, 22);
      this.comboBox_video_source_3.TabIndex = 4;
      this.comboBox_video_source_3.SelectedIndexChanged += new System.EventHandler(this.Dec3_inputslect);
      // 
      // lable_audSf3
      // 
      this.lable_audSf3.AutoSize = true;
      this.lable_audSf3.Location = new System.Drawing.Point(401, 18);
      this.lable_audSf3.Name = "lable_audSf3";
      this.lable_audSf3.Size = new System.Drawing.Size(35, 12);
      this.lable_audSf3.TabIndex = 2;
      this.lable_audSf3.Text = "audSf";
      // 
      // labelX_apid_3
      // 
      this.labelX_apid_3.Location = new System.Drawing.Point(63, 50);
      this.labelX_apid_3.Name = "labelX_apid_3";
      this.labelX_apid_3.Size = new System.Drawing.Size(102, 24);
      this.labelX_apid_3.TabIndex = 4;
      this.labelX_apid_3.Text = "******";
      // 
      // label_name_3
      // 
      this.label_name_3.AutoSize = true;
      this.label_name_3.Location = new System.Drawing.Point(183, 18);
      this.label_name_3.Name = "label_name_3";
      this.label_name_3.Size = new System.Drawing.Size(53, 12);
      this.label_name_3.TabIndex = 2;
      this.label_name_3.Text = "prg name";
      // 
      // label_volume3
      // 
      this.label_volume3.AutoSize = true;
      this.label_volume3.Location = new System.Drawing.Point(13, 94);
      this.label_volume3.Name = "label_volume3";
      this.label_volume3.Size = new System.Drawing.Size(41, 12);
      this.label_volume3.TabIndex = 2;
      this.label_volume3.Text = "volume";
      // 
      // label_vpid_3
      // 
      this.label_vpid_3.AutoSize = true;
      this.label_vpid_3.Location = new System.Drawing.Point(183, 55);
      this.label_vpid_3.Name = "label_vpid_3";
      this.label_vpid_3.Size = new System.Drawing.Size(29, 12);
      this.label_vpid_3.TabIndex = 2;
      this.label_vpid_3.Text = "Vpid";
      // 
      // label_apid_3
      // 
      this.label_apid_3.AutoSize = true;
      this.label_apid_3.Location = new System.Drawing.Point(11, 55);
      this.label_apid_3.Name = "label_apid_3";
      this.label_apid_3.Size = new System.Drawing.Size(29, 12);
      this.label_apid_3.TabIndex = 2;
      this.label_apid_3.Text = "Apid";
      // 
      // label_video_source_3
      // 
      this.label_video_source_3.AutoSize = true;
      this.label_video_source_3.Location = new System.Drawing.Point(11, 23);
      this.label_video_source_3.Name = "label_video_source_3";
      this.label_video_source_3.Size = new System.Drawing.Size(35, 12);
      this.label_video_source_3.TabIndex = 2;
      this.label_video_source_3.Text = "Input";
      // 
      // groupBox_enc3
      // 
      this.groupBox_enc3.Controls.Add(this.groupBox_video3);
      this.groupBox_enc3.Controls.Add(this.groupBox_audio3);
      this.groupBox_enc3.Location = new System.Drawing.Point(3, 129);
      this.groupBox_enc3.Name = "groupBox_enc3";
      this.groupBox_enc3.Size = new System.Drawing.Size(587, 253);
      this.groupBox_enc3.TabIndex = 0;
      this.groupBox_enc3.TabStop = false;
      this.groupBox_enc3.Text = "enc";
      // 
      // groupBox_video3
      // 
      this.groupBox_video3.Controls.Add(this.checkBox_pcrvpid3);
      this.groupBox_video3.Controls.Add(this.label_h2643);
      this.groupBox_video3.Controls.Add(this.label_mode3);
      this.groupBox_video3.Controls.Add(this.comboBoxEx_h2643);
      this.groupBox_video3.Controls.Add(this.comboBoxEx_mode3);
      this.groupBox_video3.Controls.Add(this.label_gopsize3);
      this.groupBox_video3.Controls.Add(this.numericUpDown_gopsize3);
      this.groupBox_video3.Controls.Add(this.checkBox_encEnabled3);
      this.groupBox_video3.Controls.Add(this.comboBoxEx_CBR3);
      this.groupBox_video3.Controls.Add(this.comboBoxEx_EncLevel3);
      this.groupBox_video3.Controls.Add(this.label_EncLevel3);
      this.groupBox_video3.Controls.Add(this.label_videopixel3);
      this.groupBox_video3.Controls.Add(this.comboBoxEx_gop3);
      this.groupBox_video3.Controls.Add(this.comboBoxEx_videopixel3);
      this.groupBox_video3.Controls.Add(this.label_CBR3);
      this.groupBox_video3.Controls.Add(this.label_gop3);
      this.groupBox_video3.Controls.Add(this.lable_sysbitrate3);
      this.groupBox_video3.Controls.Add(this.label_bitrate3);
      this.groupBox_video3.Controls.Add(this.numericUpDown_sysbitrate3);
      this.groupBox_video3.Controls.Add(this.numericUpDown_bitrate3);
      this.groupBox_video3.Location = new System.Drawing.Point(8, 15);
      this.groupBox_video3.Name = "groupBox_video3";
      this.groupBox_video3.Size = new System.Drawing.Size(575, 171);
      this.groupBox_video3.TabIndex = 57;
      this.groupBox_video3.TabStop = false;
      this.groupBox_video3.Text = "video";
      // 
      // checkBox_pcrvpid3
      // 
      this.checkBox_pcrvpid3.AutoSize = true;
      this.checkBox_pcrvpid3.Location = new System.Drawing.Point(373, 98);
      this.checkBox_pcrvpid3.Name = "checkBox_pcrvpid3";
      this.checkBox_pcrvpid3.Size = new System.Drawing.Size(90, 16);
      this.checkBox_pcrvpid3.TabIndex = 57;
      this.checkBox_pcrvpid3.Text = "PCRPID=VPID";
      this.checkBox_pcrvpid3.UseVisualStyleBackColor = true;
      // 
      // label_h2643
      // 
      this.label_h2643.AutoSize = true;
      this.label_h2643.Location = new System.Drawing.Point(192, 101);
      this.label_h2643.Name = "label_h2643";
      this.label_h2643.Size = new System.Drawing.Size(29, 12);
      this.label_h2643.TabIndex = 60;
      this.label_h2643.Text = "H264";
      // 
      // label_mode3
      // 
      this.label_mode3.AutoSize = true;
      this.label_mode3.Location = new System.Drawing.Point(5, 138);
      this.label_mode3.Name = "label_mode3";
      this.label_mode3.Size = new System.Drawing.Size(29, 12);
      this.label_mode3.TabIndex = 59;
      this.label_mode3.Text = "Mode";
      // 
      // comboBoxEx_h2643
      // 
      this.comboBoxEx_h2643.DisplayMember = "Text";
      this.comboBoxEx_h2643.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_h2643.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_h2643.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_h2643.FormattingEnabled = true;
      this.comboBoxEx_h2643.ItemHeight = 15;
      this.comboBoxEx_h2643.Location = new System.Drawing.Point(256, 98);
      this.comboBoxEx_h2643.Name = "comboBoxEx_h2643";
      this.comboBoxEx_h2643.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_h2643.TabIndex = 62;
      // 
      // comboBoxEx_mode3
      // 
      this.comboBoxEx_mode3.DisplayMember = "Text";
      this.comboBoxEx_mode3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_mode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_mode3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_mode3.FormattingEnabled = true;
      this.comboBoxEx_mode3.ItemHeight = 15;
      this.comboBoxEx_mode3.Location = new System.Drawing.Point(69, 135);
      this.comboBoxEx_mode3.Name = "comboBoxEx_mode3";
      this.comboBoxEx_mode3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_mode3.TabIndex = 63;
      // 
      // label_gopsize3
      // 
      this.label_gopsize3.AutoSize = true;
      this.label_gopsize3.Location = new System.Drawing.Point(188, 140);
      this.label_gopsize3.Name = "label_gopsize3";
      this.label_gopsize3.Size = new System.Drawing.Size(53, 12);
      this.label_gopsize3.TabIndex = 58;
      this.label_gopsize3.Text = "Gop Size";
      // 
      // numericUpDown_gopsize3
      // 
      this.numericUpDown_gopsize3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_gopsize3.Location = new System.Drawing.Point(256, 135);
      this.numericUpDown_gopsize3.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
      this.numericUpDown_gopsize3.Name = "numericUpDown_gopsize3";
      this.numericUpDown_gopsize3.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_gopsize3.TabIndex = 61;
      this.numericUpDown_gopsize3.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
      // 
      // checkBox_encEnabled3
      // 
      this.checkBox_encEnabled3.AutoSize = true;
      this.checkBox_encEnabled3.Location = new System.Drawing.Point(10, 21);
      this.checkBox_encEnabled3.Name = "checkBox_encEnabled3";
      this.checkBox_encEnabled3.Size = new System.Drawing.Size(66, 16);
      this.checkBox_encEnabled3.TabIndex = 8;
      this.checkBox_encEnabled3.Text = "Enabled";
      this.checkBox_encEnabled3.UseVisualStyleBackColor = true;
      // 
      // comboBoxEx_CBR3
      // 
      this.comboBoxEx_CBR3.DisplayMember = "Text";
      this.comboBoxEx_CBR3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_CBR3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_CBR3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_CBR3.FormattingEnabled = true;
      this.comboBoxEx_CBR3.ItemHeight = 15;
      this.comboBoxEx_CBR3.Location = new System.Drawing.Point(72, 60);
      this.comboBoxEx_CBR3.Name = "comboBoxEx_CBR3";
      this.comboBoxEx_CBR3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_CBR3.TabIndex = 56;
      // 
      // comboBoxEx_EncLevel3
      // 
      this.comboBoxEx_EncLevel3.DisplayMember = "Text";
      this.comboBoxEx_EncLevel3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_EncLevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_EncLevel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_EncLevel3.FormattingEnabled = true;
      this.comboBoxEx_EncLevel3.ItemHeight = 15;
      this.comboBoxEx_EncLevel3.Location = new System.Drawing.Point(253, 17);
      this.comboBoxEx_EncLevel3.Name = "comboBoxEx_EncLevel3";
      this.comboBoxEx_EncLevel3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_EncLevel3.TabIndex = 56;
      // 
      // label_EncLevel3
      // 
      this.label_EncLevel3.AutoSize = true;
      this.label_EncLevel3.Location = new System.Drawing.Point(199, 22);
      this.label_EncLevel3.Name = "label_EncLevel3";
      this.label_EncLevel3.Size = new System.Drawing.Size(35, 12);
      this.label_EncLevel3.TabIndex = 19;
      this.label_EncLevel3.Text = "Level";
      // 
      // label_videopixel3
      // 
      this.label_videopixel3.AutoSize = true;
      this.label_videopixel3.Location = new System.Drawing.Point(6, 101);
      this.label_videopixel3.Name = "label_videopixel3";
      this.label_videopixel3.Size = new System.Drawing.Size(35, 12);
      this.label_videopixel3.TabIndex = 19;
      this.label_videopixel3.Text = "Pixel";
      // 
      // comboBoxEx_gop3
      // 
      this.comboBoxEx_gop3.DisplayMember = "Text";
      this.comboBoxEx_gop3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_gop3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_gop3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_gop3.FormattingEnabled = true;
      this.comboBoxEx_gop3.ItemHeight = 15;
      this.comboBoxEx_gop3.Location = new System.Drawing.Point(256, 57);
      this.comboBoxEx_gop3.Name = "comboBoxEx_gop3";
      this.comboBoxEx_gop3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_gop3.TabIndex = 56;
      // 
      // comboBoxEx_videopixel3
      // 
      this.comboBoxEx_videopixel3.DisplayMember = "Text";
      this.comboBoxEx_videopixel3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_videopixel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_videopixel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_videopixel3.FormattingEnabled = true;
      this.comboBoxEx_videopixel3.ItemHeight = 15;
      this.comboBoxEx_videopixel3.Location = new System.Drawing.Point(70, 98);
      this.comboBoxEx_videopixel3.Name = "comboBoxEx_videopixel3";
      this.comboBoxEx_videopixel3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_videopixel3.TabIndex = 56;
      this.comboBoxEx_videopixel3.SelectedIndexChanged += new System.EventHandler(this.Enc_SlectPixel_3);
      // 
      // label_CBR3
      // 
      this.label_CBR3.AutoSize = true;
      this.label_CBR3.Location = new System.Drawing.Point(8, 65);
      this.label_CBR3.Name = "label_CBR3";
      this.label_CBR3.Size = new System.Drawing.Size(47, 12);
      this.label_CBR3.TabIndex = 19;
      this.label_CBR3.Text = "CBR/VBR";
      // 
      // label_gop3
      // 
      this.label_gop3.AutoSize = true;
      this.label_gop3.Location = new System.Drawing.Point(188, 63);
      this.label_gop3.Name = "label_gop3";
      this.label_gop3.Size = new System.Drawing.Size(65, 12);
      this.label_gop3.TabIndex = 19;
      this.label_gop3.Text = "GOP Struct";
      // 
      // lable_sysbitrate3
      // 
      this.lable_sysbitrate3.AutoSize = true;
      this.lable_sysbitrate3.Location = new System.Drawing.Point(368, 22);
      this.lable_sysbitrate3.Name = "lable_sysbitrate3";
      this.lable_sysbitrate3.Size = new System.Drawing.Size(95, 12);
      this.lable_sysbitrate3.TabIndex = 19;
      this.lable_sysbitrate3.Text = "SyBitrate(Kbps)";
      // 
      // label_bitrate3
      // 
      this.label_bitrate3.AutoSize = true;
      this.label_bitrate3.Location = new System.Drawing.Point(370, 60);
      this.label_bitrate3.Name = "label_bitrate3";
      this.label_bitrate3.Size = new System.Drawing.Size(83, 12);
      this.label_bitrate3.TabIndex = 19;
      this.label_bitrate3.Text = "Bitrate(Kbps)";
      // 
      // numericUpDown_sysbitrate3
      // 
      this.numericUpDown_sysbitrate3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_sysbitrate3.Location = new System.Drawing.Point(466, 17);
      this.numericUpDown_sysbitrate3.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
      this.numericUpDown_sysbitrate3.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.numericUpDown_sysbitrate3.Name = "numericUpDown_sysbitrate3";
      this.numericUpDown_sysbitrate3.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_sysbitrate3.TabIndex = 23;
      this.numericUpDown_sysbitrate3.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
      // 
      // numericUpDown_bitrate3
      // 
      this.numericUpDown_bitrate3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.numericUpDown_bitrate3.Location = new System.Drawing.Point(466, 57);
      this.numericUpDown_bitrate3.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            0});
      this.numericUpDown_bitrate3.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.numericUpDown_bitrate3.Name = "numericUpDown_bitrate3";
      this.numericUpDown_bitrate3.Size = new System.Drawing.Size(102, 21);
      this.numericUpDown_bitrate3.TabIndex = 23;
      this.numericUpDown_bitrate3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      // 
      // groupBox_audio3
      // 
      this.groupBox_audio3.Controls.Add(this.comboBoxEx_encmode3);
      this.groupBox_audio3.Controls.Add(this.comboBoxEx_audioRate3);
      this.groupBox_audio3.Controls.Add(this.label_encmode3);
      this.groupBox_audio3.Controls.Add(this.comboBoxEx_sample3);
      this.groupBox_audio3.Controls.Add(this.label_sample3);
      this.groupBox_audio3.Controls.Add(this.label_audioRate3);
      this.groupBox_audio3.Location = new System.Drawing.Point(6, 192);
      this.groupBox_audio3.Name = "groupBox_audio3";
      this.groupBox_audio3.Size = new System.Drawing.Size(575, 55);
      this.groupBox_audio3.TabIndex = 58;
      this.groupBox_audio3.TabStop = false;
      this.groupBox_audio3.Text = "audio";
      // 
      // comboBoxEx_encmode3
      // 
      this.comboBoxEx_encmode3.DisplayMember = "Text";
      this.comboBoxEx_encmode3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_encmode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_encmode3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_encmode3.FormattingEnabled = true;
      this.comboBoxEx_encmode3.ItemHeight = 15;
      this.comboBoxEx_encmode3.Location = new System.Drawing.Point(248, 20);
      this.comboBoxEx_encmode3.Name = "comboBoxEx_encmode3";
      this.comboBoxEx_encmode3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_encmode3.TabIndex = 56;
      // 
      // comboBoxEx_audioRate3
      // 
      this.comboBoxEx_audioRate3.DisplayMember = "Text";
      this.comboBoxEx_audioRate3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_audioRate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_audioRate3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_audioRate3.FormattingEnabled = true;
      this.comboBoxEx_audioRate3.ItemHeight = 15;
      this.comboBoxEx_audioRate3.Location = new System.Drawing.Point(468, 16);
      this.comboBoxEx_audioRate3.Name = "comboBoxEx_audioRate3";
      this.comboBoxEx_audioRate3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_audioRate3.TabIndex = 56;
      // 
      // label_encmode3
      // 
      this.label_encmode3.AutoSize = true;
      this.label_encmode3.Location = new System.Drawing.Point(183, 24);
      this.label_encmode3.Name = "label_encmode3";
      this.label_encmode3.Size = new System.Drawing.Size(47, 12);
      this.label_encmode3.TabIndex = 19;
      this.label_encmode3.Text = "EncMode";
      // 
      // comboBoxEx_sample3
      // 
      this.comboBoxEx_sample3.DisplayMember = "Text";
      this.comboBoxEx_sample3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBoxEx_sample3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxEx_sample3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.comboBoxEx_sample3.FormattingEnabled = true;
      this.comboBoxEx_sample3.ItemHeight = 15;
      this.comboBoxEx_sample3.Location = new System.Drawing.Point(58, 20);
      this.comboBoxEx_sample3.Name = "comboBoxEx_sample3";
      this.comboBoxEx_sample3.Size = new System.Drawing.Size(102, 21);
      this.comboBoxEx_sample3.TabIndex = 56;
      // 
      // label_sample3
      // 
      this.label_sample3.AutoSize = true;
      this.label_sample3.Location = new System.Drawing.Point(3, 24);
      this.label_sample3.Name = "label_sample3";
      this.label_sample3.Size = new System.Drawing.Size(41, 12);
      this.label_sample3.TabIndex = 19;
      this.label_sample3.Text = "Sample";
      // 
      // label_audioRate3
      // 
      this.label_audioRate3.AutoSize = true;
      this.label_audioRate3.Location = new System.Drawing.Point(396, 24);
      this.label_audioRate3.Name = "label_audioRate3";
      this.label_audioRate3.Size = new System.Drawing.Size(47, 12);
      this.label_audioRate3.TabIndex = 19;
      this.label_audioRate3.Text = "BitRate";
      // 
      // HDDecEncH46_UserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.tabControl1);
      this.Name = "HDDecEncH46_UserControl";
      this.Size = new System.Drawing.Size(726, 450);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate1)).EndInit();
      this.groupBox_enc1.ResumeLayout(false);
      this.groupBox_video1.ResumeLayout(false);
      this.groupBox_video1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize1)).EndInit();
      this.groupBox_audio1.ResumeLayout(false);
      this.groupBox_audio1.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.groupBox_dec1.ResumeLayout(false);
      this.groupBox_dec1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume1)).EndInit();
      this.tabPage2.ResumeLayout(false);
      this.groupBox_dec2.ResumeLayout(false);
      this.groupBox_dec2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume2)).EndInit();
      this.groupBox_enc2.ResumeLayout(false);
      this.groupBox_video2.ResumeLayout(false);
      this.groupBox_video2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate2)).EndInit();
      this.groupBox_audio2.ResumeLayout(false);
      this.groupBox_audio2.PerformLayout();
      this.tabPage3.ResumeLayout(false);
      this.groupBox_dec3.ResumeLayout(false);
      this.groupBox_dec3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_volume3)).EndInit();
      this.groupBox_enc3.ResumeLayout(false);
      this.groupBox_video3.ResumeLayout(false);
      this.groupBox_video3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gopsize3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysbitrate3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bitrate3)).EndInit();
      this.groupBox_audio3.ResumeLayout(false);
      this.groupBox_audio3.PerformLayout();
      this.ResumeLayout(false);

    }
	}
}
