namespace AlroNo
{
    /// <summary>
    /// Settings of the DVB-S Tuner card (port type 5): its parameter bytes in the hex editor.
    /// </summary>
    public class FormSlotRevDVBS : FormParamDlg
    {
        public FormSlotRevDVBS(string iniPath, byte[] param)
            : base(iniPath, "FormSlotRevDVBS", param)
        {
        }
    }
}
