/*
 * Numeric codes for control commands and spectrum sizes; each response code equals its request
 * code plus 128, and 255 marks an error response.
 */
namespace xModT2
{
    internal enum CMND_e	//command spec. control cmnd
    {
        CMND_DVCCFG_REQ = 0,
        CMND_STATUS_REQ,
        CMND_CONFIG_REQ,
        CMND_ACHIEVEUID,
        CMND_CERTIFYSN,
        CMND_QUERYSNSTATUS,
        CMND_DVCCFG_RSP = 128,
        CMND_STATUS_RSP,
        CMND_CONFIG_RSP,
        CMND_ACHIEVEUID_RSP,
        CMND_CERTIFYSN_RSP,
        CMND_QUERYSNSTATUS_RSP,
        CMND_ERROR_RES = 255
    }

    internal enum FFTSIZE_e	//spectrum size type
    {
        FS_1K = 0,
        FS_2K,
        FS_4K,
        FS_8K,
        FS_16K,
        FS_32K,
    }
}
