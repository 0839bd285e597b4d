namespace wfControl.Slot
{
    /// <summary>
    /// The port-type tables and name formats of the [Multiplexer] section that every ClsSlotPort
    /// takes over. The defaults stand until Multiplexer.iniPath reads the ini file.
    /// </summary>
    public class ClsSlotIniInfo
    {
        public string[] portTypeOpt = null;
        public int[] portTypeVal = null;
        public int[] portIsSector = null;
        public string UndefinedPortText = "Undefined Port<{0:D}>";
        public string inSlotNameText = "IN{0:D}({1:D}-{2:D}){3:S}";
        public string outSlotNameText = "OUT{0:D}({1:D}-{2:D}){3:S}";
    }
}
