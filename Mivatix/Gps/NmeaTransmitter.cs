/*
 * Re-sends GPS data as NMEA sentences on a serial port at a chosen rate, with a 256-slot ring of
 * encoded sentences between the caller and the port. The caller fills the public sentence objects
 * and calls Transmit once per new GPS time. On every Nth distinct time, the enabled sentences are
 * encoded into the ring under buffLock. A background thread started in the constructor drains the
 * ring, one sentence per 10 ms pass, while the port is open. EnableMessage opens the port when the
 * first type is enabled, and DisableMessage closes it when none remain.
 */
using Mivatix.Common;
using Mivatix.Dbg;

using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;

namespace Mivatix.Gps
{
  public class NmeaTransmitter
  {
    #region private members
    /// <summary>
    /// Ring capacity in sentences; both indexes wrap to 0 when they reach it.
    /// </summary>
    private const int BUFFER_SIZE = 256;
    /// <summary>
    /// Used both as the transmitter loop's sleep per pass and as the dividend of Transmit's tick
    /// threshold, so changing it alters both the drain rate and the output cadence.
    /// </summary>
    private const int GPS_RATE    = 10; // MSec
    
    /// <summary>
    /// Counts distinct time-of-week calls to Transmit since the last batch; reset to 0 when a batch
    /// is queued.
    /// </summary>
    private int tickCounter            = 0;
    private int prevTimeOfWeek         = 0;
    /// <summary>
    /// Bit set of enabled NmeaMessageType flags; while it is zero, Transmit returns at once.
    /// </summary>
    private int outputSelection        = 0;
    /// <summary>
    /// Output period in ms, derived from Interval (Hz) by integer truncation, e.g. 3 Hz stores 333.
    /// </summary>
    private int outputInterval         = 1000; // millisecond
    /// <summary>
    /// Time of the last GSA/GSV/MIVATIX batch; set at construction, so the first such batch comes
    /// no sooner than 5 s later.
    /// </summary>
    private DateTime prev5HzTransmission;

    /// <summary>
    /// Next slot written by addToTransmitBuffer, while ptrOut is the next slot sent by the thread;
    /// equal values mean nothing is pending.
    /// </summary>
    private int ptrIn       = 0;
    private int ptrOut      = 0;

    /// <summary>
    /// Read by the transmitter thread to decide whether to write; set only after a successful Open
    /// and cleared on Close.
    /// </summary>
    private bool flgPortIsOpen = false;
    private bool done          = false;


    private readonly object buffLock = new object();
    private readonly ExtSerialPort port;
    private readonly StreamWriter logFile;
    private readonly string[] transmitBuffer;
    private readonly bool flgDiagnosticLogging;
    #endregion

    #region public members
    /// <summary>
    /// Filled by the caller; doTransmitTask encodes the enabled ones and first stamps GGA, RMC and
    /// ZDA with the rounded UTC.
    /// </summary>
    public GPGGA GGA = new GPGGA();
    public GPVTG VTG = new GPVTG();
    public GPZDA ZDA = new GPZDA();
    public GPGSV GSV = new GPGSV();
    public GPGSA GSA = new GPGSA();
    public GPRMC RMC = new GPRMC();
    public GPSBG MIVATIX = new GPSBG();
    
    /// <summary>
    /// Rate in Hz kept as a period: setting 5 stores 200 ms and reads back 5, while 3 stores 333
    /// and reads back 1000/333.
    /// </summary>
    public float Interval
    {
      set 
      {
        outputInterval = (int)(1000 / value);
        WriteLogMessage(String.Format("Interval: {0}msec", outputInterval));
      }
      get { return 1000f / outputInterval; }
    }

    public int Baudrate
    {
      set 
      {
        WriteLogMessage(String.Format("Baudrate: {0}", value));
        port.BaudRate = value; 
      }
      get { return port.BaudRate; }
    }

    public bool IsTransmitting { get { return port.IsOpen; } }
    public string PortName { get { return port.PortName; } }
    public bool UseImplementAntenna { set; get; }

    public Crs.Cartesian AntennaOffset { set; get; }
    public DateTime UTC { set; get; }

    #endregion


