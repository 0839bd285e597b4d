/*
 * Keeps a multiplexer's input and output channel setup in step with two tree views and the
 * on-screen controls. Channel slots sit in two fixed arrays of 64 inputs and 16 outputs, which
 * match mux.Inport and mux.Outport index for index. The configure, type and IPoTS setters each
 * create or drop a ClsSlotPort together with its mux input or output, then add, rename or remove
 * the matching top-level tree node. Transport stream buffers pass in and out per channel, and each
 * change re-parses programs and refreshes icons. Setting iniPath fills slotIniInfo, which every
 * new ClsSlotPort receives, reloads the control texts and rebuilds both trees.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using PrinoTor;
using wfControl.Slot;
using wfControl.Slot.Port;
using wfControl.MUX;
using wfControl.MUX.Input;
using wfControl.MUX.Output;
using GarviRix;


using System.ComponentModel;
namespace wfControl
{
    public partial class Multiplexer : UserControl
    {
        private IContainer components = null;
        public event EventHandler ImortChinTS;

        /// <summary>
        /// Character code byte for SDT program names. Stays 20 until iniPath loads a value from the
        /// UserInfo section.
        /// </summary>
        public byte CharCode = 20;
        public ClsImportInfo ImportInfo = new ClsImportInfo();     

        /// <summary>
        /// Input slots by channel index. The array length also sizes the mux in the constructor, so
        /// index i here and mux.Inport[i] always refer to the same channel.
        /// </summary>
        public ClsSlotPort[] inSlotPort = new ClsSlotPort[64];
        /// <summary>
        /// Output slots by channel index, sized like the mux outputs in the same way. A null entry
        /// means the channel has no port.
        /// </summary>
        public ClsSlotPort[] outSlotPort = new ClsSlotPort[16];
        /// <summary>
        /// Shared settings for port types and slot names. The iniPath setter fills this object, and
        /// every ClsSlotPort created in this file is handed it.
        /// </summary>
        private ClsSlotIniInfo slotIniInfo = new ClsSlotIniInfo();
        /// <summary>
        /// One past the highest configured input index whose slot_id is non-zero. Only the
        /// InPortConfigure setter recomputes it; Clear resets it to 0.
        /// </summary>
        private int _MaxInSlotNum = 0;
        /// <summary>
        /// Largest slot_port value among the configured inputs, recomputed together with
        /// _MaxInSlotNum.
        /// </summary>
        private int _MaxPortPerInSlot = 0;
        /// <summary>
        /// Label for the program list child node. UpdateMuxChNodes reloads it from the ini file on
        /// each rebuild.
        /// </summary>
        private string prgListNodeText = "Program List";

        public Multiplexer()
        {
            InitializeComponent();

            MyIniFile = null;

            // The mux has to exist before the two UI updates below, because both read
            // mux.inportNum and mux.outportNum.
            mux = new ClsMUX(inSlotPort.Length, outSlotPort.Length);
            scrmPtr = null;
            scrmEditorPtr = null;
            // No path is set yet, so the trees are built with an empty configuration.
            UpdateAllInportUI();
            UpdateAllOutportUI();
            label_VER.Text = "Ver:" + this.ProductVersion.ToString(); 
        }
        public void Clear()
        {           
            // Under Mono, emptying a tree moves its selection to a node that is still there,
            // whose port is already gone; with no selection nothing is shown of a cleared port.
            tvInput.SelectedNode = tvOutput.SelectedNode = null;
            // The selection is cleared first, then the mux, then both slot arrays. The rebuilds
            // further down therefore see no ports and leave both trees empty and disabled.
            mux.Clear();
            
            _MaxInSlotNum = 0;
            _MaxPortPerInSlot = 0;
            for (int i = 0; i < inSlotPort.Length; i++)
                inSlotPort[i] = null;
            for (int i = 0; i < outSlotPort.Length; i++)
                outSlotPort[i] = null;
            UpdateAllInportUI();
            UpdateAllOutportUI();
        }
        [Description("set ini file path and name")]
        [Browsable(true)]
        [DisplayName("iniFile")]
        [Category("Data")]
        public string iniPath
        {
            get
            {
                return MyIniFile;
            }
            set
            {
                // The path is stored before a null check, so assigning null clears the path but
                // keeps the texts and settings that are already loaded.
                MyIniFile = value;
                if (MyIniFile == null)
                    return;

               // The getter returns the value just stored, so this opens the new file.
               DRAMEVAN_ClsIni MyIni = new DRAMEVAN_ClsIni(iniPath);

               // These three arrays go into the shared slotIniInfo object that slot ports created
               // later are given.
               slotIniInfo.portTypeOpt = MyIni.GetStringArray("Multiplexer", "Port.Type.Opt");
               slotIniInfo.portTypeVal = MyIni.GetIntArray("Multiplexer", "Port.Type.Val");
               slotIniInfo.portIsSector = MyIni.GetIntArray("Multiplexer", "Port.Type.sectorFlag");
               slotIniInfo.UndefinedPortText = MyIni.GetString("Multiplexer", "Port.Type.Undefined.Text");
                slotIniInfo.inSlotNameText = MyIni.GetString("Multiplexer", "SlotIn.Name.Text");
                slotIniInfo.outSlotNameText =MyIni.GetString("Multiplexer", "SlotOut.Name.Text ");

                choutImportTSToolStripMenuItem.Text = ChinImportTSToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Import.Text");
                choutExportTSToolStripMenuItem.Text = ChinExPortTSToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Export.Text");
                clearChannelToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.Clear.Text");
                deleteToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.Del.Text");
                editToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.Edit.Text");
                greatProgramToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.GreatProgram.Text");
                addDescriptorToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.AddDesciptor.Text");
                addStreamToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.AddStream.Text");
                addECMToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.AddECM.Text");
                addEMMToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.AddEMM.Text");
                editNITToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.EditNIT.Text");
                editSDTToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.EditSDT.Text");
                editBATToolStripMenuItem.Text = MyIni.GetString("Multiplexer", "Output.Menu.EditBAT.Text");

                labelCATVer.Text = MyIni.GetString("Multiplexer", "Output.CatVer.Text");
                labelPATVer.Text = MyIni.GetString("Multiplexer", "Output.PatVer.Text");
                lblPMTVer.Text = MyIni.GetString("Multiplexer", "Output.PmtVer.Text");
                checkBoxCAT.Text = MyIni.GetString("Multiplexer", "SendCAT.Text");
                checkBoxSDT.Text = MyIni.GetString("Multiplexer", "SendSDT.Text");
                checkBoxBAT.Text = MyIni.GetString("Multiplexer", "SendBAT.Text");
                checkBoxNIT.Text = MyIni.GetString("Multiplexer", "SendNIT.Text");
                checkBoxTDT.Text =  MyIni.GetString("Multiplexer", "SendTDT.Text");
                labelNetworkID.Text = MyIni.GetString("Multiplexer", "OrgNetworkID.Text");
                labelTsID.Text = MyIni.GetString("Multiplexer", "TSID.Text");
                labelOutBitRate.Text = MyIni.GetString("Multiplexer", "OutBitRate.Text");

                lblProgramName.Text = MyIni.GetString("Multiplexer", "Program.Text");
                lblProvider.Text = MyIni.GetString("Multiplexer", "Provider.Text");


                labelChinOfAddPid.Text = MyIni.GetString("Multiplexer", "Input.Text");
                labelChoutOfAddPid.Text = MyIni.GetString("Multiplexer", "Output.Text");
                buttonAddPID.Text = MyIni.GetString("Multiplexer", "AddPID.Text");
                
                // The cast keeps only the low 8 bits of the value read. For example 256 becomes 0.
                CharCode = (byte)MyIni.GetInt("UserInfo", "SDT.ProgramName.CharCode");
                // A value of 0, whether read or produced by that truncation, is stored as 0xFF.
                if (CharCode == 0) CharCode = 0xFF;
                 
                 

                // Both trees are rebuilt so their node labels and program list text come from the
                // newly loaded ini file.
                UpdateAllInportUI();
                UpdateAllOutportUI();
            }
        }
        [Category("Data")]
        [Browsable(true)]
        [DisplayName("inPort number")]
        [Description("inport number")]
        public int inportNum
        {
            get { return mux.inportNum; }
        }
        [Browsable(true)]
        [Description("outport number")]
        [Category("Data")]
        [DisplayName("outPort number")]
        public int outportNum
        {
            get { return mux.outportNum; }
        }
        [DisplayName("OutPort Configure")]
        [Category("Data")]
        [Browsable(true)]
        [Description("Set out channel number/port type and max output program number")]
        public uint[] OutPortConfigure
        {
            get
            {
                // Returns one word per active output channel. An empty slot reports 0xFF000000,
                // which has 0xFF in the top byte and 0 in the low byte. The setter reads that
                // value as "no port".
                uint[] cfg = new uint[mux.outportNum];
                for (int i = 0; i < cfg.Length; i++)
                {
                    if (outSlotPort[i] != null)
                        cfg[i] = outSlotPort[i].Configure;
                    else
                        cfg[i] = 0xFF000000;
                }
                return cfg;
            }
            set
            {
                // The channel count is taken from the array length. A null array sets it to 0, and
                // the loop then never reads value.
                if (value == null)
                    mux.outportNum = 0;
                else
                    mux.outportNum = value.Length;
                // All 16 slots are visited, so slots at or past the new count are cleared.
                // outportNum already returns the count set just above.
                for (int i = 0; i < outSlotPort.Length; i++)
                {
                    // A slot is built unless its word is exactly "top byte 0xFF and low byte 0".
                    // For example 0xFF000000 is skipped, but 0xFF000004 still creates a port.
                    if (i < outportNum  && ( (value[i] >> 24 != 0xFF) ||((byte)value[i] > 0) ))
                    {
                        // Every configured slot gets a fresh port and, further down, a fresh
                        // ClsMUXOutput. Anything the previous output object held, such as its TS
                        // buffer, is dropped.
                        ClsSlotPort port = new ClsSlotPort(i, true,slotIniInfo);
                        port.Configure = value[i];
                        outSlotPort[i] = port;
                        // A port whose decoded type is 0xFF is kept in outSlotPort but gets no mux
                        // output, so it gets no tree node either.
                        if (port.portType != 0xFF)
                        {
                            ClsMUXOutput op = new ClsMUXOutput((byte)i);
                            mux.Outport[i] = op;
                        }
                        else 
                            mux.Outport[i] = null; 
                    }
                    else
                    {
                        outSlotPort[i] = null;
                        mux.Outport[i] = null;
                    }
                }
                UpdateAllOutportUI();
            }
        }
        [Category("Data")]
        [Browsable(true)]
        [DisplayName("status")]
        [Description("multiplexer status")]
        public bool status
        {
            get
            {
                // True when either side has at least one channel.
                if (mux.inportNum > 0 || mux.outportNum > 0)
                    return true;
                else
                    return false;
            }
        }
        [Browsable(true)]
        [Category("Data")]
        [DisplayName("InPort Configure")]
        [Description("Set in channel number/port type and max input program number")]
        public uint[] InPortConfigure
        {
            get
            {
                // Same encoding as OutPortConfigure: 0xFF000000 marks an input slot with no port.
                uint[] cfg = new uint[mux.inportNum];
                for (int i = 0; i < cfg.Length; i++)
                {
                    if (inSlotPort[i] != null)
                        cfg[i] = inSlotPort[i].Configure;
                    else
                        cfg[i] = 0xFF000000;
                }
                return cfg;
            }
            set
            {
                // Both maxima are reset first, so they describe only the array being applied now.
                _MaxInSlotNum = 0;
                _MaxPortPerInSlot = 0;
                if (value == null)
                    mux.inportNum = 0;
                else
                    mux.inportNum = value.Length;

                for (int i = 0; i < inSlotPort.Length; i++)
                {
                    // Same skip rule as for outputs. Only a word with 0xFF in the top byte and 0
                    // in the low byte leaves the slot empty.
                    if (i < inportNum && ((value[i] >> 24 != 0xFF) || ((byte)value[i] > 0)))
                    {
                        ClsSlotPort port = new ClsSlotPort(i, false,slotIniInfo);
                        port.Configure = value[i];
                        // Indices rise through the loop, so the last match wins. If slots 0 to 5
                        // are configured and only 1 and 3 have a non-zero slot_id, the result is
                        // 4.
                        if (port.slot_id > 0)
                            _MaxInSlotNum = i + 1;
                        inSlotPort[i] = port;
                        // Keeps a running maximum of slot_port over the configured slots.
                        if (port.slot_port > _MaxPortPerInSlot)
                            _MaxPortPerInSlot = port.slot_port;
                        if (inSlotPort[i].portType != 0xFF)
                        {
                            // A fresh input replaces any earlier one for this index, so the old TS
                            // buffer is dropped. A port typed 0xFF stays in inSlotPort without a
                            // mux input.
                            ClsMUXInput ip = new ClsMUXInput((byte)i);
                            mux.Inport[i] = ip;
                        }
                        else
                            mux.Inport[i] = null;
                    }
                    else
                    {
                        inSlotPort[i] = null;
                        mux.Inport[i] = null;
                    }
                }
                 UpdateAllInportUI();
            }
        }
        [DisplayName("MaxInSlotNum")]
        [Category("Data")]
        [Browsable(true)]
        [Description("MaxInSlotNum")]
        public int MaxInSlotNum
        {
            get { return _MaxInSlotNum; }
        }
        [Description(" MaxPortPerInSlot")]
        [Category("Data")]
        [Browsable(true)]
        [DisplayName(" MaxPortPerInSlot")]
        public int MaxPortPerInSlot
        {
            get { return _MaxPortPerInSlot; }
        }


        /// <summary>
        /// Sets or removes the type of one input channel at run time. Channel numbers at or above
        /// the configured count are ignored.
        /// </summary>
        public void setInportType(int ch, byte port_type)
        {
            if (ch >= mux.inportNum)
                return;
            if (port_type == 0xFF)
            {//删除
                // On removal, a slot port with a non-zero slot_id stays in the array. The mux
                // input and the tree node are removed in either case.
                if (inSlotPort[ch] != null && inSlotPort[ch].slot_id == 0)
                    inSlotPort[ch] = null;
                mux.Inport[ch] = null;
                delMuxChNodes(tvInput, ch);
                return;
            }
            // A slot port is created on demand for a channel the configuration left empty.
            if (inSlotPort[ch] == null)
            {
                ClsSlotPort port = new ClsSlotPort(ch, false,slotIniInfo);
                inSlotPort[ch] = port;
            }
            inSlotPort[ch].portType = port_type;
            // An existing mux input is reused, so its TS buffer survives a change of type.
            if (mux.Inport[ch] == null)
            {
                ClsMUXInput ip = new ClsMUXInput((byte)ch);
                mux.Inport[ch] = ip;
            }
            // Renames the channel's node if it already exists; otherwise appends a new one.
            addMuxChNodes(tvInput, inSlotPort[ch]);
        }
        /// <summary>
        /// Output counterpart of setInportType, with the same removal and create-on-demand rules.
        /// </summary>
        public void setOutportType(int ch, byte port_type)
        {
            if (ch >= mux.outportNum)
                return;
            if (port_type == 0xFF)
            {//删除
                if (outSlotPort[ch] != null && outSlotPort[ch].slot_id == 0)
                    outSlotPort[ch] = null;
                mux.Outport[ch] = null;
                delMuxChNodes(tvOutput, ch);
                return;
            }
            if (outSlotPort[ch] == null)
            {
                ClsSlotPort port = new ClsSlotPort(ch, true, slotIniInfo);
                outSlotPort[ch] = port;
            }
            outSlotPort[ch].portType = port_type;
            if (mux.Outport[ch] == null)
            {
                ClsMUXOutput op = new ClsMUXOutput((byte)ch);
                mux.Outport[ch] = op;
            }
            addMuxChNodes(tvOutput, outSlotPort[ch]);
        }
        /// <summary>
        /// Connects a scrambler editor to this mux. Its scrambler becomes the object handed to
        /// GetTs for outputs. Unlike unbindScrambler, passing null here does not call unbindInport
        /// on the editor that was bound before.
        /// </summary>
        public void bindScrambler(Scrambler scramblerEditor)
        {
            if (scramblerEditor == null)
            {
                scrmEditorPtr = null;
                scrmPtr = null;
            }
            else
            {
                scrmPtr = scramblerEditor.getScrambler();
                scrmEditorPtr = scramblerEditor;
                // The editor is bound to the whole mux object, so later changes to the mux inputs
                // are visible through it.
                scrmEditorPtr.bindInport(mux);
            }
        }
        public void unbindScrambler()
        {
            if (scrmEditorPtr != null)
                scrmEditorPtr.unbindInport();
            scrmEditorPtr = null;
            scrmPtr = null;
        }
        /// <summary>
        /// Stores an input TS buffer and re-parses that input's programs. Calls for unknown or
        /// empty channels are ignored.
        /// </summary>
        public void SetInputTS(int ch, byte[] ts)
        {
            if (ch >= 0 && ch < mux.inportNum && mux.Inport[ch] != null)
            {
                mux.Inport[ch].ts_buf = ts;
                UpdateMuxInProgram(mux.Inport[ch]);
                // Output icons are refreshed for each index below the number of output tree nodes.
                for (int i = 0; i < tvOutput.Nodes.Count; i++)
                {
                    UpdateMuxOutProgramICO(i);
                }
            }
        }
        public byte[] GetInputTS(int ch)
        {
            // A missing input gives an empty array, not null.
            if (ch >= 0 && mux.Inport[ch] != null)
                return mux.Inport[ch].ts_buf;
            else
                return new byte[0];
        }
        /// <summary>
        /// Stores an output TS buffer, re-parses its programs and refreshes its icon.
        /// </summary>
        public void SetOutputTS(int ch, byte[] ts)
        {
            if (ch >= 0 && ch < mux.outportNum && mux.Outport[ch] != null)
            {
                mux.Outport[ch].ts_buf = ts;
                UpdateMuxOutProgram(mux.Outport[ch]);
                UpdateMuxOutProgramICO(ch);
                // Flags the bound scrambler editor to redraw, since the output content it shows
                // has changed.
                if (scrmEditorPtr != null)
                    scrmEditorPtr.updataUI = true;               
                // Calls the selection handler directly with null arguments so the parameter panel
                // is redrawn for the node that is already selected.
                tvOutput_AfterSelect(tvOutput, null);
            }
        }
        public byte[] GetOutputTS(int ch)
        {
            // scrmPtr is passed by reference, so GetTs can replace the scrambler reference held by
            // this control.
            if (ch >= 0 && ch < mux.outportNum && mux.Outport[ch] != null)
                return mux.Outport[ch].GetTs(ref scrmPtr, ch);
            else
                return new byte[0];
        }



        public void UpdateAllInportUI()
        {
            // The input context menu is enabled only when the rebuilt tree has at least one
            // channel node.
            contextMenuStripInput.Enabled = UpdateMuxChNodes(tvInput, inSlotPort, inportNum);            
            for (int i = 0; i < mux.inportNum; i++)
            {
                UpdateMuxInProgram(mux.Inport[i]);
            }
            for (int i = 0; i < mux.outportNum; i++)
            {
              // Inputs feed the outputs, so every output icon is refreshed after the inputs are
              // re-parsed.
              UpdateMuxOutProgramICO(i); 
            }
        }
        public void UpdateAllOutportUI()
        {
           // UpdateMuxChNodes sets tvOutput.Enabled by whether any node was built. The context
           // menu copies that value on the next line, before tvOutput.Enabled is set again below.
           UpdateMuxChNodes(tvOutput, outSlotPort, outportNum);
           contextMenuStripOutput.Enabled = tvOutput.Enabled;
            for (int i = 0; i < mux.outportNum; i++)
            {
                UpdateMuxOutProgram(mux.Outport[i]);
                UpdateMuxOutProgramICO(i);
            }


            // Here tvOutput.Enabled is set from the channel count alone. A configured output whose
            // ports are all typed 0xFF leaves the tree enabled but empty.
            if (mux.outportNum == 0)
            {
                buttonToInput.Enabled = false;
                tvOutput.Enabled = false;
                splitContainerParam.Enabled = false;
            }
            else
            {
                buttonToInput.Enabled = true;
                tvOutput.Enabled = true;
                splitContainerParam.Enabled = true;
            }
            // The all-inputs button is shown only when there is exactly one output.
            buttonAllInToOut1.Visible = (mux.outportNum == 1);
            // Button and menu item N are shown when at least one input exists and there are at
            // least N outputs. With 2 inputs and 3 outputs, items 1 to 3 are shown and 4 to 16 are
            // hidden.
            if (mux.inportNum > 0 && mux.outportNum >= 1)
                buttonToOutput1.Visible = ToolStripMenuItemToOutput1.Visible = true;
            else
                buttonToOutput1.Visible = ToolStripMenuItemToOutput1.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 2)
                buttonToOutput2.Visible = ToolStripMenuItemToOutput2.Visible = true;
            else
                buttonToOutput2.Visible = ToolStripMenuItemToOutput2.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 3)
                buttonToOutput3.Visible = ToolStripMenuItemToOutput3.Visible = true;
            else
                buttonToOutput3.Visible = ToolStripMenuItemToOutput3.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 4)
                buttonToOutput4.Visible = ToolStripMenuItemToOutput4.Visible = true;
            else
                buttonToOutput4.Visible = ToolStripMenuItemToOutput4.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 5)
                buttonToOutput5.Visible = ToolStripMenuItemToOutput5.Visible = true;
            else
                buttonToOutput5.Visible = ToolStripMenuItemToOutput5.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 6)
                buttonToOutput6.Visible = ToolStripMenuItemToOutput6.Visible = true;
            else
                buttonToOutput6.Visible = ToolStripMenuItemToOutput6.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 7)
                buttonToOutput7.Visible = ToolStripMenuItemToOutput7.Visible = true;
            else
                buttonToOutput7.Visible = ToolStripMenuItemToOutput7.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 8)
                buttonToOutput8.Visible = ToolStripMenuItemToOutput8.Visible = true;
            else
                buttonToOutput8.Visible = ToolStripMenuItemToOutput8.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 9)
                buttonToOutput9.Visible = ToolStripMenuItemToOutput9.Visible = true;
            else
                buttonToOutput9.Visible = ToolStripMenuItemToOutput9.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 10)
                buttonToOutput10.Visible = ToolStripMenuItemToOutput10.Visible = true;
            else
                buttonToOutput10.Visible = ToolStripMenuItemToOutput10.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 11)
                buttonToOutput11.Visible = ToolStripMenuItemToOutput11.Visible = true;
            else
                buttonToOutput11.Visible = ToolStripMenuItemToOutput11.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 12)
                buttonToOutput12.Visible = ToolStripMenuItemToOutput12.Visible = true;
            else
                buttonToOutput12.Visible = ToolStripMenuItemToOutput12.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 13)
                buttonToOutput13.Visible = ToolStripMenuItemToOutput13.Visible = true;
            else
                buttonToOutput13.Visible = ToolStripMenuItemToOutput13.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 14)
                buttonToOutput14.Visible = ToolStripMenuItemToOutput14.Visible = true;
            else
                buttonToOutput14.Visible = ToolStripMenuItemToOutput14.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 15)
                buttonToOutput15.Visible = ToolStripMenuItemToOutput15.Visible = true;
            else
                buttonToOutput15.Visible = ToolStripMenuItemToOutput15.Visible = false;

            if (mux.inportNum > 0 && mux.outportNum >= 16)
                buttonToOutput16.Visible = ToolStripMenuItemToOutput16.Visible = true;
            else
                buttonToOutput16.Visible = ToolStripMenuItemToOutput16.Visible = false;

            // The bound scrambler editor is asked to redraw, since the output layout may have
            // changed.
            if (scrmEditorPtr != null)
                scrmEditorPtr.updataUI = true;
            
        }
        /// <summary>
        /// Sets the IP source address and UDP port of an input channel, or removes the channel when
        /// portType is 0xFF. Returns true whenever the channel is below the configured count,
        /// whether it was set or removed.
        /// </summary>
        public bool setInputIPoTS(int ch, IPAddress src_ip, int src_port, byte portType)
        {
            bool rt = false;
            if (ch < mux.inportNum)
            {
                if (portType == 0xFF)
                {//删除
                    if (inSlotPort[ch] != null && inSlotPort[ch].slot_id == 0)
                        inSlotPort[ch] = null;
                    mux.Inport[ch] = null;
                    delMuxChNodes(tvInput, ch);
                }
                else
                {
                    if (inSlotPort[ch] == null)
                    {
                        ClsSlotPort port = new ClsSlotPort(ch, false, slotIniInfo);
                        inSlotPort[ch] = port;
                    }
                    inSlotPort[ch].IPoTSSourceIP = src_ip;
                    inSlotPort[ch].IPoTSSourcePort = src_port;
                    // The given type is applied only while the slot's type is still 0xFF. A type
                    // that is already set is left unchanged.
                    if (inSlotPort[ch].portType == 0xFF)
                        inSlotPort[ch].portType = portType;
                    if (mux.Inport[ch] == null)
                    {
                        ClsMUXInput ip = new ClsMUXInput((byte)ch);
                        mux.Inport[ch] = ip;
                    }
                    addMuxChNodes(tvInput, inSlotPort[ch]);
                }
                rt = true;
            }
            return rt;

        }
        /// <summary>
        /// Output counterpart of setInputIPoTS, setting the destination address and port. It
        /// follows the same removal rule and the same rule of writing the type only once.
        /// </summary>
        public bool setOutputIPoTS(int ch, IPAddress dest_ip, int dest_port, byte portType)
        {
            bool rt = false;
            if (ch < mux.outportNum)
            {
                if (portType == 0xFF)
                {//删除
                    if (outSlotPort[ch] != null && outSlotPort[ch].slot_id == 0)
                        outSlotPort[ch] = null;
                    mux.Outport[ch] = null;
                    delMuxChNodes(tvOutput, ch);
                }
                else
                {
                    if (outSlotPort[ch] == null)
                    {
                        ClsSlotPort port = new ClsSlotPort(ch, true, slotIniInfo);
                        outSlotPort[ch] = port;
                    }
                    outSlotPort[ch].IPoTSdestIP = dest_ip;
                    outSlotPort[ch].IPoTSdestPort = dest_port;
                    if (outSlotPort[ch].portType == 0xFF)
                        outSlotPort[ch].portType = portType;
                    if (mux.Outport[ch] == null)
                    {
                        ClsMUXOutput op = new ClsMUXOutput((byte)ch);
                        mux.Outport[ch] = op;
                    }
                    addMuxChNodes(tvOutput, outSlotPort[ch]);
                }
                rt = true;
            }
            return rt;

        }



        #region 私有方法
        /// <summary>
        /// Rebuilds a tree from scratch with one top-level node per slot in the first portNum
        /// entries whose type is not 0xFF. Each of these nodes gets three children: program list,
        /// CAT and PIDs. Returns whether any node was built, and enables the tree to match.
        /// </summary>
        private bool UpdateMuxChNodes(TreeView tv, ClsSlotPort[] port, int portNum)
        {
            bool rt = false;
            //生成树结点
            tv.Nodes.Clear();
            DRAMEVAN_ClsIni MyIni = new DRAMEVAN_ClsIni(iniPath);

            for (int i = 0; port != null && i < portNum; i++)
            {
                if (port[i] != null && port[i].portType != 0xFF)
                {
                    // The channel node and its three children share this tag, so a handler can
                    // find the channel from any of the four nodes. Every top-level node's Tag must
                    // be a nodeTag, because the lookups below cast it.
                    nodeTag TAG = new nodeTag();
                    TAG.ch = i;
                    TAG.srcCh = (byte)i;
                    TreeNode nd = new TreeNode(getChName(port[i]));
                    nd.ImageIndex = (int)ChICO.chunlock;
                    nd.SelectedImageIndex = (int)ChICO.chunlock;
                    nd.Tag = TAG;

                    prgListNodeText = MyIni.GetString("Multiplexer", "ProgramList.Text");
                    // A fresh rebuild starts every count label at "(0)".
                    TreeNode nd1 = new TreeNode(prgListNodeText +"(0)");
                    nd1.ImageIndex = (int)ChICO.programList;
                    nd1.SelectedImageIndex = (int)ChICO.programList;
                    nd1.Tag = TAG;
                    nd.Nodes.Add(nd1);

                    TreeNode nd2 = new TreeNode("CAT(0)");
                    nd2.ImageIndex = (int)ChICO.cat;
                    nd2.SelectedImageIndex = (int)ChICO.cat;
                    nd2.Tag = TAG;
                    nd.Nodes.Add(nd2);

                    TreeNode nd3 = new TreeNode("PIDs(0)");
                    nd3.ImageIndex = (int)ChICO.pids;
                    nd3.SelectedImageIndex = (int)ChICO.pids;
                    nd3.Tag = TAG;
                    nd.Nodes.Add(nd3);

                    tv.Nodes.Add(nd);
                }
            }
            if (tv.Nodes.Count > 0)
            {
                rt = true;
                // Selecting the first node lets the tree's selection events update the detail
                // view.
                tv.SelectedNode = tv.Nodes[0];
            }
            else
            {
                // An empty tree has no node to select, so the matching AfterSelect handler is
                // called directly to update the view for "nothing selected".
                if (tv == tvInput)
                    tvInput_AfterSelect(tvInput, null);
                else if (tv == tvOutput)
                    tvOutput_AfterSelect(tvOutput, null);
            }
            tv.Enabled = rt;

            return rt;
        }
        /// <summary>
        /// Adds one channel node, or only renames it if a node with that channel is already
        /// present. A port that is null or typed 0xFF is ignored.
        /// </summary>
        private void addMuxChNodes(TreeView tv, ClsSlotPort port)
        {
            if (port == null || port.portType == 0xFF)
                return;
            bool node_exist = false;
            // The search goes by the channel number in the tag, not by tree position, because
            // nodes are appended and can end up out of channel order.
            for (int i = 0; i < tv.Nodes.Count; i++)
            {
                if (((nodeTag)tv.Nodes[i].Tag).ch == port.ch_id)
                {
                    tv.Nodes[i].Text = getChName(port);
                    node_exist = true;
                    break;
                }
            }
            if (node_exist == false)
            {               
                DRAMEVAN_ClsIni MyIni = new DRAMEVAN_ClsIni(iniPath);
                nodeTag TAG = new nodeTag();
                TAG.ch = port.ch_id;
                TAG.srcCh = (byte)port.ch_id;
                     TreeNode nd = new TreeNode(getChName(port));
                    nd.ImageIndex = (int)ChICO.chunlock;
                    nd.SelectedImageIndex = (int)ChICO.chunlock;
                    nd.Tag = TAG;

                    // Nodes added here are labelled without the "(0)" count that a full rebuild
                    // adds.
                    TreeNode nd1 = new TreeNode(MyIni.GetString("Multiplexer", "ProgramList.Text"));
                    nd1.ImageIndex = (int)ChICO.programList;
                    nd1.SelectedImageIndex = (int)ChICO.programList;
                    nd1.Tag = TAG;
                    nd.Nodes.Add(nd1);

                    TreeNode nd2 = new TreeNode("CAT");
                    nd2.ImageIndex = (int)ChICO.cat;
                    nd2.SelectedImageIndex = (int)ChICO.cat;
                    nd2.Tag = TAG;
                    nd.Nodes.Add(nd2);

                    TreeNode nd3 = new TreeNode("PIDs");
                    nd3.ImageIndex = (int)ChICO.pids;
                    nd3.SelectedImageIndex = (int)ChICO.pids;
                    nd3.Tag = TAG;
                    nd.Nodes.Add(nd3);

                    tv.Nodes.Add(nd);
                // Re-enables the tree, which may have been disabled while it was empty.
                tv.Enabled = true;
                // The current selection is kept; the first node is selected only when nothing is
                // selected.
                if (tv.SelectedNode == null)
                tv.SelectedNode = tv.Nodes[0];
            }
        }
        /// <summary>
        /// Removes the first top-level node tagged with the given channel. Nothing happens when no
        /// node matches.
        /// </summary>
        private void delMuxChNodes(TreeView tv, int ch)
        {
            for (int i = 0; i < tv.Nodes.Count; i++)
            {
                if (((nodeTag)tv.Nodes[i].Tag).ch == ch)
                {
                    tv.Nodes[i].Remove();
                    break;
                }
            }
            // If the tree is now empty, no selection event fires, so the handler is called
            // directly, as in UpdateMuxChNodes.
            if (tv.Nodes.Count == 0)
            {
                if (tv == tvInput)
                    tvInput_AfterSelect(tvInput, null);
                else if (tv == tvOutput)
                    tvOutput_AfterSelect(tvOutput, null);
            }
        }
        /// <summary>
        /// Returns a suffix naming the reserved MPEG-TS/DVB table carried on a PID. For example
        /// 0x0011 gives ":SDT/BAT". Any other PID gives an empty string.
        /// </summary>
        private string siNodeText(UInt16 pid)
        {
            string rt;
            if (pid == 0x0000)
                rt = ":PAT";
            else if (pid == 0x0001)
                rt = ":CAT";
            else if (pid == 0x0002)
                rt = ":TSDT";
            else if (pid == 0x0010)
                rt = ":NIT";
            else if (pid == 0x0011)
                rt = ":SDT/BAT";
            else if (pid == 0x0012)
                rt = ":EIT";
            else if (pid == 0x0013)
                rt = ":ST";
            else if (pid == 0x0014)
                rt = ":TDT/TOT/ST";
            else
                rt = "";
            return rt;
        }
        /// <summary>
        /// Finds a channel's top-level node by the channel number in its tag and returns null when
        /// none matches. Tree position can differ from the channel number.
        /// </summary>
        private TreeNode GetMuxChNode(TreeView tv, int ch)
        {
            TreeNode nd = null;
            for (int i = 0; i < tv.Nodes.Count; i++)
            {
                if (((nodeTag)tv.Nodes[i].Tag).ch == ch)
                {
                    nd = tv.Nodes[i];
                    break;
                }
            }
            return nd;
        }
        #endregion

    }
}
