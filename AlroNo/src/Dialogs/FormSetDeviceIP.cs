/*
 * Shows the device's IP, mask and gateway as text fields, plus a six-byte hex box for the MAC only
 * when one is given, and parses them back into the public fields on Accept.
 */
using System.Net;
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The device's new network address: IP, mask, gateway and, when the device gave one, MAC.
    /// </summary>
    public class FormSetDeviceIP : FormEdit
    {
        private TextBox textIP, textSubIP, textGateway;
        private HexEditBox.HexEditBox boxMAC = null;
        public IPAddress IP, subIP, Gateway;
        public byte[] MAC;

        public FormSetDeviceIP(IPAddress ip, IPAddress subIP, IPAddress gateway, byte[] mac, string iniPath)
            : base(iniPath, "FormSetDeviceIP")
        {
            textIP = AddText(Say("IP.Text"), ip.ToString());
            textSubIP = AddText(Say("SubIP.Text"), subIP.ToString());
            textGateway = AddText(Say("Gateway.Text"), gateway.ToString());
            if (mac != null)
            {
                boxMAC = new HexEditBox.HexEditBox();
                boxMAC.ByteNum = 6;
                boxMAC.Bytes = mac;
                Add(Say("MAC.Text"), boxMAC);
            }
        }

        protected override bool Accept()
        {
            IP = ParseIP(textIP);
            // Parsing stops at the first field for which ParseIP gives null, leaving the later
            // fields null and making Accept return false, so a non-null Gateway means all three
            // parsed.
            subIP = IP == null ? null : ParseIP(textSubIP);
            Gateway = subIP == null ? null : ParseIP(textGateway);
            MAC = boxMAC == null ? null : boxMAC.Bytes;
            return Gateway != null;
        }
    }
}
