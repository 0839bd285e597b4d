namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 PCMCIA CI card (port type 0x17): for now its parameter
    /// bytes in the hex editor; the panel of 004_xCm3Pcmcia takes their place.
    /// </summary>
    public class FormSlotCm3Pcmcia : FormParamDlg, ISlotParamDlg
    {
        public FormSlotCm3Pcmcia(string appPath, string iniPath, int ch_id, byte[] param, byte[] ts1, byte[] ts2)
            : base("CM3 PCMCIA CI", param)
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
