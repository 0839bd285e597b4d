using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the HDMI to SDI card (port type 0x13) in the panel of xHdmi2Sdi, which reads
    /// its texts from hdmi2sdi.ini in the program's folder (appPath): the card's parameters in; on
    /// OK, newParam holds the edited ones (null when they could not be shown).
    /// </summary>
    public partial class FormSlotHdmi2Sdi : Form
    {
        public byte[] newParam = null;

        public FormSlotHdmi2Sdi(string appPath, string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni xIni = new ClsFenbenoIni(iniPath);
            Text = xIni.GetString("FormSlotHdmi2Sdi", "Text");
            btnOK.Text = xIni.GetString("FormSlotHdmi2Sdi", "btnOK.Text");
            btnCancel.Text = xIni.GetString("FormSlotHdmi2Sdi", "btnCancel.Text");
            xHdmi2SdiControl1.iniFile = appPath;
            xHdmi2SdiControl1.xHdmi2SdiIni(param);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            newParam = xHdmi2SdiControl1.sysParam;
        }
    }
}
