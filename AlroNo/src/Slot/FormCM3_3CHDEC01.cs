namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel Decoder card (port type 0x1B): its parameter bytes in the hex editor.
    /// </summary>
    public class FormCM3_3CHDEC01 : FormParamDlg
    {
        public FormCM3_3CHDEC01(string iniPath, byte[] param, byte[] outTS, string outName)
            : base(iniPath, "FormCM3_3CHDEC01", param)
        {
        }
    }
}
