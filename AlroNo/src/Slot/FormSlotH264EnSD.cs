namespace AlroNo
{
    /// <summary>
    /// Settings of the H.264 SD Encoder card (port type 10): its parameter bytes in the hex editor.
    /// </summary>
    public class FormSlotH264EnSD : FormParamDlg
    {
        public FormSlotH264EnSD(string iniPath, byte[] param)
            : base(iniPath, "FormSlotH264EnSD", param)
        {
        }
    }
}
