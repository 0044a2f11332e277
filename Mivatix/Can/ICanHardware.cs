/*
 * Contract for a CAN adapter. Initialize opens a channel at a baud rate with a frame type; after
 * that, frames are sent with Transmit and arrive through the CanFrameReceived callback, while the
 * counters, bus load and online time describe the traffic. Terminate ends the session, and the
 * interface also extends IDisposable.
 */
using System;

namespace Mivatix.Can
{
    public interface ICanHardware : IDisposable
    {
        #region Events
        CanFrameReceived CanFrameReceived { get; set; }
        #endregion

        #region Properties
        bool Initialized { get; }
        uint Busload { get; }
        uint RxCount { get; }
        uint TxCount { get; }
        uint ErrorCount { get; }
        uint RemoteFrameCount { get; }
        DateTime StartTime { get; }
        TimeSpan TimeOnline { get; }
        bool HighSpeedMode { get; set; }

        byte Channel { get; }
        uint Baudrate { get; }
        FrameType CanFrameType { get; }

        bool BufferingCanFrames { get; set; }
        /// <summary>
        /// Frames recorded while BufferingCanFrames is on are read back through this property.
        /// </summary>
        CanFrame[] FrameBuffer { get; }

        string HardwareStatus { get; }
        string HardwareVersionInfo { get; }
        Version SoftwareVersion { get; }
        #endregion

        #region Methods
        void Initialize(byte channel, uint baudrate, FrameType canFrameType);
        void Terminate();
        void Transmit(CanFrame Frame);
        void Reset();
        #endregion
    }
}
