namespace AlroNo
{
    /// <summary>
    /// Settings of the PCMCIA CI card (port type 0x12): for now its parameter
    /// bytes in the hex editor; the panel of 026_xPcmcia takes their place.
    /// </summary>
    public class FormSlotPcmcia : FormParamDlg, ISlotParamDlg
    {
        public FormSlotPcmcia(string appPath, string iniPath, int ch_id, byte[] param, byte[] inTS)
            : base("PCMCIA CI", param)
        {
        }

        public byte[] GetSysParamBuffer()
        {
            return newParam;
        }

        public byte[] GetSetParamBuffer()
        {
            return newParam;
        }
    }
}
