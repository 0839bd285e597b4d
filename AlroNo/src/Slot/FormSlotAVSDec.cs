using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// Settings of the AVS+ Decoder card (port types 0x0F, 0x11) in the panel of xAvsPlusDec:
    /// the programs its two decoders play from the two TS FormMain hands it, their parameters and
    /// the firmware upgrade.
    /// </summary>
    public partial class FormSlotAVSDec : Form
    {
        public FormSlotAVSDec(string appPath, string iniPath, byte[] inTS, byte[] ts2, byte[] param, string outName)
        {
            InitializeComponent();
            this.xAvsPlusDecControl1.iniFilePath = appPath;
            // Without a name for the second TS the panel keeps its own.
            if (outName == null)
                this.xAvsPlusDecControl1.SetCompnent(inTS, ts2, param);
            else
                this.xAvsPlusDecControl1.SetCompnent(inTS, ts2, param, outName);
        }

        public byte[] newParam
        {
            get { return this.xAvsPlusDecControl1.sysParam; }
        }
    }
}
