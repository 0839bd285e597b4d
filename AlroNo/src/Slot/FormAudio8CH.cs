using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the 8-Channel Audio Encoder card (port type 0x16) in the panel of
    /// wfAudioEnc8ch: the slot's parameters go into the panel, OK gives its buffer as newParam.
    /// </summary>
    public partial class FormAudio8CH : Form
    {
        public byte[] newParam = null;

        public FormAudio8CH(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni ini = new ClsFenbenoIni(iniPath);
            this.Text = ini.GetString("FormAudio8ch", "Form.Text");
            this.buttonOK.Text = ini.GetString("FormAudio8ch", "OK.Text");
            this.buttonCancel.Text = ini.GetString("FormAudio8ch", "Cancel.Text");
            // The ini first: the panel matches the bytes against the tags of its lists.
            this.dspAudio_UserControl1.iniFiless = iniPath;
            this.dspAudio_UserControl1.Enc8ch_buf = param;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            newParam = this.dspAudio_UserControl1.Enc8ch_buf;
        }
    }
}
