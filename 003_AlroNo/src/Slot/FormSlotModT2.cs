namespace AlroNo
{
    /// <summary>
    /// Settings of the DVB-T2 Modulator card (port type 0x1D): for now its parameter
    /// bytes in the hex editor; the panel of 005_xModT2 takes their place.
    /// </summary>
    public class FormSlotModT2 : FormParamDlg
    {
        public FormSlotModT2(string iniPath, byte[] param)
            : base("DVB-T2 Modulator", param)
        {
        }

        public byte[] GetParamBuffer()
        {
            return newParam;
        }
    }
}
