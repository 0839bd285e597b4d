/*
 * Runs the request and reply exchange with the selected device over the snmp socket. The public
 * setters, the search method and the menu handler fill in the device's MsgType, ParamType and
 * channel, plus slotEvt, and then put a request into snmp.socket.TxBuf. timer1_Tick polls the
 * socket's receive buffer and splits it into messages with nextMsgLen. It hands each message to
 * the parser that matches the device's MsgType, and handles status polling inline. The parsers
 * either build the next request from that shared state, such as the next channel or the next
 * sector of a table, or end the exchange with a message and a disconnect.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using AlroNo.SNMP;
using AlroNo.iniFile;
using SlotLicense;

namespace AlroNo
{
    /// <summary>
    /// main form class.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        /////////////////////////////////////////////////////////////////
        /// <summary>
        /// parser output from device.
        /// </summary>
        /// <param name="dev">device's struct.</param>
        /// <param name="rxMsg">received message.</param>
        /// <param name="startIndex">start position in array.</param>
        private void parseParamSet(ClsDevice dev, byte[] rxMsg, int startIndex)
        {
            // A null device ends parsing at once, so nothing is sent and the state is left as it
            // is.
            if (dev == null)
                return;
            // The header's version, type and channel are copied into the device before any branch
            // runs. The ParamMux_Ch1 branch therefore counts on from the channel the device
            // reported, not the one it was sent.
            ClsSNMP.ClsMsgHeader msgHeader = ClsSNMP.parseMsgHeader(rxMsg, startIndex);
            dev.ProtocolVer = msgHeader.ProtocolVer;
            dev.DeviceType = msgHeader.DeviceType;
            dev.channel = msgHeader.Channel;

            //parseAckInfo
            string StrAckInfo = ClsSNMP.parseAckInfo(rxMsg, startIndex);

            // The && operators make ParseDNZ_4AS_V2 run only when both the version and the device
            // type match. Only a true result from it ends the exchange here. Otherwise the ack
            // check and the ParamType branches below are tried in order.
            if (msgHeader.ProtocolVer == MsgVer1_2 && msgHeader.DeviceType == DevTypeDnz4asV2 && ParseDNZ_4AS_V2(dev, rxMsg, startIndex))
            {
                messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"),
                    MessageBoxIcon.Asterisk, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
            else if (StrAckInfo != null &&
                    !ClsSNMP.isAckOK(StrAckInfo))
            {
                // A non-OK ack is shown with its own text first, followed by the completion text,
                // and the connection is then closed.
                messageOut(StrAckInfo, MessageBoxIcon.Hand, true);
                messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"),
                    MessageBoxIcon.Asterisk, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
            else if (dev.MsgType != ClsSNMP.SET_VALUE_MESSAGE)
            {
                // A reply that arrives while the device is not in the set state counts as a
                // protocol error. This check comes before every ParamType branch.
                messageOut(xIni.GetString("FormMain", "Message.SnmpError.Text"),
                    MessageBoxIcon.Hand, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
            else if (dev.ParamType == ParamMux_Ch1)
            {
                // The reply's channel plus one is the next encoder port. For example, with four
                // ports a reply on channel 3 makes it 4, which is not less than port.Length, so
                // the else branch reports completion.
                dev.channel++;
                if (dev.channel < dev.mpeg2env1.port.Length)
                {
                    // The shared network, TS and SI values are sent for every port, followed by
                    // that port's own rate, enable flag and buffers. The value left in
                    // snmp.rxDatagram after the last greatParam call becomes the payload.
                    byte[] aaBuf = snmp.rxDatagram;
                    dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
                    dev.ParamType = ParamMux_Ch1;
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamNetworkID, (ushort)dev.mpeg2env1.NetworkID);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamTSID, (ushort)dev.mpeg2env1.TSID);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamSiSend, (byte)dev.mpeg2env1.SiSend);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamTsRate, (uint)dev.mpeg2env1.port[dev.channel].tsRate);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamSendEn, (byte)dev.mpeg2env1.port[dev.channel].sendEn);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamSDT_CustomPrivate, dev.mpeg2env1.port[dev.channel].sdtPrivate);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamVideoBuffer, dev.mpeg2env1.port[dev.channel].videoBuffer);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamAudioBuffer, dev.mpeg2env1.port[dev.channel].audioBuffer);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamGopBuffer, dev.mpeg2env1.port[dev.channel].gopBuffer);
                    snmp.rxDatagram = ClsSNMP.greatParam(ParamSiBuffer, dev.mpeg2env1.port[dev.channel].siBuffer);
                    aaBuf = snmp.rxDatagram;

                    // The request goes out on the new channel, and the shown port number is
                    // channel+1.
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                            dev.MsgType, aaBuf);
                    messageOut(xIni.Format("FormMain", "Message.SetMPEG2EnCH.Text", dev.channel+1),
                        MessageBoxIcon.Asterisk, true);
                }
                else
                {
                    messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
            }
            else if (dev.ParamType == ParamSlotInParam)
            {
                // ParamSlotInParam walks the output channels in the range from SnmpStartChout up
                // to but not including SnmpStartChout+outPortNum, sending each output TS sector by
                // sector.
                byte[] aaBuf = null;
                // A channel outside the output range ends the exchange with the outChIdOutSide
                // message.
                if (dev.channel >= dev.SnmpStartChout && dev.channel < dev.SnmpStartChout + dev.outPortNum)
                {

                    // When currNum has reached lastNum, the last sector of this channel has been
                    // acknowledged, so the code moves to the next channel and starts again at
                    // sector 0.
                    if (snmp.currNum >= snmp.lastNum)
                    {
                        dev.channel++;
                        snmp.lastNum = snmp.currNum = 0;
                        // After the last output channel, the walk switches to the scrambler table,
                        // starting again at SnmpStartChout. For example, with SnmpStartChout 8 and
                        // outPortNum 2, finishing channel 9 gives 10, which is out of range, so
                        // channel goes back to 8 and ParamType becomes ParamScramblerTable.
                        if (dev.channel >= dev.SnmpStartChout + dev.outPortNum)
                        {
                            dev.channel = dev.SnmpStartChout;
                            dev.ParamType = ParamScramblerTable;
                            // getSectorOfDatagram returns the requested sector and writes the
                            // index of the last sector to snmp.lastNum, and the later sector tests
                            // read that value.
                            aaBuf = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum,
                                    dev.scramber.Buffer);
                            messageOut(xIni.GetString("FormMain", "Message.GetScramblerData.Text"),
                                MessageBoxIcon.Asterisk, true);
                        }
                        else
                        {
                            // The output TS index is relative to the first output channel, so
                            // channel 9 with SnmpStartChout 8 sends output TS 1, shown as number
                            // 2.
                            aaBuf = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum,
                                    dev.getOutTS(dev.channel - dev.SnmpStartChout));
                            messageOut(xIni.Format("FormMain", "Message.SetMuxOutputTS.Text", 
                                dev.channel - dev.SnmpStartChout + 1), MessageBoxIcon.Asterisk, true);
                        }
                    }
                    else
                    {
                        // More sectors remain on this channel, so the next one is fetched and
                        // lastNum is refreshed from the same buffer.
                        snmp.currNum++;
                        aaBuf = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum,
                                dev.getOutTS(dev.channel - dev.SnmpStartChout));
                    }

                    // Each sector is wrapped with the ParamType and both counters so the device
                    // can place it, and it is sent on the current channel.
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                            dev.MsgType, ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, aaBuf));
                }
                else
                {
                    messageOut(xIni.GetString("FormMain", "Message.outChIdOutSide.Text"), MessageBoxIcon.Asterisk, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
            }
            else if (dev.ParamType == ParamScramblerTable)
            {
                // The scrambler table is the last stage of the ParamSlotInParam walk. Once its
                // final sector has been acknowledged, the whole set is reported as complete.
                if (snmp.currNum >= snmp.lastNum)
                {
                    messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
                else
                {
                    snmp.currNum++;
                    byte[] aaBuf = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum,
                            dev.scramber.Buffer);
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                            dev.MsgType, ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, aaBuf));
                }
            }
            else if (dev.ParamType == ParamSPTSTable)
            {
                // The SPTS table uses the same sector rules as the scrambler table, but reads from
                // dev.sptsMux.Buffer.
                if (snmp.currNum >= snmp.lastNum)
                {
                    messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
                else
                {
                    snmp.currNum++;
                    byte[] aaBuf = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum,
                            dev.sptsMux.Buffer);
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                            dev.MsgType, ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, aaBuf));
                }
            }
            else if (dev.ParamType == ParamSlotOutParam)
            {
                // Channels from SnmpStartChout upward are output ports, and lower channels are
                // input ports. For example, with SnmpStartChout 8, channel 10 gives output port 2
                // and channel 3 gives input port 3.
                bool outflag = dev.channel >= dev.SnmpStartChout ? true : false;
                int port = dev.channel >= dev.SnmpStartChout ? (dev.channel - dev.SnmpStartChout) : dev.channel;
                // sectorFlag and the port count come from multiplexer1, and the input or output
                // side is chosen by the same channel test.
                bool sectorFlag = dev.channel >= dev.SnmpStartChout ? multiplexer1.outSlotPort[port].sectorFlag :
                                    multiplexer1.inSlotPort[port].sectorFlag;
                int portCount = dev.channel >= dev.SnmpStartChout ? multiplexer1.outportNum : multiplexer1.inportNum;
                // A further sector is sent only when the port uses sectors, the port index is
                // within the count, and the last acknowledged sector is not yet the final one. Any
                // other case counts as the end of the set.
                if (sectorFlag && port < portCount && snmp.currNum < snmp.lastNum)
                {
                    byte[] aaBuf;
                    // As for 0x90, 0x94 and 0x95, currNum is the sector just acknowledged, so the
                    // next one is sent.
                    snmp.currNum++;
                    byte[] sbuf = ClsSNMP.getSectorOfDatagram(snmp.currNum, out snmp.lastNum, dev.getSlotOutParam(port, outflag));
                    // An empty or null sector buffer stops the exchange with a disconnect instead
                    // of sending an empty datagram.
                    if (sbuf != null && sbuf.Length > 0)
                    {
                        aaBuf = ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, sbuf);
                        snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                                dev.MsgType, aaBuf);
                        // The socket's ExceptionInfo text is shown without a dialog, as the false
                        // argument passes, after each sector is sent.
                        messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                    }
                    else
                        disconnectToolStripMenuItem_Click(null, null);
                }
                else
                {
                    // Both counters are reset so that the next multi-sector exchange starts from
                    // sector 0.
                    snmp.lastNum = snmp.currNum = 0;
                    // slotEvt 1 is set by slotCiSetTuner and slotEvt 4 by slotS2bissParam. For
                    // both of them, completion refreshes the view instead of showing the
                    // completion message and disconnecting.
                    if (slotEvt == 1)
                    {
                        refreshToolStripMenuItem_Click(null, null);
                    }
                    else if (slotEvt == 4)
                    {
                        refreshToolStripMenuItem_Click(null, null);
                    }
                    else
                    {
                        messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                        disconnectToolStripMenuItem_Click(null, null);

                        // The device parameters are refreshed only after the disconnect, once this
                        // set exchange has been closed.
                        refreshDviceParamAfterConfigure();
                    }
                }
            }
            else if (dev.ParamType == ClsSNMP.slotboardRSCMD)
            {
                // For restart type 3, the device takes Restart.ip as its new IP, and the selected
                // tree node's text is rebuilt from the updated device.
                if (dev.Restart.type == 3)
                {
                    dev.IP = dev.Restart.ip;
                    treeViewDevList.SelectedNode.Text = GreatDevlistNode(dev).Text;
                }
                messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
                //dvbs2-ci
            else if (dev.ParamType == ClsSNMP.slotCIM)
            {
                // slotEvt 3 is set by DNCI1FSetTuner. After the tuner set is acknowledged, the
                // code switches to a GET of slotCIM+0x01 on channel 0 with an empty sector 0. Its
                // replies then go to the GET branch of timer1_Tick instead of this parser.
                if (slotEvt == 3)
                {
                    dev.channel = 0;
                    dev.MsgType = ClsSNMP.GET_RESQUST_MESSAGE;
                    dev.ParamType = ClsSNMP.slotCIM + 0x01;
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                            dev.MsgType, ClsSNMP.greatDatagram(dev.ParamType, 0, 0, null));
                    messageOut("Get CI parameter, please wait......", MessageBoxIcon.Asterisk, true);
                }
                else
                {
                    // Any other slotEvt, such as 2 from DNCI1FSetParam, ends the CI set after this
                    // single reply.
                    messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
            }
            else if ((dev.ParamType == ParamIpoTSTx) ||
                    (dev.ParamType == ParamQam) ||
                    (dev.ParamType == ParamIpoTSRx) ||
                    (dev.ParamType == (ClsSNMP.slotCIM + 0x03)) ||
                    (dev.ParamType == (ClsSNMP.slotCIM + 0x04)) ||
                    (dev.ParamType == (ClsSNMP.slotCIM + 0x05)) ||
                    (dev.ParamType == (ClsSNMP.slotCIM + 0x06)) ||
                    (dev.ParamType == (ClsSNMP.slotEN50221CL + 0x01)) ||
                    (dev.ParamType == (ClsSNMP.slotEN50221CL + 0x02)) ||
                    (dev.ParamType == (ClsSNMP.slotEN50221CL + 0x03)) ||
                    (dev.ParamType == 0x8D) ||
                (dev.ParamType == ParamKeyLogo))
            {
                // Each of these parameter types completes with a single acknowledged reply. Other
                // ParamType values match no branch and leave the device state unchanged.
                messageOut(xIni.GetString("FormMain", "Message.SetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// parser TT output from device.
        /// </summary>
        /// <param name="dev">device's struct.</param>
        /// <param name="rxMsg">received message.</param>
        /// <param name="startIndex">start position in array.</param>
        private void parseTTMsg(ClsDevice dev, byte[] rxMsg, int startIndex)
        {
            // parseTTMsg always ends the exchange with a disconnect. Only 0xA0 and slotEN50221CL
            // replies are parsed.
            if (dev == null)
                return;
                switch (dev.ParamType)
                {
                    case 0xA0:
                        // slotIfTTMsg is set only while the license dialog from
                        // slotBoardSNToolStripMenuItem_Click is open. Outside that window the
                        // parsed reply is not delivered, and the completion message is still
                        // shown.
                        if (slotIfTTMsg != null)
                        {
                            slotIfTTMsg.Parser(ClsSNMP.parseParam(0xA0, rxMsg, startIndex));
                        }
                        messageOut(xIni.GetString("FormMain", "Message.TTMsg.Compelet.Text"),
                            MessageBoxIcon.Asterisk, true);
                        disconnectToolStripMenuItem_Click(null, null);
                        break;
                    case ClsSNMP.slotEN50221CL:
                        if (slotIfTTMsg != null)
                        {
                            slotIfTTMsg.Parser(ClsSNMP.parseParam(ClsSNMP.slotEN50221CL, rxMsg, startIndex));
                        }
                        messageOut(xIni.GetString("FormMain", "Message.TTMsg.Compelet.Text"),
                            MessageBoxIcon.Asterisk, true);
                        disconnectToolStripMenuItem_Click(null, null);
                        break;
                    default:
                        if (slotIfTTMsg != null)
                        {
                            // Passing null tells an open listener that the reply could not be
                            // parsed, before the error text is shown.
                            slotIfTTMsg.Parser(null);
                        }
                        messageOut(xIni.GetString("FormMain", "Message.SnmpError.Text"),
                            MessageBoxIcon.Hand, true);
                        disconnectToolStripMenuItem_Click(null, null);
                        break;
            }
        }

        /// <summary>
        /// parser slotboard SearchInputTS output.
        /// </summary>
        /// <param name="dev">device's struct.</param>
        /// <param name="rxMsg">received message.</param>
        /// <param name="startIndex">start position in array.</param>
        /////////////////////////////////////////////////////////////////
        private void parseMsgSearchTS(ClsDevice dev, byte[] rxMsg, int startIndex)
        {
            // A search reply with an OK ack starts reading the slot input parameters. Any other
            // ack is only reported, and the device stays in SCAN_MESSAGE state.
            if (dev == null)
                return;
            ClsSNMP.ClsMsgHeader msgHeader = ClsSNMP.parseMsgHeader(rxMsg, startIndex);
            //parseAckInfo
            string StrAckInfo = ClsSNMP.parseAckInfo(rxMsg, startIndex);
            if (ClsSNMP.isAckOK(StrAckInfo))
            {
                // The multiplexer view is cleared before new input data arrives, and the next
                // reads begin at channel 0.
                multiplexer1.Clear();
                dev.MsgType = ClsSNMP.GET_RESQUST_MESSAGE;
                dev.ParamType = ParamSlotInParam;
                dev.channel = 0;
                byte a = 0; byte b = 0;
                // Sector 0 of 0 with no payload asks the device for the first block of the input
                // parameters.
                byte[] txbufTmp = ClsSNMP.greatDatagram(dev.ParamType, a, b, null);

                snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                        dev.MsgType, txbufTmp);
                messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, true);
                messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel+1),
                    MessageBoxIcon.Asterisk, true);
            }
            else
            {
                messageOut(xIni.Format("FormMain", "Message.SearchMuxInput.Text", StrAckInfo), MessageBoxIcon.Asterisk, true);
            }
        }

        /// <summary>
        /// receiver thread callback timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The tick works only on the device of the selected tree node, and it chooses a branch
            // from that device's MsgType.
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            // A set request with ParamType 0 waits for one tick first, because timer starts at 0.
            // SubmitDevParmeter is then called on every later tick for as long as that state
            // holds.
            if (dev.MsgType == ClsSNMP.SET_VALUE_MESSAGE && dev.ParamType == 0)
            {
                if (snmp.socket.timer > 0)
                    SubmitDevParmeter();
                snmp.socket.timer++;
            }
            else if (dev.MsgType == ClsSNMP.GET_RESQUST_MESSAGE)
            {
                snmp.socket.timer++;
                // The bar shows timer as a share of TimerMaxVal and is capped at Maximum. For
                // example, with Maximum 100, timer 5 and TimerMaxVal 20, the value is 100*5/20 =
                // 25.
                toolStripProgressBar1.Value = Math.Min(toolStripProgressBar1.Maximum, toolStripProgressBar1.Maximum * snmp.socket.timer / snmp.socket.TimerMaxVal);
                byte[] msgBuf = snmp.socket.Rxbuf;
                // A buffer whose first length is shorter than a header counts as no reply yet. Any
                // reply resets timer, so the timeout counts idle ticks only.
                if (ClsSNMP.getMsgBufLen(msgBuf,0) >= ClsSNMP.ProtocolHdrLen)
                {
                    snmp.socket.timer = 0;
                    // The buffer can hold several messages back to back. For example, messages of
                    // 24 and 36 bytes in a 60-byte buffer are parsed at offsets 0 and 24, and the
                    // loop stops at 60.
                    for (int i = 0; i < msgBuf.Length; )
                    {
                        int len = nextMsgLen(msgBuf, i);
                        if (len == 0)
                            break;
                        parseParamGet(dev, msgBuf, i);
                        i += len;
                    }
                }
                else if (snmp.socket.timer > snmp.socket.TimerMaxVal)
                {
                    messageOut(xIni.GetString("FormMain", "Message.Connect.Timeout.Text"),
                        MessageBoxIcon.Exclamation, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
                else if (snmp.socket.isTimerOut(snmp.DataSendPeriod))
                {
                    messageOut(xIni.GetString("FormMain", "Message.ReConnect.Text"),
                        MessageBoxIcon.Exclamation, true);
                    snmp.socket.TxBuf = snmp.socket.TxBuf;
                }
            }
            else if (dev.MsgType == ClsSNMP.SET_VALUE_MESSAGE)
            {
                snmp.socket.timer++;
                toolStripProgressBar1.Value = Math.Min(toolStripProgressBar1.Maximum, toolStripProgressBar1.Maximum * snmp.socket.timer / snmp.socket.TimerMaxVal);
                byte[] msgBuf = snmp.socket.Rxbuf;
                if (ClsSNMP.getMsgBufLen(msgBuf, 0) >= ClsSNMP.ProtocolHdrLen)
                {
                    snmp.socket.timer = 0;
                    for (int i = 0; i < msgBuf.Length; )
                    {
                        int len = nextMsgLen(msgBuf, i);
                        if (len == 0)
                            break;
                        parseParamSet(dev, msgBuf, i);
                        i += len;
                    }
                }
                else if (snmp.socket.timer > snmp.socket.TimerMaxVal)
                {
                    messageOut(xIni.GetString("FormMain", "Message.Connect.Timeout.Text"),
                        MessageBoxIcon.Exclamation, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
                else if (slotEvt != 1 && slotEvt != 3 && slotEvt != 4 && snmp.socket.isTimerOut(snmp.DataSendPeriod))
                {
                    messageOut(xIni.GetString("FormMain", "Message.ReConnect.Text"),
                       MessageBoxIcon.Exclamation, true);
                    snmp.socket.TxBuf = snmp.socket.TxBuf;
                }
            }
            else if (dev.MsgType == ClsSNMP.SCAN_MESSAGE)
            {
                snmp.socket.timer++;
                toolStripProgressBar1.Value = Math.Min(toolStripProgressBar1.Maximum, toolStripProgressBar1.Maximum * snmp.socket.timer / snmp.socket.TimerMaxVal);
                byte[] msgBuf = snmp.socket.Rxbuf;
                if (ClsSNMP.getMsgBufLen(msgBuf, 0) >= ClsSNMP.ProtocolHdrLen)
                {
                    snmp.socket.timer = 0;
                    for (int i = 0; i < msgBuf.Length; )
                    {
                        int len = nextMsgLen(msgBuf, i);
                        if (len == 0)
                            break;
                        parseMsgSearchTS(dev, msgBuf, i);
                        i += len;
                    }
                }
                else if (snmp.socket.timer > snmp.socket.TimerMaxVal)
                {
                    messageOut(xIni.GetString("FormMain", "Message.Connect.Timeout.Text"),
                        MessageBoxIcon.Exclamation, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
            }
            else if (dev.MsgType == ClsSNMP.GET_STATUSINFO_MESSAGE)
            {
                snmp.socket.timer++;
                // Status polling runs without a progress bar.
                toolStripProgressBar1.Value = 0;
                byte[] msgBuf = snmp.socket.Rxbuf;
                // When the selected device's IP differs from the socket's remote IP, the socket is
                // cleared and pointed at the new device. Both status lists are emptied, and that
                // tick parses nothing.
                if (snmp.socket.RemoteIP == null || snmp.socket.RemoteIP != dev.IP)
                {
                    snmp.socket.Clear();
                    snmp.socket.RemoteIP = dev.IP;
                    listViewStatus.Items.Clear();
                    listViewStatus2.Items.Clear();
                }
                else
                {
                    if (ClsSNMP.getMsgBufLen(msgBuf, 0) >= ClsSNMP.ProtocolHdrLen)
                    {
                        // Each message goes through both status parsers, and only the lists that
                        // get non-empty text are updated.
                        for (int i = 0, len; i < msgBuf.Length && (len = nextMsgLen(msgBuf, i)) > 0; i += len)
                        {
                            string[] txt = ClsSNMP.parseStatusInfo(msgBuf, i);
                            if (txt != null && txt.Length > 0)
                                statusInfoOut(txt);
                            txt = ClsSNMP.parseStatus2Info(msgBuf, i);
                            if (txt != null && txt.Length > 0)
                                status2InfoOut(txt);
                        }
                    }
                }
                // Every two timer periods the status request is sent again on channel 0. It uses
                // ClsSNMP.ProtocolVer and slotboardDevID instead of the device's own header
                // values.
                if (snmp.socket.isTimerOut(2))
                {
                    snmp.socket.timer = 0;
                    dev.channel = 0;
                    dev.ParamType = 0x6001;
                    snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(ClsSNMP.ProtocolVer, ClsSNMP.slotboardDevID, dev.channel,
                            dev.MsgType, ClsSNMP.greatParam(dev.ParamType, null));
                }
            }
            else if (dev.MsgType == ClsSNMP.TTMSG_MESSAGE)
            {
                // TT replies follow the same receive, timeout and resend rules as GET requests.
                snmp.socket.timer++;
                toolStripProgressBar1.Value = Math.Min(toolStripProgressBar1.Maximum, toolStripProgressBar1.Maximum * snmp.socket.timer / snmp.socket.TimerMaxVal);
                byte[] msgBuf = snmp.socket.Rxbuf;
                if (ClsSNMP.getMsgBufLen(msgBuf, 0) >= ClsSNMP.ProtocolHdrLen)
                {
                    snmp.socket.timer = 0;
                    for (int i = 0; i < msgBuf.Length; )
                    {
                        int len = nextMsgLen(msgBuf, i);
                        if (len == 0)
                            break;
                        parseTTMsg(dev, msgBuf, i);
                        i += len;
                    }
                }
                else if (snmp.socket.timer > snmp.socket.TimerMaxVal)
                {
                    messageOut(xIni.GetString("FormMain", "Message.Connect.Timeout.Text"),
                        MessageBoxIcon.Exclamation, true);
                    disconnectToolStripMenuItem_Click(null, null);
                }
                else if (snmp.socket.isTimerOut(snmp.DataSendPeriod))
                {
                    messageOut(xIni.GetString("FormMain", "Message.ReConnect.Text"),
                        MessageBoxIcon.Exclamation, true);
                    snmp.socket.TxBuf = snmp.socket.TxBuf;
                }
            }
        }

        /// <summary>
        /// length of the message at index, or 0 if it does not fit in the buffer.
        /// </summary>
        private static int nextMsgLen(byte[] msgBuf, int index)
        {
            // Returning 0 stops the callers' loops. That happens when fewer bytes than a header
            // remain after index, or when index is negative.
            if (index < 0 || msgBuf.Length - index < ClsSNMP.ProtocolHdrLen)
                return 0;
            int len = ClsSNMP.getMsgBufLen(msgBuf, index);
            // A stated length below the header size would let the loop advance by too little, and
            // one past the buffer end means a cut-off message. Both give 0. For example, with 10
            // bytes left, a stated length of 16 gives 0.
            if (len < ClsSNMP.ProtocolHdrLen || len > msgBuf.Length - index)
                return 0;
            return len;
        }

        /// <summary>
        /// set device's tuner params of DVBS2.
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="msg"></param>
        /////////////////////////////////////////////////////////////////
        public void DNCI1FSetTuner(int ch,byte[] msg)
        {
            // The UI is put into its connecting state before the request. The device comes from
            // the selected node, so a node must be selected.
            snmpConnectingUI();
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            // The socket is cleared and re-targeted before each request, so an earlier reply
            // cannot be parsed as the answer to this one.
            snmp.socket.Clear();	// init
            snmp.socket.RemoteIP = dev.IP;
            // MsgType, ParamType and slotEvt are all set before TxBuf is assigned, because
            // timer1_Tick and parseParamSet route the reply by these values. slotEvt 3 later
            // triggers the follow-up CI GET.
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            dev.ParamType = ClsSNMP.slotCIM;
            slotEvt = 3;
            // The request goes out on ch, but dev.channel is not changed, so the reply header will
            // set it.
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, ch,
                           dev.MsgType, ClsSNMP.greatParam(dev.ParamType, msg)); 
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            messageOut(xIni.GetString("FormMain", "Message.Dnci1f.Settuner.Text"),
               MessageBoxIcon.Asterisk, true);
        }

        /// <summary>
        /// set device's params of DVBS2.
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="msg"></param>
        public void DNCI1FSetParam(int ch, byte[] msg)
        {
            snmpConnectingUI();
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            snmp.socket.Clear();	// init
            snmp.socket.RemoteIP = dev.IP;
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            dev.ParamType = ClsSNMP.slotCIM;
            // slotEvt 2 makes parseParamSet finish after a single acknowledged slotCIM reply.
            slotEvt = 2;
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, ch,
                           dev.MsgType, ClsSNMP.greatParam(dev.ParamType, msg));
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            messageOut(xIni.GetString("FormMain", "Message.Dnci1f.SetParam.Text"),
               MessageBoxIcon.Asterisk, true);
        }

        /// <summary>
        /// set device's tuner params of DVBS2.
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="msg"></param>
        public void slotCiSetTuner(int ch, byte[] msg)
        {
            snmpConnectingUI();
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            snmp.socket.Clear();	// init
            snmp.socket.RemoteIP = dev.IP;
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            dev.ParamType = ClsSNMP.slotEN50221CL;
            // slotEvt 1 makes the slot-out completion refresh the view, and it also turns off
            // automatic resend in the set branch of the tick.
            slotEvt = 1;
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, ch,
                           dev.MsgType, ClsSNMP.greatParam(dev.ParamType, msg));
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            messageOut(xIni.GetString("FormMain", "Message.Ci.Settuner.Text"),
               MessageBoxIcon.Asterisk, true);
        }

        /// <summary>
        /// set device's tuner params of DVBS2.
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="msg"></param>
        public void slotS2bissParam(int ch, byte[] msg)
        {
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            snmpConnectingUI();
            snmp.socket.Clear();	// init
            snmp.socket.RemoteIP = dev.IP;
            // The cast keeps only the low byte of ch, so 260 becomes 4.
            dev.channel = (byte)ch;
            dev.MsgType = ClsSNMP.SET_VALUE_MESSAGE;
            dev.ParamType = ClsSNMP.slotEN50221CL;
            // slotEvt 4 behaves like 1: completion refreshes the view and there is no automatic
            // resend.
            slotEvt = 4;
            byte[] txBuf = ClsSNMP.greatParam(ClsSNMP.slotEN50221CL, msg);
            // Nothing is sent when greatParam returns an empty or null buffer.
            if (txBuf != null && txBuf.Length > 0)
            {
                snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                        dev.MsgType, txBuf);
                messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
                messageOut(xIni.GetString("FormMain", "Message.S2biss.Settuner.Text"),
                    MessageBoxIcon.Asterisk, true);
            }
        }

        /// <summary>
        /// search inputts.
        /// </summary>
        /// <param name="ch"></param>
        public void slotS2bissSearch(int ch)
        {
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            snmpConnectingUI();
            snmp.socket.Clear();	// init
            snmp.socket.RemoteIP = dev.IP;
            dev.MsgType = ClsSNMP.SCAN_MESSAGE;
            // A negative ch asks for the input TS list on channel 0. Any other value asks for the
            // input TS information of that channel.
            if (ch < 0)
            {//search muxInput ts
                dev.channel = 0;
                dev.ParamType = ClsSNMP.slotInputTSList;
            }
            else
            {//searchOutput ss
                dev.channel = (byte)ch;
                dev.ParamType = ClsSNMP.slotInputTSInfo;
            }
            // Each table disabled in the ini file sets one bit in the ignore mask. For example,
            // with CAT and NIT disabled, the mask is 0x10|0x80 = 0x90.
            byte ignore = 0;
            if (xIni.GetInt("Multiplexer", "Search.CAT.Enable") == 0)
                ignore |= 0x10;
            if (xIni.GetInt("Multiplexer", "Search.SDT.Enable") == 0)
                ignore |= 0x40;
            if (xIni.GetInt("Multiplexer", "Search.NIT.Enable") == 0)
                ignore |= 0x80;

            byte[] ssMsg = ClsSNMP.greatParam(dev.ParamType, ignore);
            snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel,
                        dev.MsgType, ssMsg);
            messageOut(snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            messageOut(xIni.GetString("FormMain", "Message.SearchTS.Text"),
                MessageBoxIcon.Asterisk, true);
        }

        /// <summary>
        /// request param info from device.
        /// </summary>
        /// <param name="ch">other parameter chid</param>
        /// <param name="msg">message bytes</param>
        /////////////////////////////////////////////////////////////////
        public void slotS2bissGetParam(int ch, byte[] msg)
        {
            // Only forwards to slotTTMsgSend with the slotEN50221CL parameter type, the channel,
            // the payload and the status text.
            slotTTMsgSend(ClsSNMP.slotEN50221CL, ch, msg, xIni.GetString("FormMain", "Message.S2biss.Settuner.Text"));
        }

        /// <summary>
        /// slotBoardSN active device's info.
        /// </summary>
        /// <param name="sender">message sender.</param>
        /// <param name="e">EventArgs struct.</param>
        private void slotBoardSNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a selected device the menu item does nothing.
            if (treeViewDevList.SelectedNode == null)
                return;
            ClsDevice dev = (ClsDevice)treeViewDevList.SelectedNode.Tag;
            // The dialog is stored in slotIfTTMsg so that parseTTMsg can pass replies to it while
            // it is open, and ShowDialog blocks until it closes.
            slotIfTTMsg = new FormSlotLicense(xIni.currPath, dev.slotTTMsgChid, multiplexer1);
            ((FormSlotLicense)slotIfTTMsg).ShowDialog(this);
            // Clearing the field after the dialog closes means later TT replies go to no listener.
            slotIfTTMsg = null;
        }
    }
}
