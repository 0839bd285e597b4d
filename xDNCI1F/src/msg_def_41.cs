using System;

namespace xDNCI_1F
{
    enum DNCI_CI_e
    {
        DNCI_CI_CAM_1 = 0,
        DNCI_CI_CAM_2,
        DNCI_CI_NONE,
        DNCI_CI_NUM
    };/**<CI slot.*/

    enum DNCI_LIST_COLUMN_e
    {
        CISLOT = 0,
        PROGNO,
        PROGNAME,
        VIDEO,
        /// <summary>
        /// Column order of the program list; values are used as column indexes, so reordering
        /// shifts every column.
        /// </summary>
        AUDIO,
        PCRPID,
        PMTPID
    };/**<Program list column.*/

    /// <summary>
    /// Bit flags for the initialized byte, except the default-parameter value, which sets every bit
    /// and so cannot be combined with the others.
    /// </summary>
    enum DNCI_INIT_e
    {
        DNCI_SLOT_CAM1_INITED = (0x01),/*Slot1 have completed the initialization.*/
        DNCI_SLOT_CAM2_INITED = (0x02),/*Slot2 have completed the initialization.*/
        DNCI_SLOT_OUT_INITED = (0x04),/**<Output chips has completed the initialization.*/
        DNCI_SLOT_OUT_EXIST = (0x80),/**<The main control exists output chips.*/
        DNCI_SLOT_DEFAULTPARAM_INITING = (0xFF)/*The main control is being initialized with default parameters.*/
    };

    /// <summary>
    /// Tags start at 0xF0 and the rest follow in order; the wire format depends on each numeric
    /// value, so new tags belong only at the end.
    /// </summary>
    enum DNCI_TAG_e
    {
        DNCI_TAG_INITING = 0xF0,/**<Represents the control information of whole device, for example: initializing. */
        DNCI_TAG_TSSRC_PARAM,/**<Represents TS source parameter.*/
        DNCI_TAG_TUNER_PARAM,/**<Represents TUNER  parameter.*/
        DNCI_TAG_OUT_PARAM,/**<Represents StreamOut parameter.*/
        DNCI_TAG_CAM_PARAM,/**<Represents CAM current parameter.*/
        DNCI_TAG_SEARCH,/**< tag value for auto search mode.*/
        DNCI_TAG_DEC_UPGRADE
    };/*Type flag for independent variables. variables of each device in the system is independent, there is not interrelated variables.*/

    enum DNCI_TSSRC_e
    {
        DNCI_TSSRC_TUNER = 0,/**<From  debulker TUNER*/
        DNCI_TSSRC_ASI,/**<From ASI,one port(asi0) is used to read as TS source and the other port(asi1) is used to transmit TS to other device.*/
        DNCI_TSSRC_IP,/**<From LAN(IP)*/
        DNCI_TSSRC_NUM
    };/**<TS source type.*/

    enum DNCI_TUNER_e
    {
        DNCI_TUNER_ASI = 0,/**<ASI*/
        DNCI_TUNER_DVBS,/**<DVB-S*/
        DNCI_TUNER_DVBC,/**<DVB-C*/
        DNCI_TUNER_DVBT,/**<DVB-T*/
        DNCI_TUNER_DTMB,/**<DTMB*/
        DNCI_TUNER_ABSS,/**<ABSS*/
        DNCI_TUNER_DVBT2,/**<DVB-T2*/
        DNCI_TUNER_NUM,/**<Number of TUNER参数类型*/
        /// <summary>
        /// Combined cable/terrestrial tuner; it sits outside the counted range so that
        /// DNCI_TUNER_NUM still counts only the single-standard types.
        /// </summary>
        DNCI_TUENR_DVBCTT2 = 0xff
    };/**<TUNER parameters type.*/

    enum DNCI_TUNER_WORKMODE_e
    {
        DNCI_TUNER_WORK_DVBC = 0,
        DNCI_TUNER_WORK_DVBT,
        DNCI_TUNER_WORK_DVBT2,
        DNCI_TUNUER_WORK_NUM
    };

    enum DNCI_MODULATE_e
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
        QAM2048,
        QAM_NUM
    };/**<Media modulation mode.*/

    enum DNCI_POLARITY_e
    {
        POLARITY_HORIZONTAL = 0,
        POLARITY_VERTICAL,
        POLARITY_CLOSE,
        POLARITY_LEFT,
        POLARITY_RIGHT,
        POLARITY_NUM
    };/**<Polarity.*/

    enum DNCI_TRACK_e
    {
        STEREO = 0,
        LEFT,
        RIGHT,
        MONO
    };/**<How the RF modulator is outputted.*/

    enum DNCI_OUT_VIDFMT_e
    {
        VIDFMT_AUTO = 0,
        VIDFMT_480I,
        VIDFMT_480P,
        VIDFMT_576I,
        VIDFMT_576P,
        VIDFMT_720P_50HZ,
        VIDFMT_720P_60HZ,
        VIDFMT_1080I_50HZ,
        VIDFMT_1080I_60HZ,
        VIDFMT_1080P_50HZ,
        VIDFMT_1080P_60HZ
    };/**<Video format.*/

    enum DNCI_OUT_AUDIO_SF_e
    {
        AUDIO_SF_AUTO = 0,
        AUDIO_SF_32K,
        AUDIO_SF_44K1,
        AUDIO_SF_48K,
        AUDIO_SF_88K2,
        AUDIO_SF_96K,
        AUDIO_SF_176K4,
        AUDIO_SF_192K
    };/**<Audio format.*/

    enum DNCI_SLOT_CAM_e
    {
        /// <summary>
        /// Slot numbers mirror the CI slot values, so the same index works in both enums.
        /// </summary>
        DNCI_SLOT_CAM_1 = (int)DNCI_CI_e.DNCI_CI_CAM_1,
        DNCI_SLOT_CAM_2 = (int)DNCI_CI_e.DNCI_CI_CAM_2,
        DNCI_SLOT_CAM_NUM
    };/**<DI CAM module type.*/
}
