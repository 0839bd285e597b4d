using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the DVB-T2 Modulator card (port type 0x1D) in the panel of xModT2: it shows
    /// the card's parameters (its reply) and, on OK, GetParamBuffer gives the request built from
    /// them (null when the panel rejected the block and hid its groups, so nothing is sent).
    /// </summary>
    public partial class FormSlotModT2 : Form
    {
        private byte[] newParam = null;

        public FormSlotModT2(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni xIni = new ClsFenbenoIni(iniPath);
            Text = xIni.GetString("FormSlotModT2", "Text");
            btnOK.Text = xIni.GetString("FormSlotModT2", "btnOK.Text");
            btnCancel.Text = xIni.GetString("FormSlotModT2", "btnCancel.Text");
            xModT21.iniFile = iniPath;
            xModT21.param = param;
        }

        public byte[] GetParamBuffer()
        {
            return newParam;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (xModT21.Controls["gbParameter"].Visible)
            {
                newParam = xModT21.param;
            }
        }
    }
}
