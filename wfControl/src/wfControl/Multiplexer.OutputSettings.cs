/*
 * Handles edits made through the output tree of the multiplexer control. Each handler reads the
 * selected node of tvOutput, takes the output channel from its nodeTag, writes the change into
 * mux.Outport[ch], then updates the tree and, when scrmEditorPtr is set, tells the scrambler
 * editor. Node kinds are told apart by ImageIndex values from ChICO. A program node's position
 * among its siblings is used as its index into the port's pmt array, so moves change the port
 * first and then the tree in the same way. Field edits run on Validated; PID and service ID
 * changes the port refuses bring up a warning and restore the old value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;


namespace wfControl
{
    public partial class Multiplexer : UserControl
    {
        /// <summary>
        /// Image indexes for tvOutput nodes. The handlers identify what a node stands for by
        /// comparing its ImageIndex with these values, so changing a number here changes which
        /// nodes each handler accepts. The "unlock" and "Un" members mark the editable variants of
        /// a kind; only some handlers check for them.
        /// </summary>
        private enum ChICO:int{                                                             //複用器狀態樹型圖層index
            ch=0,                   //頭端
            chunlock=1,             //頭端已解鎖
            programList=2,          //入1路TS清單
            program=3,              //舊1路TS內容
            programUnlock=4,        //舊1路TS，但可修改
            sid=5,                  //新1路TS的SID
            pmt=6,                  //新1路TS的PMT
            pcr=7,                  //新1路TS的PCR
            programLoop=8,          //新1路TS的descriptors
            videoStream=9,          //新1路TS的videostream
            audioStream=10,         //新1路TS的audiostream
            privteStream=11,        //新1路TS的privatestream
            ecm=12,                 //新1路TS的ecm
            descriptor=13,          //新1路TS其他的descriptors
            cat=14,                 //新1路TS的cat
            emm=15,                 //新1路TS的emm
            emm_unlock=16,          //新1路TS的emm可修改
            pids=17,                //新1路TS的已使用pid
            pid=18,                 //新1路TS的已使用pid的詳細
            pid_unlock=19,          //新1路TS的已使用pid可修改
            pcrUn=20,               //新1路TS的PCR可修改
            ecmUn=21,               //新1路TS的descriptors的ecm可修改
            videStreamUn=22,        //新1路TS的videostream可修改
            audioStreamUn=23,       //新1路TS的audiostream可修改
            privateStreamUn=24      //新1路TS的privatestream可修改
        };
        /// <summary>
        /// Per-node data stored in TreeNode.Tag. Every handler casts the selected node's Tag to
        /// this type, so every node in tvOutput needs one. Its ch field picks the mux.Outport entry
        /// that an edit applies to.
        /// </summary>
        private class nodeTag
        {
            public int      ch;                                                             //新1路TS的ch編號，源自綁定來源1路TS的ch編號
            public int      srcCh;                                                          //舊1路TS來源出1路TS的ch編號
            /// <summary>
            /// Defaults to 4. The move handlers subtract it from a stream node's tree index to get
            /// the stream's index inside its program. For example, tree index 6 gives stream 2.
            /// Moving up is refused unless the node's index is greater than this value.
            /// </summary>
            public int      strmOffsetIdx;                                                  //經加密，newPid offset在舊有pmt表之身分
            //if   =offset: newPid是AVPid or 
            //else idx-offset: newPid不是AVPid and newPid = oldPid
            public byte     streamType;                                                     //newPid串流型態
            public ushort   casID;                                                          //若是ecm之newPid，casID
            public ushort   oldPid;                                                         //來源1路TS的pid或sid
            public ushort   newPid;                                                         //新1路TS的pid
            public nodeTag()
            {
                ch = 0; 
                srcCh = 0; 
                strmOffsetIdx = 4;
                streamType = 0;
                casID = 0;
                // 0x1FFF is the MPEG-TS null PID, so a new tag carries no real source or output
                // PID until one is assigned. The stream PID handler takes its old PID from newPid.
                oldPid = 0x1FFF; 
                newPid = 0x1FFF; 
            }
        }

        //=====================
        //= 載入系列常式 : 開始
        //=====================
        public class ClsImportInfo                                                          //Multiplex匯入用資訊格式
        {
            /// <summary>
            /// Zero-based input channel that the TS file in ts is loaded into. The default 0
            /// selects the first input.
            /// </summary>
            public int      Chin = 0;                                                       //匯入TSFile到此輸入1路TS的ch編號,預設是0表1路
            public byte[]   ts = null;                                                      //TSFile
            public ClsImportInfo()
            {
            }
        }
        //=====================
        //= 載入系列常式 : 結束
        //=====================
        //==========================
        //= 輸出找PID動態控制 : 開始
        //==========================
        #region 輸出找PID動態控制
        private void buttonUP_Click(object sender, EventArgs e)                             //按UP,移動TSFile的TS內容節點往上
        {
            // With nothing selected there is no tag and so no channel, so the click does nothing.
            if (tvOutput.SelectedNode == null) return;
            nodeTag             tg;
            TreeNode            src,copy,prev;
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Program nodes can move up only when they are not the first sibling, because the move
            // needs a previous node to insert before.
            if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock) && tvOutput.SelectedNode.Index > 0)
            {
                // The port reorders its program list first. The tree is changed only if the port
                // accepts, which keeps node order and pmt array order matching.
                if (mux.Outport[tg.ch].upProgram(tvOutput.SelectedNode.Index))
                {
                    src = tvOutput.SelectedNode;
                    // A TreeNode cannot be moved in place, so the node is cloned together with its
                    // subtree, inserted, and the original removed. Example: src is at 3 and prev
                    // at 2. Inserting the copy at 2 shifts prev to 3 and src to 4, and removing
                    // src leaves the copy at 2 and prev at 3.
                    copy = (TreeNode)src.Clone();
                    prev = src.PrevNode;
                    src.Parent.Nodes.Insert(prev.Index, copy);
                    src.Remove();
                    tvOutput.SelectedNode = copy;
                    // Only program reordering notifies the scrambler editor; stream moves below do
                    // not.
                    if (scrmEditorPtr != null) scrmEditorPtr.updataUI = true;
                }
            }
            else if((tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream) && tvOutput.SelectedNode.Index > tg.strmOffsetIdx)
            {
                // The stream's parent is its program node, whose sibling index is the pmt index.
                int     prIdx=tvOutput.SelectedNode.Parent.Index;
                // Converts the tree index to a stream index by subtracting strmOffsetIdx. The
                // guard above keeps the result at 1 or more for up moves.
                if (mux.Outport[tg.ch].pmt[prIdx].upStream(tvOutput.SelectedNode.Index - tg.strmOffsetIdx))
                {
                    src = tvOutput.SelectedNode;
                    copy = (TreeNode)src.Clone();
                    prev = src.PrevNode;
                    src.Parent.Nodes.Insert(prev.Index, copy);
                    src.Remove();
                    tvOutput.SelectedNode = copy;
                }
            }
        }
        private void buttonDown_Click(object sender, EventArgs e)                           //按Down,移動TSFile的TS內容節點往下
        {
            // Same selection guard as the up handler.
            if (tvOutput.SelectedNode == null) return;
            nodeTag             tg;
            TreeNode            src, copy, next;
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Program nodes can move down only while a later program exists; pmtNum is the port's
            // program count.
            if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock) && tvOutput.SelectedNode.Index+1 < mux.Outport[tg.ch].pmtNum)
            {
                // As with up moves, the port must accept the reorder before the tree changes.
                if (mux.Outport[tg.ch].downProgram(tvOutput.SelectedNode.Index))
                {
                    src = tvOutput.SelectedNode;
                    copy = (TreeNode)src.Clone();
                    next = src.NextNode;
                    // Inserting after next and then removing src swaps the two. Example: src at 3
                    // and next at 4. The copy goes in at 5, removing src moves next to 3, and the
                    // copy ends up at 4.
                    src.Parent.Nodes.Insert(next.Index+1, copy);
                    src.Remove();
                    tvOutput.SelectedNode = copy;
                    if (scrmEditorPtr != null) scrmEditorPtr.updataUI = true;
                }
            }
            else if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream) && tvOutput.SelectedNode.Index+1 < tvOutput.SelectedNode.Parent.Nodes.Count)
            {
                int     prIdx = tvOutput.SelectedNode.Parent.Index;
                // The stream index is again the tree index minus strmOffsetIdx. Here the bound is
                // the parent's node count, not the stream count.
                if (mux.Outport[tg.ch].pmt[prIdx].downStream(tvOutput.SelectedNode.Index - tg.strmOffsetIdx))
                {
                    src = tvOutput.SelectedNode;
                    copy = (TreeNode)src.Clone();
                    next = src.NextNode;
                    src.Parent.Nodes.Insert(next.Index+1, copy);
                    src.Remove();
                    tvOutput.SelectedNode = copy;
                }
            }
        }
        private void checkBoxSendSI_CheckedChanged(object sender, EventArgs e)              //按SendCAT, SendNIT...等勾選框
        {
            // Shared handler for the SI-table send checkboxes. Each box's Tag holds the PID of the
            // table it controls.
            CheckBox        cb=(CheckBox)sender;                                            //某勾選框
            ushort          pid = Convert.ToUInt16(cb.Tag);                                 //大於1路TS的PID
            nodeTag         tg;                                                             //節點的Tag
            int             btIdx;                                                          //是否找有相同的PID
            // Without a selected node the channel is unknown, so the box is forced back to
            // unchecked.
            if(tvOutput.SelectedNode==null)                                                 //選取節點應要有的
            {
                cb.Checked = false;
                return;
            }
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Array.IndexOf returns -1 when the PID is not among the output's PIDs. A non-negative
            // index means the table PID is already used by a stream, so turning the table on would
            // clash.
            btIdx=Array.IndexOf(mux.Outport[tg.ch].newPIDs, pid);                            //找有相同的PID
            if (btIdx >= 0 && btIdx < mux.Outport[tg.ch].newPIDs.Length&&cb.Checked)
            {
                GarviRix.DRAMEVAN_ClsIni     inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);        //設定檔
                MessageBox.Show(inip.Format("Multiplexer", "Input.PIDSent.Text", pid), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting Checked to false raises CheckedChanged again. That nested call takes the
                // else branch and clears the matching send flag.
                cb.Checked = false;
            }
            else
            {
                // Maps the table PID from the box's Tag to its send flag (CAT 0x01, SDT 0x11, NIT
                // 0x10, TDT 0x14, and 0x00 for the BAT flag). Any other Tag value changes no flag.
                // After this branch PATincludeNIT is always copied from nitSend, even when the box
                // was refused.
                if (pid == 0x01) mux.Outport[tg.ch].catSend = cb.Checked;                   //CAT       開關
                else if (pid == 0x11) mux.Outport[tg.ch].sdtSend = cb.Checked;              //SDT       開關
                else if (pid == 0x10) mux.Outport[tg.ch].nitSend = cb.Checked;              //NIT       開關
                else if (pid == 0x14) mux.Outport[tg.ch].tdtSend = cb.Checked;              //TDT       開關
                else if (pid == 0x00) mux.Outport[tg.ch].batSend = cb.Checked;              //BAT       開關
            }
            //IF e0
            mux.Outport[tg.ch].PATincludeNIT = mux.Outport[tg.ch].nitSend;                  //PAT 是否包含NIT
        }
        
        /// <summary>
        /// Like the other Validated handlers here, this runs when focus leaves the control, not on
        /// every value change.
        /// </summary>
        private void numericUpDownNetworkID_Validated(object sender, EventArgs e)           //host NetworkID,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            mux.Outport[tg.ch].NetworkID = (ushort)numericUpDownNetworkID.Value;            //設定[輸出1路TS-ch]NIT的NetworkID
            // The channel node's label is rebuilt from the port slot after the change, so the tree
            // shows the updated value.
            GetMuxChNode(tvOutput, tg.ch).Text = getChName(outSlotPort[tg.ch]);             //更新輸出樹中此1路TS節點的內容
        }
        private void numericUpDownTsID_Validated(object sender, EventArgs e)                //設定此輸出1路TS-ch在網路中的TSID,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Stores the transport stream ID for this output and then refreshes the channel label,
            // the same way the NetworkID handler does.
            mux.Outport[tg.ch].ts_id = (ushort)numericUpDownTsID.Value;                     //設定TSID
            GetMuxChNode(tvOutput, tg.ch).Text = getChName(outSlotPort[tg.ch]);             //更新輸出樹的此1路TS節點的內容
        }
        private void numericUpDownPATVer_Validated(object sender, EventArgs e)              //設定[輸出1路TS的ch]的PAT表Version number,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // The decimal control value is cast to byte. The control's own limits decide which
            // versions can be entered.
            mux.Outport[tg.ch].PAT_Ver = (byte)numericUpDownPATVer.Value;                   //設定PAT Version
        }
        private void numericUpDownCATVer_Validated(object sender, EventArgs e)              //設定[輸出1路TS的ch]的CAT表Version number,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // The CAT version is stored on the port's cat object, not on the port itself.
            mux.Outport[tg.ch].cat.CAT_Ver = (byte)numericUpDownCATVer.Value;               //設定CAT Version
        }
        private void numericUpDownOutBitRate_Validated(object sender, EventArgs e)          //設定[輸出1路TS的ch]的BitRate,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // portType 4 is the physical case. There the stored bitrate wins and the control is
            // reset to it, so a user edit is discarded.
            if (outSlotPort[tg.ch].portType != 4)
                mux.Outport[tg.ch].outBitRate = numericUpDownOutBitRate.Value;              //非實體1路TS時，允許修改BitRate
            else
                numericUpDownOutBitRate.Value = mux.Outport[tg.ch].outBitRate;              //實體1路TS時，BitRate是固定值
        }
        private void txtBoxProgramName_Validated(object sender, EventArgs e)                //設定programName,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            ushort              pId;                                                        //programID
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Accepts either a program node (its first child is the SID node) or any child of a
            // program node (its parent's first child is the SID node). The same test appears in
            // the PMT, provider and service ID handlers.
            if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid||(tvOutput.SelectedNode.Parent!=null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex == (int)ChICO.sid))
            {
                //IF s1
                int sidIdx;                                                                 //sid有幾個
                TreeNode pNd;                                                                //program
                // Works out the program node and its sibling index, which is also the index into
                // the pmt array.
                if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid)
                {
                    //IF s2
                    sidIdx = tvOutput.SelectedNode.Index;
                    pNd = tvOutput.SelectedNode;
                }
                else
                {
                    sidIdx = tvOutput.SelectedNode.Parent.Index;
                    pNd = tvOutput.SelectedNode.Parent;
                }
                pId = mux.Outport[tg.ch].pmt[sidIdx].programNumber;
                // SDT entries are keyed by program number, not by tree position. The name is
                // trimmed and encoded with CharCode.
                mux.Outport[tg.ch].sdt.setProgramName(CharCode, pId, txtBoxProgramName.Text.Trim());
                //更新節點顯示
                pNd.Text = string.Format("{0:D}-{1:D}: {2:S}", mux.Outport[tg.ch].pmt[sidIdx].source_ch + 1, mux.Outport[tg.ch].pmt[sidIdx].SourceProgramNumber, mux.Outport[tg.ch].sdt.getProgramName(mux.Outport[tg.ch].pmt[sidIdx].programNumber));
                // The program label has been rebuilt as "source channel + 1 - source program
                // number: name", e.g. source_ch 0, program 101, name News gives "1-101: News". The
                // scrambler editor is then told to refresh.
                if (scrmEditorPtr != null) scrmEditorPtr.updataUI = true;
                //IF e2
            }
            //IF e1
        }
        private void numericUpDownPMTVer_Validated(object sender, EventArgs e)              //設定PMT表Version number,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            int                 sidIdx;                                                     //sid有幾個
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Uses the same program-or-child test as the program name handler.
            if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid || (tvOutput.SelectedNode.Parent != null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex == (int)ChICO.sid))
            {
                TreeNode        prgNode;                                                     //節點
                if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid)
                {
                    sidIdx = tvOutput.SelectedNode.Index;
                    prgNode = tvOutput.SelectedNode;
                }
                else
                {
                    sidIdx = tvOutput.SelectedNode.Parent.Index;
                    prgNode = tvOutput.SelectedNode.Parent;
                }
                // Only the PMT version is written; prgNode is found but not used further.
                mux.Outport[tg.ch].pmt[sidIdx].PMT_Ver = (byte)numericUpDownPMTVer.Value;
            }
        }
        private void txtBoxProvider_Validated(object sender, EventArgs e)                   //設定Provider,可聚焦離開修改
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            int                 sidIdx;                                                     //sid有幾個
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid || (tvOutput.SelectedNode.Parent != null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex == (int)ChICO.sid))
            {
                if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid)
                    sidIdx = tvOutput.SelectedNode.Index;
                else
                    sidIdx = tvOutput.SelectedNode.Parent.Index;
                // The provider is stored in the SDT under the program number found through the
                // sibling index, trimmed and encoded with CharCode.
                mux.Outport[tg.ch].sdt.setProvider(CharCode, mux.Outport[tg.ch].pmt[sidIdx].programNumber, txtBoxProvider.Text.Trim());
            }
        }
        private void numericUpDownServiceID_Validated(object sender, EventArgs e)           //按SID改變時
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag             tg;                                                         //節點的Tag
            int                 sidIdx;                                                     //sid有幾個
            ushort              oldSrv, newSrv;                                             //新舊SID
            GarviRix.DRAMEVAN_ClsIni  inip;                                            //設定檔物件
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Uses the same program-or-child test. srvNode is always the SID node, the program's
            // first child, because that node's text shows the service ID.
            if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid || (tvOutput.SelectedNode.Parent != null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex == (int)ChICO.sid))
            {
                //IF s1
                TreeNode        srvNode;                                                    //sid node
                if (tvOutput.SelectedNode.Nodes.Count > 0 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid)
                {
                    //IF s2
                    sidIdx = tvOutput.SelectedNode.Index;
                    srvNode = tvOutput.SelectedNode.Nodes[0];
                }
                else
                {
                    sidIdx = tvOutput.SelectedNode.Parent.Index;
                    srvNode = tvOutput.SelectedNode.Parent.Nodes[0];
                }
                // The current service ID is read from the pmt entry, so the comparison below is
                // against the stored value, not the previous control value.
                oldSrv = mux.Outport[tg.ch].pmt[sidIdx].programNumber;                       //[輸出1路TS的ch]中，舊SID是
                newSrv = (ushort)numericUpDownServiceID.Value;                              //[輸出1路TS的ch]中，設定新SID
                if (oldSrv != newSrv)                                                       //新舊SID不同時
                {
                    // The port handles the renumbering and returns false when it cannot apply it.
                    // In that case neither the tree nor the scrambler editor is changed.
                    if (mux.Outport[tg.ch].setProgramNumber(oldSrv, newSrv))
                    {
                        srvNode.Text = string.Format("{0:D}", newSrv);                      //更新節點名稱
                        // The scrambler editor is given the same channel for source and
                        // destination, because only the service ID changes.
                        if (scrmEditorPtr != null) scrmEditorPtr.updataSID(tg.ch, oldSrv, tg.ch, newSrv);
                    }
                    else//更新失敗, 回復原值
                    {
                        inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                        MessageBox.Show(inip.Format("Multiplexer", "Output.ServicIDUsed.Text", newSrv), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // On refusal the control is reset to the stored ID, so the next Validated
                        // sees no change.
                        numericUpDownServiceID.Value = oldSrv;
                    }
                }
                //IF e2
            }
            //IF e1
        }
        private void numericUpDownPmtPID_Validated(object sender, EventArgs e)              //設定PMT pid
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            int                     sidIdx;                                                 //sid有幾個
            nodeTag                 tg;                                                     //節點的Tag
            TreeNode                pcrNode;                                                //pmt節點
            ushort                  oldPmt, newPmt;                                         //program的PMT pid
            ushort[]                scrmPIDs;                                               //已加密的PIDs
            GarviRix.DRAMEVAN_ClsIni  inip;                                            //設定檔物件
            
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // Needs at least two children on a program node, because the PMT node is taken as
            // child 1 after the SID node at 0.
            if ((tvOutput.SelectedNode.Nodes.Count > 1 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid) ||
               (tvOutput.SelectedNode.Parent != null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex == (int)ChICO.sid))
            {
                if (tvOutput.SelectedNode.Nodes.Count > 1 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid)
                {
                    sidIdx = tvOutput.SelectedNode.Index;
                    pcrNode = tvOutput.SelectedNode.Nodes[1];
                }
                else
                {
                    sidIdx = tvOutput.SelectedNode.Parent.Index;
                    pcrNode = tvOutput.SelectedNode.Parent.Nodes[1];
                }
                // Without a scrambler the PID list passed on is null, so modifyPID has to accept
                // null.
                if (scrmPtr != null) scrmPIDs = scrmPtr.ScramblerPIDs; else scrmPIDs = null;
                // The PMT PID being replaced is read from the pmt entry for this program.
                oldPmt = mux.Outport[tg.ch].pmt[sidIdx].PMT_PID;                             //program的舊PMT pid
                newPmt = (ushort)numericUpDownPmtPID.Value;                                 //program的新PMT pid
                //IF s1
                if (oldPmt != newPmt)
                {
                    //IF s2
                    if (mux.Outport[tg.ch].modifyPID(oldPmt, newPmt,scrmPIDs))
                    {
                        //IF s3
                        UpdatePidNodeAfterModify(tg.ch, oldPmt, newPmt);
                        //IF e3
                    }
                    else //修改失敗，回復原值
                    {
                        // The port refused the new PMT PID. The warning text comes from the ini
                        // file and the control goes back to the old PID.
                        inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                        MessageBox.Show(inip.Format("Multiplexer", "Ouput.PIDUsed.Text", newPmt), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        numericUpDownPmtPID.Value = oldPmt;
                    }
                    //IF e2
                }
                //IF e1
                //IF e0
            }
        }
        private void numericUpDownPcrPID_Validated(object sender, EventArgs e)              //設定PCR pid
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            int                     sidIdx;                                                 //sid有幾個
            nodeTag                 tg;                                                     //節點的Tag
            TreeNode                pcrNode;                                                //pcrNode
            ushort                  oldPcr, newPcr;                                         //program的PCR pid
            ushort[]                scrmPIDs;                                               //加密的pid的array
            GarviRix.DRAMEVAN_ClsIni  inip;                                            //設定檔物件
            //IF s0
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            // The outer test needs two children, but the branch below takes the PCR node as child
            // 2. A program node with exactly two children therefore falls into the else branch.
            if ((tvOutput.SelectedNode.Nodes.Count > 1 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid) ||
               (tvOutput.SelectedNode.Parent != null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex == (int)ChICO.sid))
            {
                if (tvOutput.SelectedNode.Nodes.Count > 2 && tvOutput.SelectedNode.Nodes[0].ImageIndex == (int)ChICO.sid)
                {
                    sidIdx = tvOutput.SelectedNode.Index;
                    pcrNode = tvOutput.SelectedNode.Nodes[2];
                }
                else
                {
                    sidIdx = tvOutput.SelectedNode.Parent.Index;
                    pcrNode = tvOutput.SelectedNode.Parent.Nodes[2];
                }
                if (scrmPtr != null) scrmPIDs = scrmPtr.ScramblerPIDs; else scrmPIDs = null;
                // The PCR PID being replaced is read from the pmt entry for this program.
                oldPcr = mux.Outport[tg.ch].pmt[sidIdx].PCR_PID;                             //program的舊PCR pid
                newPcr = (ushort)numericUpDownPcrPID.Value;                                 //program的新PCR pid
                //IF s1
                if (oldPcr != newPcr)
                {
                    //IF s2
                    if (newPcr >= 8191 || oldPcr >= 8191)                                   //PCR不分有無加密，pid不能為0x1FFF
                    {
                        // 8191 is 0x1FFF, the null PID. A PCR change to or from it is refused
                        // without a message, and the control is set back.
                        numericUpDownPcrPID.Value = oldPcr;
                    }
                    //IF e2
                    else if (mux.Outport[tg.ch].modifyPID(oldPcr, newPcr,scrmPIDs))
                    {
                        //IF s3
                        UpdatePidNodeAfterModify(tg.ch, oldPcr, newPcr);
                        //IF e3
                    }
                    else
                    {
                        // modifyPID refused the new PCR PID, so the standard PID-in-use warning is
                        // shown and the old value restored.
                        inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                        MessageBox.Show(inip.Format("Multiplexer", "Ouput.PIDUsed.Text", newPcr), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        numericUpDownPcrPID.Value = oldPcr;
                    }
                    //IF e2
                }
                //IF e1
                //IF e0
            }
        }
        private void numericUpDownStreamPID_Validated(object sender, EventArgs e)           //設定VideoStream,AudioStream and PrivateStream
        {
            if (tvOutput.SelectedNode == null) return;                                      //沒選取節點則退出
            nodeTag                 tg;                                                     //節點的Tag
            ushort                  oldPid, newPid;                                         //stream的pid
            ushort[]                scrmPIDs;                                               //已加密的PIDs
            GarviRix.DRAMEVAN_ClsIni  inip;                                            //設定檔物件
            tg = (nodeTag)tvOutput.SelectedNode.Tag;
            if (scrmPtr != null) scrmPIDs = scrmPtr.ScramblerPIDs; else scrmPIDs = null;
            newPid = (ushort)numericUpDownStreamPID.Value;
            // The old PID comes from the node's tag, not the pmt. This lets the same handler serve
            // stream, PID and EMM nodes.
            oldPid = tg.newPid;
            // Runs only for elementary stream, PID or EMM nodes, and only when the value actually
            // changed. Other node kinds ignore the control.
            if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream ||
                 tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid_unlock || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock) && oldPid != newPid)    //影音資料
            {
                //IF s1
                inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                //IF s2
                if (newPid == 0x01 && mux.Outport[tg.ch].catSend)                           //防止新旧pid相同
                {
                    // A stream cannot take the CAT PID 0x01 while CAT sending is on for this port.
                    MessageBox.Show(inip.GetString("Multiplexer", "SendCAT.Enable.Text"), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownStreamPID.Value = oldPid;
                }
                else if (newPid == 0x10 && mux.Outport[tg.ch].nitSend)						//防止新旧pid相同
                {
                    // A stream cannot take the NIT PID 0x10 while NIT sending is on.
                    MessageBox.Show(inip.GetString("Multiplexer", "SendNIT.Enable.Text"), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownStreamPID.Value = oldPid;
                }
                else if (newPid == 0x11 && mux.Outport[tg.ch].sdtSend)						//防止新旧pid相同
                {
                    // A stream cannot take the SDT PID 0x11 while SDT sending is on.
                    MessageBox.Show(inip.GetString("Multiplexer", "SendSDT.Enable.Text"), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownStreamPID.Value = oldPid;
                }
                else if (newPid == 0x14 && mux.Outport[tg.ch].tdtSend)						//防止新旧pid相同
                {
                    // A stream cannot take the TDT PID 0x14 while TDT sending is on. Only after
                    // all four checks pass does modifyPID run.
                    MessageBox.Show(inip.GetString("Multiplexer", "SendTDT.Enable.Text"), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownStreamPID.Value = oldPid;
                }
                else if (mux.Outport[tg.ch].modifyPID(oldPid, newPid,scrmPIDs))				//修改PID成功
                {
                    //IF s3
                    UpdatePidNodeAfterModify(tg.ch, oldPid, newPid);
                    // After the tree nodes are updated, the scrambler editor is told the
                    // elementary PID moved within the same channel.
                    if (scrmEditorPtr != null) scrmEditorPtr.updataEsPID(tg.ch, oldPid, tg.ch, newPid);
                    //IF e3
                }
                else
                {
                    // modifyPID failed, so the new PID is taken to be in use. The control is reset
                    // so a later Validated does not retry the same value.
                    MessageBox.Show(inip.Format("Multiplexer", "Ouput.PIDUsed.Text", newPid), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numericUpDownStreamPID.Value = oldPid;
                }
                //IF e2
            }
            //IF e1
        }
        //=====================
        //= 找PID動態控制 : 結束
        //=====================
        //=======================
        //= 輸出找PID靜態控制 : 開始
        //=======================
        private void buttonAddPID_Click(object sender, EventArgs e)                         //按新增pid按鍵
        {
            ushort[] scrmPIDs;                                                              //已加密的pids
            // Scrambled PIDs are passed through so handAddPID can take them into account. The
            // value is null when no scrambler is attached.
            if (scrmPtr != null) scrmPIDs = scrmPtr.ScramblerPIDs; else scrmPIDs = null;
            int                 ChIn = (int)numericUpDownChinOfAddPid.Value;                //輸入的頻道
            int                 ChOut = (int)numericUpDownChoutOfAddPid.Value;              //輸出的頻道
            ushort              InPid = (ushort)numericUpDownInPidOfAddPID.Value;           //輸入的pid
            ushort              OutPid = (ushort)numericUpDownOutPidOfAddPID.Value;         //輸出的pid
            // The up-down controls are 1-based; this converts them to 0-based indexes. A value of
            // 0 stays 0, so both 0 and 1 select the first channel.
            if (ChIn > 0) ChIn--; if (ChOut > 0) ChOut--;                                   //頻道號轉換
            // The input channel must already exist in tvInput, otherwise a warning is shown and
            // nothing is added.
            TreeNode stsRoot = GetMuxChNode(tvInput, ChIn);                                 //locate到輸入的Mux節點
            if (stsRoot == null)                                                            //沒找到
            {
                GarviRix.DRAMEVAN_ClsIni inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                MessageBox.Show(inip.GetString("Multiplexer", "Input.Undefined.Text"), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // stsRoot is reused for the output channel node, which the search after a successful
            // add relies on.
            stsRoot = GetMuxChNode(tvOutput, ChOut);                                        //locate到輸出的Mux節點
            if (stsRoot == null)                                                            //沒找到
            {
                GarviRix.DRAMEVAN_ClsIni inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                MessageBox.Show(inip.GetString("Multiplexer", "Output.Undefined.Text"), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool pidIsSent, pidIsUsed;
            // Adds a manual mapping from InPid on ChIn to OutPid on this output. The out flags
            // report why a failure happened.
            if (mux.Outport[ChOut].handAddPID((byte)ChIn, InPid, 1, OutPid, scrmPIDs, out pidIsSent, out pidIsUsed))
            {
                // The output PID nodes are rebuilt, so nodes found before this call are no longer
                // valid.
                UpdateOutPIDsNodes(ChOut);
                //找住輸出的此pid，且是free狀態的pid, 並mark此node
                for (int i = 0; i < stsRoot.Nodes[2].Nodes.Count; i++)
                {
                    // Searches the output channel's third child group for the node whose tag
                    // carries the new output PID, and selects the first match.
                    if (OutPid == ((nodeTag)stsRoot.Nodes[2].Nodes[i].Tag).newPid)
                    {
                        tvOutput.SelectedNode = stsRoot.Nodes[2].Nodes[i];
                        break;
                    }
                }
            }
            else if (mux.Outport[ChOut].status)
            {
                // Warnings are shown only when the port's status is true. Otherwise a failed add
                // is silent.
                GarviRix.DRAMEVAN_ClsIni inip = new GarviRix.DRAMEVAN_ClsIni(iniPath);
                // If both flags are set, the already-sent input PID warning takes priority over
                // the used output PID warning.
                if (pidIsSent)
                {
                    MessageBox.Show(inip.Format("Multiplexer", "Input.PIDSent.Text", InPid), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (pidIsUsed)
                {
                    MessageBox.Show(inip.Format("Multiplexer", "Ouput.PIDUsed.Text", OutPid), inip.GetString("msgBox", "Warning.Text"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        //=====================
        //= 輸出找PID靜態控制 : 結束
        //=====================
        #endregion
        //=========================
        //= 輸入找右按修改TSinfo : 開始
        //=========================
        private void editNITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode != null)                                              //要有節點被選取
            {
                nodeTag tg = (nodeTag)tvOutput.SelectedNode.Tag;
                // The dialog gets the current NIT data for the selected node's output channel.
                // Cancelling leaves the port unchanged.
                FormEditNIT formEditNIT = new FormEditNIT(iniPath, mux.Outport[tg.ch].nit.ts);
                if (formEditNIT.ShowDialog() == DialogResult.OK)                            //按OK動作
                {
                    // The edited NIT data replaces the port's copy only when the dialog returns
                    // OK.
                    mux.Outport[tg.ch].nit.ts = formEditNIT.ts;                             //更改[輸出1路TS-ch]的TSInfo
                    // NetworkID is read back from the port after the NIT changes, so the control
                    // matches the new table.
                    numericUpDownNetworkID.Value = mux.Outport[tg.ch].NetworkID;            //更改當前節點顯示內容
                }
            }
        }
        private void editBATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode != null)                                              //要有節點被選取
            {
                nodeTag tg = (nodeTag)tvOutput.SelectedNode.Tag;                            //節點tag
                // Same round trip as the NIT editor, for the BAT data, with no control to refresh
                // afterward.
                FormEditBAT formEditBAT = new FormEditBAT(iniPath, mux.Outport[tg.ch].bat.ts);
                if (formEditBAT.ShowDialog() == DialogResult.OK)                            //按OK動作
                {
                    mux.Outport[tg.ch].bat.ts = formEditBAT.ts;                             //更改[輸出1路TS-ch]的TSInfo
                }
            }
        }
        private void editSDTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvOutput.SelectedNode != null)                                              //要有節點被選取
            {
                nodeTag tg = (nodeTag)tvOutput.SelectedNode.Tag;                            //節點tag
                // Same round trip for the SDT data. Names and providers set through the text boxes
                // live in this same sdt object.
                FormEditSDT formEditSDT = new FormEditSDT(iniPath, mux.Outport[tg.ch].sdt.ts);
                if (formEditSDT.ShowDialog() == DialogResult.OK)                            //按OK動作
                {
                    mux.Outport[tg.ch].sdt.ts = formEditSDT.ts;                             //更改[輸出1路TS-ch]的TSInfo
                }
            }
        }
        //=========================
        //= 輸入找右按修改TSinfo : 結束
        //=========================
        //=========================
        //= 右按加密功能 : 開始
        //=========================
        private void contextMenuStripInput_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Re-runs the input tree's selection handler before the menu shows, with a null
            // EventArgs, so that handler has to cope with e being null.
            tvInput_AfterSelect(tvInput, null);
        }
        private void contextMenuStripOutput_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same as the input menu: refreshes state from the current output selection before the
            // menu opens.
            tvOutput_AfterSelect(tvOutput, null);
        }
        //=========================
        //= 右按加密功能 : 結束
        //=========================
    }
}
