namespace AlroNo
{
    /// <summary>
    /// The device's slot driver table, as bytes in the hex editor.
    /// </summary>
    public class FormSlotDriverTable : FormParamDlg
    {
        public FormSlotDriverTable(string iniPath, byte[] table, int maxPortPerInSlot)
            : base(iniPath, "FormSlotDriverTable", table)
        {
        }

        public byte[] buffer
        {
            get { return newParam; }
        }
    }
}
