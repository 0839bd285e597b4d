/*
 * Handles the editing actions on the multiplexer's output tree: copying a selected input program,
 * CA entry or PID into an output channel, clearing a channel, creating programs, and adding,
 * editing or deleting streams, ECMs, EMMs and private descriptors. Each handler reads the selected
 * TreeNode's ImageIndex to decide what kind of item it is and reads its nodeTag for the channel.
 * It then calls the matching method on mux.Outport and mirrors the change in tvOutput only when
 * that call returns true. Tree positions double as data indices: a program node's Index is its pmt
 * index, a stream's Index minus strmOffsetIdx is its streamList index, and descriptor indices are
 * counted after skipping ECM siblings. The scrambler is kept in step by passing scrmPtr's PIDs
 * into adds and by flagging or updating scrmEditorPtr after program changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using wfControl.MUX;
using wfControl.SCRAMBLER;
using wfControl.Slot;
using wfControl.Slot.Port;
using GarviRix;

namespace wfControl
{
    public partial class Multiplexer : UserControl
    {
        /// <summary>
        /// Copies the item selected in tvInput into the output channel named by the sender's Tag,
        /// branching on the input node's icon. A program goes into the PMT list, an EMM/CA entry
        /// into the CAT, and a special PID into the PID list. isSend records whether the add went
        /// through, and only then does the input selection advance to the next sibling and the
        /// output channel node get refreshed, so repeated clicks walk down the input list.
        /// </summary>
        private void buttonToOutput_Click(object sender, EventArgs e)
        {
            // Nothing can be copied without an input selection.
            if (tvInput.SelectedNode == null)
                return;
            bool isSend = false;
            int chout;
            // Only a Button or ToolStripMenuItem sender carries the channel in Tag, and any other
            // sender ends the handler. Because the check compares against the types of two known
            // controls, any control of those types is accepted. Tag goes through Convert.ToInt32,
            // so a Tag of "2" targets output channel 2.
            if (sender.GetType().Equals(buttonToOutput1.GetType()))
                chout = Convert.ToInt32(((Button)sender).Tag);
            else if (sender.GetType().Equals(ToolStripMenuItemToOutput1.GetType()))
                chout = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            else
                return;
            // ch in the input node's tag is the input channel whose tables supply the copied
            // entry.
            nodeTag nodeSrc = (nodeTag)tvInput.SelectedNode.Tag;
            // The output channel node's children 0, 1 and 2 hold programs, CAT entries and PIDs,
            // and these fixed positions are indexed throughout.
            TreeNode outNode = GetMuxChNode(tvOutput, chout);//输出ts节点
            DRAMEVAN_ClsIni ini = new DRAMEVAN_ClsIni(iniPath);

            // The scrambler's PIDs are handed to each add call, or null when no scrambler is
            // attached.
            ushort[] scramblerpid;
            if (scrmPtr != null)
                scramblerpid = scrmPtr.ScramblerPIDs;
            else
                scramblerpid = null;

            // The input node's position among its siblings indexes the input's pmt or
            // ca_descriptor array, so tree order must match table order.
            int tmpIndex = tvInput.SelectedNode.Index;
            if (tvInput.SelectedNode.ImageIndex == (int)ChICO.program)//基本流
            {

                // Remembered so the PAT version is taken from the input only when this add turns
                // an empty output into one with a program.
                int old_pmtnum = mux.Outport[chout].pmtNum;
                // Capacity is checked against the tree count before addProgram is called; when the
                // list is full only a warning shows and isSend stays false.
                if (outNode.Nodes[0].Nodes.Count >= outSlotPort[chout].MaxProgramNumber)
                    MessageBox.Show(ini.Format("Multiplexer", "Output.Program.Full.Text", outSlotPort[chout].MaxProgramNumber),
                        ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (mux.Outport[chout].addProgram(
                    CharCode,
                    mux.Inport[nodeSrc.ch].pmt[tmpIndex],
                    mux.Inport[nodeSrc.ch].sdt.getDescriptorOfPorgram(mux.Inport[nodeSrc.ch].pmt[tmpIndex].programNumber),
                    scramblerpid))
                {
                    isSend = true;
                    if (old_pmtnum == 0)
                        mux.Outport[chout].PAT_Ver = mux.Inport[nodeSrc.ch].PATVer;
                    // The new program is taken to be the last PMT entry: after adding to an output
                    // that had 3 programs, pmtNum is 4 and new_outidx is 3.
                    int new_outidx = mux.Outport[chout].pmtNum - 1;
                    if (scrmEditorPtr != null)
                    {
                        // If resumeDelOutProgram returns true, the scrambler editor's SID mapping
                        // is moved from the old channel and SID to the new pair held in
                        // mux.ResumeProgram. Otherwise the editor is only flagged to refresh its
                        // UI.
                        if (mux.resumeDelOutProgram(nodeSrc.ch, mux.Inport[nodeSrc.ch].pmt[tmpIndex].programNumber, chout, mux.Outport[chout].pmt[new_outidx].programNumber)) //更改加扰器
                            scrmEditorPtr.updataSID(mux.ResumeProgram.oldChout,
                                mux.ResumeProgram.oldOutSID,
                                mux.ResumeProgram.newChout,
                                mux.ResumeProgram.newOutSID);
                        else
                            scrmEditorPtr.updataUI = true;
                    }

                    //添加输出节目
                    if (mux.Outport[chout].pmtNum > 0)
                        outNode.Nodes[0].Nodes.Add(GreatOutProgramNode(mux.Outport[chout], new_outidx));
                    // Selecting the last node shows the program just added.
                    if (outNode.Nodes[0].Nodes.Count > 0)
                        tvOutput.SelectedNode = outNode.Nodes[0].Nodes[outNode.Nodes[0].Nodes.Count - 1];
                    // Keeps the count suffix in the list label in step with the tree, e.g. "(5)"
                    // with five program nodes.
                    outNode.Nodes[0].Text = prgListNodeText + "(" + outNode.Nodes[0].Nodes.Count + ")";
                    // The PIDs branch is rebuilt because the added program brings its own PIDs
                    // into the output.
                    UpdateOutPIDsNodes(chout);
                }
                else
                {
                    MessageBox.Show(ini.Format("Multiplexer", "Input.Program.Sent.Text", tvInput.SelectedNode.Text),
                        ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (tvInput.SelectedNode.ImageIndex == (int)ChICO.emm || tvInput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock)//CA
            {
                // As with programs, the CAT version is copied from the input only when the
                // output's CAT was empty before this add.
                int old_num = mux.Outport[chout].cat.casNum;
                // The input channel is passed as the source with the scrambler PIDs and false. The
                // user-added EMM path further down instead passes null scrambler PIDs and true.
                if (mux.Outport[chout].addCA(
                    (byte)nodeSrc.ch,
                    mux.Inport[nodeSrc.ch].cat.ca_descriptor[tmpIndex].CA_system_id,
                    mux.Inport[nodeSrc.ch].cat.ca_descriptor[tmpIndex].PID,
                    null,
                    scramblerpid,
                    false))
                {
                    isSend = true;
                    if (old_num == 0)
                        mux.Outport[chout].cat.CAT_Ver = mux.Inport[nodeSrc.ch].cat.CAT_Ver;
                    //添加输出节目
                    if (mux.Outport[chout].cat.casNum > 0)
                        outNode.Nodes[1].Nodes.Add(GreatOutEMMNode(mux.Outport[chout], mux.Outport[chout].cat.casNum - 1));
                    if (outNode.Nodes[1].Nodes.Count > 0)
                        tvOutput.SelectedNode = outNode.Nodes[1].Nodes[outNode.Nodes[1].Nodes.Count - 1];
                    outNode.Nodes[1].Text = "CAT(" + outNode.Nodes[1].Nodes.Count + ")";
                    UpdateOutPIDsNodes(chout);
                }
                else if (outNode.Nodes[1].Nodes.Count >= mux.Outport[chout].cat.ca_descriptor.Length)
                {
                    MessageBox.Show(ini.Format("Multiplexer", "Output.EMM.Full.Text", mux.Outport[chout].cat.ca_descriptor.Length),
                        ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(ini.Format("Multiplexer", "Input.EMM.Sent.Text", tvInput.SelectedNode.Text),
                        ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (tvInput.SelectedNode.ImageIndex == (int)ChICO.pid)//特殊PID
            {
                ushort errPID = 0x1fff;
                // PIDs 0x01, 0x10, 0x11 and 0x14 carry the CAT, NIT, SDT and TDT in DVB streams.
                // Each is refused while the output generates that table itself, as shown by the
                // catSend, nitSend, sdtSend and tdtSend flags.
                if (nodeSrc.oldPid == 1 && mux.Outport[chout].catSend)
                    MessageBox.Show(ini.GetString("Multiplexer", "SendCAT.Enable.Text"), ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (nodeSrc.oldPid == 0x10 && mux.Outport[chout].nitSend)
                    MessageBox.Show(ini.GetString("Multiplexer", "SendNIT.Enable.Text"), ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (nodeSrc.oldPid == 0x11 && mux.Outport[chout].sdtSend)
                    MessageBox.Show(ini.GetString("Multiplexer", "SendSDT.Enable.Text"), ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (nodeSrc.oldPid == 0x14 && mux.Outport[chout].tdtSend)
                    MessageBox.Show(ini.GetString("Multiplexer", "SendTDT.Enable.Text"), ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (mux.Outport[chout].addPID(
                    (byte)nodeSrc.ch,
                    nodeSrc.oldPid,
                    1,
                    out errPID,
                    scramblerpid))
                {
                    // The PID branch is rebuilt rather than appended to, and then its last node is
                    // selected.
                    isSend = true;
                    UpdateOutPIDsNodes(chout);
                    if (outNode.Nodes[2].Nodes.Count > 0)
                        tvOutput.SelectedNode = outNode.Nodes[2].Nodes[outNode.Nodes[2].Nodes.Count - 1];
                }
                else
                {
                    // Any other failure of addPID is reported as the PID being already present.
                    MessageBox.Show(ini.Format("Multiplexer", "Input.PIDSent.Text", nodeSrc.oldPid), ini.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            //输入选择
            if (tvInput.SelectedNode.NextNode != null && isSend)
                tvInput.SelectedNode = tvInput.SelectedNode.NextNode;

            //加载输出ts选择树
            if (isSend && outNode != null)
            {
                // The channel is read back from the output node's tag. An enabled channel (status
                // true) gets the active channel icon, and its label is rebuilt from its slot port.
                nodeTag tmpTag = (nodeTag)(outNode.Tag);
                if (mux.Outport[tmpTag.ch].status)//是否启用输出ts
                    outNode.SelectedImageIndex = outNode.ImageIndex = (int)ChICO.ch;
                GetMuxChNode(tvOutput, tmpTag.ch).Text = getChName(outSlotPort[tmpTag.ch]);
            }
        }

        /// <summary>
        /// Empties the output channel holding the selected node, at whatever level the selection
        /// is, since every node's tag carries its channel.
        /// </summary>
        private void buttonClearOutport_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode != null)
            {
                nodeTag tmpTag = (nodeTag)(tvOutput.SelectedNode.Tag);
                // The programs are recorded through saveDelAllOutProgram before Clear wipes them,
                // so the record is taken while the output is still filled.
                mux.saveDelAllOutProgram((byte)tmpTag.ch);
                mux.Outport[tmpTag.ch].Clear();//清除输出ts数据
                // The icon is reset to the unlocked channel icon, and the three fixed branches are
                // emptied and relabelled with zero counts.
                GetMuxChNode(tvOutput, tmpTag.ch).SelectedImageIndex = GetMuxChNode(tvOutput, tmpTag.ch).ImageIndex = (int)ChICO.chunlock;
                GetMuxChNode(tvOutput, tmpTag.ch).Nodes[0].Nodes.Clear();
                GetMuxChNode(tvOutput, tmpTag.ch).Nodes[1].Nodes.Clear();
                GetMuxChNode(tvOutput, tmpTag.ch).Nodes[2].Nodes.Clear();
                GetMuxChNode(tvOutput, tmpTag.ch).Nodes[0].Text = prgListNodeText + "(0)";
                GetMuxChNode(tvOutput, tmpTag.ch).Nodes[1].Text = "CAT(0)";
                GetMuxChNode(tvOutput, tmpTag.ch).Nodes[2].Text = "PIDs(0)";
                // The scrambler editor is only flagged to refresh; no SID mapping is changed here.
                if (scrmEditorPtr != null)
                    scrmEditorPtr.updataUI = true;
            }
        }

        /// <summary>
        /// Edits an existing private descriptor. The selected node must have ImageIndex 13, and its
        /// parent must be either a program loop or a stream node. The stored bytes are preloaded
        /// into FormAddDescriptor; on OK with at least two bytes they are written back and shown as
        /// hex.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode == null || tvOutput.SelectedNode.ImageIndex != 13)
                return;
            Multiplexer.nodeTag muxTag = (Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag);
            // The program node is the grandparent, so its Index is the pmt index; the stream index
            // subtracts strmOffsetIdx from the parent's position.
            int pmtidx = tvOutput.SelectedNode.Parent.Parent.Index;
            int stridx = tvOutput.SelectedNode.Parent.Index - muxTag.strmOffsetIdx;
            int deidx = tvOutput.SelectedNode.Index;
            // ECM nodes are siblings of descriptor nodes but live in a separate list, so each ECM
            // sibling is subtracted. For example, a descriptor at Index 3 under a stream with two
            // ECM nodes is privateList[1]. Every ECM sibling is counted, so this mapping depends
            // on ECM nodes sitting ahead of descriptors, as the ECM add handler places them.
            foreach (TreeNode nd in tvOutput.SelectedNode.Parent.Nodes)
            {
                if (nd.ImageIndex == (int)ChICO.ecm) deidx--;
            }

            byte[] tmpdess;
            // tmpdess stays null when neither parent case matches, so the form then opens empty.
            if (deidx >= 0 && tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.programLoop)
            {
                tmpdess = mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.privateList[deidx].Descriptor;
            }
            else if (stridx >= 0 && deidx >= 0 && tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.videoStream ||
                tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.audioStream ||
                tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.privteStream)
            {
                tmpdess = mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.privateList[deidx].Descriptor;
            }
            else
            {
                tmpdess = null;
            }

            // A descriptor needs at least its tag and length bytes, hence the minimum buffer
            // length of two.
            FormAddDescriptor frmdes = new FormAddDescriptor(iniPath, tmpdess);
            if (frmdes.ShowDialog() == DialogResult.OK && frmdes.buf != null && frmdes.buf.Length >= 2)
            {

                // The same parent tests are repeated after the dialog to choose where the new
                // bytes are stored.
                if (deidx >= 0 && tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.programLoop)
                {
                    mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.privateList[deidx].Descriptor = frmdes.buf;
                    // BitConverter.ToString writes hyphen-separated hex pairs, so bytes 0x0A, 0x02
                    // show as "HEX:0A-02".
                    tvOutput.SelectedNode.Text = "HEX:" + BitConverter.ToString(mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.privateList[deidx].Descriptor);
                }
                else if (stridx >= 0 && deidx >= 0 && tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.videoStream ||
                    tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.audioStream ||
                    tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.privteStream)
                {
                    mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.privateList[deidx].Descriptor = frmdes.buf;
                    tvOutput.SelectedNode.Text = "HEX:" + BitConverter.ToString(mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.privateList[deidx].Descriptor);
                }
            }
        }

        /// <summary>
        /// Appends a new private descriptor to a program loop or to a stream, depending on the
        /// selected node's icon. The model is changed first through addPrivate, and the new tree
        /// node is built from the stored last entry, so the label shows what was actually kept.
        /// </summary>
        private void addDescriptorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode == null)
                return;
            Multiplexer.nodeTag muxTag = (Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag);
            if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.programLoop)
            {
                // A program loop node sits directly under its program node, so the parent's Index
                // is the pmt index.
                int pmtidx = tvOutput.SelectedNode.Parent.Index;
                FormAddDescriptor frmdes = new FormAddDescriptor(iniPath, null);
                if (frmdes.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    && frmdes.buf != null
                    && frmdes.buf.Length >= 2)
                {

                    if (mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.addPrivate(frmdes.buf))
                    {
                        // The new descriptor is taken as the last in privateList; a desidx below
                        // zero means nothing is stored and no node is made.
                        int desidx = mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.privateNum - 1;
                        if (desidx >= 0)
                        {
                            // The descriptor node's tag carries the output channel and the
                            // program's source_ch, which the delete handler later reads from
                            // whatever node is selected.
                            nodeTag tnodeTector = new nodeTag();
                            tnodeTector.ch = muxTag.ch;
                            tnodeTector.srcCh = mux.Outport[muxTag.ch].pmt[pmtidx].source_ch;
                            TreeNode newDesNode = new TreeNode(
                                "HEX:" + BitConverter.ToString(mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.privateList[desidx].Descriptor));
                            newDesNode.Tag = tnodeTector;
                            newDesNode.ImageIndex = (int)ChICO.descriptor;
                            newDesNode.SelectedImageIndex = (int)ChICO.descriptor;
                            // Appending puts the descriptor after any ECM nodes, keeping ECMs
                            // first under the parent as the index arithmetic expects.
                            tvOutput.SelectedNode.Nodes.Add(newDesNode);
                            tvOutput.SelectedNode = newDesNode;
                        }
                    }
                }
            }
            else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream ||
                tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream ||
                tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream)
            {
                int pmtidx = tvOutput.SelectedNode.Parent.Index;
                // Stream nodes follow strmOffsetIdx other children of the program node, so a
                // negative result means the node maps to no stream and nothing is done.
                int stridx = tvOutput.SelectedNode.Index - muxTag.strmOffsetIdx;
                if (stridx >= 0)
                {
                    FormAddDescriptor frmdes = new FormAddDescriptor(iniPath, null);
                    if (frmdes.ShowDialog() == System.Windows.Forms.DialogResult.OK
                        && frmdes.buf != null
                        && frmdes.buf.Length >= 2)
                    {

                        if (mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.addPrivate(frmdes.buf))
                        {
                            int desidx = mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.privateNum - 1;
                            if (desidx >= 0)
                            {
                                nodeTag tnodeTector = new nodeTag();
                                tnodeTector.ch = muxTag.ch;
                                tnodeTector.srcCh = mux.Outport[muxTag.ch].pmt[pmtidx].source_ch;
                                TreeNode newDesNode = new TreeNode(
                                    "HEX:" + BitConverter.ToString(mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.privateList[desidx].Descriptor));
                                newDesNode.Tag = tnodeTector;
                                newDesNode.ImageIndex = (int)ChICO.descriptor;
                                newDesNode.SelectedImageIndex = (int)ChICO.descriptor;
                                tvOutput.SelectedNode.Nodes.Add(newDesNode);
                                tvOutput.SelectedNode = newDesNode;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new program named "Default" to the channel of the selected node, which must have
        /// ImageIndex 2. The program node is appended under the selected node, and the channel's
        /// branch 0 label is recounted.
        /// </summary>
        private void greatProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode == null || tvOutput.SelectedNode.ImageIndex != 2)
                return;
            nodeTag tmpOutTag = (nodeTag)(tvOutput.SelectedNode.Tag);

            // Scrambler PIDs are passed as in the input-copy handler.
            ushort[] scramblerpid;
            if (scrmPtr != null)
                scramblerpid = scrmPtr.ScramblerPIDs;
            else
                scramblerpid = null;

            if (mux.Outport[tmpOutTag.ch].GreatNewProgram("Default", scramblerpid))
            {
                //添加输出节目
                tvOutput.SelectedNode.Nodes.Add(GreatOutProgramNode(mux.Outport[tmpOutTag.ch], mux.Outport[tmpOutTag.ch].pmtNum - 1));
                // Selection moves to the newly appended program.
                tvOutput.SelectedNode = tvOutput.SelectedNode.Nodes[tvOutput.SelectedNode.Nodes.Count - 1];
                GetMuxChNode(tvOutput, tmpOutTag.ch).Nodes[0].Text = prgListNodeText + "(" + GetMuxChNode(tvOutput, tmpOutTag.ch).Nodes[0].Nodes.Count + ")";
            }
        }

        /// <summary>
        /// Adds an elementary stream to the selected program, or sets its PCR PID. The dialog gets
        /// the output's Compositor_pidlist, and its result is accepted only for PIDs 32 through
        /// 8190, which leaves out the reserved table PIDs below 32 and the null PID 8191.
        /// </summary>
        private void addStreamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode == null)
                return;
            if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock)
            {
                FormAddPmtStream frmAddStream = new FormAddPmtStream(iniPath, mux.Outport[((Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag)).ch].Compositor_pidlist);
                if (frmAddStream.ShowDialog() == DialogResult.OK && frmAddStream.newPID >= 32 && frmAddStream.newPID < 8191)
                {
                    Multiplexer.nodeTag muxTag = (Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag);
                    int pmtidx = tvOutput.SelectedNode.Index;
                    // A streamType of -1 from the dialog means the PCR PID. It is stored in the
                    // program and in the PCR node, which is child 2 of the program node, and the
                    // early return skips building a stream node.
                    if (frmAddStream.streamType == -1)//pcrpid
                    {
                        Multiplexer.nodeTag pcrNdTag = (Multiplexer.nodeTag)tvOutput.SelectedNode.Nodes[2].Tag;
                        pcrNdTag.newPid = frmAddStream.newPID;
                        pcrNdTag.srcCh = frmAddStream.src;
                        mux.Outport[muxTag.ch].pmt[pmtidx].PCR_PID = pcrNdTag.newPid;
                        tvOutput.SelectedNode.Nodes[2].Text = pcrNdTag.newPid.ToString();
                        numericUpDownPcrPID.Value = pcrNdTag.newPid;
                        if (pcrNdTag.newPid >= 0x1fff)
                            lblPcrPID.Visible = numericUpDownPcrPID.Visible = false;
                        else
                            lblPcrPID.Visible = numericUpDownPcrPID.Visible = true;
                        return;
                    }
                    else if (mux.Outport[muxTag.ch].pmt[pmtidx].addStream((byte)frmAddStream.streamType, frmAddStream.newPID, null))
                    {
                        // Stream labels and icons come from ini lists: the DVB Stream.Type.Opt and
                        // Stream.Type.Val pair gives names by type value, and the Multiplexer
                        // video and audio value lists choose the icon.
                        DRAMEVAN_ClsIni ini = new DRAMEVAN_ClsIni(iniPath);
                        string[] pmtstrm_desc = ini.GetStringArray("DVB", "Stream.Type.Opt");
                        int[] pmtstrm_t = ini.GetIntArray("DVB", "Stream.Type.Val");
                        int[] pmtstrm_video_t = ini.GetIntArray("Multiplexer", "Stream.Video.Val");
                        int[] pmtstrm_audio_t = ini.GetIntArray("Multiplexer", "Stream.Audio.Val");
                        string pmtstrm_private = ini.GetString("Multiplexer", "Stream.Private.Text");

                        Multiplexer.nodeTag newStmTag = new Multiplexer.nodeTag();
                        newStmTag.ch = muxTag.ch;
                        newStmTag.srcCh = frmAddStream.src;
                        newStmTag.newPid = frmAddStream.newPID;
                        newStmTag.streamType = (byte)frmAddStream.streamType;
                        TreeNode newStmNode = new TreeNode();
                        newStmNode.Tag = newStmTag;
                        // Array.IndexOf finds the type value in Stream.Type.Val, and the label
                        // uses the matching name, or the private-stream text when the type is
                        // unlisted or the names list is shorter. For example, type 27 found at
                        // position 4 takes Stream.Type.Opt[4] and shows "name(27): pid".
                        int tidx = Array.IndexOf(pmtstrm_t, newStmTag.streamType);
                        if (tidx >= 0 && tidx < pmtstrm_t.Length && tidx < pmtstrm_desc.Length)
                            newStmNode.Text = string.Format("{0:S}({1:D}): {2:D}", pmtstrm_desc[tidx], newStmTag.streamType, newStmTag.newPid);
                        else
                            newStmNode.Text = string.Format("{0:S}({1:D}): {2:D}", pmtstrm_private, newStmTag.streamType, newStmTag.newPid);
                        // The icon is video if the type appears in the video list, else audio if
                        // it appears in the audio list, else private. This icon is what the edit,
                        // descriptor and delete handlers test to treat the node as a stream.
                        tidx = Array.IndexOf(pmtstrm_video_t, newStmTag.streamType);
                        if (tidx >= 0 && tidx < pmtstrm_video_t.Length)
                        {
                            newStmNode.ImageIndex = (int)ChICO.videoStream;
                            newStmNode.SelectedImageIndex = (int)ChICO.videoStream;
                        }
                        else
                        {
                            tidx = Array.IndexOf(pmtstrm_audio_t, newStmTag.streamType);
                            if (tidx >= 0 && tidx < pmtstrm_audio_t.Length)
                            {
                                newStmNode.ImageIndex = (int)ChICO.audioStream;
                                newStmNode.SelectedImageIndex = (int)ChICO.audioStream;
                            }
                            else
                            {
                                newStmNode.ImageIndex = (int)ChICO.privteStream;
                                newStmNode.SelectedImageIndex = (int)ChICO.privteStream;
                            }
                        }

                        // Other handlers map this node to streamList by its position minus
                        // strmOffsetIdx, so it is appended after the existing children.
                        tvOutput.SelectedNode.Nodes.Add(newStmNode);
                        tvOutput.SelectedNode = newStmNode;
                    }
                }
            }
        }

        /// <summary>
        /// Adds an ECM (a CA system ID plus a PID) to a program loop or to one stream's
        /// descriptors. FormAddEcmEmm is opened with true here and with false in the EMM handler,
        /// and PIDs outside 32 to 8190 are ignored.
        /// </summary>
        private void addECMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode == null)
                return;
            Multiplexer.nodeTag muxTag = (Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag);
            if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.programLoop)//节目循环
            {
                int pmtidx = tvOutput.SelectedNode.Parent.Index;
                FormAddEcmEmm frmAddCa = new FormAddEcmEmm(iniPath, mux.Outport[muxTag.ch].Compositor_pidlist, true);
                if (frmAddCa.ShowDialog() == DialogResult.OK && frmAddCa.newPID >= 32 && frmAddCa.newPID < 8191)
                {
                    // frmAddCa.src is passed as the source channel and also stored in the new
                    // node's tag.
                    if (mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.addCA(frmAddCa.src, frmAddCa.casID, frmAddCa.newPID, null))
                    {
                        Multiplexer.nodeTag newCaTag = new Multiplexer.nodeTag();
                        newCaTag.ch = muxTag.ch;
                        newCaTag.srcCh = frmAddCa.src;
                        newCaTag.newPid = frmAddCa.newPID;
                        newCaTag.casID = frmAddCa.casID;
                        // The label shows the CA system ID in hex and decimal, e.g. 0x0100 prints
                        // "CA-ID=0x0100(256)".
                        TreeNode newCaNode = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", newCaTag.casID, newCaTag.newPid));
                        newCaNode.Tag = newCaTag;
                        newCaNode.ImageIndex = (int)ChICO.ecm;
                        newCaNode.SelectedImageIndex = (int)ChICO.ecm;
                        // Inserting at caNum-1, the last ECM slot, keeps ECM nodes ahead of
                        // descriptor nodes. For example, with one ECM and two descriptors the
                        // second ECM goes in at position 1, before both descriptors.
                        tvOutput.SelectedNode.Nodes.Insert(mux.Outport[muxTag.ch].pmt[pmtidx].programLoop.caNum - 1, newCaNode);
                        tvOutput.SelectedNode = newCaNode;
                    }
                }
            }
            else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream ||
                tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream ||
                tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream)
            {
                int pmtidx = tvOutput.SelectedNode.Parent.Index;
                // The stream index is derived as in the descriptor handler; a negative value skips
                // the dialog entirely.
                int stridx = tvOutput.SelectedNode.Index - muxTag.strmOffsetIdx;
                if (stridx >= 0)
                {
                    FormAddEcmEmm frmAddCa = new FormAddEcmEmm(iniPath, mux.Outport[muxTag.ch].Compositor_pidlist, true);
                    if (frmAddCa.ShowDialog() == DialogResult.OK && frmAddCa.newPID >= 32 && frmAddCa.newPID < 8191)
                    {
                        if (mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.addCA(frmAddCa.src, frmAddCa.casID, frmAddCa.newPID, null))
                        {
                            Multiplexer.nodeTag newCaTag = new Multiplexer.nodeTag();
                            newCaTag.ch = muxTag.ch;
                            newCaTag.srcCh = frmAddCa.src;
                            newCaTag.newPid = frmAddCa.newPID;
                            newCaTag.casID = frmAddCa.casID;
                            TreeNode newCaNode = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", newCaTag.casID, newCaTag.newPid));
                            newCaNode.Tag = newCaTag;
                            newCaNode.ImageIndex = (int)ChICO.ecm;
                            newCaNode.SelectedImageIndex = (int)ChICO.ecm;
                            // Same placement rule as for the program loop, using the stream's own
                            // caNum.
                            tvOutput.SelectedNode.Nodes.Insert(mux.Outport[muxTag.ch].pmt[pmtidx].streamList[stridx].esDescriptor.caNum - 1, newCaNode);
                            tvOutput.SelectedNode = newCaNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a user-defined EMM to the output CAT when the CAT branch node is selected. Unlike
        /// the input copy, it passes no scrambler PIDs and true as the last argument. The node is
        /// built from the last CAT entry, and the CAT count label is refreshed.
        /// </summary>
        private void addEMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode == null)
                return;
            if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.cat)
            {
                Multiplexer.nodeTag muxTag = (Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag);
                FormAddEcmEmm frmAddEmm = new FormAddEcmEmm(iniPath, mux.Outport[muxTag.ch].Compositor_pidlist, false);
                if (frmAddEmm.ShowDialog() == DialogResult.OK && frmAddEmm.newPID >= 32 && frmAddEmm.newPID < 8191)
                {
                    if (mux.Outport[muxTag.ch].addCA(frmAddEmm.src, frmAddEmm.casID, frmAddEmm.newPID, null, null, true))
                    {
                        tvOutput.SelectedNode.Nodes.Add(GreatOutEMMNode(mux.Outport[muxTag.ch], mux.Outport[muxTag.ch].cat.casNum - 1));
                        tvOutput.SelectedNode = tvOutput.SelectedNode.Nodes[tvOutput.SelectedNode.Nodes.Count - 1];
                        GetMuxChNode(tvOutput, muxTag.ch).Nodes[1].Text = "CAT(" + GetMuxChNode(tvOutput, muxTag.ch).Nodes[1].Nodes.Count + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected output item, chosen by its own icon or, for ECMs and descriptors,
        /// by its parent's icon. Each branch removes the tree node only after the matching
        /// mux.Outport delete succeeds, then refreshes the labels or PID branch it affected.
        /// Afterwards, a channel whose status is false is given the unlocked channel icon.
        /// </summary>
        private void deletToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Channel root nodes have no parent and are not deleted here; emptying a whole channel
            // is done by buttonClearOutport_Click.
            if (tvOutput.SelectedNode == null || tvOutput.SelectedNode.Parent == null)
                return;
            Multiplexer.nodeTag muxTag = (Multiplexer.nodeTag)(tvOutput.SelectedNode.Tag);
            // For programs and CA entries, the node's Index is the table index in the output.
            int idx = tvOutput.SelectedNode.Index;
            if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock)
            {
                // Both numbers are read before delProgram, because afterwards pmt[idx] refers to
                // another program or none. They are then passed to saveDelOutProgram with the
                // tag's source and output channels.
                ushort oldPrgNumber = mux.Outport[muxTag.ch].pmt[idx].SourceProgramNumber;
                ushort newPrgNumber = mux.Outport[muxTag.ch].pmt[idx].programNumber;
                if (mux.Outport[muxTag.ch].delProgram(idx))
                {
                    tvOutput.SelectedNode.Remove();
                    GetMuxChNode(tvOutput, muxTag.ch).Nodes[0].Text = prgListNodeText + "(" + GetMuxChNode(tvOutput, muxTag.ch).Nodes[0].Nodes.Count + ")";
                    UpdateOutPIDsNodes(muxTag.ch);
                    mux.saveDelOutProgram((byte)muxTag.srcCh, oldPrgNumber, (byte)muxTag.ch, newPrgNumber);
                    //通知加扰器
                    if (scrmEditorPtr != null)
                        scrmEditorPtr.updataUI = true;
                }
            }
            else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock)
            {
                if (mux.Outport[muxTag.ch].delCA(idx))
                {
                    tvOutput.SelectedNode.Remove();
                    GetMuxChNode(tvOutput, muxTag.ch).Nodes[1].Text = "CAT(" + GetMuxChNode(tvOutput, muxTag.ch).Nodes[1].Nodes.Count + ")";
                    UpdateOutPIDsNodes(muxTag.ch);
                }
            }
            else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid_unlock)
            {
                // PID entries are located by the PID value in the tag rather than by tree
                // position.
                if (mux.Outport[muxTag.ch].delPID(muxTag.newPid))
                {
                    tvOutput.SelectedNode.Remove();
                    GetMuxChNode(tvOutput, muxTag.ch).Nodes[2].Text = "PIDs(" + GetMuxChNode(tvOutput, muxTag.ch).Nodes[2].Nodes.Count + ")";
                }
            }
            else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.pcr)
            {
                // The old PCR PID is kept. After delPcrPID, the tag and numeric box take whatever
                // PCR_PID the program now holds, and the PCR controls are hidden.
                ushort oldPid = muxTag.newPid;
                int ch = muxTag.ch;
                int pmtidx = tvOutput.SelectedNode.Parent.Index;
                mux.Outport[ch].pmt[pmtidx].delPcrPID();
                lblPcrPID.Visible = numericUpDownPcrPID.Visible = false;
                numericUpDownPcrPID.Value = muxTag.newPid = mux.Outport[ch].pmt[pmtidx].PCR_PID;
                tvOutput.SelectedNode.Text = numericUpDownPcrPID.Value.ToString();
                // The old PID is removed from the output, and the PID branch rebuilt, only when
                // findAllPID returns false for it.
                if (!mux.Outport[muxTag.ch].findAllPID(oldPid))
                {
                    mux.Outport[muxTag.ch].delPID(oldPid);
                    UpdateOutPIDsNodes(muxTag.ch);
                }
            }
            else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream ||
                tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream ||
                tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream)
            {
                int pmtidx = tvOutput.SelectedNode.Parent.Index;
                // The stream index is computed as in the add handlers; here the PID branch is
                // rebuilt before the node is removed.
                int stridx = tvOutput.SelectedNode.Index - muxTag.strmOffsetIdx;
                if (stridx >= 0 && mux.Outport[muxTag.ch].delStream(pmtidx, stridx))
                {
                    UpdateOutPIDsNodes(muxTag.ch);
                    tvOutput.SelectedNode.Remove();
                }
            }
            else if (tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.videoStream ||
                tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.audioStream ||
                tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.privteStream)
            {
                // For children of a stream node, the grandparent is the program. An ECM node's
                // Index is used directly as the ECM index, since ECM nodes come first.
                int pmtidx = tvOutput.SelectedNode.Parent.Parent.Index;
                int stridx = tvOutput.SelectedNode.Parent.Index - muxTag.strmOffsetIdx;
                int deidx = tvOutput.SelectedNode.Index;
                if (stridx >= 0 && tvOutput.SelectedNode.ImageIndex == (int)ChICO.ecm)
                {
                    if (mux.Outport[muxTag.ch].delStreamECM(pmtidx, stridx, deidx))
                    {
                        UpdateOutPIDsNodes(muxTag.ch);
                        tvOutput.SelectedNode.Remove();
                    }
                }
                else if (stridx >= 0 && tvOutput.SelectedNode.ImageIndex == (int)ChICO.descriptor)
                {
                    // For descriptors, ECM siblings are subtracted as in the edit handler, so
                    // Index 2 with one ECM sibling becomes privateList[1].
                    for (int nid = 0; nid < tvOutput.SelectedNode.Parent.Nodes.Count; nid++)
                    {
                        if (tvOutput.SelectedNode.Parent.Nodes[nid].ImageIndex == (int)ChICO.ecm) deidx--;
                    }
                    if (deidx >= 0 && mux.Outport[muxTag.ch].delStreamPrivate(pmtidx, stridx, deidx))
                    {
                        tvOutput.SelectedNode.Remove();
                    }
                }
            }
            else if (tvOutput.SelectedNode.Parent.ImageIndex == (int)ChICO.programLoop)
            {
                // The same ECM and descriptor split applies to a program loop's children, with the
                // program as grandparent.
                int pmtidx = tvOutput.SelectedNode.Parent.Parent.Index;
                int deidx = tvOutput.SelectedNode.Index;
                if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.ecm)
                {
                    if (mux.Outport[muxTag.ch].delProgramLoopECM(pmtidx, deidx))
                    {
                        UpdateOutPIDsNodes(muxTag.ch);
                        tvOutput.SelectedNode.Remove();
                    }
                }
                else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.descriptor)
                {
                    for (int nid = 0; nid < tvOutput.SelectedNode.Parent.Nodes.Count; nid++)
                    {
                        if (tvOutput.SelectedNode.Parent.Nodes[nid].ImageIndex == (int)ChICO.ecm) deidx--;
                    }
                    if (deidx >= 0 && mux.Outport[muxTag.ch].delProgramLoopPrivate(pmtidx, deidx))
                    {
                        tvOutput.SelectedNode.Remove();
                    }
                }
            }

            // Runs after every branch: a channel with status false is shown with the unlocked
            // icon, and a null channel node is skipped.
            if (!mux.Outport[muxTag.ch].status)
            {
                TreeNode outChnode = GetMuxChNode(tvOutput, muxTag.ch);
                if (outChnode != null)
                    outChnode.SelectedImageIndex = outChnode.ImageIndex = (int)ChICO.chunlock;
            }
        }
    }
}
