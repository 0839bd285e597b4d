/*
 * Builds SNMP parameter messages for the device selected in the device tree and loads them into
 * the shared snmp socket's transmit buffer. Both send paths take the ClsDevice from the selected
 * node's Tag, clear the socket, aim it at the device IP, and record message and parameter types on
 * the device object. They then assemble TxBuf with ClsSNMP.greatMsgBuf around a greatParam block
 * and report the socket's exception text plus a user message. Small helper types for list items,
 * slot events, message severity and tree icons sit alongside.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;

using AlroNo.SNMP;
using AlroNo.iniFile;
using wfControl;



namespace AlroNo
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// List item whose ToString returns Text, so a control showing items by ToString displays
        /// Text while Tag carries any payload.
        /// </summary>
        private class itemEx
        {
            public string Text;
            public object Tag;
            /// <summary>
            /// 建構item
            /// </summary>
            /// <param name="Text">Item的文字</param>
            public itemEx(string Text)
            {
                this.Text = Text;
                Tag = null;
            }
            public override string ToString()
            {
                return this.Text;
            }
        }

        enum EnumSlotEvent
        {
            setSlotCiParam,
            setSlotCiTuner,
            setDNCI1FParam,
            setDNCI1FTuner,
            setSlotS2bissTuner
        }
        enum MessageNodeType
        {
            Information,
            Warnnig,
            Error
        }

        enum devICO
        {
            Reserved,
            dev,
            ASI,
            status,
            slot,
            MPEG2EnV1,
            Mux,
            Scrambler,
            QAM,
            IPoTS,
            IPoTS_Receive,
            IPoTS_Send,
            DNZ_4AS,
            CI,
            SPTS,
            AvsEnc
        }

        //參數下載
        #region 傳遞參數
        /// <summary>
        /// 下傳參數
        /// </summary>
        /// <param name="paramType">參數</param>
        /// <param name="ch">通道</param>
        /// <param name="msg">訊息資料</param>
        /// <param name="showMsg">顯示訊息</param>
        public void slotTTMsgSend(UInt16 paramType, int ch, byte[] msg,string showMsg)
        {
            // Precondition: a node is selected and its Tag is a ClsDevice, otherwise this line
            // throws.
            ClsDevice dev = (ClsDevice)this.treeViewDevList.SelectedNode.Tag;

            snmpConnectingUI();

            // Reset the shared socket before this request's IP and buffer are set.
            this.snmp.socket.Clear();
            this.snmp.socket.RemoteIP = dev.IP;
            //msg為確定值，所以沒做設定
            dev.channel = (byte)ch;
            dev.MsgType = 262;
            dev.ParamType = paramType;
            // The parameter block is tagged with code 136 around msg, while paramType is kept on
            // dev.ParamType.
            this.snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, ClsSNMP.greatParam(136, msg));

            // Socket exception text is reported before the caller's message; the two calls differ
            // only in their last flag.
            messageOut(this.snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk, false);
            messageOut(showMsg, MessageBoxIcon.Asterisk, true);
          
        }
        #endregion
        #region 插卡設定
        private void slotDriverTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewDevList.SelectedNode != null)
            {

                ClsDevice dev = (ClsDevice)this.treeViewDevList.SelectedNode.Tag;

                        // The dialog receives the ini path, the device's current slot driver table
                        // and the port limit per input slot.
                        FormSlotDriverTable formSlotDriverTable = new FormSlotDriverTable(this.xIni.currPath, dev.slotDriverTable.Buffer, this.multiplexer1.MaxPortPerInSlot);

                        if (formSlotDriverTable.ShowDialog() == DialogResult.OK)
                        {
                            byte[] msg = formSlotDriverTable.buffer;
                            // Nothing is sent when the dialog returns OK without a buffer.
                            if (msg != null)
                            {
                                snmpConnectingUI();

                                this.snmp.socket.Clear();
                                this.snmp.socket.RemoteIP = dev.IP;
                                // dev.channel is left as it is, so the channel from the last
                                // slotTTMsgSend call is reused here.
                                dev.MsgType = 257;
                                dev.ParamType = 131;
                                this.snmp.socket.TxBuf = ClsSNMP.greatMsgBuf(dev.ProtocolVer, dev.DeviceType, dev.channel, dev.MsgType, ClsSNMP.greatParam(dev.ParamType, msg));

                                messageOut(this.snmp.socket.ExceptionInfo, MessageBoxIcon.Asterisk,false);
                                messageOut(this.xIni.GetString("FormMain", "Message.DriverTable.Upgrade.Text"), MessageBoxIcon.Asterisk, true);
                            }
                        }
            }
            

        }
        #endregion
    }
}
