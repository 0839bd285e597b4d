using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel AV/SDI card (port type 0x1A): the panel of wfcm3AVSDI
    /// shows the slot's parameter bytes, and OK returns the panel's buffer as newParam.
    /// </summary>
    public partial class Formcm3chAVSDI : Form
    {
        public byte[] newParam = null;

        public Formcm3chAVSDI(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni ini = new ClsFenbenoIni(iniPath);
            this.Text = ini.GetString("FormAVSDI", "Formcm3chAVSDI.Text");
            this.buttonOK.Text = ini.GetString("FormAVSDI", "buttonOK.Text");
            this.buttonCancel.Text = ini.GetString("FormAVSDI", "buttonCancel.Text");
            // The panel takes its texts and option lists before the buffer it shows.
            this.avsdI_UserControl1.iniFiless = iniPath;
            this.avsdI_UserControl1.AVSDI_buf = param;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            newParam = this.avsdI_UserControl1.AVSDI_buf;
        }
    }
}
