namespace DVBNM808
{
    /// <summary>
    /// Device that a V2-protocol reply comes from (Dnz4as.ParseProtocolV2).
    /// </summary>
    public enum DeviceTypeV2_t
    {
        UNKNOWN_DEVICE,
        DNZ4AS,
        DNZ16IA,
    };
}
