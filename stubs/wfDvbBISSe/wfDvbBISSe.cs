// Stand-in for the BISS-E library (wfDvbBISSe), which can't be had: the authentication control
// WfDvbBISSe and the DvbBISSe.Verify* checks that CM3 calls. A plain stand-in: the control only
// says that the library is missing, and every check reports failure (0).
using System.Windows.Forms;

namespace wfDvbBISSe
{
    public class WfDvbBISSe : UserControl
    {
        public WfDvbBISSe()
        {
            Controls.Add(new Label { Text = "The BISS-E library is not available.", AutoSize = true });
        }
    }

    public static class DvbBISSe
    {
        public static uint VerifyO(string seed)
        {
            return 0;
        }

        public static uint VerifyT(string seed)
        {
            return 0;
        }

        public static uint VerifyH(string seed)
        {
            return 0;
        }
    }
}
