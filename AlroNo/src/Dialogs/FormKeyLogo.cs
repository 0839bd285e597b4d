/*
 * Shows the key logo bytes as text decoded with the system default encoding, or an empty box when
 * keyLogo is null, and encodes the edited text back the same way into logo on Accept.
 */
using System.Text;
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The device's key logo, as text.
    /// </summary>
    public class FormKeyLogo : FormEdit
    {
        private TextBox textLogo;
        public byte[] logo;

        public FormKeyLogo(byte[] keyLogo, string iniPath)
            : base(iniPath, "FormKeyLogo")
        {
            textLogo = AddText(Say("Logo.Text"), keyLogo == null ? "" : Encoding.Default.GetString(keyLogo));
        }

        protected override bool Accept()
        {
            logo = Encoding.Default.GetBytes(textLogo.Text);
            return true;
        }
    }
}
