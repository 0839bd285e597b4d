namespace AlroNo
{
    /// <summary>
    /// Settings of the MPEG-2 Encoder card (port type 13): its parameter bytes in the hex editor.
    /// </summary>
    public class FormSlotMPEG2EN : FormParamDlg
    {
        public FormSlotMPEG2EN(string iniPath, byte[] param)
            : base(iniPath, "FormSlotMPEG2EN", param)
        {
        }
    }
}
