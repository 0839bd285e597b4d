using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the H.264 HD Encoder card (port type 0x10): the panel of wfCmHdEnc46
    /// shows the slot's parameter bytes, and OK returns the panel's buffer as newParam.
    /// </summary>
    public partial class FormH264EN_HD : Form
    {
        public byte[] newParam = null;

        public FormH264EN_HD(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni ini = new ClsFenbenoIni(iniPath);
            this.Text = ini.GetString("FormH46", "FormH264EN_HD.Text");
            this.buttonOK.Text = ini.GetString("FormH46", "buttonOK.Text");
            this.buttonCancel.Text = ini.GetString("FormH46", "buttonCancel.Text");
            // The panel takes its texts and option lists before the buffer it shows.
            this.h46_UserControl1.iniFiless = iniPath;
            this.h46_UserControl1.h46_buf = param;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            newParam = this.h46_UserControl1.h46_buf;
        }
    }
}
