namespace xDistributor.Ts
{
    // TS包的固定字段
    internal enum SI_TS_PACKET
    {
        /// <summary>
        /// The byte every 188- or 204-byte transport packet starts with.
        /// </summary>
        SYNC_BYTE = 0x47
    };
}
