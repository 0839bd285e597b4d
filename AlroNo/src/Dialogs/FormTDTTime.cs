using System;
using System.Windows.Forms;

namespace AlroNo
{
    /// <summary>
    /// The UTC time the device sends in its TDT, coded as the TDT codes it: the MJD date (2 bytes)
    /// and hours, minutes, seconds in BCD.
    /// </summary>
    public class FormTDTTime : FormEdit
    {
        private DateTimePicker picker = new DateTimePicker();
        public byte[] UTCtime;

        public FormTDTTime(string iniPath)
            : base(iniPath, "FormTDTTime")
        {
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            picker.Width = 160;
            picker.Value = DateTime.UtcNow;
            Add(Say("UTC.Text"), picker);
        }

        protected override bool Accept()
        {
            DateTime t = picker.Value;
            int mjd = (int)(t.Date - new DateTime(1858, 11, 17)).TotalDays;
            UTCtime = new byte[] { (byte)(mjd >> 8), (byte)mjd, Bcd(t.Hour), Bcd(t.Minute), Bcd(t.Second) };
            return true;
        }

        private static byte Bcd(int v)
        {
            return (byte)(v / 10 << 4 | v % 10);
        }
    }
}
