namespace AlroNo
{
    /// <summary>
    /// Settings of the CTTB Tuner card (port type 7): its parameter bytes in the hex editor.
    /// </summary>
    public class FormSlotRevCTTB : FormParamDlg
    {
        public FormSlotRevCTTB(string iniPath, byte[] param)
            : base(iniPath, "FormSlotRevCTTB", param)
        {
        }
    }
}
