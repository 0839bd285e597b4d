namespace AlroNo
{
    /// <summary>
    /// Settings of the DVB-C Tuner card (port type 8): its parameter bytes in the hex editor.
    /// </summary>
    public class FormSlotRevDVBC : FormParamDlg
    {
        public FormSlotRevDVBC(string iniPath, byte[] param)
            : base(iniPath, "FormSlotRevDVBC", param)
        {
        }
    }
}
