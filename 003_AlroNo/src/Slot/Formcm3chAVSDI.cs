namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel AVS SDI card (port type 0x1A): for now its parameter
    /// bytes in the hex editor; the panel of 015_wfcm3AVSDI takes their place.
    /// </summary>
    public class Formcm3chAVSDI : FormParamDlg
    {
        public Formcm3chAVSDI(string iniPath, byte[] param)
            : base("CM3 3-Channel AVS SDI", param)
        {
        }
    }
}
