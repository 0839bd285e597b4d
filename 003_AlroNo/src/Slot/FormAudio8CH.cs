namespace AlroNo
{
    /// <summary>
    /// Settings of the 8-Channel Audio Encoder card (port type 0x16): for now its parameter
    /// bytes in the hex editor; the panel of 014_wfAudioEnc8ch takes their place.
    /// </summary>
    public class FormAudio8CH : FormParamDlg
    {
        public FormAudio8CH(string iniPath, byte[] param)
            : base("8-Channel Audio Encoder", param)
        {
        }
    }
}
