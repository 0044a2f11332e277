using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using Mivatix.Ibs;

namespace Mivatix.Das
{
    /// <summary>
    /// Implementation of the AccesIo USB-AO18-4LA
    /// Analog output module
    /// </summary>
    public class AccesIo : IDAS
    {
        #region AccesIo fields

        /// <summary>
        /// Device index values above any real index; diOnly makes the AIOUSB library pick the
        /// single attached card, so Initialize fails when none or several are present.
        /// </summary>
        const uint diOnly = 0xFFFFFFFD;
        const uint diFirst = 0xFFFFFFFE;
        const uint diNone = 0xFFFFFFFF;
        #endregion

        #region AccesIo properties

        /// <summary>
        /// Counts completed 10-sample buffer swaps seen by the buffer thread, not single
        /// conversions.
        /// </summary>
        public Int32 ADConversionCounter { get; private set; }

        /// <summary>
        /// Scans per second since Initialize: each counted swap stands for 10 scans, e.g. 50 swaps
        /// after 5 s gives 10 * 50 / 5 = 100 scans/s.
        /// </summary>
        public float ADConversionRate
        {
            get
            {
                // Division by zero seconds yields infinity or NaN, not an exception, right after
                // the stopwatch starts.
                float seconds = myStopwatch.ElapsedMilliseconds / 1000f;
                return (10 * ADConversionCounter) / seconds;
            }
        }

        public TimeSpan Runtime
        {
            get { return myStopwatch.Elapsed; }
        }

        #endregion

        #region Analog In memory

        /// <summary>
        /// One scan of 8 channels, filled by ADC_GetScanV on each timer tick.
        /// </summary>
        private double[] ADData;

        /// <summary>
        /// Double buffering: the tick writes 10 scans of 8 channels into the active buffer while
        /// the buffer thread copies the other one out.
        /// </summary>
        private int tickCounter = 0;
        private byte activeBuffer = 0;
        /// <summary>
        /// Last buffer index the buffer thread acted on; a difference from activeBuffer means a
        /// buffer has just filled.
        /// </summary>
        private byte prevActiveBuffer = 0;

        private double[] ADBuffer0;
        private double[] ADBuffer1;

        #endregion

        #region Analog Out memory

        private float Valve1, Valve2;
        /// <summary>
        /// Last values sent to the DAC, so a channel is only written when its value changes.
        /// </summary>
        private float prevValve1, prevValve2;

        #endregion

        #region Digital Out memory

        private byte DOutValue;
        /// <summary>
        /// Last byte written to DIO port 0; compared on each tick to skip unchanged writes.
        /// </summary>
        private byte prevDOutValue;

        #endregion

        #region Misc Memory

        /// <summary>
        /// done stops the buffer thread loop; initialised gates AnalogIn until the buffers exist.
        /// </summary>
        bool done, initialised = false;
        UInt32 deviceIndex;
        double[] fAnalogInputs;

        MultimediaTimer mmTimer;
        System.Diagnostics.Stopwatch myStopwatch;

        USB_AI16_16_Config adcConfig;

        #endregion

        #region Enum

        /// <summary>
        /// Return code enumeration.
        /// </summary>
        public enum WinErrorCode : uint
        {
            /// <summary>
            /// The call was executed successfully.
            /// </summary>
            Success = 0,

            /// <summary>
            /// The cable is disconnected or the device has been unplugged
            /// and is no longer valid, contrary to the expectation of the
            /// function call on the device.  Note that this error should
            /// not occur for the simple cable disconnection.  
            /// The OHCI controller automatically suspends the port when the cable is disconnected.
            /// AIOUSB library detects this and does not attempt to communicate with the device.
            /// </summary>
            FileNotFound = 2,

            /// <summary>
            /// The referenced device is not present in the system.
            /// </summary>
            GenFailure = 31,

            /// <summary>
            /// Not supported by device
            /// </summary>
            NotSupported = 50,

            /// <summary>
            /// The specified device index is out of range.
            /// </summary>
            DevNotExist = 55,

            /// <summary>
            /// Indicates that a passed parameter was invalid,
            /// such as a NULL pointer returned via a cast to
            /// a non-pointer function parameter.
            /// </summary>
            InvalidParameter = 87,

