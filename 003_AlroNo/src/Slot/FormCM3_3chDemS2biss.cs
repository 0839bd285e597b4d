namespace AlroNo
{
    /// <summary>
    /// Settings of the CM3 3-Channel S2 BISS card (port type 0x1E): for now its parameter
    /// bytes in the hex editor; the panel of 002_CM3 takes their place.
    /// </summary>
    public class FormCM3_3chDemS2biss : FormParamDlg, ISlotTTMsg
    {
        public FormCM3_3chDemS2biss(string iniPath, byte[] param, int firstCh, byte[] ts1, byte[] ts2, byte[] ts3)
            : base("CM3 3-Channel S2 BISS", param)
        {
        }

        public byte[] updateInBuf
        {
            get { return newParam; }
        }

        /// <summary>
        /// The card's answers belong to its panel; this form keeps the stored parameters.
        /// </summary>
        public void Parser(byte[] msg)
        {
        }
    }
}
