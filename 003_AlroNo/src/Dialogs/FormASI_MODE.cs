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
            : base("ASI Out Mode")
        {
            checkPacket.Checked = packetMode;
            Add("Packet mode", checkPacket);
        }

        protected override bool Accept()
        {
            packetMode = checkPacket.Checked;
            return true;
        }
    }
}
