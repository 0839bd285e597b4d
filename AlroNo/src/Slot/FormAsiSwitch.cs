namespace AlroNo
{
    /// <summary>
    /// Settings of the ASI Switch card (port type 0xFD): its parameter bytes in the hex editor.
    /// </summary>
    public class FormAsiSwitch : FormParamDlg
    {
        public FormAsiSwitch(string iniPath, byte[] param)
            : base(iniPath, "FormAsiSwitch", param)
        {
        }
    }
}
