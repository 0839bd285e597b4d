/*
 * Passes the packet buffer to a ClsSDT and fills the form from its IDs, version and services.
 * Picking a service in the list shows that service object in the property grid, which edits it in
 * place. OK writes the version back and copies sdt.ts into ts.
 */
using System;
using System.Windows.Forms;
using DVB.TS.table.SDT;
using GarviRix;

namespace wfControl
{
    /// <summary>
    /// Edits an output's SDT: its version and each service (name, provider, type, flags) in a
    /// property grid. ts holds the SDT packets, after OK the edited ones.
    /// </summary>
    public partial class FormEditSDT : Form
    {
        public byte[] ts;
        private ClsSDT sdt = new ClsSDT();

        public FormEditSDT(string iniPath, byte[] ts)
        {
            InitializeComponent();
            Text = new DRAMEVAN_ClsIni(iniPath).GetString("Multiplexer", "Output.Menu.EditSDT.Text");
            this.ts = ts;
            sdt.ts = ts;
            labelID.Text = string.Format("TS ID: {0:D}   Original network ID: {1:D}", sdt.ts_id, sdt.networkID);
            numVer.Value = sdt.Ver;
            for (int i = 0; i < sdt.serviceNum; i++)
                listBoxService.Items.Add(sdt.ServiceList[i].service_id + ": " + sdt.ServiceList[i].ProgramName);
            // Setting index 0 raises SelectedIndexChanged, so the grid opens on the first service;
            // with no services the grid stays empty.
            if (listBoxService.Items.Count > 0)
                listBoxService.SelectedIndex = 0;
        }

        private void listBoxService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxService.SelectedIndex >= 0)
                propertyGridService.SelectedObject = sdt.ServiceList[listBoxService.SelectedIndex];
        }

        private void propertyGridService_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            int i = listBoxService.SelectedIndex;
            // The grid has already changed the service object, so only this row's text is rebuilt,
            // in the constructor's format.
            listBoxService.Items[i] = sdt.ServiceList[i].service_id + ": " + sdt.ServiceList[i].ProgramName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The cast drops any fraction; numVer's maximum of 31 keeps the value within a byte.
            sdt.Ver = (byte)numVer.Value;
            ts = sdt.ts;
        }
    }
}
