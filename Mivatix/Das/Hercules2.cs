using System;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Mivatix.Das
{
	public class Hercules2 : IDAS
	{	
		// AD constants
		private const byte NUM_AD_CHANNELS = 16;
		
		// DIO constants
		private const byte DO_PORT = 0;

		/// <summary>
		/// Pack = 1 with sequential layout makes every struct here match the driver's packed C
		/// layout byte for byte, so fields must never be reordered, added or retyped.
		/// </summary>
		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DAPARAMS
		{
			public byte channel; // Contains the channel number of the DAC to output the value
			public int output_code; // Contains the actual output value to be output. This value is written to the DAC unmodified
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCAACSTATUS
		{
			public int pic_present; // (Read Only) Indicates if the Auto Analog Calibration (AAC) PIC is installed
			public int pic_busy; // (Read Only) Indicates if the AAC PIC is busy
			public int aac_hold; // (Read Only) Indicates if calibration voltages are being held
			public int aac_error; // (Read Only) Indicates if there is an AAC PIC error
			public int aac_active; // (Read Only) Indicates if there is an AAC calibration in progress
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCADCALPARAMS
		{
			public byte adrange; // specifies A/D range to calibrate
			public byte boot_adrange; // specifies A/D range of boot (startup) calibration voltages
			public float ad_offset; // A/D measured zero offset
			public float ad_gain; // A/D measured gain correction factor

			/// <summary>
			/// ByValArray with SizeConst lays the array inline in the struct. The array must hold
			/// exactly this many elements when the struct is marshalled.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public double[] target_values; // unmodified calibration A/D measured values

			public int use_eeprom; // 1 if measured calibration values used when calibrating other ranges
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCADSCAN
		{
			public byte low_channel; // Lowest channel number to include in the scan
			public byte high_channel; // Highest channel number to include in the scan
			/// <summary>
			/// Unmanaged pointer. The buffer it names must stay allocated as long as the driver may
			/// write to it.
			/// </summary>
			public IntPtr sample_values; // Buffer to hold the scan samples with each sample being 16-bits
			public byte gain; // Gain range of the A/D channel, SS_GAIN
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCADSETTINGS
		{
			public byte current_channel; // (RO) Current A/D channel, valid for single operation
			public byte gain; // Programmable gain of the A/D channel, SS_GAIN
			public byte range; // A/D range/settling time, AD_RANGE
			public byte polarity; // Unipolar / Bipolar, AD_POLARITY
			public byte load_cal; // 1=Calibration values stored in the EEPROM are loaded
			public byte scan_interval; // (RO) Scan Interval
			public byte addiff; // 1= Differential or 0=Single Ended
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCAIOINT
		{
			public int num_conversions; // Number of A/D conversions. (EMM and SMM Only)

			public float conversion_rate; // Desired A/D clock frequency in hertz. Used only if cycle=1 (Upon return it contains the actual A/D frequency used)
			public float conversion_rate_final; // Used with the RM to program the frequency when the conversions are finished. (RM Only)

			public int cycle; // A/D Clock Cycling Mode 0=Burst Mode 1=Simultaneous Mode. Used only if internal_clock=1(Upon return it contains the actual mode used) (EMM and RM120 only)

			public int internal_clock; // 1 if A/D clock is internal (EMM and RM Only)
			public byte low_channel; // Lowest channel number to be scanned, AI_LOW_CHAN
			public byte high_channel; // Highest Channel number to be scanned, AI_HIGH_CHAN

			public int external_gate_enable; // Controls whether the external gate is used or not (RM Only)
			public int internal_clock_gate; // Internal clock gating mode. used only if internal_clock=1 (RM Only)

			/// <summary>
			/// In this class this points at sampleptr, which holds 16-bit samples.
			/// </summary>
			public IntPtr sample_values; // Buffer to hold the A/D sample values. For EMM and SMM each sample is 16-bits. For the RM each sample is 32-bits 
			public int fifo_enab; // 1= To use onboard A/D FIFO (RM Only)
			public short fifo_depth; // Number of elements in the FIFO (RM Only). (Upon return it contains the actual number of FIFO elements used)
			public int dump_threshold; // Dump the contents of A/D FIFO when this threshold is reached (RM Only)

			public int channel_align; // The Channel (high 16 bits) and sample value (low 16 bits) is returned in the (EMM Only)

			public byte clksource; // A/D clock source for the RMM-12AT. (RM Only)
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCAUTOCAL
		{
			public byte adrange; // specifies A/D range to calibrate
			public byte boot_adrange; // specifies A/D range of boot (startup) calibration voltages
			public float ad_offset; // A/D measured zero offset
			public float ad_gain; // A/D measured gain correction factor
            
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public double[] target_values; // unmodified calibration A/D measured values
            
			public int use_eeprom; // 1 if measured calibration values used when calibrating other ranges
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCCB
		{
			// //////////////////////////////////////////////////
			// The first four parameters are used by
			// all devices.  They are all required.
			// Description    Usage              Data Type
			// Board Type     Required           UInt8
			// Board Number   Required           UInt16
			// Base Address   Required           UInt16
			// Interrupt      Used for some      UInt8
			// Level          boards only and
			//                optional
			// //////////////////////////////////////////////////
			public byte boardtype;
			/// <summary>
			/// The driver writes the board handle through dscInitBoard's separate ref parameter,
			/// not through this struct.
			/// </summary>
			public short boardnum;
			public short base_address;
			public byte int_level;

			// //////////////////////////////////////////////////
			// The next two parameters are used by the RMM only.
			// If external triggering is desired then program the
			// appropriate external_trigger parameter to 1.
			// If external triggering is not desired then program
			// the appropriate external_trigger parameter to 0.
			// //////////////////////////////////////////////////
			public int RMM_external_trigger;
			public int RMM_external_trigger_c3;

			// //////////////////////////////////////////////////
			// The next two parameters are used by
			// EMM devices only. Depending on the base
			// address(es) that your board(s) are using
			// the arrays may need to be programmed.
			// Description    Usage       Data Type
			// EMM I/O Address   Required    UInt16 - Array of 8 Elements
			// EMM Interrupt     Required    UInt16 - Array of 8 Elements
			// //////////////////////////////////////////////////
            
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public short[] EMM_IOAddr;
            
			/// <summary>
			/// Inline arrays like this one stay null on a default-constructed DSCCB.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public short[] EMM_Interrupt;


			// /////////////////////////////////////////////////////
			// The next parameters MUST be
			// initialized to 0 by the user. They are set up to
			// by the driver for informational purposes.
			// /////////////////////////////////////////////////////
			public byte clkfrq0;
			public byte clkfrq1;
			public byte clksel1;
			public short address_space;
			public int clock_freq;
			public byte dma_level;
			public byte int_level1;
			public byte int_level2;
			public byte int_level3;
			public short fpga;
			public byte SMM_AD_resolution;
			public int RMM_mode_16bit;
			public int RMM_DAC_0_3_external_enable;
			public int RMM_DAC_4_7_external_enable;
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCCR
		{
			public byte control_code; // Control word which defines the kind of operation to be performed on the count
			public byte counter_number; // Range is 0 - .cntr_tot-1.  (.cntr_tot 3 - 8254, 7 - LS7266, 15 - QMM)
			public int counter_data; // The value of the count
			public DSCCS counter0; // Total transfers, overflows, and status bits of counter 0
			public DSCCS counter1; // Total transfers, overflows, and status bits of counter 1
			public DSCCS counter2; // Total transfers, overflows, and status bits of counter 2
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCCS
		{
			public int value; // Current FIFO value of the counter
			public byte status; // Status of the counter see coutner status bits below
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCDACALPARAMS
		{
			public int @fixed; // 1= W, 2=X, 3=Y, 4=Z, 0=Automatic
			public int polarity; // 1= Unipolar 0 = Bipolar
			public double darange; // z_ideal = DA gain  (see da_cal_ranges.txt)
			public float offset; // measured zero offset in volts
			public float gain; // measured gain error (1.0 is ideal)
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCDACS
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public int[] channel_enable; // 64 bytes - Range is 0 - .chan_tot - 1  Enable mask used to enable specific channels in the scan.  When all of the elements are 1 then all of the channels are enabled.  (MAX Channel Index = (.chan_tot - 1))

			public IntPtr output_codes; // Output DA values to be written to the D/A converter. The output buffer should be 2 Bytes per enabled output channel
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCDASETTINGS
		{
			public byte polarity; // Determines the polarity of the output voltage 0 = Bipolar, 1 = Unipolar. See following table
			public byte load_cal; // 1=Calibration values stored in the EEPROM are loaded
			public float range; // SMM-16AT ONLY. Voltage reference (VREF).
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCDIOINT
		{
			public short num_transfers; // Number of times the onboard digital input is read (Burst Mode Only)
			public byte port; // Digital I/O port to use (EMM Only)
			public byte size; // Size of data to read/write (EMM Only)
			public int cycle; // (RM/SMM120DIO Only)
			public int internal_clock; // (RM/SMM120DIO Only)
			public byte mode; // (SMM120DIO Only)
			public byte source; // (SMM120DIO Only)
			public IntPtr digital_values; // Buffer to hold the digital values read or written. For the EMM each time the onboard digital input port is read/written it can 8-bits/16-bits. The DMM-32 has a fixed size of 32-bits
			public int dump_threshold; // Dump the contents of the Digital I/O FIFO when this threshold is reached (RM/SMM120DIO Only)
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCEMMDIO
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public byte[] DIOpins; // RETURNED edge detect state
            
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public int[] lock_port; // LOCK enable state for each edge detect as well as READ ONLY lock detect status.

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] edge_polarity; // Edge detect polarity (1=Active / 0=Inactive)

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] edge_detect; // Edge detect enable bit (1=Enable / 0=Disable)

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] edge_detect_int; // Interrupt output enable (1=EnableInt / 0=DisableInt)

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] edge_detect_clear; // Each edge detect pin can be cleared independently (1=Clear / 0=Do not clear)

			public int use_DIOpins; // 1 if DIOpins used /* Individual DIO pins become edge detect inputs */
			public int use_lock_port; // 1 if lock_port used
			public int use_edge_polarity; // 1 if edge_polarity used
			public int use_edge_detect; // 1 if edge_detect used

			// other variables
			public byte interrupt_status; // (read only) 1=Interrupt Pending / 0=No Interrupt Pending
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCEMMDIORESETINT
		{
			// For EMM and MM4D Digital Edge detect breakpoint interrupt generation
			public int use_lock_port; // Indicates if we are to use the lock_port[] array 

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			public int[] lock_port; // LOCK enable state for each edge detect

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] edge_detect_clear; // Each edge detect pin can be cleared independently (1=Clear / 0=Do not clear)
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCOPTOSTATE
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] edge_polarity; // 8-bit edge polarity state

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] edge_detect_enab; // 8-bit edge detect enable state

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] edge_status; // (INPUT ONLY) 8-bit edge detect status

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] oint_state; // 8-bit output state

			// DMM-48AT special case
			public byte dmm48at_oint_state; // Dual state */
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCPWM
		{
			public double output_freq; // PWM output frequency
			public float duty_cycle; // PWM duty cycle in percent, (0.00 - 1.00)
			public byte polarity; // Polarity of PWM output, (AD_POLARITY is used)
			public byte pwm_circuit; // PWM circuit to configure/clear, (PWM_PAIR is used)
			public int output_enab; // 1=enable the output pulse after configuration
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCQMM_CMR
		{
			public byte counter; // Counter (0 to 5)
			public byte gating_control; // Gating Control (DISABLE_CTR, LOW_LEVEL, or RISING_EDGE)
			public byte active_source_edge; // Source edge (SOURCE_RISE_EDGE or SOURCE_FALL_EDGE)
			public byte count_source; // Selected input (COUNT_PIN_RES, CLK_PIN, CLK_1MHZ, CLK_100KHZ, CLK_10KHZ, or CLK_1KHZ)
			public byte special_gate; // Special gate selection (EXT_PIN or PREV_OUT)
			public byte reload_source; // Reload Source (EXT_PIN, PREV_OUT, OWN_OUT, or BUFFER_CTR)
			public byte cycle; // Cyclic (ONE_TIME or CYCLIC)
			public byte count_type; // Count Type (COUNT_TYPE_BINARY or COUNT_TYPE_BCD)
			public byte count_direction; // Count Direction (COUNTING_DOWN or COUNTING_UP)
			public byte output_control; // TOGGLE_OUT or ACTIVE_LOW_PLUSE
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCQMM_MCC
		{
			public byte group1_action; // Action for group 1 (select one of the above)
			public byte group1_counter_select; // Counters in group (CTR_0 to CTR_5 OR'ed)
			public byte group2_action; // Action for group 2 (select one of the above)
			public byte group2_counter_select; // Counters in goup (CTR_0 to CTR_5 OR'ed)
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCQMM_MMR
		{
			public byte counter_group; // This specifies the counter group you wish to configure
			public byte fout_divider; // (INPUT ONLY) This is the divisor for the FREQ_OUT pin
			public byte fout_source; // (INPUT ONLY) This is the source of the FOUT Pin

			public byte compare1_enable; // This tells which counter to run comparison on
			public byte compare2_enable; // This tells which counter to run comparison on

			public byte tod_mode; // This tells the time of day mode
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCQMM_PWM
		{
			public byte init; // 1 if first output pulse is after 1st clock edge
			public byte counter; // counter to use: 0 to 5
			public float output_freq; // PWM frequency
			public float duty_cycle; // duty cycle of PWM
			public int input_freq; // input frequency: 0=pin, 1=1MHz, 2=100KHz, 3=10KHZ, 4=1KHz
			public short load_reg; // (UNUSED)
			public short hold_reg; // (UNUSED)
			public byte hit_extreme; // signals that duty_cycle exceed maximum or minimum, (UNUSED)
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCQMM_SCF
		{
			public byte counter; // Range is 0 to 5
			public byte action; // (SPECIAL_DISABLE, COMPARE1_ONLY, COMPARE2_ONLY, or BOTH_COMPARES
			public short alarm_value; // The value to set the alarm to
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCS
		{
			// Used by all devices
			public int op_type; // Type of operation
			public int transfers; // Number of transfers occurring for single operations
			public int total_transfers; // The total number of transfers occurring for continuous/repetitive operations
			public int da_transfers; // RMM DA and Repetitive A/D Only,
			public int da_total_transfers; // The total number of transfers occurring for continuous/repetitive operations
			public int overflows; // RMM DA and Repetitive A/D Only, The total number of output buffer overflows
			public byte paused; // (1, 0) Yes, No paused
			public byte output; // 1 = BUSY, 0 = IDLE
			public short base_address; // Board's Base Address
			public byte int_level; // Interrupt Level used by the board, if any

			// ISA only
			public int analog; // Indicates whether the FIFO is Analog (1) or Digital (2).
			public int ch0pol; // Out 0 polarity  0 = inverted  1 = normal
			public int ch0prog; // Out 0 enabled for pulsing  0 = Disabled  1 = Enabled
			public int ch0ext; // Out 0 Connector Type  1 = Other  2 = 37-pin D sub connector
			public int ch1pol; // Out 1 polarity  0 = inverted  1 = normal
			public int ch1prog; // Out 1 enabled for pulsing  0 = Disabled  1 = Enabled
			public int ch1ext; // Out 1 Connector Type.  1 = Other  2 = 37-pin D sub connector

			// LRC Boards
			public float @ref; // Board's reference voltage
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCUSERINT
		{
			public byte intsource; // Source of the Interrupts
			public byte counter; // 8254 Counter for the clock (Has no meaning for 7266, QMM or SSM2 Boards)
			public byte clksource; // QMM Counter Clocking Source (Not Used for 8254 or 7266)
			public float rate; // Interrupt Rate for 8254 and 8536 devices. Rates at or above 1.00 hz are valid. All are valid for the 7266
			public int int_type; // Source(s) of user interrupts occurrence.
			[MarshalAs(UnmanagedType.FunctionPtr)]
			public DSCUserInterruptFunction func; // Pointer to the user's function
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCUSERINTFUNCTION
		{
			[MarshalAs(UnmanagedType.FunctionPtr)]
			public DSCUserInterruptFunction func; // Pointer to the user's function
			public byte int_mode; // Defines whether or not the interrupt is used for hardware clocking
			public int int_type; // Source(s) of user interrupts occurrence.
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCWATCHDOG
		{
			public short wd1; // Clocking will occur automatically
			public byte wd2; // Clocking will not occur at all
			public byte options; // Watchdog timer clock source

		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct DSCWGCONFIG
		{
			public int depth; // Depth of waveform. Range is 1-8192.
			public int ch_per_frame; // Channels per Waveform Frame. Range is 1-12.
			public int source; // Pacer clock source. S_INTERNAL or S_EXTERNAL.
		}

		[StructLayout (LayoutKind.Sequential, Pack = 1)]
		public struct ERRPARAMS
		{
			public byte ErrCode; // Indicates the Error Code (zero = No Error)
            [MarshalAs(UnmanagedType.LPStr)]
			public string errstring; // Error string that you can print out or display on the screen.

		}

        //
		// DLL Definitions        
		// dscGetLastError
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetLastError(
			ref ERRPARAMS  errparams
		);

		// dscGetErrorString
		[DllImport("dscud.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern string dscGetErrorString(
			byte error_code
		);

		// dscGetErrorString as a raw pointer to the driver's own text
		[DllImport("dscud.dll", EntryPoint = "dscGetErrorString", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern IntPtr dscGetErrorStringPtr(
			byte error_code
		);

		// dscInit
		[DllImport("dscud.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern byte dscInit(
			int version
		);

		// dscFree
		[DllImport("dscud.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern byte dscFree(
		);

		// dscInitBoard
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscInitBoard(
			byte boardtype, 
			ref DSCCB  dsccb, 
			ref short  dscb
		);

		// dscFreeBoard
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscFreeBoard(
			short board
		);

		// dscADSetSettings
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADSetSettings(
			short board,
			ref DSCADSETTINGS  settings
		);

		// dscADSetChannel
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADSetChannel(
			short board,
			byte low_channel, 
			byte high_channel
		);

		// dscADSample
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADSample(
			short board, 
			ref short  sample
		);

		// dscADSampleInt
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADSampleInt(
			short board, 
			ref DSCAIOINT  dscaioint
		);

		// dscADSampleAvg
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADSampleAvg(
			short board,
			ref double  average,
			int count
		);

		// dscADScan
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADScan(
			short board, 
			ref DSCADSCAN  dscadscan, 
			IntPtr  sample_values
		);

		// dscADScanInt
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADScanInt(
			short board,
			ref DSCAIOINT  dscaioint
		);

		// dscADScanAvg
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADScanAvg(
			short board,
			ref DSCADSCAN  dscadscan,
			IntPtr  average_values,
			int count
		);

		// dscDASetPolarity
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDASetPolarity(
			short board,
			byte polarity
		);

		// dscDASetSettings
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDASetSettings(
			byte board,
			ref DSCDASETTINGS  dasettings
		);

		// dscDAConvert
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDAConvert(
			short board, 
			byte channel, 
			int  output_code
		);

		// dscDAConvertScan
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDAConvertScan(
			short board,
			ref DSCDACS  dscdacs
		);

		// dscDAConvertScanInt
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDAConvertScanInt(
			short board,
			ref DSCAIOINT  dscaioint
		);

		// dscDIOSetConfig
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOSetConfig(
			short board, 
			IntPtr  config_bytes
		);

		// dscDIOInputByte    
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOInputByte(
			short board, 
			byte port, 
			ref byte  digital_value
		);

		// dscDIOOutputByte
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOOutputByte(
			short board, 
			byte port, 
			byte  digital_value
		);

		// dscDIOInputBit 
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOInputBit(
			short board, 
			byte port, 
			byte bit, 
			ref byte  digital_value
		);

		// dscDIOOutputBit
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOOutputBit(
			short board, 
			byte port, 
			byte bit, 
			byte  digital_value
		);

		// dscDIOSetBit 
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOSetBit(
			short board, 
			byte port, 
			byte bit
		);

		// dscDIOClearBit
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOClearBit(
			short board, 
			byte port, 
			byte bit
		);

		// dscDIOInputInt
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOInputInt(
			short board, 
			ref DSCDIOINT dscdioint
		);

		// dscDIOOutputInt
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDIOOutputInt(
			short board, 
			ref DSCDIOINT  dscdioint
		);

		// dscDMM32DIOOutputByte 
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDMM32DIOOutputByte(
			short board, 
			byte port, 
			byte  digital_value
		);
		// dscDMM32DIOInputByte 
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDMM32DIOInputByte(
			short board, 
			byte port, 
			ref byte  digital_value
		);

		// dscOptoInputByte    
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOptoInputByte(
			short board,
			byte port,
			ref byte  optoValue
		);

		// dscOptoInputBit    
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOptoInputBit(
			short board,
			byte port,
			byte bit,
			ref byte  optoValue
		);

		// dscOptoGetPolarity    
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOptoGetPolarity(
			short board,
			ref byte  polarity
		);

		// dscOptoGetState    
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOptoGetState(
			short board,
			ref DSCOPTOSTATE state
		);

		// dscOptoSetState    
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOptoSetState(
			short board,
			ref DSCOPTOSTATE state
		);

		// dscCounterSetRateSingle
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscCounterSetRateSingle(
			short board, 
			float hertz, 
			int ctr
		);

		// dscCounterSetRate
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscCounterSetRate(
			short board, 
			float hertz
		);

		// dscCounterDirectSet
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscCounterDirectSet(
			short board, 
			byte  code, 
			int  data, 
			byte ctr_number
		);

		// dscCounterRead
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscCounterRead(
			short board, 
			ref DSCCR dsccr
		);

		// dscSetCalMux
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetCalMux(
			short board,
			int TrueForOn
		);

		// dscADAutoCal
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADAutoCal(
			short board,
			ref DSCADCALPARAMS  @params
		);

		// dscDAAutoCal
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDAAutoCal(
			short board,
			ref DSCDACALPARAMS  @params
		);

		// dscADCalVerify
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADCalVerify(
			short board,
			ref DSCADCALPARAMS  @params
		);

		// dscDACalVerify
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDACalVerify(
			short board,
			ref DSCDACALPARAMS  @params
		);

		// dscGetReferenceVoltages
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetReferenceVoltages(
			short board, 
			IntPtr refs
		);

		// dscSetReferenceVoltages
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetReferenceVoltages(
			short board, 
			IntPtr  refs
		);

		// dscDAGetOffsets
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDAGetOffsets(
			short board, 
			IntPtr  offsets, 
			int count
		);

		// dscDASetOffsets
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDASetOffsets(
			short board,
			IntPtr  offsets,
			int count
		);

		// dscSetRelay
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetRelay(
			short board, 
			byte relay, 
			byte  value
		);

		// dscGetRelay
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetRelay(
			short board, 
			byte relay, 
			ref byte  value
		);

		// dscSetRelayMulti         
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetRelayMulti(
			short board, 
			byte relayGroup, 
			byte value
		);

		// dscGetRelayMulti         
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetRelayMulti(
			short board, 
			byte relayGroup, 
			ref byte value
		);

		// dscWatchdogEnable
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscWatchdogEnable(
			short board, 
			short timer16, 
			byte timer8, 
			int options
		);

		// dscWatchdogDisable
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscWatchdogDisable(
			short board
		);

		// dscWatchdogTrigger
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscWatchdogTrigger(
			short board
		);

		// dscPWMLoad
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPWMLoad(
			short board, 
			byte pwm_circuit, 
			byte counter, 
			int value
		);

		// dscPWMConfig
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPWMConfig(
			short board, 
			IntPtr config_byte
		);

		// dscPWMClear
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPWMClear(
			short board,
			byte pwm_circuit
		);

		// dscPWMFunction
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPWMFunction(
			short board,
			ref DSCPWM dscpwm
		);

		// dscRegisterRead
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscRegisterRead(
			short board, 
			short address, 
			ref byte data
		);

		// dscRegisterWrite
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscRegisterWrite(
			short board, 
			short address, 
			byte data
		);

		// dscInp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscInp(
			int address, 
			ref byte value
		);

		// dscInpw
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscInpw(
			int address, 
			ref short value
		);

		// dscInpl
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscInpl(
			int address, 
			ref int value
		);

		// dscInpws
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscInpws(
			int address, 
			ref short buffer, 
			short n
		);

		// dscOutp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOutp(
			int address, 
			byte value
		);

		// dscOutpw
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOutpw(
			int address, 
			short value
		);

		// dscOutpl
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOutpl(
			int address, 
			int value
		);

		// dscOutpws
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscOutpws(
			int address, 
			ref short buffer, 
			short n
		);

		// dscSleep
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSleep(
			int ms
		);

		// dscGetTime
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetTime(
			ref int ms
		);

		// dscGetEEPROM
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetEEPROM(
			short board, 
			int address, 
			ref byte data
		);

		// dscSetEEPROM
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetEEPROM(
			short board, 
			int address, 
			byte data
		);

		// dscSetTrimDac
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetTrimDac(
			short board, 
			int trimDac, 
			byte value
		);

		// dscGetStatus
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetStatus (
			short board, 
			ref DSCS status
		);

		// dscCancelOp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscCancelOp (
			short board 
		);

		// dscCancelOpType
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscCancelOpType (
			short board, 
			int int_type 
		);

		// dscPauseOp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPauseOp (
			short board 
		);

		// dscResumeOp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscResumeOp (
			short board 
		);

		// dscSetUserInterruptFunction
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetUserInterruptFunction (
			short board,
			ref DSCUSERINTFUNCTION dscuserintfunc 
		);

		// dscSetUserInterruptFunctionType
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetUserInterruptFunctionType (
			short board, 
			ref DSCUSERINTFUNCTION dscuserintfunc, 
			int int_type 
		);

		// dscUserIntVB
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscUserIntVB (
			short board, 
			ref DSCUSERINT dscuserint 
		);

		// dscClearUserInterruptFunction
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscClearUserInterruptFunction (
			short board 
		);

		// dscClearUserInterruptFunctionType
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscClearUserInterruptFunctionType (
			short board, 
			int int_type 
		);

		// dscGetBoardMacro
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetBoardMacro (
			string boardtype, 
			ref byte macro 
		);

		// dscGetFPGARev
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscGetFPGARev (
			short board, 
			ref short fpga 
		);

		// dscSetSystemPriority
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscSetSystemPriority (
			int priority 
		);

		// dscADCodeToVoltage
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscADCodeToVoltage (
			short board, 
			DSCADSETTINGS dasettings, 
			short adcode, 
			ref double voltage 
		);

		// dscVoltageToADCode
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscVoltageToADCode (
			short board, 
			DSCADSETTINGS dasettings, 
			double voltage, 
			ref short adcode 
		);

		// dscDACodeToVoltage
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscDACodeToVoltage (
			short board, 
			DSCDASETTINGS dasettings, 
			int dacode, 
			ref double voltage 
		);

		// dscVoltageToDACode
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscVoltageToDACode (
			short board, 
			DSCDASETTINGS dasettings, 
			double voltage, 
			ref int dacode 
		);

		// dscIR104ClearRelay
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscIR104ClearRelay (
			short board, 
			byte relay 
		);

		// dscIR104SetRelay
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscIR104SetRelay (
			short board, 
			byte relay 
		);

		// dscIR104RelayInput
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscIR104RelayInput (
			short board, 
			byte relay, 
			ref byte value 
		);

		// dscIR104OptoInput
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscIR104OptoInput (
			short board, 
			byte opto, 
			ref byte value 
		);        

		// dscEMMDIOGetState
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscEMMDIOGetState (
			short board, 
			ref DSCEMMDIO state 
		);
		// dscEMMDIOSetState
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscEMMDIOSetState (
			short board, 
			ref DSCEMMDIO state 
		);
		// dscEMMDIOResetInt
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscEMMDIOResetInt (
			short board, 
			ref DSCEMMDIORESETINT edge 
		);

		// dscEnhancedFeaturesEnable
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscEnhancedFeaturesEnable(
			short board, 
			int enable 
		);

		// dscPICOutp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPICOutp (
			short board, 
			int address, 
			byte value 
		);
		
		// dscPICInp
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPICInp (
			short board, 
			int address, 
			ref byte value 
		);

		// dscPICProgEnable
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPICProgEnable (
			short board, 
			int enable 
		);

		// dscPICProgSet
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPICProgSet (
			short board, 
			int dout, 
			int dstate, 
			int cstate 
		);

		// dscPICProgGet
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscPICProgGet (
			short board, 
			ref int din 
		);

		// dscAACCommand
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscAACCommand (
			short board, 
			int cmd 
		);

		// dscAACGetStatus
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscAACGetStatus (
			short board, 
			ref DSCAACSTATUS status 
		);

		// dscWGCommand
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscWGCommand (
			short board, 
			int cmd 
		);

		// dscWGConfigSet
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscWGConfigSet (
			short board, 
			ref DSCWGCONFIG config 
		);

		// dscWGBufferSet
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscWGBufferSet(
			short board, 
			int address, 
			int value, 
			int channel, 
			int simul 
		);

		// dscQMMReset
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMReset (
			short board 
		);

		// dscQMMSetMMR
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMSetMMR (
			short board, 
			ref DSCQMM_MMR dscqmmmmr 
		);

		// dscQMMSetCMR
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMSetCMR (
			short board, 
			ref DSCQMM_CMR dscqmmcmr 
		);

		// dscQMMCounterControl
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMCounterControl (
			short board, 
			ref DSCQMM_MCC dscqmmmcc, 
			ref byte status 
		);

		// dscQMMSingleCounterControl
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMSingleCounterControl (
			short board, 
			byte counter, 
			byte action 
		);

		// dscQMMSetLoadRegister
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMSetLoadRegister (
			short board, 
			byte counter, 
			short value 
		);

		// dscQMMSetHoldRegister
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMSetHoldRegister (
			short board, 
			byte counter, 
            ushort value 
		);

		// dscQMMReadHoldRegister
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMReadHoldRegister (
			short board, 
			byte counter, 
			ref ushort value 
		);

		// dscQMMSpecialCounterFunction
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMSpecialCounterFunction (
			short board, 
			ref DSCQMM_SCF dscqmmscf 
		);

		// dscQMMMeasureFrequency 
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMMeasureFrequency (
			short board, 
			byte interval, 
			byte source, 
			ref float freq 
		);

		// dscQMMMeasurePeriod
		[DllImport("dscud.dll", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern byte dscQMMMeasurePeriod(
			short board,
			byte frequency,
			ref float period
		);

		// dscQMMPulseWidthModulation
		[DllImport("dscud.dll", ExactSpelling = true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern byte dscQMMPulseWidthModulation (
			short board, 
			ref DSCQMM_PWM dscqmmpwm 
		);

        
		/// <summary>
		/// Board handle filled by dscInitBoard and passed to every later board call.
		/// </summary>
		private short dscb;
		private byte[] config;
		
		/// <summary>
		/// Unmanaged copies of data the driver reads or writes. Both are released in Terminate.
		/// </summary>
		private IntPtr configptr;
		private IntPtr sampleptr;

		/// <summary>
		/// Kept as a field because the driver keeps filling the buffer this describes after
		/// dscADScanInt returns.
		/// </summary>
		private DSCAIOINT aioint;
		/// <summary>
		/// Reused on every poll. op_type is set once before the loop and left in place.
		/// </summary>
		private DSCS dscs;

		/// <summary>
		/// Raw 16-bit codes copied from sampleptr. There are 160 entries, interleaved by channel.
		/// </summary>
		private short[] samples;
		/// <summary>
		/// Voltages parallel to samples. Entry ch + k*16 is sample k (0..9) of channel ch.
		/// </summary>
		private float[] fAnalogInputs;

		/// <summary>
		/// Last total_transfers seen by the poll thread. A change means the buffer holds a fresh
		/// block.
		/// </summary>
		private int last_trans;
		
		private Stopwatch myStopwatch;
		private Thread pollThread;
		
		/// <summary>
		/// Gates Terminate, AnalogIn and the poll loop. It is true only between a completed
		/// Initialize and Terminate.
		/// </summary>
		private bool initialized;
		
		/// <summary>
		/// Counts completed buffer refreshes. Only the poll thread increments it.
		/// </summary>
		public int ADConversionCounter { get; private set; }
		
		/// <summary>
		/// Samples per channel per second since Initialize. Each refresh holds 10 samples per
		/// channel, so 50 refreshes in 5 s give 10*50/5 = 100.
		/// </summary>
		public float ADConversionRate
		{
			get
			{
				// Integer milliseconds are turned into seconds before dividing, so the result
				// keeps its fraction.
				float seconds = myStopwatch.ElapsedMilliseconds / 1000.0f;

				return  10 * ADConversionCounter / seconds;
			}
		}
		
		public TimeSpan Runtime
		{
			get
			{
				return myStopwatch.Elapsed;
			}
		}
		
		/// <summary>
		/// Opens the driver, sets up the board and A/D, starts a continuous interrupt scan of
		/// channels 0..15, configures DIO and then starts the poll thread.
		/// </summary>
		public void Initialize()
		{
			// dscInit must succeed before any other driver call. The value passed is the driver
			// version argument.
			byte result = dscInit((int)DSC.VERSION);
			if (result != 0)
				throw new Exception(getErrorMessage("dscInit()", result));

			// All fields not set below stay zero. The struct comment requires this for the
			// informational group.
			DSCCB dsccb = new DSCCB();
			dsccb.base_address = 0x240;
			dsccb.int_level = 5;

			/* Setup the Board */
			result = dscInitBoard((byte)DSC.HERCEBX, ref dsccb, ref dscb);
			if (result != 0)
			{
				Terminate();
				throw new Exception(getErrorMessage("dscInitBoard()", result));
			}

			// addiff = 1 selects differential inputs and load_cal = 0 skips loading EEPROM
			// calibration, per the field comments.
			DSCADSETTINGS ds = new DSCADSETTINGS();
			ds.current_channel = 0;
			ds.gain = 0;
			ds.range = 1;
			ds.polarity = 1;
			ds.addiff = 1;
			ds.load_cal = 0;

			// A/D settings must be in place before the scan starts, since the scan converts with
			// them.
			result = dscADSetSettings(dscb, ref ds);
			if (result != 0)
			{
				Terminate();
				throw new Exception(getErrorMessage("dscADSetSettings()", result));
			}

			// 16 channels times 10 samples each gives 160 conversions per buffer.
			aioint.num_conversions = NUM_AD_CHANNELS * 10; /* number of samples */
			// The field comment says this is used only with cycle = 1 and holds the actual
			// frequency on return.
			aioint.conversion_rate = 100.0f; /* sampling frequency per channel */
			// cycle takes effect only together with internal_clock = 1.
			aioint.cycle = 1;
			aioint.internal_clock = 1;
			aioint.dump_threshold = 0;
			aioint.fifo_depth = 256;
			aioint.fifo_enab = 0;
			aioint.high_channel = 15;
			aioint.low_channel = 0;
			aioint.internal_clock_gate = 0;
			
			// Two bytes per 16-bit sample, so 2 * 160 = 320 bytes.
			sampleptr = Marshal.AllocHGlobal(2 * aioint.num_conversions);
			// Managed arrays are sized to match the unmanaged buffer, so Marshal.Copy of
			// num_conversions fits exactly.
			samples = new short[aioint.num_conversions];
			fAnalogInputs = new float[aioint.num_conversions];

			// The pointer is set after allocation and before the scan is started with it.
			aioint.sample_values = sampleptr;

			// Starts a background interrupt scan. It returns while the driver keeps filling
			// sampleptr. The poll thread detects each new block through dscGetStatus.
			result = dscADScanInt(dscb, ref aioint);
			if (result != 0)
			{
				Terminate();
				throw new Exception(getErrorMessage("dscADSampleInt()", result));
			}

			// dscDIOSetConfig takes a pointer, so the config byte is copied into unmanaged memory
			// first.
			config = new byte[] { 1 };
			configptr = Marshal.AllocHGlobal(1);
			Marshal.Copy(config, 0, configptr, 1);
			
			result = dscDIOSetConfig(dscb, configptr);
			if (result != 0)
				throw new Exception(getErrorMessage("dscDIOSetConfig()", result));
				
			// Must be true before the thread starts, because the poll loop runs only while
			// initialized holds.
			initialized = true;

			// The stopwatch starts with sampling. ADConversionRate and Runtime both measure from
			// here.
			myStopwatch = new Stopwatch();
			myStopwatch.Start();

			Thread t = new Thread(InterruptThread);
			pollThread = t;
			t.Name = "Interrupt";
			// Background, so the thread does not keep the process alive on exit.
			t.IsBackground = true;
			t.Priority = ThreadPriority.AboveNormal;
			t.Start();
		}

		/// <summary>
		/// Stops the scan and releases memory, the board and the driver. A second call returns at
		/// once.
		/// </summary>
		public void Terminate()
		{
			if (!initialized)
				return;

			// Cleared first, so the poll loop ends on its next check and repeated calls return
			// early.
			initialized = false;

			// Driver calls run in order: cancel the running operation, free the board, then free
			// the driver.
			byte result = dscCancelOp(dscb);
			if (pollThread != null && pollThread != Thread.CurrentThread)
				pollThread.Join();
			if (result != 0)
				throw new Exception(getErrorMessage("dscCancelOp()", result));

			Marshal.FreeHGlobal(configptr);
			Marshal.FreeHGlobal(sampleptr);

			result = dscFreeBoard(dscb);
			if (result != 0)
				throw new Exception(getErrorMessage("dscFreeBoard()", result));

			result = dscFree();
			if (result != 0)
				throw new Exception(getErrorMessage("dscFree()", result));
		}

		/// <summary>
		/// Mean of the 10 buffered samples of one channel, clamped to 0..5 V. Returns 0 before
		/// Initialize.
		/// </summary>
		public float AnalogIn(AI Channel)
			{
				if (!initialized)
					return 0.0f;

				float fAverage = 0.0f;
				// Steps through one channel's interleaved samples. For channel 3 this reads
				// indices 3, 19, ..., 147, ten values in all.
				for (int n = (int)Channel; n < aioint.num_conversions; n += NUM_AD_CHANNELS)
				{
					fAverage += fAnalogInputs[n];
				}

				// Divides by 10 because each channel has exactly 10 samples in the buffer.
				float fVoltage = fAverage / 10.0f;

				// limit
				fVoltage = Math.Max(fVoltage, 0.0f);
				fVoltage = Math.Min(fVoltage, 5.0f);

				return fVoltage;
			}

		/// <summary>
		/// Mean slope in volts per second across one channel's 10 buffered samples.
		/// </summary>
		public float AnalogInRate(AI Channel)
		{
			double average = 0d;
			float[] buffer = AnalogInBuffer(Channel);
			// Seconds between two samples of one channel. At 100 samples per second this is 0.01
			// s.
			float ts = 1.0f / ADConversionRate;
			int length = buffer.Length;
			for (int n = 1; n < length; n++)
			{
				// Each step is the difference of neighbours divided by the sample spacing. A 0.02
				// V rise over 0.01 s gives 2 V/s.
				float r = (buffer[n] - buffer[n - 1]) / ts;
				average += r;
			}

			// Ten samples give nine differences, hence length - 1.
			average = average / (length - 1);

			return (float)average;
		}

		/// <summary>
		/// Copies one channel's 10 samples in time order out of the interleaved array.
		/// </summary>
		public float[] AnalogInBuffer(AI Channel)
		{
			// Returns a new array each call, so callers may keep or change it.
			float[] buffer = new float[10];
			for (int n = 0; n < 10; n++)
			{
				buffer[n] = fAnalogInputs[(short)Channel + n * NUM_AD_CHANNELS];
			}

			return buffer;
		}

		/// <summary>
		/// Scales Value in volts to a 12-bit code over 0..10 V. 5.0 gives 2047 (2047.5 truncated)
		/// and 10.0 gives 4095.
		/// </summary>
		public void AnalogOut(AO Channel, float Value)
		{
			int code = (int)(4095.0f * Value / 10.0f);

			byte result = dscDAConvert(dscb, (byte)Channel, code);

			if (result != 0)
				throw new Exception(getErrorMessage("dscDAConvert()", result));
		}

		public void DigitalOut(DO Channel, byte Value)
		{
			// Any non-zero value is sent as 1, so the driver only ever receives 0 or 1 for the
			// bit.
			if (Value != 0) Value = 1;
			byte result = dscDIOOutputBit(dscb, DO_PORT, (byte)Channel, Value);

			if (result != 0)
				throw new Exception(getErrorMessage("dscDIOOutputBit()", result));
		}

		public void DigitalIn()
		{
		}
		
		public void PlaySound(WAV Wave)
		{
		}
		
		/// <summary>
		/// Builds text of the form "dscInit() error 3: &lt;driver text&gt;". The name comes first,
		/// though it is argument {2}.
		/// </summary>
		private static string getErrorMessage(string functionName, byte errorCode)
		{
			return string.Format("{2} error {0}: {1}", errorCode, Marshal.PtrToStringAnsi(dscGetErrorStringPtr(errorCode)), functionName);
		}

		/// <summary>
		/// Polls the driver status every 50 ms. When the transfer count changes, it copies the raw
		/// block and converts it to voltages.
		/// </summary>
		private void InterruptThread()
		{
			last_trans = 0;
			// op_type selects which operation dscGetStatus reports on, so it is set before the
			// first query.
			dscs.op_type = 1; // ADC

			while (initialized)
			{
				byte result = dscGetStatus(dscb, ref dscs);
				
				// Any status error ends the thread for good. After that, readings keep their last
				// values and ADConversionCounter stops.
				if (result != 0)
					return;
				
				// total_transfers changes only when the driver has written more data, which avoids
				// reconverting the same block.
				if (dscs.total_transfers != last_trans)
				{
					last_trans = dscs.total_transfers;
					// Copies all 160 codes at once before converting them.
					Marshal.Copy(sampleptr, samples, 0, aioint.num_conversions);

					for (int n = 0; n < aioint.num_conversions; n++)
					{
						// Maps the signed code range onto 0..10 V. -32768 gives 0.0, 0 gives 5.0
						// and 32767 gives about 9.99985.
						fAnalogInputs[n] = 10.0f * (samples[n] + 32768) / 65536;
					}

					ADConversionCounter++;
				}
				
				// Sets the poll period. Data newer than the last check waits up to 50 ms to be
				// seen.
				Thread.Sleep(50);
			}
		}
	}	
}
