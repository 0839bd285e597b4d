using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel Transcoder HD card (port type 0x19): the panel of
    /// wfCmHdDecEncH46 shows the slot's parameter bytes, and each channel decodes a program of
    /// one of the streams FormMain hands in (two inputs and an output, with their names). OK
    /// returns the panel's buffer as newParam.
    /// </summary>
    public partial class FormCM3_3chTc01HD : Form
    {
        public byte[] newParam = null;

        public FormCM3_3chTc01HD(string iniPath, byte[] param, byte[] inTS1, byte[] inTS2, byte[] outTS, string inName1, string inName2, string outName)
        {
            InitializeComponent();
            ClsFenbenoIni ini = new ClsFenbenoIni(iniPath);
            this.Text = ini.GetString("3chTc01HDdecEnc", "FormCM3_3chTc01HD.Text");
            this.buttonOK.Text = ini.GetString("3chTc01HDdecEnc", "buttonOK.Text");
            this.buttonCancel.Text = ini.GetString("3chTc01HDdecEnc", "buttonCancel.Text");
            // The panel takes its texts, then the source names and streams, so that the buffer
            // finds each channel's source and program in its lists.
            this.hdDecEncH46_UserControl1.iniFiless = iniPath;
            this.hdDecEncH46_UserControl1.ts_name1 = inName1;
            this.hdDecEncH46_UserControl1.ts_name2 = inName2;
            this.hdDecEncH46_UserControl1.ts_name = outName;
            this.hdDecEncH46_UserControl1.DecEncH46_TSbuf1 = inTS1;
            this.hdDecEncH46_UserControl1.DecEncH46_TSbuf2 = inTS2;
            this.hdDecEncH46_UserControl1.DecEncH46_TSbuf = outTS;
            this.hdDecEncH46_UserControl1.DecEncH46_buf = param;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            newParam = this.hdDecEncH46_UserControl1.DecEncH46_buf;
        }
    }
}
