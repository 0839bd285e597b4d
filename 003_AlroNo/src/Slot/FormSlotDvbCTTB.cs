namespace AlroNo
{
    /// <summary>
    /// Settings of the DVB-C/T CTTB Modulator card (port type 0x1C): for now its parameter
    /// bytes in the hex editor; the panel of 006_xDvbCTTB takes their place.
    /// </summary>
    public class FormSlotDvbCTTB : FormParamDlg
    {
        public FormSlotDvbCTTB(string iniPath, byte[] param)
            : base("DVB-C/T CTTB Modulator", param)
        {
        }

        public byte[] GetParamBuffer()
        {
            return newParam;
        }
    }
}
