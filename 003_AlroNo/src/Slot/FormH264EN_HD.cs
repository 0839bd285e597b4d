namespace AlroNo
{
    /// <summary>
    /// Settings of the H.264 HD Encoder card (port type 0x10): for now its parameter
    /// bytes in the hex editor; the panel of 017_wfCmHdEnc46 takes their place.
    /// </summary>
    public class FormH264EN_HD : FormParamDlg
    {
        public FormH264EN_HD(string iniPath, byte[] param)
            : base("H.264 HD Encoder", param)
        {
        }
    }
}
