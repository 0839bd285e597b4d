/*
 * Declares enumerations for tuner types, 22K gate states, polarities, QAM modulations, table
 * search masks and error codes.
 */
namespace xPcmcia
{
    internal enum TUNER_TYPE
    {
        ASI = 0,
        DVBS = 1,
        DVBC = 2,
        DVBT = 3,
        DTMB = 4,
        /// <summary>
        /// Sits outside the 0 to 4 range used by the real tuner types.
        /// </summary>
        INVALID_TUNER = 255,    //无效的tuner类型
    }

    internal enum F22K_GATE
    {
        F22K_CLOSE = 0,
        F22K_OPEN,
        /// <summary>
        /// Counts the states before it, so it equals 2; POLARITY_NUM (5) and QAM_NUM (11) follow
        /// the same pattern.
        /// </summary>
        F22K_NUM,
    }

    internal enum POLARITY
    {
        POLARITY_HORIZONTAL = 0,
        POLARITY_VERTICAL,
        POLARITY_CLOSE,
        POLARITY_LEFT,
        POLARITY_RIGHT,
        POLARITY_NUM,
    }

    internal enum MODULATE
    {
        AUTO = 0,
        QAM4,
        QAM8,
        QAM16,
        QAM32,
        QAM64,
        QAM128,
        QAM256,
        QAM512,
        QAM1024,
        QAM2048,
        QAM_NUM,
    }

    internal enum SEARCH_TABMASK
    {
        /// <summary>
        /// Each mask is a single bit, so masks can be ORed together: CAT_MASK | SDT_MASK gives
        /// 0x50.
        /// </summary>
        CAT_MASK = 0x00000010,
        SDT_MASK = 0x00000040,
        NIT_MASK = 0x00000080,
    }
    internal enum ErrorCode
    {
        ERR_SUCCESS = 0,
        ERR_DEVICE_INIT_UNDONE = 0x3E8,
        ERR_INVALID_TUNERTYPE = 0x3E9,
        ERR_PATH_NULL = 0x7D0,
        ERR_FILE_UNEXIST = 0x7D1,
        ERR_SYSPARAM_NULL = 0xBB8,
        ERR_SYSPARAM_ERROR = 0xBB9,
    }
}
