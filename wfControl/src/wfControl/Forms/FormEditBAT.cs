namespace wfControl
{
    /// <summary>
    /// Edits an output's BAT in the NIT editor: bouquet id, version, bouquet name and the
    /// transport stream loop. ts holds the BAT packets, after OK the edited ones.
    /// </summary>
    public class FormEditBAT : FormEditNIT
    {
        public FormEditBAT(string iniPath, byte[] ts) : base(iniPath, ts, true)
        {
        }
    }
}
