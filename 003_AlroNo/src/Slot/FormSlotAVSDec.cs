namespace AlroNo
{
    /// <summary>
    /// Settings of the AVS+ Decoder card (port types 0x0F, 0x11): for now its parameter
    /// bytes in the hex editor; the panel of 020_xAvsPlusDec takes their place.
    /// </summary>
    public class FormSlotAVSDec : FormParamDlg
    {
        public FormSlotAVSDec(string appPath, string iniPath, byte[] inTS, byte[] ts2, byte[] param, string outName)
            : base("AVS+ Decoder", param)
        {
        }
    }
}
