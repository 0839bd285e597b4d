using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 PCMCIA CI card (port type 0x17) in the panel of xCm3Pcmcia: its two
    /// tuners, the CAM sources and the programs of the slot's two inputs to descramble. Set sends
    /// the tuners to the device through FormMain.slotCiSetTuner.
    /// </summary>
    public partial class FormSlotCm3Pcmcia : Form, ISlotParamDlg
    {
        private int ch_id;

        public FormSlotCm3Pcmcia(string appPath, string iniPath, int ch_id, byte[] param, byte[] ts1, byte[] ts2)
        {
            InitializeComponent();
            // The panel's fixed size would clip its content where the dialog's font scales it (Mono).
            this.xCm3PcmciaControl1.MaximumSize = System.Drawing.Size.Empty;
            this.ch_id = ch_id;
            this.xCm3PcmciaControl1.iniFilePath = appPath;
            this.xCm3PcmciaControl1.PostBoardData(param, ts1, ts2);
        }

        public byte[] GetSysParamBuffer()
        {
            return this.xCm3PcmciaControl1.sysParam;
        }

        public byte[] GetSetParamBuffer()
        {
            return this.xCm3PcmciaControl1.outParam;
        }

        private void xCm3PcmciaControl1_SetBasicParam(object sender, xCm3Pcmcia.xCm3PcmciaEventArgs e)
        {
            ((FormMain)this.Owner).slotCiSetTuner(this.ch_id, e.msg);
        }
    }
}
