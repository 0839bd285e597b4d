/*
 * Holds the constants the control's code shares: the lead byte that marks a parameter block or an
 * upgrade block, the PID written when no program is selected, and the audio descriptor tags.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace xAvsPlusDec
{
    public partial class xAvsPlusDecControl : UserControl
    {
        /// <summary>
        /// ShowParam accepts either flag as the buffer's first byte, and AssembleMsg writes the
        /// update flag only when the upgrade box is checked.
        /// </summary>
        const byte DECODER_PARAM_FLAG = 0xf1;
        const byte DECODER_UPDATE_FLAG = 0xf2;
        const short PID_INVALID = 0x1fff;
        const byte DESCRIBE_AC3_TAG = 0x6a;
        const byte DESCRIBE_EAC3_TAG = 0x7A;
        const byte DESCRIBE_DRA_TAG = 0xA0;
        const byte DECODER_AC3_TYPE = 0x81;
        const byte DECODER_DRA_TYPE = 0x82;
        /// <summary>
        /// Looked up in the directory given through iniFilePath.
        /// </summary>
        const string file = "decoderV2.ini";
    }
}