            /// <summary>
            /// The AIOUSB driver is not loaded in the system.
            /// The AIOUSB driver must first be loaded before
            /// calling any AIO_USB API functions.
            /// </summary>
            BadTokenType = 1349,

            /// <summary>
            /// Could not locate device for device index.
            /// The device lookup table has apparently been
            /// corrupted.  Call the AIOUSB_Init() function
            /// to re-initialize the device lookup table.
            /// </summary>
            InternalError = 1359,

            /// <summary>
            /// The device was unplugged.  A previously valid
            /// handle to a device was invalidated by an
            /// unexpected device removal from the machine.
            /// Note that sometimes this error code may be
            /// returned instead of FileNotFound.
            /// </summary>
            DeviceRemoved = 1617
        }

        /// <summary>
        /// Structures to represent the ADC configuration block 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct USB_AI16_16_Config
        {
            /// <summary>
            /// channels 0-15 input range
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ChannelRange;

            /// <summary>
            /// Calibration Mode selector
            /// </summary>
            public byte CalibrationMode;

            /// <summary>
            /// Trigger Mode selector
            /// </summary>
            public byte TriggerMode;

            /// <summary>
            /// Start/Stop channel selector
            /// </summary>
            public byte StartStopChannel;

            /// <summary>
            /// Channel oversample rate
            /// </summary>
            public byte Oversample;
        }

        /// <summary>
        /// ADC subsystem gain codes
        /// </summary>
        public enum GainCode
        {
            /// <summary>
            /// Analog input gain code - [0, 10]V
            /// </summary>
            AD_0_10 = 0,

            /// <summary>
            /// Analog input gain code - [-10, 10]V
            /// </summary>
            AD_10 = 1,

            /// <summary>
            /// Analog input gain code - [0, 5]V
            /// </summary>
            AD_0_5 = 2,

            /// <summary>
            /// Analog input gain code - [-5, 5]V
            /// </summary>
            AD_5 = 3,

            /// <summary>
            /// Analog input gain code - [0, 2]V
            /// </summary>
            AD_0_2 = 4,

            /// <summary>
            /// Analog input gain code - [-2, 2]V
            /// </summary>
            AD_2 = 5,

            /// <summary>
            /// Analog input gain code - [0, 1]V
            /// </summary>
            AD_0_1 = 6,

            /// <summary>
            /// Analog input gain code - [-1, 1]V
            /// </summary>
            AD_1 = 7
        }

        /// <summary>
        /// ADC supported trigger modes
        /// </summary>
        public enum TriggerMode
        {
            /// <summary>
            /// Timer[counter 1] triggered scan. 
            /// </summary>
            Timer = 0x01,

            /// <summary>
            /// Scan begins on rising edge of External Trigger. 
            /// </summary>
            External = 0x02,

            /// <summary>
            /// A scan occurs upon host request via ADC_GetScan() 
            /// </summary>
            Scan = 0x04,

            /// <summary>
            /// Scan begins on falling edge of External Trigger 
            /// </summary>
            FallingEdge = 0x08,

            /// <summary>
            /// Scan begins on a rising edge of the Counter0 input. 
            /// </summary>
            CTR0_Ext = 0x10
        }

        #endregion

        #region AccesIo class function import


        /// <summary>
        /// Load the AIOUSB device lookup table, allowing limited access
        /// to query device registration information.
        /// </summary>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 GetDevices();


        /// <summary>
        /// Empty the AIO_USB device lookup table and perform internal
        /// clean-up. All handles to devices are freed.
        /// </summary>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ClearDevices();


        /// <summary>
        /// Given a device index as would be passed to all other AIOUSB
        /// device specific functions (see QueryDeviceInfo() [look at the aiousb.h file]), obtain the associated
        /// device location. In this context, location is really just
        /// defined as the server address for the final node between this
        /// host and the target device. The value returned may change for
        /// any specific device between uses as the device is removed and
        /// re-attached to the bus. This function always returns the
        /// proper current value for the specified device.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ResolveDeviceIndex(UInt32 DeviceIndex);


