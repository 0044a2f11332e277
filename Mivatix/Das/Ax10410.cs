namespace Mivatix.Das
{
	using System;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Threading;


	/// <summary>
	/// AGS interface class
	/// </summary>
	public class Ax10410 : IDAS
	{
		#region Variables

		private const byte NUM_AD_CHANNELS = 8;
		private static DMASTART StartParm;
		private static DMAINIT InitParm;
		private static RAWTOREAL RawParm;
		private static short sDev;
		/// <summary>
		/// Starting at 1 means the first reported active buffer of 2 counts as a switch.
		/// </summary>
		private static short sPrevActBuff = 1;
		private static bool IsDMARunning;

		private static IntPtr hGlobalBuf1;
		private static IntPtr hGlobalBuf2;
		private static IntPtr hGlobalRaw;
		private static IntPtr hGlobalReal;

		private static float[] fAnalogInputs;
		private static Thread dmaThread;

		private System.Diagnostics.Stopwatch myStopwatch;

		/// <summary>
		/// Returns total A/D conversion count since initialization
		/// </summary>
		public int ADConversionCounter
		{
			get;
			private set;
		}

		/// <summary>
		/// Current A/D conversion rate in Hz.
		/// </summary>
		public float ADConversionRate
		{
			get
			{
				float sec = myStopwatch.ElapsedMilliseconds / 1000.0f;
				// Each counted buffer switch delivers 10 samples per channel, so counter * 10 /
				// seconds gives samples per channel per second. Right after Initialize the elapsed
				// time can be 0, which makes the result infinite or NaN.
				return (10 * ADConversionCounter) / sec;
			}
		}

		/// <summary>
		/// Time elapsed since initialization
		/// </summary>
		public TimeSpan Runtime
		{
			get { return myStopwatch.Elapsed; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Initialization
		/// </summary>
		public void Initialize()
		{
			short sRet;
			string initFile = "axdrv.ini";

			// Initialization
			sRet = axInitialize(initFile);
			if (sRet != 0)
				throw new Exception(string.Format("Ax10410A initialization error: {0}", sRet));

			// DMA Initialization
			sRet = axDMAInit(sDev, out InitParm);
			if (sRet != 0)
				throw new Exception(string.Format("DMA initialization failed: {0}", sRet));

			// DMA Start
			sRet = DMAStart();
			if (sRet != 0)
				throw new Exception(string.Format("DMA start failed: {0}", sRet));
			// Set only once the start succeeds; the read methods check it before touching
			// fAnalogInputs.
			IsDMARunning = true;

			// Double buffer monitor
			myStopwatch = new System.Diagnostics.Stopwatch();
			myStopwatch.Start();

			dmaThread = new Thread(DMAThread);
			dmaThread.Name = "DMA";
			// As a foreground thread, it keeps the process alive until Terminate clears
			// IsDMARunning.
			dmaThread.IsBackground = false;
			dmaThread.Priority = ThreadPriority.AboveNormal;
			dmaThread.Start();
		}

		/// <summary>
		/// Termination
		/// </summary>
		public void Terminate()
		{
			// Cleared first so the polling thread stops and readers return defaults while the
			// buffers are being released; the thread ends its last conversion into them first.
			IsDMARunning = false;
			dmaThread.Join();
			short sRet;
			try
			{
				// DMA end 
				sRet = DMAEnd();
				if (sRet != 0)
					Console.WriteLine(string.Format("axDMAEnd error: {0}", sRet));
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("DMAEnd() exception: {0}", ex.Message));
			}
			finally
			{
				// The buffers are freed even when DMAEnd fails; the driver must already have
				// stopped writing to them, and the polling thread has ended.
				Marshal.FreeHGlobal(hGlobalBuf1);
				Marshal.FreeHGlobal(hGlobalBuf2);
				Marshal.FreeHGlobal(hGlobalRaw);
				Marshal.FreeHGlobal(hGlobalReal);

				// Termination
				sRet = axTerminate();
				if (sRet != 0)
					throw new Exception(string.Format("Ax10410A termination error: {0}", sRet));
			}
		}

		/// <summary>
		/// Read analog input channel
		/// </summary>
		/// <param name="Channel">analog input Channel (AI0 .. AI7)</param>
		/// <returns>analog input value</returns>
		public float AnalogIn(AI Channel)
		{
			if (!IsDMARunning) return 0f;
			float fTotal = 0f;
			// The loop visits every eighth value starting at the channel index, so each channel
			// contributes 10 samples out of dwConvNo = 80; the divisor below matches that count.
			for (int i = (int)Channel; i < StartParm.dwConvNo; i += NUM_AD_CHANNELS)
			{
				fTotal += fAnalogInputs[i];
			}
			// Negative averages are clamped to zero, so a channel cannot report below 0.
			float fAverage = fTotal / 10.0f;
			return Math.Max(fAverage, 0.0f);
		}

		/// <summary>
		/// Read analog input channel derivation from buffers
		/// </summary>
		/// <param name="Channel">analog input Channel (AI0 .. AI7)</param>
		/// <returns>analog input derivation mean value</returns>
		public float AnalogInRate(AI Channel)
		{
			double fTotalRate = 0.0;
			float[] buffer = AnalogInBuffer(Channel);
			// dt is the time between two consecutive samples of one channel. Because the rate is
			// derived from buffer switches seen by the polling thread, dt is an average, not the
			// hardware spacing.
			float dt = 1.0f / this.ADConversionRate;
			int Num = buffer.Length;
			for (int i = 1; i < Num; i++)
			{
				float fRate = (buffer[i] - buffer[i - 1]) / dt;
				fTotalRate += fRate;
			}
			// This averages 9 successive differences. The sum of those differences reduces to
			// (last - first) / dt / 9.
			return (float)(fTotalRate / (Num - 1));
		}

		/// <summary>
		/// Get analog input channel buffer
		/// </summary>
		/// <param name="Channel">analog input Channel (AI0 .. AI7)</param>
		public float[] AnalogInBuffer(AI Channel)
		{
			// When DMA is not running, a zero-filled buffer of 10 is returned instead of stale
			// data.
			float[] buffer = new float[10];
			if (IsDMARunning)
			{
				for (int i = 0; i < 10; i++)
				{
					// Sample i of a channel sits at Channel + i * 8 in the interleaved buffer,
					// e.g. AI3 reads indices 3, 11, 19 … 75; the array is sized in DMAStart to
					// hold exactly these 80 values.
					buffer[i] = fAnalogInputs[(short)Channel + i * NUM_AD_CHANNELS];
				}
			}
			return buffer;
		}

		/// <summary>
		/// Write analog output
		/// </summary>
		public void AnalogOut(AO Channel, float Value)
		{
			AOPARM aoParm = default(AOPARM);
			aoParm.sChan = (short)Channel;
			aoParm.fData = Math.Max(Value, 0.0f);
			short sRet = axDAOutput(sDev, out aoParm);
			if (sRet != 0)
				Console.WriteLine(string.Format("axAnalogOutput error: {0}", sRet));
		}

		/// <summary>
		/// Write digital outputs
		/// </summary>
		/// <param name="Channel">a digital output to write to</param>
		/// <param name="Value">True=1, False=0</param>
		public void DigitalOut(DO Channel, byte Value)
		{
			DOPARM doParm = default(DOPARM);
			doParm.sChan = 0;
			// Only the bit for this channel is masked, so writing one output leaves the other bits
			// of port 0 as they are; the value is shifted to that bit, so 1 sets it as 255 does.
			doParm.sMask = (short)(1 << (byte)Channel);
			doParm.sData = (short)(Value << (byte)Channel);
			short sRet = axDigitalOutput(sDev, out doParm);
			if (sRet != 0)
				Console.WriteLine(string.Format("axDigitalOutput error: {0}", sRet));
		}

		/// <summary>
		/// Read digital inputs
		/// </summary>
		public void DigitalIn()
		{
		}

		/// <summary>
		/// Play wave sounds (no input library implemented)
		/// </summary>
		public void PlaySound(WAV Wave)
		{
		}

		#endregion

		#region Private methods

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axInitialize")]
		private static extern short axInitialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string strIniFile);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axTerminate")]
		private static extern short axTerminate();

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axDigitalOutput")]
		private static extern short axDigitalOutput(short sDev, out DOPARM lpParm);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axDAOutput")]
		private static extern short axDAOutput(short sDev, out AOPARM lpParm);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axDMAInit")]
		private static extern short axDMAInit(short sDev, out DMAINIT lpParm);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axDMAStart")]
		private static extern short axDMAStart(short sDev, out DMASTART lpParm);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axDMAGetStatus")]
		private static extern short axDMAGetStatus(short sDev, out DMASTS lpParm);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axRawToReal")]
		private static extern short axRawToReal(short sDev, out RAWTOREAL lpParm);

		[System.Runtime.InteropServices.DllImport("axDrv32.dll", EntryPoint = "axDMAEnd")]
		private static extern short axDMAEnd(short sDev, out DMAEND lpParm);

		private static short DMAStart()
		{
			short sRet;
			// These 1000-byte unmanaged buffers hold the 80 conversions; they are freed only in
			// Terminate.
			hGlobalBuf1 = Marshal.AllocHGlobal(1000);
			hGlobalBuf2 = Marshal.AllocHGlobal(1000);
			StartParm.hDevice = InitParm.hDevice;
			// Ten scans of channels 0 through 7 per half-buffer; AnalogIn, AnalogInBuffer and the
			// copy in DMAStatus all assume 10 * 8.
			StartParm.dwConvNo = 10 * NUM_AD_CHANNELS;
			StartParm.sMode = 1;
			StartParm.sGainCode = 1;
			StartParm.sDiv1 = 25;
			StartParm.sDiv2 = 50;
			StartParm.sStartCh = 0;
			StartParm.sStopCh = 7;
			StartParm.sTrg = 1;
			StartParm.wBuf1 = hGlobalBuf1;
			StartParm.wBuf2 = hGlobalBuf2;

			hGlobalRaw = Marshal.AllocHGlobal(1000);
			hGlobalReal = Marshal.AllocHGlobal(1000);
			RawParm.sGainCode = 1;
			RawParm.dwTotNo = StartParm.dwConvNo;
			RawParm.wRawBuf = hGlobalRaw;
			RawParm.fRealBuf = hGlobalReal;

			// Allocated before the driver starts, so the polling thread always has a target array.
			fAnalogInputs = new float[StartParm.dwConvNo];

			sRet = axDMAStart(sDev, out StartParm);
			return sRet;
		}

		private static short DMAEnd()
		{
			short sRet;
			DMAEND endParm = default(DMAEND);
			endParm.hDevice = InitParm.hDevice;
			endParm.wTrg = 1;
			sRet = axDMAEnd(sDev, out endParm);
			return sRet;
		}

		/// <summary>
		/// Get ActiveBuffer Number and if buffer has changed from the previous 
		/// one then interpret Raw data and copy into Real data buffer. 
		/// </summary>
		private void DMAStatus()
		{
			DMASTS statusParm = default(DMASTS);
			statusParm.hDevice = InitParm.hDevice; // must be set in advance

			// get active buffer number
			short sRet = axDMAGetStatus(sDev, out statusParm);
			if (sRet != 0)
				throw new Exception(string.Format("axDMAGetStatus error: {0}", sRet));

			// If ActiveBuffer number has changed then interpret Raw data into Real data 
			if (statusParm.wActBuf != sPrevActBuff)
			{
				sPrevActBuff = statusParm.wActBuf;
				// While the card fills buffer 2, buffer 1 is the finished one, and the reverse.
				if (statusParm.wActBuf == 2)
				{
					RawParm.wRawBuf = StartParm.wBuf1;
					sRet = axRawToReal(sDev, out RawParm);
				}
				else
				{
					RawParm.wRawBuf = StartParm.wBuf2;
					sRet = axRawToReal(sDev, out RawParm);
				}

				if (sRet != 0)
					throw new Exception(string.Format("axRawToReal error: {0}", sRet));

				// copy data into analog inputs buffer
				Marshal.Copy(RawParm.fRealBuf, fAnalogInputs, 0, 10 * NUM_AD_CHANNELS);

				// add to AD conversion counter
				ADConversionCounter++;
			}
		}

		private void DMAThread()
		{
			do
			{
				try
				{
					DMAStatus();
				}
				catch (Exception ex)
				{
					// A failed poll is reported and the next one is tried, as the output writes do.
					Console.WriteLine(string.Format("DMAStatus() exception: {0}", ex.Message));
				}
				// Status is polled every 50 ms, so a buffer that fills faster than that can be
				// skipped, and the switch count then drops.
				Thread.Sleep(50);
			} while (IsDMARunning);
		}

		#endregion

		#region Structures

		private struct AIPARM
		{
			private short sChan;
			private short sGainCode;
			private short sExpChan;
			private short sExpGainCode;
			private float fData;
			private int hWnd;

			public AIPARM(short sChan, short sGainCode)
			{
				this.sChan = sChan;
				this.sGainCode = sGainCode;
				sExpChan = 0;
				sExpGainCode = 0;
				fData = 0f;
				hWnd = 0;
			}
		}

		private struct AOPARM
		{
			public short sChan;
			public float fData;
			private int hWnd;
		}

		private struct DIPARM
		{
			public short sChan;
			public short sData;
			private int hWnd;
		}

		private struct DMAEND
		{
			public int hDevice;
			public short wTrg;
			public int hWnd;
		}

		private struct DMAINIT
		{
			public int hDevice;
			public int hWnd;
		}

		/// <summary>
		/// The field order and types must match the driver's structure layout exactly, because it
		/// is marshalled by value in sequence.
		/// </summary>
		private struct DMASTART
		{
			public int hDevice;
			public int dwConvNo;
			public short sMode;
			public short sGainCode;
			public IntPtr wBuf1;
			public IntPtr wBuf2;
			public short sTrg;
			public short sDiv1;
			public short sDiv2;
			public short sStartCh;
			public short sStopCh;
			public int hWnd;
		}

		private struct DMASTS
		{
			public int hDevice;
			public int dwCurCount;
			public short wActBuf;
			public int hWnd;
		}

		private struct DOPARM
		{
			public short sChan;
			public short sData;
			public short sMask;
			private int hWnd;
		}

		private struct RAWTOREAL
		{
			public short sGainCode;
			public IntPtr wRawBuf;
			public IntPtr fRealBuf;
			public int dwTotNo;
			public int hWnd;
		}

		#endregion
	}
}
