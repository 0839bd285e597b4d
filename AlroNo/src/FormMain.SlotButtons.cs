/*
 * Handles clicks on the slot port buttons of the main form and sends edited slot parameters to the
 * device selected in the tree. A click either switches to a matching module tab, or opens the
 * parameter dialog for the port's type and collects the edited buffers. The handler stores those
 * buffers on the ClsDevice and builds an SNMP set message on the shared socket, as one parameter
 * or as the first sector of a split datagram. The helpers set up the buttons the handler relies
 * on: SlotButtonBindPort places the ClsSlotPort in each button's Tag, and DeviceModuleEnable sets
 * a module button's label and enabled state. ParseDNZ_4AS_V2 recognises V2 protocol replies and
 * passes DNZ-4AS message bytes to the lanteVel control.
 */
namespace AlroNo
{
    using AlroNo.SNMP;
    using AlroNo.SNMP.SOCKET;
    using DVBNM808;
    using DVBNM808.DNZ4AS;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using wfControl;
    using wfControl.Slot.Port;
    using lanteVel;

    public partial class FormMain : Form
    {
        /// <summary>
        /// A port button works only if SlotButtonBindPort put a ClsSlotPort in its Tag, so untagged
        /// buttons do nothing. For output ports (isChout) no dialog opens, newParam stays null and
        /// the handler returns before sending anything.
        /// </summary>
        private void buttonSlotx_x_Click(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            if (button.Tag == null)
            {
                return;
            }
            ClsSlotPort tag = (ClsSlotPort) button.Tag;
            // Looks for an attached tab page (Parent not null) whose ImageIndex fits the port
            // type: 9 for TSoIP, 8 for DVBC_QAM. Setting tag to null marks the click as handled,
            // so the check below returns before any dialog. If no tab fits, the switch has no case
            // for these types, so nothing is sent.
            for (int i = 0; i < this.tabControlModule.TabPages.Count; i++)
            {
                if (this.tabControlModule.TabPages[i].Parent != null)
                {
                    if ((tag.portType == (byte)ClsSNMP.DevicePortType.TSoIP) && (this.tabControlModule.TabPages[i].ImageIndex == 9))
                    {
                        this.tabControlModule.SelectedIndex = i;
                        tag = null;
                        break;
                    }
                    if ((tag.portType == (byte)ClsSNMP.DevicePortType.DVBC_QAM) && (this.tabControlModule.TabPages[i].ImageIndex == 8))
                    {
                        this.tabControlModule.SelectedIndex = i;
                        tag = null;
                        break;
                    }
                }
            }
            if ((tag == null) || (this.treeViewDevList.SelectedNode == null))
            {
                return;
            }
            // The selected node's Tag is cast to ClsDevice without a check, so a node holding
            // anything else throws here.
            ClsDevice dev = (ClsDevice) this.treeViewDevList.SelectedNode.Tag;
            // newParam stays null unless a dialog returns OK. A cancelled dialog therefore ends
            // the handler at the empty check without storing or sending. slotInParam passes the
            // stored buffer into each dialog, and most cases replace it with the edited buffer.
            byte[] newParam = null;
            byte[] slotInParam = dev.getSlotInParam(tag.ch_id, tag.isChout);
            if (!tag.isChout)
            {
                // groupCh is the first channel of a module whose channels share settings. Only
                // some cases use it.
                int groupCh = 0;
                switch (tag.portType)
                {
                    case (byte)ClsSNMP.DevicePortType.DVBS_Tuner:
                    {
                        FormSlotRevDVBS revDvbs = new FormSlotRevDVBS(this.xIni.currPath, slotInParam);
                        if (revDvbs.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = revDvbs.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.DVBC_Tuner:
                    {
                        FormSlotRevDVBC revDvbc = new FormSlotRevDVBC(this.xIni.currPath, slotInParam);
                        if (revDvbc.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = revDvbc.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CTTB_Tuner:
                    {
                        FormSlotRevCTTB revCttb = new FormSlotRevCTTB(this.xIni.currPath, slotInParam);
                        if (revCttb.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = revCttb.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.AVSEN:
                    {
                        FormSlotAVSEN avsEn = new FormSlotAVSEN(this.xIni.currPath, slotInParam);
                        if (avsEn.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = avsEn.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.AUDIO8CH:
                    {
                        FormAudio8CH audio8ch = new FormAudio8CH(this.xIni.currPath, slotInParam);
                        if (audio8ch.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = audio8ch.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.DVB_Decoder:
                    {
                        FormxGX3201Dec gx3201Dec = new FormxGX3201Dec(this.xIni.currPath, slotInParam);
                        if (gx3201Dec.ShowDialog() == DialogResult.OK)
                        {
                            // Only newParam takes the dialog result. slotInParam keeps the buffer
                            // read before the dialog, so the stored input parameter is written
                            // back unchanged while the new buffer is stored as output and sent.
                            newParam = gx3201Dec.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3_3chTc01HD:
                    {
                        // Rounds the channel down to a multiple of 3. For example, ch_id 7 gives 7
                        // - 1 = 6, so channels 6, 7 and 8 form one module, and the dialog gets the
                        // input streams of channels 7 and 8.
                        groupCh = tag.ch_id - (tag.ch_id % 3);
                        // Uses the last output port (outportNum - 1). This assumes outportNum is
                        // at least 1 and that inSlotPort holds groupCh + 2.
                        FormCM3_3chTc01HD tc01hd = new FormCM3_3chTc01HD(this.xIni.currPath, slotInParam, this.multiplexer1.GetInputTS(groupCh + 1), this.multiplexer1.GetInputTS(groupCh + 2), this.multiplexer1.GetOutputTS(this.multiplexer1.outportNum - 1), this.multiplexer1.inSlotPort[groupCh + 1].Name, this.multiplexer1.inSlotPort[groupCh + 2].Name, this.multiplexer1.outSlotPort[this.multiplexer1.outportNum - 1].Name);
                        if (tc01hd.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = tc01hd.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3_3chDEC01:
                    {
                        groupCh = tag.ch_id - (tag.ch_id % 3);
                        FormCM3_3CHDEC01 dec01 = new FormCM3_3CHDEC01(this.xIni.currPath, slotInParam, this.multiplexer1.GetOutputTS(this.multiplexer1.outportNum - 1), this.multiplexer1.outSlotPort[this.multiplexer1.outportNum - 1].Name);
                        if (dec01.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = dec01.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.ASI_Switch:
                    {
                        groupCh = tag.ch_id;
                        FormAsiSwitch asiSwitch = new FormAsiSwitch(this.xIni.currPath, slotInParam);
                        if (asiSwitch.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = asiSwitch.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.DVB_DecoderV2:
                    case (byte)ClsSNMP.DevicePortType.DVB_DecoderV3:
                    {
                        // Groups channels in pairs. An odd ch_id maps to the even channel below
                        // it, so 5 gives 4, while 4 stays 4. On OK, both channels of the pair get
                        // the same buffer.
                        if ((tag.ch_id & 1) != 0)
                        {
                            groupCh = tag.ch_id - 1;
                        }
                        else
                        {
                            groupCh = tag.ch_id;
                        }
                        FormSlotAVSDec avsDec;
                        // With a V2 decoder, or with no output ports, the second stream is the
                        // paired input and no channel name is passed. A V3 with outputs uses the
                        // last output port's stream and name. Because outportNum == 0 is checked
                        // first, index outportNum - 1 is never -1 on this path.
                        if ((tag.portType == (byte)ClsSNMP.DevicePortType.DVB_DecoderV2) || (this.multiplexer1.outportNum == 0))
                        {
                            avsDec = new FormSlotAVSDec(this.currPath, this.xIni.currPath, this.multiplexer1.GetInputTS(groupCh), this.multiplexer1.GetInputTS(groupCh + 1), slotInParam, null);
                        }
                        else
                        {
                            avsDec = new FormSlotAVSDec(this.currPath, this.xIni.currPath, this.multiplexer1.GetInputTS(groupCh), this.multiplexer1.GetOutputTS(this.multiplexer1.outportNum - 1), slotInParam, this.multiplexer1.getChName(this.multiplexer1.outSlotPort[this.multiplexer1.outportNum - 1]));
                        }
                        if (avsDec.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = avsDec.newParam;
                            // Writes the same edited buffer as both the input and the output
                            // parameter of both paired channels. The general path below writes the
                            // clicked channel again and sends it.
                            dev.setSlotInParam(groupCh, tag.isChout, slotInParam);
                            dev.setSlotOutParam(groupCh, tag.isChout, newParam);
                            dev.setSlotInParam(groupCh + 1, tag.isChout, slotInParam);
                            dev.setSlotOutParam(groupCh + 1, tag.isChout, newParam);
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.H264ENSD:
                    {
                        FormSlotH264EnSD h264EnSd = new FormSlotH264EnSD(this.xIni.currPath, slotInParam);
                        if (h264EnSd.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = h264EnSd.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.MPEG2EN:
                    {
                        FormSlotMPEG2EN mpeg2En = new FormSlotMPEG2EN(this.xIni.currPath, slotInParam);
                        if (mpeg2En.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = mpeg2En.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.M28_H264:
                    case (byte)ClsSNMP.DevicePortType.M28:
                    {
                        FormM28 m28 = new FormM28(this.xIni.currPath, slotInParam);
                        if (m28.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = m28.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3_3chAVSDI:
                    {
                        Formcm3chAVSDI avsdi = new Formcm3chAVSDI(this.xIni.currPath, slotInParam);
                        if (avsdi.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = avsdi.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.H264EN_HD:
                    {
                        FormH264EN_HD h264EnHd = new FormH264EN_HD(this.xIni.currPath, slotInParam);
                        if (h264EnHd.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = h264EnHd.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3_3chDemS2biss:
                    {
                        // A one-byte request is sent through slotS2bissGetParam for the module's
                        // first channel after the dialog exists and before it is shown.
                        byte[] getParam = new byte[1];
                        groupCh = tag.ch_id - (tag.ch_id % 3);
                        this.slotcm3_3chDemS2biss = new FormCM3_3chDemS2biss(this.xIni.currPath, slotInParam, groupCh, this.multiplexer1.GetInputTS(groupCh), this.multiplexer1.GetInputTS(groupCh + 1), this.multiplexer1.GetInputTS(groupCh + 2));
                        // slotIfTTMsg points at this dialog only while it is open. It is cleared
                        // after ShowDialog returns, whatever the result.
                        this.slotIfTTMsg = this.slotcm3_3chDemS2biss;
                        getParam[0] = 2;
                        this.slotS2bissGetParam(groupCh, getParam);
                        // The updated buffer is stored on all three channels of the module and
                        // sent by the general path below.
                        if (this.slotcm3_3chDemS2biss.ShowDialog(this) == DialogResult.OK)
                        {
                            slotInParam = newParam = this.slotcm3_3chDemS2biss.updateInBuf;
                            dev.setSlotInParam(groupCh, tag.isChout, slotInParam);
                            dev.setSlotInParam(groupCh + 1, tag.isChout, slotInParam);
                            dev.setSlotInParam(groupCh + 2, tag.isChout, slotInParam);
                        }
                        this.slotIfTTMsg = null;
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.PCMCIA:
                    {
                        // slotIfDlg holds the PCMCIA dialog only while it is shown. The dialog
                        // returns two buffers: a system buffer, stored as the input parameter, and
                        // a set buffer, stored as the output and sent.
                        this.slotIfDlg = new FormSlotPcmcia(this.currPath, this.xIni.currPath, tag.ch_id, slotInParam, this.multiplexer1.GetInputTS(tag.ch_id));
                        if (((FormSlotPcmcia) this.slotIfDlg).ShowDialog(this) == DialogResult.OK)
                        {
                            slotInParam = this.slotIfDlg.GetSysParamBuffer();
                            newParam = this.slotIfDlg.GetSetParamBuffer();
                        }
                        this.slotIfDlg = null;
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.HDMI2SDI:
                    {
                        FormSlotHdmi2Sdi hdmi2sdi = new FormSlotHdmi2Sdi(this.currPath, this.xIni.currPath, slotInParam);
                        if (hdmi2sdi.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = hdmi2sdi.newParam;
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3PCMCIA:
                    {
                        // Integer division rounds down to the module's first channel. For example,
                        // with MaxPortPerInSlot 4, ch_id 6 gives 6 / 4 * 4 = 4. The dialog reads
                        // the stored parameter of firstCh, not of the clicked channel, and gets
                        // the streams of firstCh and firstCh + 1.
                        int firstCh = tag.ch_id / this.multiplexer1.MaxPortPerInSlot * this.multiplexer1.MaxPortPerInSlot;
                        this.slotIfDlg = new FormSlotCm3Pcmcia(this.currPath, this.xIni.currPath, tag.ch_id, dev.getSlotInParam(firstCh, false), this.multiplexer1.GetInputTS(firstCh), this.multiplexer1.GetInputTS(firstCh + 1));
                        if (((FormSlotCm3Pcmcia) this.slotIfDlg).ShowDialog(this) == DialogResult.OK)
                        {
                            slotInParam = this.slotIfDlg.GetSysParamBuffer();
                            newParam = this.slotIfDlg.GetSetParamBuffer();
                            // Copies the buffers to the other channel of the pair. When the first
                            // channel was clicked, firstCh + 1 is written; otherwise firstCh is
                            // written. The clicked channel itself is written by the general path
                            // below. Only two channels of the module are covered.
                            if (firstCh == tag.ch_id)
                            {
                                dev.setSlotInParam(firstCh + 1, tag.isChout, slotInParam);
                                dev.setSlotOutParam(firstCh + 1, tag.isChout, newParam);
                            }
                            else
                            {
                                dev.setSlotInParam(firstCh, tag.isChout, slotInParam);
                                dev.setSlotOutParam(firstCh, tag.isChout, newParam);
                            }
                        }
                        this.slotIfDlg = null;
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3HDDEC:
                    {
                        // Like the 3-channel CM3 cases, this takes the stream of the last output
                        // port, so it needs outportNum of at least 1.
                        FormSlotCm3HdDec cm3HdDec = new FormSlotCm3HdDec(this.currPath, this.xIni.currPath, slotInParam, this.multiplexer1.GetOutputTS(this.multiplexer1.outportNum - 1));
                        if (cm3HdDec.ShowDialog(this) == DialogResult.OK)
                        {
                            slotInParam = newParam = cm3HdDec.GetSysParamBuffer();
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.CM3CTTB:
                    {
                        FormSlotDvbCTTB dvbCttb = new FormSlotDvbCTTB(this.xIni.currPath, slotInParam);
                        if (dvbCttb.ShowDialog() == DialogResult.OK)
                        {
                            slotInParam = newParam = dvbCttb.GetParamBuffer();
                        }
                        break;
                    }
                    case (byte)ClsSNMP.DevicePortType.MODT2:
                    {
                        FormSlotModT2 modT2 = new FormSlotModT2(this.xIni.currPath, slotInParam);
                        if (modT2.ShowDialog() == DialogResult.OK)
                        {
                            newParam = modT2.GetParamBuffer();
                        }
                        break;
                    }
                    // These types have no dialog, so newParam stays null and nothing is stored or
                    // sent.
                    case (byte)ClsSNMP.DevicePortType.DVBT_Tuner:
                    case (byte)ClsSNMP.DevicePortType.ADBT:
                    case (byte)ClsSNMP.DevicePortType.CI:
                        break;
                }
            }
            // Cancelled dialogs, types with no dialog, tab switches and output ports all end here,
            // leaving the device buffers unchanged apart from writes already done inside a case.
            if ((newParam == null) || (newParam.Length == 0))
            {
                return;
            }
            // The buffers are stored before the range check below, so an out-of-range channel is
            // still stored even though no message is sent.
            dev.setSlotInParam(tag.ch_id, tag.isChout, slotInParam);
            dev.setSlotOutParam(tag.ch_id, tag.isChout, newParam);
            // An input port addresses its own index as the SNMP channel. An output port uses the
            // device's SnmpStartChout instead of its own index. A ch_id beyond the device's port
            // count returns without sending.
            if (!tag.isChout && (tag.ch_id < dev.inPortNum))
            {
                dev.channel = (byte) tag.ch_id;
            }
            else if (tag.isChout && (tag.ch_id < dev.outPortNum))
            {
                dev.channel = dev.SnmpStartChout;
            }
            else
            {
                return;
            }
            // Prepares the shared socket: it clears the socket, targets the device IP and marks
            // the message as a slot output parameter SET. slotEvt is reset to 0 before the new
            // transfer.
            this.snmpConnectingUI();
            this.snmp.socket.Clear();
            this.snmp.socket.RemoteIP = dev.IP;
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            dev.ParamType = ParamSlotOutParam;
            this.slotEvt = 0;
            // For sectored ports the buffer is split. Only sector 0 is built and sent here.
            // getSectorOfDatagram returns lastNum through the out argument, and both numbers stay
            // on this.snmp.
            if (tag.sectorFlag)
            {
                this.snmp.currNum = this.snmp.lastNum = 0;
                byte[] sector = ClsSNMP.getSectorOfDatagram(this.snmp.currNum, out this.snmp.lastNum, newParam);
                if ((sector != null) && (sector.Length > 0))
                {
                    byte[] datagram = ClsSNMP.greatDatagram(dev.ParamType, this.snmp.currNum, this.snmp.lastNum, sector);
                    this.snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, new object[] { datagram });
                    // Shows the socket's ExceptionInfo first, then the localized set-parameter
                    // message that names the clicked button.
                    this.messageOut(this.snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                    this.messageOut(this.xIni.Format("FormMain", "Message.SetSlotParam.Text", new object[] { button.Text }), MessageBoxIcon.Asterisk, true);
                }
                else
                {
                    // If no sector can be cut from newParam, the connection is closed through the
                    // disconnect menu handler, with no sender or event arguments.
                    this.disconnectToolStripMenuItem_Click(null, null);
                }
            }
            else
            {
                // Without sectoring, the whole newParam goes into one message as a single
                // parameter.
                this.snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, new object[] { ClsSNMP.greatParam(dev.ParamType, newParam) });
                this.messageOut(this.snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                this.messageOut(this.xIni.Format("FormMain", "Message.SetSlotParam.Text", new object[] { button.Text }), MessageBoxIcon.Asterisk, true);
            }
        }

        /// <summary>
        /// Picks a module button's label from its ImageIndex: 6 gives the mux tab text, 7 the
        /// scrambler tab, 10 IPoTS receive, 11 or 14 IPoTS send, 3 the status tab, 8 the QAM tab
        /// and 2 the text "TS". Any other index returns and leaves the button untouched. Enabling
        /// restores the label and active colour. Disabling greys the button and adds the localized
        /// disabled text in brackets after the label.
        /// </summary>
        private void DeviceModuleEnable(Button module, bool isEnable)
        {
            string func;
            if (module.ImageIndex == 6)
            {
                func = this.tabPageMux.Text;
            }
            else if (module.ImageIndex == 7)
            {
                func = this.tabPageScrambler.Text;
            }
            else if (module.ImageIndex == 10)
            {
                func = this.xIni.GetString("FormMain", "Device.IPoTS.Receive.Text");
            }
            else if ((module.ImageIndex == 11) || (module.ImageIndex == 14))
            {
                func = this.xIni.GetString("FormMain", "Device.IPoTS.Send.Text");
            }
            else if (module.ImageIndex == 3)
            {
                func = this.tabPageStatus.Text;
            }
            else if (module.ImageIndex == 8)
            {
                func = this.tabPageQAM.Text;
            }
            else if (module.ImageIndex == 2)
            {
                func = "TS";
            }
            else
            {
                return;
            }
            if (isEnable)
            {
                module.Enabled = true;
                module.BackColor = SystemColors.GradientActiveCaption;
                module.Text = func;
            }
            else
            {
                module.Enabled = false;
                module.BackColor = Color.Silver;
                module.Text = string.Format("{0:S} ({1:S})", func, this.xIni.GetString("FormMain", "Device.Module.Disable.Text"));
            }
        }

        /// <summary>
        /// A null port, a slot_id above 8 or a slot_port above 3 clears the button. Its Tag becomes
        /// null, so buttonSlotx_x_Click ignores it. A bound TSoIP port is labelled "TSOIP" and
        /// other ports use their Name. A port with portType 0 stays tagged but is disabled.
        /// </summary>
        private void SlotButtonBindPort(Button slot, ClsSlotPort port)
        {
            if ((port == null) || ((port.slot_id > 8) || (port.slot_port > 3)))
            {
                slot.Tag = null;
                slot.Enabled = false;
                slot.Text = "";
                slot.BackColor = Color.Silver;
            }
            else
            {
                slot.Tag = port;
                slot.Text = port.portType == (byte)ClsSNMP.DevicePortType.TSoIP ? "TSOIP" : port.Name;
                slot.BackColor = SystemColors.GradientActiveCaption;
                slot.Enabled = port.portType != 0;
            }
        }

        /// <summary>
        /// The search channel list is rebuilt each time the drop-down opens, so it reflects the
        /// current data.
        /// </summary>
        private void toolComboBoxSearchChList_DropDown(object sender, EventArgs e)
        {
            this.UpdateSearchChListItems();
        }

        /// <summary>
        /// Returns true when ParseProtocolV2 recognises either a DNZ4AS or a DNZ16IA device, and
        /// false for unknown devices or null arguments. Only DNZ4AS messages are copied on,
        /// starting at startIdex in rxbuf.
        /// </summary>
        private bool ParseDNZ_4AS_V2(ClsDevice dev, byte[] rxbuf, int startIdex)
        {
            Debug.WriteLine("UDP >>3 @" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + " " + rxbuf.Length);
            bool isV2 = false;
            if ((rxbuf != null) && (dev != null))
            {
                Dnz4as.MsgTypeV2_t cmdflg = default(Dnz4as.MsgTypeV2_t);
                switch (Dnz4as.ParseProtocolV2(rxbuf, ref cmdflg))
                {
                    case DeviceTypeV2_t.UNKNOWN_DEVICE:
                        break;

                    case DeviceTypeV2_t.DNZ4AS:
                    {
                        Debug.WriteLine("UDP >>32 @" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + " DNZ-4AS ");
                        isV2 = true;
                        // The message length is read from rxbuf at startIdex and sets how many
                        // bytes are copied below.
                        ushort msgLen = ClsSNMP.getMsgBufLen(rxbuf, startIdex);
                        // Needs a known IP address and a message length of at least 7. The copy
                        // starts at startIdex and assumes rxbuf holds msgLen bytes from that point.
                        if ((dev.IP != null) && (msgLen >= 7))
                        {
                            Debug.WriteLine("DNZ-4AS IP @12 " + dev.IP.ToString());
                            this.lanteVelControl1.m_IpAddress = dev.IP.ToString();
                            // The copied message goes to the lanteVel control, after the control's
                            // IP is set to the device IP, and is also kept as dev.dnz4as.Buffer.
                            byte[] source = new byte[msgLen];
                            Array.Copy(rxbuf, startIdex, source, 0, msgLen);
                            this.lanteVelControl1.RecvMsgBuf = source;
                            dev.dnz4as.Buffer = source;
                        }
                        break;
                    }
                    // DNZ16IA counts as a V2 reply, but no bytes are passed on.
                    case DeviceTypeV2_t.DNZ16IA:
                        isV2 = true;
                        break;
                }
            }
            return isV2;
        }
    }
}
