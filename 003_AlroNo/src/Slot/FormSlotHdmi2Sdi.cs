namespace AlroNo
{
    /// <summary>
    /// Settings of the HDMI to SDI card (port type 0x13): for now its parameter
    /// bytes in the hex editor; the panel of 025_xHdmi2Sdi takes their place.
    /// </summary>
    public class FormSlotHdmi2Sdi : FormParamDlg
    {
        public FormSlotHdmi2Sdi(string appPath, string iniPath, byte[] param)
            : base("HDMI to SDI", param)
        {
        }
    }
}
