namespace xAvsPlusDec
{
    /// <summary>
    /// The ini reader of xCm3HdDec (its source file is linked into this assembly), with the two-argument
    /// GetString this control calls: a missing key gives null.
    /// </summary>
    class xSystemFile : xCm3HdDec.source.xSystemFile
    {
        public xSystemFile(string file) : base(file)
        {
        }

        public string GetString(string appName, string secName)
        {
            return GetString(appName, secName, null);
        }
    }
}
