/*
 * Provides a user control for picking programs from source transport-stream channels and setting
 * how each one is sent over the network. SetParams builds devTs and devParam from two byte buffers
 * and then fills three areas: the source tree (channels, their programs, and each program's PIDs,
 * streams and descriptors), the checkable send tree, and the parameter panel. The Add and Remove
 * buttons move programs between the two lists through devParam. The send tree's program nodes stay
 * in the same order as devParam.sendProgram, so a node's Index picks its SendProgramParam. Panel
 * edits, mostly applied when a control loses focus, are written into the selected
 * SendProgramParam, and its node caption is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using xDistributor.Lib;
using xDistributor.Ts;
using static xDistributor.Ts.ClsParseTS;
using xDistributor.SI;

using IPMaskedTextBox;
using HexEditBox;

namespace xDistributor
{
    public partial class xDistributor : UserControl
    {
        /// <summary>
        /// Flag exposed through the state property. Clear sets it to true and SetParams sets it
        /// back to false; nothing else in this control reads it.
        /// </summary>
        bool State;

        /// <summary>
        /// Maps PMT stream types to video labels. ShowProgramEs and ShowSendProgramEs check this
        /// table first, so a type found here is always shown with the video icon.
        /// </summary>
        static Dictionary<ushort, string> pidTypeVideo = new Dictionary<ushort, string>() 
        { { 1, "MPEG1 video" }, 
          { 2, "MPEG2 video" }, 
          { 16, "MPEG4 video" }, 
          { 27, "H264 video" }, 
          { 66, "AVS video" }, 
          { 67, "AVS+ video" } };

        /// <summary>
        /// Audio stream-type labels, checked only when the video table has no match for the stream
        /// type.
        /// </summary>
        static Dictionary<ushort, string> pidTypeAudio = new Dictionary<ushort, string>() 
        { { 3, "MPEG1 audio" }, 
          { 4, "MPEG2 audio" }, 
          { 15, "AAC audio" }, 
          { 17, "MPEG4 audio" }, 
          { 0x81, "AC3 audio" }, 
          { 0xEA, "VC1 audio" } };

        /// <summary>
        /// Descriptor tags that mark a private stream (type PidPrivate) as audio. They are
        /// consulted only after the stream type matched neither the video table nor the audio
        /// table.
        /// </summary>
        static Dictionary<ushort, string> tagType = new Dictionary<ushort, string>() 
        { { 106, "AC3 audio" }, 
          { 122, "EAC3 audio" }, 
          { 160, "DRA audio" } };
        /// <summary>
        /// Stream type whose descriptors are searched in tagType before the stream falls back to a
        /// plain "type:pid" caption.
        /// </summary>
        static byte PidPrivate = 6;

        /// <summary>
        /// Source channels and their parsed program lists. SetParams replaces this object, and the
        /// source tree and NameSourceChannel read from it.
        /// </summary>
        DevTransportstream devTs;
        /// <summary>
        /// Send list and device settings. It is built from devTs and the system buffer, so every
        /// handler that touches it needs SetParams to have run first.
        /// </summary>
        DevParameter devParam;

        /// <summary>
        /// Only root of the send tree. Its child at position n shows devParam.sendProgram[n], and
        /// Add, Remove and Remove All keep that pairing.
        /// </summary>
        TreeNode sendProgramRoot;

        /// <summary>
        /// Win32 tree-view values used by HideCheckBox to clear an item's state image through
        /// TVM_SETITEM.
        /// </summary>
        const int TVIF_STATE = 0x8;
        const int TVIS_STATEIMAGEMASK = 0xF000;
        const int TV_FIRST = 0x1100;
        const int TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// Raw Win32 SendMessage overload that passes a TVITEM by reference, so the tree control
        /// can read the struct.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam,
                  ref TVITEM lParam);

        /// <summary>
        /// Managed copy of the Win32 TVITEM structure. The sequential layout and auto charset let
        /// it marshal field by field to the native tree view.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        /// <summary>
        /// Removes a node's checkbox by setting its state image to none. The mask and stateMask
        /// limit the change to the state-image bits, so the node's text and icons stay as they are.
        /// The node needs a live window handle.
        /// </summary>
        private void HideCheckBox(TreeView tvw, TreeNode node)
        {
            //添加隐藏checkbox代码
            TVITEM tvi = new TVITEM();
            tvi.hItem = node.Handle;
            tvi.mask = TVIF_STATE;
            tvi.stateMask = TVIS_STATEIMAGEMASK;
            tvi.state = 0;
            SendMessage(tvw.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
        }

        /// <summary>
        /// The control starts without devTs or devParam, so SetParams must be called before any
        /// tree, button or property that reads them.
        /// </summary>
        public xDistributor()
        {
            InitializeComponent();
            State = false;
        }

        [Browsable(false)]
        public bool state
        {
            get
            {
                return State;
            }
        }

        /// <summary>
        /// Serialized send settings from devParam.GetParam. devParam exists only after SetParams,
        /// so reading this earlier dereferences null.
        /// </summary>
        [Browsable(false)]
        public byte[] param
        {
            get
            {
                return devParam.GetParam();
            }
        }

        /// <summary>
        /// Only raises the State flag. The trees and devParam are left untouched.
        /// </summary>
        public void Clear()
        {
            State = true;
        }

        /// <summary>
        /// devTs is built first because DevParameter receives it by reference. The trees are then
        /// filled, and the parameter panel is set up last, which leaves it disabled until a send
        /// program is selected.
        /// </summary>
        public void SetParams(byte[] tsParam, byte[] sysParam)
        {
            devTs = new DevTransportstream(tsParam);
            devParam = new DevParameter(ref devTs, ref sysParam);
            State = false;

            ShowSrcProgramList();
            ShowSendProgramList();
            InitializeProgramParamZone();
        }

        /// <summary>
        /// The MAC row is shown only when devParam.macFlag is set, the same condition under which
        /// ShowSendProgram adds the MAC child node. Combo items are labelled from "#1", so item
        /// index equals the networkCard value; for example, 2 cards give "#1" and "#2".
        /// RefreshProgramParam(null) then disables the panel.
        /// </summary>
        private void InitializeProgramParamZone()
        {
            if (devParam.macFlag)
            {
                labelMac.Visible = true;
                hexEditBoxMac.Visible = true;
            }
            else
            {
                labelMac.Visible = false;
                hexEditBoxMac.Visible = false;
            }

            comboBoxNetworkCard.Items.Clear();
            for (byte i = 0; i < devParam.sumOfNetWorkCard; i++)
            {
                comboBoxNetworkCard.Items.Add("#" + (i + 1));
            }

            RefreshProgramParam(null);
        }

        /// <summary>
        /// Hidden channels get no node, so a node's position is not a channel index; channel data
        /// is reached through Tag instead. A channel with no parsed programs gets the unlocked
        /// icon. Program nodes are added in plist.program order, which buttonAdd relies on when it
        /// uses a program node's Index.
        /// </summary>
        private void ShowSrcProgramList()
        {
            treeViewSrcPrograms.Nodes.Clear();
            for (int i = 0; i < devTs.sumOfCh; i++)
            {
                if (devTs.tsChannel[i].visible)
                {
                    TreeNode tn = new TreeNode(devTs.tsChannel[i].name);
                    tn.Tag = devTs.tsChannel[i];
                    tn.ImageIndex = tn.SelectedImageIndex = devTs.tsChannel[i].parser.plist.number > 0 ? (int)ImageIndex_e.CHANNEL : (int)ImageIndex_e.CHANNEL_UNLOCK;
                    treeViewSrcPrograms.Nodes.Add(tn);

                    int j;
                    for (j = 0; j < devTs.tsChannel[i].parser.plist.number; j++)
                    {
                        ShowProgram(ref tn, ref devTs.tsChannel[i].parser.plist.program[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Children are always added in this order: SID, PMT PID, PCR PID, the program-loop node,
        /// then one node per elementary stream.
        /// </summary>
        private void ShowProgram(ref TreeNode tnParent, ref PROG program)
        {
            TreeNode tn = new TreeNode(program.name);
            tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.PROGRAM;
            tnParent.Nodes.Add(tn);

            TreeNode tnSid = new TreeNode(program.sid.ToString());
            tnSid.ImageIndex = tnSid.SelectedImageIndex = (int)ImageIndex_e.SID;
            tn.Nodes.Add(tnSid);

            TreeNode tnPmtPid = new TreeNode(program.pmt_pid.ToString());
            tnPmtPid.ImageIndex = tnPmtPid.SelectedImageIndex = (int)ImageIndex_e.PMT;
            tn.Nodes.Add(tnPmtPid);

            TreeNode tnPcrPid = new TreeNode(program.pcr_pid.ToString());
            tnPcrPid.ImageIndex = tnPcrPid.SelectedImageIndex = (int)ImageIndex_e.PCR;
            tn.Nodes.Add(tnPcrPid);

            ShowProgramLoopInformation(ref tn, ref program.programInfo);

            ShowProgramEs(ref tn, program.stream_num, ref program.stream);
        }

        /// <summary>
        /// The program-loop node is always added, even when the descriptor array is empty, in which
        /// case it has no children.
        /// </summary>
        private void ShowProgramLoopInformation(ref TreeNode tnParent, ref progInfo programInfo)
        {
            TreeNode tn = new TreeNode("program Loop Information");
            tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.PRGORAM_LOOP;
            tnParent.Nodes.Add(tn);

            ShowProgramDescriptor(ref tn, programInfo.descriptor);
        }

        /// <summary>
        /// Each stream is labelled by the first rule that matches: video table, audio table, then
        /// descriptor tags for a private stream, otherwise "type:pid". For example, stream type 27
        /// with PID 256 shows "H264 video(27):256". In the private case the inner break leaves only
        /// the tag loop, so if several descriptors match, the last one sets the caption.
        /// </summary>
        private void ShowProgramEs(ref TreeNode tnParent, UInt16 esNum, ref ESLIST[] esList)
        {
            PidType_e pidType = PidType_e.OTHER;

            for (UInt16 i = 0; i < esNum; i++)
            {
                TreeNode tn = new TreeNode();
                ESLIST esItem = esList[i];

                //video
                pidType = PidType_e.OTHER;
                foreach (var PidType in pidTypeVideo)
                {
                    if (PidType.Key == esItem.type)
                    {
                        tn.Text = PidType.Value + "(" + esItem.type + "):" + esItem.pid;
                        tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.VIDEO;
                        pidType = PidType_e.VIDEO;
                        break;
                    }
                }
                //audio
                if (pidType == PidType_e.OTHER)
                {
                    foreach (var PidType in pidTypeAudio)
                    {
                        if (PidType.Key == esItem.type)
                        {
                            tn.Text = PidType.Value + "(" + esItem.type + "):" + esItem.pid;
                            tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.AUDIO;
                            pidType = PidType_e.AUDIO;
                            break;
                        }

                    }
                }
                //private
                if (pidType == PidType_e.OTHER && esItem.type == PidPrivate)
                {
                    foreach (var item in esItem.descriptor)
                    {
                        foreach (var PidType in tagType)
                        {
                            if (PidType.Key == item.tag)
                            {
                                tn.Text = PidType.Value + "(" + esItem.type + "):" + esItem.pid;
                                tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.AUDIO;
                                pidType = PidType_e.AUDIO;
                                break;
                            }
                        }
                    }
                }
                //other
                if (pidType == PidType_e.OTHER)
                {
                    tn.Text = esItem.type + ":" + esItem.pid;
                    tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.PID;
                }
                //display
                tnParent.Nodes.Add(tn);

                // The stream's own descriptors become children of its node, whichever rule chose
                // the caption.
                ShowProgramDescriptor(ref tn, esItem.descriptor);
            }
        }

        /// <summary>
        /// Each descriptor is shown as its full wire bytes: tag, length, then the payload. A
        /// descriptor with len 3 gives a 5-byte array, which BitConverter prints as five
        /// hyphen-separated hex pairs.
        /// </summary>
        private void ShowProgramDescriptor(ref TreeNode tnParent, DESCRIPTOR[] descriptorList)
        {
            foreach (var item in descriptorList)
            {
                byte[] data = new byte[item.len + 2];
                data[0] = item.tag;
                data[1] = item.len;
                item.bytes.CopyTo(data, 2);
                TreeNode tn = new TreeNode("Hex:" + BitConverter.ToString(data));
                tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.DESCRIPTOR;
                tnParent.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// Caption for the send root showing used and maximum slots, for example "Send[3/8]". It is
        /// rebuilt after every add, remove and remove-all.
        /// </summary>
        private string SendProgramTreeRootString()
        {
            return "Send[" + devParam.sumOfSendProgram + "/" + devParam.maxOfSendProgram + "]";
        }

        /// <summary>
        /// The root is checked only when devParam reports that every program is enabled. It is set
        /// before the root joins the tree and is expanded after all programs are added.
        /// </summary>
        private void ShowSendProgramList()
        {
            treeViewSendPrograms.Nodes.Clear();
            sendProgramRoot = new TreeNode(SendProgramTreeRootString());
            if (devParam.CheckIsAllProgramSend() == true)
            {
                sendProgramRoot.Checked = true;
            }
            treeViewSendPrograms.Nodes.Add(sendProgramRoot);

            for (int i = 0; i < devParam.sumOfSendProgram; i++)
            {
                ShowSendProgram(ref sendProgramRoot, devParam.sendProgram[i]);
            }

            sendProgramRoot.Expand();
        }

        /// <summary>
        /// The caption puts the channel number and network card number one higher than their stored
        /// values, and shows protocol 0 as UDP and anything else as RTP. For example, channel 0 and
        /// card 1 on port 1234 give "IN1: &lt;name&gt; [#2 &lt;ip&gt;:1234 UDP]". RefreshNode
        /// builds the same text after edits.
        /// </summary>
        private void ShowSendProgram(ref TreeNode tnParent, SendProgramParam param)
        {
            string progName = "IN" + (param.oriTsCh + 1) + ": "
                                + param.name
                                + " [#" + (param.networkCard + 1)
                                + " " + new IPAddress(param.dstIP).ToString()
                                + ":" + param.dstPort
                                + " " + (param.protocol == 0 ? "UDP" : "RTP")
                                + "]";
            TreeNode tnRoot = new TreeNode(progName);
            tnRoot.ImageIndex = tnRoot.SelectedImageIndex = param.valid ? (int)ImageIndex_e.PROGRAM : (int)ImageIndex_e.PROGRAM_UNLOCK;
            tnParent.Nodes.Add(tnRoot);

            // Checked is set only for enabled programs, so a disabled one keeps the node's default
            // unchecked state.
            if (param.sendEnable)
            {
                tnRoot.Checked = param.sendEnable;
            }

            // The SID child is always Nodes[0], which numericUpDownSid_ValueChanged updates in
            // place. Its value comes from the first PAT program entry.
            TreeNode tnSid = new TreeNode(param.pat.info.program[0].program_num.ToString());
            tnSid.ImageIndex = tnSid.SelectedImageIndex = (int)ImageIndex_e.SID;
            tnRoot.Nodes.Add(tnSid);

            ushort pmtPid = param.pmt.PmtPid;
            TreeNode tnPmtPid = new TreeNode(pmtPid.ToString());
            tnPmtPid.ImageIndex = tnPmtPid.SelectedImageIndex = (int)ImageIndex_e.PMT;
            tnRoot.Nodes.Add(tnPmtPid);

            TreeNode tnPcrPid = new TreeNode(param.pmt.PcrPid.ToString());
            tnPcrPid.ImageIndex = tnPcrPid.SelectedImageIndex = (int)ImageIndex_e.PCR;
            tnRoot.Nodes.Add(tnPcrPid);

            // When present, the MAC child is always Nodes[3], after SID, PMT and PCR;
            // hexEditBoxMac_Leave writes to that position.
            if (devParam.macFlag)
            {
                TreeNode tnMac = new TreeNode(HexEdit.Convert2HexEditString(param.dstMac));
                tnMac.ImageIndex = tnMac.SelectedImageIndex = (int)ImageIndex_e.IP_PORT;
                tnRoot.Nodes.Add(tnMac);
            }

            ShowSendProgramLoopInformation(ref tnRoot, ref param);
            ShowSendProgramEs(ref tnRoot, ref param);
        }

        private void ShowSendProgramLoopInformation(ref TreeNode tnParent, ref SendProgramParam prog)
        {
            TreeNode tn = new TreeNode("program Loop Information");
            tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.PRGORAM_LOOP;
            tnParent.Nodes.Add(tn);

            ShowSendProgramDescriptor(ref tn, prog.pmt.programLoopInfo);
        }

        /// <summary>
        /// Applies the same classification rules as ShowProgramEs, but to the rebuilt PMT's
        /// esInfos, whose counts come from the sumOf fields rather than array lengths.
        /// </summary>
        private void ShowSendProgramEs(ref TreeNode tnParent, ref SendProgramParam prog)
        {
            PidType_e pidType = PidType_e.OTHER;
            for (UInt16 i = 0; i < prog.pmt.esInfos.sumOfEsInfo; i++)
            {
                TreeNode tn = new TreeNode();
                global::xDistributor.SI.EsInfo esItem = prog.pmt.esInfos.esInfo[i];

                //video
                pidType = PidType_e.OTHER;
                foreach (var PidType in pidTypeVideo)
                {
                    if (PidType.Key == esItem.stream_type)
                    {
                        tn.Text = PidType.Value + "(" + esItem.stream_type + "):" + esItem.pid;
                        tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.VIDEO;
                        pidType = PidType_e.VIDEO;
                        break;
                    }
                }
                //audio
                if (pidType == PidType_e.OTHER)
                {
                    foreach (var PidType in pidTypeAudio)
                    {
                        if (PidType.Key == esItem.stream_type)
                        {
                            tn.Text = PidType.Value + "(" + esItem.stream_type + "):" + esItem.pid;
                            tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.AUDIO;
                            pidType = PidType_e.AUDIO;
                            break;
                        }

                    }
                }
                //private
                if (pidType == PidType_e.OTHER && esItem.stream_type == PidPrivate)
                {
                    for (UInt16 j = 0; j < esItem.descriptors.sumOfDescriptor; j++)
                    {
                        foreach (var PidType in tagType)
                        {
                            if (PidType.Key == esItem.descriptors.descriptor[j].tag)
                            {
                                tn.Text = PidType.Value + "(" + esItem.stream_type + "):" + esItem.pid;
                                tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.AUDIO;
                                pidType = PidType_e.AUDIO;
                                break;
                            }
                        }
                    }
                }
                //default
                if (pidType == PidType_e.OTHER)
                {
                    tn.Text = esItem.stream_type + ":" + esItem.pid;
                    tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.PID;
                }

                //display
                tnParent.Nodes.Add(tn);

                ShowSendProgramDescriptor(ref tn, esItem.descriptors);
            }
        }

        /// <summary>
        /// Prints each descriptor as tag, length and payload bytes in hex, reading only the first
        /// sumOfDescriptor entries.
        /// </summary>
        private void ShowSendProgramDescriptor(ref TreeNode tnParent, Descriptors descriptors)
        {

            for (UInt16 i = 0; i < descriptors.sumOfDescriptor; i++)
            {
                byte[] data = new byte[descriptors.descriptor[i].len + 2];
                data[0] = descriptors.descriptor[i].tag;
                data[1] = descriptors.descriptor[i].len;
                descriptors.descriptor[i].bytes.CopyTo(data, 2);
                TreeNode tn = new TreeNode("Hex:" + BitConverter.ToString(data));
                tn.ImageIndex = tn.SelectedImageIndex = (int)ImageIndex_e.DESCRIPTOR;
                tnParent.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// Returns null for a null node; otherwise uses the node's Index as a position in
        /// devParam.sendProgram. This is only correct for level-1 program nodes.
        /// </summary>
        private SendProgramParam GetProgramParamByTreeNode(TreeNode tnProgram)
        {
            if (tnProgram == null)
            {
                return null;
            }
            return devParam.sendProgram[tnProgram.Index];
        }

        /// <summary>
        /// A null argument disables the whole panel and leaves the old values in the controls.
        /// Assigning values below can raise the SID, network-card and UDP change handlers, which
        /// look up the selected program again through GetSendSelectProgram.
        /// </summary>
        private void RefreshProgramParam(SendProgramParam param)
        {
            if (param == null)
            {
                groupBoxProgramParam.Enabled = false;
                return;
            }
            groupBoxProgramParam.Enabled = true;
            textBoxName.Text = param.name;
            numericUpDownSid.Value = param.pat.info.program[0].program_num;
            ipMaskTextBoxIp.IPV4 = param.dstIP;
            numericUpDownPort.Value = param.dstPort;
            // dstMac is passed by ref and may be rewritten before the box shows it. The box is
            // editable only when the result is UNICAST.
            if (IPMac.CheckTransByIp(param.dstIP, ref param.dstMac) != NetTrans_e.UNICAST)
            {
                hexEditBoxMac.Enabled = false;
            }
            else
            {
                hexEditBoxMac.Enabled = true;
            }
            hexEditBoxMac.Bytes = param.dstMac;
            // Works because the combo items were added in card order starting at zero.
            comboBoxNetworkCard.SelectedIndex = param.networkCard;
            if (param.protocol == 0)
            {
                radioButtonUdp.Checked = true;
                radioButtonRtp.Checked = false;
            }
            else
            {
                radioButtonUdp.Checked = false;
                radioButtonRtp.Checked = true;
            }
        }

        /// <summary>
        /// With OwnerDrawAll, every node passes through here. Nodes below level 1 (the detail rows
        /// under a program) lose their checkbox, so only the root and program nodes can be checked.
        /// DrawDefault then lets the tree paint the node normally.
        /// </summary>
        private void treeViewSendPrograms_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node.Level > 1 )
            {
                HideCheckBox((TreeView)sender, e.Node);
            }
            
            e.DrawDefault = true;
        }

        /// <summary>
        /// The source program node's parent is a channel node, whose Tag holds the TsSrcChannel,
        /// and the node's Index equals its position in plist.program. devParam.Add returns 0 when
        /// added, -1 when the send list is full, and any other value when the program is already
        /// listed. On success the new entry is last in sendProgram, so its node is appended last to
        /// keep node indexes aligned.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            TreeNode tnSrcProgram = GetSrcSelectProgramNode();
            TsSrcChannel tsSrcCh = (TsSrcChannel)tnSrcProgram.Parent.Tag;

            int result = devParam.Add( ref tsSrcCh.parser.plist.program[tnSrcProgram.Index], tsSrcCh.ch, tsSrcCh.name );
            if (result == 0)
            {
                ShowSendProgram(ref sendProgramRoot, devParam.sendProgram[devParam.sumOfSendProgram - 1]);
                sendProgramRoot.Text = SendProgramTreeRootString();
                sendProgramRoot.Expand();
                // Moves the selection to the next program of the same channel so that repeated
                // clicks add programs one after another; the last program keeps its selection.
                if (tnSrcProgram.NextNode != null)
                {
                    treeViewSrcPrograms.SelectedNode = tnSrcProgram.NextNode;
                }
            }
            else if (result == -1)
            {
                MessageBox.Show("Exceed the upper limit", "Error");
            }
            else
            {
                MessageBox.Show("The program had been add to the send list", "Warnning");
            }
        // Returning focus raises the source tree's Enter handler, which resets the buttons and
        // clears the panel.
        treeViewSrcPrograms.Focus();
        }

        /// <summary>
        /// The data entry and its node are removed at the same Index, so later nodes and later
        /// sendProgram entries both shift down by one and stay paired.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            TreeNode tnSendProgram = GetSendSelectProgramNode();
            if (tnSendProgram == null)
            {
                return;
            }
            devParam.Remove(tnSendProgram.Index);
            sendProgramRoot.Nodes.Remove(tnSendProgram);
            sendProgramRoot.Text = SendProgramTreeRootString();
            treeViewSendPrograms.Focus();
        }

        /// <summary>
        /// Selecting in the source tree always disables Remove and hides the parameter panel, since
        /// source programs have no send settings.
        /// </summary>
        private void treeViewSrcPrograms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshButton(Disable_e.REMOVE);
            RefreshProgramParam(null);
        }

        /// <summary>
        /// Selecting anywhere under a send program, including its detail rows, shows that program's
        /// settings, because GetSendSelectProgram walks up to level 1.
        /// </summary>
        private void treeViewSendPrograms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshButton(Disable_e.ADD);
            RefreshProgramParam(GetSendSelectProgram());
        }

        private void treeViewSrcPrograms_Enter(object sender, EventArgs e)
        {
            RefreshButton(Disable_e.REMOVE);
            RefreshProgramParam(null);
        }

        private void treeViewSendPrograms_Enter(object sender, EventArgs e)
        {
            RefreshButton(Disable_e.ADD);
            RefreshProgramParam(GetSendSelectProgram());
        }

        /// <summary>
        /// Returns null when nothing is selected or a level-0 channel is selected. Otherwise it
        /// climbs from any detail row up to the level-1 program node; for example, a descriptor
        /// three levels down under a stream climbs three parents.
        /// </summary>
        private TreeNode GetSrcSelectProgramNode()
        {
            if (treeViewSrcPrograms.SelectedNode == null || treeViewSrcPrograms.SelectedNode.Level == 0)
            {
                return null; 
            }

            TreeNode tnProgram = treeViewSrcPrograms.SelectedNode;
            while (tnProgram.Level != 1)
            {
                tnProgram = tnProgram.Parent;
            } 

            return tnProgram;
        }

        /// <summary>
        /// Same walk as GetSrcSelectProgramNode, applied to the send tree: null for no selection or
        /// for the root, otherwise the level-1 program node.
        /// </summary>
        private TreeNode GetSendSelectProgramNode()
        {
            if (treeViewSendPrograms.SelectedNode == null || treeViewSendPrograms.SelectedNode.Level == 0)
            {
                return null;
            }

            TreeNode tnProgram = treeViewSendPrograms.SelectedNode;
            while (tnProgram.Level != 1)
            {
                tnProgram = tnProgram.Parent;
            } 

            return tnProgram;
        }

        private SendProgramParam GetSendSelectProgram()
        {
            TreeNode tnProgram = GetSendSelectProgramNode();
            if (tnProgram == null)
            {
                return null;
            }
            return devParam.sendProgram[tnProgram.Index];
        }

        /// <summary>
        /// Disable_e names the button that is always turned off. The other button is enabled only
        /// while its own tree has a program selected.
        /// </summary>
        private void RefreshButton(Disable_e disableButton)
        {
            if (disableButton == Disable_e.ADD)
            {
                buttonAdd.Enabled = false;

                TreeNode tnProgram = GetSendSelectProgramNode();
                if (tnProgram == null)
                {
                    buttonRemove.Enabled = false;
                }
                else
                {
                    buttonRemove.Enabled = true;
                }
            }
            else //src
            {
                buttonRemove.Enabled = false;

                TreeNode tnProgram = GetSrcSelectProgramNode();
                if (tnProgram == null)
                {
                    buttonAdd.Enabled = false;
                }
                else
                {
                    buttonAdd.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the service's only descriptor from the new name. Its payload is the service
        /// type, a length byte, the stored provider name, another length byte, then the text box
        /// name. A code byte goes in front of each name only for the four listed character codes.
        /// The SDT entry is removed and added again with this single descriptor, replacing any
        /// earlier descriptor list.
        /// </summary>
        private void textBoxName_Leave(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }

            UInt16 oldServiceId = sendProg.sdt.serviceInfos.serviceInfo[0].sid;
            UInt16 newServiceId = sendProg.sdt.serviceInfos.serviceInfo[0].sid;
            List<Descriptor> descriptors = new List<Descriptor>();
            Descriptor descriptor = new Descriptor();
            descriptors = new List<Descriptor>();
            descriptor = new Descriptor();
            descriptor.tag = 0x48;
            int i = 0;
            byte[] bytes = new byte[128];
            bytes[i++] = sendProg.service_type;
            int len_pos = i;
            i++;
            if(sendProg.service_provider_name_charcode == (byte)ClsCharCode.CharCode.big5 
                || sendProg.service_provider_name_charcode == (byte)ClsCharCode.CharCode.gb2312 
                || sendProg.service_provider_name_charcode == (byte)ClsCharCode.CharCode.ksc5601 
                || sendProg.service_provider_name_charcode == (byte)ClsCharCode.CharCode.utf8 )
            {
                bytes[i++] = sendProg.service_provider_name_charcode;  
            }
            byte[] name_byte = ClsCharCode.NameConvertBytes(sendProg.service_provider_name_charcode, sendProg.service_provider_name);
            name_byte.CopyTo(bytes,i);
            i += name_byte.Length;
            // Back-fills the length byte with everything written after it. For example, with
            // len_pos 1, a code byte and a 5-byte name, i is 8 and the stored length is 8 - 1 - 1
            // = 6.
            bytes[len_pos] = (byte)(i - len_pos - 1);
            len_pos = i;
            i++;
            if(sendProg.charCode == (byte)ClsCharCode.CharCode.big5 
                || sendProg.charCode == (byte)ClsCharCode.CharCode.gb2312 
                || sendProg.charCode == (byte)ClsCharCode.CharCode.ksc5601 
                || sendProg.charCode == (byte)ClsCharCode.CharCode.utf8 )
            {
                bytes[i++] = sendProg.charCode;  
            }
            byte[] name_byte2 = ClsCharCode.NameConvertBytes(sendProg.charCode, textBoxName.Text);
            name_byte2.CopyTo(bytes,i);
            i += name_byte2.Length;
            bytes[len_pos] = (byte)(i - len_pos - 1);
            Array.Resize(ref bytes, i);
            descriptor.bytes = bytes;
            // len counts the whole payload built here, which includes both length bytes.
            descriptor.len = (byte)i;
            descriptors.Add(descriptor);
            sendProg.sdt.RemoveServiceInfo(newServiceId);
            sendProg.sdt.AddServiceInfo(oldServiceId, descriptors);
            sendProg.name = textBoxName.Text;
            RefreshNode(GetSendSelectProgramNode(), sendProg);
        }

        /// <summary>
        /// A SID change touches three tables: the PAT entry is moved to the new number with the
        /// same PMT PID, the PMT's program number is updated, and the SDT service is re-keyed. The
        /// SDT descriptor list is read before RemoveServiceInfo runs, so the service keeps its
        /// descriptors under the new number.
        /// </summary>
        private void numericUpDownSid_ValueChanged(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }

            UInt16 newSid = Convert.ToUInt16(numericUpDownSid.Value);
            UInt16 oldSid = sendProg.pat.info.program[0].program_num;
            UInt16 pidPmt = sendProg.pat.info.program[0].pid;
            sendProg.pat.RemoveProgramPid(oldSid, pidPmt);
            sendProg.pat.AddProgramPid(newSid, pidPmt);
            sendProg.pmt.ProgramNumber = newSid;
            List<Descriptor> descriptors = sendProg.sdt.serviceInfos.serviceInfo[0].descriptors.descriptor;
            sendProg.sdt.RemoveServiceInfo(oldSid);
            sendProg.sdt.AddServiceInfo(newSid,descriptors);

            TreeNode tnSid = GetSendSelectProgramNode().Nodes[0];
            tnSid.Text = newSid.ToString();
        }

        private void NotityUserRepeatedIpPort()
        {
            MessageBox.Show("Repeated <IP,Port>，Invalid Setting！", "Warnning");
        }

        /// <summary>
        /// The IP is applied only if devParam accepts the new IP together with the current port for
        /// this program's index. A rejected value puts the old IP back in the box and keeps focus
        /// there. An accepted value is copied into the existing dstIP array, and the MAC box is
        /// refreshed because CheckTransByIp may rewrite dstMac.
        /// </summary>
        private void ipMaskTextBoxIp_Leave(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }

            TreeNode tnProgram = GetSendSelectProgramNode();
            if (!devParam.CheckUniqueIPPort((ushort)tnProgram.Index, ipMaskTextBoxIp.IPV4, sendProg.dstPort))
            {
                NotityUserRepeatedIpPort();
                ipMaskTextBoxIp.IPV4 = sendProg.dstIP;
                ipMaskTextBoxIp.Focus();
            }
            else
            {
                ipMaskTextBoxIp.IPV4.CopyTo(sendProg.dstIP, 0);
                // devParam.ip gets a copy of the new destination, which IpAutoPlus can then change
                // through its ref parameter.
                sendProg.dstIP.CopyTo(devParam.ip, 0);
                devParam.IpAutoPlus(ref devParam.ip, 3);

                if (IPMac.CheckTransByIp(sendProg.dstIP, ref sendProg.dstMac) != NetTrans_e.UNICAST)
                {
                    hexEditBoxMac.Enabled = false;
                }
                else
                {
                    hexEditBoxMac.Enabled = true;
                }
                hexEditBoxMac.Bytes = sendProg.dstMac;

                RefreshNode(GetSendSelectProgramNode(), sendProg);
            }

        }

        /// <summary>
        /// Same rule as the IP field: the new port is paired with the stored IP and checked for
        /// this index. On rejection the old value is restored and focus returns; on success both
        /// the program and devParam.port get the new port.
        /// </summary>
        private void numericUpDownPort_Leave(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }

            UInt16 newPort = Convert.ToUInt16(numericUpDownPort.Value);
            TreeNode tnProgram = GetSendSelectProgramNode();
            if (!devParam.CheckUniqueIPPort((ushort)tnProgram.Index, sendProg.dstIP, newPort))
            {
                NotityUserRepeatedIpPort();
                numericUpDownPort.Value = sendProg.dstPort;
                numericUpDownPort.Focus();
            }
            else
            {
                sendProg.dstPort = newPort;
                devParam.port = newPort;

                RefreshNode(GetSendSelectProgramNode(), sendProg);
            } 

        }

        /// <summary>
        /// The edited bytes are copied into the program's existing dstMac array. The caption update
        /// relies on the MAC node sitting at Nodes[3], which exists only when macFlag is set, the
        /// same condition that makes this box visible.
        /// </summary>
        private void hexEditBoxMac_Leave(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }
            
            hexEditBoxMac.Bytes.CopyTo(sendProg.dstMac, 0);

            TreeNode tnProgram = GetSendSelectProgramNode().Nodes[3];
            tnProgram.Text = HexEdit.Convert2HexEditString(sendProg.dstMac);
        }

        /// <summary>
        /// Uses the same caption format as ShowSendProgram, so the node text matches a freshly
        /// built tree after any edit to name, IP, port, card or protocol.
        /// </summary>
        private void RefreshNode(TreeNode tn, SendProgramParam sendProg)
        {
            String progName = "IN" + (sendProg.oriTsCh+1) + ": "
                                + sendProg.name
                                + " [#" + (sendProg.networkCard+1) 
                                + " " + new IPAddress(sendProg.dstIP).ToString()
                                + ":" + sendProg.dstPort
                                + " " + (sendProg.protocol == 0 ? "UDP" : "RTP")
                                + "]";
            tn.Text = progName;
        }

        /// <summary>
        /// The combo position is stored directly as the card number because items were listed from
        /// card zero upward.
        /// </summary>
        private void comboBoxNetworkCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }
            sendProg.networkCard = (byte)comboBoxNetworkCard.SelectedIndex;

            RefreshNode(GetSendSelectProgramNode(), sendProg);
        }

        /// <summary>
        /// Checking the root copies its state to each program node and its sendEnable flag. Setting
        /// each child's Checked raises this handler again for that child, which writes the same
        /// value. A program node updates only its own entry, chosen by its Index.
        /// </summary>
        private void treeViewSendPrograms_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode tnProgram = e.Node;

            if (tnProgram.Level == 0)
            {
                for (UInt16 i = 0; i < devParam.sumOfSendProgram; i++)
                {
                    tnProgram.Nodes[i].Checked = tnProgram.Checked;
                    devParam.sendProgram[i].sendEnable = tnProgram.Checked;
                }
            }
            else
            {
                SendProgramParam sendProg = devParam.sendProgram[tnProgram.Index];
                sendProg.sendEnable = tnProgram.Checked;
            }
        }

        /// <summary>
        /// Only the UDP button has a handler. Selecting RTP unchecks UDP in the same group box,
        /// which raises this handler and stores protocol 1.
        /// </summary>
        private void radioButtonUdp_CheckedChanged(object sender, EventArgs e)
        {
            SendProgramParam sendProg = GetSendSelectProgram();
            if (sendProg == null)
            {
                return;
            }

            if (((RadioButton)sender).Checked)
            {
                sendProg.protocol = 0;
            }
            else
            {
                sendProg.protocol = 1;
            }
            RefreshNode(GetSendSelectProgramNode(), sendProg);
        }

        /// <summary>
        /// Channels are matched by their ch number, not their position, and the search stops at the
        /// first match.
        /// </summary>
        public void NameSourceChannel(byte ch, string name)
        {
            for (int i = 0; i < devTs.sumOfCh; i++)
            {
                if (ch == devTs.tsChannel[i].ch)
                {
                    devTs.tsChannel[i].name = name;
                    // Hidden channels have no node, so the node is found by its channel.
                    foreach (TreeNode tn in treeViewSrcPrograms.Nodes)
                    {
                        if (tn.Tag == devTs.tsChannel[i])
                        {
                            tn.Text = name;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Empties devParam and the send tree together so both stay at zero entries. The root node
        /// and its checkbox state are kept.
        /// </summary>
        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            devParam.Clear();
            sendProgramRoot.Nodes.Clear();
            sendProgramRoot.Text = SendProgramTreeRootString();
            treeViewSendPrograms.Focus();
        }
    }
}
