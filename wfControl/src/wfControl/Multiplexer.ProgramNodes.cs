/*
 * Builds and refreshes the multiplexer's input and output channel trees from parsed
 * transport-stream tables. Each channel node is found through GetMuxChNode and has three fixed
 * group children: index 0 holds programs, index 1 holds CAT (EMM) entries, and index 2 holds
 * leftover PIDs. The update methods clear and refill these groups, then relabel the channel
 * through getChName. Every created node carries a nodeTag with the channel, source channel, PIDs
 * and stream type, so later code can read them back. UpdateMuxOutProgramICO and
 * UpdatePidNodeAfterModify then patch the output tree in place and depend on the child order and
 * label formats the builders produce, so builders and patchers must change together.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MUX=wfControl.MUX;
using Slot=wfControl.Slot;
using SiPSI=PrinoTor;
using ControlIniFile=GarviRix;
using MyControl;

namespace wfControl
{
    /// <summary>
    /// 复用逻辑定义。
    /// </summary>    
    public partial  class Multiplexer:UserControl
    {        
        /// <summary>
        /// 更新输入节目树节点（不更新 OutputSrcPrg实体与 数据库的关联, 不做PID联动处理）
        /// </summary>
        private void UpdateMuxInProgram(MUX.Input.ClsMUXInput input)
        {
            // Returns without touching any tree in three cases: the input is null, its channel is
            // at or beyond mux.inportNum, or that channel has no slot port.
            if (input == null || input.ch >= mux.inportNum || inSlotPort[input.ch] == null)
                return;

            byte inch = input.ch;

            TreeView tv = tvInput;
            // If GetMuxChNode can't find the channel node, nothing is rebuilt.
            TreeNode chTree = GetMuxChNode(tv, inch);
            if (chTree == null)
                return;

            // Only the contents of the three groups are cleared. The channel node and its group
            // nodes are reused, so children 0, 1 and 2 must already exist under it.
            chTree.Nodes[0].Nodes.Clear();
            chTree.Nodes[1].Nodes.Clear();
            chTree.Nodes[2].Nodes.Clear();

            // A new ini reader is built on every call. Stream-type names and their numeric values
            // come from two parallel arrays that are matched by position.
            ControlIniFile.DRAMEVAN_ClsIni ini = new ControlIniFile.DRAMEVAN_ClsIni(iniPath);
            string[] streamTypeOpt = ini.GetStringArray("DVB", "Stream.Type.Opt");
            int[] streamTypeVal = ini.GetIntArray("DVB", "Stream.Type.Val");
            int[] videoIndex = ini.GetIntArray("Multiplexer", "Stream.Video.Val");
            int[] audioIndex = ini.GetIntArray("Multiplexer", "Stream.Audio.Val");
            string privateTxt = ini.GetString("Multiplexer", "Stream.Private.Text");
            int i = 0;
            // Adds one program node per PMT entry. The child order is fixed: program number, PMT
            // PID, PCR PID, Program Loop Information, then one node per elementary stream.
            for (; i < input.pmtNum; i++)
            {
                // for_tag is set as the Tag of the program node, the program-number node and the
                // loop node. Only ch and srcCh are filled in on it.
                nodeTag for_tag = new nodeTag();

                // On the input tree, ch and srcCh are both the input channel. Output nodes set
                // them separately.
                for_tag.ch = for_tag.srcCh = inch;
                // The node text is the service name that the SDT gives for this program number.
                TreeNode rootInPrg_node = new TreeNode(input.sdt.getProgramName(input.pmt[i].programNumber));
                rootInPrg_node.Tag = for_tag;
                rootInPrg_node.ImageIndex = (int)ChICO.program;
                rootInPrg_node.SelectedImageIndex = (int)ChICO.program;

                ushort prgnum = input.pmt[i].programNumber;
                TreeNode in_program_number = new TreeNode(prgnum.ToString());
                in_program_number.Tag = for_tag;
                in_program_number.ImageIndex = (int)ChICO.sid;
                in_program_number.SelectedImageIndex = (int)ChICO.sid;
                rootInPrg_node.Nodes.Add(in_program_number);

                //PMT PID
                nodeTag in_pmtpid_tag = new nodeTag();
                in_pmtpid_tag.ch = in_pmtpid_tag.srcCh = inch;
                // On the input side oldPid and newPid start equal, because no remapping has been
                // applied to them.
                in_pmtpid_tag.newPid = in_pmtpid_tag.oldPid = input.pmt[i].PMT_PID;
                TreeNode in_pmtpid_node = new TreeNode(in_pmtpid_tag.newPid.ToString());
                in_pmtpid_node.Tag = in_pmtpid_tag;
                in_pmtpid_node.ImageIndex = (int)ChICO.pmt;
                in_pmtpid_node.SelectedImageIndex = (int)ChICO.pmt;
                rootInPrg_node.Nodes.Add(in_pmtpid_node);

                //PCR PID
                nodeTag in_pcrpid_tag = new nodeTag();
                in_pcrpid_tag.ch = in_pcrpid_tag.srcCh = inch;
                in_pcrpid_tag.newPid = in_pcrpid_tag.oldPid = input.pmt[i].PCR_PID;
                TreeNode in_pcrpid_node = new TreeNode(in_pcrpid_tag.newPid.ToString());
                in_pcrpid_node.Tag = in_pcrpid_tag;
                // The PCR icon is index 7 when isSearchPID reports the PID and 20 otherwise. CA,
                // stream and EMM nodes below repeat this true/false choice with their own index
                // pairs.
                in_pcrpid_node.ImageIndex = input.isSearchPID(in_pcrpid_tag.oldPid) ? 7 : 20;
                in_pcrpid_node.SelectedImageIndex = in_pcrpid_node.ImageIndex;
                rootInPrg_node.Nodes.Add(in_pcrpid_node);

                //Prgram Loop Information
                TreeNode loop_node = new TreeNode("Program Loop Information");
                loop_node.Tag = for_tag;
                loop_node.ImageIndex = (int)ChICO.programLoop;
                loop_node.SelectedImageIndex = (int)ChICO.programLoop;
                int j = 0;
                // CA descriptors at program level become ECM nodes under the loop node.
                for (; j < input.pmt[i].programLoop.caNum; j++)
                {
                    nodeTag ca_tag = new nodeTag();
                    ca_tag.ch = ca_tag.srcCh = inch;
                    ca_tag.newPid = ca_tag.oldPid = input.pmt[i].programLoop.CA[j].PID;
                    ca_tag.casID = input.pmt[i].programLoop.CA[j].CA_system_id;
                    // The CA id is printed both as four hex digits and in decimal. For example, id
                    // 0x1234 with PID 300 gives "CA-ID=0x1234(4660), ECM-PID=300".
                    TreeNode ca_node = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", ca_tag.casID, ca_tag.newPid));
                    ca_node.Tag = ca_tag;
                    ca_node.ImageIndex = input.isSearchPID(ca_tag.oldPid) ? 12 : 21;
                    ca_node.SelectedImageIndex = ca_node.ImageIndex;
                    loop_node.Nodes.Add(ca_node);
                }
                j = 0;
                // Private descriptors are shown as raw bytes through BitConverter.ToString, so the
                // bytes 0x0A, 0xFF appear as "HEX:0A-FF".
                for (; j < input.pmt[i].programLoop.privateNum; j++)
                {
                    nodeTag loopPriv_tag = new nodeTag();
                    loopPriv_tag.ch = loopPriv_tag.srcCh = inch;
                    TreeNode loopPriv_node = new TreeNode("HEX:" + BitConverter.ToString(input.pmt[i].programLoop.privateList[j].Descriptor));
                    loopPriv_node.Tag = loopPriv_tag;
                    loopPriv_node.ImageIndex = (int)ChICO.descriptor;
                    loopPriv_node.SelectedImageIndex = (int)ChICO.descriptor;
                    loop_node.Nodes.Add(loopPriv_node);
                }
                rootInPrg_node.Nodes.Add(loop_node);

                //Stream Information
                j = 0;
                for (; j < input.pmt[i].streamNum; j++)
                {                    
                    nodeTag es_tag = new nodeTag();
                    es_tag.ch = es_tag.srcCh = inch;
                    es_tag.newPid = es_tag.oldPid = input.pmt[i].streamList[j].PID;
                    es_tag.streamType = input.pmt[i].streamList[j].streamType;

                    TreeNode es_node = new TreeNode();
                    es_node.Tag = es_tag;
                    // IndexOf returns -1 for an unlisted type. The extra length test against
                    // streamTypeOpt guards against the name array being shorter than the value
                    // array. A type found at position 3 shows as "<name 3>(type): pid"; an
                    // unlisted type uses the Stream.Private.Text label instead.
                    int opt_idx = Array.IndexOf(streamTypeVal, es_tag.streamType);
                    if (opt_idx >= 0 && opt_idx < streamTypeVal.Length && opt_idx < streamTypeOpt.Length)
                        es_node.Text = string.Format("{0:S}({1:D}): {2:D}", streamTypeOpt[opt_idx],es_tag.streamType,es_tag.newPid);
                    else
                        es_node.Text = string.Format("{0:S}({1:D}): {2:D}", privateTxt,es_tag.streamType,es_tag.newPid);

                    // A type listed in Stream.Video.Val gets the video pair of icons. Otherwise a
                    // type listed in Stream.Audio.Val gets the audio pair, and anything else gets
                    // the third pair. Each pair is split again by isSearchPID.
                    int val_idx = Array.IndexOf(videoIndex, es_tag.streamType);
                    if (val_idx >= 0 && val_idx < videoIndex.Length)
                        es_node.ImageIndex = input.isSearchPID(es_tag.oldPid) ? 9 : 22;
                    else
                    {
                        val_idx = Array.IndexOf(audioIndex, es_tag.streamType);
                        if (val_idx >= 0 && val_idx < audioIndex.Length)
                            es_node.ImageIndex = input.isSearchPID(es_tag.oldPid) ? 10 : 23; 
                        else
                            es_node.ImageIndex = input.isSearchPID(es_tag.oldPid) ? 11 : 24; 
                    }
                    es_node.SelectedImageIndex = es_node.ImageIndex;

                    int k = 0;
                    // CA descriptors at stream level are nested under the stream node and built
                    // the same way as the program-level ones.
                    for (; k < input.pmt[i].streamList[j].esDescriptor.caNum; k++)
                    {
                        nodeTag ca_tag = new nodeTag();
                        ca_tag.ch = ca_tag.srcCh = inch;
                        ca_tag.newPid = ca_tag.oldPid = input.pmt[i].streamList[j].esDescriptor.CA[k].PID;
                        ca_tag.casID = input.pmt[i].streamList[j].esDescriptor.CA[k].CA_system_id;
                        TreeNode ca_node = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", ca_tag.casID, ca_tag.newPid));
                        ca_node.Tag = ca_tag;
                        ca_node.ImageIndex = input.isSearchPID(ca_tag.oldPid) ? 12 : 21;
                        ca_node.SelectedImageIndex = ca_node.ImageIndex;

                        es_node.Nodes.Add(ca_node);
                    }
                    k = 0;
                    for (; k < input.pmt[i].streamList[j].esDescriptor.privateNum; k++)
                    {
                        nodeTag es_priv_tag = new nodeTag();
                        es_priv_tag.ch = es_priv_tag.srcCh = inch;
                        TreeNode es_private_node = new TreeNode("HEX:" + BitConverter.ToString(input.pmt[i].streamList[j].esDescriptor.privateList[k].Descriptor));
                        es_private_node.Tag = es_priv_tag;
                        es_private_node.ImageIndex = (int)ChICO.descriptor;
                        es_private_node.SelectedImageIndex = (int)ChICO.descriptor;

                        es_node.Nodes.Add(es_private_node);
                    }
                    rootInPrg_node.Nodes.Add(es_node);
                }
                // The program node is attached to group 0 only after all of its children have been
                // built.
                chTree.Nodes[0].Nodes.Add(rootInPrg_node);
            }
            // The group label carries the count, so three programs give prgListNodeText followed
            // by "(3)".
            chTree.Nodes[0].Text = prgListNodeText+ "(" + chTree.Nodes[0].Nodes.Count.ToString() + ")";
            i = 0;
            // Each CAT descriptor becomes an EMM node in group 1. Input EMM labels have no
            // source-channel prefix, unlike the output labels from GreatOutEMMNode.
            for (; i < input.cat.casNum; i++)
            {
                nodeTag emm_tag = new nodeTag();
                emm_tag.ch = emm_tag.srcCh = inch;
                emm_tag.newPid = emm_tag.oldPid = input.cat.ca_descriptor[i].PID;
                emm_tag.casID = input.cat.ca_descriptor[i].CA_system_id;
                TreeNode emmNode = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), EMM-PID={1:D}", emm_tag.casID, emm_tag.newPid));
                emmNode.Tag = emm_tag;
                emmNode.ImageIndex = input.isSearchPID(emm_tag.oldPid) ? 15 : 16;
                emmNode.SelectedImageIndex = emmNode.ImageIndex;                
                chTree.Nodes[1].Nodes.Add(emmNode);
            }
            chTree.Nodes[1].Text = "CAT(" + chTree.Nodes[1].Nodes.Count.ToString() + ")";

            // On an input, Compositor_pidlist holds plain PIDs. Only values below 8191, the
            // largest 13-bit PID value, are listed; higher values are left out of both the tree
            // and the count.
            ushort[] pl = input.Compositor_pidlist;
            i = 0;
            for (; i < pl.Length; i++)
            {
                if (pl[i] < 8191)
                {
                    nodeTag pl_tag = new nodeTag();
                    pl_tag.ch = pl_tag.srcCh = inch;
                    pl_tag.newPid = pl_tag.oldPid = pl[i];
                    // The label is the PID number followed by whatever siNodeText returns for that
                    // PID.
                    TreeNode plNode = new TreeNode(string.Format("{0:D}{1:S}", pl[i], siNodeText(pl[i])));
                    plNode.Tag = pl_tag;
                    plNode.ImageIndex = (int)ChICO.pid;
                    plNode.SelectedImageIndex = (int)ChICO.pid;
                    chTree.Nodes[2].Nodes.Add(plNode);
                }
            }
            chTree.Nodes[2].Text = "PIDs(" + chTree.Nodes[2].Nodes.Count.ToString() + ")";

            // The channel node is renamed and given the channel icon only when at least one group
            // has entries. An empty channel keeps its previous text and image.
            if (chTree.Nodes[0].Nodes.Count > 0 ||
                chTree.Nodes[1].Nodes.Count > 0 ||
                chTree.Nodes[2].Nodes.Count > 0)
            {
                chTree.Text = getChName(inSlotPort[inch]);
                chTree.ImageIndex = (int)ChICO.ch;
                chTree.SelectedImageIndex = (int)ChICO.ch;                
            }
        }
        /// <summary>
        /// 构造一个输出通道中生节目树
        /// </summary>
        private TreeNode GreatOutProgramNode(MUX.Output.ClsMUXOutput output,
            int prg_idx)
        {
            // Builds a detached program subtree for output.pmt[prg_idx], so prg_idx must be a
            // valid index there. The child order matches the input tree: program number, PMT, PCR,
            // loop, then streams. UpdatePidNodeAfterModify relies on this order by position.
            ControlIniFile.DRAMEVAN_ClsIni ini = new ControlIniFile.DRAMEVAN_ClsIni(iniPath);
            string[] streamTypeOpt = ini.GetStringArray("DVB", "Stream.Type.Opt");
            int[] streamTypeVal = ini.GetIntArray("DVB", "Stream.Type.Val");
            int[] videoIndex = ini.GetIntArray("Multiplexer", "Stream.Video.Val");
            int[] audioIndex = ini.GetIntArray("Multiplexer", "Stream.Audio.Val");
            string privateTxt = ini.GetString("Multiplexer", "Stream.Private.Text");

            int iprg = prg_idx;
                        
            nodeTag prgn_tag = new nodeTag();
            // ch is the output channel, while srcCh is the input channel the program came from.
            prgn_tag.ch = output.ch;
            prgn_tag.srcCh = output.pmt[iprg].source_ch;
            // The label joins the 1-based source channel, the source program number and the SDT
            // name of the output program number. For example, source_ch 0 and source program 101
            // give "1-101: " followed by the name.
            TreeNode chTree = new TreeNode(string.Format("{0:D}-{1:D}: {2:S}",
                prgn_tag.srcCh + 1,
                output.pmt[iprg].SourceProgramNumber,
                output.sdt.getProgramName(output.pmt[iprg].programNumber)));

            chTree.Tag = prgn_tag;
            chTree.ImageIndex = (int)ChICO.program;
            chTree.SelectedImageIndex = (int)ChICO.program;

            // This child shows the output program number, which can differ from the
            // SourceProgramNumber shown in the parent label.
            TreeNode in_program_number = new TreeNode(output.pmt[iprg].programNumber.ToString());
            in_program_number.Tag = prgn_tag;
            in_program_number.ImageIndex = (int)ChICO.sid;
            in_program_number.SelectedImageIndex = (int)ChICO.sid;
            chTree.Nodes.Add(in_program_number);

            //PMT PID
            nodeTag in_pmtpid_tag = new nodeTag();
            in_pmtpid_tag.ch = output.ch;
            // Only newPid is assigned for the PMT and PCR tags; oldPid is not set here.
            in_pmtpid_tag.newPid = output.pmt[iprg].PMT_PID;
            TreeNode in_pmtpid_node = new TreeNode(in_pmtpid_tag.newPid.ToString());
            in_pmtpid_node.Tag = in_pmtpid_tag;
            in_pmtpid_node.ImageIndex = (int)ChICO.pmt;
            in_pmtpid_node.SelectedImageIndex = (int)ChICO.pmt;
            chTree.Nodes.Add(in_pmtpid_node);

            //PCR PID
            nodeTag in_pcrpid_tag = new nodeTag();
            in_pcrpid_tag.ch = output.ch;
            in_pcrpid_tag.newPid = output.pmt[iprg].PCR_PID;
            TreeNode in_pcrpid_node = new TreeNode(in_pcrpid_tag.newPid.ToString());
            in_pcrpid_node.Tag = in_pcrpid_tag;
            // Output icons come from fixed ChICO values rather than from isSearchPID as on the
            // input side.
            in_pcrpid_node.ImageIndex = (int)ChICO.pcr;
            in_pcrpid_node.SelectedImageIndex = (int)ChICO.pcr;
            chTree.Nodes.Add(in_pcrpid_node);
            //PMT descriptor
            TreeNode pmt_loop_node = new TreeNode("Program Loop Information");
            pmt_loop_node.Tag = prgn_tag;
            pmt_loop_node.ImageIndex = (int)ChICO.programLoop;
            pmt_loop_node.SelectedImageIndex = (int)ChICO.programLoop;

            int j = 0;
            for (; j < output.pmt[iprg].programLoop.caNum; j++)
            {
                nodeTag ca_tag = new nodeTag();
                ca_tag.ch = output.ch;
                // Each CA entry keeps its own SrcCH, which is read from the descriptor rather than
                // from the program's source_ch.
                ca_tag.srcCh = output.pmt[iprg].programLoop.CA[j].SrcCH;
                ca_tag.newPid = output.pmt[iprg].programLoop.CA[j].PID;
                ca_tag.casID = output.pmt[iprg].programLoop.CA[j].CA_system_id;
                TreeNode ca_node = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", ca_tag.casID, ca_tag.newPid));                
                ca_node.Tag = ca_tag;
                // UpdatePidNodeAfterModify tests for the ecm image to tell CA nodes apart from
                // descriptor nodes under loop and stream nodes.
                ca_node.ImageIndex = (int)ChICO.ecm;
                ca_node.SelectedImageIndex = (int)ChICO.ecm;
                pmt_loop_node.Nodes.Add(ca_node);
            }
            j = 0;
            for (; j < output.pmt[iprg].programLoop.privateNum; j++)
            {
                nodeTag loopPriv_tag = new nodeTag();
                loopPriv_tag.ch = output.ch;
                loopPriv_tag.srcCh = output.pmt[iprg].source_ch;
                TreeNode loopPriv_node = new TreeNode("HEX:" + BitConverter.ToString(output.pmt[iprg].programLoop.privateList[j].Descriptor));
                loopPriv_node.Tag = loopPriv_tag;
                loopPriv_node.ImageIndex = (int)ChICO.descriptor;
                loopPriv_node.SelectedImageIndex = (int)ChICO.descriptor;
                pmt_loop_node.Nodes.Add(loopPriv_node);
            }
            chTree.Nodes.Add(pmt_loop_node);
            //Streams
            j = 0;
            for(; j < output.pmt[iprg].streamNum;j++)
            {
                nodeTag es_tag = new nodeTag();                
                es_tag.ch = output.ch;
                es_tag.srcCh = output.pmt[iprg].source_ch;
                es_tag.newPid = output.pmt[iprg].streamList[j].PID;
                es_tag.streamType = output.pmt[iprg].streamList[j].streamType;

                TreeNode es_node = new TreeNode();
                es_node.Tag = es_tag;

                // This uses the same stream-type lookup and label format as the input tree.
                // UpdatePidNodeAfterModify rebuilds these labels in the same format after a PID
                // change, so both places must stay alike.
                int opt_idx = Array.IndexOf(streamTypeVal, es_tag.streamType);
                if (opt_idx >= 0 && opt_idx < streamTypeVal.Length && opt_idx < streamTypeOpt.Length)
                    es_node.Text = string.Format("{0:S}({1:D}): {2:D}", streamTypeOpt[opt_idx], es_tag.streamType, es_tag.newPid);
                else
                    es_node.Text = string.Format("{0:S}({1:D}): {2:D}", privateTxt, es_tag.streamType, es_tag.newPid);
                // The same video, audio or private classification is applied, but with single
                // fixed icons.
                int val_idx = Array.IndexOf(videoIndex, es_tag.streamType);
                if (val_idx >= 0 && val_idx < videoIndex.Length)
                    es_node.ImageIndex = (int)ChICO.videoStream;
                else
                {
                    val_idx = Array.IndexOf(audioIndex, es_tag.streamType);
                    if (val_idx >= 0 && val_idx < audioIndex.Length)
                        es_node.ImageIndex = (int)ChICO.audioStream;
                    else
                        es_node.ImageIndex = (int)ChICO.privteStream;
                }
                es_node.SelectedImageIndex = es_node.ImageIndex;

                for (int k = 0; k < output.pmt[iprg].streamList[j].esDescriptor.caNum; k++)
                {
                    nodeTag ca_tag = new nodeTag();
                    ca_tag.ch = output.ch;
                    ca_tag.newPid = output.pmt[iprg].streamList[j].esDescriptor.CA[k].PID;
                    ca_tag.casID = output.pmt[iprg].streamList[j].esDescriptor.CA[k].CA_system_id;
                    TreeNode ca_node = new TreeNode(string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", ca_tag.casID, ca_tag.newPid));
                    // srcCh is assigned after the label is built; the label does not use it.
                    ca_tag.srcCh = output.pmt[iprg].streamList[j].esDescriptor.CA[k].SrcCH;
                    ca_node.Tag = ca_tag;
                    ca_node.ImageIndex = (int)ChICO.ecm;
                    ca_node.SelectedImageIndex = (int)ChICO.ecm;

                    es_node.Nodes.Add(ca_node);
                }
                for (int k = 0; k < output.pmt[iprg].streamList[j].esDescriptor.privateNum;k++)
                {
                    nodeTag es_priv_tag = new nodeTag();
                    es_priv_tag.ch = output.ch;
                    es_priv_tag.srcCh = output.pmt[iprg].source_ch;
                    TreeNode es_private_node = new TreeNode("HEX:" + BitConverter.ToString(output.pmt[iprg].streamList[j].esDescriptor.privateList[k].Descriptor));
                    es_private_node.Tag = es_priv_tag;
                    es_private_node.ImageIndex = (int)ChICO.descriptor;
                    es_private_node.SelectedImageIndex = (int)ChICO.descriptor;

                    es_node.Nodes.Add(es_private_node);
                }
                chTree.Nodes.Add(es_node);
            }
            // The caller is responsible for attaching the returned subtree.
            return chTree;
        }
        private TreeNode GreatOutEMMNode(MUX.Output.ClsMUXOutput output,
            int ca_idx)
        {
            // Builds one EMM node for output.cat.ca_descriptor[ca_idx]. Its label is prefixed with
            // the 1-based source channel, so SrcCH 1, id 0x0100 and PID 500 give "2:
            // CA-ID=0x0100(256), EMM-PID=500". UpdatePidNodeAfterModify rebuilds this same format.
            nodeTag ca_tag = new nodeTag();
            ca_tag.ch = output.ch;
            ca_tag.srcCh = output.cat.ca_descriptor[ca_idx].SrcCH;
            ca_tag.newPid = output.cat.ca_descriptor[ca_idx].PID;
            ca_tag.casID = output.cat.ca_descriptor[ca_idx].CA_system_id;
            TreeNode emmNode = new TreeNode(string.Format(
                "{0:D}: CA-ID=0x{1:X4}({1:D}), EMM-PID={2:D}",
                ca_tag.srcCh + 1, ca_tag.casID, ca_tag.newPid));
            emmNode.Tag = ca_tag;
            emmNode.ImageIndex = (int)ChICO.emm;
            emmNode.SelectedImageIndex = (int)ChICO.emm;

            return emmNode;
        }
        public string getChName(Slot.Port.ClsSlotPort port)
        {
            // Starts from the port's Name. Output ports that pass the checks below get "/" plus an
            // option name appended. Input ports get their TSID and network id appended. Any other
            // output port returns its Name unchanged.
            string chname = port.Name;
            // The suffix needs all of the following: an output port other than channel 0, an
            // outSlotPort entry whose type is not 254, the port being the last output (ch_id + 1
            // == outportNum), and both port-type arrays loaded.
            if (port.isChout && port.ch_id > 0 &&
                outSlotPort[port.ch_id].portType != 254 &&
                port.ch_id + 1 == outportNum &&
                slotIniInfo.portTypeOpt != null && slotIniInfo.portTypeVal != null)
            {
                // Finds value 254 in portTypeVal. A result of -1 skips the suffix, and the length
                // test guards against option and value arrays of unequal length.
                int j = Array.IndexOf<int>(slotIniInfo.portTypeVal, 254);
                if (j >= 0 && j < slotIniInfo.portTypeOpt.Length)
                    chname += "/" + slotIniInfo.portTypeOpt[j];
            }
            else
            if (port.isChout == false)// 输入通道显示TSID和ONID
            {
                // For example, Name "In1" with ts_id 1 and NetworkID 2 gives "In1, TSID=1,
                // NetID=2".
                chname += string.Format(", TSID={0:D}, NetID={1:D}", mux.Inport[port.ch_id].ts_id, mux.Inport[port.ch_id].NetworkID);
            }
            return chname; 
        }
        private void UpdateMuxOutProgram(MUX.Output.ClsMUXOutput output)
        {
            // Applies the same guards as the input update, this time against mux.outportNum and
            // outSlotPort.
            if (output == null || output.ch >= mux.outportNum || outSlotPort[output.ch] == null)
                return;

            byte chout = output.ch;
            TreeView tv = tvOutput;
            TreeNode chTree = GetMuxChNode(tv, chout);
            if (chTree == null)
                return;

            chTree.Nodes[0].Nodes.Clear();
            chTree.Nodes[1].Nodes.Clear();
            chTree.Nodes[2].Nodes.Clear();

            //更新节目
            int i = 0;
            // Programs are added in pmt order, so tree node j always corresponds to output.pmt[j].
            // UpdateMuxOutProgramICO depends on this positional match.
            for (; i < output.pmtNum; i++)
            {
                chTree.Nodes[0].Nodes.Add(GreatOutProgramNode(output,
                    i));
            }
            chTree.Nodes[0].Text = prgListNodeText + "(" + chTree.Nodes[0].Nodes.Count.ToString() + ")";

            //更新CAT
            i = 0;
            // One EMM node is built for each CAT descriptor, in descriptor order, which
            // UpdateMuxOutProgramICO also matches by position.
            for (; i < output.cat.casNum;i++)
            {
                chTree.Nodes[1].Nodes.Add(GreatOutEMMNode(output,
                    i));
            }
            chTree.Nodes[1].Text = "CAT(" + chTree.Nodes[1].Nodes.Count.ToString() + ")";
            //更新剩余PID
            ulong[] pl = output.Compositor_pidlist;
            i = 0;
            for (; i < pl.Length; i++)
            {
                nodeTag pl_tag = new nodeTag();
                pl_tag.ch = chout;
                ulong v= pl[i];
                // The fields are unpacked as follows: bits 33–34 hold the stream type, bits 26–31
                // the source channel, bits 13–25 the old PID and bits 0–12 the new PID; bit 32 is
                // not read. For example, v = (1<<33)|(2<<26)|(100<<13)|200 gives streamType 1,
                // srcCh 2, oldPid 100 and newPid 200.
                pl_tag.streamType = (byte)((v >> 33) & 0x03);
                pl_tag.srcCh = (byte)((v >> 26) & 0x3F);
                pl_tag.oldPid = (ushort)((v >> 13) & 0x1FFF);
                pl_tag.newPid = (ushort)(v & 0x1FFF);
                // Entries with stream type 2, or with either PID at 8191, get no node and are left
                // out of the count.
                if (pl_tag.streamType != 2 &&
                    pl_tag.oldPid < 8191 && pl_tag.newPid < 8191)
                {
                    // Using the example above, the label is "3:100->200" plus the siNodeText
                    // suffix. UpdatePidNodeAfterModify reproduces this format.
                    TreeNode plNode = new TreeNode(string.Format("{0:D}:{1:D}->{2:D}{3:S}",
                        pl_tag.srcCh + 1,
                        pl_tag.oldPid,
                        pl_tag.newPid,
                        siNodeText(pl_tag.newPid)));
                    plNode.Tag = pl_tag;
                    plNode.ImageIndex = (int)ChICO.pid;
                    plNode.SelectedImageIndex = (int)ChICO.pid;
                    chTree.Nodes[2].Nodes.Add(plNode);
                }
            }
            chTree.Nodes[2].Text = "PIDs(" + chTree.Nodes[2].Nodes.Count.ToString() + ")";

            if (chTree.Nodes[0].Nodes.Count > 0 ||
                chTree.Nodes[1].Nodes.Count > 0 ||
                chTree.Nodes[2].Nodes.Count > 0)
            {
                chTree.Text = getChName(outSlotPort[chout]);
                chTree.ImageIndex = (int)ChICO.ch;
                chTree.SelectedImageIndex = (int)ChICO.ch;
            }            
        }        
        /// <summary>
        /// 从输入节目输入更改输出中的所有节目相关图标，与UpdateMuxOutProgram不同，本函数不修改TreeView中的Tag(PID)
        /// </summary>
        private void UpdateMuxOutProgramICO(int ch)
        {
            // Works on a tree that UpdateMuxOutProgram has already built and changes only image
            // indexes; tags and text are left as they are.
            if (ch >= mux.outportNum || outSlotPort[ch] == null)
                return;
            TreeView tv = tvOutput;
            TreeNode chTree = GetMuxChNode(tv, ch);
            if (chTree == null)
                return;
            // This initial tag is replaced on each pass before it is read.
            nodeTag tag = new nodeTag();
            int j = 0;
            int img;
            ushort k;
            //检查节目是否有效
            for (; j < chTree.Nodes[0].Nodes.Count; j++)
            {
                // Program node j is checked against mux.Outport[ch].pmt[j] by position. It
                // switches from image 3 to 4 in these cases: the source channel is out of range or
                // missing, j is past the output pmtNum, or the source program is not found or its
                // checkCode differs.
                img = 3;
                tag = (nodeTag)chTree.Nodes[0].Nodes[j].Tag;
                if (tag.srcCh >= mux.inportNum || mux.Inport[tag.srcCh] == null || j >= mux.Outport[ch].pmtNum)
                {
                    img = 4;
                }
                else
                {
                    // A SourceProgramNumber of 0 skips the source lookup, so image 3 stays as long
                    // as the channel checks pass.
                    if (mux.Outport[ch].pmt[j].SourceProgramNumber > 0)
                    {
                        // An index at or beyond the input's pmtNum counts as "program not found".
                        k = mux.Inport[tag.srcCh].getProgramIndex(mux.Outport[ch].pmt[j].SourceProgramNumber);
                        if (k >= mux.Inport[tag.srcCh].pmtNum
                            || mux.Inport[tag.srcCh].pmt[k].checkCode != mux.Outport[ch].pmt[j].checkCode)
                            img = 4;
                    }
                }
                chTree.Nodes[0].Nodes[j].ImageIndex = chTree.Nodes[0].Nodes[j].SelectedImageIndex = img;
            }
            //检查CAT有效性
            j = 0;
            for (; j < chTree.Nodes[1].Nodes.Count; j++)
            {
                // An EMM node gets 16 instead of 15 in these cases: j is past the output casNum,
                // the source channel is invalid, or getCAindex returns an index at or beyond the
                // source casNum. Because the conditions short-circuit, ca_descriptor[j] is only
                // read once j < casNum.
                img = 15;
                tag = (nodeTag)chTree.Nodes[1].Nodes[j].Tag;
                if (j >= mux.Outport[ch].cat.casNum
                    || tag.srcCh >= mux.inportNum || mux.Inport[tag.srcCh] == null
                    || mux.Inport[tag.srcCh].cat.getCAindex((byte)tag.srcCh,
                        mux.Outport[ch].cat.ca_descriptor[j].CA_system_id,
                        mux.Outport[ch].cat.ca_descriptor[j].Src_PID) >= mux.Inport[tag.srcCh].cat.casNum)
                {
                    img = 16;
                }

                chTree.Nodes[1].Nodes[j].ImageIndex = chTree.Nodes[1].Nodes[j].SelectedImageIndex = img;
            }
            //检查剩余PID有效性
            j = 0;
            for (; j < chTree.Nodes[2].Nodes.Count; j++)
            {
                // A leftover PID node gets 19 instead of 18 when its source channel is invalid or
                // its oldPid is missing from that input's PIDlist.
                img = 18;
                tag = (nodeTag)chTree.Nodes[2].Nodes[j].Tag;
                if (tag.srcCh >= mux.inportNum || mux.Inport[tag.srcCh] == null
                    || (ushort)Array.IndexOf<ushort>(mux.Inport[tag.srcCh].PIDlist, tag.oldPid) >= mux.Inport[tag.srcCh].PIDlist.Length)
                {
                    img = 19;
                }
                chTree.Nodes[2].Nodes[j].ImageIndex = chTree.Nodes[2].Nodes[j].SelectedImageIndex = img;
            }
        }
        /// <summary>
        /// 修改PID后修群显示该PID的Node上的PID号，
        /// </summary>
        private void UpdatePidNodeAfterModify(int chout,ushort oldPID, ushort newPID)
        {
            // Relabels every node in output channel chout whose current newPid equals oldPID. The
            // match uses the PID currently shown, not the source PID. A newPID of 8191 or more
            // changes nothing.
            TreeNode chTree = GetMuxChNode(tvOutput, chout);
            if (chTree == null || newPID >= 8191)
                return;
            nodeTag pl_tag;
            // Only the stream names are needed here, because icons are not changed.
            ControlIniFile.DRAMEVAN_ClsIni ini = new ControlIniFile.DRAMEVAN_ClsIni(iniPath);
            string[] streamTypeOpt = ini.GetStringArray("DVB", "Stream.Type.Opt");
            int[] streamTypeVal = ini.GetIntArray("DVB", "Stream.Type.Val");
            string privateTxt = ini.GetString("Multiplexer", "Stream.Private.Text");
            
            foreach (TreeNode program in chTree.Nodes[0].Nodes)// 循环所有节目
            {
                // Starts at 1 to skip the program-number node. The loop relies on
                // GreatOutProgramNode's child order: 1 is PMT, 2 is PCR, 3 is the loop node, and
                // streams follow.
                for (int j = 1; j < program.Nodes.Count; j++)//pmn and pcr,and es
                {
                    pl_tag = (nodeTag)program.Nodes[j].Tag;
                    if ((j == 1 || j == 2) && pl_tag.newPid == oldPID)
                    {
                        pl_tag.newPid = newPID;
                        program.Nodes[j].Text = pl_tag.newPid.ToString();
                    }
                    else
                    if (j == 3)
                    {
                        //节目中的CA                        
                        for (int k = 0; k < program.Nodes[j].Nodes.Count;k++ )
                        {
                            pl_tag = (nodeTag)program.Nodes[j].Nodes[k].Tag;
                            // Only children with the ecm image are CA nodes; descriptor nodes
                            // under the same loop are skipped.
                            if (program.Nodes[j].Nodes[k].ImageIndex == (int)ChICO.ecm && pl_tag.newPid == oldPID)
                            {
                                pl_tag.newPid = newPID;
                                program.Nodes[j].Nodes[k].Text = string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", pl_tag.casID, pl_tag.newPid);
                            }
                        }
                    }
                    else
                    if (j >= pl_tag.strmOffsetIdx)
                    {
                        pl_tag = (nodeTag)program.Nodes[j].Tag;
                        if (pl_tag.newPid == oldPID)
                        {
                            pl_tag.newPid = newPID;
                            // The stream label is rebuilt in the same format GreatOutProgramNode
                            // uses.
                            int opt_idx = Array.IndexOf(streamTypeVal, pl_tag.streamType);
                            if (opt_idx >= 0 && opt_idx < streamTypeVal.Length && opt_idx < streamTypeOpt.Length)
                                program.Nodes[j].Text = string.Format("{0:S}({1:D}): {2:D}", streamTypeOpt[opt_idx], pl_tag.streamType, pl_tag.newPid);
                            else
                                program.Nodes[j].Text = string.Format("{0:S}({1:D}): {2:D}", privateTxt, pl_tag.streamType, pl_tag.newPid);
                        }
                        //ES流中的CA
                        for (int k = 0; k < program.Nodes[j].Nodes.Count; k++)
                        {
                            pl_tag = (nodeTag)program.Nodes[j].Nodes[k].Tag;
                            if (program.Nodes[j].Nodes[k].ImageIndex == (int)ChICO.ecm && pl_tag.newPid == oldPID)
                            {
                                pl_tag.newPid = newPID;
                                program.Nodes[j].Nodes[k].Text = string.Format("CA-ID=0x{0:X4}({0:D}), ECM-PID={1:D}", pl_tag.casID, pl_tag.newPid);
                            }
                        }
                    }
                }
            }
            // EMM labels are rebuilt in the GreatOutEMMNode format, keeping srcCh and the CA id.
            foreach (TreeNode emm in chTree.Nodes[1].Nodes)
            {
                pl_tag = (nodeTag)emm.Tag;
                if (pl_tag.newPid == oldPID)
                {
                    pl_tag.newPid = newPID;
                    emm.Text = string.Format("{0:D}: CA-ID=0x{1:X4}({1:D}), EMM-PID={2:D}", pl_tag.srcCh + 1, pl_tag.casID, pl_tag.newPid);
                }
            }
            // PID labels are rebuilt in the UpdateMuxOutProgram format, with srcCh and oldPid
            // kept. For example, "3:100->200" becomes "3:100->250" when PID 200 is changed to 250.
            foreach (TreeNode pids in chTree.Nodes[2].Nodes)
            {
                pl_tag = (nodeTag)pids.Tag;
                if (pl_tag.newPid == oldPID)
                {
                    pl_tag.newPid = newPID;
                    pids.Text = string.Format("{0:D}:{1:D}->{2:D}{3:S}",
                        pl_tag.srcCh + 1,
                        pl_tag.oldPid,
                        pl_tag.newPid,
                        siNodeText(pl_tag.newPid));
                }
            }
        }
    }
}
