using System;
using System.Windows.Forms;
using wfControl.MUX;
using wfControl.SCRAMBLER;

namespace wfControl
{
    /// <summary>
    /// Editor of the scrambler entries (ClsScrambler): a list of ECMs (output, program, CA system
    /// id, PID) and EMMs (CA system id, PID) to add to and remove from. Bound to a Multiplexer it
    /// shows the output program names and follows renumbered programs.
    /// </summary>
    public partial class Scrambler : UserControl
    {
        private ClsScrambler scrambler = new ClsScrambler();
        private ClsMUX mux;

        public Scrambler()
        {
            InitializeComponent();
            comboBoxType.SelectedIndex = 0;
        }

        public ClsScrambler getScrambler()
        {
            return scrambler;
        }

        public void bindInport(ClsMUX mux)
        {
            this.mux = mux;
            updataUI = true;
        }

        public void unbindInport()
        {
            mux = null;
            updataUI = true;
        }

        /// <summary>
        /// Setting true redraws the list from the entries.
        /// </summary>
        public bool updataUI
        {
            get { return false; }
            set
            {
                if (!value) return;
                listViewEntry.Items.Clear();
                foreach (ClsScrambler.ClsEntry e in scrambler.entries)
                {
                    string prg = "", outCh = "";
                    if (e.isEcm)
                    {
                        outCh = (e.outCh + 1).ToString();
                        prg = e.programNumber.ToString();
                        if (mux != null && e.outCh < mux.outportNum && mux.Outport[e.outCh] != null)
                            prg += " " + mux.Outport[e.outCh].sdt.getProgramName(e.programNumber);
                    }
                    listViewEntry.Items.Add(new ListViewItem(new string[] {
                        e.isEcm ? "ECM" : "EMM", outCh, prg, string.Format("0x{0:X4}", e.casID), e.PID.ToString() }));
                }
            }
        }

        /// <summary>
        /// Moves the ECMs of a program whose output or number changed.
        /// </summary>
        public void updataSID(int oldCh, ushort oldSid, int newCh, ushort newSid)
        {
            foreach (ClsScrambler.ClsEntry e in scrambler.entries)
            {
                if (e.isEcm && e.outCh == oldCh && e.programNumber == oldSid)
                {
                    e.outCh = (byte)newCh;
                    e.programNumber = newSid;
                }
            }
            updataUI = true;
        }

        /// <summary>
        /// The entries hold no stream PIDs, so a changed stream PID only redraws the list.
        /// </summary>
        public void updataEsPID(int oldCh, ushort oldPid, int newCh, ushort newPid)
        {
            updataUI = true;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            ClsScrambler.ClsEntry entry = new ClsScrambler.ClsEntry();
            entry.isEcm = comboBoxType.SelectedIndex == 0;
            entry.outCh = entry.isEcm ? (byte)(numOutput.Value - 1) : (byte)0;
            entry.programNumber = entry.isEcm ? (ushort)numProgram.Value : (ushort)0;
            entry.casID = (ushort)numCasID.Value;
            entry.PID = (ushort)numPID.Value;
            scrambler.entries.Add(entry);
            updataUI = true;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            for (int i = listViewEntry.SelectedIndices.Count - 1; i >= 0; i--)
                scrambler.entries.RemoveAt(listViewEntry.SelectedIndices[i]);
            updataUI = true;
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numOutput.Enabled = numProgram.Enabled = comboBoxType.SelectedIndex == 0;
        }
    }
}
