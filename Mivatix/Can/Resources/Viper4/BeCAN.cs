/*
 * Exposes the native CAN adapter library becan.dll and the kernel32 CancelIo call to managed code,
 * together with the packed structs those calls exchange. A port is opened with BeCANOpen, and the
 * SafeFileHandle it returns is the first argument of every other call. The send, read and
 * error-report calls also take a terminate event handle and a timeout, and pass the message or
 * report by reference so the native side can fill or read it. Each call returns a bool, and
 * because SetLastError is set, the failure reason can be read through Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32.SafeHandles;

namespace Mivatix.Can.Resources.Viper4
{
    public static class BeCAN
    {
        /// <summary>
        /// Equals uint.MaxValue and matches the uint dwTimeout parameter of the send and read
        /// calls.
        /// </summary>
        public const uint INFINITE = 0xFFFFFFFF;  // Block forever by default

        /// <summary>
        /// Cancels pending I/O issued by the calling thread on the given handle, such as the device
        /// handle returned by BeCANOpen.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CancelIo(SafeFileHandle hObject);

        // Generic BeCAN definition
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CAN_MSG
        {
            /// <summary>
            /// With Pack = 1 the fields have no padding: Flags is at offset 0, CanObjNum at 4, Id
            /// at 8, Timestamp at 12, Length at 20 and Data at 22, for 30 bytes in all.
            /// </summary>
            public uint Flags;              // Specify message flags here
            public uint CanObjNum;          // Specify CAN object number here (0 = RX, 1-7 = TX objects) - DON'T USE!
            public uint Id;                 // CAN message identifier, extended if 29 bit long
            /// <summary>
            /// For example, a difference of 48000 between two stamps is 3 seconds.
            /// </summary>
            public ulong Timestamp;         // 1/16000 second time base
            public ushort Length;           // The data length code; must be in the range 0..8
            /// <summary>
            /// Marshaled as exactly 8 bytes, so allocate an 8-element array; only the first Length
            /// bytes are payload.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;             // The payload
        };

        // Generic error report definition
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ERROR_REPORT
        {
            public byte Flags;
            public byte ErrorCode;
            public byte ErrorCount;
            public byte ArbitrationLost;
        };

        // BeCAN P/Invoke
        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern SafeFileHandle BeCANOpen(uint portNumber);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANClose(SafeFileHandle hDevice);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANSetBaudRate(SafeFileHandle hDevice, uint baud);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANSetAcceptanceFilter(SafeFileHandle hDevice, uint code, uint mask);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANStart(SafeFileHandle hDevice);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANStop(SafeFileHandle hDevice);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANReset(SafeFileHandle hDevice);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANReadRegister(SafeFileHandle hDevice, byte register, ref byte value);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANWriteRegister(SafeFileHandle hDevice, byte register, byte value);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANSetMessageTimeStamps(SafeFileHandle hDevice, bool enable);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANSendMessage(SafeFileHandle hDevice, SafeHandle hTerminateEvent, uint dwTimeout, ref CAN_MSG msg);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANReadMessage(SafeFileHandle hDevice, SafeHandle hTerminateEvent, uint dwTimeout, ref CAN_MSG msg);

        [DllImport("becan.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool BeCANReadErrorReport(SafeFileHandle hDevice, SafeHandle hTerminateEvent, uint dwTimeout, ref ERROR_REPORT report);
        // of becan.dll
    }
}
