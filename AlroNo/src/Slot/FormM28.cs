using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the M28 Encoder card (port types 0x14, 0x15) in the MPEG-2/H.264 encoder panel
    /// of wfMpeg2EncM28: the slot's parameters go into the panel, OK gives its buffer as newParam.
    /// </summary>
    public partial class FormM28 : Form
    {
        public byte[] newParam = null;

        public FormM28(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni ini = new ClsFenbenoIni(iniPath);
            this.Text = ini.GetString("SlotM28MPEG2En", "Form.Text");
            this.buttonOK.Text = ini.GetString("SlotM28MPEG2En", "OK.Text");
            this.buttonCancel.Text = ini.GetString("SlotM28MPEG2En", "Cancel.Text");
            // The ini first: the panel matches the bytes against the tags of its lists.
            this.m28_UserControl1.iniFiless = iniPath;
            this.m28_UserControl1.M28_buf = param;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            newParam = this.m28_UserControl1.M28_buf;
        }
    }
}
