namespace AlroNo
{
    /// <summary>
    /// Settings of the AVS Encoder card (port type 14): its parameter bytes in the hex editor.
    /// </summary>
    public class FormSlotAVSEN : FormParamDlg
    {
        public FormSlotAVSEN(string iniPath, byte[] param)
            : base(iniPath, "FormSlotAVSEN", param)
        {
        }
    }
}
