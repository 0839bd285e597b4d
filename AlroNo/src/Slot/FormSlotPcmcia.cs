using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// Settings of the PCMCIA CI card (port type 0x12) in the panel of xPcmcia: the tuner, its
    /// search and the programs of the card's input to descramble. A search goes to the device
    /// through FormMain.slotCiSetTuner.
    /// </summary>
    public partial class FormSlotPcmcia : Form, ISlotParamDlg
    {
        private int ch_id;

        public FormSlotPcmcia(string appPath, string iniPath, int ch_id, byte[] param, byte[] inTS)
        {
            InitializeComponent();
            this.ch_id = ch_id;
            this.xPcmciaControl1.iniFile = appPath;
            this.xPcmciaControl1.xPcmciaIni(param, inTS);
        }

        public byte[] GetSysParamBuffer()
        {
            return this.xPcmciaControl1.sysParam;
        }

        public byte[] GetSetParamBuffer()
        {
            return this.xPcmciaControl1.outParam;
        }

        private void xPcmciaControl1_PostMessage(object sender, xPcmcia.xPcmciaEvent.PostEventArgs e)
        {
            ((FormMain)this.Owner).slotCiSetTuner(this.ch_id, e.msg);
        }
    }
}