    #region constructor
    public NmeaTransmitter (string outputPort, bool enableLogging)
    {
      port              = new ExtSerialPort(outputPort);
      port.Handshake    = Handshake.None;
      
      port.ReadTimeout  = 1000;
      port.WriteTimeout = 1000;

      port.ErrorReceived += port_ErrorReceived;
      
      // These run before logFile exists; flgDiagnosticLogging is still false, so WriteLogMessage
      // skips them.
      Interval             = 1.0f; // default interval = 1s
      Baudrate             = 9600; // default baudrate
      UseImplementAntenna  = false;

      transmitBuffer       = new string[BUFFER_SIZE];
      ptrIn                = 0;
      ptrOut               = 0;

      prev5HzTransmission = DateTime.Now;

      if (enableLogging)
      {
        string path         = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug);
        path                = Path.Combine(path, "nmea.log");

        logFile             = new StreamWriter(path, true);
        logFile.AutoFlush   = true;

        flgDiagnosticLogging = true;

        WriteLogMessage("***");
        WriteLogMessage(String.Format("ObroRix NMEA2 Diagnostics: {0}", DateTime.Now.ToShortDateString()));
        WriteLogMessage(String.Format("Output port: {0}", outputPort));
      }

      var thread           = new Thread(transmitterLoop);
      thread.Name          = "NMEA2 Transmitter";
      // A background thread does not keep the process alive; the loop ends when Terminate sets
      // done.
      thread.IsBackground  = true;

      thread.Start();
    }

    #endregion

    #region public methods
    /// <summary>
    /// The loop exits after its current pass; the port is not closed here.
    /// </summary>
    public void Terminate ()
    {
      done = true;

      WriteLogMessage("Terminate NmeaTransmitter");
    }

    void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
    {
      WriteLogMessage(String.Format("Serial port error: {0}", e.EventType));
    }
    
    public void EnableMessage(NmeaMessageType messageType)
    {
      WriteLogMessage(String.Format("Enable message: {0}", messageType));

      // Bits are added only if not all are already set, so enabling a type twice does not count it
      // twice.
      if ((outputSelection & (int)messageType) != (int)messageType)
      {
        outputSelection += (int)messageType;

        if (outputSelection > 0 && !port.IsOpen)
        {
          try
          {
            port.Open();
            flgPortIsOpen = true;

            // Resetting both indexes on open drops anything left queued from an earlier session.
            ptrIn = ptrOut = 0;
          }
          catch(Exception)
          {
            // A failed open clears every selection, not just this one, and the exception reaches
            // the caller.
            outputSelection = 0;

            throw;
          }
        }
      }
    }

    public void DisableMessage(NmeaMessageType messageType)
    {
      WriteLogMessage(String.Format("Disable message: {0}", messageType));

      if ((outputSelection & (int)messageType) == (int)messageType)
      {
        outputSelection -= (int)messageType;

        if (outputSelection == 0 && port.IsOpen)
        {
          port.Close();
          flgPortIsOpen = false;
        }
      }
    }

    public bool IsMessageEnabled(NmeaMessageType messageType)
    {
      return (outputSelection & (int)messageType) == (int)messageType;
    }

    public void Transmit(int timeOfWeek)
    {
      if (0 == outputSelection) return; // no messages enabled
      // A repeated time-of-week is not counted as a tick.
      if (timeOfWeek == prevTimeOfWeek) return; // to fast

      prevTimeOfWeek = timeOfWeek; // time has changed, save it.

      // With Interval 1 Hz the threshold is 10/1, so every 10th new time-of-week produces a batch;
      // at 5 Hz, every 2nd.
      if (++tickCounter >= GPS_RATE / Interval)
      {
        tickCounter = 0;

        // Errors while encoding are logged and swallowed, so the caller's loop keeps running.
        try
        {
          doTransmitTask();
        }
        catch(Exception e)
        {
          WriteLogMessage(e.Message);
          WriteLogMessage(e.StackTrace);
        }
      }
    }
    #endregion

    #region private methods

