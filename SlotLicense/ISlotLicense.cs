namespace SlotLicense
{
    /// <summary>
    /// The licence messages of a slot card: each card builds its own requests and reads its own replies.
    /// </summary>
    public interface ISlotLicense
    {
        int QuerySnStatus(out byte[] msg);

        int AchiveveUid(out byte[] msg);

        int CertifySn(string Sn, out byte[] msg);

        int Parser(byte[] msg, out string info);
    }
}
