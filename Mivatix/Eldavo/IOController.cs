/*
 * Defines the proprietary messages exchanged with an input/output controller and the partner
 * object that turns them into events. The partner sends status messages that the owner fills
 * through the public struct fields and serializes with ToIbsMessage. Parse takes each received
 * proprietary B frame and dispatches it on the command byte in Data[0]. Pin reports go through
 * parseDigitalInputPin and port reports through parseDigitalInputPort. Both keep the last seen
 * state in private fields and raise DinStatusChanged only when that state changes. HeartBeat
 * reuses the port struct to build a port request addressed to the controller.
 */
using System;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// 
    /// </summary>
    public sealed class IOController : IbsEcu
    {
        #region Input and Output structs

        /// <summary>
        /// 
        /// </summary>
        private struct DigitalInputPortMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public byte PortNumber { get; private set; }
            /// <summary>
            /// 
            /// </summary>
            public uint PortStatus { get; private set; }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="message"></param>
            public void FromIbsMessage(IbsMessage message)
            {
                // Only frames with bit 0 of byte 1 set are decoded. For any other frame the
                // previously decoded port number and status stay as they were.
                if ((message.Data[1] & 1) == 1)
                {
                    // Bits 5 to 7 of byte 1 carry the port number. For example, byte 1 = 0x61
                    // gives port 3.
                    PortNumber = (byte)((message.Data[1] >> 5) & 7);
                    // Bytes 2 to 5 hold the whole 32-bit port status, so the message must carry at
                    // least 6 data bytes.
                    PortStatus = BitConverter.ToUInt32(message.Data, 2);
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                // Builds a 2-byte frame addressed to da through PDU_Specific. Bit 0 of byte 1
                // stays clear, unlike the reports that FromIbsMessage accepts.
                IbsMessage message = new IbsMessage
                {
                    DLC = 2,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.DigitalInputPort;
                // The port number is masked to 3 bits and placed in bits 5 to 7, the same position
                // FromIbsMessage reads it from.
                message.Data[1] = (byte)((PortNumber & 7) << 5);

                return message;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private struct DigitalInputPinMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public byte PinNumber { get; private set; }
            /// <summary>
            /// 
            /// </summary>
            public byte PortNumber { get; private set; }
            /// <summary>
            /// 
            /// </summary>
            public byte PinStatus { get; private set; }
            /// <summary>
            /// 
            /// </summary>
            public byte EventIdentifier { get; private set; }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="message"></param>
            public void FromIbsMessage(IbsMessage message)
            {
                // Same filter as the port message: a frame without bit 0 set leaves all four
                // properties unchanged. In that case parseDigitalInputPin sees the old values
                // again and fires no event.
                if ((message.Data[1] & 1) == 1)
                {
                    // Byte 1 layout is bit 0 flag, bits 1 to 4 pin, bits 5 to 7 port. For example,
                    // 0x4B decodes to pin 5 on port 2.
                    PinNumber = (byte)((message.Data[1] & 0x1E) >> 1);
                    PortNumber = (byte)((message.Data[1] & 0xE0) >> 5);
                    // Byte 2 carries a 2-bit status in bits 0 and 1 and a 6-bit event identifier
                    // in bits 2 to 7. For example, 0x1D decodes to status 1 and event 7.
                    PinStatus = (byte)((message.Data[2] & 3));
                    EventIdentifier = (byte)((message.Data[2] & 0xFC) >> 2);
                }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                // Request frame of 2 bytes. No status or event identifier is encoded, only the
                // port and pin.
                IbsMessage message = new IbsMessage
                {
                    DLC = 2,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.DigitalInputPin;
                // Port goes in bits 5 to 7 and pin in bits 1 to 4, mirroring the decode. Port 2,
                // pin 5 gives 0x4A.
                message.Data[1] = (byte)(((PortNumber & 7) << 5) | ((PinNumber & 15) << 1));
                return message;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ObroRixStatusMessage ObroRixStatus;
        /// <summary>
        /// 
        /// </summary>
        public RasterStatusMessage RasterStatus;
        /// <summary>
        /// 
        /// </summary>
        public DepthControlMessage DepthControl;
        /// <summary>
        /// 
        /// </summary>
        public VraStatusMessage VraStatus;
        /// <summary>
        /// 
        /// </summary>
        public SwathStatusMessage SwathStatus;
        /// <summary>
        /// 
        /// </summary>
        public CounterUnitMessage CounterStatus;
        /// <summary>
        /// 
        /// </summary>
        public DistanceStatusMessage DistanceStatus;

        /// <summary>
        /// 
        /// </summary>
        public struct CounterUnitMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public byte TypeOfCounter { get; private set; }
            /// <summary>
            /// 
            /// </summary>
            public ushort Measured { get; private set; }
            /// <summary>
            /// 
            /// </summary>
            public ushort Desired { get; private set; }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="message"></param>
            public void FromIbsMessage(IbsMessage message)
            {
                // Frames shorter than 6 bytes are ignored and the previous counter values stay.
                if (message.DLC < 6)
                    return;

                TypeOfCounter = message.Data[1];
                // Desired comes first, in bytes 2 and 3, and Measured follows in bytes 4 and 5.
                // Both are read with BitConverter, so they follow the host byte order.
                Desired = BitConverter.ToUInt16(message.Data, 2);
                Measured = BitConverter.ToUInt16(message.Data, 4);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public struct ObroRixStatusMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public bool AutoSteerMain;
            /// <summary>
            /// 
            /// </summary>
            public bool AutoSteerAux;
            /// <summary>
            /// 
            /// </summary>
            public bool PositionFixMain;
            /// <summary>
            /// 
            /// </summary>
            public bool PositionFixAux;
            /// <summary>
            /// 
            /// </summary>
            public bool ReverseDriving;
            /// <summary>
            /// 
            /// </summary>
            public bool HeadlandSignal;
            /// <summary>
            /// Headland signal of the rear implement (HeadlandSignal is the front one)
            /// </summary>
            public bool HeadlandSignalRear;
            /// <summary>
            /// 
            /// </summary>
            public bool IsSprayerSwath;
            // 8th bit: operation mode (0 == manual mode, 1 == semi autonomous mode/loose implement)
            /// <summary>
            /// 
            /// </summary>
            public bool OperationMode;
            /// <summary>
            /// 
            /// </summary>
            public bool InField;
            /// <summary>
            /// 
            /// </summary>
            public bool HasFieldBoundary;

            /// <summary>
            /// 
            /// </summary>
            public float GpsBasedSpeed; // Unit: m/s

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                // A 5-byte frame: command byte, one flag byte, a 2-byte speed, and a second flag
                // byte.
                IbsMessage message = new IbsMessage
                {
                    DLC = 5,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.ObroRixStatus;
                // Byte 1 packs eight flags, from AutoSteerMain in bit 0 to OperationMode in bit 7.
                // HeadlandSignalRear, InField and HasFieldBoundary do not fit here and go into
                // byte 4.
                message.Data[1] = (byte)(Convert.ToByte(AutoSteerMain)
                                        | (Convert.ToByte(AutoSteerAux) << 1)
                                        | (Convert.ToByte(PositionFixMain) << 2)
                                        | (Convert.ToByte(PositionFixAux) << 3)
                                        | (Convert.ToByte(ReverseDriving) << 4)
                                        | (Convert.ToByte(HeadlandSignal) << 5)
                                        | (Convert.ToByte(IsSprayerSwath) << 6)
                                        | (Convert.ToByte(OperationMode) << 7));

                // Convert gps speed
                Array.Copy(BitConverter.GetBytes((ushort)(GpsBasedSpeed * 1000.0f)), 0, message.Data, 2, 2);
                // Byte 4 has InField in bit 0, HasFieldBoundary in bit 1 and HeadlandSignalRear in
                // bit 2. The remaining bits stay zero.
                message.Data[4] = (byte)(Convert.ToByte(InField) | (Convert.ToByte(HasFieldBoundary) << 1) | (Convert.ToByte(HeadlandSignalRear) << 2));
                return message;
            }

        }
        /// <summary>
        /// 
        /// </summary>
        public struct RasterStatusMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public bool ActiveState;
            /// <summary>
            /// 
            /// </summary>
            public bool RasterEventFlag;
            /// <summary>
            /// 
            /// </summary>
            public bool PrimaryEventFlag;
            /// <summary>
            /// 
            /// </summary>
            public bool SecondaryEventFlag;
            /// <summary>
            /// Third raster signal (raised with the secondary one from a point file)
            /// </summary>
            public bool Signal3EventFlag;
            /// <summary>
            /// 
            /// </summary>
            public bool PrimaryInHeadlandState;
            /// <summary>
            /// 
            /// </summary>
            public bool SecondaryInHeadlandState;
            /// <summary>
            /// 
            /// </summary>
            public float DistanceToNRC;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                // A 4-byte frame: command byte, flag byte, and a signed 16-bit distance.
                IbsMessage message = new IbsMessage
                {
                    DLC = 4,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.RasterStatus;
                // Bit 6 holds Signal3EventFlag, after the two headland states in bits 4 and 5, so
                // the bit order differs from the field order.
                message.Data[1] = (byte)(Convert.ToByte(ActiveState)
                                         | (Convert.ToByte(RasterEventFlag) << 1)
                                         | (Convert.ToByte(PrimaryEventFlag) << 2)
                                         | (Convert.ToByte(SecondaryEventFlag) << 3)
                                         | (Convert.ToByte(PrimaryInHeadlandState) << 4)
                                         | (Convert.ToByte(SecondaryInHeadlandState) << 5)
                                         | (Convert.ToByte(Signal3EventFlag) << 6));

                // The distance is scaled to hundredths of a metre and truncated toward zero. For
                // example, -1.5 becomes -150.
                var distSent = (int)(DistanceToNRC * 100.0f); // Unit: 0.01m
                // Clamping to the short range keeps the value within the two bytes sent. Anything
                // beyond 327.67 m in either direction saturates.
                distSent = Math.Min(32767, distSent);
                distSent = Math.Max(-32768, distSent);

                // Only the first two bytes of the 4-byte int are sent. On a little-endian host
                // these are the low 16 bits in two's complement, so -150 goes out as 0x6A, 0xFF.
                byte[] dist = BitConverter.GetBytes(distSent);
                message.Data[2] = dist[0];
                message.Data[3] = dist[1];

                return message;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public struct VraStatusMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public byte Instance;
            /// <summary>
            /// 
            /// </summary>
            public bool ConnectionState;
            /// <summary>
            /// 
            /// </summary>
            public float DesiredRating;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                IbsMessage message = new IbsMessage
                {
                    DLC = 5,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.VraStatus;
                // Byte 1 is Instance as given and byte 2 is 1 or 0 for the connection state.
                message.Data[1] = Instance;
                message.Data[2] = Convert.ToByte(ConnectionState);

                // The rating is sent in tenths as an unsigned 16-bit value. For example, 25.5
                // becomes 255.
                Array.Copy(BitConverter.GetBytes((ushort)(DesiredRating * 10.0f)), 0, message.Data, 3, 2);

                return message;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public struct DepthControlMessage
        {
            /// <summary>
            /// The error is quantized in steps of ERROR_RES millimetres. ERROR_OFFSET, 160000 mm,
            /// is both the zero point of the encoded value and the largest magnitude that gets
            /// encoded.
            /// </summary>
            private const int ERROR_RES = 5; //mm
            private const int ERROR_OFFSET = 32000 * ERROR_RES;

            /// <summary>
            /// 
            /// </summary>
            public float HeightDifference;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                IbsMessage message = new IbsMessage
                {
                    DLC = 3,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.DepthControl;

                // A sent value of 0 stands for a magnitude above ERROR_OFFSET, because the
                // encoding below is skipped in that case.
                ushort sent = 0;
                // The absolute height difference in millimetres, truncated. For example, 0.012 or
                // -0.012 both become 12.
                uint newError = (uint)Math.Abs(HeightDifference * 1000.0f);
                if (newError <= ERROR_OFFSET)
                {
                    int sign = Math.Sign(HeightDifference);
                    // Rounds the magnitude down to a multiple of 5. For example, 12 becomes 10.
                    newError -= newError % ERROR_RES;
                    // Offset binary in 5 mm units. For example, +0.012 m gives (160000 + 10) / 5 =
                    // 32002, -0.012 m gives 31998, and 0 gives 32000. The widest range, ±160000
                    // mm, gives 0 to 64000, which fits a ushort.
                    sent = (ushort)((ERROR_OFFSET + (sign * newError)) / ERROR_RES);
                }
                Array.Copy(BitConverter.GetBytes(sent), 0, message.Data, 1, 2);

                return message;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public struct SwathStatusMessage
        {
            private const int ERROR_RES = 5; //mm
            private const int ERROR_OFFSET = 32000 * ERROR_RES;

            /// <summary>
            /// 
            /// </summary>
            public int SwathNumber;
            /// <summary>
            /// 
            /// </summary>
            public bool IsSprayerSwath;
            /// <summary>
            /// 
            /// </summary>
            public float OfftrackError;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                // A 6-byte frame: command byte, a 2-byte swath number, a 2-byte off-track error,
                // and a sprayer flag.
                IbsMessage message = new IbsMessage
                {
                    DLC = 6,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.SwathStatus;
                // Swath numbers above 32767 are capped before being sent as a signed 16-bit value
                // in bytes 1 and 2.
                short sent = (short)Math.Min(32767, SwathNumber);
                sent = Math.Max((short)-32768, sent);

                Array.Copy(BitConverter.GetBytes(sent), 0, message.Data, 1, 2);

                ushort newError = 0;
                // The off-track error uses the same 5 mm offset encoding as DepthControlMessage.
                // For example, -0.5 m gives (160000 - 500) / 5 = 31900. A value of 0 means the
                // magnitude exceeds 160 m.
                uint current = (uint)Math.Abs(OfftrackError * 1000.0f);
                if (current <= ERROR_OFFSET)
                {
                    int sign = Math.Sign(OfftrackError);
                    current -= current % ERROR_RES;
                    newError = (ushort)((ERROR_OFFSET + (sign * current)) / ERROR_RES);
                }
                Array.Copy(BitConverter.GetBytes(newError), 0, message.Data, 3, 2);

                message.Data[5] = Convert.ToByte(IsSprayerSwath);
                return message;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public struct DistanceStatusMessage
        {
            /// <summary>
            /// 
            /// </summary>
            public float ActualDistance;
            /// <summary>
            /// 
            /// </summary>
            public float Threshold;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="sa"></param>
            /// <param name="da"></param>
            /// <returns></returns>
            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                // A 5-byte frame. Threshold is written before ActualDistance even though the
                // fields are declared the other way round.
                IbsMessage message = new IbsMessage
                {
                    DLC = 5,
                    SourceAddress = sa,
                    Priority = IbsPriority.VeryLow,
                    ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = (byte)PGN.Proprietary_B_First,
                        PDU_Specific = da,
                    },
                };
                message.Data = new byte[message.DLC];
                message.Data[0] = (byte)CommandByteId.DistanceStatus;

                // The threshold is sent in hundredths of a metre, truncated, and capped at 65535.
                // For example, 1.25 becomes 125.
                ushort sent = (ushort)Math.Min(65535.0f, (100.0f * Threshold));
                sent = Math.Max((ushort)0, sent);
                Array.Copy(BitConverter.GetBytes(sent), 0, message.Data, 1, 2);

                // ActualDistance uses the same scaling and cap, and goes in bytes 3 and 4.
                sent = (ushort)Math.Min(65535.0f, (100.0f * ActualDistance));
                sent = Math.Max((ushort)0, sent);
                Array.Copy(BitConverter.GetBytes(sent), 0, message.Data, 3, 2);

                return message;
            }
        }
        #endregion Input and Output structs

        #region Received Events

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pinNumber"></param>
        /// <param name="pinStatus"></param>
        /// <param name="isExtEvent"></param>
        public delegate void IoDinEventHandler(byte pinNumber, bool pinStatus, bool isExtEvent);
        /// <summary>
        /// 
        /// </summary>
        public event IoDinEventHandler DinStatusChanged;

        #endregion Received Events

        /// <summary>
        /// The decode target for pin reports. It is a field rather than a local, so values survive
        /// between frames, which the no-flag case relies on.
        /// </summary>
        private DigitalInputPinMessage msgInputPin;
        /// <summary>
        /// Holds the last decoded port report. parseDigitalInputPort compares new data against it,
        /// and HeartBeat reads its port number.
        /// </summary>
        private DigitalInputPortMessage msgInputPort;

        // buffer for received input event status
        private byte prevUndefinedEventStatus = 0;
        // last undefined-event status per port (bits 4-6) and pin (bits 0-3)
        private readonly byte[] prevUndefinedPinStatus = new byte[128];
        /// <summary>
        /// The last status seen for each identified switch event. All start at 0, so a first report
        /// with status 0 raises no event.
        /// </summary>
        private byte prevAutosteerSwitchTractor = 0;
        private byte prevAutosteerSwitchImplement = 0;
        private byte prevSteeringModeStatus = 0;
        private byte prevSectionControllerSwitch = 0;
        private byte prevManualSteeringLeft = 0;
        private byte prevManualSteeringRight = 0;
        private byte prevManualCenter = 0;
        private byte prevOperatorSeatSwitch = 0;
        
        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mask"></param>
        public IOController(IbsNAME name, IbsMask mask)
            : base(name, mask)
        {
            // Resets the private decode buffers and the public outgoing message structs to their
            // default values.
            msgInputPin = new DigitalInputPinMessage();
            msgInputPort = new DigitalInputPortMessage();

            ObroRixStatus = new ObroRixStatusMessage();
            RasterStatus = new RasterStatusMessage();
            DepthControl = new DepthControlMessage();
            VraStatus = new VraStatusMessage();
            SwathStatus = new SwathStatusMessage();
            CounterStatus = new CounterUnitMessage();
            DistanceStatus = new DistanceStatusMessage();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Parse the IbsMessage
        /// </summary>
        /// <param name="message"> IbsMessage </param>
        public override void Parse(IbsMessage message)
        {
            // Frames with any other PDU format are ignored. Within proprietary B frames, the first
            // data byte selects the handler.
            if (message.ParameterGroupNumber.PDU_Format == (byte)PGN.Proprietary_B_First)
            {
                var messageType = (CommandByteId)message.Data[0];
                switch (messageType)
                {
                    // Hardware specification frames are recognized but not processed.
                    case CommandByteId.HardwareSpecs:
                        break;
                    case CommandByteId.DigitalInputPin:
                        parseDigitalInputPin(message);
                        break;
                    case CommandByteId.DigitalInputPort:
                        parseDigitalInputPort(message);
                        break;
                    case CommandByteId.CounterStatus:
                        // CounterStatus is a field, so FromIbsMessage updates it in place, and
                        // readers see the new values after this returns.
                        CounterStatus.FromIbsMessage(message);
                        break;
                    default:
                        // not of interest
                        break;
                }
            }
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        private void parseDigitalInputPin(IbsMessage message)
        {
            // Decodes into the shared field. If the flag bit is clear, the old values remain and
            // every comparison below finds no change.
            msgInputPin.FromIbsMessage(message);

            // remote input event
            if (msgInputPin.EventIdentifier == 0)   // undefined
            {
                // Builds a per-pin slot from the port and pin numbers, giving 7 * 16 + 15 = 127 at
                // most, which fits the 128-entry array. For example, port 2, pin 5 maps to slot
                // 37.
                int pinIndex = ((msgInputPin.PortNumber & 7) << 4) | (msgInputPin.PinNumber & 15);
                if (prevUndefinedPinStatus[pinIndex] != msgInputPin.PinStatus)
                {
                    prevUndefinedPinStatus[pinIndex] = msgInputPin.PinStatus;
                    prevUndefinedEventStatus = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        // Undefined events report the pin number with isExtEvent false. Any
                        // nonzero 2-bit status, from 1 to 3, becomes true.
                        DinStatusChanged(msgInputPin.PinNumber, Convert.ToBoolean(msgInputPin.PinStatus), false);
                    }
                }
            }

            // Identified events are tracked by identifier alone, regardless of port or pin. The
            // handler receives the identifier in place of a pin number, with isExtEvent true.
            if (msgInputPin.EventIdentifier == 2)   // tractor autosteer switch
            {
                if (prevAutosteerSwitchTractor != msgInputPin.PinStatus)
                {
                    prevAutosteerSwitchTractor = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 6)   // implement autosteer switch
            {
                if (prevAutosteerSwitchImplement != msgInputPin.PinStatus)
                {
                    prevAutosteerSwitchImplement = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 7)   // status of steering mode switch
            {
                if (prevSteeringModeStatus != msgInputPin.PinStatus)
                {
                    prevSteeringModeStatus = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 8)   // section controller switch
            {
                if (prevSectionControllerSwitch != msgInputPin.PinStatus)
                {
                    prevSectionControllerSwitch = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 9)   // remote engage switch (Left)
            {
                if (prevManualSteeringLeft != msgInputPin.PinStatus)
                {
                    prevManualSteeringLeft = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 10)  // remote engage switch (Right)
            {
                if (prevManualSteeringRight != msgInputPin.PinStatus)
                {
                    prevManualSteeringRight = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 11)  // remote engage switch (Center)
            {
                if (prevManualCenter != msgInputPin.PinStatus)
                {
                    prevManualCenter = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }

            if (msgInputPin.EventIdentifier == 21)   // operator seat switch status
            {
                if (prevOperatorSeatSwitch != msgInputPin.PinStatus)
                {
                    prevOperatorSeatSwitch = msgInputPin.PinStatus;
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(msgInputPin.EventIdentifier, Convert.ToBoolean(msgInputPin.PinStatus), true);
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        private void parseDigitalInputPort(IbsMessage message)
        {
            // The previous status must be captured before decoding, because FromIbsMessage
            // overwrites it.
            uint prevPortStatus = msgInputPort.PortStatus;
            msgInputPort.FromIbsMessage(message);

            // manual inputs from joystick
            if (msgInputPort.PortStatus != prevPortStatus)
            {
                // Bits 0 and 1 form the first of four 2-bit inputs. Inputs are reported as 1 to 4
                // with isExtEvent false.
                if ((msgInputPort.PortStatus & 0x03) != (prevPortStatus & 0x03))
                {
                    if (DinStatusChanged != null)
                    {
                        // True only when the 2-bit field equals 1, so 0, 2 and 3 all report false.
                        // For example, going from 0x00 to 0x09 raises input 1 true and input 2
                        // false.
                        DinStatusChanged(1, (msgInputPort.PortStatus & 0x03) == 1, false);
                    }
                }
                if (((msgInputPort.PortStatus >> 2) & 0x03) != ((prevPortStatus >> 2) & 0x03))
                {
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(2, ((msgInputPort.PortStatus >> 2) & 0x03) == 1, false);
                    }
                }
                if (((msgInputPort.PortStatus >> 4) & 0x03) != ((prevPortStatus >> 4) & 0x03))
                {
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(3, ((msgInputPort.PortStatus >> 4) & 0x03) == 1, false);
                    }
                }
                if (((msgInputPort.PortStatus >> 6) & 0x03) != ((prevPortStatus >> 6) & 0x03))
                {
                    if (DinStatusChanged != null)
                    {
                        DinStatusChanged(4, ((msgInputPort.PortStatus >> 6) & 0x03) == 1, false);
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public IbsMessage HeartBeat()
        {
            // The request is sent with MasterAddress as source and this controller's SourceAddress
            // as destination. It asks for the port last reported, or port 0 before any report has
            // been decoded.
            return msgInputPort.ToIbsMessage(MasterAddress, SourceAddress);
        }
        #endregion Private Methods

        #region Private Declarations

        /// <summary>
        /// These values are the command bytes used on the wire in Data[0], both for dispatch in
        /// Parse and in every ToIbsMessage. Renumbering them changes the protocol.
        /// </summary>
        private enum CommandByteId
        {
            EcuStatus = 1,
            HardwareSpecs = 2,

            DigitalInputPin = 3,
            DigitalInputPort = 4,

            DigitalOutputPin = 5,
            DigitalOutputPort = 6,

            ObroRixStatus = 9,
            ChannelInputCalCommand = 10,
            RasterStatus = 11,
            VraStatus = 12,
            DepthControl = 13, // 0x0D

            CounterStatus = 15,
            SwathStatus = 18, // 0x12
            DistanceStatus = 19, // 0x13
        }

        private enum MessageType
        {
            Request = 0,
            Report = 1,
        }

        #endregion
    }
}
