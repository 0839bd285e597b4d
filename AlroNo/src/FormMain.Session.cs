/*
 * Runs the main window's exchanges with the devices listed in the tree. Each tree node's Tag holds
 * a ClsDevice, and the selected one is the device every handler works on. A session starts when a
 * handler clears the single snmp socket, points it at the device, sets the device's MsgType and
 * ParamType, and assigns TxBuf. Only one exchange runs at a time, and the fields slotEvt and
 * bRefreshSlotParam carry state between replies. A read ends in disconnectToolStripMenuItem_Click,
 * which copies the device into the controls; a write first copies the controls back into the
 * device. The device list is stored in the ini and rewritten after every add, delete, move or
 * edit.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using AlroNo.SNMP;
using AlroNo.iniFile;
using wfControl.Slot.Port;

namespace AlroNo
{
    /// <summary>
    /// A slot dialog that gives back two buffers: the one kept on the device and the one sent.
    /// </summary>
    interface ISlotParamDlg
    {
        byte[] GetSysParamBuffer();
        byte[] GetSetParamBuffer();
    }

    /// <summary>
    /// A dialog open while its slot card answers TT messages; FormMain hands each answer on.
    /// </summary>
    interface ISlotTTMsg
    {
        void Parser(byte[] msg);
    }

    public partial class FormMain : Form
    {
        /// <summary>
        /// Holds the device list and supplies the message texts through Format and GetString. Its
        /// currPath is handed to the setting dialogs and the child controls.
        /// </summary>
        private ClsFenbenoIni xIni;
        private ClsSNMP snmp;
        /// <summary>
        /// The program's folder, where the parts find their own ini files.
        /// </summary>
        private string currPath;
        /// <summary>
        /// Holds at most 64 devices. The constructor and the add button stop at devList.Length, and
        /// SaveDevList rebuilds the array at the same length in tree order.
        /// </summary>
        private ClsDevice[] devList = new ClsDevice[64];
        private ISlotParamDlg slotIfDlg = null;
        /// <summary>
        /// When this refers to the same object as slotcm3_3chDemS2biss, a finished read is handed
        /// to that dialog.
        /// </summary>
        private ISlotTTMsg slotIfTTMsg = null;
        private FormCM3_3chDemS2biss slotcm3_3chDemS2biss = null;
        /// <summary>
        /// What follows a slot write (EnumSlotEvent order): 1 CI tuner, 2 DNCI1F parameters,
        /// 3 DNCI1F tuner, 4 S2 BISS; 0 a slot button.
        /// </summary>
        private int slotEvt = 0;
        /// <summary>
        /// Set while one slot is read back after a write, so the read stops after it.
        /// </summary>
        private bool bRefreshSlotParam = false;
        /// <summary>
        /// The module pages in their fixed order. devCopyToUserControl pairs this array index by
        /// index with its show array, so both must keep the same length and order.
        /// </summary>
        private TabPage[] modulePages;

        public FormMain()
        {
            InitializeComponent();
            for (int i = 0; i < 16; i++)
                imageListDev.Images.Add(new Bitmap(16, 16));
            modulePages = new TabPage[] { tabPageSlot, tabPageStatus, tabPageMux, tabPageScrambler, tabPageQAM, tabPageIPoTS,
                tabPageSPTS, tabPageAvsEnc, tabPageMPEG2EnV1, tabPageCI, tabPageDNZ_4AS };
            // The ini path is built from the program folder, not the working directory.
            currPath = AppDomain.CurrentDomain.BaseDirectory;
            xIni = new ClsFenbenoIni(System.IO.Path.Combine(currPath, "AlroNo.ini"));
            snmp = new ClsSNMP(10000);
            // Only a positive Port entry replaces the socket's port; otherwise the port set by
            // ClsSNMP stays.
            if (xIni.GetInt("Device", "Port") > 0)
                snmp.socket.Port = xIni.GetInt("Device", "Port");
            multiplexer1.iniPath = xIni.currPath;
            xDNCI1FControl1.iniFile = xIni.currPath;
            multiplexer1.bindScrambler(scrambler1);
            // The device list: names and addresses kept in the ini, in tree order.
            string[] names = xIni.GetStringArray("Device", "Name");
            string[] ips = xIni.GetStringArray("Device", "IP");
            IPAddress ip;
            // The loop stops once the tree holds as many nodes as devList has slots. Entries whose
            // IP fails to parse are skipped. The device is stored at the node count, not at i, so
            // devList stays packed. For example, if the first IP is invalid and the second is
            // valid, the second goes to devList[0] with names[1] as its name. A missing name
            // becomes empty.
            for (int i = 0; i < ips.Length && treeViewDevList.Nodes.Count < devList.Length; i++)
            {
                if (!IPAddress.TryParse(ips[i], out ip))
                    continue;
                ClsDevice dev = new ClsDevice();
                dev.IP = ip;
                dev.DevName = i < names.Length ? names[i] : "";
                devList[treeViewDevList.Nodes.Count] = dev;
                treeViewDevList.Nodes.Add(GreatDevlistNode(dev));
            }
            // Runs the selection handler by hand so the window matches the starting selection,
            // which may be none.
            treeViewDevList_AfterSelect(treeViewDevList, null);
            // The timer starts last, once the list and the controls are in place; timer1_Tick
            // drives the exchanges.
            timer1.Start();
        }

        /// <summary>
        /// Adds a line to the message list; a null or empty text (no socket error) adds nothing.
        /// </summary>
        private void messageOut(string text, MessageBoxIcon icon, bool flag)
        {
            if (string.IsNullOrEmpty(text))
                return;
            // Each line starts with the local time and two spaces, for example "14:05:09  text".
            ListViewItem item = listViewMessage.Items.Add(DateTime.Now.ToString("HH:mm:ss  ") + text);
            // Error lines are red and Exclamation lines dark orange; any other icon keeps the
            // list's default colour.
            if (icon == MessageBoxIcon.Error)
                item.ForeColor = Color.Red;
            else if (icon == MessageBoxIcon.Exclamation)
                item.ForeColor = Color.DarkOrange;
            item.EnsureVisible();
        }

        private TreeNode GreatDevlistNode(ClsDevice dev)
        {
            // The node text is "name (IP)", and image index 1 is used whether or not the node is
            // selected. The Tag carries the device, which is how every handler finds it again.
            // toolStripButtonDeviceSetting_Click also reuses this method to rebuild the text.
            TreeNode node = new TreeNode(dev.DevName + " (" + dev.IP + ")", 1, 1);
            node.Tag = dev;
            return node;
        }

        /// <summary>
        /// Starts the read of the whole device; parseParamGet carries it on reply by reply.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            snmpConnectingUI();
            // The socket is cleared before the target and timer are set, so nothing left from an
            // earlier exchange is sent.
            snmp.socket.Clear();
            snmp.socket.RemoteIP = dev.IP;
            snmp.socket.timer = 0;
            // The read starts on channel 0 with ParamAll_Dev. Setting MsgType to a read is what
            // disconnect later tests to decide whether to copy the data into the controls.
            dev.channel = 0;
            dev.MsgType = ClsSNMP.GET_RESQUST_MESSAGE;
            dev.ParamType = ParamAll_Dev;
            // The request carries the ParamAll_Dev parameter with a null value.
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                ClsSNMP.greatParam(dev.ParamType, null));
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
        }

        /// <summary>
        /// Ends the session: the device goes idle, the controls show what a read brought, and the
        /// page's menus come back.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            snmp.socket.timer = 0;
            toolStripProgressBar1.Value = 0;
            if (treeViewDevList.SelectedNode != null)
            {
                ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                // MsgType has to be tested before it is cleared. Only a read copies the device
                // into the controls, so the end of a write leaves the user's edits on screen.
                bool read = dev.MsgType == ClsSNMP.GET_RESQUST_MESSAGE;
                dev.MsgType = 0;
                dev.ParamType = 0;
                if (read)
                {
                    devCopyToUserControl();
                    // The open S2 BISS dialog goes on with its search, or takes the programs found.
                    if (slotIfTTMsg != null && slotIfTTMsg == slotcm3_3chDemS2biss)
                        slotcm3_3chDemS2biss.ReadDone(multiplexer1);
                }
            }
            // Runs even when no device is selected, so the page's menus are always restored.
            tabControlModule_SelectedIndexChanged(tabControlModule, null);
        }

        /// <summary>
        /// Sends the selected page's module; timer1_Tick calls SubmitDevParmeter to start it.
        /// </summary>
        private void submitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            // The controls are copied into dev before anything is sent, so every message built
            // later carries the on-screen edits.
            UserControlCopyToDev(dev);
            snmpConnectingUI();
            snmp.socket.Clear();
            snmp.socket.RemoteIP = dev.IP;
            snmp.socket.timer = 0;
            slotEvt = 0;
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            // No TxBuf is set here. ParamType 0 with SET_VALUE_MESSAGE leaves the first message to
            // SubmitDevParmeter.
            dev.ParamType = 0;
        }

        /// <summary>
        /// The first message of the page's write; parseParamSet sends the rest as each is acknowledged.
        /// </summary>
        private void SubmitDevParmeter()
        {
            // A node must be selected when this runs.
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            TabPage page = tabControlModule.SelectedTab;
            object[] msg = null;
            byte[] sector;
            dev.channel = 0;
            // Both sector counters start at 0, so a datagram split into sectors is sent from its
            // first sector.
            snmp.currNum = snmp.lastNum = 0;
            // The cases go by the selected page's ImageIndex, not its position, so hidden pages do
            // not shift them. With no page selected the value is 0, which matches no case and
            // reaches the empty-message path.
            switch (page == null ? 0 : page.ImageIndex)
            {
                case 5:
                    // A module with no ports has nothing to send, so msg stays null.
                    if (dev.mpeg2env1.port.Length == 0)
                        break;
                    dev.ParamType = ParamMux_Ch1;
                    // All ten values go in one message: NetworkID, TSID and SiSend, then port 0's
                    // rate, send flag and buffers. Each is cast to the width its parameter takes,
                    // for example ushort for NetworkID and uint for TsRate.
                    msg = new object[] { ClsSNMP.greatParam(ParamNetworkID, (ushort)dev.mpeg2env1.NetworkID),
                        ClsSNMP.greatParam(ParamTSID, (ushort)dev.mpeg2env1.TSID),
                        ClsSNMP.greatParam(ParamSiSend, (byte)dev.mpeg2env1.SiSend),
                        ClsSNMP.greatParam(ParamTsRate, (uint)dev.mpeg2env1.port[0].tsRate),
                        ClsSNMP.greatParam(ParamSendEn, (byte)dev.mpeg2env1.port[0].sendEn),
                        ClsSNMP.greatParam(ParamSDT_CustomPrivate, dev.mpeg2env1.port[0].sdtPrivate),
                        ClsSNMP.greatParam(ParamVideoBuffer, dev.mpeg2env1.port[0].videoBuffer),
                        ClsSNMP.greatParam(ParamAudioBuffer, dev.mpeg2env1.port[0].audioBuffer),
                        ClsSNMP.greatParam(ParamGopBuffer, dev.mpeg2env1.port[0].gopBuffer),
                        ClsSNMP.greatParam(ParamSiBuffer, dev.mpeg2env1.port[0].siBuffer) };
                    // The message always names channel 1, since only port 0 is sent.
                    messageOut(xIni.Format("FormMain", "Message.SetMPEG2EnCH.Text", 1), MessageBoxIcon.Asterisk, true);
                    break;
                case 6:
                case 7:
                    // The mux outputs one by one in sectors, then the scrambler (0x90, then 0x94).
                    if (dev.outPortNum == 0)
                        break;
                    // The write starts at the device's first output channel, SnmpStartChout, with
                    // output TS 0.
                    dev.channel = dev.SnmpStartChout;
                    dev.ParamType = ParamSlotInParam;
                    // getSectorOfDatagram gives the part of output TS 0 for sector currNum and
                    // sets lastNum. greatDatagram wraps that part with both numbers.
                    sector = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum, dev.getOutTS(0));
                    msg = new object[] { ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, sector) };
                    messageOut(xIni.Format("FormMain", "Message.SetMuxOutputTS.Text", 1), MessageBoxIcon.Asterisk, true);
                    break;
                case 8:
                    dev.ParamType = ParamQam;
                    msg = new object[] { ClsSNMP.greatParam(ParamQam, dev.qam.Buffer) };
                    break;
                case 9:
                    dev.ParamType = ParamIpoTSTx;
                    // The transmit and receive buffers go together in one message under
                    // ParamIpoTSTx.
                    msg = new object[] { ClsSNMP.greatParam(ParamIpoTSTx, dev.IPoTStx.Buffer), ClsSNMP.greatParam(ParamIpoTSRx, dev.IPoTSrx.Buffer) };
                    break;
                case 13:
                    // The CI module's write goes through DNCI1FSetParam on channel 0, and the
                    // method returns so the shared send below is skipped.
                    DNCI1FSetParam(0, dev.DNCI1F.paramBuffer);
                    return;
                case 14:
                    dev.channel = dev.SnmpStartChout;
                    dev.ParamType = ParamSPTSTable;
                    // The SPTS table is sent in sectors like the mux outputs, starting at
                    // SnmpStartChout.
                    sector = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum, dev.sptsMux.Buffer);
                    msg = new object[] { ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, sector) };
                    break;
                case 15:
                    dev.ParamType = ParamAvsEnc;
                    msg = new object[] { ClsSNMP.greatParam(ParamAvsEnc, dev.AvsEnc.Buffer), ClsSNMP.greatParam(ParamAvsEncSource, dev.avsEncSource.Buffer) };
                    break;
            }
            // A page with nothing to send ends the session at once through the disconnect handler
            // instead of leaving it open. This covers an unknown page, no MPEG2 ports, or no
            // outputs.
            if (msg == null)
            {
                disconnectToolStripMenuItem_Click(null, null);
                return;
            }
            // Every message in the switch is sent on dev.channel, which the case set or left at 0.
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, msg);
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
        }

        /// <summary>
        /// After a slot write, reads that slot back alone: the channel of the write just answered.
        /// </summary>
        private void refreshDviceParamAfterConfigure()
        {
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            // The channel byte is taken from the message just sent before Clear and the new TxBuf
            // replace it.
            byte ch = snmp.socket.TxBuf[2];
            snmpConnectingUI();
            snmp.socket.Clear();
            snmp.socket.RemoteIP = dev.IP;
            snmp.socket.timer = 0;
            bRefreshSlotParam = true;
            dev.channel = ch;
            dev.MsgType = ClsSNMP.GET_RESQUST_MESSAGE;
            dev.ParamType = ParamSlotOutParam;
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                ClsSNMP.greatParam(dev.ParamType, null));
            // The shown number is channel + 1, so channel 0 appears as 1.
            messageOut(xIni.Format("FormMain", "Message.GetSlotParam.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
        }

        /// <summary>
        /// Loads the selected device into the controls: the multiplexer, the module pages it has,
        /// the slot and board buttons.
        /// </summary>
        private void devCopyToUserControl()
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            // The multiplexer is cleared before the port configurations and streams are loaded, so
            // nothing from the previous device remains.
            multiplexer1.Clear();
            multiplexer1.InPortConfigure = (uint[])dev.inPortConfig;
            multiplexer1.OutPortConfigure = (uint[])dev.outPortConfig;
            scrambler1.getScrambler().Buffer = dev.scramber.Buffer;
            scrambler1.updataUI = true;
            // The loops are bounded by the device's own port counts.
            for (int i = 0; i < dev.inPortNum; i++)
                multiplexer1.SetInputTS(i, dev.getInTS(i));
            for (int i = 0; i < dev.outPortNum; i++)
                multiplexer1.SetOutputTS(i, dev.getOutTS(i));
            ShowBuffer(hexEditorQAM, dev.qam.Buffer);
            ShowBuffer(hexEditorIPoTStx, dev.IPoTStx.Buffer);
            ShowBuffer(hexEditorIPoTSrx, dev.IPoTSrx.Buffer);
            ShowBuffer(hexEditorSPTS, dev.sptsMux.Buffer);
            ShowBuffer(hexEditorAvsEnc, dev.AvsEnc.Buffer);
            ShowBuffer(hexEditorAvsEncSource, dev.avsEncSource.Buffer);
            // The MPEG2 SI buffer is passed only when that module is present, and null otherwise.
            ShowBuffer(hexEditorMPEG2EnV1, dev.mpeg2env1.status ? dev.mpeg2env1.port[0].siBuffer : null);
            xDNCI1FControl1.PostBoardData(dev.DNCI1F.paramBuffer, dev.DNCI1F.tsBuffer);
            lanteVelControl1.m_IpAddress = dev.IP.ToString();

            // Only the pages of the modules the device has are shown, in their fixed order.
            bool[] show = { true, true, dev.muxStatus, dev.muxStatus, dev.qam.status, dev.IPoTStx.status || dev.IPoTSrx.status,
                dev.sptsMux.status, dev.AvsEnc.status || dev.avsEncSource.status, dev.mpeg2env1.status, dev.DNCI1F.status, dev.dnz4as.status };
            // at counts the shown pages before i, so a page is inserted at its place among them.
            // For example, with Mux and Scrambler hidden, a newly shown QAM page goes in at index
            // 2, after Slot and Status.
            for (int i = 0, at = 0; i < modulePages.Length; i++)
            {
                bool shown = tabControlModule.TabPages.Contains(modulePages[i]);
                if (show[i] && !shown)
                    tabControlModule.TabPages.Insert(at, modulePages[i]);
                else if (!show[i] && shown)
                    tabControlModule.TabPages.Remove(modulePages[i]);
                if (show[i])
                    at++;
            }

            // Slot button n_p shows the input in slot n, port p.
            Button[] slots = { buttonSlot1_1, buttonSlot1_2, buttonSlot2_1, buttonSlot2_2, buttonSlot3_1, buttonSlot3_2, buttonSlot4_1, buttonSlot4_2,
                buttonSlot5_1, buttonSlot5_2, buttonSlot6_1, buttonSlot6_2, buttonSlot7_1, buttonSlot7_2, buttonSlot8_1, buttonSlot8_2 };
            // Button i stands for slot i/2+1, port i%2+1; for example, i=5 is slot 3, port 2. The
            // first input port that matches is bound, or null when none does.
            for (int i = 0; i < slots.Length; i++)
            {
                ClsSlotPort port = null;
                for (int ch = 0; ch < multiplexer1.inportNum && port == null; ch++)
                {
                    ClsSlotPort p = multiplexer1.inSlotPort[ch];
                    if (p != null && p.slot_id == i / 2 + 1 && p.slot_port == i % 2 + 1)
                        port = p;
                }
                SlotButtonBindPort(slots[i], port);
            }
            // The send button's image depends on whether the SPTS module is present, as well as on
            // its enable state below.
            buttonSlotMainBoardIPoTS_Send.ImageIndex = dev.sptsMux.status ? 14 : 11;
            DeviceModuleEnable(buttonSlotMainBoardStatus, true);
            DeviceModuleEnable(buttonSlotMainBoardASI, dev.inPortNum > 0 || dev.outPortNum > 0);
            DeviceModuleEnable(buttonSlotMainBoardMux, dev.muxStatus);
            DeviceModuleEnable(buttonSlotMainBoardScrambler, dev.muxStatus);
            DeviceModuleEnable(buttonSlotMainBoardQAM, dev.qam.status);
            DeviceModuleEnable(buttonSlotIPoTS_Receive, dev.IPoTSrx.status);
            DeviceModuleEnable(buttonSlotMainBoardIPoTS_Send, dev.IPoTStx.status || dev.sptsMux.status);
            // keyLogo and ver are decoded with the system's default encoding. A null or empty
            // value shows "Undefined", so a blank device reads "Undefined,Undefined".
            toolStripStatusLabelDevInfo.Text = (dev.devIno.keyLogo != null && dev.devIno.keyLogo.Length > 0 ? System.Text.Encoding.Default.GetString(dev.devIno.keyLogo) : "Undefined") + "," + (dev.devIno.ver != null && dev.devIno.ver.Length > 0 ? System.Text.Encoding.Default.GetString(dev.devIno.ver) : "Undefined");
        }

        /// <summary>
        /// The reverse of devCopyToUserControl: the edits in the controls go back into dev.
        /// </summary>
        private void UserControlCopyToDev(ClsDevice dev)
        {
            // Only ports present in both the device and the multiplexer are copied; the count is
            // the smaller of the two.
            for (int i = 0; i < dev.inPortNum && i < multiplexer1.inportNum; i++)
                dev.setInTS(i, multiplexer1.GetInputTS(i));
            for (int i = 0; i < dev.outPortNum && i < multiplexer1.outportNum; i++)
                dev.setOutTS(i, multiplexer1.GetOutputTS(i));
            dev.scramber.Buffer = scrambler1.getScrambler().Buffer;
            dev.qam.Buffer = TakeBuffer(hexEditorQAM);
            dev.IPoTStx.Buffer = TakeBuffer(hexEditorIPoTStx);
            dev.IPoTSrx.Buffer = TakeBuffer(hexEditorIPoTSrx);
            dev.sptsMux.Buffer = TakeBuffer(hexEditorSPTS);
            dev.AvsEnc.Buffer = TakeBuffer(hexEditorAvsEnc);
            dev.avsEncSource.Buffer = TakeBuffer(hexEditorAvsEncSource);
            // The MPEG2 SI buffer is taken back only when the module is present, matching the
            // load, which passed null otherwise.
            if (dev.mpeg2env1.status)
                dev.mpeg2env1.port[0].siBuffer = TakeBuffer(hexEditorMPEG2EnV1);
            dev.DNCI1F.paramBuffer = xDNCI1FControl1.sysParam;
        }

        /// <summary>
        /// A buffer longer than the editor holds is shown in part, read-only, and kept as it was.
        /// </summary>
        private static void ShowBuffer(MyControl.HexEditor editor, byte[] buf)
        {
            editor.buffer = buf;
            // The test runs after the assignment, so it compares what the editor kept with the
            // full array. For example, with a 300-byte array and an editor that keeps 256 bytes,
            // the Tag holds the full array and the editor is disabled.
            editor.Tag = buf != null && editor.buffer.Length < buf.Length ? buf : null;
            editor.Enabled = editor.Tag == null;
        }

        private static byte[] TakeBuffer(MyControl.HexEditor editor)
        {
            // A disabled editor gives back the array saved in its Tag, so the bytes it could not
            // show are sent unchanged. An enabled editor gives back its own, edited buffer.
            return editor.Tag != null ? (byte[])editor.Tag : editor.buffer;
        }

        /// <summary>
        /// The inputs a search can take: all of them (-1) or one.
        /// </summary>
        private void UpdateSearchChListItems()
        {
            // The selections are saved before the lists are cleared, because clearing resets them.
            int sel = toolComboBoxSearchChList.SelectedIndex, menuSel = MenuComboBoxSearchChList.SelectedIndex;
            toolComboBoxSearchChList.Items.Clear();
            MenuComboBoxSearchChList.Items.Clear();
            // ch = -1 is the all-inputs entry with Tag -1. The same item objects go into both
            // combo boxes.
            for (int ch = -1; ch < multiplexer1.inportNum; ch++)
            {
                // Inputs with no slot port, or whose portType is 0xFF, are left out of the lists.
                if (ch >= 0 && (multiplexer1.inSlotPort[ch] == null || multiplexer1.inSlotPort[ch].portType == 0xFF))
                    continue;
                itemEx item = new itemEx(ch < 0 ? xIni.GetString("FormMain", "Search.AllInputs.Text") : multiplexer1.inSlotPort[ch].Name);
                item.Tag = ch;
                toolComboBoxSearchChList.Items.Add(item);
                MenuComboBoxSearchChList.Items.Add(item);
            }
            // The old index is kept if it is still in range; otherwise the last item is selected.
            // A previous -1, or an empty list, gives -1.
            toolComboBoxSearchChList.SelectedIndex = Math.Min(sel, toolComboBoxSearchChList.Items.Count - 1);
            MenuComboBoxSearchChList.SelectedIndex = Math.Min(menuSel, MenuComboBoxSearchChList.Items.Count - 1);
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reads the menu's combo box, and any other sender reads the toolbar's.
            ToolStripComboBox list = sender == searchToolStripMenuItem ? MenuComboBoxSearchChList : toolComboBoxSearchChList;
            if (treeViewDevList.SelectedNode != null && list.SelectedItem != null)
                slotS2bissSearch((int)((itemEx)list.SelectedItem).Tag);
        }

        /// <summary>
        /// Sends one setting of the device (channel 0) as the Setting menu's handlers do.
        /// </summary>
        private void SendSetting(ClsDevice dev, UInt16 paramType, byte[] value, string showMsg)
        {
            snmpConnectingUI();
            snmp.socket.Clear();
            snmp.socket.RemoteIP = dev.IP;
            dev.channel = 0;
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            dev.ParamType = paramType;
            // The single value goes as a one-element parameter list on channel 0.
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                new object[] { ClsSNMP.greatParam(dev.ParamType, value) });
            // A socket error is logged first, then the setting's own text.
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            messageOut(showMsg, MessageBoxIcon.Asterisk, true);
        }

        private void sISendIntervalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            FormSiInterval frmDlg = new FormSiInterval(xIni.currPath, dev.siInterval.Buffer);
            if (frmDlg.ShowDialog() != DialogResult.OK)
                return;
            // The device's copy is replaced only on OK, and the dialog's new buffer is the one
            // sent.
            dev.siInterval.Buffer = frmDlg.buffer;
            SendSetting(dev, ParamSiInterval, dev.siInterval.Buffer, xIni.GetString("FormMain", "Message.SetSiInterval.Text"));
        }

        private void tDTTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            FormTDTTime frmDlg = new FormTDTTime(xIni.currPath);
            if (frmDlg.ShowDialog() == DialogResult.OK)
                SendSetting((ClsDevice)treeViewDevList.SelectedNode.Tag, ParamMisc, frmDlg.UTCtime, xIni.GetString("FormMain", "Message.SetTDTTime.Text"));
        }

        private void fanSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            FormFanSet frmDlg = new FormFanSet(xIni.currPath, dev.fanSet.Buffer);
            if (frmDlg.ShowDialog() != DialogResult.OK)
                return;
            dev.fanSet.Buffer = frmDlg.buffer;
            SendSetting(dev, ParamFanSet, dev.fanSet.Buffer, xIni.GetString("FormMain", "Message.SetFan.Text"));
        }

        /// <summary>
        /// Sends the DNZ-4AS panel's V2 frame to the device. It goes once the reply being parsed
        /// has ended its session, as ParseDNZ_4AS_V2's callers do after handing the reply on.
        /// </summary>
        private void lanteVelControl1_SendMsg(object sender, lanteVel.lanteVelEvent.SendMsgEventArgs e)
        {
            // BeginInvoke posts the body to the UI thread's message queue, so the event's caller
            // returns first. The selection is checked again when the body runs.
            BeginInvoke((MethodInvoker)delegate
            {
                if (treeViewDevList.SelectedNode == null)
                    return;
                ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                snmpConnectingUI();
                snmp.socket.Clear();
                snmp.socket.RemoteIP = dev.IP;
                snmp.socket.timer = 0;
                // The frame in e.msg is sent as it is. MsgType and ParamType mark the session as a
                // full read, so when disconnect runs it copies the device into the controls.
                dev.MsgType = ClsSNMP.GET_RESQUST_MESSAGE;
                dev.ParamType = ParamAll_Dev;
                snmp.socket.TxBuf = e.msg;
                messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            });
        }

        /// <summary>
        /// The CI tab's requests: the device keeps the block sent, and a tuner set reads the
        /// module's TS back (DNCI1FSetTuner).
        /// </summary>
        private void xDNCI1FControl1_SetTuner(object sender, xDNCI_1F.xNDCIEvent.PostEventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ((ClsDevice)treeViewDevList.SelectedNode.Tag).DNCI1F.paramBuffer = e.msg;
            DNCI1FSetTuner(0, e.msg);
        }

        private void xDNCI1FControl1_SetParam(object sender, xDNCI_1F.xNDCIEvent.PostEventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ((ClsDevice)treeViewDevList.SelectedNode.Tag).DNCI1F.paramBuffer = e.msg;
            DNCI1FSetParam(0, e.msg);
        }

        #region device list
        private void SaveDevList()
        {
            string[] names = new string[treeViewDevList.Nodes.Count], ips = new string[names.Length];
            // A fresh array of the same length drops stale entries, so after a delete the slots
            // past the node count are null.
            devList = new ClsDevice[devList.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // The array and the ini follow the tree order, which MoveDevice changes.
                devList[i] = (ClsDevice)treeViewDevList.Nodes[i].Tag;
                names[i] = devList[i].DevName;
                ips[i] = devList[i].IP.ToString();
            }
            xIni.SetStringArray("Device", "Name", names);
            xIni.SetStringArray("Device", "IP", ips);
        }

        private void toolStripButtonDeviceAdd_Click(object sender, EventArgs e)
        {
            // When the list is full, the add does nothing and gives no message.
            if (treeViewDevList.Nodes.Count >= devList.Length)
                return;
            // A new device starts with an empty name and no IP.
            FormDevice frmDlg = new FormDevice("", null);
            if (frmDlg.ShowDialog() != DialogResult.OK)
                return;
            ClsDevice dev = new ClsDevice();
            dev.DevName = frmDlg.DevName;
            dev.IP = frmDlg.IP;
            // Add returns the new node's index. Selecting that node moves the window to the new
            // device before the list is saved.
            treeViewDevList.SelectedNode = treeViewDevList.Nodes[treeViewDevList.Nodes.Add(GreatDevlistNode(dev))];
            SaveDevList();
        }

        private void toolStripButtonDeviceDelete_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            treeViewDevList.Nodes.Remove(treeViewDevList.SelectedNode);
            SaveDevList();
            // When no node is left selected, the handler is run by hand so the window stops
            // showing the removed device.
            if (treeViewDevList.SelectedNode == null)
                treeViewDevList_AfterSelect(treeViewDevList, null);
        }

        private void toolStripButtonDeviceUp_Click(object sender, EventArgs e)
        {
            MoveDevice(-1);
        }

        private void toolStripButtonDeiviceDown_Click(object sender, EventArgs e)
        {
            MoveDevice(1);
        }

        private void MoveDevice(int step)
        {
            TreeNode node = treeViewDevList.SelectedNode;
            // Moving the first node up or the last node down does nothing.
            if (node == null || node.Index + step < 0 || node.Index + step >= treeViewDevList.Nodes.Count)
                return;
            int at = node.Index + step;
            // The index is taken before Remove; for example, a node at 2 with step -1 is inserted
            // at 1.
            treeViewDevList.Nodes.Remove(node);
            treeViewDevList.Nodes.Insert(at, node);
            // The moved node is selected again after being removed and reinserted.
            treeViewDevList.SelectedNode = node;
            SaveDevList();
            treeViewDevList_AfterSelect(treeViewDevList, null);
        }

        private void toolStripButtonDeviceSetting_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            FormDevice frmDlg = new FormDevice(dev.DevName, dev.IP);
            if (frmDlg.ShowDialog() != DialogResult.OK)
                return;
            dev.DevName = frmDlg.DevName;
            dev.IP = frmDlg.IP;
            // The node text and the status label are both rebuilt as "name (IP)".
            treeViewDevList.SelectedNode.Text = toolStripStatusLabelCurrDevice.Text = GreatDevlistNode(dev).Text;
            SaveDevList();
        }
        #endregion
    }
}
