namespace AlroNo
{
    /// <summary>
    /// Settings of the GX3201 Decoder card (port type 0x0C): for now its parameter
    /// bytes in the hex editor; the panel of 024_xGX3201Dec takes their place.
    /// </summary>
    public class FormxGX3201Dec : FormParamDlg
    {
        public FormxGX3201Dec(string iniPath, byte[] param)
            : base("GX3201 Decoder", param)
        {
        }
    }
}
