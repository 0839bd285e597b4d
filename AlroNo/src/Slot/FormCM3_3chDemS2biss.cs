using System.Windows.Forms;
using CM3.BISSdes;

namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel S2 BISS card (port type 0x1E): the card's panel (CM3),
    /// handed its parameters and the TS of its three inputs. The panel's tuner and get-parameter
    /// commands go to the device through FormMain, which hands the card's TT replies to Parser and
    /// each read that ends while the dialog is open to ReadDone.
    /// </summary>
    public partial class FormCM3_3chDemS2biss : Form, ISlotTTMsg
    {
        private int firstCh;
        // The input whose tuner was just set: searched once the device has taken the tuner; -1 none.
        private int searchCh = -1;

        public FormCM3_3chDemS2biss(string iniPath, byte[] param, int firstCh, byte[] ts1, byte[] ts2, byte[] ts3)
        {
            InitializeComponent();
            this.firstCh = firstCh;
            cM3BISSdes_UserControl1.iniFiless = iniPath;
            cM3BISSdes_UserControl1.S2biss_TSbuf1 = ts1;
            cM3BISSdes_UserControl1.S2biss_TSbuf2 = ts2;
            cM3BISSdes_UserControl1.S2biss_TSbuf3 = ts3;
            cM3BISSdes_UserControl1.CM3BISSdes_buf = param;
        }

        /// <summary>
        /// The card's parameters packed from the panel.
        /// </summary>
        public byte[] updateInBuf
        {
            get { return cM3BISSdes_UserControl1.CM3BISSdes_buf; }
        }

        /// <summary>
        /// The card's TT reply: its parameters (the device UID).
        /// </summary>
        public void Parser(byte[] msg)
        {
            cM3BISSdes_UserControl1.S2biss_Prarmbuf = msg;
        }

        /// <summary>
        /// A read of the device has ended. The one that follows a tuner change starts the search of
        /// that input, once FormMain has ended the session; the one that ends the search gives the
        /// panel the programs of the card's three inputs.
        /// </summary>
        public void ReadDone(wfControl.Multiplexer mux)
        {
            if (searchCh >= 0)
            {
                int ch = searchCh;
                searchCh = -1;
                BeginInvoke((MethodInvoker)delegate { ((FormMain)Owner).slotS2bissSearch(ch); });
                return;
            }
            cM3BISSdes_UserControl1.S2biss_TSbuf1 = mux.GetInputTS(firstCh);
            cM3BISSdes_UserControl1.S2biss_TSbuf2 = mux.GetInputTS(firstCh + 1);
            cM3BISSdes_UserControl1.S2biss_TSbuf3 = mux.GetInputTS(firstCh + 2);
        }

        /// <summary>
        /// An input's "set tuner and search": the block's table index (the high nibble of its second
        /// byte) names the input of the card.
        /// </summary>
        private void cM3BISSdes_UserControl1_SetTuner(object sender, MyEventArgs e)
        {
            searchCh = firstCh + (e.msg[1] >> 4);
            ((FormMain)Owner).slotS2bissParam(searchCh, e.msg);
        }

        private void cM3BISSdes_UserControl1_GetPrarm(object sender, MyEventArgs e)
        {
            ((FormMain)Owner).slotS2bissGetParam(firstCh, e.msg);
        }
    }
}
