using System;
using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the GX3201 Decoder card (port type 0x0C) in the panel of xGX3201Dec: the
    /// card's parameter message in; on OK, newParam holds the commands the panel builds from it.
    /// </summary>
    public partial class FormxGX3201Dec : Form
    {
        public byte[] newParam = null;

        public FormxGX3201Dec(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni xIni = new ClsFenbenoIni(iniPath);
            Text = xIni.GetString("FormxGX3201Dec", "Text");
            btnOK.Text = xIni.GetString("FormxGX3201Dec", "btnOK.Text");
            btnCancel.Text = xIni.GetString("FormxGX3201Dec", "btnCancel.Text");
            xGX3201DecControl1.paramMsg = param;
        }

        private void FormxGX3201Dec_Load(object sender, EventArgs e)
        {
            // Mono reports a list's selection only once the list has its window. Channel 2's list
            // sits on a tab not shown yet: without this, OK would leave out channel 2's command.
            IntPtr handle = xGX3201DecControl1.Controls.Find("ch2Pglist", true)[0].Handle;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            newParam = xGX3201DecControl1.paramMsg;
        }
    }
}
