/*
 * Backs the input and output channel trees of a multiplexer control: selection handlers enable
 * buttons and menu items by the selected node's ImageIndex, and the output handler loads that
 * channel's settings into the parameter panel. Import handlers copy a TS file into a channel
 * buffer, and export handlers write a buffer back out. buttonToInput_Click removes a program, CA
 * entry or PID from an output channel. buttonAllInToOut1_Click copies the selected input channel
 * into output channel 0. Both rebuild the PIDs list through UpdateOutPIDsNodes, and under a
 * channel node child 0 holds programs, child 1 the CAT and child 2 the PIDs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using DVB;

namespace wfControl {
  public partial class Multiplexer : UserControl {
    /// <summary>
    /// Rebuilds the PIDs child of output channel ch from Compositor_pidlist, one node per entry,
    /// and marks a node unlocked when its source PID is not in its input port's PID list.
    /// </summary>
    void UpdateOutPIDsNodes(int ch) {
      TreeNode outChNode = GetMuxChNode(tvOutput, ch);
      if (outChNode == null) return;
      // Checked before Outport is indexed, so a channel with a tree node but no port stops here.
      if (ch>=mux.outportNum) return;
      UInt64[] List = mux.Outport[ch].Compositor_pidlist;
      // Cleared first so repeated calls replace the list instead of appending to it.
      outChNode.Nodes[2].Nodes.Clear();
      for (int i=0; i<List.Length; i++)  {
        nodeTag tag = new nodeTag();
        tag.ch = (byte)ch;
        UInt64 st = List[i];
        // Each entry packs bits 33-34 as stream type, 26-31 as source channel, 13-25 as old PID
        // and 0-12 as new PID; (1<<33)|(2<<26)|(0x100<<13)|0x200 gives type 1, srcCh 2, oldPid
        // 256, newPid 512.
        tag.streamType = (byte)((st >> 33) & 3UL);
        tag.srcCh = (byte)((st >> 26) & 0X3FUL);
        tag.oldPid = (UInt16)((st >> 13) & 0X1FFFUL);
        tag.newPid = (UInt16)(st & 0X1FFFUL);
        // Entries of stream type 2 get no node.
        if (tag.streamType == 2) continue;
        int ImageIndex = (int)ChICO.pid;
        // The range checks run before Inport is indexed. Array.IndexOf returns -1 for a missing
        // PID, and the UInt16 cast turns it into 65535, which is at least Length for any list up
        // to 65535 entries, so a missing PID takes the unlocked icon.
        if ((tag.srcCh >= mux.inportNum) || (tag.srcCh >= mux.inportNum) || (mux.Inport[tag.srcCh] == null) || (UInt16)(Array.IndexOf(mux.Inport[tag.srcCh].PIDlist, tag.oldPid)) >= (mux.Inport[tag.srcCh].PIDlist.Length)) {
          ImageIndex = (int)ChICO.pid_unlock;
        }
        // 0x1FFF is the MPEG-TS null PID, so such entries are not listed.
        if ((tag.oldPid == 0x1FFF) || (tag.newPid == 0x1FFF)) continue;
        // Shows a one-based source channel, e.g. "3:256->512" for the example above, plus whatever
        // siNodeText adds for the new PID.
        TreeNode pidNode = new TreeNode((tag.srcCh+1)+":"+tag.oldPid+"->"+tag.newPid+ siNodeText(tag.newPid));
        pidNode.Tag = tag;
        pidNode.ImageIndex = pidNode.SelectedImageIndex = ImageIndex;
        outChNode.Nodes[2].Nodes.Add(pidNode);
      }
      // The header count is taken after filtering, so skipped entries are not counted.
      outChNode.Nodes[2].Text = "PIDs("+outChNode.Nodes[2].Nodes.Count+")";
    }
    /// <summary>
    /// Needs tvInput.SelectedNode set; tvInput_AfterSelect enables this item only for channel
    /// nodes.
    /// </summary>
    void ChinImportTSToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
      OpenFileDialog1.Filter = "*.ts|*.ts";
      if (OpenFileDialog1.ShowDialog() == DialogResult.OK) {
        FileStream fs = new FileStream(OpenFileDialog1.FileName, FileMode.Open, FileAccess.Read);
        Boolean status;
        // Nothing is loaded unless a TS sync is found; the status out value is not used.
        if (DVB.TS.ClsTS.TS_SYNC_Search(fs, out status)) {
          // Rewinds so the read starts at the file's start wherever the sync search left the
          // stream.
          fs.Position = 0;
          Byte[] buffer;
          // 104857600 is 100*1024*1024 bytes.
          int MAX_buffer = 104857600; //100M
          // A file under the cap gets a buffer of its own length; a 250 MB file gets a
          // 104857600-byte buffer, so only its first 100 MiB is loaded.
          if (fs.Length < MAX_buffer) buffer = new byte[fs.Length];
          else buffer = new byte[MAX_buffer];
          fs.Read(buffer, 0, buffer.Length);
          SetInputTS(((nodeTag)tvInput.SelectedNode.Tag).ch, buffer);
          // The handler is copied to a local before the null test, and ImportInfo is filled just
          // before raising so subscribers see this channel and the same buffer.
          var h = ImortChinTS;
          if (h != null) {
            ImportInfo.Chin = ((nodeTag)tvInput.SelectedNode.Tag).ch;
            ImportInfo.ts = buffer;
            h(this, new EventArgs());
          }
        }
        fs.Close();
      }
    }
    /// <summary>
    /// Writes the selected input channel's buffer, then appends the buffer returned by
    /// NewTSbuf(16).
    /// </summary>
    void ChinExPortTSToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
      SaveFileDialog1.Filter="*.ts|*.ts";
      if (SaveFileDialog1.ShowDialog()==DialogResult.OK)
      {
        FileStream fs=new FileStream(SaveFileDialog1.FileName, FileMode.Create, FileAccess.Write); 
        Byte[] buf=GetInputTS(((nodeTag)tvInput.SelectedNode.Tag).ch);
        fs.Write(buf, 0 ,buf.Length);
        buf = DVB.TS.ClsTS.NewTSbuf(16);
        fs.Write(buf,0,buf.Length);
        fs.Close();
      }
    }
    /// <summary>
    /// Same as the input import, but the cap is 38*1024*1024 = 39845888 bytes and no event is
    /// raised.
    /// </summary>
    void choutImportTSToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
      OpenFileDialog1.Filter="*.ts|*.ts";
      if (OpenFileDialog1.ShowDialog()==DialogResult.OK)  {
        FileStream fs = new FileStream(OpenFileDialog1.FileName, FileMode.Open, FileAccess.Read);
        Boolean status;
        if (DVB.TS.ClsTS.TS_SYNC_Search(fs, out status)) {
          fs.Position = 0;
          Byte[] buffer;
          int MAX_buffer = 38*1024*1024;
          if (fs.Length < MAX_buffer) buffer = new byte[fs.Length];
          else buffer = new byte[MAX_buffer];
          fs.Read(buffer, 0, buffer.Length);
          SetOutputTS(((nodeTag)tvOutput.SelectedNode.Tag).ch, buffer);
        }
        fs.Close();
      }
    }

    /// <summary>
    /// Writes the selected output channel's buffer, then appends the NewTSbuf(16) buffer as the
    /// input export does.
    /// </summary>
    void choutExportTSToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
      SaveFileDialog1.Filter="*.ts|*.ts";
      if (SaveFileDialog1.ShowDialog()==DialogResult.OK)  {
        FileStream fs=new FileStream(SaveFileDialog1.FileName, FileMode.Create, FileAccess.Write); 
        Byte[] buf=GetOutputTS(((nodeTag)tvOutput.SelectedNode.Tag).ch);
        fs.Write(buf,0,buf.Length);
        buf=DVB.TS.ClsTS.NewTSbuf(16);
        fs.Write(buf,0,buf.Length);     
        fs.Close(); 
      }
    }
    /// <summary>
    /// The sender parameter shadows the tvInput field, so all tests use the tree that raised the
    /// event.
    /// </summary>
    void tvInput_AfterSelect(object sender, TreeViewEventArgs e)
    {
      var tvInput = (TreeView)sender;  
      // Stays false when nothing is selected, which disables every ToOutput item and button below.
      Boolean cond = false;
      if (tvInput.SelectedNode != null) {
        buttonAllInToOut1.Enabled = true;
        nodeTag tag = (nodeTag)tvInput.SelectedNode.Tag;
        // Import is allowed on channel nodes in either state, export only on the ch icon.
        if ((tvInput.SelectedNode.ImageIndex == (int)ChICO.ch || tvInput.SelectedNode.ImageIndex == (int)ChICO.chunlock)) 
          ChinImportTSToolStripMenuItem.Enabled = true;
        else ChinImportTSToolStripMenuItem.Enabled = false;
        if (tvInput.SelectedNode.ImageIndex == (int)ChICO.ch) ChinExPortTSToolStripMenuItem.Enabled = true;
        else ChinExPortTSToolStripMenuItem.Enabled = false;
        // Node kinds that can be sent to an output: program and EMM nodes, and PID nodes whose
        // oldPid lies in 1..0x1FFE.
        if ((tvInput.SelectedNode.ImageIndex == (int)ChICO.program) || (tvInput.SelectedNode.ImageIndex == (int)ChICO.emm) || (tvInput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock) 
            || ((tvInput.SelectedNode.ImageIndex == (int)ChICO.pid) && (tag.oldPid > 0) && (tag.oldPid < 0x1FFF))) cond = true;
      }
      else {
        buttonAllInToOut1.Enabled = false;
        ChinImportTSToolStripMenuItem.Enabled = false;
        ChinExPortTSToolStripMenuItem.Enabled = false;
      }
      // The same flag drives all sixteen menu items and sixteen buttons.
      ToolStripMenuItemToOutput1.Enabled = cond;
      ToolStripMenuItemToOutput2.Enabled = cond;
      ToolStripMenuItemToOutput3.Enabled = cond;
      ToolStripMenuItemToOutput4.Enabled = cond; 
      ToolStripMenuItemToOutput5.Enabled = cond;
      ToolStripMenuItemToOutput6.Enabled = cond;
      ToolStripMenuItemToOutput7.Enabled = cond;
      ToolStripMenuItemToOutput8.Enabled = cond;
      ToolStripMenuItemToOutput9.Enabled = cond;
      ToolStripMenuItemToOutput10.Enabled = cond;
      ToolStripMenuItemToOutput11.Enabled = cond;
      ToolStripMenuItemToOutput12.Enabled = cond;
      ToolStripMenuItemToOutput13.Enabled = cond;
      ToolStripMenuItemToOutput14.Enabled = cond;
      ToolStripMenuItemToOutput15.Enabled = cond;
      ToolStripMenuItemToOutput16.Enabled = cond;
      buttonToOutput1.Enabled = cond;
      buttonToOutput2.Enabled = cond;
      buttonToOutput3.Enabled = cond;
      buttonToOutput4.Enabled = cond;
      buttonToOutput5.Enabled = cond;
      buttonToOutput6.Enabled = cond;
      buttonToOutput7.Enabled = cond;
      buttonToOutput8.Enabled = cond;
      buttonToOutput9.Enabled = cond;
      buttonToOutput10.Enabled = cond;
      buttonToOutput11.Enabled = cond;
      buttonToOutput12.Enabled = cond;
      buttonToOutput13.Enabled = cond;
      buttonToOutput14.Enabled = cond;
      buttonToOutput15.Enabled = cond;
      buttonToOutput16.Enabled = cond;
    }
    /// <summary>
    /// Loads the selected node's output channel settings into the panel and enables each action by
    /// the node's icon.
    /// </summary>
    void tvOutput_AfterSelect(object sender, TreeViewEventArgs e) {
      var tvOutput = (TreeView)sender;      
      if (tvOutput.SelectedNode != null) {
        var tag = (nodeTag)tvOutput.SelectedNode.Tag;
        splitContainerParam.Enabled = true;
        contextMenuStripOutput.Enabled = true;
        checkBoxCAT.Checked = mux.Outport[tag.ch].catSend;
        checkBoxSDT.Checked = mux.Outport[tag.ch].sdtSend;
        checkBoxBAT.Checked = mux.Outport[tag.ch].batSend;
        checkBoxNIT.Checked = mux.Outport[tag.ch].nitSend;
        checkBoxTDT.Checked = mux.Outport[tag.ch].tdtSend;
        numericUpDownPATVer.Value = mux.Outport[tag.ch].PAT_Ver;
        numericUpDownCATVer.Value = mux.Outport[tag.ch].cat.CAT_Ver;
        numericUpDownNetworkID.Value = mux.Outport[tag.ch].NetworkID;
        numericUpDownTsID.Value = mux.Outport[tag.ch].ts_id;
        // The limit comes from the output slot and is set before the channel's value is loaded.
        numericUpDownOutBitRate.Max_Value = outSlotPort[tag.ch].MaxOutBitRate;
        numericUpDownOutBitRate.Value = mux.Outport[tag.ch].outBitRate;
        // Slots of portType 4 hide the output bit rate controls.
        if (outSlotPort[tag.ch].portType == 4) numericUpDownOutBitRate.Visible = labelOutBitRate.Visible = false;
        else numericUpDownOutBitRate.Visible = labelOutBitRate.Visible = true;
        int idx;
        // A node counts as a program when its first child has the sid icon, or when it is a child
        // of such a node.
        if ((tvOutput.SelectedNode.Nodes.Count>0 && tvOutput.SelectedNode.Nodes[0].ImageIndex==(int)ChICO.sid)||(tvOutput.SelectedNode.Parent!=null && tvOutput.SelectedNode.Parent.Nodes[0].ImageIndex==(int)ChICO.sid)) {
          // idx is the program's position in its list and indexes pmt, so tree order must match
          // pmt order; selecting a child of the third program gives idx 2.
          if (tvOutput.SelectedNode.Nodes.Count>0 && tvOutput.SelectedNode.Nodes[0].ImageIndex==(int)ChICO.sid) idx=tvOutput.SelectedNode.Index;
          else idx=tvOutput.SelectedNode.Parent.Index; 
          grpProgramConfigure.Enabled=true;
          numericUpDownPMTVer.Value=mux.Outport[tag.ch].pmt[idx].PMT_Ver;
          txtBoxProgramName.Text=mux.Outport[tag.ch].sdt.getProgramName(mux.Outport[tag.ch].pmt[idx].programNumber);
          txtBoxProvider.Text=mux.Outport[tag.ch].sdt.getProvider(mux.Outport[tag.ch].pmt[idx].programNumber);          
          numericUpDownServiceID.Value=mux.Outport[tag.ch].pmt[idx].programNumber;
          numericUpDownPmtPID.Value=mux.Outport[tag.ch].pmt[idx].PMT_PID;
          numericUpDownPcrPID.Value=mux.Outport[tag.ch].pmt[idx].PCR_PID;
          // A PCR PID of 0x1FFF or more hides the PCR controls.
          if (mux.Outport[tag.ch].pmt[idx].PCR_PID>=0x1FFF) lblPcrPID.Visible=numericUpDownPcrPID.Visible=false; else lblPcrPID.Visible=numericUpDownPcrPID.Visible=true;
        }
        else {
          grpProgramConfigure.Enabled=false;
        }
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream
           ||tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm ||tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock) {
          groupBoxStreamPID.Visible = true;
          // The minimum is set before Value so the PID loads under the new limit; stream and EMM
          // nodes use 32.
          numericUpDownStreamPID.Min_Value  = 32;
          numericUpDownStreamPID.Value = tag.newPid;
        }
        else if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid_unlock) {
          groupBoxStreamPID.Visible = true;
          // PID nodes use 32 when is_stream_pid reports the new PID, else 1.
          if (mux.Outport[tag.ch].is_stream_pid(tag.newPid)) numericUpDownStreamPID.Min_Value  = 32;
          else numericUpDownStreamPID.Min_Value = 1;
          numericUpDownStreamPID.Value = tag.newPid;
        }
        else {
          groupBoxStreamPID.Visible = false;
        }
        // A program moves up unless it is first; a stream moves up only while its index is greater
        // than strmOffsetIdx from its tag, so it never goes above that position.
        if ((tvOutput.SelectedNode.ImageIndex==(int)ChICO.program || tvOutput.SelectedNode.ImageIndex==(int)ChICO.programUnlock) && tvOutput.SelectedNode.Index > 0) 
          buttonUP.Enabled=true; 
        else if((tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream)
            && tvOutput.SelectedNode.Index>tag.strmOffsetIdx) 
          buttonUP.Enabled=true;
        else 
          buttonUP.Enabled=false;
        // Down needs a following sibling; program and stream nodes are assumed to have a parent.
        if ((tvOutput.SelectedNode.ImageIndex==(int)ChICO.program || tvOutput.SelectedNode.ImageIndex==(int)ChICO.programUnlock) && (tvOutput.SelectedNode.Index + 1) < tvOutput.SelectedNode.Parent.Nodes.Count)
          buttonDown.Enabled=true;
        else if((tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream)
                 && (tvOutput.SelectedNode.Index + 1) < tvOutput.SelectedNode.Parent.Nodes.Count)
          buttonDown.Enabled=true;
        else 
          buttonDown.Enabled=false;
        ///串流刪除功能
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm 
            || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid_unlock)  {
          // Enabled for the three node kinds that buttonToInput_Click handles.
          buttonToInput.Enabled=true;//刪除為<=
        }
        else {
          buttonToInput.Enabled=false;
        }
        ///匯入匯出 
        if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.ch || tvOutput.SelectedNode.ImageIndex == (int)ChICO.chunlock)) {
          choutImportTSToolStripMenuItem.Enabled = true;
        }
        else {
          choutImportTSToolStripMenuItem.Enabled = false;
        }
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.ch) {
          choutExportTSToolStripMenuItem.Enabled = true;
          editNITToolStripMenuItem.Enabled = true;
          editSDTToolStripMenuItem.Enabled = true;
          editBATToolStripMenuItem.Enabled = true;
        }
        else {
          choutExportTSToolStripMenuItem.Enabled = false;
          editNITToolStripMenuItem.Enabled = false;
          editSDTToolStripMenuItem.Enabled = false;
          editBATToolStripMenuItem.Enabled = false;
        }
        ///節目編修
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.descriptor) editToolStripMenuItem.Enabled = true;
        else  editToolStripMenuItem.Enabled = false;
        ///節目模式確認
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.programList) greatProgramToolStripMenuItem.Enabled = true;
        else  greatProgramToolStripMenuItem.Enabled = false;
        ///增加描述子
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.programLoop || tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream) {
          addDescriptorToolStripMenuItem.Enabled = true;
        } 
        else {
          addDescriptorToolStripMenuItem.Enabled = false;
        }
        ///增加串流
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock) addStreamToolStripMenuItem.Enabled = true;
        else  addStreamToolStripMenuItem.Enabled = false;
        ///增加EMM-PID
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.cat) addEMMToolStripMenuItem.Enabled = true;
        else  addEMMToolStripMenuItem.Enabled = false;
        ///增增ECM-PID
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.programLoop || tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream) {
          addECMToolStripMenuItem.Enabled = true;
        } else {
          addECMToolStripMenuItem.Enabled = false;
        }         
        ///刪除
        if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pcr || tvOutput.SelectedNode.ImageIndex == (int)ChICO.ecm || tvOutput.SelectedNode.ImageIndex == (int)ChICO.descriptor ||
            tvOutput.SelectedNode.ImageIndex == (int)ChICO.videoStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.audioStream || tvOutput.SelectedNode.ImageIndex == (int)ChICO.privteStream||
            tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid_unlock) {
          deleteToolStripMenuItem.Enabled = true;
        }
        else {
          deleteToolStripMenuItem.Enabled = false;
        }             
      }
      else {
        // With no selection only these three are disabled; the other items keep their state but
        // sit in the disabled context menu.
        contextMenuStripOutput.Enabled = false;
        buttonToInput.Enabled = false;
        splitContainerParam.Enabled = false;
      }
    }
    /// <summary>
    /// Deletes the selected program, CA entry or PID from its output channel, updating the tree
    /// only when the port's delete call succeeds.
    /// </summary>
    void buttonToInput_Click(object sender, EventArgs e) {
      if (tvOutput.SelectedNode == null) return;
      nodeTag tag = (nodeTag)tvOutput.SelectedNode.Tag;
      int idx = tvOutput.SelectedNode.Index;
      if (tvOutput.SelectedNode.ImageIndex == (int)ChICO.program || tvOutput.SelectedNode.ImageIndex == (int)ChICO.programUnlock)  {//節目
        // Both numbers are read before delProgram, since they are needed after pmt[idx] is
        // deleted.
        ushort sid = mux.Outport[tag.ch].pmt[idx].SourceProgramNumber;
        ushort outsid = mux.Outport[tag.ch].pmt[idx].programNumber;
        if (mux.Outport[tag.ch].delProgram(idx)) {
          TreeNode list = tvOutput.SelectedNode.Parent;
          tvOutput.SelectedNode.Remove();
          list.Text = prgListNodeText+"("+(list.Nodes.Count)+")";
          // Deleting a program can change the channel's PID map, so the PIDs list is rebuilt.
          UpdateOutPIDsNodes(tag.ch);
          // Records the deleted program, which buttonAllInToOut1_Click can later recover through
          // resumeDelOutProgram.
          mux.saveDelOutProgram((byte)tag.srcCh, sid, (byte)tag.ch, outsid);
          if (scrmEditorPtr!=null) scrmEditorPtr.updataUI=true;         
        }
      }  
      else if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm || tvOutput.SelectedNode.ImageIndex == (int)ChICO.emm_unlock) && mux.Outport[tag.ch].delCA(idx)) {//CA
        TreeNode list = tvOutput.SelectedNode.Parent;
        tvOutput.SelectedNode.Remove();
        list.Text = "CAT("+(list.Nodes.Count)+")";
        UpdateOutPIDsNodes(tag.ch);
      }
      else if ((tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid || tvOutput.SelectedNode.ImageIndex == (int)ChICO.pid_unlock) && mux.Outport[tag.ch].delPID(tag.newPid)) {//串流
        TreeNode list = tvOutput.SelectedNode.Parent;
        tvOutput.SelectedNode.Remove();
        list.Text = "PIDs("+(list.Nodes.Count)+")";
      }
      // When the port reports no content left, the channel icon turns to chunlock.
      if (mux.Outport[tag.ch].status==false) {
        TreeNode parent = GetMuxChNode(tvOutput, tag.ch);
        if (parent!=null) {
          parent.SelectedImageIndex = parent.ImageIndex = (int)ChICO.chunlock; //CH尚未連接節目 
        }
      }  
    }
    /// <summary>
    /// Copies the selected input channel's programs, CA entries and remaining PIDs into output
    /// channel 0; ch is fixed at 0.
    /// </summary>
    void buttonAllInToOut1_Click(object sender, EventArgs e) {
      int ch = 0;
      TreeNode outChNode = GetMuxChNode(tvOutput, ch);
      if ((tvInput.SelectedNode == null) || (outChNode==null) || (tvOutput.Nodes.Count==0)) return;
      nodeTag inNodeTag = (nodeTag)tvInput.SelectedNode.Tag;
      GarviRix.DRAMEVAN_ClsIni wfControlIni=new GarviRix.DRAMEVAN_ClsIni(iniPath);  
      UInt16[] ScramblerPIDs;
      // A null list is passed on when there is no scrambler.
      if (scrmPtr!=null) ScramblerPIDs= scrmPtr.ScramblerPIDs; else ScramblerPIDs =null;
      Boolean reLoadGui=false;          
			///PAT					
      if (mux.Outport[ch].pmtNum==0) {
        // Runs only for an empty output: identity comes from the input, the CAT is sent only when
        // a scrambler exists, and SDT, NIT and TDT are turned off.
        mux.Outport[ch].ts_id=mux.Inport[inNodeTag.ch].ts_id;
        mux.Outport[ch].NetworkID=mux.Inport[inNodeTag.ch].NetworkID;
        mux.Outport[ch].catSend=(scrmPtr!=null)? true:false;
        mux.Outport[ch].sdtSend=false;
        mux.Outport[ch].nitSend=false;
        mux.Outport[ch].tdtSend=false;
        // The panel is refreshed only when the selected output node belongs to channel 0.
        if (tvOutput.SelectedNode!=null) {
          if (((nodeTag)tvOutput.SelectedNode.Tag).ch==ch) {
            reLoadGui=true;
            numericUpDownTsID.Value=mux.Outport[ch].ts_id;
            numericUpDownNetworkID.Value=mux.Outport[ch].NetworkID;
            checkBoxCAT.Checked = mux.Outport[ch].catSend;
            checkBoxSDT.Checked = mux.Outport[ch].sdtSend; 
            checkBoxBAT.Checked = mux.Outport[ch].batSend;
            checkBoxNIT.Checked = mux.Outport[ch].nitSend;
            checkBoxTDT.Checked = mux.Outport[ch].tdtSend; 
          }            
        }
      }
      // Each input program is added while the list is below the slot's MaxProgramNumber and
      // addProgram succeeds.
      for (int i=0; i<mux.Inport[inNodeTag.ch].pmtNum; i++)  { ///每個節目建立
        if ((outChNode.Nodes[0].Nodes.Count < outSlotPort[ch].MaxProgramNumber) && mux.Outport[ch].addProgram(CharCode, mux.Inport[inNodeTag.ch].pmt[i], mux.Inport[inNodeTag.ch].sdt.getDescriptorOfPorgram(mux.Inport[inNodeTag.ch].pmt[i].programNumber), ScramblerPIDs)) {
          reLoadGui=true; 
          // addProgram appends, so pmtNum-1 is the index of the program just added.
          int PIDidx= mux.Outport[ch].pmtNum-1;
          if (scrmEditorPtr!=null) { ///加密重建
            // A program that was deleted earlier is resumed and the scrambler editor gets the old
            // and new channel and service ID; otherwise it only refreshes.
            if (mux.resumeDelOutProgram((byte)inNodeTag.ch, mux.Inport[inNodeTag.ch].pmt[i].programNumber, (byte)ch, mux.Outport[ch].pmt[PIDidx].programNumber)) scrmEditorPtr.updataSID(mux.ResumeProgram.oldChout, mux.ResumeProgram.oldOutSID, mux.ResumeProgram.newChout, mux.ResumeProgram.newOutSID);
            else scrmEditorPtr.updataUI=true;                
          }
          if (mux.Outport[ch].pmtNum > 0) outChNode.Nodes[0].Nodes.Add(GreatOutProgramNode(mux.Outport[ch],PIDidx));//加節目             
          // Setting SelectedNode selects the newest program and raises tvOutput_AfterSelect.
          if (outChNode.Nodes[0].Nodes.Count>0) tvOutput.SelectedNode=outChNode.Nodes[0].Nodes[outChNode.Nodes[0].Nodes.Count-1];
        }
      }
      outChNode.Nodes[0].Text=prgListNodeText+"("+outChNode.Nodes[0].Nodes.Count+")";          
      ///CAT 授權接收               
      for (int i=0; i<mux.Inport[inNodeTag.ch].cat.casNum; i++) {
        // Each input CA system and PID is offered to the output; a node is added for the last CA
        // entry only on success.
        if (mux.Outport[ch].addCA((byte)inNodeTag.ch,mux.Inport[inNodeTag.ch].cat.ca_descriptor[i].CA_system_id,mux.Inport[inNodeTag.ch].cat.ca_descriptor[i].PID, null, ScramblerPIDs, false)) {
          reLoadGui=true;
          if (mux.Outport[ch].cat.casNum>0) outChNode.Nodes[1].Nodes.Add(GreatOutEMMNode(mux.Outport[ch], mux.Outport[ch].cat.casNum-1));
        }
      }
      outChNode.Nodes[1].Text="CAT("+outChNode.Nodes[1].Nodes.Count+")";
      ///加TDT
      ushort outPID, inPID=0x14;
      bool reloadInput, reloadOutput;
      // 0x14 is the DVB TDT/TOT PID; it is passed through by hand when the output does not make
      // its own TDT.
      outPID=inPID;
      if ((inPID == 0x14) && (mux.Outport[ch].tdtSend == false)) 
        mux.Outport[ch].handAddPID((byte)inNodeTag.ch, inPID, 1, outPID, ScramblerPIDs, out reloadInput, out reloadOutput);
      ///剩下PIDs串流				
      for (int i=0; i<mux.Inport[inNodeTag.ch].PIDlist.Length; i++) { 
        // Only the low 13 bits of a PIDlist entry form the PID; outPID keeps the same value.
        outPID=inPID=(ushort)( mux.Inport[inNodeTag.ch].PIDlist[i] & 0X1FFF);
        // PIDs 0x01, 0x11 and 0x10 are skipped when the output makes its own CAT, SDT or NIT, by
        // setting them to 0x1FFF.
        if (inPID == 0x01 && mux.Outport[ch].catSend == true) { inPID=0X1FFF; }
        if (inPID == 0x11  && mux.Outport[ch].sdtSend == true) { inPID=0X1FFF; }
        if (inPID == 0x10  && mux.Outport[ch].nitSend == true) { inPID=0X1FFF; }
        foreach (UInt32 item in mux.Outport[ch].oldPIDs) {
          // oldPIDs entries pack the source channel in bits 13-18 and the PID in bits 0-12;
          // (3<<13)|0x100 means channel 3, PID 256. A PID already taken from this input channel is
          // skipped.
          int tmpCh= (int)(item >> 13) & 0X3F;
          ushort tmpPID= (ushort)((item ) & 0X1FFF);
          if ((tmpCh == inNodeTag.ch) && (tmpPID == inPID)){ inPID=0X1FFF;break; }
        }
        // PID 0 and every PID marked 0x1FFF above are never handed to handAddPID.
        if ((inPID == 0) || (inPID >= 0X1FFF)) continue;
        if (mux.Outport[ch].handAddPID((byte)inNodeTag.ch, inPID, 1, outPID, ScramblerPIDs, out reloadInput, out reloadOutput)) reLoadGui=true;     
      }    
      // This count is taken before the rebuild; when anything changed, UpdateOutPIDsNodes below
      // resets the list and its count.
      outChNode.Nodes[2].Text="PIDs("+outChNode.Nodes[2].Nodes.Count+")";
      if ((reLoadGui==true) && (outChNode !=null)) { ///MUX OUTPUT has change			  
        UpdateOutPIDsNodes(ch);
        nodeTag outNodeTag=(nodeTag)outChNode.Tag;
        // The ch icon is set only when the port now reports content.
        if (mux.Outport[outNodeTag.ch].status==true) {
          outChNode.SelectedImageIndex = outChNode.ImageIndex = (int)ChICO.ch;
        }		
        // The channel node text is recomputed from its output slot.
        GetMuxChNode(tvOutput, outNodeTag.ch).Text=getChName(outSlotPort[outNodeTag.ch]); //setText to CH
      }
    }
  }
		
}
