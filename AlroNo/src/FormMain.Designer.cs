namespace AlroNo
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageListDev = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuComboBoxSearchChList = new System.Windows.Forms.ToolStripComboBox();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sISendIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDTTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fanSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyDeviceIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factorySettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lOGOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSIOutModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slotBoardSNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slotDriverTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripFile = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDeviceAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeviceDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeviceUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeiviceDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeviceSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripDevice = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSubmit = new System.Windows.Forms.ToolStripButton();
            this.toolComboBoxSearchChList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripData = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSystemOpt = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSiInterval = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTDTtime = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSN = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_asi_mode = new System.Windows.Forms.ToolStripButton();
            this.toolStripDeviceSetting = new System.Windows.Forms.ToolStrip();
            this.flowLayoutPanelToolbars = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStripStatusLabelCurrDevice = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDevInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.treeViewDevList = new System.Windows.Forms.TreeView();
            this.splitterDevList = new System.Windows.Forms.Splitter();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.listViewMessage = new System.Windows.Forms.ListView();
            this.buttonSlotMainBoardStatus = new System.Windows.Forms.Button();
            this.buttonSlotMainBoardASI = new System.Windows.Forms.Button();
            this.buttonSlotMainBoardMux = new System.Windows.Forms.Button();
            this.buttonSlotMainBoardScrambler = new System.Windows.Forms.Button();
            this.buttonSlotMainBoardQAM = new System.Windows.Forms.Button();
            this.buttonSlotIPoTS_Receive = new System.Windows.Forms.Button();
            this.buttonSlotMainBoardIPoTS_Send = new System.Windows.Forms.Button();
            this.buttonSlot1_1 = new System.Windows.Forms.Button();
            this.buttonSlot1_2 = new System.Windows.Forms.Button();
            this.buttonSlot2_1 = new System.Windows.Forms.Button();
            this.buttonSlot2_2 = new System.Windows.Forms.Button();
            this.buttonSlot3_1 = new System.Windows.Forms.Button();
            this.buttonSlot3_2 = new System.Windows.Forms.Button();
            this.buttonSlot4_1 = new System.Windows.Forms.Button();
            this.buttonSlot4_2 = new System.Windows.Forms.Button();
            this.buttonSlot5_1 = new System.Windows.Forms.Button();
            this.buttonSlot5_2 = new System.Windows.Forms.Button();
            this.buttonSlot6_1 = new System.Windows.Forms.Button();
            this.buttonSlot6_2 = new System.Windows.Forms.Button();
            this.buttonSlot7_1 = new System.Windows.Forms.Button();
            this.buttonSlot7_2 = new System.Windows.Forms.Button();
            this.buttonSlot8_1 = new System.Windows.Forms.Button();
            this.buttonSlot8_2 = new System.Windows.Forms.Button();
            this.tabPageSlot = new System.Windows.Forms.TabPage();
            this.listViewStatus2 = new System.Windows.Forms.ListView();
            this.listViewStatus = new System.Windows.Forms.ListView();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.multiplexer1 = new wfControl.Multiplexer();
            this.tabPageMux = new System.Windows.Forms.TabPage();
            this.scrambler1 = new wfControl.Scrambler();
            this.tabPageScrambler = new System.Windows.Forms.TabPage();
            this.hexEditorQAM = new MyControl.HexEditor();
            this.tabPageQAM = new System.Windows.Forms.TabPage();
            this.hexEditorIPoTStx = new MyControl.HexEditor();
            this.hexEditorIPoTSrx = new MyControl.HexEditor();
            this.tabPageIPoTS = new System.Windows.Forms.TabPage();
            this.hexEditorSPTS = new MyControl.HexEditor();
            this.tabPageSPTS = new System.Windows.Forms.TabPage();
            this.hexEditorAvsEnc = new MyControl.HexEditor();
            this.hexEditorAvsEncSource = new MyControl.HexEditor();
            this.tabPageAvsEnc = new System.Windows.Forms.TabPage();
            this.hexEditorMPEG2EnV1 = new MyControl.HexEditor();
            this.tabPageMPEG2EnV1 = new System.Windows.Forms.TabPage();
            this.xDNCI1FControl1 = new xDNCI_1F.xDNCI1FControl();
            this.tabPageCI = new System.Windows.Forms.TabPage();
            this.lanteVelControl1 = new lanteVel.lanteVelControl();
            this.tabPageDNZ_4AS = new System.Windows.Forms.TabPage();
            this.tabControlModule = new System.Windows.Forms.TabControl();
            this.menuStripMain.SuspendLayout();
            this.toolStripDevice.SuspendLayout();
            this.toolStripData.SuspendLayout();
            this.toolStripDeviceSetting.SuspendLayout();
            this.flowLayoutPanelToolbars.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.tabPageSlot.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.tabPageMux.SuspendLayout();
            this.tabPageScrambler.SuspendLayout();
            this.tabPageQAM.SuspendLayout();
            this.tabPageIPoTS.SuspendLayout();
            this.tabPageSPTS.SuspendLayout();
            this.tabPageAvsEnc.SuspendLayout();
            this.tabPageMPEG2EnV1.SuspendLayout();
            this.tabPageCI.SuspendLayout();
            this.tabPageDNZ_4AS.SuspendLayout();
            this.tabControlModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListDev
            // 
            this.imageListDev.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDev.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDev.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.DataToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Size = new System.Drawing.Size(1100, 24);
            this.menuStripMain.Name = "menuStripMain";
            // 
            // fToolStripMenuItem
            // 
            this.fToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleToolStripMenuItem});
            this.fToolStripMenuItem.Text = "&File";
            this.fToolStripMenuItem.Name = "fToolStripMenuItem";
            // 
            // titleToolStripMenuItem
            // 
            this.titleToolStripMenuItem.Text = "Window &Title...";
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Click += new System.EventHandler(this.titleToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceAddToolStripMenuItem,
            this.deviceDeleteToolStripMenuItem,
            this.deviceUpToolStripMenuItem,
            this.deviceDownToolStripMenuItem,
            this.deviceSettingToolStripMenuItem});
            this.deviceToolStripMenuItem.Text = "&Device";
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            // 
            // deviceAddToolStripMenuItem
            // 
            this.deviceAddToolStripMenuItem.Text = "&Add...";
            this.deviceAddToolStripMenuItem.Name = "deviceAddToolStripMenuItem";
            this.deviceAddToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDeviceAdd_Click);
            // 
            // deviceDeleteToolStripMenuItem
            // 
            this.deviceDeleteToolStripMenuItem.Text = "&Delete";
            this.deviceDeleteToolStripMenuItem.Name = "deviceDeleteToolStripMenuItem";
            this.deviceDeleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDeviceDelete_Click);
            // 
            // deviceUpToolStripMenuItem
            // 
            this.deviceUpToolStripMenuItem.Text = "&Up";
            this.deviceUpToolStripMenuItem.Name = "deviceUpToolStripMenuItem";
            this.deviceUpToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDeviceUp_Click);
            // 
            // deviceDownToolStripMenuItem
            // 
            this.deviceDownToolStripMenuItem.Text = "Do&wn";
            this.deviceDownToolStripMenuItem.Name = "deviceDownToolStripMenuItem";
            this.deviceDownToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDeiviceDown_Click);
            // 
            // deviceSettingToolStripMenuItem
            // 
            this.deviceSettingToolStripMenuItem.Text = "&Setting...";
            this.deviceSettingToolStripMenuItem.Name = "deviceSettingToolStripMenuItem";
            this.deviceSettingToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDeviceSetting_Click);
            // 
            // DataToolStripMenuItem
            // 
            this.DataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.submitToolStripMenuItem,
            this.MenuComboBoxSearchChList,
            this.searchToolStripMenuItem,
            this.disconnectToolStripMenuItem});
            this.DataToolStripMenuItem.Text = "D&ata";
            this.DataToolStripMenuItem.Name = "DataToolStripMenuItem";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // submitToolStripMenuItem
            // 
            this.submitToolStripMenuItem.Text = "S&ubmit";
            this.submitToolStripMenuItem.Name = "submitToolStripMenuItem";
            this.submitToolStripMenuItem.Click += new System.EventHandler(this.submitToolStripMenuItem_Click);
            // 
            // MenuComboBoxSearchChList
            // 
            this.MenuComboBoxSearchChList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MenuComboBoxSearchChList.Size = new System.Drawing.Size(160, 23);
            this.MenuComboBoxSearchChList.Name = "MenuComboBoxSearchChList";
            this.MenuComboBoxSearchChList.DropDown += new System.EventHandler(this.toolComboBoxSearchChList_DropDown);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Text = "&Search";
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Text = "&Disconnect";
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionToolStripMenuItem,
            this.sISendIntervalToolStripMenuItem,
            this.tDTTimeToolStripMenuItem,
            this.fanSettingToolStripMenuItem,
            this.sNToolStripMenuItem,
            this.modifyDeviceIPToolStripMenuItem,
            this.factorySettingToolStripMenuItem,
            this.restartDeviceToolStripMenuItem,
            this.lOGOToolStripMenuItem,
            this.aSIOutModeToolStripMenuItem,
            this.slotBoardSNToolStripMenuItem,
            this.slotDriverTableToolStripMenuItem});
            this.settingToolStripMenuItem.Text = "&Setting";
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Text = "System &Options...";
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            // 
            // sISendIntervalToolStripMenuItem
            // 
            this.sISendIntervalToolStripMenuItem.Text = "SI Send &Interval...";
            this.sISendIntervalToolStripMenuItem.Name = "sISendIntervalToolStripMenuItem";
            this.sISendIntervalToolStripMenuItem.Click += new System.EventHandler(this.sISendIntervalToolStripMenuItem_Click);
            // 
            // tDTTimeToolStripMenuItem
            // 
            this.tDTTimeToolStripMenuItem.Text = "&TDT Time...";
            this.tDTTimeToolStripMenuItem.Name = "tDTTimeToolStripMenuItem";
            this.tDTTimeToolStripMenuItem.Click += new System.EventHandler(this.tDTTimeToolStripMenuItem_Click);
            // 
            // fanSettingToolStripMenuItem
            // 
            this.fanSettingToolStripMenuItem.Text = "&Fan Setting...";
            this.fanSettingToolStripMenuItem.Name = "fanSettingToolStripMenuItem";
            this.fanSettingToolStripMenuItem.Click += new System.EventHandler(this.fanSettingToolStripMenuItem_Click);
            // 
            // sNToolStripMenuItem
            // 
            this.sNToolStripMenuItem.Text = "License S&N...";
            this.sNToolStripMenuItem.Name = "sNToolStripMenuItem";
            this.sNToolStripMenuItem.Click += new System.EventHandler(this.SNToolStripMenuItem_Click);
            // 
            // modifyDeviceIPToolStripMenuItem
            // 
            this.modifyDeviceIPToolStripMenuItem.Text = "Modify Device &IP...";
            this.modifyDeviceIPToolStripMenuItem.Name = "modifyDeviceIPToolStripMenuItem";
            this.modifyDeviceIPToolStripMenuItem.Click += new System.EventHandler(this.modifyDeviceIPToolStripMenuItem_Click);
            // 
            // factorySettingToolStripMenuItem
            // 
            this.factorySettingToolStripMenuItem.Text = "Factory Settin&g";
            this.factorySettingToolStripMenuItem.Name = "factorySettingToolStripMenuItem";
            this.factorySettingToolStripMenuItem.Click += new System.EventHandler(this.factorySettingToolStripMenuItem_Click);
            // 
            // restartDeviceToolStripMenuItem
            // 
            this.restartDeviceToolStripMenuItem.Text = "&Restart Device";
            this.restartDeviceToolStripMenuItem.Name = "restartDeviceToolStripMenuItem";
            this.restartDeviceToolStripMenuItem.Click += new System.EventHandler(this.restartDeviceToolStripMenuItem_Click);
            // 
            // lOGOToolStripMenuItem
            // 
            this.lOGOToolStripMenuItem.Text = "&LOGO...";
            this.lOGOToolStripMenuItem.Name = "lOGOToolStripMenuItem";
            this.lOGOToolStripMenuItem.Click += new System.EventHandler(this.lOGOToolStripMenuItem_Click);
            // 
            // aSIOutModeToolStripMenuItem
            // 
            this.aSIOutModeToolStripMenuItem.Text = "&ASI Out Mode...";
            this.aSIOutModeToolStripMenuItem.Name = "aSIOutModeToolStripMenuItem";
            this.aSIOutModeToolStripMenuItem.Click += new System.EventHandler(this.aSIOutModeToolStripMenuItem_Click);
            // 
            // slotBoardSNToolStripMenuItem
            // 
            this.slotBoardSNToolStripMenuItem.Text = "Slot &Board SN...";
            this.slotBoardSNToolStripMenuItem.Name = "slotBoardSNToolStripMenuItem";
            this.slotBoardSNToolStripMenuItem.Click += new System.EventHandler(this.slotBoardSNToolStripMenuItem_Click);
            // 
            // slotDriverTableToolStripMenuItem
            // 
            this.slotDriverTableToolStripMenuItem.Text = "Slot &Driver Table...";
            this.slotDriverTableToolStripMenuItem.Name = "slotDriverTableToolStripMenuItem";
            this.slotDriverTableToolStripMenuItem.Click += new System.EventHandler(this.slotDriverTableToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // flowLayoutPanelToolbars
            // 
            this.flowLayoutPanelToolbars.Controls.Add(this.toolStripFile);
            this.flowLayoutPanelToolbars.Controls.Add(this.toolStripDevice);
            this.flowLayoutPanelToolbars.Controls.Add(this.toolStripData);
            this.flowLayoutPanelToolbars.Controls.Add(this.toolStripDeviceSetting);
            this.flowLayoutPanelToolbars.AutoSize = true;
            this.flowLayoutPanelToolbars.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelToolbars.Location = new System.Drawing.Point(0, 24);
            this.flowLayoutPanelToolbars.Size = new System.Drawing.Size(1100, 25);
            this.flowLayoutPanelToolbars.Name = "flowLayoutPanelToolbars";
            // 
            // toolStripFile
            // 
            this.toolStripFile.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripFile.Location = new System.Drawing.Point(3, 0);
            this.toolStripFile.Name = "toolStripFile";
            // 
            // toolStripDevice
            // 
            this.toolStripDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDeviceAdd,
            this.toolStripButtonDeviceDelete,
            this.toolStripButtonDeviceUp,
            this.toolStripButtonDeiviceDown,
            this.toolStripButtonDeviceSetting});
            this.toolStripDevice.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripDevice.Location = new System.Drawing.Point(3, 0);
            this.toolStripDevice.Name = "toolStripDevice";
            // 
            // toolStripButtonDeviceAdd
            // 
            this.toolStripButtonDeviceAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeviceAdd.Text = "Add";
            this.toolStripButtonDeviceAdd.Name = "toolStripButtonDeviceAdd";
            this.toolStripButtonDeviceAdd.Click += new System.EventHandler(this.toolStripButtonDeviceAdd_Click);
            // 
            // toolStripButtonDeviceDelete
            // 
            this.toolStripButtonDeviceDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeviceDelete.Text = "Delete";
            this.toolStripButtonDeviceDelete.Name = "toolStripButtonDeviceDelete";
            this.toolStripButtonDeviceDelete.Click += new System.EventHandler(this.toolStripButtonDeviceDelete_Click);
            // 
            // toolStripButtonDeviceUp
            // 
            this.toolStripButtonDeviceUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeviceUp.Text = "Up";
            this.toolStripButtonDeviceUp.Name = "toolStripButtonDeviceUp";
            this.toolStripButtonDeviceUp.Click += new System.EventHandler(this.toolStripButtonDeviceUp_Click);
            // 
            // toolStripButtonDeiviceDown
            // 
            this.toolStripButtonDeiviceDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeiviceDown.Text = "Down";
            this.toolStripButtonDeiviceDown.Name = "toolStripButtonDeiviceDown";
            this.toolStripButtonDeiviceDown.Click += new System.EventHandler(this.toolStripButtonDeiviceDown_Click);
            // 
            // toolStripButtonDeviceSetting
            // 
            this.toolStripButtonDeviceSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeviceSetting.Text = "Setting";
            this.toolStripButtonDeviceSetting.Name = "toolStripButtonDeviceSetting";
            this.toolStripButtonDeviceSetting.Click += new System.EventHandler(this.toolStripButtonDeviceSetting_Click);
            // 
            // toolStripData
            // 
            this.toolStripData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripButtonSubmit,
            this.toolComboBoxSearchChList,
            this.toolStripButtonSearch,
            this.toolStripButtonDisconnect});
            this.toolStripData.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripData.Location = new System.Drawing.Point(3, 0);
            this.toolStripData.Name = "toolStripData";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripButtonSubmit
            // 
            this.toolStripButtonSubmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSubmit.Text = "Submit";
            this.toolStripButtonSubmit.Name = "toolStripButtonSubmit";
            this.toolStripButtonSubmit.Click += new System.EventHandler(this.submitToolStripMenuItem_Click);
            // 
            // toolComboBoxSearchChList
            // 
            this.toolComboBoxSearchChList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboBoxSearchChList.Size = new System.Drawing.Size(160, 25);
            this.toolComboBoxSearchChList.Name = "toolComboBoxSearchChList";
            this.toolComboBoxSearchChList.DropDown += new System.EventHandler(this.toolComboBoxSearchChList_DropDown);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripButtonDisconnect
            // 
            this.toolStripButtonDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDisconnect.Text = "Disconnect";
            this.toolStripButtonDisconnect.Name = "toolStripButtonDisconnect";
            this.toolStripButtonDisconnect.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // toolStripDeviceSetting
            // 
            this.toolStripDeviceSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSystemOpt,
            this.toolStripButtonSiInterval,
            this.toolStripButtonTDTtime,
            this.toolStripButtonFan,
            this.toolStripButtonSN,
            this.toolStripButton_asi_mode});
            this.toolStripDeviceSetting.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripDeviceSetting.Location = new System.Drawing.Point(3, 0);
            this.toolStripDeviceSetting.Name = "toolStripDeviceSetting";
            // 
            // toolStripButtonSystemOpt
            // 
            this.toolStripButtonSystemOpt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSystemOpt.Text = "Options";
            this.toolStripButtonSystemOpt.Name = "toolStripButtonSystemOpt";
            // 
            // toolStripButtonSiInterval
            // 
            this.toolStripButtonSiInterval.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSiInterval.Text = "SI Interval";
            this.toolStripButtonSiInterval.Name = "toolStripButtonSiInterval";
            this.toolStripButtonSiInterval.Click += new System.EventHandler(this.sISendIntervalToolStripMenuItem_Click);
            // 
            // toolStripButtonTDTtime
            // 
            this.toolStripButtonTDTtime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTDTtime.Text = "TDT";
            this.toolStripButtonTDTtime.Name = "toolStripButtonTDTtime";
            this.toolStripButtonTDTtime.Click += new System.EventHandler(this.tDTTimeToolStripMenuItem_Click);
            // 
            // toolStripButtonFan
            // 
            this.toolStripButtonFan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFan.Text = "Fan";
            this.toolStripButtonFan.Name = "toolStripButtonFan";
            this.toolStripButtonFan.Click += new System.EventHandler(this.fanSettingToolStripMenuItem_Click);
            // 
            // toolStripButtonSN
            // 
            this.toolStripButtonSN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSN.Text = "SN";
            this.toolStripButtonSN.Name = "toolStripButtonSN";
            this.toolStripButtonSN.Click += new System.EventHandler(this.SNToolStripMenuItem_Click);
            // 
            // toolStripButton_asi_mode
            // 
            this.toolStripButton_asi_mode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_asi_mode.Text = "ASI Mode";
            this.toolStripButton_asi_mode.Name = "toolStripButton_asi_mode";
            this.toolStripButton_asi_mode.Click += new System.EventHandler(this.aSIOutModeToolStripMenuItem_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCurrDevice,
            this.toolStripStatusLabelDevInfo,
            this.toolStripProgressBar1});
            this.statusStripMain.Location = new System.Drawing.Point(0, 678);
            this.statusStripMain.Size = new System.Drawing.Size(1100, 22);
            this.statusStripMain.Name = "statusStripMain";
            // 
            // toolStripStatusLabelCurrDevice
            // 
            this.toolStripStatusLabelCurrDevice.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabelCurrDevice.Text = "NULL";
            this.toolStripStatusLabelCurrDevice.Name = "toolStripStatusLabelCurrDevice";
            // 
            // toolStripStatusLabelDevInfo
            // 
            this.toolStripStatusLabelDevInfo.Spring = true;
            this.toolStripStatusLabelDevInfo.Size = new System.Drawing.Size(836, 17);
            this.toolStripStatusLabelDevInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelDevInfo.Name = "toolStripStatusLabelDevInfo";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            // 
            // treeViewDevList
            // 
            this.treeViewDevList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewDevList.HideSelection = false;
            this.treeViewDevList.ImageIndex = 0;
            this.treeViewDevList.ImageList = this.imageListDev;
            this.treeViewDevList.Location = new System.Drawing.Point(0, 49);
            this.treeViewDevList.SelectedImageIndex = 0;
            this.treeViewDevList.Size = new System.Drawing.Size(180, 519);
            this.treeViewDevList.Name = "treeViewDevList";
            this.treeViewDevList.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewDevList_BeforeSelect);
            this.treeViewDevList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDevList_AfterSelect);
            // 
            // splitterDevList
            // 
            this.splitterDevList.Location = new System.Drawing.Point(180, 49);
            this.splitterDevList.Size = new System.Drawing.Size(3, 519);
            this.splitterDevList.Name = "splitterDevList";
            // 
            // listViewMessage
            // 
            this.listViewMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMessage});
            this.listViewMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewMessage.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewMessage.Location = new System.Drawing.Point(0, 568);
            this.listViewMessage.Size = new System.Drawing.Size(1100, 110);
            this.listViewMessage.View = System.Windows.Forms.View.Details;
            this.listViewMessage.Name = "listViewMessage";
            // 
            // tabControlModule
            // 
            this.tabControlModule.Controls.Add(this.tabPageSlot);
            this.tabControlModule.Controls.Add(this.tabPageStatus);
            this.tabControlModule.Controls.Add(this.tabPageMux);
            this.tabControlModule.Controls.Add(this.tabPageScrambler);
            this.tabControlModule.Controls.Add(this.tabPageQAM);
            this.tabControlModule.Controls.Add(this.tabPageIPoTS);
            this.tabControlModule.Controls.Add(this.tabPageSPTS);
            this.tabControlModule.Controls.Add(this.tabPageAvsEnc);
            this.tabControlModule.Controls.Add(this.tabPageMPEG2EnV1);
            this.tabControlModule.Controls.Add(this.tabPageCI);
            this.tabControlModule.Controls.Add(this.tabPageDNZ_4AS);
            this.tabControlModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlModule.ImageList = this.imageListDev;
            this.tabControlModule.Location = new System.Drawing.Point(183, 49);
            this.tabControlModule.SelectedIndex = 0;
            this.tabControlModule.Size = new System.Drawing.Size(917, 519);
            this.tabControlModule.Name = "tabControlModule";
            this.tabControlModule.SelectedIndexChanged += new System.EventHandler(this.tabControlModule_SelectedIndexChanged);
            // 
            // tabPageSlot
            // 
            this.tabPageSlot.Controls.Add(this.buttonSlotMainBoardStatus);
            this.tabPageSlot.Controls.Add(this.buttonSlotMainBoardASI);
            this.tabPageSlot.Controls.Add(this.buttonSlotMainBoardMux);
            this.tabPageSlot.Controls.Add(this.buttonSlotMainBoardScrambler);
            this.tabPageSlot.Controls.Add(this.buttonSlotMainBoardQAM);
            this.tabPageSlot.Controls.Add(this.buttonSlotIPoTS_Receive);
            this.tabPageSlot.Controls.Add(this.buttonSlotMainBoardIPoTS_Send);
            this.tabPageSlot.Controls.Add(this.buttonSlot1_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot1_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot2_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot2_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot3_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot3_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot4_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot4_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot5_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot5_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot6_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot6_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot7_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot7_2);
            this.tabPageSlot.Controls.Add(this.buttonSlot8_1);
            this.tabPageSlot.Controls.Add(this.buttonSlot8_2);
            this.tabPageSlot.ImageIndex = 4;
            this.tabPageSlot.Location = new System.Drawing.Point(4, 23);
            this.tabPageSlot.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSlot.Size = new System.Drawing.Size(909, 493);
            this.tabPageSlot.Text = "Device";
            this.tabPageSlot.UseVisualStyleBackColor = true;
            this.tabPageSlot.Name = "tabPageSlot";
            // 
            // buttonSlotMainBoardStatus
            // 
            this.buttonSlotMainBoardStatus.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotMainBoardStatus.ImageIndex = 3;
            this.buttonSlotMainBoardStatus.ImageList = this.imageListDev;
            this.buttonSlotMainBoardStatus.Location = new System.Drawing.Point(12, 12);
            this.buttonSlotMainBoardStatus.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotMainBoardStatus.Name = "buttonSlotMainBoardStatus";
            this.buttonSlotMainBoardStatus.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlotMainBoardASI
            // 
            this.buttonSlotMainBoardASI.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotMainBoardASI.ImageIndex = 2;
            this.buttonSlotMainBoardASI.ImageList = this.imageListDev;
            this.buttonSlotMainBoardASI.Location = new System.Drawing.Point(122, 12);
            this.buttonSlotMainBoardASI.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotMainBoardASI.Name = "buttonSlotMainBoardASI";
            this.buttonSlotMainBoardASI.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlotMainBoardMux
            // 
            this.buttonSlotMainBoardMux.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotMainBoardMux.ImageIndex = 6;
            this.buttonSlotMainBoardMux.ImageList = this.imageListDev;
            this.buttonSlotMainBoardMux.Location = new System.Drawing.Point(232, 12);
            this.buttonSlotMainBoardMux.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotMainBoardMux.Name = "buttonSlotMainBoardMux";
            this.buttonSlotMainBoardMux.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlotMainBoardScrambler
            // 
            this.buttonSlotMainBoardScrambler.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotMainBoardScrambler.ImageIndex = 7;
            this.buttonSlotMainBoardScrambler.ImageList = this.imageListDev;
            this.buttonSlotMainBoardScrambler.Location = new System.Drawing.Point(342, 12);
            this.buttonSlotMainBoardScrambler.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotMainBoardScrambler.Name = "buttonSlotMainBoardScrambler";
            this.buttonSlotMainBoardScrambler.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlotMainBoardQAM
            // 
            this.buttonSlotMainBoardQAM.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotMainBoardQAM.ImageIndex = 8;
            this.buttonSlotMainBoardQAM.ImageList = this.imageListDev;
            this.buttonSlotMainBoardQAM.Location = new System.Drawing.Point(452, 12);
            this.buttonSlotMainBoardQAM.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotMainBoardQAM.Name = "buttonSlotMainBoardQAM";
            this.buttonSlotMainBoardQAM.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlotIPoTS_Receive
            // 
            this.buttonSlotIPoTS_Receive.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotIPoTS_Receive.ImageIndex = 10;
            this.buttonSlotIPoTS_Receive.ImageList = this.imageListDev;
            this.buttonSlotIPoTS_Receive.Location = new System.Drawing.Point(562, 12);
            this.buttonSlotIPoTS_Receive.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotIPoTS_Receive.Name = "buttonSlotIPoTS_Receive";
            this.buttonSlotIPoTS_Receive.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlotMainBoardIPoTS_Send
            // 
            this.buttonSlotMainBoardIPoTS_Send.BackColor = System.Drawing.Color.Silver;
            this.buttonSlotMainBoardIPoTS_Send.ImageIndex = 11;
            this.buttonSlotMainBoardIPoTS_Send.ImageList = this.imageListDev;
            this.buttonSlotMainBoardIPoTS_Send.Location = new System.Drawing.Point(672, 12);
            this.buttonSlotMainBoardIPoTS_Send.Size = new System.Drawing.Size(105, 45);
            this.buttonSlotMainBoardIPoTS_Send.Name = "buttonSlotMainBoardIPoTS_Send";
            this.buttonSlotMainBoardIPoTS_Send.Click += new System.EventHandler(this.buttonSlotMainBoard_Click);
            // 
            // buttonSlot1_1
            // 
            this.buttonSlot1_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot1_1.Enabled = false;
            this.buttonSlot1_1.Location = new System.Drawing.Point(12, 75);
            this.buttonSlot1_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot1_1.Name = "buttonSlot1_1";
            this.buttonSlot1_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot1_2
            // 
            this.buttonSlot1_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot1_2.Enabled = false;
            this.buttonSlot1_2.Location = new System.Drawing.Point(12, 130);
            this.buttonSlot1_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot1_2.Name = "buttonSlot1_2";
            this.buttonSlot1_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot2_1
            // 
            this.buttonSlot2_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot2_1.Enabled = false;
            this.buttonSlot2_1.Location = new System.Drawing.Point(122, 75);
            this.buttonSlot2_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot2_1.Name = "buttonSlot2_1";
            this.buttonSlot2_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot2_2
            // 
            this.buttonSlot2_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot2_2.Enabled = false;
            this.buttonSlot2_2.Location = new System.Drawing.Point(122, 130);
            this.buttonSlot2_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot2_2.Name = "buttonSlot2_2";
            this.buttonSlot2_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot3_1
            // 
            this.buttonSlot3_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot3_1.Enabled = false;
            this.buttonSlot3_1.Location = new System.Drawing.Point(232, 75);
            this.buttonSlot3_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot3_1.Name = "buttonSlot3_1";
            this.buttonSlot3_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot3_2
            // 
            this.buttonSlot3_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot3_2.Enabled = false;
            this.buttonSlot3_2.Location = new System.Drawing.Point(232, 130);
            this.buttonSlot3_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot3_2.Name = "buttonSlot3_2";
            this.buttonSlot3_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot4_1
            // 
            this.buttonSlot4_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot4_1.Enabled = false;
            this.buttonSlot4_1.Location = new System.Drawing.Point(342, 75);
            this.buttonSlot4_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot4_1.Name = "buttonSlot4_1";
            this.buttonSlot4_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot4_2
            // 
            this.buttonSlot4_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot4_2.Enabled = false;
            this.buttonSlot4_2.Location = new System.Drawing.Point(342, 130);
            this.buttonSlot4_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot4_2.Name = "buttonSlot4_2";
            this.buttonSlot4_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot5_1
            // 
            this.buttonSlot5_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot5_1.Enabled = false;
            this.buttonSlot5_1.Location = new System.Drawing.Point(452, 75);
            this.buttonSlot5_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot5_1.Name = "buttonSlot5_1";
            this.buttonSlot5_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot5_2
            // 
            this.buttonSlot5_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot5_2.Enabled = false;
            this.buttonSlot5_2.Location = new System.Drawing.Point(452, 130);
            this.buttonSlot5_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot5_2.Name = "buttonSlot5_2";
            this.buttonSlot5_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot6_1
            // 
            this.buttonSlot6_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot6_1.Enabled = false;
            this.buttonSlot6_1.Location = new System.Drawing.Point(562, 75);
            this.buttonSlot6_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot6_1.Name = "buttonSlot6_1";
            this.buttonSlot6_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot6_2
            // 
            this.buttonSlot6_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot6_2.Enabled = false;
            this.buttonSlot6_2.Location = new System.Drawing.Point(562, 130);
            this.buttonSlot6_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot6_2.Name = "buttonSlot6_2";
            this.buttonSlot6_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot7_1
            // 
            this.buttonSlot7_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot7_1.Enabled = false;
            this.buttonSlot7_1.Location = new System.Drawing.Point(672, 75);
            this.buttonSlot7_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot7_1.Name = "buttonSlot7_1";
            this.buttonSlot7_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot7_2
            // 
            this.buttonSlot7_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot7_2.Enabled = false;
            this.buttonSlot7_2.Location = new System.Drawing.Point(672, 130);
            this.buttonSlot7_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot7_2.Name = "buttonSlot7_2";
            this.buttonSlot7_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot8_1
            // 
            this.buttonSlot8_1.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot8_1.Enabled = false;
            this.buttonSlot8_1.Location = new System.Drawing.Point(782, 75);
            this.buttonSlot8_1.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot8_1.Name = "buttonSlot8_1";
            this.buttonSlot8_1.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // buttonSlot8_2
            // 
            this.buttonSlot8_2.BackColor = System.Drawing.Color.Silver;
            this.buttonSlot8_2.Enabled = false;
            this.buttonSlot8_2.Location = new System.Drawing.Point(782, 130);
            this.buttonSlot8_2.Size = new System.Drawing.Size(105, 50);
            this.buttonSlot8_2.Name = "buttonSlot8_2";
            this.buttonSlot8_2.Click += new System.EventHandler(this.buttonSlotx_x_Click);
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.listViewStatus);
            this.tabPageStatus.Controls.Add(this.listViewStatus2);
            this.tabPageStatus.ImageIndex = 3;
            this.tabPageStatus.Location = new System.Drawing.Point(4, 23);
            this.tabPageStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStatus.Size = new System.Drawing.Size(909, 493);
            this.tabPageStatus.Text = "Status";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            this.tabPageStatus.Name = "tabPageStatus";
            // 
            // listViewStatus
            // 
            this.listViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStatus.Location = new System.Drawing.Point(3, 3);
            this.listViewStatus.Size = new System.Drawing.Size(647, 389);
            this.listViewStatus.View = System.Windows.Forms.View.List;
            this.listViewStatus.Name = "listViewStatus";
            // 
            // listViewStatus2
            // 
            this.listViewStatus2.Dock = System.Windows.Forms.DockStyle.Right;
            this.listViewStatus2.Location = new System.Drawing.Point(650, 3);
            this.listViewStatus2.Size = new System.Drawing.Size(400, 389);
            this.listViewStatus2.View = System.Windows.Forms.View.List;
            this.listViewStatus2.Name = "listViewStatus2";
            // 
            // tabPageMux
            // 
            this.tabPageMux.Controls.Add(this.multiplexer1);
            this.tabPageMux.ImageIndex = 6;
            this.tabPageMux.Location = new System.Drawing.Point(4, 23);
            this.tabPageMux.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMux.Size = new System.Drawing.Size(909, 493);
            this.tabPageMux.Text = "Mux";
            this.tabPageMux.UseVisualStyleBackColor = true;
            this.tabPageMux.Name = "tabPageMux";
            // 
            // multiplexer1
            // 
            this.multiplexer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiplexer1.Location = new System.Drawing.Point(3, 3);
            this.multiplexer1.Size = new System.Drawing.Size(387, 389);
            this.multiplexer1.Name = "multiplexer1";
            // 
            // tabPageScrambler
            // 
            this.tabPageScrambler.Controls.Add(this.scrambler1);
            this.tabPageScrambler.ImageIndex = 7;
            this.tabPageScrambler.Location = new System.Drawing.Point(4, 23);
            this.tabPageScrambler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScrambler.Size = new System.Drawing.Size(909, 493);
            this.tabPageScrambler.Text = "Scrambler";
            this.tabPageScrambler.UseVisualStyleBackColor = true;
            this.tabPageScrambler.Name = "tabPageScrambler";
            // 
            // scrambler1
            // 
            this.scrambler1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrambler1.Location = new System.Drawing.Point(3, 3);
            this.scrambler1.Size = new System.Drawing.Size(387, 389);
            this.scrambler1.Name = "scrambler1";
            // 
            // tabPageQAM
            // 
            this.tabPageQAM.Controls.Add(this.hexEditorQAM);
            this.tabPageQAM.ImageIndex = 8;
            this.tabPageQAM.Location = new System.Drawing.Point(4, 23);
            this.tabPageQAM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQAM.Size = new System.Drawing.Size(909, 493);
            this.tabPageQAM.Text = "QAM";
            this.tabPageQAM.UseVisualStyleBackColor = true;
            this.tabPageQAM.Name = "tabPageQAM";
            // 
            // hexEditorQAM
            // 
            this.hexEditorQAM.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorQAM.AutoSize = false;
            this.hexEditorQAM.Location = new System.Drawing.Point(3, 3);
            this.hexEditorQAM.Size = new System.Drawing.Size(387, 389);
            this.hexEditorQAM.Name = "hexEditorQAM";
            // 
            // tabPageIPoTS
            // 
            this.tabPageIPoTS.Controls.Add(this.hexEditorIPoTSrx);
            this.tabPageIPoTS.Controls.Add(this.hexEditorIPoTStx);
            this.tabPageIPoTS.ImageIndex = 9;
            this.tabPageIPoTS.Location = new System.Drawing.Point(4, 23);
            this.tabPageIPoTS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIPoTS.Size = new System.Drawing.Size(909, 493);
            this.tabPageIPoTS.Text = "IPoTS";
            this.tabPageIPoTS.UseVisualStyleBackColor = true;
            this.tabPageIPoTS.Name = "tabPageIPoTS";
            // 
            // hexEditorIPoTSrx
            // 
            this.hexEditorIPoTSrx.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorIPoTSrx.AutoSize = false;
            this.hexEditorIPoTSrx.Location = new System.Drawing.Point(3, 3);
            this.hexEditorIPoTSrx.Size = new System.Drawing.Size(387, 389);
            this.hexEditorIPoTSrx.Name = "hexEditorIPoTSrx";
            // 
            // hexEditorIPoTStx
            // 
            this.hexEditorIPoTStx.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorIPoTStx.AutoSize = false;
            this.hexEditorIPoTStx.Location = new System.Drawing.Point(3, 3);
            this.hexEditorIPoTStx.Size = new System.Drawing.Size(387, 389);
            this.hexEditorIPoTStx.Name = "hexEditorIPoTStx";
            // 
            // tabPageSPTS
            // 
            this.tabPageSPTS.Controls.Add(this.hexEditorSPTS);
            this.tabPageSPTS.ImageIndex = 14;
            this.tabPageSPTS.Location = new System.Drawing.Point(4, 23);
            this.tabPageSPTS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSPTS.Size = new System.Drawing.Size(909, 493);
            this.tabPageSPTS.Text = "SPTS";
            this.tabPageSPTS.UseVisualStyleBackColor = true;
            this.tabPageSPTS.Name = "tabPageSPTS";
            // 
            // hexEditorSPTS
            // 
            this.hexEditorSPTS.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorSPTS.AutoSize = false;
            this.hexEditorSPTS.Location = new System.Drawing.Point(3, 3);
            this.hexEditorSPTS.Size = new System.Drawing.Size(387, 389);
            this.hexEditorSPTS.Name = "hexEditorSPTS";
            // 
            // tabPageAvsEnc
            // 
            this.tabPageAvsEnc.Controls.Add(this.hexEditorAvsEncSource);
            this.tabPageAvsEnc.Controls.Add(this.hexEditorAvsEnc);
            this.tabPageAvsEnc.ImageIndex = 15;
            this.tabPageAvsEnc.Location = new System.Drawing.Point(4, 23);
            this.tabPageAvsEnc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAvsEnc.Size = new System.Drawing.Size(909, 493);
            this.tabPageAvsEnc.Text = "AVS Encoder";
            this.tabPageAvsEnc.UseVisualStyleBackColor = true;
            this.tabPageAvsEnc.Name = "tabPageAvsEnc";
            // 
            // hexEditorAvsEncSource
            // 
            this.hexEditorAvsEncSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorAvsEncSource.AutoSize = false;
            this.hexEditorAvsEncSource.Location = new System.Drawing.Point(3, 3);
            this.hexEditorAvsEncSource.Size = new System.Drawing.Size(387, 389);
            this.hexEditorAvsEncSource.Name = "hexEditorAvsEncSource";
            // 
            // hexEditorAvsEnc
            // 
            this.hexEditorAvsEnc.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorAvsEnc.AutoSize = false;
            this.hexEditorAvsEnc.Location = new System.Drawing.Point(3, 3);
            this.hexEditorAvsEnc.Size = new System.Drawing.Size(387, 389);
            this.hexEditorAvsEnc.Name = "hexEditorAvsEnc";
            // 
            // tabPageMPEG2EnV1
            // 
            this.tabPageMPEG2EnV1.Controls.Add(this.hexEditorMPEG2EnV1);
            this.tabPageMPEG2EnV1.ImageIndex = 5;
            this.tabPageMPEG2EnV1.Location = new System.Drawing.Point(4, 23);
            this.tabPageMPEG2EnV1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMPEG2EnV1.Size = new System.Drawing.Size(909, 493);
            this.tabPageMPEG2EnV1.Text = "MPEG-2 Encoder";
            this.tabPageMPEG2EnV1.UseVisualStyleBackColor = true;
            this.tabPageMPEG2EnV1.Name = "tabPageMPEG2EnV1";
            // 
            // hexEditorMPEG2EnV1
            // 
            this.hexEditorMPEG2EnV1.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexEditorMPEG2EnV1.AutoSize = false;
            this.hexEditorMPEG2EnV1.Location = new System.Drawing.Point(3, 3);
            this.hexEditorMPEG2EnV1.Size = new System.Drawing.Size(387, 389);
            this.hexEditorMPEG2EnV1.Name = "hexEditorMPEG2EnV1";
            // 
            // tabPageCI
            // 
            this.tabPageCI.Controls.Add(this.xDNCI1FControl1);
            this.tabPageCI.ImageIndex = 13;
            this.tabPageCI.Location = new System.Drawing.Point(4, 23);
            this.tabPageCI.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCI.Size = new System.Drawing.Size(909, 493);
            this.tabPageCI.Text = "CI";
            this.tabPageCI.UseVisualStyleBackColor = true;
            this.tabPageCI.Name = "tabPageCI";
            // 
            // xDNCI1FControl1
            // 
            this.xDNCI1FControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xDNCI1FControl1.Location = new System.Drawing.Point(3, 3);
            this.xDNCI1FControl1.Size = new System.Drawing.Size(903, 487);
            this.xDNCI1FControl1.Name = "xDNCI1FControl1";
            this.xDNCI1FControl1.SetTuner += new xDNCI_1F.xNDCIEvent.RequestPostEventHandler(this.xDNCI1FControl1_SetTuner);
            this.xDNCI1FControl1.SetParam += new xDNCI_1F.xNDCIEvent.RequestPostEventHandler(this.xDNCI1FControl1_SetParam);
            // 
            // tabPageDNZ_4AS
            // 
            this.tabPageDNZ_4AS.Controls.Add(this.lanteVelControl1);
            this.tabPageDNZ_4AS.ImageIndex = 12;
            this.tabPageDNZ_4AS.Location = new System.Drawing.Point(4, 23);
            this.tabPageDNZ_4AS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDNZ_4AS.Size = new System.Drawing.Size(909, 493);
            this.tabPageDNZ_4AS.Text = "DNZ-4AS";
            this.tabPageDNZ_4AS.UseVisualStyleBackColor = true;
            this.tabPageDNZ_4AS.Name = "tabPageDNZ_4AS";
            // 
            // lanteVelControl1
            // 
            this.lanteVelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanteVelControl1.Location = new System.Drawing.Point(3, 3);
            this.lanteVelControl1.Size = new System.Drawing.Size(387, 389);
            this.lanteVelControl1.Name = "lanteVelControl1";
            this.lanteVelControl1.SendMsg += new System.EventHandler<lanteVel.lanteVelEvent.SendMsgEventArgs>(this.lanteVelControl1_SendMsg);
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 1000;
            this.columnHeaderMessage.Name = "columnHeaderMessage";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tabControlModule);
            this.Controls.Add(this.splitterDevList);
            this.Controls.Add(this.treeViewDevList);
            this.Controls.Add(this.listViewMessage);
            this.Controls.Add(this.flowLayoutPanelToolbars);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlroNo";
            this.tabControlModule.ResumeLayout(false);
            this.tabPageDNZ_4AS.ResumeLayout(false);
            this.tabPageCI.ResumeLayout(false);
            this.tabPageMPEG2EnV1.ResumeLayout(false);
            this.tabPageAvsEnc.ResumeLayout(false);
            this.tabPageSPTS.ResumeLayout(false);
            this.tabPageIPoTS.ResumeLayout(false);
            this.tabPageQAM.ResumeLayout(false);
            this.tabPageScrambler.ResumeLayout(false);
            this.tabPageMux.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.tabPageSlot.ResumeLayout(false);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.flowLayoutPanelToolbars.ResumeLayout(false);
            this.flowLayoutPanelToolbars.PerformLayout();
            this.toolStripDeviceSetting.ResumeLayout(false);
            this.toolStripDeviceSetting.PerformLayout();
            this.toolStripData.ResumeLayout(false);
            this.toolStripData.PerformLayout();
            this.toolStripDevice.ResumeLayout(false);
            this.toolStripDevice.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageListDev;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem titleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceAddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem submitToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox MenuComboBoxSearchChList;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sISendIntervalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDTTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fanSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyDeviceIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factorySettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lOGOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSIOutModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slotBoardSNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slotDriverTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStrip toolStripFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeviceAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeviceDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeviceUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeiviceDown;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeviceSetting;
        private System.Windows.Forms.ToolStrip toolStripDevice;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonSubmit;
        private System.Windows.Forms.ToolStripComboBox toolComboBoxSearchChList;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisconnect;
        private System.Windows.Forms.ToolStrip toolStripData;
        private System.Windows.Forms.ToolStripButton toolStripButtonSystemOpt;
        private System.Windows.Forms.ToolStripButton toolStripButtonSiInterval;
        private System.Windows.Forms.ToolStripButton toolStripButtonTDTtime;
        private System.Windows.Forms.ToolStripButton toolStripButtonFan;
        private System.Windows.Forms.ToolStripButton toolStripButtonSN;
        private System.Windows.Forms.ToolStripButton toolStripButton_asi_mode;
        private System.Windows.Forms.ToolStrip toolStripDeviceSetting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelToolbars;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCurrDevice;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDevInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.TreeView treeViewDevList;
        private System.Windows.Forms.Splitter splitterDevList;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.ListView listViewMessage;
        private System.Windows.Forms.Button buttonSlotMainBoardStatus;
        private System.Windows.Forms.Button buttonSlotMainBoardASI;
        private System.Windows.Forms.Button buttonSlotMainBoardMux;
        private System.Windows.Forms.Button buttonSlotMainBoardScrambler;
        private System.Windows.Forms.Button buttonSlotMainBoardQAM;
        private System.Windows.Forms.Button buttonSlotIPoTS_Receive;
        private System.Windows.Forms.Button buttonSlotMainBoardIPoTS_Send;
        private System.Windows.Forms.Button buttonSlot1_1;
        private System.Windows.Forms.Button buttonSlot1_2;
        private System.Windows.Forms.Button buttonSlot2_1;
        private System.Windows.Forms.Button buttonSlot2_2;
        private System.Windows.Forms.Button buttonSlot3_1;
        private System.Windows.Forms.Button buttonSlot3_2;
        private System.Windows.Forms.Button buttonSlot4_1;
        private System.Windows.Forms.Button buttonSlot4_2;
        private System.Windows.Forms.Button buttonSlot5_1;
        private System.Windows.Forms.Button buttonSlot5_2;
        private System.Windows.Forms.Button buttonSlot6_1;
        private System.Windows.Forms.Button buttonSlot6_2;
        private System.Windows.Forms.Button buttonSlot7_1;
        private System.Windows.Forms.Button buttonSlot7_2;
        private System.Windows.Forms.Button buttonSlot8_1;
        private System.Windows.Forms.Button buttonSlot8_2;
        private System.Windows.Forms.TabPage tabPageSlot;
        private System.Windows.Forms.ListView listViewStatus2;
        private System.Windows.Forms.ListView listViewStatus;
        private System.Windows.Forms.TabPage tabPageStatus;
        private wfControl.Multiplexer multiplexer1;
        private System.Windows.Forms.TabPage tabPageMux;
        private wfControl.Scrambler scrambler1;
        private System.Windows.Forms.TabPage tabPageScrambler;
        private MyControl.HexEditor hexEditorQAM;
        private System.Windows.Forms.TabPage tabPageQAM;
        private MyControl.HexEditor hexEditorIPoTStx;
        private MyControl.HexEditor hexEditorIPoTSrx;
        private System.Windows.Forms.TabPage tabPageIPoTS;
        private MyControl.HexEditor hexEditorSPTS;
        private System.Windows.Forms.TabPage tabPageSPTS;
        private MyControl.HexEditor hexEditorAvsEnc;
        private MyControl.HexEditor hexEditorAvsEncSource;
        private System.Windows.Forms.TabPage tabPageAvsEnc;
        private MyControl.HexEditor hexEditorMPEG2EnV1;
        private System.Windows.Forms.TabPage tabPageMPEG2EnV1;
        private xDNCI_1F.xDNCI1FControl xDNCI1FControl1;
        private System.Windows.Forms.TabPage tabPageCI;
        private lanteVel.lanteVelControl lanteVelControl1;
        private System.Windows.Forms.TabPage tabPageDNZ_4AS;
        private System.Windows.Forms.TabControl tabControlModule;
    }
}
