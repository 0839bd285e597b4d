/*
 * Shows device status text in two list views and keeps the main form's menus and toolbar in step
 * with the selected device and module tab. The two status methods overwrite existing rows in
 * place, append or trim rows to match the input, and colour each line red or blue by keyword
 * matching. The tab-change handler reads the ClsDevice stored in the selected tree node's Tag and
 * first enables setting commands from that device's capability flags. It then sets navigation,
 * submit and search commands by the selected tab's ImageIndex, and for ImageIndex 3 it locks
 * navigation and places a status-info request frame in snmp.socket.TxBuf. The button click handler
 * finds the tab that matches the button's ImageIndex and selects it; setting SelectedIndex to a
 * different index raises the tab control's SelectedIndexChanged event.
 */
namespace AlroNo
{
    using AlroNo.SNMP;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Mirrors info into listViewStatus row by row, keeping one row per string in the same
        /// order. A null or empty array clears the view. Otherwise row i gets info[i]: existing
        /// rows are overwritten, missing rows are appended, and surplus rows are removed from the
        /// end. For example, with 5 rows shown and 3 strings passed, rows 0–2 are rewritten and
        /// rows 4 then 3 are removed. A null element in a non-empty array throws at ToLower.
        /// </summary>
        private void statusInfoOut(string[] info)
        {
            if ((info == null) || (info.Length == 0))
            {
                this.listViewStatus.Items.Clear();
            }
            else
            {
                // i is declared outside the loop because its final value (info.Length) is needed
                // afterwards to decide how many old rows to trim.
                int i = 0;
                for (i = 0; i < info.Length; i++)
                {
                    Color c;
                    // The text is lower-cased only for matching, so "ERROR" and "Error" both hit
                    // "error". The shown text keeps its original case, and the Chinese keywords
                    // are unaffected by ToLower.
                    string s = info[i].ToLower();
                    // A line is red when it contains any listed English or Chinese substring, such
                    // as error, overflow, full, disconnect or lost lock, and blue otherwise. This
                    // is plain substring matching, so "Buffer FULL" becomes "buffer full" and
                    // turns red, and "overflow" matches "over".
                    if ((((s.Contains("error") || s.Contains("错误")) || (s.Contains("over") || s.Contains("溢出"))) 
                        || ((s.Contains("full") || s.Contains("满")) 
                        || (s.Contains("disconnnect") || s.Contains("断开")) 
                        || (s.Contains("unlock") || s.Contains("失锁")))))
                    {
                        c = Color.Red;
                    }
                    else
                    {
                        c = Color.Blue;
                    }											
                    // Rows that already exist are reused by setting Text and ForeColor, which
                    // keeps the same ListViewItem objects in the view.
                    if (i < this.listViewStatus.Items.Count)
                    {
                        this.listViewStatus.Items[i].Text = info[i];
                        this.listViewStatus.Items[i].ForeColor = c;
                    }
                    else
                    {
                        // Once i passes the current row count, each remaining string becomes a new
                        // item appended at the end, so the order still follows info.
                        ListViewItem item = new ListViewItem(info[i]);
                        item.ForeColor = c;
                        this.listViewStatus.Items.Add(item);
                    }
                }
                // After the loop i equals info.Length, so any rows beyond that index are left over
                // from an earlier, longer update.
                if (i < this.listViewStatus.Items.Count)
                {
                    // The surplus count is taken once before removing anything, because
                    // Items.Count shrinks with each removal. For example, with 7 rows and 4
                    // strings, j starts at 3.
                    int j = this.listViewStatus.Items.Count - i;
                    while (j > 0)
                    {
                        // The current last item is removed on each pass, so the rows at indices
                        // below info.Length stay untouched.
                        this.listViewStatus.Items[this.listViewStatus.Items.Count - 1].Remove();
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// Same in-place update as statusInfoOut, applied to listViewStatus2. Null or empty input
        /// clears it, existing rows are rewritten, new rows are appended and extra rows are trimmed
        /// from the end. Only the red-keyword set differs.
        /// </summary>
        private void status2InfoOut(string[] info)
        {
            if ((info == null) || (info.Length == 0))
            {
                this.listViewStatus2.Items.Clear();
            }
            else
            {
                int i = 0;
                for (i = 0; i < info.Length; i++)
                {
                    Color c;
                    string s = info[i].ToLower();
                    // This view matches English keywords only, with no Chinese alternatives. It
                    // adds "disconnect" and "close" to the set, so "Port closed" lower-cases to
                    // "port closed" and is shown red.
                    if ((((s.Contains("error") || s.Contains("over")) || (s.Contains("full") || s.Contains("unlock")))
                        || ((s.Contains("disconnect") || s.Contains("disconnnect")) || s.Contains("close"))))
                    {
                        c = Color.Red;
                    }
                    else
                    {
                        c = Color.Blue;
                    }
                    // Existing rows are updated in place, with the same index mapping as the first
                    // status view.
                    if (i < this.listViewStatus2.Items.Count)
                    {
                        this.listViewStatus2.Items[i].Text = info[i];
                        this.listViewStatus2.Items[i].ForeColor = c;
                    }
                    else
                    {
                        ListViewItem item = new ListViewItem(info[i]);
                        item.ForeColor = c;
                        this.listViewStatus2.Items.Add(item);
                    }
                }
                // i equals info.Length here, and any rows past it are removed one at a time from
                // the end.
                if (i < this.listViewStatus2.Items.Count)
                {
                    int j = this.listViewStatus2.Items.Count - i;
                    while (j > 0)
                    {
                        this.listViewStatus2.Items[this.listViewStatus2.Items.Count - 1].Remove();
                        j--;
                    }
                }
            }
        }



        /// <summary>
        /// Runs two passes on each tab change. The first pass depends on the device and whether the
        /// tab's ImageIndex is 3: it either enables setting commands from the device's capability
        /// flags and resets its polling fields, or disables them all. The second pass picks a block
        /// by ImageIndex (5, 4, 6, 7, 8, 13, 9, 14, 15, 12, 3 or default) that sets the tree, file,
        /// device, data, refresh, submit, search and disconnect commands. Menu items and their
        /// toolbar buttons are always set as pairs.
        /// </summary>
        private void tabControlModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // buf is only assigned and used in the ImageIndex 3 branch, where it holds the encoded
            // parameter for the status request.
            byte[] buf;
            // With no device node selected, the socket timer and progress bar are reset and the
            // module tabs are disabled. Only the device menu and toolbar stay usable, so a device
            // can be chosen from the tree.
            if (this.treeViewDevList.SelectedNode == null)
            {
                this.snmp.socket.timer = 0;
                this.toolStripProgressBar1.Value = 0;
                if (this.treeViewDevList.SelectedNode != null)
                {
                    ((ClsDevice)this.treeViewDevList.SelectedNode.Tag).MsgType = 0;
                    ((ClsDevice)this.treeViewDevList.SelectedNode.Tag).ParamType = 0;
                }
                this.treeViewDevList.Enabled = true;
                this.tabControlModule.Enabled = false;
                this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = false;
                this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = false;
                this.settingToolStripMenuItem.Enabled = this.toolStripDeviceSetting.Enabled = false;
            }
            else
            {
                // The selected node's Tag is cast to ClsDevice without a check, so a node whose
                // Tag holds another type throws InvalidCastException here.
                TabPage myTabPage = this.tabControlModule.SelectedTab;
                ClsDevice loc2 = (ClsDevice)this.treeViewDevList.SelectedNode.Tag;
                // For any tab other than ImageIndex 3, including no selected tab, the device's
                // channel, MsgType and ParamType are set to zero, along with the socket timer and
                // progress bar. Setting commands are then enabled per capability.
                if ((myTabPage == null) || (myTabPage.ImageIndex != 3))
                {
                    this.snmp.socket.timer = 0;
                    this.toolStripProgressBar1.Value = 0;
                    loc2.channel = 0;
                    loc2.MsgType = 0;
                    loc2.ParamType = 0;
                    this.settingToolStripMenuItem.Enabled = this.toolStripDeviceSetting.Enabled = true;
                    // System options need at least one of three flags: sptsMux.status,
                    // DNCI1F.status or muxStatus.
                    this.optionToolStripMenuItem.Enabled =
                        this.toolStripButtonSystemOpt.Enabled = (loc2.sptsMux.status || loc2.DNCI1F.status || loc2.muxStatus) ? true : false;
                    // The SI send interval uses a narrower test than system options: DNCI1F.status
                    // alone does not enable it.
                    this.sISendIntervalToolStripMenuItem.Enabled =
                        this.toolStripButtonSiInterval.Enabled = (loc2.sptsMux.status || loc2.muxStatus) ? true : false;
                    this.tDTTimeToolStripMenuItem.Enabled =
                        this.toolStripButtonTDTtime.Enabled = true;
                    this.fanSettingToolStripMenuItem.Enabled =
                        this.toolStripButtonFan.Enabled = loc2.fanSet.Enable;
                    this.sNToolStripMenuItem.Enabled =
                        this.toolStripButtonSN.Enabled = loc2.License.Enable;
                    // Modify IP, factory setting and restart share the single Restart.Enable flag.
                    this.modifyDeviceIPToolStripMenuItem.Enabled =
                        this.factorySettingToolStripMenuItem.Enabled =
                        this.restartDeviceToolStripMenuItem.Enabled = loc2.Restart.Enable;
                    // The remaining items follow the same rule: each is enabled only when its
                    // array on the device is non-null and has at least one element. For example,
                    // an empty keyLogo leaves the LOGO item disabled.
                    this.lOGOToolStripMenuItem.Enabled = (loc2.devIno.keyLogo != null) && (loc2.devIno.keyLogo.Length > 0);
                    this.aSIOutModeToolStripMenuItem.Enabled =
                        this.toolStripButton_asi_mode.Enabled = (loc2.asi_pack_mode != null) && (loc2.asi_pack_mode.Length > 0);
                    // The slot board SN and slot driver table items have no toolbar twin. The
                    // ImageIndex 3 branch below does not touch them, so they keep whatever state
                    // they had before.
                    this.slotBoardSNToolStripMenuItem.Enabled =
                        (loc2.slotTTMsgChid != null) && (loc2.slotTTMsgChid.Length > 0);
                    this.slotDriverTableToolStripMenuItem.Enabled =
                        (loc2.slotDriverTable.Buffer != null) && (loc2.slotDriverTable.Buffer.Length > 0);
                }
                else
                {
                    // The tab with ImageIndex 3 disables every device setting command, whatever
                    // capabilities the device reports.
                    this.settingToolStripMenuItem.Enabled = this.toolStripDeviceSetting.Enabled = false;
                    this.optionToolStripMenuItem.Enabled = this.toolStripButtonSystemOpt.Enabled = false;
                    this.sISendIntervalToolStripMenuItem.Enabled = this.toolStripButtonSiInterval.Enabled = false;
                    this.tDTTimeToolStripMenuItem.Enabled = this.toolStripButtonTDTtime.Enabled = false;
                    this.fanSettingToolStripMenuItem.Enabled = this.toolStripButtonFan.Enabled = false;
                    this.sNToolStripMenuItem.Enabled = this.toolStripButtonSN.Enabled = false;
                    this.modifyDeviceIPToolStripMenuItem.Enabled =
                        this.factorySettingToolStripMenuItem.Enabled =
                        this.restartDeviceToolStripMenuItem.Enabled = false;
                    this.lOGOToolStripMenuItem.Enabled = false;
                    this.aSIOutModeToolStripMenuItem.Enabled = this.toolStripButton_asi_mode.Enabled = false;
                }

                // The blocks differ only in submit and search. ImageIndex 5, 7, 8, 13, 9 and 15
                // allow submit but not search. ImageIndex 4 allows search but not submit.
                // ImageIndex 6 and 14 allow both. Every one of these blocks enables the tree,
                // file, device, data, refresh and disconnect commands.
                if ((myTabPage != null) && (myTabPage.ImageIndex == 5))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 4))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = false;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = true;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 6))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = true;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 7))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 8))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 13))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 9))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 14))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = true;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 15))
                {
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = true;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 12))
                {
                    // The ImageIndex 12 block does not set submit, search or disconnect, so those
                    // keep the state left by the previously selected tab.
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                }
                else if ((myTabPage != null) && (myTabPage.ImageIndex == 3)) // 获取初始值
                {
                    // The device tree and the file, device, data and setting menus are disabled
                    // here. They stay disabled until another tab is selected and a different block
                    // re-enables them.
                    this.treeViewDevList.Enabled = false;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = false;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = false;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = false;
                    this.settingToolStripMenuItem.Enabled = this.toolStripDeviceSetting.Enabled = false;
                    // The socket timer and progress bar restart from zero before the new request
                    // frame is stored.
                    this.snmp.socket.timer = 0;
                    this.toolStripProgressBar1.Value = 0;
                    loc2.channel = 0;
                    // MsgType and ParamType are stored on the device as well as encoded into the
                    // frame, so the request being made stays recorded on the device object.
                    loc2.MsgType = ClsSNMP.GET_STATUSINFO_MESSAGE;
                    loc2.ParamType = 24577;
                    // The parameter is built from ParamType with a null payload argument.
                    buf = ClsSNMP.greatParam(loc2.ParamType, null);
                    // The frame is built with 1, 0xff, channel 0, the status-info message type and
                    // a one-element array holding buf. The handler itself only assigns the result
                    // to snmp.socket.TxBuf.
                    this.snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(1, 0xff, loc2.channel, loc2.MsgType, new object[] { buf});
                }
                else //其他界面复位
                {
                    // Any other ImageIndex gets a reset state: navigation, refresh and disconnect
                    // are enabled, while submit, search and device settings are disabled.
                    this.treeViewDevList.Enabled = true;
                    this.tabControlModule.Enabled = true;
                    this.fToolStripMenuItem.Enabled = this.toolStripFile.Enabled = true;
                    this.deviceToolStripMenuItem.Enabled = this.toolStripDevice.Enabled = true;
                    this.DataToolStripMenuItem.Enabled = this.toolStripData.Enabled = true;
                    this.refreshToolStripMenuItem.Enabled = this.toolStripButtonRefresh.Enabled = true;
                    this.submitToolStripMenuItem.Enabled = this.toolStripButtonSubmit.Enabled = false;
                    this.toolStripButtonSearch.Enabled = this.searchToolStripMenuItem.Enabled = this.toolComboBoxSearchChList.Enabled =
                        this.MenuComboBoxSearchChList.Enabled = false;
                    this.toolStripButtonDisconnect.Enabled = this.disconnectToolStripMenuItem.Enabled = true;
                    this.settingToolStripMenuItem.Enabled = this.toolStripDeviceSetting.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Selects the first tab, in TabPages order, whose Parent is set and which matches the
        /// clicked button's ImageIndex. A button with 14 goes to a tab with 14. A button with 10 or
        /// 11 goes to a tab with 9. Any other button goes to a tab with the same nonzero
        /// ImageIndex. Rules are tried per tab, so with a button of 10 and tabs [3, 9], the check
        /// at i = 1 selects the second tab. When no tab matches, the selection stays as it was.
        /// </summary>
        private void buttonSlotMainBoard_Click(object sender, EventArgs e)
        {
            // sender is cast without a check, so the handler only works for Button controls; any
            // other sender throws InvalidCastException.
            Button button = (Button)sender;
            for (int i = 0; i < this.tabControlModule.TabPages.Count; i++)
            {
                // The Parent check skips pages in the collection that are not attached to a parent
                // control.
                if ((this.tabControlModule.TabPages[i].Parent != null) && (this.tabControlModule.TabPages[i].ImageIndex == 14) && (button.ImageIndex == 14))
                {
                    this.tabControlModule.SelectedIndex = i;
                    return;
                }
                if ((this.tabControlModule.TabPages[i].Parent != null) && (this.tabControlModule.TabPages[i].ImageIndex == 9) && ((button.ImageIndex == 10) || (button.ImageIndex == 11)))
                {
                    this.tabControlModule.SelectedIndex = i;
                    return;
                }
                // Tabs with ImageIndex 0 are excluded, so a button with ImageIndex 0 never selects
                // any tab.
                if ((this.tabControlModule.TabPages[i].Parent != null) && (this.tabControlModule.TabPages[i].ImageIndex != 0) && (this.tabControlModule.TabPages[i].ImageIndex == button.ImageIndex))
                {
                    // Returning right after the assignment stops the scan at the first match, so
                    // later tabs with the same ImageIndex are never selected.
                    this.tabControlModule.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
