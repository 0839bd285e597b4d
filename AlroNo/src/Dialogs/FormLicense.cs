using System.Text;
using System.Windows.Forms;
using AlroNo;

namespace S_License
{
    /// <summary>
    /// The device licence: shows its licence ID and takes the serial typed, which goes to the
    /// device unchanged; the device checks it.
    /// </summary>
    public class FormLicense : FormEdit
    {
        private TextBox textSN;
        public byte[] LicSN;

        public FormLicense(byte[] licenseID, byte[] bufferSN)
            : base(null, "FormLicense")
        {
            // The ID's digits, whether the record holds them as numbers or as characters.
            char[] id = new char[licenseID.Length];
            for (int i = 0; i < id.Length; i++)
                id[i] = licenseID[i] < 10 ? (char)('0' + licenseID[i]) : (char)licenseID[i];
            AddText(Say("ID.Text"), new string(id)).ReadOnly = true;
            textSN = AddText(Say("SN.Text"), Encoding.Default.GetString(bufferSN));
        }

        protected override bool Accept()
        {
            LicSN = Encoding.Default.GetBytes(textSN.Text);
            return true;
        }
    }
}