    void doTransmitTask()
    {
      // Rounds UTC to the nearest multiple of the period: with 200 ms, 437 ms leaves 37 and rounds
      // down to 400, while 170 ms rounds up to 200.
      DateTime dt = UTC;
      int intervalMs = (int)(1000 / Interval);
      int ms         = dt.Millisecond % intervalMs;
      
      dt = ms <= intervalMs / 2 ? dt.AddMilliseconds(-ms) : dt.AddMilliseconds(intervalMs - ms);
      
      GGA.SatelliteTime = dt;
      RMC.SatelliteTime = dt;
      ZDA.SatelliteTime = dt;

      string DiagData = String.Format("{0:O}: ", dt);

      if (IsMessageEnabled(NmeaMessageType.GGA))
      {
        DiagData += "GGA,";
        addToTransmitBuffer(GGA.Encode());
      }

      if (IsMessageEnabled(NmeaMessageType.RMC))
      {
        DiagData += "RMC,";
        addToTransmitBuffer(RMC.Encode());
      }

      if (IsMessageEnabled(NmeaMessageType.VTG))
      {
        DiagData += "VTG,";
        addToTransmitBuffer(VTG.Encode());
      }

      if (IsMessageEnabled(NmeaMessageType.ZDA))
      {
        DiagData += "ZDA,";
        addToTransmitBuffer(ZDA.Encode());
      }

      if (IsMessageEnabled(NmeaMessageType.GSA) || IsMessageEnabled(NmeaMessageType.GSV) || IsMessageEnabled(NmeaMessageType.MIVATIX))
      {
        // GSA, GSV and the MIVATIX sentence go out at most once every 5000 ms, whatever Interval
        // is.
        TimeSpan dT = DateTime.Now.Subtract(prev5HzTransmission);
        if (dT.TotalMilliseconds >= 5000)
        {
          prev5HzTransmission = DateTime.Now;

          if (IsMessageEnabled(NmeaMessageType.GSA)) 
          {
            DiagData += "GSA,";
            addToTransmitBuffer(GSA.Encode());
          }

          if (IsMessageEnabled(NmeaMessageType.GSV))
          {
            DiagData += "GSV,";
            addToTransmitBuffer(GSV.Encode());
          }

          if (IsMessageEnabled(NmeaMessageType.MIVATIX))
          {
            DiagData += "MIVATIX,";
            addToTransmitBuffer(MIVATIX.Encode());
          }
        }
      }
      // One log line per batch, listing the queued types after the rounded time in round-trip
      // format.
      this.WriteLogMessageWithoutTimestamp(DiagData);
    }

    /// <summary>
    /// Stores at ptrIn and wraps it to 0 after slot 255; the lock pairs with the snapshot taken in
    /// transmitterLoop.
    /// </summary>
    private void addToTransmitBuffer(string sentence)
    {
      lock (buffLock)
      {
        transmitBuffer[ptrIn++] = sentence;

        if (ptrIn >= BUFFER_SIZE) ptrIn = 0;
      }
    }

    void transmitterLoop ()
    {
      WriteLogMessage("Start transmitter thread");

      while (!done)
      {
        int ptrSave;

        lock (buffLock)
        {
          // Unwraps ptrIn after it has wrapped, so one less-than test finds pending data: ptrIn 3
          // and ptrOut 254 give 259, leaving slots 254 to 255 and then 0 to 2.
          ptrSave = ptrIn < ptrOut ? BUFFER_SIZE + ptrIn : ptrIn;
        }

        // At most one sentence is written per pass.
        if (ptrOut < ptrSave)
        {
          if (flgPortIsOpen)
          {
            try
            {
              port.Write(transmitBuffer[ptrOut]);
              // Advanced only after a successful write, so a failed sentence is retried on the
              // next pass.
              ptrOut++;

              if (ptrOut >= BUFFER_SIZE)
              {
                ptrOut = 0;
              }
            }
            catch(Exception e)
            {
              WriteLogMessage("Failed to write to serial port");
              WriteLogMessage(e.GetType().FullName);
              WriteLogMessage(e.Message);
              WriteLogMessage("Discard out buffer");
              try
              {
                // Clears the driver's pending output before the retry; a failure here is only
                // logged.
                port.DiscardOutBuffer();
              }
              catch(Exception ex)
              {
                WriteLogMessage(ex.Message);
              }
            }
          }
        }

        Thread.Sleep(GPS_RATE);
      }

      WriteLogMessage("Exit transmitter thread");
    }

    /// <summary>
    /// Does nothing unless logging was enabled in the constructor; each line gets a local-time
    /// stamp to 0.1 ms.
    /// </summary>
    private void WriteLogMessage (string msg)
    {
      if (flgDiagnosticLogging)
          logFile.WriteLine("{0:HH:mm:ss.ffff}: {1}", DateTime.Now, msg);
    }

    private void WriteLogMessageWithoutTimestamp (string msg)
    {
      if (flgDiagnosticLogging)
          logFile.WriteLine(msg);
    }

    #endregion
  }
}
