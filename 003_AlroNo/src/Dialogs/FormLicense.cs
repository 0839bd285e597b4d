using System;
using System.Windows.Forms;
using AlroNo;

namespace S_License
{
    /// <summary>
    /// The device licence: shows its licence ID and edits the serial, which goes to the device
    /// unchanged; the device checks it.
    /// </summary>
    public class FormLicense : FormParamDlg
    {
        public FormLicense(byte[] licenseID, byte[] bufferSN)
            : base("License SN", bufferSN)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = BitConverter.ToString(licenseID);
            Add("License ID", label);
        }

        public byte[] LicSN
        {
            get { return newParam; }
        }
    }
}
