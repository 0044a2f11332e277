/*
 * Opens the panel's hardware-monitor and smart-fan handles in Initialize and uses fan channel 1 to
 * read and set the Brightness property. The handles are closed in Terminate. Initialize has to run
 * first: until it finds a handle, Brightness reads 0 and ignores writes. The other interface
 * members return fixed values (2.5 on VDC, 0 elsewhere, ten-zero buffers) and have no effect on
 * the hardware.
 */
using System;
using System.Runtime.InteropServices;

namespace Mivatix.Das
{
    /// <summary>
    /// Implementation of the Christ panel (tablet PC)
    /// </summary>
    public class Christ : IDAS
    {
        #region Imports

        /// <summary>
        /// Sequential layout passed by reference to the open call; dwSize is filled with the
        /// marshalled size before use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HMON_OPEN_STRUCT
        {
            public uint dwSize;

            public Int16 idSuperIO;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Byte[] Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SFAN_OPEN_STRUCT
        {
            public uint dwSize;

            public IntPtr hInst;

            public Int16 type;

            public Int16 idSuperIO;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] Reserved;
        }

        [DllImport("AaeonHw.dll")]
        private static extern IntPtr aaeonHmonOpen(ref HMON_OPEN_STRUCT HMON);

        [DllImport("AaeonHw.dll")]
        private static extern IntPtr aaeonHmonClose(IntPtr hInst);

        [DllImport("AaeonHw.dll")]
        private static extern Int32 aaeonSuperioGetCount();

        [DllImport("AaeonHw.dll")]
        private static extern IntPtr aaeonSfanSetManualSpeed(IntPtr hInst, Int32 index, Int32 nspeed);

        [DllImport("AaeonHw.dll")]
        private static extern IntPtr aaeonSfanGetManualSpeed(IntPtr hInst, Int32 index, out Int32 nspeed);
        
        [DllImport("AaeonHw.dll")]
        private static extern IntPtr aaeonSfanOpen(ref SFAN_OPEN_STRUCT SFAN);

        [DllImport("AaeonHw.dll")]
        private static extern bool aaeonSfanClose(IntPtr hInst);

        #endregion

        /// <summary>
        /// Fan handle from aaeonSfanOpen, used for both brightness reads and writes.
        /// </summary>
        private IntPtr hwDriver;
        /// <summary>
        /// Monitor handle the stored fan handle was opened on; it is kept so Terminate can close
        /// that pair.
        /// </summary>
        private IntPtr hmonHandle;
        private bool hasHwHandle;

        #region Properties

        public int ADConversionCounter { get { return 0; } }
        public float ADConversionRate { get { return 0; } }
        public TimeSpan Runtime { get { return new TimeSpan(); } }
        
        #endregion

        #region IDAS methods

        public void Initialize()
        {
            HMON_OPEN_STRUCT HMON = new HMON_OPEN_STRUCT();
            // Allocated to the 10 bytes the by-value array declares before the struct is
            // marshalled.
            HMON.Reserved = new byte[10];

            // Marshal.SizeOf gives the unmanaged size of the struct under its declared layout.
            HMON.dwSize  = (uint)Marshal.SizeOf(HMON);

            SFAN_OPEN_STRUCT SFAN = new SFAN_OPEN_STRUCT();
            
            SFAN.dwSize = (uint)Marshal.SizeOf(SFAN);

            // With a count of zero or less the loop never runs, hwDriver stays zero and the panel
            // works without brightness control.
            Int32 SIDcount = aaeonSuperioGetCount();
            Int16 i;
            // Scans all Super I/O chips; if several open, the last fan handle wins and earlier
            // handles stay open.
            for ( i = 0; i < SIDcount; i++ )
            {
                HMON.idSuperIO = i;
                IntPtr m_hInst = aaeonHmonOpen(ref HMON);
                if ( m_hInst != IntPtr.Zero )
                    {
                        SFAN.idSuperIO = i;
                        SFAN.hInst =  m_hInst;
                        SFAN.type = 0;
                        // Six reserved bytes, matching the declared array size of the fan struct.
                        SFAN.Reserved = new byte[6];
                        hwDriver = aaeonSfanOpen( ref SFAN );
                        hmonHandle = m_hInst;
                    }
            }
            // Brightness and Terminate touch the hardware only when a fan handle was obtained.
            hasHwHandle = hwDriver != IntPtr.Zero;
        }

        public void Terminate()
        {
            if (hasHwHandle)
            {
                // Return values of both close calls are ignored.
                aaeonSfanClose( hwDriver );
                // Closes the monitor handle the stored fan handle was opened on.
                aaeonHmonClose( hmonHandle );
            }
        }

        public float AnalogIn(AI Channel)
        {
            if (Channel == AI.VDC) return 2.5f;
            else return 0;
        }

        public float AnalogInRate(AI Channel)
        {
            return 0;
        }
        
        public float[] AnalogInBuffer(AI Channel)
        {
            return new float[10];
        }
        
        public void AnalogOut(AO Channel, float Value)
        {
        }
        
        public void DigitalOut(DO Channel, byte Value)
        {
        }
        
        public void DigitalIn()
        {

        }

        public void PlaySound(WAV Wave)
        {

        }

        public byte Brightness
        {
            get
            {
                int val = 0;
                if (hasHwHandle)
                {
                    // Fan channel 1 drives the backlight; the reading is clamped to 0..100.
                    aaeonSfanGetManualSpeed( hwDriver, 1, out val );
                }
                // Example: a reading of 120 returns 100 and -5 returns 0; without a handle, val
                // stays 0.
                val = Math.Max(val, 0);
                val = Math.Min( val, 100);
                return (byte)val;
            }
            set
            {
                // Without a fan handle the new value is dropped silently.
                if (hasHwHandle)
                {
                    // The value is passed without clamping.
                    aaeonSfanSetManualSpeed(hwDriver, 1, value);
                }
            }
        }
        #endregion
    }
}
