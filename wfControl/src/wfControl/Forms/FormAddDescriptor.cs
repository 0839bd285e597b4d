using System;
using System.Windows.Forms;
using GarviRix;

namespace wfControl
{
    /// <summary>
    /// Edits the bytes of one descriptor (tag, length, body) in the hex editor; after OK buf holds
    /// them.
    /// </summary>
    public partial class FormAddDescriptor : Form
    {
        public byte[] buf;

        public FormAddDescriptor(string iniPath, byte[] descriptor)
        {
            InitializeComponent();
            Text = new DRAMEVAN_ClsIni(iniPath).GetString("Multiplexer", "Output.Menu.AddDesciptor.Text");
            hexEditor1.buffer = descriptor;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            buf = hexEditor1.buffer;
        }
    }
}
