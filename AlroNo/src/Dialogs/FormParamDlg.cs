namespace AlroNo
{
    /// <summary>
    /// Edits a parameter buffer in the project's hex editor: param in, newParam out on OK. The
    /// plain form of the slot dialogs whose card has no panel of its own.
    /// </summary>
    public class FormParamDlg : FormEdit
    {
        protected MyControl.HexEditor hexEditor = new MyControl.HexEditor();
        public byte[] newParam = null;

        public FormParamDlg(string iniPath, string section, byte[] param)
            : base(iniPath, section)
        {
            // The editor sizes itself to its docked frame, which Mono lays out at no size.
            hexEditor.MinimumSize = hexEditor.Size;
            hexEditor.buffer = param;
            Add("", hexEditor);
        }

        protected override bool Accept()
        {
            newParam = hexEditor.buffer;
            return true;
        }
    }
}
