// Stand-in for Vector's XL Driver Library .NET wrapper (vxlapi_NET20: XLDriver, XLClass, XLDefine), which can't be had
// here. Only the members VectorCan calls. It answers as the XL driver does with no Vector interface attached: the
// driver opens with no channels, and opening a port fails with XL_ERR_HW_NOT_PRESENT.
namespace vxlapi_NET20
{
    public class XLClass
    {
        public enum XLstatus : short
        {
            XL_SUCCESS = 0,
            XL_ERR_QUEUE_IS_EMPTY = 10,
            XL_ERR_HW_NOT_PRESENT = 129,
        }

        public enum XL_HardwareType { XL_HWTYPE_CANCASEXL = 21 }

        public enum XLacceptanceFilter { XL_CAN_STD = 1, XL_CAN_EXT = 2 }

        public class xl_driver_config
        {
            public uint dllVersion;
            public uint channelCount;
        }

        public class xl_chip_params
        {
            public uint bitrate;
            public byte sjw;
            public byte tseg1;
            public byte tseg2;
            public byte sam;
        }

        public struct xl_can_msg
        {
            public uint id;
            public ushort flags;
            public ushort dlc;
            public byte[] data;
        }

        public struct xl_tag_data
        {
            public xl_can_msg can_Msg;
        }

        public class xl_event
        {
            public byte tag;
            public ulong timeStamp;
            public xl_tag_data tagData;
        }
    }

    public class XLDefine
    {
        public enum XL_BusTypes : uint { XL_BUS_TYPE_CAN = 1 }

        public enum XL_EventTags : byte { XL_RECEIVE_MSG = 1, XL_TRANSMIT_MSG = 10 }

        public enum XL_CAN_MSG_FLAGS : ushort
        {
            XL_CAN_MSG_FLAG_ERROR_FRAME = 0x01,
            XL_CAN_MSG_FLAG_OVERRUN = 0x02,
            XL_CAN_MSG_FLAG_NERR = 0x04,
            XL_CAN_MSG_FLAG_REMOTE_FRAME = 0x10,
            XL_CAN_MSG_FLAG_TX_COMPLETED = 0x40,
        }
    }

    public class XLDriver
    {
        const XLClass.XLstatus NoHardware = XLClass.XLstatus.XL_ERR_HW_NOT_PRESENT;

        public XLClass.XLstatus XL_OpenDriver() { return XLClass.XLstatus.XL_SUCCESS; }
        public XLClass.XLstatus XL_CloseDriver() { return XLClass.XLstatus.XL_SUCCESS; }
        /// <summary>
        /// The config is not filled in, so its fields keep what the caller put there, where the
        /// driver writes its DLL version and channel list into it.
        /// </summary>
        public XLClass.XLstatus XL_GetDriverConfig(ref XLClass.xl_driver_config driverConfig) { return XLClass.XLstatus.XL_SUCCESS; }

        /// <summary>
        /// hwType, hwIndex and hwChannel are left as passed in, where the driver fills them from
        /// the channel assigned to that application.
        /// </summary>
        public XLClass.XLstatus XL_GetApplConfig(string appName, uint appChannel, ref uint hwType, ref uint hwIndex, ref uint hwChannel, uint busType)
        {
            return XLClass.XLstatus.XL_SUCCESS;
        }

        /// <summary>
        /// Nothing is stored, so XL_GetApplConfig does not read back what is set here, unlike the
        /// driver, which keeps the assignment.
        /// </summary>
        public XLClass.XLstatus XL_SetApplConfig(string appName, uint appChannel, uint hwType, uint hwIndex, uint hwChannel, uint busType)
        {
            return XLClass.XLstatus.XL_SUCCESS;
        }

        // No channel of that hardware: an empty mask.
        public ulong XL_GetChannelMask(int hwType, int hwIndex, int hwChannel) { return 0; }

        public XLClass.XLstatus XL_OpenPort(ref int portHandle, string userName, ulong accessMask, ref ulong permissionMask, uint rxQueueSize, uint busType)
        {
            return NoHardware;
        }

        public XLClass.XLstatus XL_ClosePort(int portHandle) { return NoHardware; }
        public XLClass.XLstatus XL_ActivateChannel(int portHandle, ulong accessMask, uint busType, uint flags) { return NoHardware; }
        public XLClass.XLstatus XL_DeactivateChannel(int portHandle, ulong accessMask) { return NoHardware; }
        public XLClass.XLstatus XL_CanSetChannelParams(int portHandle, ulong accessMask, XLClass.xl_chip_params chipParams) { return NoHardware; }
        public XLClass.XLstatus XL_CanRequestChipState(int portHandle, ulong accessMask) { return NoHardware; }
        public XLClass.XLstatus XL_SetNotification(int portHandle, ref int eventHandle, int queueLevel) { return NoHardware; }
        public XLClass.XLstatus XL_ResetClock(int portHandle) { return NoHardware; }

        public XLClass.XLstatus XL_CanSetChannelAcceptance(int portHandle, ulong accessMask, uint code, uint mask, XLClass.XLacceptanceFilter idRange)
        {
            return NoHardware;
        }

        public XLClass.XLstatus XL_CanTransmit(int portHandle, ulong accessMask, XLClass.xl_event xlEvent) { return NoHardware; }
        public XLClass.XLstatus XL_Receive(int portHandle, ref XLClass.xl_event xlEvent) { return NoHardware; }

        public string XL_GetErrorString(XLClass.XLstatus err) { return err.ToString(); }

        public string VersionToString(uint version)
        {
            return string.Format("{0}.{1}.{2}", (version >> 24) & 0xFF, (version >> 16) & 0xFF, version & 0xFFFF);
        }
    }
}
