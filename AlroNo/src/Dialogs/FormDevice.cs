using System.Net;
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// Name and IP address of a device of the list (the device toolbar's Add and Setting).
    /// </summary>
    public class FormDevice : FormEdit
    {
        private TextBox textName, textIP;
        public string DevName;
        public IPAddress IP;

        public FormDevice(string name, IPAddress ip)
            : base(null, "FormDevice")
        {
            textName = AddText(Say("Name.Text"), name);
            textIP = AddText(Say("IP.Text"), ip == null ? "" : ip.ToString());
        }

        protected override bool Accept()
        {
            IP = ParseIP(textIP);
            // The list is kept as "{a, b}" in the ini, so a name holds no comma or brace.
            DevName = textName.Text.Replace(",", " ").Replace("{", "(").Replace("}", ")").Trim();
            return IP != null;
        }
    }
}