        /// <summary>
        /// A stub function that returns the passed PID, the pNameSize (character only), and the generic AIOUSB
        /// capabilities of the device.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="pPID"></param>
        /// <param name="pNameSize"></param>
        /// <param name="pName"></param>
        /// <param name="pDIOBytes"></param>
        /// <param name="pCounters"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 QueryDeviceInfo(
              UInt32 DeviceIndex,
            ref UInt32 pPID,
          ref UInt32 pNameSize,
          string pName,
          ref UInt32 pDIOBytes,
          ref UInt32 pCounters);

        /// <summary>
        /// Acquire the serial number of a given device. The Universal Serial
        /// Bus is required to have a unique serial number for every device.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="pSerialNumber">
        /// Pointer to memory where the Serial Number will be written.
        /// </param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 GetDeviceSerialNumber(
              UInt32 DeviceIndex,
          ref ulong pSerialNumber);

        /// <summary>
        /// Return whether or not the device responds to command 0x5F, and
        /// thus has on board-registers which would enable *immense*
        /// calibration values to be loaded onto the device without
        /// the use of the .CAL file.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_QueryCal(
              UInt32 DeviceIndex);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_GetConfig(
              UInt32 DeviceIndex,
          ref USB_AI16_16_Config pConfigBuffer,
          ref UInt32 ConfigBufSize);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_SetConfig(
              UInt32 DeviceIndex,
          ref USB_AI16_16_Config pConfigBuffer,
          ref UInt32 ConfigBufSize);

        /// <summary>
        /// Acquire a sample from a single ADC channel. Will trigger an
        /// ADC conversion and return the result immediately. Thus, the
        /// call will take the same time to return as it does to execute
        /// the conversion at the current programmed setting.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="ChannelIndex"></param>
        /// <param name="pBuf"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_GetImmediate(UInt32 DeviceIndex, UInt32 ChannelIndex, ref ushort pBuf);

        /// <summary>
        /// Acquire sample from a specific channel, convert results to
        /// volts and return the voltage as a double.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="ChannelIndex"></param>
        /// <param name="pBuf"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.DLL",
          CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern
          UInt32 ADC_GetChannelV(UInt32 DeviceIndex, UInt32 ChannelIndex, out double pBuf);

        [DllImport("AIOUSB.DLL", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 ADC_GetScanV(UInt32 DeviceIndex, [In, Out] double[] pBuf);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_ADMode(UInt32 DeviceIndex, byte TriggerMode, byte CalMode);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_GetScan(UInt32 DeviceIndex, ref UInt16[] pBuf);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_BulkPoll(UInt32 DeviceIndex, ref UInt32 BytesLeft);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 ADC_BulkAcquire(UInt32 DeviceIndex, UInt32 BufSize, IntPtr pBuf);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 AIOUSB_ClearFIFO(UInt32 DeviceIndex, UInt32 TimeMethod);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 AIOUSB_SetStreamingBlockSize(
              UInt32 DeviceIndex,
              UInt32 BlockSize);

        [DllImport("AIOUSB.DLL",
          CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern
          UInt32 CTR_StartOutputFreq(UInt32 DeviceIndex, UInt32 BlockIndex, out double Hz);

        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DACSetBoardRange(UInt32 DeviceIndex, UInt32 RangeCode);

        /// <summary>
        /// Copy the supplied data to the selected DAC
        /// DAC codes are encoded within the range 0 to 65535 for 0 volts to 10 volts
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="Channel"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DACDirect(UInt32 DeviceIndex, UInt16 Channel, UInt16 Value);
        
        /// <summary>
        /// Set the direction of the device DIO pins.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="Tristate"></param>
        /// <param name="OutMask"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DIO_Configure(
              UInt32 DeviceIndex,
              byte Tristate,
          ref UInt32 OutMask,
          ref UInt32 Data);
        
        /// <summary>
        /// Copy the supplied data to the selected DAC pins.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="BitIndex"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DIO_Write1(UInt32 DeviceIndex, UInt32 BitIndex, byte Data);
        
        /// <summary>
        /// Copy the supplied data to the selected Dacs.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="ByteIndex"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DIO_Write8(UInt32 DeviceIndex, UInt32 ByteIndex, byte Data);
        
        /// <summary>
        /// This function writes an 8 bit value the the first n DIO registers
        /// of a device, by looking at the return value of QueryDeviceInfo()
        /// and determining the number of DIO registers in the device
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
            UInt32 DIO_WriteAll(UInt32 DeviceIndex, byte[] Data);

        /// <summary>
        /// Acquire a value from a specific digital IO read register.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="ByteIndex"></param>
        /// <param name="pBuffer"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DIO_Read8(UInt32 DeviceIndex, UInt32 ByteIndex, ref byte pBuffer);

        /// <summary>
        /// Read the current value of an entire bank of DIO bit contained within
        /// a device's registers.
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="Buffer"></param>
        /// <returns></returns>
        [DllImport("AIOUSB.dll",
          CharSet = CharSet.Ansi,
          SetLastError = true,
          ExactSpelling = true)]
        public static extern
          UInt32 DIO_ReadAll(
              UInt32 DeviceIndex,
          ref UInt32 Buffer);

          #endregion
        #region Basic functions

        public void Initialize()
        {
            done = false;
            // Must be set before any AIOUSB call below, because every call takes this index.
            deviceIndex = diOnly; // it's the index at the device connected to this computer
            double Hz;

            // Start timer on counter 0
            WinErrorCode ret = (WinErrorCode)CTR_StartOutputFreq(deviceIndex, 0, out Hz);
            // Each setup step throws with the error name; for a code missing from WinErrorCode,
            // GetName returns null and the message is empty.
            if (ret != WinErrorCode.Success)
            {
                throw new Exception(Enum.GetName(typeof(WinErrorCode), ret));
            }

            // Mask bit 0 set makes byte 0 an output port, the one DIO_Write8 drives in
            // SetDigitalOutputs.
            uint mask = 1, data = 0;
            ret = (WinErrorCode)DIO_Configure(deviceIndex, 0, ref mask, ref data);
            if (ret != WinErrorCode.Success)
            {
                throw new Exception(Enum.GetName(typeof(WinErrorCode), ret));
            }

            ret = (WinErrorCode)DACSetBoardRange(deviceIndex, 0);
            if (ret != WinErrorCode.Success)
            {
                throw new Exception(Enum.GetName(typeof(WinErrorCode), ret));
            }


            // Configure analog input modules
            adcConfig = new USB_AI16_16_Config();
            // 16 ranges sent although only 8 channels are scanned; the block layout requires all
            // 16.
            adcConfig.ChannelRange = new byte[16];
            adcConfig.CalibrationMode = 0;
            // Timer plus Scan trigger: counter 0, started above, paces conversions while
            // ADC_GetScanV requests a scan.
            adcConfig.TriggerMode = (byte)TriggerMode.Timer | (byte)TriggerMode.Scan;
            adcConfig.Oversample = 0;
            // Start/stop channel byte 0x70 sets the scanned channel span, which has to agree with
            // the 8-value ADData array.
            adcConfig.StartStopChannel = 0x70;

            for (int i = 0; i < adcConfig.ChannelRange.Length; i++)
            {
                adcConfig.ChannelRange[i] = 10;
            }

            // Size of the packed config block: 16 range bytes plus 4 mode bytes = 20.
            uint configSize = 20;
            ret = (WinErrorCode)ADC_SetConfig(deviceIndex, ref adcConfig, ref configSize);
            if (ret != WinErrorCode.Success)
            {
                throw new Exception(Enum.GetName(typeof(WinErrorCode), ret));
            }


            // Allocate data structures
            ADData = new double[8];
            // Counters and buffers are reset before the timer starts, because the tick handler
            // uses them at once.
            tickCounter = 0;
            activeBuffer = 0;
            prevActiveBuffer = 0;
            ADConversionCounter = 0;

            // 80 = 10 ticks x 8 channels, i.e. 100 ms of data at a 10 ms period.
            ADBuffer0 = new double[80];
            ADBuffer1 = new double[80];

            fAnalogInputs = new double[80];
            myStopwatch = new Stopwatch();


            myStopwatch.Start();
            // 10 ms period: one scan and one output update per tick.
            mmTimer = new MultimediaTimer() { Mode = Ibs.TimerMode.Periodic, Period = 10 };
            mmTimer.Tick += new EventHandler(mmTimer_Tick);
            mmTimer.Start();

            // Create and run buffer thread
            Thread BufferThread = new Thread(ADBufferThread);
            BufferThread.Name = "ADBuffer";
            BufferThread.IsBackground = true;
            // Above normal priority so the copy-out follows a swap before the tick side fills the
            // same buffer again.
            BufferThread.Priority = ThreadPriority.AboveNormal;
            BufferThread.Start();

            // Set last so AnalogIn returns 0 until every buffer is allocated.
            initialised = true;
        }

        public void Terminate()
        {
            done = true;
            initialised = false;
            // Stopping the timer first ends scans; the buffer thread leaves within one 50 ms sleep
            // after done is set.
            mmTimer.Dispose();
        }

        public string GetDeviceInfo()
        {
            UInt32 nameSize = 0, pid = 0, dioBytes = 0, counters = 0;
            UInt32 sz = 256;
            ulong sn = 0;

            string s = "";

            GetDeviceSerialNumber(deviceIndex, ref sn);
            s += string.Format("S/N = 0x{0:X}\r\n", sn);

            // A null name buffer asks only for PID and counts; the return code is ignored, so pid
            // stays 0 on failure.
            QueryDeviceInfo(deviceIndex, ref pid, ref sz, null, ref dioBytes, ref counters);
            s += string.Format("PID = 0x{0:X}\r\n", pid);

            // Any result other than NotSupported, errors included, is reported as supported.
            WinErrorCode ret = (WinErrorCode)ADC_QueryCal(deviceIndex);
            if (ret == WinErrorCode.NotSupported)
            {
                s += "On-board calibration not supported";
            }
            else
            {
                s += "On-board calibration supported";
            }

            return s;
        }

        #endregion

        #region Analog In functions

        /// <summary>
        /// Returns the last acquired value of the specified channel.
        /// Value is an averaged over 10 ms.
        /// </summary>
        /// <param name="Channel"></param>
        /// <returns></returns>
        public float AnalogIn(AI Channel)
        {
            if (!initialised)
                return 0;

            double res = 0;
            // Stride of 8 picks this channel from each of the 10 scans; the sum over 10 is the 100
            // ms mean.
            for (int i = (byte)Channel; i < 80; i += 8)
            {
                res += fAnalogInputs[i];
            }

            return (float)(res / 10);
        }

        public float AnalogInRate(AI Channel)
        {
            double totalRate = 0;
            float[] b = AnalogInBuffer(Channel);
            // Seconds between scans from the measured rate, e.g. 100 scans/s gives 0.01 s.
            float AiPeriod = 1f / ADConversionRate;
            int L = b.Length;
            for (int i = 1; i < L; i++)
            {
                float dAi = (b[i] - b[i - 1]) / AiPeriod;
                totalRate += dAi;
            }
            // Mean of the 9 differences between neighbouring samples, in volts per second.
            return (float)(totalRate / (L - 1));
        }

        public float[] AnalogInBuffer(AI Channel)
        {
            float[] s = new float[10];
            for (int i = 0; i < 10; i++)
            {
                // Oldest to newest sample of this channel within the last completed buffer.
                s[i] = (float)fAnalogInputs[(byte)Channel + i * 8];
            }
            return s;
        }
        #endregion

        #region Analog Out functions

        /// <summary>
        /// Sets the specified Analog Output channel to the specified value
        /// </summary>
        /// <param name="Channel"></param>
        /// <param name="Value"></param>
        public void AnalogOut(AO Channel, float Value)
        {
            if (Channel == AO.VALVE1) Valve1 = Value;
            if (Channel == AO.VALVE2) Valve2 = Value;
        }

        /// <summary>
        /// Sets specified digital output to specified value
        /// </summary>
        /// <param name="Channel"></param>
        /// <param name="Value"></param>
        public void DigitalOut(DO Channel, byte Value)
        {
            // Set specified DO value
            byte nBit;

            switch (Channel)
            {
                case DO.LED:
                    nBit = 0; break;
                case DO.FWD:
                    nBit = 1; break;
                case DO.STLEFT:
                    nBit = 2; break;
                case DO.UNLOCK:
                    nBit = 3; break;
                case DO.SSLEFT:
                    nBit = 4; break;
                case DO.BEEP:
                    nBit = 5; break;
                case DO.SS:
                    nBit = 6; break;
                default:
                    return;
            }

            if (Value == 0)
            {
                // Clears only bit nBit; e.g. nBit 3 masks with 0xF7.
                DOutValue = (byte)(DOutValue & (0xFF ^ (1 << nBit)));
            }
            else
            {
                DOutValue = (byte)(DOutValue | (1 << nBit));
            }
        }

        #endregion

        #region Digital In functions

        public void DigitalIn()
        {
            //not used
        }

        #endregion

        #region Sound functions

        public void PlaySound(WAV Wave)
        {
        }

        #endregion

        #region Private functions

        #region AccesIO control

        /// <summary>
        /// Write analog outputs function
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        void mmTimer_Tick(Object sender, EventArgs e)
        {
            // The return code is not checked; on failure ADData keeps the previous scan and that
            // is buffered again.
            WinErrorCode ret = (WinErrorCode)ADC_GetScanV(deviceIndex, ADData);

            if (activeBuffer == 0)
            {
                // Row tickCounter of the active buffer; tickCounter stays in 0..9 so the copy
                // stays within 80 values.
                Array.Copy(ADData, 0, ADBuffer0, tickCounter * 8, 8);
            }
            else
            {
                Array.Copy(ADData, 0, ADBuffer1, tickCounter * 8, 8);
            }

            // Advance Buffer index
            if (++tickCounter == 10)
            {
                tickCounter = 0;
                // Flip to the other buffer after 10 ticks; the buffer thread sees the change and
                // copies out the buffer just filled.
                activeBuffer = (byte)((++activeBuffer) % 2);
            }

            // Set Analog & Digital output
            SetAnalogOutputs();
            // Outputs are written from the timer thread, so DigitalOut and AnalogOut only store
            // values; an exception thrown here ends on the timer thread.
            SetDigitalOutputs();
        }

        /// <summary>
        /// Update fAnalogInputs with correct active buffer
        /// </summary>
        void ADBufferThread()
        {
            while (!done)
            {
                // Polled every 50 ms against a 100 ms swap interval, so no swap is missed under
                // normal timing.
                if (activeBuffer != prevActiveBuffer)
                {
                    prevActiveBuffer = activeBuffer;
                    // activeBuffer 1 means buffer 0 has just been completed, and the other way
                    // round.
                    if (activeBuffer == 1)
                    {
                        Array.Copy(ADBuffer0, fAnalogInputs, 80);
                    }
                    else
                    {
                        Array.Copy(ADBuffer1, fAnalogInputs, 80);
                    }
                    ADConversionCounter++;
                }
                Thread.Sleep(50);
            }
        }

        private void SetAnalogOutputs()
        {
            if (Valve1 != prevValve1)
            {
                prevValve1 = Valve1;
                SetAnalogOutput(AO.VALVE1, Valve1);
            }
            if (Valve2 != prevValve2)
            {
                prevValve2 = Valve2;
                SetAnalogOutput(AO.VALVE2, Valve2);
            }
        }

        /// <summary>
        /// Sets output to the specified channel and value.
        /// </summary>
        /// <param name="Channel"></param>
        /// <param name="Value"></param>
        private void SetAnalogOutput(AO Channel, float Value)
        {
            // 0..10 V mapped to 0..65535, e.g. 5 V gives 32767; values outside that range wrap in
            // the ushort cast.
            var code = (ushort)(65535 * Value / 10);
            var ret = (WinErrorCode)DACDirect(deviceIndex, (ushort)Channel, code);
            if (ret != WinErrorCode.Success)
            {
                throw new Exception(Enum.GetName(typeof(WinErrorCode), ret));
            }
        }

        /// <summary>
        /// Writes digital output values to the AccesIO module
        /// </summary>
        private void SetDigitalOutputs()
        {
            if (DOutValue != prevDOutValue)
            {
                prevDOutValue = DOutValue;
                // The whole byte is written at once, so every DO bit is sent on any change.
                WinErrorCode ret = (WinErrorCode)DIO_Write8(deviceIndex, 0, DOutValue); // Note: Port0 = LEDS, Port1 = AO0..AO4)
                if (ret != WinErrorCode.Success)
                {
                    throw new Exception(Enum.GetName(typeof(WinErrorCode), ret));
                }
            }
        }
        
        #endregion

        #endregion
    }
}
