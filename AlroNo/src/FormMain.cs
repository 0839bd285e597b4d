/*
 * Handles the main window's device menu and device tree. It sends single-parameter SNMP set
 * messages to the device selected in treeViewDevList and keeps the toolbar in step with that
 * selection. Each command handler casts the selected node's Tag to ClsDevice and updates a field
 * on it, often from a dialog. It then calls snmpConnectingUI, clears the socket, targets the
 * device IP, sets channel 0, MsgType 257 and a ParamType, and assigns the encoded buffer to
 * snmp.socket.TxBuf. snmpConnectingUI nulls TxBuf, so it must run before that assignment. Changing
 * the selection hands the outgoing device to UserControlCopyToDev and loads the incoming one with
 * devCopyToUserControl.
 */
using System;
using System.Data;
using System.Windows.Forms;

using wfControl;
using AlroNo.SNMP;
using AlroNo.iniFile;
using S_License;

namespace AlroNo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens FormLicense with the device's LicenseID and current SN buffer. Only on OK with a
        /// non-empty LicSN is the new SN stored and sent with ParamType 141. An empty or null
        /// result shows a message and sends nothing.
        /// </summary>
        private void SNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //	有沒有選擇設備    
            if (treeViewDevList.SelectedNode != null)
            {
                // The cast requires the node's Tag to hold a ClsDevice.
                ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                FormLicense frmDlg = new FormLicense(dev.License.LicenseID, dev.License.bufferSN);
                if (frmDlg.ShowDialog() == DialogResult.OK)
                {
                    if (frmDlg.LicSN != null && frmDlg.LicSN.Length > 0)
                    {
                        // Stored on the device first because greatParam below reads the payload
                        // from dev.License.bufferSN.
                        dev.License.bufferSN = frmDlg.LicSN;
                        // Must come before the TxBuf assignment, since snmpConnectingUI sets TxBuf
                        // to null.
                        snmpConnectingUI();
                        snmp.socket.Clear();
                        snmp.socket.RemoteIP = dev.IP;
                        dev.channel = 0;
                        dev.MsgType = 257;
                        dev.ParamType = 141;
                        // The channel, MsgType and ParamType just written onto dev are read back
                        // here to build the message.
                        snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                            new object[] { ClsSNMP.greatParam(dev.ParamType, dev.License.bufferSN) });
                        // The socket's ExceptionInfo is reported first, then the status text for
                        // this command.
                        messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                        messageOut("License SN......", MessageBoxIcon.Asterisk, true);
                    }
                    else
                    {
                        messageOut("License SN  is null", MessageBoxIcon.Asterisk, true);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with texts read from xIni, then sends ParamType 142 with
        /// Restart.type 1. Factory setting and IP change use the same ParamType 142 and differ only
        /// in Restart.type.
        /// </summary>
        private void restartDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                if (MessageBox.Show(xIni.GetString("FormMain", "Message.SureRestart.Text"), xIni.GetString("msgBox", "Information.Text"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                    snmpConnectingUI();
                    snmp.socket.Clear();
                    snmp.socket.RemoteIP = dev.IP;
                    dev.channel = 0;
                    dev.MsgType = 257;
                    dev.ParamType = 142;
                    // Set before Restart.Buffer is read for the payload, so the buffer is taken
                    // after the type change.
                    dev.Restart.type = 1;
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                        new object[] { ClsSNMP.greatParam(dev.ParamType, dev.Restart.Buffer) });
                    messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                    messageOut(xIni.GetString("FormMain", "Message.SetRestartCmd.Text"), MessageBoxIcon.Asterisk, true);
                }
            }
        }

        /// <summary>
        /// Same flow as the restart handler, but with Restart.type 2; the confirmation key name is
        /// used exactly as it stands in the INI lookup.
        /// </summary>
        private void factorySettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                if (MessageBox.Show(xIni.GetString("FormMain", "Message.SureFactorySettin.Text"), xIni.GetString("msgBox", "Information.Text"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                    snmpConnectingUI();
                    snmp.socket.Clear();
                    snmp.socket.RemoteIP = dev.IP;
                    dev.channel = 0;
                    dev.MsgType = 257;
                    dev.ParamType = 142;
                    dev.Restart.type = 2;
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                        new object[] { ClsSNMP.greatParam(dev.ParamType, dev.Restart.Buffer) });
                    messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                    messageOut(xIni.GetString("FormMain", "Message.SetFactoryCmd.Text"), MessageBoxIcon.Asterisk, true);
                }
            }
        }		

        /// <summary>
        /// Lets the user edit the device's key logo bytes. On OK with a non-empty logo, it updates
        /// the status bar and sends the logo with ParamType 24578.
        /// </summary>
        private void lOGOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                FormKeyLogo frmDlg = new FormKeyLogo(dev.devIno.keyLogo, xIni.currPath);
                if (frmDlg.ShowDialog() == DialogResult.OK)
                {
                    if (frmDlg.logo != null && frmDlg.logo.Length > 0)
                    {
                        dev.devIno.keyLogo = frmDlg.logo;
                        // Decodes keyLogo and ver with Encoding.Default and shows "Undefined" for
                        // a null or empty array. For example, a logo of "ABC" and an empty ver
                        // gives "ABC,Undefined".
                        this.toolStripStatusLabelDevInfo.Text = (dev.devIno.keyLogo != null && dev.devIno.keyLogo.Length > 0 ? System.Text.Encoding.Default.GetString(dev.devIno.keyLogo) : "Undefined") + "," + (dev.devIno.ver != null && dev.devIno.ver.Length > 0 ? System.Text.Encoding.Default.GetString(dev.devIno.ver) : "Undefined");
                        snmpConnectingUI();
                        snmp.socket.Clear();
                        snmp.socket.RemoteIP = dev.IP;
                        dev.channel = 0;
                        dev.MsgType = 257;
                        dev.ParamType = 24578;
                        snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                            new object[] { ClsSNMP.greatParam(dev.ParamType, dev.devIno.keyLogo) });
                        messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                        messageOut(xIni.GetString("FormMain", "Message.SetKeyLogo.Text"), MessageBoxIcon.Asterisk, true);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when asi_pack_mode has at least one byte. The dialog is checked when byte 0 is
        /// greater than zero.
        /// </summary>
        private void aSIOutModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                if (dev.asi_pack_mode != null && dev.asi_pack_mode.Length > 0)
                {
                    FormASI_MODE frmDlg = new FormASI_MODE(dev.asi_pack_mode[0] > 0 ? true : false);
                    if (frmDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Any non-zero value is normalised. For example, a stored 5 shows as
                        // checked and is written back as 1. The whole array is then sent with
                        // ParamType 132.
                        dev.asi_pack_mode[0] = frmDlg.packetMode ? (byte)1 : (byte)0;
                        snmpConnectingUI();
                        snmp.socket.Clear();
                        snmp.socket.RemoteIP = dev.IP;
                        dev.channel = 0;
                        dev.MsgType = 257;
                        dev.ParamType = 132;
                        snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                            new object[] { ClsSNMP.greatParam(dev.ParamType, dev.asi_pack_mode) });
                        messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                        messageOut("Set ASI Out Mode", MessageBoxIcon.Asterisk, true);
                    }
                }
            }
        }

        /// <summary>
        /// Pre-fills FormSetDeviceIP from the ip, subIP, GateWay and mac held in dev.Restart. On OK
        /// it copies all four back and sends ParamType 142 with Restart.type 3.
        /// </summary>
        private void modifyDeviceIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                      ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
                FormSetDeviceIP frmDlg = new FormSetDeviceIP(dev.Restart.ip, dev.Restart.subIP,
                    dev.Restart.GateWay, dev.Restart.mac, xIni.currPath);
                if (frmDlg.ShowDialog() == DialogResult.OK)
                {
                   
                    dev.Restart.ip = frmDlg.IP;
                    dev.Restart.subIP = frmDlg.subIP;
                    dev.Restart.GateWay = frmDlg.Gateway;
                    dev.Restart.mac = frmDlg.MAC;
                    snmpConnectingUI();
                    snmp.socket.Clear();
                    // The message is addressed to dev.IP, not to the newly entered Restart.ip.
                    snmp.socket.RemoteIP = dev.IP;
                    dev.channel = 0;
                    dev.MsgType = 257;
                    dev.ParamType = 142;
                    dev.Restart.type = 3;
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                        new object[] { ClsSNMP.greatParam(dev.ParamType, dev.Restart.Buffer) });
                    messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                    messageOut(xIni.GetString("FormMain", "Message.SetDeviceIP.Text"), MessageBoxIcon.Asterisk, true);
                }
            }
        }
        /// <summary>
        /// Needs no selected device; on OK it replaces only the window caption.
        /// </summary>
        private void titleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormTitle frmDlg = new FormTitle(xIni.currPath);
            if (frmDlg.ShowDialog() == DialogResult.OK)
            {
                this.Text = frmDlg.Title;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The caption passed in has the form "ProductName (ProductVersion)".
            FormAbout frmDlg = new FormAbout(Application.ProductName + " (" + Application.ProductVersion + ")", xIni.currPath);
            frmDlg.ShowDialog();
        }

        /// <summary>
        /// Runs while the old node is still SelectedNode. The device being left is handed to
        /// UserControlCopyToDev before AfterSelect loads the new one.
        /// </summary>
        private void treeViewDevList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeViewDevList.SelectedNode != null)
            {
                UserControlCopyToDev((ClsDevice)treeViewDevList.SelectedNode.Tag);
            }
        }

        private void treeViewDevList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Device actions are enabled only for nodes whose ImageIndex is 1; any other node, or
            // no selection, takes the else branch.
            if (treeViewDevList.SelectedNode != null && treeViewDevList.SelectedNode.ImageIndex == 1)
            {
                toolStripButtonDeviceDelete.Enabled = true;
                toolStripButtonDeviceSetting.Enabled = true;
                // Up is disabled on the first node and Down on the last. For example, with 3
                // top-level nodes and index 2, 2 + 1 < 3 is false, so Down is disabled.
                if (treeViewDevList.SelectedNode.Index > 0) toolStripButtonDeviceUp.Enabled = true;
                else toolStripButtonDeviceUp.Enabled = false;
                if (treeViewDevList.SelectedNode.Index + 1 < treeViewDevList.Nodes.Count) toolStripButtonDeiviceDown.Enabled = true;
                else toolStripButtonDeiviceDown.Enabled = false;

                devCopyToUserControl();
                toolStripStatusLabelCurrDevice.Text = treeViewDevList.SelectedNode.Text;
            }
            else
            {
                // With no device node selected, all 16 slot buttons (slots 1 to 8, two each) are
                // unbound and the 7 main-board buttons are disabled.
                toolStripButtonDeviceDelete.Enabled = false;
                toolStripButtonDeviceSetting.Enabled = false;
                toolStripButtonDeviceUp.Enabled = false;
                toolStripButtonDeiviceDown.Enabled= false;
                SlotButtonBindPort(buttonSlot1_1, null);
                SlotButtonBindPort(buttonSlot1_2, null);
                SlotButtonBindPort(buttonSlot2_1, null);
                SlotButtonBindPort(buttonSlot2_2, null);
                SlotButtonBindPort(buttonSlot3_1, null);
                SlotButtonBindPort(buttonSlot3_2, null);
                SlotButtonBindPort(buttonSlot4_1, null);
                SlotButtonBindPort(buttonSlot4_2, null);
                SlotButtonBindPort(buttonSlot5_1, null);
                SlotButtonBindPort(buttonSlot5_2, null);
                SlotButtonBindPort(buttonSlot6_1, null);
                SlotButtonBindPort(buttonSlot6_2, null);
                SlotButtonBindPort(buttonSlot7_1, null);
                SlotButtonBindPort(buttonSlot7_2, null);
                SlotButtonBindPort(buttonSlot8_1, null);
                SlotButtonBindPort(buttonSlot8_2, null);
                DeviceModuleEnable(buttonSlotIPoTS_Receive, false);
                DeviceModuleEnable(buttonSlotMainBoardMux, false);
                DeviceModuleEnable(buttonSlotMainBoardScrambler, false);
                DeviceModuleEnable(buttonSlotMainBoardQAM, false);
                DeviceModuleEnable(buttonSlotMainBoardIPoTS_Send, false);
                DeviceModuleEnable(buttonSlotMainBoardStatus, false);
                DeviceModuleEnable(buttonSlotMainBoardASI, false);
                toolStripStatusLabelCurrDevice.Text = "NULL";
            }
            // Add stays enabled only while the tree has fewer nodes than devList has entries. For
            // example, with a devList length of 8 and 8 nodes, Add is disabled.
            if (treeViewDevList.Nodes.Count < devList.Length) toolStripButtonDeviceAdd.Enabled = true;
            else toolStripButtonDeviceAdd.Enabled = false;
            // Called directly with null EventArgs so the tab-dependent state is refreshed for the
            // new selection; that handler must accept a null e.
            tabControlModule_SelectedIndexChanged(tabControlModule, null);
        }



        /// <summary>
        /// Puts the window into its communicating state before a message is assigned. It clears
        /// TxBuf, resets the progress bar and disables the tree, the tabs and the file, device,
        /// refresh, submit, search and setting controls.
        /// </summary>
        private void snmpConnectingUI()
        {
            byte[] recbuf = snmp.socket.Rxbuf;
            recbuf = snmp.rxDatagram;
            snmp.socket.TxBuf = null;
            toolStripProgressBar1.Value = 0;
            treeViewDevList.Enabled = false;
            tabControlModule.Enabled = false;
            toolStripFile.Enabled = fToolStripMenuItem.Enabled = false;
            toolStripDevice.Enabled = deviceToolStripMenuItem.Enabled = false;
            // The Data controls and, below, the Disconnect controls are set enabled rather than
            // disabled.
            toolStripData.Enabled = DataToolStripMenuItem.Enabled = true;
            toolStripButtonRefresh.Enabled = refreshToolStripMenuItem.Enabled = false;
            toolStripButtonSubmit.Enabled = submitToolStripMenuItem.Enabled = false;
            MenuComboBoxSearchChList.Enabled = toolComboBoxSearchChList.Enabled = searchToolStripMenuItem.Enabled = toolStripButtonSearch.Enabled = false;
            toolStripButtonDisconnect.Enabled = disconnectToolStripMenuItem.Enabled = true;
            toolStripDeviceSetting.Enabled = settingToolStripMenuItem.Enabled = false;
        }
    }
}
