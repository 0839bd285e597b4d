/*
 * Drives a multi-step parameter read from a device through the SNMP helper. Each call to
 * parseParamGet handles one reply, stores the parsed fields on the ClsDevice, and builds the next
 * request into snmp.socket.TxBuf. dev.ParamType is the state that selects which reply is expected,
 * so each branch that keeps the exchange going sets ParamType together with its request. The read
 * moves from device-wide groups to per-port encoder settings, multiplexer input, slot parameters,
 * input and output TS tables, and finally the scrambler and SPTS tables. Paged tables step through
 * their pages with snmp.currNum and snmp.lastNum, and finished or failed reads report through
 * messageOut and then call the disconnect menu handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using AlroNo.SNMP;
using AlroNo.iniFile;
namespace AlroNo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Header values: replies with protocol version 112 and device type 128 are offered to the
        /// DNZ_4AS_V2 parser first, and 258 is the message type every reply after the first must
        /// carry to be parsed.
        /// </summary>
        private const int MsgVer1_2 = 112;
        private const int DevTypeDnz4asV2 = 128;
        private const int MsgTypeAckVisit = 258;

        /// <summary>
        /// State codes kept in dev.ParamType for the device-wide steps, which advance ParamAll_Dev,
        /// then ParamAllPublic_Dev, then ParamAll_Mpeg; this method never sends them as parameter
        /// IDs.
        /// </summary>
        private const int ParamAll_Mpeg = 61440;
        private const int ParamAll_Dev = 61441;
        private const int ParamAllPublic_Dev = 61442;

        /// <summary>
        /// Parameter IDs passed to greatParam, parseParam and greatDatagram. Several names share a
        /// value, so one number serves both as an ID and as a state in the switch: ParamMux_Ch1 and
        /// ParamSiBuffer are both 64, ParamDNCI1F and ParamSiSend are 128, ParamPortNum and
        /// ParamMuxInput are 129, and ParamSDT_CustomPrivate and ParamTSMuxOut are 130. Case labels
        /// must differ, so only one name of each pair appears there.
        /// </summary>
        private const int ParamNetworkID = 1;
        private const int ParamTSID = 2;
        private const int ParamTsRate = 16;
        private const int ParamSendEn = 33;
        private const int ParamVideoBuffer = 34;
        private const int ParamAudioBuffer = 48;
        private const int ParamSiBuffer = 64;
        private const int ParamMux_Ch1 = 64;
        private const int ParamGopBuffer = 80;
        private const int ParamIpoTSTx = 82;
        private const int ParamQam = 83;
        private const int ParamIpoTSRx = 85;
        private const int ParamDNCI1F = 128;
        private const int ParamSiSend = 128;
        private const int ParamPortNum = 129;
        private const int ParamMuxInput = 129;
        private const int ParamSDT_CustomPrivate = 130;
        private const int ParamTSMuxOut = 130;
        private const int ParamSlotDriverTable = 131;
        private const int ParamAsiPackMode = 132;
        private const int ParamAvsEncSource = 133;
        private const int ParamAvsEnc = 134;
        private const int ParamSlotOutParam = 136;
        private const int ParamMisc = 137;
        private const int ParamSiInterval = 138;
        private const int ParamFanSet = 139;
        private const int ParamLicenseID = 140;
        private const int ParamLicenseSN = 141;
        private const int ParamRestart = 142;
        private const int ParamSlotTTMsgChid = 143;
        private const int ParamSlotInParam = 144;
        private const int ParamInPortNum = 146;
        private const int ParamOutPortNum = 147;
        private const int ParamScramblerTable = 148;
        private const int ParamSPTSTable = 149;
        /// <summary>
        /// These two IDs are above 255, unlike the rest, yet go through the same greatParam and
        /// parseParam calls in the ParamAllPublic_Dev and ParamAll_Mpeg steps.
        /// </summary>
        private const int ParamKeyLogo = 24578;
        private const int ParamDevVer = 24579;

        /// <summary>
        /// rxMsg holds the received buffer and startIndex the offset of the message header; every
        /// parse helper below gets that same pair. The call ends either with a new request in
        /// snmp.socket.TxBuf and dev.ParamType set to match it, or with a message and a call to the
        /// disconnect handler.
        /// </summary>
        private void parseParamGet(ClsDevice dev, byte[] rxMsg, int startIndex)
        {
            // With no device there is nothing to store into, and no request is built, so the
            // exchange stops here.
            if (dev == null)
                return;

            ClsSNMP.ClsMsgHeader msgHeader = ClsSNMP.parseMsgHeader(rxMsg, startIndex);
            // The header fields are copied onto dev because every request built below takes its
            // protocol version, device type and channel from dev, so the next request echoes what
            // the device just reported.
            dev.ProtocolVer = msgHeader.ProtocolVer;
            dev.DeviceType = msgHeader.DeviceType;
            dev.channel = msgHeader.Channel;

            //解析返回信息
            String strAckInfo = ClsSNMP.parseAckInfo(rxMsg, startIndex);

            // The && chain calls ParseDNZ_4AS_V2 only when both version and type match, and only a
            // true result ends the read here; a false result falls through to the generic checks
            // below.
            if (msgHeader.ProtocolVer == MsgVer1_2 &&
                msgHeader.DeviceType == DevTypeDnz4asV2 &&
                ParseDNZ_4AS_V2(dev, rxMsg, startIndex))
            {
                messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
            else if (dev.ParamType != ParamAll_Dev && strAckInfo != null && !ClsSNMP.isAckOK(strAckInfo))
            {
                //是protocol.Err_Type_XXX error report
                messageOut(strAckInfo, MessageBoxIcon.Error, true);
                // The first reply, handled in state ParamAll_Dev, is exempt from this check and
                // the next one. For later replies, a non-null ack text that isAckOK rejects is
                // shown as an error, followed by the completion text, before disconnecting.
                messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                disconnectToolStripMenuItem_Click(null, null);
            }
            else if (dev.ParamType != ParamAll_Dev && msgHeader.MsgType != MsgTypeAckVisit)
            {
                //SNMP Error
                messageOut(xIni.GetString("FormMain", "Message.SnmpError.Text"), MessageBoxIcon.Error, true);
                // Reached when the ack text is null or accepted but the message type is not 258;
                // the read stops without parsing any field.
                disconnectToolStripMenuItem_Click(null, null);
            }
            else
            {
                // Scratch buffers: datagram takes page data from parseDatagram in the slot
                // branches, and tempBytes takes a single slot parameter.
                byte[] datagram, tempBytes;
                // Each case parses the reply to the request that set the current state, then sets
                // the next state and builds its request. Cases that end the read leave TxBuf
                // unchanged.
                switch (dev.ParamType)
                {
                    // First step: the reply's fields are not read. The device-wide parameters are
                    // requested on channel 0 as one message holding eleven empty greatParam
                    // entries.
                    case ParamAll_Dev:
                        dev.channel = 0;
                        // Set before the request is built so that its reply is routed to the
                        // ParamAllPublic_Dev case.
                        dev.ParamType = ParamAllPublic_Dev;
                        snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                            ClsSNMP.greatParam(ParamPortNum,null),
                            ClsSNMP.greatParam(ParamInPortNum,null),
                            ClsSNMP.greatParam(ParamOutPortNum,null),
                            ClsSNMP.greatParam(ParamIpoTSTx,null),
                            ClsSNMP.greatParam(ParamIpoTSRx,null),
                            ClsSNMP.greatParam(ParamQam,null),
                            ClsSNMP.greatParam(ParamAsiPackMode,null),
                            ClsSNMP.greatParam(ParamAvsEnc,null),
                            ClsSNMP.greatParam(ParamAvsEncSource,null),
                            ClsSNMP.greatParam(ParamDNCI1F,null),
                            ClsSNMP.greatParam(ParamSlotTTMsgChid,null)
                            );
                        messageOut(xIni.GetString("FormMain", "Message.GetDeviceConfigure.Text"), MessageBoxIcon.Asterisk, true);
                        break;
                    // Reads back exactly the eleven IDs requested in the ParamAll_Dev step, then
                    // requests the eight system-level IDs that the ParamAll_Mpeg case parses.
                    case ParamAllPublic_Dev:
                        dev.ParamType=ParamAll_Mpeg;
                        // portNum stored here decides, in the ParamAll_Mpeg step, whether the
                        // per-port encoder reads run.
                        dev.mpeg2env1.portNum = ClsSNMP.parseParam(ParamPortNum, rxMsg, startIndex);
                        dev.inPortConfig = ClsSNMP.parseParam(ParamInPortNum, rxMsg, startIndex);
                        dev.outPortConfig = ClsSNMP.parseParam(ParamOutPortNum, rxMsg, startIndex);
                        dev.IPoTStx.Buffer=ClsSNMP.parseParam(ParamIpoTSTx, rxMsg, startIndex);
                        dev.IPoTSrx.Buffer=ClsSNMP.parseParam(ParamIpoTSRx, rxMsg, startIndex);
                        dev.qam.Buffer=ClsSNMP.parseParam(ParamQam, rxMsg, startIndex);
                        dev.AvsEnc.Buffer=ClsSNMP.parseParam(ParamAvsEnc, rxMsg, startIndex);
                        dev.avsEncSource.Buffer = ClsSNMP.parseParam(ParamAvsEncSource, rxMsg, startIndex);
                        dev.DNCI1F.paramBuffer = ClsSNMP.parseParam(ParamDNCI1F, rxMsg, startIndex);
                        dev.asi_pack_mode = ClsSNMP.parseParam(ParamAsiPackMode, rxMsg, startIndex);
                        dev.slotTTMsgChid = ClsSNMP.parseParam(ParamSlotTTMsgChid, rxMsg, startIndex);
                        snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                            ClsSNMP.greatParam(ParamSiInterval,null),
                            ClsSNMP.greatParam(ParamRestart,null),
                            ClsSNMP.greatParam(ParamDevVer,null),
                            ClsSNMP.greatParam(ParamKeyLogo,null),
                            ClsSNMP.greatParam(ParamFanSet,null),
                            ClsSNMP.greatParam(ParamLicenseID,null),
                            ClsSNMP.greatParam(ParamLicenseSN,null),
                            ClsSNMP.greatParam(ParamSlotDriverTable,null));
                        break;
                    case ParamAll_Mpeg:
                        dev.siInterval.Buffer=ClsSNMP.parseParam(ParamSiInterval, rxMsg, startIndex);
                        dev.Restart.Buffer=ClsSNMP.parseParam(ParamRestart, rxMsg, startIndex);
                        dev.devIno.keyLogo = ClsSNMP.parseParam(ParamKeyLogo, rxMsg, startIndex);
                        dev.devIno.ver = ClsSNMP.parseParam(ParamDevVer, rxMsg, startIndex);
                        dev.fanSet.Buffer=ClsSNMP.parseParam(ParamFanSet, rxMsg, startIndex);
                        dev.License.bufferID=ClsSNMP.parseParam(ParamLicenseID, rxMsg, startIndex);
                        dev.License.bufferSN=ClsSNMP.parseParam(ParamLicenseSN, rxMsg, startIndex);
                        dev.slotDriverTable.Buffer=ClsSNMP.parseParam(ParamSlotDriverTable, rxMsg, startIndex);
                        // Picks the next phase in priority order: per-port encoder settings when
                        // portNum is above zero, otherwise the DNCI1F multiplexer input when its
                        // status is set, otherwise slot reads when there are input ports,
                        // otherwise the read ends with the no-parameter message. Only the first
                        // matching branch runs.
                        if ((int)dev.mpeg2env1.portNum > 0)
                        {
                            dev.channel = 0;
                            dev.ParamType = ParamMux_Ch1;
                            // The first per-port request adds NetworkID, TSID and SiSend, which
                            // the ParamMux_Ch1 case reads only on channel 0; later requests leave
                            // them out.
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                ClsSNMP.greatParam(ParamNetworkID,null),
                                ClsSNMP.greatParam(ParamTSID,null),
                                ClsSNMP.greatParam(ParamSiSend,null),
                                ClsSNMP.greatParam(ParamTsRate,null),
                                ClsSNMP.greatParam(ParamSendEn,null),
                                ClsSNMP.greatParam(ParamSDT_CustomPrivate,null),
                                ClsSNMP.greatParam(ParamVideoBuffer,null),
                                ClsSNMP.greatParam(ParamAudioBuffer,null),
                                ClsSNMP.greatParam(ParamGopBuffer,null),
                                ClsSNMP.greatParam(ParamSiBuffer,null));
                            // Channel numbers are shown 1-based, so channel 0 appears as 1.
                            messageOut(xIni.Format("FormMain", "Message.GetMPEG2EnCH.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                        }
                        else if (dev.DNCI1F.status)
                        {
                            dev.channel = 0;
                            datagram = snmp.rxDatagram;
                            dev.ParamType = ParamMuxInput;
                            // The multiplexer input table is read in pages. Page 0 of 0 starts it,
                            // and the ParamMuxInput case then follows the lastNum the device
                            // reports.
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                ClsSNMP.greatDatagram(dev.ParamType, 0, 0, null));
                            messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                        }
                        else if (dev.inPortNum > 0)
                        {
                            dev.channel = 0;
                            // The result is compared with inPortNum: below it, that slot's output
                            // parameters are requested; otherwise the read moves straight to the
                            // input TS tables.
                            dev.channel = dev.searchInSlot(dev.channel);
                            if (dev.channel < dev.inPortNum)
                            {
                                datagram = snmp.rxDatagram;
                                dev.ParamType = ParamSlotOutParam;
                                snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, 	
                                    ClsSNMP.greatParam(dev.ParamType, null));
                                messageOut(xIni.Format("FormMain", "Message.GetSlotParam.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                            }
                            else
                            {
                                dev.channel = 0;
                                // SearchVisibleInport from 0 picks the first input port to read;
                                // when it returns inPortNum or more, the walk starts at
                                // SnmpStartChout, the first output channel, instead.
                                dev.channel = dev.SearchVisibleInport(dev.channel);
                                if (dev.channel >= dev.inPortNum)
                                    dev.channel = dev.SnmpStartChout;
                                datagram = snmp.rxDatagram;
                                dev.ParamType = ParamSlotInParam;
                                snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, 	
                                    ClsSNMP.greatDatagram(dev.ParamType, 0, 0, null));
                                messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                            }
                        }
                        else
                        {
                            // With no encoder ports, no DNCI1F input and no input ports there is
                            // nothing further to read.
                            dev.channel = 0;
                            messageOut(xIni.GetString("FormMain", "Message.NoParamType.Text"), MessageBoxIcon.Asterisk, true);
                            disconnectToolStripMenuItem_Click(null, null);
                        }
                        break;
                    // Walks mpeg2env1.port one channel per reply. Example with port.Length 2: the
                    // channel 0 reply stores the shared IDs and port[0], channel becomes 1 and
                    // port 1 is requested; the channel 1 reply stores port[1], channel becomes 2,
                    // and the read completes.
                    case ParamMux_Ch1:
                        // The bound check stops a channel past the array from indexing port; in
                        // that case nothing is stored and the read completes below.
                        if (dev.channel < dev.mpeg2env1.port.Length)
                        {
                            if (dev.channel == 0)
                            {
                                dev.mpeg2env1.NetworkID = ClsSNMP.parseParam(ParamNetworkID, rxMsg, startIndex);
                                dev.mpeg2env1.TSID = ClsSNMP.parseParam(ParamTSID, rxMsg, startIndex);
                                dev.mpeg2env1.SiSend = ClsSNMP.parseParam(ParamSiSend, rxMsg, startIndex);
                            }
                            dev.mpeg2env1.port[dev.channel].tsRate = ClsSNMP.parseParam(ParamTsRate, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].sendEn = ClsSNMP.parseParam(ParamSendEn, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].sdtPrivate = ClsSNMP.parseParam(ParamSDT_CustomPrivate, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].videoBuffer = ClsSNMP.parseParam(ParamVideoBuffer, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].videoBuffer = ClsSNMP.parseParam(ParamVideoBuffer, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].audioBuffer = ClsSNMP.parseParam(ParamAudioBuffer, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].gopBuffer = ClsSNMP.parseParam(ParamGopBuffer, rxMsg, startIndex);
                            dev.mpeg2env1.port[dev.channel].siBuffer = ClsSNMP.parseParam(ParamSiBuffer, rxMsg, startIndex);
                            // The channel advances only after a stored reply, so the check below
                            // chooses between the next request and completion.
                            dev.channel++;
                        }

                        if (dev.channel < dev.mpeg2env1.port.Length)
                        {
                            dev.ParamType = ParamMux_Ch1;
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                ClsSNMP.greatParam(ParamTsRate,null),
                                ClsSNMP.greatParam(ParamSendEn,null),
                                ClsSNMP.greatParam(ParamSDT_CustomPrivate,null),
                                ClsSNMP.greatParam(ParamVideoBuffer,null),
                                ClsSNMP.greatParam(ParamAudioBuffer,null),
                                ClsSNMP.greatParam(ParamGopBuffer,null),
                                ClsSNMP.greatParam(ParamSiBuffer,null)
                                );
                            messageOut(xIni.Format("FormMain", "Message.GetMPEG2EnCH.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                        }
                        else
                        {
                            messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                            disconnectToolStripMenuItem_Click(null, null);
                        }
                        break;
                    case ParamMuxInput:
                        // parseDatagram reports this reply's page number in snmp.currNum and the
                        // last page number in snmp.lastNum; the returned buffer goes to
                        // snmp.rxDatagram.
                        snmp.rxDatagram=ClsSNMP.parseDatagram(ParamMuxInput, out snmp.currNum, out snmp.lastNum,
                            rxMsg, startIndex);
                        // Pages count from 0. With lastNum 2, replies for pages 0, 1 and 2 arrive,
                        // and only after page 2 is the buffer stored in DNCI1F.tsBuffer and the
                        // read ended.
                        if (snmp.currNum >= snmp.lastNum)
                        {
                            dev.DNCI1F.tsBuffer = snmp.rxDatagram;
                            messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                            disconnectToolStripMenuItem_Click(null, null);
                        }
                        else
                        {
                            // The next page number is the one just received plus one, and it is
                            // sent with the lastNum the device reported.
                            snmp.currNum++;
                            dev.ParamType = ParamMuxInput;
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, null));
                        }
                        break;
                    // Both states are handled here. The reply is first read as a single
                    // ParamSlotOutParam value, and only when that is null or empty is it read as a
                    // paged ParamTSMuxOut datagram.
                    case ParamTSMuxOut:
                    case ParamSlotOutParam:
                        tempBytes = ClsSNMP.parseParam(ParamSlotOutParam, rxMsg, startIndex);
                        if (tempBytes != null && tempBytes.Length > 0)
                        {
                            // Only slots below inPortNum are stored.
                            if (dev.channel < dev.inPortNum)
                                dev.setSlotInParam(dev.channel, false, tempBytes);

                            // When bRefreshSlotParam is set, the read ends after this one slot and
                            // the flag is cleared, so it does not carry over to the next read.
                            if (bRefreshSlotParam)
                            {
                                bRefreshSlotParam = false;
                                messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                                disconnectToolStripMenuItem_Click(null, null);
                            }
                            else
                            {
                                // The search resumes from the slot after the one named in the
                                // reply header, not from dev.channel; the byte cast keeps the low
                                // 8 bits, so 255 + 1 becomes 0.
                                dev.channel = dev.searchInSlot((byte)(msgHeader.Channel + 1));
                                if (dev.channel < dev.inPortNum)
                                {
                                    dev.ParamType = ParamSlotOutParam;
                                    snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                        ClsSNMP.greatParam(dev.ParamType, null));
                                    messageOut(xIni.Format("FormMain", "Message.GetSlotParam.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                                }
                                else
                                {
                                    // All slots are done, so the walk moves on to the input TS
                                    // tables, as in the ParamAll_Mpeg step.
                                    dev.channel = 0;
                                    dev.channel = dev.SearchVisibleInport(dev.channel);
                                    if (dev.channel >= dev.inPortNum)
                                        dev.channel = dev.SnmpStartChout;
                                    datagram = snmp.rxDatagram;
                                    dev.ParamType = ParamSlotInParam;
                                    snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                        ClsSNMP.greatDatagram(dev.ParamType, 0, 0, null));
                                    messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                                }
                            }
                        }
                        else
                        {
                            // Paged fallback: it uses the same page counters as the multiplexer
                            // input, and the buffer from the final page is handled like a
                            // single-value reply.
                            datagram=ClsSNMP.parseDatagram(ParamTSMuxOut, out snmp.currNum, out snmp.lastNum,rxMsg, startIndex);
                            snmp.rxDatagram = datagram;
                            if (datagram != null && datagram.Length > 0)
                            {
                                // Once the last page has arrived, the buffer is stored for the
                                // slot, and then either a refresh ends or the next slot is sought,
                                // exactly as in the single-value branch.
                                if (snmp.currNum >= snmp.lastNum)
                                {
                                    tempBytes = snmp.rxDatagram;
                                    if (dev.channel < dev.inPortNum)
                                        dev.setSlotInParam(dev.channel, false, tempBytes);

                                    if (bRefreshSlotParam)
                                    {
                                        bRefreshSlotParam = false;
                                        messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                                        disconnectToolStripMenuItem_Click(null, null);
                                    }
                                    else
                                    {
                                        dev.channel = dev.searchInSlot((byte)(msgHeader.Channel + 1));
                                        if (dev.channel < dev.inPortNum)
                                        {
                                            dev.ParamType = ParamSlotOutParam;
                                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                                ClsSNMP.greatParam(dev.ParamType, null));
                                            messageOut(xIni.Format("FormMain", "Message.GetSlotParam.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                                        }
                                        else
                                        {
                                            dev.channel = 0;
                                            dev.channel = dev.SearchVisibleInport(dev.channel);
                                            if (dev.channel >= dev.inPortNum)
                                                dev.channel = dev.SnmpStartChout;
                                            datagram = snmp.rxDatagram;
                                            dev.ParamType = ParamSlotInParam;
                                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                                ClsSNMP.greatDatagram(dev.ParamType, 0, 0, null));
                                            messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                                        }
                                    }
                                }
                                else
                                {
                                    if (datagram != null && datagram.Length > 0)
                                        snmp.currNum++;
                                    else
                                        snmp.currNum = 0;
                                    // The next page is requested under ParamTSMuxOut, so its reply
                                    // returns to this case and again tries the single-value read
                                    // first.
                                    dev.ParamType = ParamTSMuxOut;
                                    snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                        ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, null));
                                }
                            }
                            else
                            {
                                // An empty paged reply also moves on to the input TS tables and
                                // skips any remaining slots.
                                dev.channel = 0;
                                dev.channel = dev.SearchVisibleInport(dev.channel);
                                if (dev.channel >= dev.inPortNum)
                                    dev.channel = dev.SnmpStartChout;
                                datagram = snmp.rxDatagram;
                                dev.ParamType = ParamSlotInParam;
                                snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                    ClsSNMP.greatDatagram(dev.ParamType, 0, 0, null));
                                messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                            }
                        }
                        break;
                    // Reads the TS table of one channel page by page. Channels run over the
                    // visible input ports from 0 to inPortNum - 1, then over the output channels
                    // from SnmpStartChout to SnmpStartChout + outPortNum - 1, and after that the
                    // state changes to the scrambler table.
                    case ParamSlotInParam:
                        snmp.rxDatagram = ClsSNMP.parseDatagram(ParamSlotInParam, out snmp.currNum, out snmp.lastNum,rxMsg, startIndex);
                        // A channel's buffer is stored only after its last page: input channels
                        // through setInTS, and output channels through setOutTS with a 0-based
                        // output index.
                        if (snmp.currNum >= snmp.lastNum)
                        {
                            if (dev.channel < dev.inPortNum)
                                dev.setInTS(dev.channel, snmp.rxDatagram);
                            else if (dev.channel < dev.SnmpStartChout + dev.outPortNum)
                                dev.setOutTS(dev.channel - dev.SnmpStartChout, snmp.rxDatagram);
                            else
                            {
                                datagram = snmp.rxDatagram;
                            }
                            // Example with inPortNum 4, SnmpStartChout 16 and outPortNum 2: after
                            // channel 3 the value 4 equals inPortNum and jumps to 16; after 16 it
                            // becomes 17; after 17 it becomes 18, which is past the outputs, so
                            // the scrambler table is requested next.
                            dev.channel++;
                            if (dev.channel < dev.inPortNum)
                            {
                                dev.channel = dev.SearchVisibleInport(dev.channel);
                                if (dev.channel >= dev.inPortNum)
                                    dev.channel = dev.SnmpStartChout;
                            }
                            else if (dev.channel == dev.inPortNum)
                                dev.channel = dev.SnmpStartChout;
                            // Both counters are reset so that the request below asks for page 0 of
                            // the new channel or table.
                            snmp.currNum = snmp.lastNum = 0;
                            if (dev.channel < dev.inPortNum)
                            {
                                messageOut(xIni.Format("FormMain", "Message.GetMuxInputTS.Text", dev.channel + 1), MessageBoxIcon.Asterisk, true);
                            }
                            else if (dev.channel < dev.SnmpStartChout + dev.outPortNum)
                            {
                                messageOut(xIni.Format("FormMain", "Message.GetMuxOutputTS.Text", dev.channel-dev.SnmpStartChout+1), MessageBoxIcon.Asterisk, true);
                            }
                            else
                            {
                                // The scrambler and SPTS tables are read on channel
                                // SnmpStartChout.
                                dev.ParamType = ParamScramblerTable;
                                dev.channel = dev.SnmpStartChout;
                                messageOut(xIni.GetString("FormMain", "Message.GetScramblerData.Text"), MessageBoxIcon.Asterisk, true);
                            }
                        }
                        else
                        {
                            // Not the last page yet, so the same channel and state are kept and
                            // only the page number advances.
                            snmp.currNum++;
                        }
                        // Built on every path of this case: the next page, page 0 of the next
                        // channel, or page 0 of the scrambler table.
                        snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                            ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, null));
                        break;
                    // After the last scrambler page the buffer goes to dev.scramber and page 0 of
                    // the SPTS table is requested; before that, the next scrambler page is
                    // requested.
                    case ParamScramblerTable:
                        snmp.rxDatagram = ClsSNMP.parseDatagram(ParamScramblerTable, out snmp.currNum, out snmp.lastNum, rxMsg, startIndex);
                        if (snmp.currNum >= snmp.lastNum)
                        {
                            dev.scramber.Buffer = snmp.rxDatagram;
                            // Only currNum is reset, so the first SPTS request carries the lastNum
                            // from the final scrambler reply.
                            snmp.currNum = 0;
                            dev.channel = dev.SnmpStartChout;
                            dev.ParamType = ParamSPTSTable;
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, 	
                                ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, null));
                        }
                        else
                        {
                            snmp.currNum++;
                            dev.ParamType = ParamScramblerTable;
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, null));
                        }
                        break;
                    // Last table of the read: once its final page is in, dev.sptsMux gets the
                    // buffer and the read completes.
                    case ParamSPTSTable:
                        snmp.rxDatagram = ClsSNMP.parseDatagram(ParamSPTSTable, out snmp.currNum, out snmp.lastNum, rxMsg, startIndex);
                        if (snmp.currNum >= snmp.lastNum)
                        {
                            dev.sptsMux.Buffer = snmp.rxDatagram;
                            messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                            disconnectToolStripMenuItem_Click(null, null);
                        }
                        else
                        {
                            snmp.currNum++;
                            dev.ParamType = ParamSPTSTable;
                            snmp.socket.TxBuf=ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType,
                                ClsSNMP.greatDatagram(dev.ParamType, snmp.currNum, snmp.lastNum, null));
                        }
                        break;
                    // Single-parameter states: the reply is not parsed in this method, which only
                    // reports completion and disconnects.
                    case ParamAsiPackMode:
                    case ParamMisc:
                    case ParamSiInterval:
                    case ParamFanSet:
                    case ParamLicenseSN:
                    case ParamRestart:
                    case ParamKeyLogo:
                        messageOut(xIni.GetString("FormMain", "Message.GetData.Compelet.Text"), MessageBoxIcon.Asterisk, true);
                        disconnectToolStripMenuItem_Click(null, null);
                        break;
                }
            }
        }
    }
}
