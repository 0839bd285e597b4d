/*
 * Enumerations and byte constants naming CAM groups, tuner slots, parameter tags, decrypt table
 * columns, input sources, tuner types and modes, polarity and modulation. Nothing here has logic;
 * members count up from zero unless given a value.
 */
namespace xCm3Pcmcia
{
    internal enum CAM_GROUP_e
    {
        CAM_1,
        CAM_2,
        /// <summary>
        /// NUM follows the last real member, so it equals the count, 2.
        /// </summary>
        NUM
    };

    internal enum TUNER_SLOT_e
    {
        TUNER_1,
        TUNER_2,
        NUM
    };

    internal enum TAG_e
    {
        /// <summary>
        /// Later members count on from here: TSMAP_PARAM 0xF1, TUNER_PARAM 0xF2, DECRYPT_PARAM
        /// 0xF3, SEARCH 0xF4.
        /// </summary>
        TSSRC_PARAM = 0xf0,
        TSMAP_PARAM,
        TUNER_PARAM,
        DECRYPT_PARAM,
        SEARCH
    };

    //  解扰参数
    internal enum CAM_COLUMN_e
    {
        /// <summary>
        /// Member order fixes the column indices, DECRYPT 0 through PMTPID 6.
        /// </summary>
        DECRYPT,
        PROGNO,
        PROGNAME,
        VIDEO,
        AUDIO,
        PCRPID,
        PMTPID
    };

    //  输入源:调谐器、外部
    internal enum TSSRC_e
    {
        TUNER,
        ASI
    };

    //  锁定模式
    internal enum TUNER_WORKMODE_e
    {
        DVBC,
        DVBT,
        DVBT2,
        NUM
    };

    //  卫星极化方式
    internal enum POLARITY_e
    {
        CLOSE,
        HORIZONTAL,
        VERTICAL,
        LEFT,
        RIGHT
    };

    //  调谐器类型
    internal enum TUNER_TYPE_e
    {
        DVBS,
        DVBC,
        DVBT,
        DTMB,
        ABSS,
        DVBT2,
        INVALID,
        /// <summary>
        /// NUM is 7 and counts INVALID as well; DVBCTT2 sits outside that range at 0xFF.
        /// </summary>
        NUM,
        DVBCTT2 = 0xFF,
        // 无效(旁路)与自动类型在界面代码中的名字
        BYPASS = INVALID,
        DEFAULT = DVBCTT2
    };

    /// <summary>
    /// Tuner type and work mode bytes as the board sends them in the tuner block (search.cs).
    /// </summary>
    internal static class DEF
    {
        internal static class TUNER_TYPE
        {
            /// <summary>
            /// These byte codes differ from TUNER_TYPE_e, for example DVBT2 is 0x02 here but 5 in
            /// the enum, so one cannot be cast to the other.
            /// </summary>
            public const byte TUNER_DVBS = 0x00;
            public const byte TUNER_DVBC = 0x01;
            public const byte TUNER_DVBT2 = 0x02;
            public const byte TUNER_DTMB = 0x03;
            public const byte TUNER_ABSS = 0x04;
            public const byte TUNER_ISDB = 0x05;
            public const byte TUNER_AUTO = 0xFF;
        }

        internal static class TUNER_WORK_MODE
        {
            public const byte TUNER_MODE_NORMAL = 0x00;
        }
    }

    //  调制方式
    internal enum MODULATE_e
    {
        AUTO,
        QAM4,
        QAM8,
        QAM16,
        QAM32,
        QAM64,
        QAM128,
        QAM256,
        QAM512,
        QAM1024,
        QAM2048
    }; 
}
