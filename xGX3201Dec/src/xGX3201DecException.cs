namespace xGX3201Dec.xGX3201DecException
{
    using System;

    /// <summary>
    /// The control's error for a card message it can't show, named by its code: 0x3ed a malformed
    /// message, 0x3ee a volume out of range.
    /// </summary>
    public class MsgCommonException : Exception
    {
        public MsgCommonException(int code) : base("Error code: " + code)
        {
        }
    }
}
