using System;
using System.Drawing;
using System.Windows.Forms;

namespace xAvsPlusDec
{
    partial class xAvsPlusDecControl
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
            this.groupPglist = new System.Windows.Forms.GroupBox();
            this.pgList = new System.Windows.Forms.TreeView();
            this.groupDecoder1 = new System.Windows.Forms.GroupBox();
            this.groupDecoder1Param = new System.Windows.Forms.GroupBox();
            this.decoder1VideoStandard = new System.Windows.Forms.ComboBox();
            this.decoder1VideoStandardTxt = new System.Windows.Forms.Label();
            this.decoder1TrackTxt = new System.Windows.Forms.Label();
            this.decoder1Track = new System.Windows.Forms.ComboBox();
            this.decoder1Vol = new System.Windows.Forms.NumericUpDown();
            this.decoder1VolTxt = new System.Windows.Forms.Label();
            this.groupDecoder1Play = new System.Windows.Forms.GroupBox();
            this.decoder1Apid = new System.Windows.Forms.ComboBox();
            this.decoder1ApidTxt = new System.Windows.Forms.Label();
            this.decoder1Vpid = new System.Windows.Forms.Label();
            this.decoder1VpidTxt = new System.Windows.Forms.Label();
            this.decoder1Prog = new System.Windows.Forms.ComboBox();
            this.decoder1ProgTxt = new System.Windows.Forms.Label();
            this.decoder1TsSrcTxt = new System.Windows.Forms.Label();
            this.decoder1TsSrc = new System.Windows.Forms.ComboBox();
            this.decoder1Spliter = new System.Windows.Forms.Label();
            this.decoder1CurrentProg = new System.Windows.Forms.Label();
            this.decoder1CurrentProgTxt = new System.Windows.Forms.Label();
            this.groupDecoder2 = new System.Windows.Forms.GroupBox();
            this.groupDecoder2Param = new System.Windows.Forms.GroupBox();
            this.decoder2VideoStandard = new System.Windows.Forms.ComboBox();
            this.decoder2VideoStandardTxt = new System.Windows.Forms.Label();
            this.decoder2TrackTxt = new System.Windows.Forms.Label();
            this.decoder2Track = new System.Windows.Forms.ComboBox();
            this.decoder2Vol = new System.Windows.Forms.NumericUpDown();
            this.decoder2VolTxt = new System.Windows.Forms.Label();
            this.groupDecoder2Play = new System.Windows.Forms.GroupBox();
            this.decoder2Apid = new System.Windows.Forms.ComboBox();
            this.decoder2ApidTxt = new System.Windows.Forms.Label();
            this.decoder2Vpid = new System.Windows.Forms.Label();
            this.decoder2VpidTxt = new System.Windows.Forms.Label();
            this.decoder2Prog = new System.Windows.Forms.ComboBox();
            this.decoder2ProgTxt = new System.Windows.Forms.Label();
            this.decoder2TsSrcTxt = new System.Windows.Forms.Label();
            this.decoder2TsSrc = new System.Windows.Forms.ComboBox();
            this.decoder2Spliter = new System.Windows.Forms.Label();
            this.decoder2CurrentProg = new System.Windows.Forms.Label();
            this.decoder2CurrentProgTxt = new System.Windows.Forms.Label();
            this.groupSysinfo = new System.Windows.Forms.GroupBox();
            this.note = new System.Windows.Forms.Label();
            this.upgradeDecoder2 = new System.Windows.Forms.RadioButton();
            this.upgradeDecoder1 = new System.Windows.Forms.RadioButton();
            this.checkUpgrade = new System.Windows.Forms.CheckBox();
            this.sysinfoSpliter = new System.Windows.Forms.Label();
            this.decoder2Ver = new System.Windows.Forms.Label();
            this.decoder2VerTxt = new System.Windows.Forms.Label();
            this.decoder1Ver = new System.Windows.Forms.Label();
            this.decoder1VerTxt = new System.Windows.Forms.Label();
            this.fpgaVer = new System.Windows.Forms.Label();
            this.fpgaVerTxt = new System.Windows.Forms.Label();
            this.slotVer = new System.Windows.Forms.Label();
            this.slotVerTxt = new System.Windows.Forms.Label();
            this.groupPglist.SuspendLayout();
            this.groupDecoder1.SuspendLayout();
            this.groupDecoder1Param.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decoder1Vol)).BeginInit();
            this.groupDecoder1Play.SuspendLayout();
            this.groupDecoder2.SuspendLayout();
            this.groupDecoder2Param.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decoder2Vol)).BeginInit();
            this.groupDecoder2Play.SuspendLayout();
            this.groupSysinfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPglist
            // 
            this.groupPglist.Controls.Add(this.pgList);
            this.groupPglist.Location = new System.Drawing.Point(10, 10);
            this.groupPglist.Name = "groupPglist";
            this.groupPglist.Size = new System.Drawing.Size(250, 295);
            this.groupPglist.TabIndex = 0;
            this.groupPglist.TabStop = false;
            this.groupPglist.Text = "节目列表";
            // 
            // pgList
            // 
            this.pgList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgList.BackColor = System.Drawing.SystemColors.Control;
            this.pgList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pgList.ItemHeight = 16;
            this.pgList.Location = new System.Drawing.Point(5, 20);
            this.pgList.Name = "pgList";
            this.pgList.Size = new System.Drawing.Size(240, 265);
            this.pgList.TabIndex = 0;
            // 
            // groupDecoder1
            // 
            this.groupDecoder1.Controls.Add(this.groupDecoder1Param);
            this.groupDecoder1.Controls.Add(this.groupDecoder1Play);
            this.groupDecoder1.Controls.Add(this.decoder1Spliter);
            this.groupDecoder1.Controls.Add(this.decoder1CurrentProg);
            this.groupDecoder1.Controls.Add(this.decoder1CurrentProgTxt);
            this.groupDecoder1.Location = new System.Drawing.Point(280, 10);
            this.groupDecoder1.Name = "groupDecoder1";
            this.groupDecoder1.Size = new System.Drawing.Size(350, 225);
            this.groupDecoder1.TabIndex = 1;
            this.groupDecoder1.TabStop = false;
            this.groupDecoder1.Text = "解码器-1";
            // 
            // groupDecoder1Param
            // 
            this.groupDecoder1Param.Controls.Add(this.decoder1VideoStandard);
            this.groupDecoder1Param.Controls.Add(this.decoder1VideoStandardTxt);
            this.groupDecoder1Param.Controls.Add(this.decoder1TrackTxt);
            this.groupDecoder1Param.Controls.Add(this.decoder1Track);
            this.groupDecoder1Param.Controls.Add(this.decoder1Vol);
            this.groupDecoder1Param.Controls.Add(this.decoder1VolTxt);
            this.groupDecoder1Param.Location = new System.Drawing.Point(20, 140);
            this.groupDecoder1Param.Name = "groupDecoder1Param";
            this.groupDecoder1Param.Size = new System.Drawing.Size(310, 70);
            this.groupDecoder1Param.TabIndex = 4;
            this.groupDecoder1Param.TabStop = false;
            this.groupDecoder1Param.Text = "解码器参数";
            // 
            // decoder1VideoStandard
            // 
            this.decoder1VideoStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder1VideoStandard.FormattingEnabled = true;
            this.decoder1VideoStandard.Items.AddRange(new object[] {
            "自动",
            "480I 60Hz(NTSC)",
            "480P 60Hz",
            "576I 50Hz(PAL)",
            "576P 50Hz",
            "720P 50Hz",
            "720P 60Hz",
            "1080I 50Hz",
            "1080I 60Hz",
            "1080P 50Hz",
            "1080P 60Hz"});
            this.decoder1VideoStandard.Location = new System.Drawing.Point(110, 40);
            this.decoder1VideoStandard.Name = "decoder1VideoStandard";
            this.decoder1VideoStandard.Size = new System.Drawing.Size(120, 20);
            this.decoder1VideoStandard.TabIndex = 5;
            // 
            // decoder1VideoStandardTxt
            // 
            this.decoder1VideoStandardTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder1VideoStandardTxt.Location = new System.Drawing.Point(10, 40);
            this.decoder1VideoStandardTxt.Name = "decoder1VideoStandardTxt";
            this.decoder1VideoStandardTxt.Size = new System.Drawing.Size(90, 20);
            this.decoder1VideoStandardTxt.TabIndex = 4;
            this.decoder1VideoStandardTxt.Text = "视 频 制 式";
            this.decoder1VideoStandardTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1TrackTxt
            // 
            this.decoder1TrackTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder1TrackTxt.Location = new System.Drawing.Point(150, 15);
            this.decoder1TrackTxt.Name = "decoder1TrackTxt";
            this.decoder1TrackTxt.Size = new System.Drawing.Size(40, 20);
            this.decoder1TrackTxt.TabIndex = 2;
            this.decoder1TrackTxt.Text = "声 道";
            this.decoder1TrackTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1Track
            // 
            this.decoder1Track.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder1Track.FormattingEnabled = true;
            this.decoder1Track.Items.AddRange(new object[] {
            "立体声",
            "左声道",
            "右声道",
            "单声道"});
            this.decoder1Track.Location = new System.Drawing.Point(200, 15);
            this.decoder1Track.Name = "decoder1Track";
            this.decoder1Track.Size = new System.Drawing.Size(60, 20);
            this.decoder1Track.TabIndex = 3;
            // 
            // decoder1Vol
            // 
            this.decoder1Vol.Location = new System.Drawing.Point(70, 15);
            this.decoder1Vol.Name = "decoder1Vol";
            this.decoder1Vol.Size = new System.Drawing.Size(50, 21);
            this.decoder1Vol.TabIndex = 1;
            this.decoder1Vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // decoder1VolTxt
            // 
            this.decoder1VolTxt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.decoder1VolTxt.Location = new System.Drawing.Point(10, 15);
            this.decoder1VolTxt.Name = "decoder1VolTxt";
            this.decoder1VolTxt.Size = new System.Drawing.Size(50, 20);
            this.decoder1VolTxt.TabIndex = 0;
            this.decoder1VolTxt.Text = "音 量";
            this.decoder1VolTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupDecoder1Play
            // 
            this.groupDecoder1Play.Controls.Add(this.decoder1Apid);
            this.groupDecoder1Play.Controls.Add(this.decoder1ApidTxt);
            this.groupDecoder1Play.Controls.Add(this.decoder1Vpid);
            this.groupDecoder1Play.Controls.Add(this.decoder1VpidTxt);
            this.groupDecoder1Play.Controls.Add(this.decoder1Prog);
            this.groupDecoder1Play.Controls.Add(this.decoder1ProgTxt);
            this.groupDecoder1Play.Controls.Add(this.decoder1TsSrcTxt);
            this.groupDecoder1Play.Controls.Add(this.decoder1TsSrc);
            this.groupDecoder1Play.Location = new System.Drawing.Point(20, 50);
            this.groupDecoder1Play.Name = "groupDecoder1Play";
            this.groupDecoder1Play.Size = new System.Drawing.Size(310, 80);
            this.groupDecoder1Play.TabIndex = 3;
            this.groupDecoder1Play.TabStop = false;
            this.groupDecoder1Play.Text = "播放节目";
            // 
            // decoder1Apid
            // 
            this.decoder1Apid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder1Apid.FormattingEnabled = true;
            this.decoder1Apid.Location = new System.Drawing.Point(240, 45);
            this.decoder1Apid.Name = "decoder1Apid";
            this.decoder1Apid.Size = new System.Drawing.Size(60, 20);
            this.decoder1Apid.TabIndex = 7;
            // 
            // decoder1ApidTxt
            // 
            this.decoder1ApidTxt.Location = new System.Drawing.Point(160, 45);
            this.decoder1ApidTxt.Name = "decoder1ApidTxt";
            this.decoder1ApidTxt.Size = new System.Drawing.Size(65, 20);
            this.decoder1ApidTxt.TabIndex = 6;
            this.decoder1ApidTxt.Text = "音频PID:";
            this.decoder1ApidTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1Vpid
            // 
            this.decoder1Vpid.Location = new System.Drawing.Point(80, 45);
            this.decoder1Vpid.Name = "decoder1Vpid";
            this.decoder1Vpid.Size = new System.Drawing.Size(30, 20);
            this.decoder1Vpid.TabIndex = 5;
            this.decoder1Vpid.Text = "***";
            this.decoder1Vpid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1VpidTxt
            // 
            this.decoder1VpidTxt.Location = new System.Drawing.Point(10, 45);
            this.decoder1VpidTxt.Name = "decoder1VpidTxt";
            this.decoder1VpidTxt.Size = new System.Drawing.Size(65, 20);
            this.decoder1VpidTxt.TabIndex = 4;
            this.decoder1VpidTxt.Text = "视频PID:";
            this.decoder1VpidTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1Prog
            // 
            this.decoder1Prog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder1Prog.FormattingEnabled = true;
            this.decoder1Prog.Location = new System.Drawing.Point(180, 15);
            this.decoder1Prog.Name = "decoder1Prog";
            this.decoder1Prog.Size = new System.Drawing.Size(120, 20);
            this.decoder1Prog.TabIndex = 3;
            this.decoder1Prog.SelectedIndexChanged += new System.EventHandler(this.decoder1Prog_SelectedIndexChanged);
            // 
            // decoder1ProgTxt
            // 
            this.decoder1ProgTxt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.decoder1ProgTxt.Location = new System.Drawing.Point(125, 15);
            this.decoder1ProgTxt.Name = "decoder1ProgTxt";
            this.decoder1ProgTxt.Size = new System.Drawing.Size(55, 20);
            this.decoder1ProgTxt.TabIndex = 2;
            this.decoder1ProgTxt.Text = "节 目";
            this.decoder1ProgTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // decoder1TsSrcTxt
            // 
            this.decoder1TsSrcTxt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.decoder1TsSrcTxt.Location = new System.Drawing.Point(10, 15);
            this.decoder1TsSrcTxt.Name = "decoder1TsSrcTxt";
            this.decoder1TsSrcTxt.Size = new System.Drawing.Size(50, 20);
            this.decoder1TsSrcTxt.TabIndex = 0;
            this.decoder1TsSrcTxt.Text = "TS源";
            this.decoder1TsSrcTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1TsSrc
            // 
            this.decoder1TsSrc.BackColor = System.Drawing.SystemColors.Window;
            this.decoder1TsSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder1TsSrc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.decoder1TsSrc.FormattingEnabled = true;
            this.decoder1TsSrc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.decoder1TsSrc.ItemHeight = 12;
            this.decoder1TsSrc.Location = new System.Drawing.Point(63, 15);
            this.decoder1TsSrc.Name = "decoder1TsSrc";
            this.decoder1TsSrc.Size = new System.Drawing.Size(60, 20);
            this.decoder1TsSrc.TabIndex = 1;
            this.decoder1TsSrc.SelectedIndexChanged += new System.EventHandler(this.decoder1TsSrc_SelectedIndexChanged);
            // 
            // decoder1Spliter
            // 
            this.decoder1Spliter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decoder1Spliter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.decoder1Spliter.Location = new System.Drawing.Point(20, 45);
            this.decoder1Spliter.Name = "decoder1Spliter";
            this.decoder1Spliter.Size = new System.Drawing.Size(310, 2);
            this.decoder1Spliter.TabIndex = 2;
            this.decoder1Spliter.Text = "label1";
            // 
            // decoder1CurrentProg
            // 
            this.decoder1CurrentProg.BackColor = System.Drawing.SystemColors.Control;
            this.decoder1CurrentProg.Location = new System.Drawing.Point(100, 20);
            this.decoder1CurrentProg.Name = "decoder1CurrentProg";
            this.decoder1CurrentProg.Size = new System.Drawing.Size(200, 20);
            this.decoder1CurrentProg.TabIndex = 1;
            this.decoder1CurrentProg.Text = "***";
            this.decoder1CurrentProg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1CurrentProgTxt
            // 
            this.decoder1CurrentProgTxt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.decoder1CurrentProgTxt.Location = new System.Drawing.Point(20, 20);
            this.decoder1CurrentProgTxt.Name = "decoder1CurrentProgTxt";
            this.decoder1CurrentProgTxt.Size = new System.Drawing.Size(70, 20);
            this.decoder1CurrentProgTxt.TabIndex = 0;
            this.decoder1CurrentProgTxt.Text = "当前播放:";
            this.decoder1CurrentProgTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupDecoder2
            // 
            this.groupDecoder2.Controls.Add(this.groupDecoder2Param);
            this.groupDecoder2.Controls.Add(this.groupDecoder2Play);
            this.groupDecoder2.Controls.Add(this.decoder2Spliter);
            this.groupDecoder2.Controls.Add(this.decoder2CurrentProg);
            this.groupDecoder2.Controls.Add(this.decoder2CurrentProgTxt);
            this.groupDecoder2.Location = new System.Drawing.Point(280, 245);
            this.groupDecoder2.Name = "groupDecoder2";
            this.groupDecoder2.Size = new System.Drawing.Size(350, 225);
            this.groupDecoder2.TabIndex = 2;
            this.groupDecoder2.TabStop = false;
            this.groupDecoder2.Text = "解码器-2";
            // 
            // groupDecoder2Param
            // 
            this.groupDecoder2Param.Controls.Add(this.decoder2VideoStandard);
            this.groupDecoder2Param.Controls.Add(this.decoder2VideoStandardTxt);
            this.groupDecoder2Param.Controls.Add(this.decoder2TrackTxt);
            this.groupDecoder2Param.Controls.Add(this.decoder2Track);
            this.groupDecoder2Param.Controls.Add(this.decoder2Vol);
            this.groupDecoder2Param.Controls.Add(this.decoder2VolTxt);
            this.groupDecoder2Param.Location = new System.Drawing.Point(20, 140);
            this.groupDecoder2Param.Name = "groupDecoder2Param";
            this.groupDecoder2Param.Size = new System.Drawing.Size(310, 70);
            this.groupDecoder2Param.TabIndex = 4;
            this.groupDecoder2Param.TabStop = false;
            this.groupDecoder2Param.Text = "解码器参数";
            // 
            // decoder2VideoStandard
            // 
            this.decoder2VideoStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder2VideoStandard.FormattingEnabled = true;
            this.decoder2VideoStandard.Items.AddRange(new object[] {
            "自动",
            "480I 60Hz(NTSC)",
            "480P 60Hz",
            "576I 50Hz(PAL)",
            "576P 50Hz",
            "720P 50Hz",
            "720P 60Hz",
            "1080I 50Hz",
            "1080I 60Hz",
            "1080P 50Hz",
            "1080P 60Hz"});
            this.decoder2VideoStandard.Location = new System.Drawing.Point(110, 40);
            this.decoder2VideoStandard.Name = "decoder2VideoStandard";
            this.decoder2VideoStandard.Size = new System.Drawing.Size(120, 20);
            this.decoder2VideoStandard.TabIndex = 5;
            // 
            // decoder2VideoStandardTxt
            // 
            this.decoder2VideoStandardTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder2VideoStandardTxt.Location = new System.Drawing.Point(10, 40);
            this.decoder2VideoStandardTxt.Name = "decoder2VideoStandardTxt";
            this.decoder2VideoStandardTxt.Size = new System.Drawing.Size(90, 20);
            this.decoder2VideoStandardTxt.TabIndex = 4;
            this.decoder2VideoStandardTxt.Text = "视 频 制 式";
            this.decoder2VideoStandardTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2TrackTxt
            // 
            this.decoder2TrackTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder2TrackTxt.Location = new System.Drawing.Point(150, 15);
            this.decoder2TrackTxt.Name = "decoder2TrackTxt";
            this.decoder2TrackTxt.Size = new System.Drawing.Size(40, 20);
            this.decoder2TrackTxt.TabIndex = 2;
            this.decoder2TrackTxt.Text = "声 道";
            this.decoder2TrackTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2Track
            // 
            this.decoder2Track.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder2Track.FormattingEnabled = true;
            this.decoder2Track.Items.AddRange(new object[] {
            "立体声",
            "左声道",
            "右声道",
            "单声道"});
            this.decoder2Track.Location = new System.Drawing.Point(200, 15);
            this.decoder2Track.Name = "decoder2Track";
            this.decoder2Track.Size = new System.Drawing.Size(60, 20);
            this.decoder2Track.TabIndex = 3;
            // 
            // decoder2Vol
            // 
            this.decoder2Vol.Location = new System.Drawing.Point(70, 15);
            this.decoder2Vol.Name = "decoder2Vol";
            this.decoder2Vol.Size = new System.Drawing.Size(50, 21);
            this.decoder2Vol.TabIndex = 1;
            this.decoder2Vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // decoder2VolTxt
            // 
            this.decoder2VolTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder2VolTxt.Location = new System.Drawing.Point(10, 15);
            this.decoder2VolTxt.Name = "decoder2VolTxt";
            this.decoder2VolTxt.Size = new System.Drawing.Size(50, 20);
            this.decoder2VolTxt.TabIndex = 0;
            this.decoder2VolTxt.Text = "音 量";
            this.decoder2VolTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupDecoder2Play
            // 
            this.groupDecoder2Play.Controls.Add(this.decoder2Apid);
            this.groupDecoder2Play.Controls.Add(this.decoder2ApidTxt);
            this.groupDecoder2Play.Controls.Add(this.decoder2Vpid);
            this.groupDecoder2Play.Controls.Add(this.decoder2VpidTxt);
            this.groupDecoder2Play.Controls.Add(this.decoder2Prog);
            this.groupDecoder2Play.Controls.Add(this.decoder2ProgTxt);
            this.groupDecoder2Play.Controls.Add(this.decoder2TsSrcTxt);
            this.groupDecoder2Play.Controls.Add(this.decoder2TsSrc);
            this.groupDecoder2Play.Location = new System.Drawing.Point(20, 50);
            this.groupDecoder2Play.Name = "groupDecoder2Play";
            this.groupDecoder2Play.Size = new System.Drawing.Size(310, 80);
            this.groupDecoder2Play.TabIndex = 3;
            this.groupDecoder2Play.TabStop = false;
            this.groupDecoder2Play.Text = "播放节目";
            // 
            // decoder2Apid
            // 
            this.decoder2Apid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder2Apid.FormattingEnabled = true;
            this.decoder2Apid.Location = new System.Drawing.Point(240, 45);
            this.decoder2Apid.Name = "decoder2Apid";
            this.decoder2Apid.Size = new System.Drawing.Size(60, 20);
            this.decoder2Apid.TabIndex = 7;
            // 
            // decoder2ApidTxt
            // 
            this.decoder2ApidTxt.Location = new System.Drawing.Point(160, 45);
            this.decoder2ApidTxt.Name = "decoder2ApidTxt";
            this.decoder2ApidTxt.Size = new System.Drawing.Size(65, 20);
            this.decoder2ApidTxt.TabIndex = 6;
            this.decoder2ApidTxt.Text = "音频PID:";
            this.decoder2ApidTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2Vpid
            // 
            this.decoder2Vpid.Location = new System.Drawing.Point(80, 45);
            this.decoder2Vpid.Name = "decoder2Vpid";
            this.decoder2Vpid.Size = new System.Drawing.Size(30, 20);
            this.decoder2Vpid.TabIndex = 5;
            this.decoder2Vpid.Text = "***";
            this.decoder2Vpid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2VpidTxt
            // 
            this.decoder2VpidTxt.Location = new System.Drawing.Point(10, 45);
            this.decoder2VpidTxt.Name = "decoder2VpidTxt";
            this.decoder2VpidTxt.Size = new System.Drawing.Size(65, 20);
            this.decoder2VpidTxt.TabIndex = 4;
            this.decoder2VpidTxt.Text = "视频PID:";
            this.decoder2VpidTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2Prog
            // 
            this.decoder2Prog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder2Prog.FormattingEnabled = true;
            this.decoder2Prog.Location = new System.Drawing.Point(180, 15);
            this.decoder2Prog.Name = "decoder2Prog";
            this.decoder2Prog.Size = new System.Drawing.Size(120, 20);
            this.decoder2Prog.TabIndex = 3;
            this.decoder2Prog.SelectedIndexChanged += new System.EventHandler(this.decoder2Prog_SelectedIndexChanged);
            // 
            // decoder2ProgTxt
            // 
            this.decoder2ProgTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder2ProgTxt.Location = new System.Drawing.Point(125, 15);
            this.decoder2ProgTxt.Name = "decoder2ProgTxt";
            this.decoder2ProgTxt.Size = new System.Drawing.Size(55, 20);
            this.decoder2ProgTxt.TabIndex = 2;
            this.decoder2ProgTxt.Text = "节 目";
            this.decoder2ProgTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // decoder2TsSrcTxt
            // 
            this.decoder2TsSrcTxt.Font = new System.Drawing.Font("宋体", 9F);
            this.decoder2TsSrcTxt.Location = new System.Drawing.Point(10, 15);
            this.decoder2TsSrcTxt.Name = "decoder2TsSrcTxt";
            this.decoder2TsSrcTxt.Size = new System.Drawing.Size(50, 20);
            this.decoder2TsSrcTxt.TabIndex = 0;
            this.decoder2TsSrcTxt.Text = "TS源";
            this.decoder2TsSrcTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2TsSrc
            // 
            this.decoder2TsSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.decoder2TsSrc.FormattingEnabled = true;
            this.decoder2TsSrc.Location = new System.Drawing.Point(63, 15);
            this.decoder2TsSrc.Name = "decoder2TsSrc";
            this.decoder2TsSrc.Size = new System.Drawing.Size(60, 20);
            this.decoder2TsSrc.TabIndex = 1;
            this.decoder2TsSrc.SelectedIndexChanged += new System.EventHandler(this.decoder2TsSrc_SelectedIndexChanged);
            // 
            // decoder2Spliter
            // 
            this.decoder2Spliter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decoder2Spliter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.decoder2Spliter.Location = new System.Drawing.Point(20, 45);
            this.decoder2Spliter.Name = "decoder2Spliter";
            this.decoder2Spliter.Size = new System.Drawing.Size(310, 2);
            this.decoder2Spliter.TabIndex = 2;
            this.decoder2Spliter.Text = "label1";
            // 
            // decoder2CurrentProg
            // 
            this.decoder2CurrentProg.BackColor = System.Drawing.SystemColors.Control;
            this.decoder2CurrentProg.Location = new System.Drawing.Point(100, 20);
            this.decoder2CurrentProg.Name = "decoder2CurrentProg";
            this.decoder2CurrentProg.Size = new System.Drawing.Size(200, 20);
            this.decoder2CurrentProg.TabIndex = 1;
            this.decoder2CurrentProg.Text = "***";
            this.decoder2CurrentProg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2CurrentProgTxt
            // 
            this.decoder2CurrentProgTxt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.decoder2CurrentProgTxt.Location = new System.Drawing.Point(20, 20);
            this.decoder2CurrentProgTxt.Name = "decoder2CurrentProgTxt";
            this.decoder2CurrentProgTxt.Size = new System.Drawing.Size(70, 20);
            this.decoder2CurrentProgTxt.TabIndex = 0;
            this.decoder2CurrentProgTxt.Text = "当前播放:";
            this.decoder2CurrentProgTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSysinfo
            // 
            this.groupSysinfo.Controls.Add(this.note);
            this.groupSysinfo.Controls.Add(this.upgradeDecoder2);
            this.groupSysinfo.Controls.Add(this.upgradeDecoder1);
            this.groupSysinfo.Controls.Add(this.checkUpgrade);
            this.groupSysinfo.Controls.Add(this.sysinfoSpliter);
            this.groupSysinfo.Controls.Add(this.decoder2Ver);
            this.groupSysinfo.Controls.Add(this.decoder2VerTxt);
            this.groupSysinfo.Controls.Add(this.decoder1Ver);
            this.groupSysinfo.Controls.Add(this.decoder1VerTxt);
            this.groupSysinfo.Controls.Add(this.fpgaVer);
            this.groupSysinfo.Controls.Add(this.fpgaVerTxt);
            this.groupSysinfo.Controls.Add(this.slotVer);
            this.groupSysinfo.Controls.Add(this.slotVerTxt);
            this.groupSysinfo.Location = new System.Drawing.Point(10, 310);
            this.groupSysinfo.Name = "groupSysinfo";
            this.groupSysinfo.Size = new System.Drawing.Size(250, 160);
            this.groupSysinfo.TabIndex = 3;
            this.groupSysinfo.TabStop = false;
            this.groupSysinfo.Text = "系统信息&&升级";
            // 
            // note
            // 
            this.note.Location = new System.Drawing.Point(5, 125);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(240, 26);
            this.note.TabIndex = 12;
            this.note.Text = "提醒：非技术人员勿进行升级！";
            // 
            // upgradeDecoder2
            // 
            this.upgradeDecoder2.AutoSize = true;
            this.upgradeDecoder2.Location = new System.Drawing.Point(160, 105);
            this.upgradeDecoder2.Name = "upgradeDecoder2";
            this.upgradeDecoder2.Size = new System.Drawing.Size(71, 16);
            this.upgradeDecoder2.TabIndex = 11;
            this.upgradeDecoder2.TabStop = true;
            this.upgradeDecoder2.Text = "解码器-2";
            this.upgradeDecoder2.UseVisualStyleBackColor = true;
            // 
            // upgradeDecoder1
            // 
            this.upgradeDecoder1.AutoSize = true;
            this.upgradeDecoder1.Location = new System.Drawing.Point(80, 105);
            this.upgradeDecoder1.Name = "upgradeDecoder1";
            this.upgradeDecoder1.Size = new System.Drawing.Size(71, 16);
            this.upgradeDecoder1.TabIndex = 10;
            this.upgradeDecoder1.TabStop = true;
            this.upgradeDecoder1.Text = "解码器-1";
            this.upgradeDecoder1.UseVisualStyleBackColor = true;
            // 
            // checkUpgrade
            // 
            this.checkUpgrade.AutoSize = true;
            this.checkUpgrade.Location = new System.Drawing.Point(5, 105);
            this.checkUpgrade.Name = "checkUpgrade";
            this.checkUpgrade.Size = new System.Drawing.Size(48, 16);
            this.checkUpgrade.TabIndex = 9;
            this.checkUpgrade.Text = "升级";
            this.checkUpgrade.UseVisualStyleBackColor = true;
            this.checkUpgrade.CheckedChanged += new System.EventHandler(this.checkUpgrade_CheckedChanged);
            // 
            // sysinfoSpliter
            // 
            this.sysinfoSpliter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysinfoSpliter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sysinfoSpliter.Location = new System.Drawing.Point(5, 100);
            this.sysinfoSpliter.Name = "sysinfoSpliter";
            this.sysinfoSpliter.Size = new System.Drawing.Size(240, 2);
            this.sysinfoSpliter.TabIndex = 8;
            this.sysinfoSpliter.Text = "label1";
            // 
            // decoder2Ver
            // 
            this.decoder2Ver.Location = new System.Drawing.Point(110, 80);
            this.decoder2Ver.Name = "decoder2Ver";
            this.decoder2Ver.Size = new System.Drawing.Size(130, 16);
            this.decoder2Ver.TabIndex = 7;
            this.decoder2Ver.Text = "***";
            this.decoder2Ver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder2VerTxt
            // 
            this.decoder2VerTxt.Location = new System.Drawing.Point(5, 80);
            this.decoder2VerTxt.Name = "decoder2VerTxt";
            this.decoder2VerTxt.Size = new System.Drawing.Size(90, 16);
            this.decoder2VerTxt.TabIndex = 6;
            this.decoder2VerTxt.Text = "解码器-2版本:";
            this.decoder2VerTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1Ver
            // 
            this.decoder1Ver.Location = new System.Drawing.Point(110, 60);
            this.decoder1Ver.Name = "decoder1Ver";
            this.decoder1Ver.Size = new System.Drawing.Size(130, 16);
            this.decoder1Ver.TabIndex = 5;
            this.decoder1Ver.Text = "***";
            this.decoder1Ver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // decoder1VerTxt
            // 
            this.decoder1VerTxt.Location = new System.Drawing.Point(5, 60);
            this.decoder1VerTxt.Name = "decoder1VerTxt";
            this.decoder1VerTxt.Size = new System.Drawing.Size(90, 16);
            this.decoder1VerTxt.TabIndex = 4;
            this.decoder1VerTxt.Text = "解码器-1版本:";
            this.decoder1VerTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpgaVer
            // 
            this.fpgaVer.Location = new System.Drawing.Point(100, 40);
            this.fpgaVer.Name = "fpgaVer";
            this.fpgaVer.Size = new System.Drawing.Size(80, 16);
            this.fpgaVer.TabIndex = 3;
            this.fpgaVer.Text = "***";
            this.fpgaVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpgaVerTxt
            // 
            this.fpgaVerTxt.Location = new System.Drawing.Point(5, 40);
            this.fpgaVerTxt.Name = "fpgaVerTxt";
            this.fpgaVerTxt.Size = new System.Drawing.Size(80, 16);
            this.fpgaVerTxt.TabIndex = 2;
            this.fpgaVerTxt.Text = "FPGA版本:";
            this.fpgaVerTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slotVer
            // 
            this.slotVer.Location = new System.Drawing.Point(100, 20);
            this.slotVer.Name = "slotVer";
            this.slotVer.Size = new System.Drawing.Size(80, 16);
            this.slotVer.TabIndex = 1;
            this.slotVer.Text = "***";
            this.slotVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slotVerTxt
            // 
            this.slotVerTxt.Location = new System.Drawing.Point(5, 20);
            this.slotVerTxt.Name = "slotVerTxt";
            this.slotVerTxt.Size = new System.Drawing.Size(80, 16);
            this.slotVerTxt.TabIndex = 0;
            this.slotVerTxt.Text = "插卡板版本:";
            this.slotVerTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xAvsPlusDecControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupSysinfo);
            this.Controls.Add(this.groupDecoder2);
            this.Controls.Add(this.groupDecoder1);
            this.Controls.Add(this.groupPglist);
            this.Name = "xAvsPlusDecControl";
            this.Size = new System.Drawing.Size(640, 480);
            this.groupPglist.ResumeLayout(false);
            this.groupDecoder1.ResumeLayout(false);
            this.groupDecoder1Param.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decoder1Vol)).EndInit();
            this.groupDecoder1Play.ResumeLayout(false);
            this.groupDecoder2.ResumeLayout(false);
            this.groupDecoder2Param.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decoder2Vol)).EndInit();
            this.groupDecoder2Play.ResumeLayout(false);
            this.groupSysinfo.ResumeLayout(false);
            this.groupSysinfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region UI自定义内容

        [
        System.ComponentModel.Category("Data"),
        System.ComponentModel.Description("UI initialized file path"),
        System.ComponentModel.DisplayName("iniFilePath"),
        System.ComponentModel.Browsable(false)
        ]
        public string iniFilePath
        {
            set
            {
                RefreshUIbyInifile(value);
            }
        }

        public byte[] sysParam {get{ AssembleMsg(); return param;}}

        private void RefreshUIbyInifile(string iniPath)
        {
            string pathMissed = null;

            if ( pathMissed == iniPath)
            {
                System.Windows.Forms.MessageBox.Show(Enum.Format(typeof(ErrorCode), ErrorCode.ERR_PATH_NULL, "D"), null,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                sysFile = null;
                return;
            }

            System.IO.Directory.SetCurrentDirectory(iniPath);
            if (!System.IO.File.Exists(file))
            {
                System.Windows.Forms.MessageBox.Show(Enum.Format(typeof(ErrorCode), ErrorCode.ERR_FILE_UNEXIST, "D"), null,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                sysFile = null;
                return;
            }
            this.sysFile = new xSystemFile(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),file));

            //Program List
            this.groupPglist.Text = sysFile.GetString("UI", "ProgramList");

            //Decoder1
            this.groupDecoder1.Text = sysFile.GetString("UI", "Decoder1");
            this.decoder1CurrentProgTxt.Text = sysFile.GetString("UI", "CurrentProgram");
            this.groupDecoder1Play.Text = sysFile.GetString("UI", "PlayProgram");
            this.decoder1ProgTxt.Text = sysFile.GetString("UI", "Program");
            this.decoder1TsSrcTxt.Text = sysFile.GetString("UI", "TsSrc"); 
            this.decoder1VpidTxt.Text = sysFile.GetString("UI", "VideoPid"); 
            this.decoder1ApidTxt.Text = sysFile.GetString("UI", "AudioPid");
            this.groupDecoder1Param.Text = sysFile.GetString("UI", "DecoderParam");
            this.decoder1VolTxt.Text = sysFile.GetString("UI", "Volume");
            this.decoder1TrackTxt.Text = sysFile.GetString("UI", "Track");
            this.decoder1Track.Items.Clear();
            this.decoder1Track.Items.AddRange(sysFile.GetList("UI", "TrackList"));
            this.decoder1VideoStandardTxt.Text = sysFile.GetString("UI", "VideoStandard");
            this.decoder1VideoStandard.Items.Clear();
            this.decoder1VideoStandard.Items.AddRange(sysFile.GetList("UI", "VideoStandardList"));

            //Decoder2
            this.groupDecoder2.Text = sysFile.GetString("UI", "Decoder2");
            this.decoder2CurrentProgTxt.Text = sysFile.GetString("UI", "CurrentProgram"); 
            this.groupDecoder2Play.Text = sysFile.GetString("UI", "PlayProgram");
            this.decoder2TsSrcTxt.Text = sysFile.GetString("UI", "TsSrc");
            this.decoder2ProgTxt.Text = sysFile.GetString("UI", "Program"); 
            this.decoder2VpidTxt.Text = sysFile.GetString("UI", "VideoPid");
            this.decoder2ApidTxt.Text = sysFile.GetString("UI", "AudioPid");
            this.groupDecoder2Param.Text = sysFile.GetString("UI", "DecoderParam");
            this.decoder2VolTxt.Text = sysFile.GetString("UI", "Volume");
            this.decoder2TrackTxt.Text = sysFile.GetString("UI", "Track");
            this.decoder2Track.Items.Clear();
            this.decoder2Track.Items.AddRange(sysFile.GetList("UI", "TrackList"));
            this.decoder2VideoStandardTxt.Text = sysFile.GetString("UI", "VideoStandard");
            this.decoder2VideoStandard.Items.Clear();
            this.decoder2VideoStandard.Items.AddRange(sysFile.GetList("UI", "VideoStandardList"));


            //Sysinfo & Upgrade
            this.groupSysinfo.Text = sysFile.GetString("UI", "Sysinfo");
            this.slotVerTxt.Text = sysFile.GetString("UI", "SlotVer");
            this.fpgaVerTxt.Text = sysFile.GetString("UI", "FpgaVer");
            this.decoder1VerTxt.Text = sysFile.GetString("UI", "Decoder1Ver");
            this.decoder2VerTxt.Text = sysFile.GetString("UI", "Decoder2Ver");
            this.checkUpgrade.Text = sysFile.GetString("UI", "Upgrade"); 
            this.upgradeDecoder1.Text = sysFile.GetString("UI", "Decoder1");
            this.upgradeDecoder2.Text = sysFile.GetString("UI", "Decoder2");
            this.note.Text = sysFile.GetString("UI", "Note");
        }



        public xAvsPlusDecControl()
        {
            InitializeComponent();

            ts1 = new TS.Parse.ClsParseTS();
            ts2 = new TS.Parse.ClsParseTS();
            this.checkUpgrade.Checked = false;
            this.upgradeDecoder1.Enabled = false;
            this.upgradeDecoder1.Checked = true;
            this.upgradeDecoder2.Enabled = false;
            param = null;

            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                     System.Windows.Forms.ControlStyles.UserPaint |
                     System.Windows.Forms.ControlStyles.DoubleBuffer, true);
        }
       
        public void SetCompnent(byte[] ts1Buf, byte[] ts2Buf, byte[] sysParam, string ts2SrcName = "ASI-2", string ts1SrcName = "ASI-1")
        {
            ts1.ts_buf = ts1Buf;
            ts2.ts_buf = ts2Buf;
            param = sysParam;
            ts1Src = ts1SrcName;
            ts2Src = ts2SrcName;
            this.decoder1TsSrc.Items.AddRange(new object [] {ts1Src, ts2Src});
            this.decoder2TsSrc.Items.AddRange(new object[] { ts1Src, ts2Src });
            this.ShowPglist();
            this.ShowParam();
        }
        private byte ConvertDecoderVidFmtToUIVidStandard(byte videoFmt)
        {
            //将解码器的视频制式/转换为面板上的视频制式
            byte videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_1080I_50HZ;
            switch ((DECODER_VID_FMT)videoFmt)
            {
                case DECODER_VID_FMT.D_VID_FMT_NTSC_480I_60:videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_NTSC_480I_60HZ;break;
                case DECODER_VID_FMT.D_VID_FMT_480P_60: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_480P_60HZ;break;
                case DECODER_VID_FMT.D_VID_FMT_PAL_576I_50: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_PAL_576I_50HZ;break;
                case DECODER_VID_FMT.D_VID_FMT_576P_50: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_576P_50HZ; break;
                case DECODER_VID_FMT.D_VID_FMT_720P_50: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_720P_50HZ; break;
                case DECODER_VID_FMT.D_VID_FMT_720P_60: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_720P_60HZ; break;
                case DECODER_VID_FMT.D_VID_FMT_1080I_50: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_1080I_50HZ; break;
                case DECODER_VID_FMT.D_VID_FMT_1080I_60: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_1080I_60HZ; break;
                case DECODER_VID_FMT.D_VID_FMT_1080P_50: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_1080P_50HZ; break;
                case DECODER_VID_FMT.D_VID_FMT_1080P_60: videoStandard = (byte)UI_VIDOE_STANDARD.VIDEO_1080P_60HZ; break;
            }
            return videoStandard;
        }
        private byte ConvertUIVidStandardToDecoderVidFmt(byte videoStandard)
        {
            //将面板上的视频制式转换为解码器的视频制式
            byte videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_1080I_50;
            switch ((UI_VIDOE_STANDARD)videoStandard)
            {
                case UI_VIDOE_STANDARD.VIDEO_NTSC_480I_60HZ:videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_NTSC_480I_60; break;
                case UI_VIDOE_STANDARD.VIDEO_480P_60HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_480P_60;break;
                case UI_VIDOE_STANDARD.VIDEO_PAL_576I_50HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_PAL_576I_50; break;
                case UI_VIDOE_STANDARD.VIDEO_576P_50HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_576P_50; break;
                case UI_VIDOE_STANDARD.VIDEO_720P_50HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_720P_50; break;
                case UI_VIDOE_STANDARD.VIDEO_720P_60HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_720P_60; break;
                case UI_VIDOE_STANDARD.VIDEO_1080I_50HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_1080I_50; break;
                case UI_VIDOE_STANDARD.VIDEO_1080I_60HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_1080I_60; break;
                case UI_VIDOE_STANDARD.VIDEO_1080P_50HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_1080P_50; break;
                case UI_VIDOE_STANDARD.VIDEO_1080P_60HZ: videoFmt = (byte)DECODER_VID_FMT.D_VID_FMT_1080P_60; break;
            }
            return videoFmt;
        }
        private int GetProgPosByVideoPid(TS.Parse.ClsParseTS ts, short videoPid, short audioPid)
        {
            for (int i = 0; i < ts.plist.number; i++)
            {
                for (int j = 0; j < ts.plist.program[i].stream_num; j++)
                {
                    switch ((STREAM_TYPE)ts.plist.program[i].stream[j].type)
                    {
                        case STREAM_TYPE.VIDEO_MPEG1:
                        case STREAM_TYPE.VIDEO_MPEG2:
                        case STREAM_TYPE.VIDEO_MPEG4:
                        case STREAM_TYPE.VIDEO_AVS:
                        case STREAM_TYPE.VIDEO_H264:
                        case STREAM_TYPE.VIDEO_AVSPLUS:
                        case STREAM_TYPE.VIDEO_VC1:
                            if (videoPid == ts.plist.program[i].stream[j].pid)
                            {
                                return i;
                            }
                            break;
                        case STREAM_TYPE.AUDIO_MPEG1:
                        case STREAM_TYPE.AUDIO_MPEG2:
                        case STREAM_TYPE.AUDIO_AAC:
                        case STREAM_TYPE.AUDIO_MPEG4:
                        case STREAM_TYPE.AUDIO_AC3:
                            if (audioPid == ts.plist.program[i].stream[j].pid)
                            {
                                return i;
                            }
                            break;
                        case STREAM_TYPE.USER_DEFINE_STREAM:
                            foreach (TS.Parse.ClsParseTS.DESCRIPTOR descriptor in ts.plist.program[i].stream[j].descriptor)
                            {
                                if (descriptor.tag == DESCRIBE_AC3_TAG || descriptor.tag == DESCRIBE_EAC3_TAG ||
                                    descriptor.tag == DESCRIBE_DRA_TAG)
                                {
                                    if (audioPid == ts.plist.program[i].stream[j].pid)
                                    {
                                        return i;
                                    }
                                }
                            }

                            break;
                        default:break;
                    }
                }
            }
            return ts.plist.number;
        }
        private void UpdatePlayingProg(byte decoderId, int tsSrc, short videoPid, short audioPid)
        {
            Label currentProg = decoder1CurrentProg;
            ComboBox prog = decoder1Prog;
            Label vpid = decoder1Vpid;
            ComboBox apid = decoder1Apid;
            int pos;

            if (1 == decoderId)
            {
                currentProg = decoder2CurrentProg;
                prog = decoder2Prog;
                vpid = decoder2Vpid;
                apid = decoder2Apid;
            }
            currentProg.Text = "***";
            if (tsSrc != 0 && tsSrc != 1)
            {
                return;
            }
            
            string[] src = { ts1Src, ts2Src};
            TS.Parse.ClsParseTS ts = ts1;
            if (1 == tsSrc)
            {
                ts = ts2;
            }
            pos = GetProgPosByVideoPid(ts, videoPid, audioPid);
            if (pos != ts.plist.number)
            {//show current progrom
                currentProg.Text = @"[" + src[tsSrc] + @"] " + ts.plist.program[pos].name;
                prog.SelectedIndex = pos;
                vpid.Text = videoPid.ToString();
                for (int i = 0, j = 0; i < ts.plist.program[pos].stream_num; i++)
                {
                    switch ((STREAM_TYPE)ts.plist.program[pos].stream[i].type)
                    {
                        case STREAM_TYPE.AUDIO_MPEG1:
                        case STREAM_TYPE.AUDIO_MPEG2:
                        case STREAM_TYPE.AUDIO_AAC:
                        case STREAM_TYPE.AUDIO_MPEG4:
                        case STREAM_TYPE.AUDIO_AC3:
                            if (ts.plist.program[pos].stream[i].pid == audioPid)
                            {
                                apid.SelectedIndex = j;
                                apid.Text = audioPid.ToString();
                                return;
                            }
                            j++;break;
                        case STREAM_TYPE.USER_DEFINE_STREAM:
                            foreach (TS.Parse.ClsParseTS.DESCRIPTOR descriptor in ts.plist.program[pos].stream[i].descriptor)
                            {
                                if (descriptor.tag == DESCRIBE_AC3_TAG || descriptor.tag == DESCRIBE_EAC3_TAG ||
                                    descriptor.tag == DESCRIBE_DRA_TAG)
                                {
                                    if (ts.plist.program[pos].stream[i].pid == audioPid)
                                    {
                                        apid.SelectedIndex = j;
                                        apid.Text = audioPid.ToString();
                                        return;
                                    }
                                    j++;
                                    break;
                                }
                            }
                            break;
                        default: break;
                    }
                }
            }
        }
        private void UpdateSingletsProg(byte decoderId, int tsSrc)
        {
            ComboBox prog = decoder1Prog;
            Label vpid = decoder1Vpid;
            ComboBox apid = decoder1Apid;

            if (1 == decoderId)
            {
                prog = decoder2Prog;
                vpid = decoder2Vpid;
                apid = decoder2Apid;
            }
            prog.SelectedIndex = -1;
            prog.Items.Clear();
            prog.Text = null;

            apid.SelectedIndex = -1;
            vpid.Text = "***";
            apid.Items.Clear();

            TS.Parse.ClsParseTS ts = ts1;
            if (1 == tsSrc)
            {
                ts = ts2;
            }
            for (int i = 0; i < ts.plist.number; i++)
            {
                prog.Items.Add(ts.plist.program[i].name);
            }

        }
        private void UpdateProgInfo(byte decoderId, int tsSrc, int pos)
        {
            Label vpid = decoder1Vpid;
            ComboBox apid = decoder1Apid;

            if (1 == decoderId)
            {
                vpid = decoder2Vpid;
                apid = decoder2Apid;
            }
            vpid.Text = "***";
            apid.Items.Clear();
            apid.SelectedIndex = -1;
            if ((tsSrc != 0 && tsSrc != 1) || pos == -1)
            {
                return;
            }

            TS.Parse.ClsParseTS ts = ts1;
            if (1 == tsSrc)
            {
                ts = ts2;
            }
            
            for (int i = 0; i < ts.plist.program[pos].stream_num; i++)
            {
                switch ((STREAM_TYPE)ts.plist.program[pos].stream[i].type)
                {
                    case STREAM_TYPE.VIDEO_MPEG1:
                    case STREAM_TYPE.VIDEO_MPEG2:
                    case STREAM_TYPE.VIDEO_MPEG4:
                    case STREAM_TYPE.VIDEO_AVS:
                    case STREAM_TYPE.VIDEO_H264:
                    case STREAM_TYPE.VIDEO_AVSPLUS:
                    case STREAM_TYPE.VIDEO_VC1:
                        vpid.Text = ts.plist.program[pos].stream[i].pid.ToString();
                        break;
                    case STREAM_TYPE.AUDIO_MPEG1:
                    case STREAM_TYPE.AUDIO_MPEG2:
                    case STREAM_TYPE.AUDIO_AAC:
                    case STREAM_TYPE.AUDIO_MPEG4:
                    case STREAM_TYPE.AUDIO_AC3:
                        apid.Items.Add(ts.plist.program[pos].stream[i].pid);
                        break;
                    case STREAM_TYPE.USER_DEFINE_STREAM:
                        foreach (TS.Parse.ClsParseTS.DESCRIPTOR descriptor in ts.plist.program[pos].stream[i].descriptor)
                        {
                            if (descriptor.tag == DESCRIBE_AC3_TAG || descriptor.tag == DESCRIBE_EAC3_TAG ||  
                                descriptor.tag == DESCRIBE_DRA_TAG)
                            {
                                apid.Items.Add(ts.plist.program[pos].stream[i].pid);
                                break;
                            }
                        }

                        break;
                    default:break;

                }
            }
            if (!apid.Items.Count.Equals(0))
            {
                apid.SelectedIndex = 0;
            }
        }
        private void UpdateDeocderParam(byte decoderId, byte volume, byte videoStandard, byte track)
        {
            NumericUpDown vol = decoder1Vol;
            ComboBox vidStandard = decoder1VideoStandard;
            ComboBox tra = decoder1Track;

            if (1 == decoderId)
            {
                vol = decoder2Vol;
                vidStandard = decoder2VideoStandard;
                tra = decoder2Track;
            }

            vol.Value = volume;
            vidStandard.SelectedIndex = videoStandard;
            tra.SelectedIndex = track;
        }
        private void ShowParam()
        {
            int pos = 0;

            if ((param[pos] != DECODER_PARAM_FLAG) && (param[pos] != DECODER_UPDATE_FLAG))
            {
                System.Windows.Forms.MessageBox.Show(System.Enum.Format(typeof(ErrorCode), ErrorCode.ERR_SYSPARAM_TAG, "D"), null,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            const byte DECODER_NUMBER_MAX = 2;
            byte i;

            
            //System parameters layout
            //              |System tag| device number | parameters of each device.............
            //length(byte)  |     1    |       1       | (DECODER_PARAM_MAX * device number)
            pos += 2;
           
            for (i = 0; i < DECODER_NUMBER_MAX; i++)
            {
                var tsNum = param[pos++];
                ComboBox tsSrc = (i == 0) ? this.decoder1TsSrc : this.decoder2TsSrc;
                if ((tsNum == 0) || (tsNum == 1))
                {
                    tsSrc.SelectedIndex = tsNum;
                }
                else
                {
                    tsSrc.SelectedIndex = -1;
                }
                //read stream's pid
                var vPid = (short)((param[pos] << 8) | param[pos + 1]);
                pos += 3;
                var aPid = (short)((param[pos] << 8) | param[pos + 1]);
                UpdatePlayingProg(i, tsNum, vPid, aPid);
                pos += 5;

                var volume = param[pos++];
                var track = param[pos++];
                var vidStandard = param[pos++];
                UpdateDeocderParam(i, volume, ConvertDecoderVidFmtToUIVidStandard(vidStandard), track);
            }

            //slot version
            this.slotVer.Text = string.Format("v{0,0:D}.{1,0:D2}",(param[pos] >> 6), (param[pos] & 0x3f));
            pos++;
            //fpga version
            this.fpgaVer.Text = string.Format("v{0,0:X}.{1,0:X2}",param[pos], param[pos+1]);
            pos += 2;
            //decoder-0 version
            this.decoder1Ver.Text = string.Format("v{0,0:D}.{1,0:D2} <{2,0:D}G DDR>", (param[pos] >> 6), (param[pos] & 0x3f), param[pos + 1]);
            pos += 2;
            //decoder-1 version
            this.decoder2Ver.Text = string.Format("v{0,0:D}.{1,0:D2} <{2,0:D}G DDR>", (param[pos] >> 6), (param[pos] & 0x3f),param[pos+1]);
        }
        private string GetStreamType(byte type)
        {
            string stringType;
            switch (type)
            {
                case (byte)STREAM_TYPE.VIDEO_MPEG1: stringType = "MPEG1视频"; break;
                case (byte)STREAM_TYPE.VIDEO_MPEG2: stringType = "MPEG2视频"; break;
                case (byte)STREAM_TYPE.AUDIO_MPEG1: stringType = "MPEG1音频"; break;
                case (byte)STREAM_TYPE.AUDIO_MPEG2: stringType = "MPEG2音频"; break;
                case (byte)STREAM_TYPE.AUDIO_AAC: stringType = "AAC音频"; break;
                case (byte)STREAM_TYPE.VIDEO_MPEG4: stringType = "MPEG4视频"; break;
                case (byte)STREAM_TYPE.AUDIO_MPEG4: stringType = "MPEG4音频"; break;
                case (byte)STREAM_TYPE.VIDEO_H264: stringType = "H264视频"; break;
                case (byte)STREAM_TYPE.VIDEO_AVS:
                case (byte)STREAM_TYPE.VIDEO_AVSPLUS: stringType = "AVS视频"; break;
                case (byte)STREAM_TYPE.AUDIO_AC3: stringType = "AC3音频"; break;
                case (byte)STREAM_TYPE.AUDIO_DRA: stringType = "DRA音频"; break;
                case (byte)STREAM_TYPE.VIDEO_VC1: stringType = "VC-1"; break;
                default: stringType = "未知类型"; break;
            }
            return stringType;
        }
        private void ShowPglist()
        {
            string unkownStr = "";
            TreeView tree = this.pgList;
            var tsBuf = new TS.Parse.ClsParseTS[] { ts1, ts2 };
            var tsSrc = new string[] {ts1Src, ts2Src};

            if (sysFile != null)
            {
                unkownStr = sysFile.GetString("PID", "UnkownStream");
            }
            tree.Nodes.Clear();
            for (var tsNum = 0; tsNum < tsBuf.Length; tsNum++)
            {
                var treeRoot = new TreeNode(tsSrc[tsNum]);

                for (var i = 0; i < tsBuf[tsNum].plist.number; i++)
                {
                    var sub0 = new TreeNode(tsBuf[tsNum].plist.program[i].name);
                    var sub1 = new TreeNode(@"PMT:" + tsBuf[tsNum].plist.program[i].pmt_pid);
                    sub0.Nodes.Add(sub1);
                    var sub2 = new TreeNode(@"SID:" + tsBuf[tsNum].plist.program[i].sid);
                    sub0.Nodes.Add(sub2);
                    var sub3 = new TreeNode(@"PCR:" + tsBuf[tsNum].plist.program[i].pcr_pid);
                    sub0.Nodes.Add(sub3);

                    for (var j = 0; j < tsBuf[tsNum].plist.program[i].stream_num; j++)
                    {
                        if ((int)STREAM_TYPE.USER_DEFINE_STREAM == tsBuf[tsNum].plist.program[i].stream[j].type)
                        {

                            foreach (TS.Parse.ClsParseTS.DESCRIPTOR descriptor in tsBuf[tsNum].plist.program[i].stream[j].descriptor)
                            {
                                if (descriptor.tag == DESCRIBE_AC3_TAG || descriptor.tag == DESCRIBE_EAC3_TAG)
                                {//AC3 or EAC3(Advance Audio Coding 3)
                                    TreeNode sub;
                                    if (sysFile == null)
                                    {
                                        sub = new TreeNode(GetStreamType(DECODER_AC3_TYPE) + @":" + tsBuf[tsNum].plist.program[i].stream[j].pid);
                                    }
                                    else
                                    {
                                        sub = new TreeNode(
                                            sysFile.GetDictionaryString("PID", "StreamType",
                                                                        string.Format("0x{0,2:X2}", DECODER_AC3_TYPE),
                                                                        unkownStr) + @":" +
                                            tsBuf[tsNum].plist.program[i].stream[j].pid);
                                    }
                                    sub0.Nodes.Add(sub);
                                    break;
                                }
                                if (descriptor.tag == DESCRIBE_DRA_TAG)
                                {//DRA
                                    TreeNode sub;
                                    if (sysFile == null)
                                    {
                                        sub = new TreeNode(GetStreamType(DECODER_DRA_TYPE) + @":" + tsBuf[tsNum].plist.program[i].stream[j].pid);
                                    }
                                    else
                                    {
                                        sub = new TreeNode(
                                            sysFile.GetDictionaryString("PID", "StreamType",
                                                                        string.Format("0x{0,2:X2}", DECODER_DRA_TYPE),
                                                                        unkownStr) + @":" +
                                            tsBuf[tsNum].plist.program[i].stream[j].pid);
                                    }
                                    sub0.Nodes.Add(sub);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            TreeNode sub;
                            if (sysFile == null)
                            {

                                sub = new TreeNode(GetStreamType(tsBuf[tsNum].plist.program[i].stream[j].type) + @":" + tsBuf[tsNum].plist.program[i].stream[j].pid);
                            }
                            else
                            {
                                sub = new TreeNode(
                                    sysFile.GetDictionaryString("PID", "StreamType",
                                                                string.Format("0x{0,2:X2}",
                                                                              tsBuf[tsNum].plist.program[i].stream[j].
                                                                                  type), unkownStr) + @":" +
                                    tsBuf[tsNum].plist.program[i].stream[j].pid);
                            }
                            sub0.Nodes.Add(sub);
                        }
                    }
                    treeRoot.Nodes.Add(sub0);
                }
                treeRoot.Expand();
                tree.Nodes.Add(treeRoot);
            }

        }
        private void UpdateProgTree()
        {
            this.groupPglist.SuspendLayout();
            foreach (TreeNode tree in this.pgList.Nodes)
            {
                foreach (TreeNode tsNode in tree.Nodes)
                {
                    tsNode.Collapse();
                }
                
            }
            if (this.decoder1Prog.SelectedIndex != -1)
            {
                this.pgList.Nodes[this.decoder1TsSrc.SelectedIndex].Expand();
                this.pgList.Nodes[this.decoder1TsSrc.SelectedIndex].Nodes[this.decoder1Prog.SelectedIndex].Expand();
            }

            if (this.decoder2Prog.SelectedIndex != -1)
            {
                this.pgList.Nodes[this.decoder2TsSrc.SelectedIndex].Expand();
                this.pgList.Nodes[this.decoder2TsSrc.SelectedIndex].Nodes[this.decoder2Prog.SelectedIndex].Expand();
            }
            this.groupPglist.ResumeLayout(false);
        }

        private void decoder1TsSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSingletsProg(0, this.decoder1TsSrc.SelectedIndex);
        }

        private void decoder1Prog_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProgInfo(0, this.decoder1TsSrc.SelectedIndex, this.decoder1Prog.SelectedIndex);
            UpdateProgTree();
        }

        private void decoder2TsSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSingletsProg(1, this.decoder2TsSrc.SelectedIndex);
        }

        private void decoder2Prog_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProgInfo(1, this.decoder2TsSrc.SelectedIndex, this.decoder2Prog.SelectedIndex);
            UpdateProgTree(); 
        }
        private byte GetStreamTypeByPid(TS.Parse.ClsParseTS.PROG prog, short pid)
        {
            int i = 0;
            for (; i < prog.stream_num; i++)
            {
                if (prog.stream[i].pid == pid)
                {
                    break;
                }
            }
            if (i == prog.stream_num)
            {
                return (byte)STREAM_TYPE.UNKOWN;
            }

            if ((int)STREAM_TYPE.USER_DEFINE_STREAM == prog.stream[i].type)
            {
                foreach (TS.Parse.ClsParseTS.DESCRIPTOR descriptor in prog.stream[i].descriptor)
                {
                    if (descriptor.tag == DESCRIBE_AC3_TAG || descriptor.tag == DESCRIBE_EAC3_TAG)
                    {//AC3 or EAC3(Advance Audio Coding 3)
                        return (byte)STREAM_TYPE.AUDIO_AC3;
                    }
                    if (descriptor.tag == DESCRIBE_DRA_TAG)
                    {//DRA
                        return (byte)STREAM_TYPE.AUDIO_DRA;
                    }
                }
                return (byte)STREAM_TYPE.UNKOWN;
            }
            return prog.stream[i].type;
        }
        private void AssembleMsg()
        {
            //根据面板参数,生成数据
                       
            const byte DECODER_NUMBER_MAX = 2;
            int pos = 0;
            byte i = 0;
            if (this.checkUpgrade.Checked)
            {
                //Upgrade function
                param[pos++] = DECODER_UPDATE_FLAG;
                if (this.upgradeDecoder1.Checked)
                {
                    param[pos] = (byte)DECODER.DECODER_1;
                }
                else
                {
                    param[pos] = (byte)DECODER.DECODER_2;
                }
            }
            else
            {
                short vStreamPid;
                byte vStreamType;
                short aStreamPid;
                byte aStreamType;
                short pcrPid;
                byte volume;
                byte track;
                byte videoStandard;
                param[pos++] = DECODER_PARAM_FLAG;
                param[pos++] = DECODER_NUMBER_MAX;

                for (i = 0; i < DECODER_NUMBER_MAX; i++)
                {
                    var program = (i == 0) ? this.decoder1Prog : this.decoder2Prog;
                    var tsSrc = (i == 0) ? this.decoder1TsSrc : this.decoder2TsSrc;
                    var vPid = (i == 0) ? this.decoder1Vpid : this.decoder2Vpid;
                    var aPid = (i == 0) ? this.decoder1Apid : this.decoder2Apid;
                    var vol = (i == 0) ? this.decoder1Vol : this.decoder2Vol;
                    var track0 = (i == 0) ? this.decoder1Track : this.decoder2Track;
                    var videoStandard0 = (i == 0) ? this.decoder1VideoStandard : this.decoder2VideoStandard;


                    vStreamPid = PID_INVALID;
                    vStreamType = (byte) STREAM_TYPE.UNKOWN;
                    aStreamPid = PID_INVALID;
                    aStreamType = (byte) STREAM_TYPE.UNKOWN;
                    pcrPid = PID_INVALID;

                    if (program.SelectedIndex != -1)
                    {
                        var ts = ts1;
                        if (1 == tsSrc.SelectedIndex)
                        {
                            ts = ts2;
                        }
                        try
                        {
                            vStreamPid = (short) Convert.ToUInt16(vPid.Text);
                        }
                        catch (FormatException)
                        {
                            vStreamPid = PID_INVALID;
                        }
                        vStreamType = GetStreamTypeByPid(ts.plist.program[program.SelectedIndex], vStreamPid);
                        try
                        {
                            aStreamPid = (short) Convert.ToUInt16(aPid.Text);
                        }
                        catch (FormatException)
                        {
                            aStreamPid = PID_INVALID;
                        }
                        aStreamType = GetStreamTypeByPid(ts.plist.program[program.SelectedIndex], aStreamPid);
                        pcrPid = (short) ts.plist.program[program.SelectedIndex].pcr_pid;
                    }
                    volume = Convert.ToByte(vol.Value);
                    track = (byte) track0.SelectedIndex;
                    videoStandard = (byte) videoStandard0.SelectedIndex;

                    param[pos++] = (byte) ((tsSrc.SelectedIndex == -1) ? 0xff : tsSrc.SelectedIndex);
                    //vstreamPid
                    param[pos++] = (byte) (vStreamPid >> 8);
                    param[pos++] = (byte) vStreamPid;
                    //vstreamType
                    param[pos++] = vStreamType;
                    //aStreamPid
                    param[pos++] = (byte) (aStreamPid >> 8);
                    param[pos++] = (byte) aStreamPid;
                    //aStreamType
                    param[pos++] = aStreamType;
                    //pcrPid
                    param[pos++] = (byte) (pcrPid >> 8);
                    param[pos++] = (byte) pcrPid;
                    //Volume
                    param[pos++] = volume;
                    //Track
                    param[pos++] = track;
                    //video standard
                    param[pos++] = ConvertUIVidStandardToDecoderVidFmt(videoStandard);
                }

            }
        }

        private void checkUpgrade_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkUpgrade.Checked)
            {
                //Enter upgrade
                this.upgradeDecoder1.Enabled = true;
                this.upgradeDecoder2.Enabled = true;
                groupPglist.Hide();
                groupDecoder1.Hide();
                groupDecoder2.Hide();
                this.groupSysinfo.Location = new Point(195, 160);
                this.groupSysinfo.Size = new Size ( 250, 160); 
            }
            else
            {
                //quit upgrade
                this.upgradeDecoder1.Enabled = false;
                this.upgradeDecoder2.Enabled = false;
                groupPglist.Show();
                groupDecoder1.Show();
                groupDecoder2.Show();
                this.groupSysinfo.Location = new Point(10, 310);
                this.groupSysinfo.Size = new Size(250, 160); 

            }
        }
        private System.Windows.Forms.GroupBox groupPglist;
        private System.Windows.Forms.TreeView pgList;
        private System.Windows.Forms.GroupBox groupDecoder1;
        private System.Windows.Forms.GroupBox groupDecoder2;
        private System.Windows.Forms.Label	decoder1CurrentProgTxt; 	
        private System.Windows.Forms.Label decoder1CurrentProg; 	
        private System.Windows.Forms.Label decoder2CurrentProg; 	
        private System.Windows.Forms.Label decoder2CurrentProgTxt;
        private System.Windows.Forms.Label decoder1Spliter;
        private System.Windows.Forms.Label decoder2Spliter;
        private System.Windows.Forms.GroupBox groupDecoder1Play;
        private System.Windows.Forms.ComboBox decoder1TsSrc;
        private System.Windows.Forms.Label decoder1TsSrcTxt;
        private System.Windows.Forms.Label decoder1ProgTxt;
        private System.Windows.Forms.ComboBox decoder1Prog;
        private System.Windows.Forms.Label decoder1VpidTxt;
        private System.Windows.Forms.Label decoder1Vpid;
        private System.Windows.Forms.Label decoder1ApidTxt;
        private System.Windows.Forms.ComboBox decoder1Apid;
        private System.Windows.Forms.GroupBox groupDecoder1Param;
        private System.Windows.Forms.Label decoder1VolTxt;
        private System.Windows.Forms.NumericUpDown decoder1Vol;
        private System.Windows.Forms.Label decoder1TrackTxt;
        private System.Windows.Forms.ComboBox decoder1Track;
        private System.Windows.Forms.Label decoder1VideoStandardTxt;
        private System.Windows.Forms.ComboBox decoder1VideoStandard;
        private System.Windows.Forms.GroupBox groupDecoder2Param;
        private System.Windows.Forms.ComboBox decoder2VideoStandard;
        private System.Windows.Forms.Label decoder2VideoStandardTxt;
        private System.Windows.Forms.Label decoder2TrackTxt;
        private System.Windows.Forms.ComboBox decoder2Track;
        private System.Windows.Forms.NumericUpDown decoder2Vol;
        private System.Windows.Forms.Label decoder2VolTxt;
        private System.Windows.Forms.GroupBox groupDecoder2Play;
        private System.Windows.Forms.ComboBox decoder2Apid;
        private System.Windows.Forms.Label decoder2ApidTxt;
        private System.Windows.Forms.Label decoder2Vpid;
        private System.Windows.Forms.Label decoder2VpidTxt;
        private System.Windows.Forms.ComboBox decoder2Prog;
        private System.Windows.Forms.Label decoder2ProgTxt;
        private System.Windows.Forms.Label decoder2TsSrcTxt;
        private System.Windows.Forms.ComboBox decoder2TsSrc;
        private System.Windows.Forms.GroupBox groupSysinfo;
        private System.Windows.Forms.Label slotVerTxt;
        private System.Windows.Forms.Label slotVer;
        private System.Windows.Forms.Label decoder1Ver;
        private System.Windows.Forms.Label decoder1VerTxt;
        private System.Windows.Forms.Label fpgaVer;
        private System.Windows.Forms.Label fpgaVerTxt;
        private System.Windows.Forms.Label decoder2Ver;
        private System.Windows.Forms.Label decoder2VerTxt;
        private System.Windows.Forms.Label sysinfoSpliter;
        private System.Windows.Forms.CheckBox checkUpgrade;
        private System.Windows.Forms.RadioButton upgradeDecoder1;
        private System.Windows.Forms.RadioButton upgradeDecoder2;
        private System.Windows.Forms.Label note;
        private TS.Parse.ClsParseTS ts1;
        private TS.Parse.ClsParseTS ts2;
        private byte[] param;
        private string ts1Src;
        private string ts2Src;
        private xSystemFile sysFile;
        #endregion
    }
}
