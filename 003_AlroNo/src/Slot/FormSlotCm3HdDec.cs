namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 HD Decoder card (port type 0x18): for now its parameter
    /// bytes in the hex editor; the panel of 008_xCm3HdDec takes their place.
    /// </summary>
    public class FormSlotCm3HdDec : FormParamDlg
    {
        public FormSlotCm3HdDec(string appPath, string iniPath, byte[] param, byte[] outTS)
            : base("CM3 HD Decoder", param)
        {
        }

        public byte[] GetSysParamBuffer()
        {
            return newParam;
        }
    }
}
