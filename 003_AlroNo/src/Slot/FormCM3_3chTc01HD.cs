namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel Transcoder HD card (port type 0x19): for now its parameter
    /// bytes in the hex editor; the panel of 016_wfCmHdDecEncH46 takes their place.
    /// </summary>
    public class FormCM3_3chTc01HD : FormParamDlg
    {
        public FormCM3_3chTc01HD(string iniPath, byte[] param, byte[] inTS1, byte[] inTS2, byte[] outTS, string inName1, string inName2, string outName)
            : base("CM3 3-Channel Transcoder HD", param)
        {
        }
    }
}
