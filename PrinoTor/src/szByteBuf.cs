namespace PrinoTor
{
    /// <summary>
    /// The byte buffer reads of EvtaTec.ByteBuf together with the bit reads of EvtaTec.BitOp.
    /// </summary>
    internal class szByteBuf : EvtaTec.ByteBuf
    {
        public static byte GetBitsValue(byte theWholeNumber, int StartPosition, int bitLen)
        {
            return EvtaTec.BitOp.GetBitsValue(theWholeNumber, StartPosition, bitLen);
        }
    }
}
