using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 HD Decoder card (port type 0x18) in the panel of xCm3HdDec: the
    /// program of the output TS it decodes, its PIDs, volume, track and formats.
    /// </summary>
    public partial class FormSlotCm3HdDec : Form
    {
        public FormSlotCm3HdDec(string appPath, string iniPath, byte[] param, byte[] outTS)
        {
            InitializeComponent();
            // The panel's fixed size would clip its content where the dialog's font scales it (Mono).
            this.xCm3HdDec1.MaximumSize = System.Drawing.Size.Empty;
            this.xCm3HdDec1.iniFilePath = appPath;
            this.xCm3HdDec1.PostBoardData(param, outTS);
        }

        public byte[] GetSysParamBuffer()
        {
            return this.xCm3HdDec1.sysParam;
        }
    }
}
