/*
 * Shows the ASI packet mode as a check box and copies its state into packetMode on Accept.
 */
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The ASI output's packet mode.
    /// </summary>
    public class FormASI_MODE : FormEdit
    {
        private CheckBox checkPacket = new CheckBox();
        public bool packetMode;

        public FormASI_MODE(bool packetMode)
            : base(null, "FormASI_MODE")
        {
            // The parameter shadows the field here, so the public packetMode stays false until
            // Accept copies the box back.
            checkPacket.Checked = packetMode;
            Add(Say("PacketMode.Text"), checkPacket);
        }

        protected override bool Accept()
        {
            packetMode = checkPacket.Checked;
            return true;
        }
    }
}
