using System.Windows.Forms;
using AlroNo.iniFile;

namespace AlroNo
{
    /// <summary>
    /// Settings of the DVB-C/T CTTB Modulator card (port type 0x1C) in the panel of xDvbCTTB:
    /// its six parameter bytes in, the edited ones out of GetParamBuffer.
    /// </summary>
    public partial class FormSlotDvbCTTB : Form
    {
        public FormSlotDvbCTTB(string iniPath, byte[] param)
        {
            InitializeComponent();
            ClsFenbenoIni xIni = new ClsFenbenoIni(iniPath);
            Text = xIni.GetString("SlotDvbCTTB", "Text");
            btnOK.Text = xIni.GetString("SlotDvbCTTB", "btnOK.Text");
            btnCancel.Text = xIni.GetString("SlotDvbCTTB", "btnCancel.Text");
            xDvbCTTB1.iniFile = iniPath;
            xDvbCTTB1.param = param;
        }

        public byte[] GetParamBuffer()
        {
            return xDvbCTTB1.param;
        }
    }
}
