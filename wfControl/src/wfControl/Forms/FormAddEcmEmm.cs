using System;
using System.Windows.Forms;
using GarviRix;

namespace wfControl
{
    /// <summary>
    /// Picks one of the PIDs already mapped to the output and the CA system id of the ECM (PMT) or
    /// EMM (CAT) entry that points at it.
    /// </summary>
    public partial class FormAddEcmEmm : Form
    {
        public ushort newPID = 0x1FFF;
        public ushort casID;
        public byte src;

        public FormAddEcmEmm(string iniPath, ulong[] pidlist, bool isEcm)
        {
            InitializeComponent();
            Text = new DRAMEVAN_ClsIni(iniPath).GetString("Multiplexer", isEcm ? "Output.Menu.AddECM.Text" : "Output.Menu.AddEMM.Text");
            FormAddPmtStream.FillPIDs(comboBoxPID, pidlist);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ValueItem pid = (ValueItem)comboBoxPID.SelectedItem;
            if (pid != null)
            {
                newPID = (ushort)(pid.Value & 0x1FFF);
                src = (byte)(pid.Value >> 13);
            }
            casID = (ushort)numCasID.Value;
        }
    }
}
