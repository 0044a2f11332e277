using System;

namespace Mivatix.Can {
    /// <summary>
    /// Carries one plain-text diagnostic message.
    /// </summary>
    public delegate void MessageEventHandler(string message);

    /// <summary>
    /// STANDARD is zero, so under [Flags] a HasFlag test against it is always true, and a test must
    /// compare with == instead. EXTENDED is 2, not 1.
    /// </summary>
    [Flags]
    public enum FrameType {
        STANDARD = 0,
        EXTENDED = 2
    }
    /// <summary>
    /// Numbered independently of FrameType and of the driver codes. Extended is 0 and Standard is 1
    /// here, so values must not be cast between these types.
    /// </summary>
    public enum CanMsgType {
		Extended = 0x00,	
		Standard = 0x01,	
		RTR		 = 0x02,		
		Echo	 = 0x03	
	};


	

    /// <summary>
    /// Rx is zero, so a default DirectionType reads as Rx.
    /// </summary>
    [Flags]
    public enum DirectionType : byte {
        Rx = 0x00,
        Tx = 0x01,
    }

    /// <summary>
    /// Called with each received frame. CC_Systems invokes it on its receive thread.
    /// </summary>
    public delegate void CanFrameReceived(CanFrame Frame);

    /// <summary>
    /// Common contract for CAN adapters. Reset terminates and initializes again with the stored
    /// channel, baudrate and frame type.
    /// </summary>
    public interface ICanHardware {
        event MessageEventHandler DiagnosticMessage;

        event EventHandler HardwareStatusChanged;

        /// <summary>
        /// Initializes the can hardware.
        /// </summary>
        void Initialize(byte Channel, UInt32 Baudrate, FrameType MsgType);

        /// <summary>
        /// Terminates the current can hardware.
        /// </summary>
        void Terminate();

        /// <summary>
        /// Transmits the specified CAN frame.
        /// </summary>
        /// <param name="Frame">The frame.</param>
        void Transmit(CanFrame Frame);

        /// <summary>
        /// Resets the can hardware (terminates and reinitializes)
        /// </summary>
        void Reset();

        bool HighSpeedMode { get; set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ICanHardware"/> is initialized.
        /// </summary>
        /// <value><c>true</c> if initialized; otherwise, <c>false</c>.</value>
        bool Initialized { get; }

        /// <summary>
        /// Current busload in hundredths of a percent.
        /// </summary>
        UInt32 Busload { get; }

        /// <summary>
        /// Gets the number of received frames.
        /// </summary>
        /// <value>The rx count.</value>
        UInt32 RxCount { get; }

        /// <summary>
        /// Gets the number of transmitted frames.
        /// </summary>
        /// <value>The tx count.</value>
        UInt32 TxCount { get; }

        /// <summary>
        /// Gets the error count.
        /// </summary>
        /// <value>
        /// The error count.
        /// </value>
        UInt32 ErrorCount { get; }

        /// <summary>
        /// Gets the start time.
        /// </summary>
        /// <value>The start time.</value>
        DateTime StartTime { get; }

        /// <summary>
        /// Gets the time when the device is powered in.
        /// </summary>
        /// <value>The time online.</value>
        TimeSpan TimeOnline { get; }
        
        /// <summary>
        /// Gets the current channel where the can network is connected to.
        /// </summary>
        /// <value>
        /// The channel.
        /// </value>
        byte Channel {
            get;
        }

        /// <summary>
        /// Gets the baudrate.
        /// </summary>
        /// <value>The baudrate.</value>
        UInt32 Baudrate {
            get;
        }

        /// <summary>
        /// Gets the type of the can frame.
        /// </summary>
        /// <value>The type of the can frame.</value>
        FrameType CanFrameType { get; }

        /// <summary>
        /// Raised when a CAN frame is received.
        /// </summary>
        CanFrameReceived CanFrameReceived { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether can frames need to be buffered.
        /// </summary>
        /// <value>
        ///   <c>true</c> if can frames should be buffered; otherwise, <c>false</c>.
        /// </value>
        bool BufferingCanFrames { get; set; }

        /// <summary>
        /// Gets and clears the can frame buffer.
        /// </summary>
        /// <value>The frame buffer.</value>
        CanFrame[] FrameBuffer { get; }

        /// <summary>
        /// Gets the hardware status.
        /// </summary>
        /// <value>The hardware status.</value>
        string HardwareStatus { get; }

        /// <summary>
        /// Gets the hardware version info.
        /// </summary>
        /// <value>The hardware version info.</value>
        string HardwareVersionInfo { get; }

        /// <summary>
        /// Gets the software version.
        /// </summary>
        /// <value>The software version.</value>
        Version SoftwareVersion { get; }
    }
}
