namespace AlroNo
{
    /// <summary>
    /// Settings of the M28 Encoder card (port types 0x14, 0x15): for now its parameter
    /// bytes in the hex editor; the panel of 019_wfMpeg2EncM28 takes their place.
    /// </summary>
    public class FormM28 : FormParamDlg
    {
        public FormM28(string iniPath, byte[] param)
            : base("M28 Encoder", param)
        {
        }
    }
}
