/*
 * Formats bytes as lowercase two-digit hex joined by hyphens, so {0x0A, 0xFF} gives "0a-ff". An
 * empty array gives an empty string.
 */
using System.Windows.Forms;

namespace xDistributor
{
    public static class HexEdit
    {
        public static string Convert2HexEditString(byte[] hex)
        {
            int i = 0;
            string str = "";
            if (hex.Length == 0)
            {
                return str;
            }
            for (; i < (hex.Length - 1); i++)
            {
                str += hex[i].ToString("x2");
                str += "-";
            }
            // The loop stops before the last byte, so no hyphen is left at the end.
            str += hex[i].ToString("x2");
            return str;
        }
    }
}
