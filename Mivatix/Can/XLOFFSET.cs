/*
 * Holds integer positions for fields of several record layouts, grouped by name prefix. Groups
 * reuse the same numbers, so 0, 4 and 16 each name several unrelated fields, and a value means
 * something only together with its group. Every value is explicit, so declaration order is not
 * position order. Entries ending in _JMP stand outside their group's ascending sequence.
 */
namespace Mivatix.Can
{
    public enum XLOFFSET
    {
        /// <summary>
        /// DRVCONF and XL_FR_SET_MODES entries are interleaved here but form two separate groups at
        /// 0, 4 and 8.
        /// </summary>
        XL_FR_SET_MODES_FRMODE = 0,
        DRVCONF_DLLVERSION = 0,
        CHNCONF_RAW_DATA_JMP = 4,
        XL_FR_SET_MODES_FRSTARTUPATTRIBUTES = 4,
        XL_FR_SET_MODES_RESERVED = 8,
        DRVCONF_CHANNELCOUNT = 4,
        DRVCONF_RESERVED = 8,
        /// <summary>
        /// LIN status parameters sit 4 apart, from LINMODE at 0 to RESERVED at 12.
        /// </summary>
        XL_LIN_STAT_PAR_LINMODE = 0,
        XL_LIN_STAT_PAR_BAUTRATE = 4,
        XL_LIN_STAT_PAR_LINVERSION = 8,
        XL_LIN_STAT_PAR_RESERVED = 12,
        BUSPARAMS_RAW_JMP = 1,
        /// <summary>
        /// Cluster configuration fields run from 0 to 252 in steps of 4, 64 entries in all;
        /// inserting or removing one shifts every later value by 4.
        /// </summary>
        XL_FR_CLUSTER_CONF_BUSGUARDIANENABLE = 0,
        XL_FR_CLUSTER_CONF_BAUDRATE = 4,
        XL_FR_CLUSTER_CONF_BUSGUARDIANTICK = 8,
        XL_FR_CLUSTER_CONF_EXTERNALCLOCKCORRECTIONMODE = 12,
        XL_FR_CLUSTER_CONF_GCOLDSTARTATTEMPTS = 16,
        XL_FR_CLUSTER_CONF_GLISTENNOISE = 20,
        XL_FR_CLUSTER_CONF_GMACROPERCYCLE = 24,
        XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONFATAL = 28,
        XL_FR_CLUSTER_CONF_GMAXWITHOUTCLOCKCORRECTIONPASSIVE = 32,
        XL_FR_CLUSTER_CONF_GNETWORKMANAGEMENTVECTORLENGTH = 36,
        XL_FR_CLUSTER_CONF_GNUMBEROFMINISLOTS = 40,
        XL_FR_CLUSTER_CONF_GNUMBEROFSTATICSLOTS = 44,
        XL_FR_CLUSTER_CONF_GOFFSETCORRECTIONSTART = 48,
        XL_FR_CLUSTER_CONF_GPAYLOADLENGTHSTATIC = 52,
        XL_FR_CLUSTER_CONF_GSYNCNODEMAX = 56,
        XL_FR_CLUSTER_CONF_GDACTIONPOINTOFFSET = 60,
        XL_FR_CLUSTER_CONF_GDDYNAMICSLOTIDLEPHASE = 64,
        XL_FR_CLUSTER_CONF_GDMACROTICK = 68,
        XL_FR_CLUSTER_CONF_GDMINISLOT = 72,
        XL_FR_CLUSTER_CONF_GDMINISLOTACTIONPOINTOFFSET = 76,
        XL_FR_CLUSTER_CONF_GDNIT = 80,
        XL_FR_CLUSTER_CONF_GDSTATICSLOT = 84,
        XL_FR_CLUSTER_CONF_GDSYMBOLWINDOW = 88,
        XL_FR_CLUSTER_CONF_GDTSSTRANSMITTER = 92,
        XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXIDLE = 96,
        XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXLOW = 100,
        XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLRXWINDOW = 104,
        XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXIDLE = 108,
        XL_FR_CLUSTER_CONF_GDWAKEUPSYMBOLTXLOW = 112,
        XL_FR_CLUSTER_CONF_PALLOWHALTDUETOCLOCK = 116,
        XL_FR_CLUSTER_CONF_PALLOWPASSIVETOACTIVE = 120,
        XL_FR_CLUSTER_CONF_PCHANNELS = 124,
        XL_FR_CLUSTER_CONF_PCLUSTERDRIFTDAMPING = 128,
        XL_FR_CLUSTER_CONF_PDECODINGCORRECTION = 132,
        XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONA = 136,
        XL_FR_CLUSTER_CONF_PDELAYCOMPENSATIONB = 140,
        XL_FR_CLUSTER_CONF_PEXTERNOFFSETCORRECTION = 144,
        XL_FR_CLUSTER_CONF_PEXTERNRATECORRECTION = 148,
        XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSTARTUP = 152,
        XL_FR_CLUSTER_CONF_PKEYSLOTUSEDFORSYNC = 156,
        XL_FR_CLUSTER_CONF_PLATESTTX = 160,
        XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETA = 164,
        XL_FR_CLUSTER_CONF_PMACROINITIALOFFSETB = 168,
        XL_FR_CLUSTER_CONF_PMAXPAYLOADLENGTHDYNAMIC = 172,
        XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETA = 176,
        XL_FR_CLUSTER_CONF_PMICROINITIALOFFSETB = 180,
        XL_FR_CLUSTER_CONF_PMICROPERCYCLE = 184,
        XL_FR_CLUSTER_CONF_PMICROPERMACRONOM = 188,
        XL_FR_CLUSTER_CONF_POFFSETCORRECTIONOUT = 192,
        XL_FR_CLUSTER_CONF_PRATECORRECTIONOUT = 196,
        XL_FR_CLUSTER_CONF_PSAMPLESPERMICROTICK = 200,
        XL_FR_CLUSTER_CONF_PSINGLESLOTENABLED = 204,
        XL_FR_CLUSTER_CONF_PWAKEUPCHANNEL = 208,
        XL_FR_CLUSTER_CONF_PWAKEUPPATTERN = 212,
        XL_FR_CLUSTER_CONF_PDACCEPTEDSTARTUPRANGE = 216,
        XL_FR_CLUSTER_CONF_PDLISTENTIMEOUT = 220,
        XL_FR_CLUSTER_CONF_PDMAXDRIFT = 224,
        XL_FR_CLUSTER_CONF_PDMICROTICK = 228,
        XL_FR_CLUSTER_CONF_GDCASRXLOWMAX = 232,
        XL_FR_CLUSTER_CONF_GCHANNELS = 236,
        XL_FR_CLUSTER_CONF_VEXTERNOFFSETCONTROL = 240,
        XL_FR_CLUSTER_CONF_VEXTERNRATECONTROL = 244,
        XL_FR_CLUSTER_CONF_PCHANNELSMTS = 248,
        XL_FR_CLUSTER_CONF_RESERVED = 252,
        /// <summary>
        /// CHANNEL and NAME both start at 48. Differences between neighbours fix the room between
        /// fields: NAME 48 to HWTYPE 80 leaves 32, TRANSCEIVERTYPE 83 to TRANSCEIVERSTATE 85 leaves
        /// 2, and CHANNELMASK 90 to CHANNELCAPABILITIES 98 leaves 8, so changing one value changes
        /// the room its neighbour has.
        /// </summary>
        CHNCONF_CHANNEL = 48,
        CHNCONF_NAME = 48,
        CHNCONF_HWTYPE = 80,
        CHNCONF_HWINDEX = 81,
        CHNCONF_HWCHANNEL = 82,
        CHNCONF_TRANSCEIVERTYPE = 83,
        CHNCONF_TRANSCEIVERSTATE = 85,
        CHNCONF_CHANNELINDEX = 89,
        CHNCONF_CHANNELMASK = 90,
        CHNCONF_CHANNELCAPABILITIES = 98,
        CHNCONF_CHANNELBUSCAPABILITIES = 102,
        CHNCONF_ISONBUS = 106,
        CHNCONF_CONNECTEDBUSTYPE = 107,
        CHNCONF_BUSPARAMS = 111,
        /// <summary>
        /// BUSPARAMS_BUSTYPE equals CHNCONF_BUSPARAMS at 111, so the bus parameter block begins at
        /// that channel field; BITRATE and RAW share 115.
        /// </summary>
        BUSPARAMS_BUSTYPE = 111,
        BUSPARAMS_BITRATE = 115,
        BUSPARAMS_RAW = 115,
        BUSPARAMS_SJW = 119,
        BUSPARAMS_TSEG1 = 120,
        BUSPARAMS_TSEG2 = 121,
        BUSPARAMS_SAM = 122,
        BUSPARAMS_OUTPUTMODE = 123,
        CHNCONF_DRIVERVERSION = 147,
        CHNCONF_INTERFACEVERSION = 151,
        CHNCONF_RAWDATA = 155,
        CHNCONF_SERIALNUMBER = 195,
        CHNCONF_ARTICLENUMBER = 199,
        CHNCONF_TRANSCEIVERNAME = 203,
        CHNCONF_CHANNEL_JMP = 227,
        CHNCONF_SPECIALCABSFLAGS = 235,
        CHNCONF_DOMINANTTIMEOUT = 239,
        CHNCONF_RESERVED = 243,
        CHNCONF_RESERVED_JMP = 40,
        /// <summary>
        /// Event header order by value: TAG 0, CHANINDEX 1, TRANSID 2, PORTHANDLE 4, RESERVED 6,
        /// TIMESTAMP 8.
        /// </summary>
        XL_EVENT_TRANSID = 2,
        XL_EVENT_PORTHANDLE = 4,
        XL_EVENT_TAG = 0,
        /// <summary>
        /// Tag data groups for sync pulse, transceiver, chip state, LIN, DAIO and CAN events all
        /// begin at 16 and overlap, so only the group matching the event kind being read applies.
        /// </summary>
        XL_EVENT_TAGDATA_SYNC_PULSE_PULSE_CODE = 16,
        XL_EVENT_TAGDATA_SYNC_PULSE_TIME = 17,
        XL_EVENT_TAGDATA_TRANSCEIVER_EVENT_REASON = 16,
        XL_EVENT_TAGDATA_TRANSCEIVER_IS_PRESENT = 17,
        XL_EVENT_TAGDATA_CHIP_STATE_BUS_STATUS = 16,
        XL_EVENT_TAGDATA_CHIP_STATE_TX_ERROR_COUNTER = 17,
        XL_EVENT_TAGDATA_CHIP_STATE_RX_ERROR_COUNTER = 18,
        XL_EVENT_TAGDATA_LIN_ID = 16,
        XL_EVENT_TAGDATA_LIN_DLC = 17,
        XL_EVENT_TAGDATA_LIN_FLAGS = 18,
        XL_EVENT_TAGDATA_LIN_DATA = 20,
        XL_EVENT_TAGDATA_LIN_CRC = 28,
        XL_EVENT_TAGDATA_LIN_NO_ANS_ID = 16,
        XL_EVENT_TAGDATA_LIN_SLEEP_FLAG = 16,
        XL_EVENT_TAGDATA_LIN_WAKE_UP_FLAG = 16,
        XL_EVENT_TAGDATA_LIN_CRC_INFO_ID = 16,
        XL_EVENT_TAGDATA_LIN_CRC_INFO_FLAGS = 17,
        XL_EVENT_TAGDATA_DIAO_DATA_FLAGS = 16,
        XL_EVENT_TAGDATA_DIAO_DATA_TIMESTAMP_CORR = 18,
        XL_EVENT_TAGDATA_DIAO_DATA_MASK_DIG = 22,
        XL_EVENT_TAGDATA_DIAO_DATA_VALUE_DIG = 23,
        XL_EVENT_TAGDATA_DIAO_DATA_MASK_ANALOG = 24,
        XL_EVENT_TAGDATA_DIAO_DATA_RES0 = 25,
        XL_EVENT_TAGDATA_DIAO_DATA_VALUE_ANALOG = 26,
        XL_EVENT_TAGDATA_DIAO_DATA_VALUE_ANALOG_JMP = 2,
        XL_EVENT_TAGDATA_DIAO_DATA_PWM_FREQ = 34,
        XL_EVENT_TAGDATA_DIAO_DATA_PWM_VALUE = 36,
        XL_EVENT_TAGDATA_DIAO_DATA_RES1 = 40,
        XL_EVENT_TAGDATA_DIAO_DATA_RES2 = 44,
        /// <summary>
        /// CAN tag data runs ID 16, FLAGS 20, DLC 22, RES1 24, then DATA 32 with 8 up to RES2 at
        /// 40; the LIN group likewise leaves 8 from DATA 20 to CRC 28.
        /// </summary>
        XL_EVENT_TAGDATA_CAN_ID = 16,
        XL_EVENT_TAGDATA_CAN_FLAGS = 20,
        XL_EVENT_TAGDATA_CAN_DLC = 22,
        XL_EVENT_RESERVED = 6,
        XL_EVENT_CHANINDEX = 1,
        XL_EVENT_TIMESTAMP = 8,
        XL_EVENT_TAGDATA_CAN_RES1 = 24,
        XL_EVENT_TAGDATA_CAN_DATA = 32,
        XL_EVENT_TAGDATA_CAN_DATA_JMP = 1,
        XL_EVENT_TAGDATA_CAN_RES2 = 40,
        XL_EVENT_TAGDATA_LIN_DATA_JMP = 1,
        /// <summary>
        /// The XL_FR_EVENT header is its own layout, with TAG at 4 rather than 0 and tag data at 32
        /// rather than 16, so XL_EVENT positions do not carry over to it.
        /// </summary>
        XL_FR_EVENT_SIZE = 0,
        XL_FR_EVENT_CHANNELINDEX = 6,
        XL_FR_EVENT_USERHANDLE = 8,
        XL_FR_EVENT_FLAGSCHIP = 12,
        XL_FR_EVENT_RESERVED = 14,
        XL_FR_EVENT_TIMESTAMP = 16,
        XL_FR_EVENT_TIMESTAMP_SYNC = 24,
        XL_FR_EVENT_TAG = 4,
        XL_FR_EVENT_TAGDATA = 32,
        XL_FR_EVENT_TAGDATA_JMP = 1,
        /// <summary>
        /// CHIP_PARAMS positions count from BITRATE at 0 and match the BUSPARAMS block shifted by
        /// 115: SJW 115+4=119, TSEG1 115+5=120, TSEG2 121, SAM 122.
        /// </summary>
        XL_CHIP_PARAMS_BITRATE = 0,
        XL_CHIP_PARAMS_SJW = 4,
        XL_CHIP_PARAMS_TSEG1 = 5,
        XL_CHIP_PARAMS_TSEG2 = 6,
        XL_CHIP_PARAMS_SAM = 7
    }
}
