/*
 * Decodes status, sensor and attitude frames from one IBS device and builds reset, calibration and
 * stream-enable request frames for it. Parse accepts only frames whose PDU format is 0xEF. It
 * routes each one by its first data byte to a decoder struct, which fills its fields in place
 * inside one of the private message fields. The public properties read back the latest decoded
 * values from those fields. Each one therefore shows its default (zero) until its frame has
 * arrived, and again after Invalidate. The Request methods send nothing; each returns a ready
 * frame for the caller to transmit.
 */
using System;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
  public sealed class DynamIQ : IbsEcu
  {
    #region Internal and private members

    #region Enumerations

    /// <summary>
    /// Values match the low three bits of status byte 3, so every possible 3-bit value (0–7) has a
    /// name.
    /// </summary>
    public enum OperatingStatus
    {
      Normal = 0x00,
      WarmingUp = 0x01,
      Calibrating = 0x02,
      Error = 0x03,
      CalibrationStep1 = 0x04,
      CalibrationWaiting = 0x05,
      CalibrationStep2 = 0x06,
      WaitingForHeadingUpdate = 0x07
    }

    public enum ResetType
    {
      Hard = 0x00,
      Soft = 0x01,
      Bias = 0x02
    }

    public enum CalibrationType
    {
      IMU = 0x00,
      SPEED_START = 0x01,
      SPEED_STOP = 0x02,
      CalibrateStep1 = 0x03,
      CalibrateStep2 = 0x04,
      Abort = 0x05
    }

    /// <summary>
    /// First data byte of every 0xEF frame. Members without an explicit value continue from the
    /// previous one: GyroStatus is 2, InclinoStatus 3, Orientation 4, and GyroRates 9 up to MsgMask
    /// 13.
    /// </summary>
    public enum CommandByteId
    {
      Configuration = 0x00,
      Status = 0x01,
      GyroStatus,
      InclinoStatus,
      Orientation,
      RawOperationRecord = 0x05,
      Calibration = 0x06,
      CalOperationRecord = 0x07,
      LpfYaw = 0x08,
      GyroRates,
      YawInfo,
      Reset,
      TowInfo,
      MsgMask
    }

    /// <summary>
    /// Keys passed to GetParameterValue by RollOffset and DeviceOrientation; GzCorrectionFactor is
    /// not read in this class.
    /// </summary>
    public enum ParameterId : ushort
    {
      Orientation = 104,
      GzCorrectionFactor = 123,
      RollOffset = 162
    }

    #endregion

    #region Private members

    /// <summary>
    /// Mutable structs kept in non-readonly fields, so calling FromIbsMessage on a field updates
    /// the stored value itself rather than a copy.
    /// </summary>
    private LpfYawMessage msgLpfYaw;
    private StatusMessage msgStatus;
    private GyroRateMessage msgGyroRates;
    private GyroStatusMessage msgGyroStatus;
    private InclinoStatusMessage msgInclinoStatus;
    private OrientationMessage msgOrientation;

    #endregion

    #endregion

    #region Public members

    #region Constructor

    public DynamIQ(IbsNAME name, IbsMask mask) : base(name, mask)
    {
      // Starts every decoded value at its default, so the properties return zero until a matching
      // frame has been parsed.
      Invalidate();
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Frames with any other PDU format are ignored, as are first bytes with no case here (for
    /// example Calibration, Reset, TowInfo or an undefined value). YawInfo is accepted but not
    /// decoded. A frame whose first byte is 9 goes to the gyro-rate decoder.
    /// </summary>
    public override void Parse(IbsMessage message)
    {
      // first check if it's a message we know
      if (message.ParameterGroupNumber.PDU_Format != 0xEF) return;
      switch ((CommandByteId)message.Data[0])
      {
        case CommandByteId.Configuration:
          ParseConfigurationMessage(message);
          break;

        case CommandByteId.Status:
          msgStatus.FromIbsMessage(message);
          break;

        case CommandByteId.GyroStatus:
          msgGyroStatus.FromIbsMessage(message);
          break;

        case CommandByteId.InclinoStatus:
          msgInclinoStatus.FromIbsMessage(message);
          break;

        case CommandByteId.Orientation:
          msgOrientation.FromIbsMessage(message);
          break;

        case CommandByteId.LpfYaw:
          msgLpfYaw.FromIbsMessage(message);
          break;

        case CommandByteId.GyroRates:
          msgGyroRates.FromIbsMessage(message);
          break;

        case CommandByteId.YawInfo:
          break;
      }
      return;
    }

    /// <summary>Invalidate stored data.</summary>
    public void Invalidate()
    {
      // Assigning fresh structs resets every field, including the TotalUpdates counter inside the
      // yaw message.
      msgLpfYaw = new LpfYawMessage();
      msgStatus = new StatusMessage();
      msgGyroRates = new GyroRateMessage();
      msgGyroStatus = new GyroStatusMessage();
      msgInclinoStatus = new InclinoStatusMessage();
      msgOrientation = new OrientationMessage();
    }

    // Reset---------------------------------------------------------------------
    public IbsMessage RequestReset(ResetType type)
    {
      var msg = new ResetRequestMessage {Type = type};
      // Only builds the frame; the caller must send it.
      return msg.ToIbsMessage(MasterAddress, SourceAddress);
    }

    // RequestCalibration step 1-------------------------------------------------
    public IbsMessage RequestCalibration(CalibrationType type)
    {
      var msg = new CalibrationRequestMessage {Type = type};
      // Every calibration request carries this fixed value; the caller can only choose the type.
      msg.CalibrationParameter = 1250;
      return msg.ToIbsMessage(MasterAddress, SourceAddress);
    }

    public IbsMessage RequestMessageStream(CommandByteId messageId)
    {
      // Enables periodic sending of the frame with this command id; nothing in this class builds a
      // frame that disables one.
      var msg = new MessageMaskMessage {MessageId = (byte)messageId, Enabled = true};
      return msg.ToIbsMessage(MasterAddress, SourceAddress);
    }

    #region Submessage structs

    public struct MessageMaskMessage
    {
      public byte MessageId { get; set; }

      public bool Enabled { get; set; }

      public IbsMessage ToIbsMessage(byte sa, byte da)
      {
        var msg = new IbsMessage
                    {DLC = 3, SourceAddress = sa, Data = new byte[3], Priority = IbsPriority.VeryLow};
        msg.ParameterGroupNumber = new IbsParameterGroupNumber {PDU_Format = 0xEF, PDU_Specific = da};

        msg.Data[0] = (byte) CommandByteId.MsgMask;
        msg.Data[1] = MessageId;
        // Masks to two bits, so the byte is 1 when enabled and 0 otherwise.
        msg.Data[2] = (byte)((Enabled ? 1 : 0) & 0x03);

        return msg;
      }
    }

    /// <summary>
    /// Decodes the status frame: bytes 1–2 hold the runtime, byte 3 the log flag and state, bytes
    /// 4–6 the supply voltages, and byte 7 four speed-sensor pairs.
    /// </summary>
    private struct StatusMessage
    {
      /// <summary>
      /// Volts per count: a raw 84 in byte 4 gives 84/7 = 12.0 V.
      /// </summary>
      private const float ECU_VOLT_RES = 1.0f/7.0f;
      /// <summary>
      /// 1/40 V per count, so a raw 200 reads as 5.0 V.
      /// </summary>
      private const float SENSOR_VOLT_RES = 1.0f/40.0f;

      #region "Public members"

      public ushort Runtime { get; private set; }

      public OperatingStatus OperatingState { get; private set; }

      private bool LogActive { get; set; }

      public float EcuPwrVoltage { get; private set; }

      public float FivePwrVoltage { get; private set; }

      private float ThreePwrVoltage { get; set; }

      private bool SpeedSensor1State { get; set; }

      private bool SpeedSensor2State { get; set; }

      private bool SpeedSensor3State { get; set; }

      private bool SpeedSensor4State { get; set; }

      #endregion

      #region Public methods

      public void FromIbsMessage(IbsMessage message)
      {
        // BitConverter reads the two bytes in the machine's byte order, little-endian on usual
        // platforms.
        Runtime = BitConverter.ToUInt16(message.Data, 1);
        LogActive = Convert.ToBoolean((message.Data[3] & 0x08) >> 3);
        // The low three bits give the state; bit 3 was already taken as the log flag on the line
        // before.
        OperatingState = (OperatingStatus) (message.Data[3] & 0x07);
        EcuPwrVoltage = message.Data[4] * ECU_VOLT_RES;
        FivePwrVoltage = message.Data[5] * SENSOR_VOLT_RES;
        ThreePwrVoltage = message.Data[6] * SENSOR_VOLT_RES;
        // Each sensor has a two-bit field; ToBoolean yields true when either bit of its pair is
        // set.
        SpeedSensor1State = Convert.ToBoolean((message.Data[7] & 0xC0) >> 6);
        SpeedSensor2State = Convert.ToBoolean((message.Data[7] & 0x30) >> 4);
        SpeedSensor3State = Convert.ToBoolean((message.Data[7] & 0x0C) >> 2);
        SpeedSensor4State = Convert.ToBoolean(message.Data[7] & 0x03);
      }

      #endregion
    }

    public struct OrientationMessage
    {
      private const float OFFSET = 180.0f;
      /// <summary>
      /// About 0.00573 degrees per raw count: a value in radians scaled by 10000 is converted to
      /// degrees.
      /// </summary>
      private const float RESOLUTION = (float) (180/Math.PI)/10000.0f;

      #region "Public members"

      public float Roll { get; set; }
      public float Pitch { get; set; }
      public float Yaw { get; set; }

      #endregion

      #region Public methods

      public void FromIbsMessage(IbsMessage message)
      {
        ushort din = BitConverter.ToUInt16(message.Data, 1);
        // The raw value is unsigned and offset: 0 gives -180°, and 31416 gives 31416 × 0.0057296 ≈
        // 180.0, minus 180, so about 0°.
        Roll = din*RESOLUTION - OFFSET;
        din = BitConverter.ToUInt16(message.Data, 3);
        Pitch = din*RESOLUTION - OFFSET;
        din = BitConverter.ToUInt16(message.Data, 5);
        // Yaw has no offset, so it runs from 0 upward instead of being centered on zero.
        Yaw = din*RESOLUTION; // ABSOLUTE YAW
      }

      #endregion
    }

    private struct GyroRateMessage
    {
      /// <summary>
      /// About 174.53 raw counts per degree per second. Raw values are divided by this, so 1745
      /// gives about 10.0 °/s.
      /// </summary>
      private const float ROLL_RES = (float) (10000.0*Math.PI/180.0);
      private const float PITCH_RES = (float) (10000.0*Math.PI/180.0);
      private const float YAW_RES = (float) (10000.0*Math.PI/180.0);

      #region "Public members"

      public float Roll { get; private set; }

      public float Pitch { get; private set; }

      public float Yaw { get; private set; }

      #endregion

      #region Public methods

      public void FromIbsMessage(IbsMessage message)
      {
        // Rates are read as signed, so negative raw values give negative rates, unlike the
        // unsigned angles in the orientation frame.
        short din = BitConverter.ToInt16(message.Data, 1);
        Roll = din/ROLL_RES;
        din = BitConverter.ToInt16(message.Data, 3);
        Pitch = din/PITCH_RES;
        din = BitConverter.ToInt16(message.Data, 5);
        Yaw = din/YAW_RES;
      }

      #endregion
    }

    public struct GyroStatusMessage
    {
      private const float SENSOR_VOLT_RES = 1.0f/40.0f;
      /// <summary>
      /// Temperatures are sent with a +128 offset: a raw 153 means 25 °C.
      /// </summary>
      private const sbyte TEMP_OFFSET = -128;

      #region Public members

      public float GxVoltage { get; set; }

      public int GxTemp { get; set; }

      public float GyVoltage { get; set; }

      public int GyTemp { get; set; }

      public float GzVoltage { get; set; }

      public int GzTemp { get; set; }

      #endregion

      #region Public methods

      public void FromIbsMessage(IbsMessage message)
      {
        GxVoltage = message.Data[1]*SENSOR_VOLT_RES;
        GxTemp = message.Data[2] + TEMP_OFFSET;
        GyVoltage = message.Data[3]*SENSOR_VOLT_RES;
        GyTemp = message.Data[4] + TEMP_OFFSET;
        GzVoltage = message.Data[5]*SENSOR_VOLT_RES;
        GzTemp = message.Data[6] + TEMP_OFFSET;
      }

      #endregion
    }

    public struct InclinoStatusMessage
    {
      private const float SENSOR_VOLT_RES = 1.0f/40.0f;
      private const sbyte TEMP_OFFSET = -128;

      #region Public members

      public float IxVoltage { get; set; }

      public float IyVoltage { get; set; }

      public int Temperature { get; set; }

      public float AnalogInput1 { get; set; }

      public float AnalogInput2 { get; set; }

      #endregion

      #region Public methods

      /// <summary>
      /// Same scaling as the gyro status frame. Sensors reports the single Temperature for both
      /// inclinometer axes.
      /// </summary>
      public void FromIbsMessage(IbsMessage message)
      {
        IxVoltage = message.Data[1]*SENSOR_VOLT_RES;
        IyVoltage = message.Data[2]*SENSOR_VOLT_RES;
        Temperature = message.Data[3] + TEMP_OFFSET;
        AnalogInput1 = message.Data[4]*SENSOR_VOLT_RES;
        AnalogInput2 = message.Data[5]*SENSOR_VOLT_RES;
      }

      #endregion
    }

    private struct ResetRequestMessage
    {
      /// <summary>
      /// Write-only from outside; only ToIbsMessage reads it.
      /// </summary>
      public ResetType Type { private get; set; }

      public IbsMessage ToIbsMessage(byte sa, byte da)
      {
        var msg = new IbsMessage {DLC = 2, SourceAddress = sa, Data = new byte[2]};
        msg.Priority = IbsPriority.VeryLow;
        msg.ParameterGroupNumber = new IbsParameterGroupNumber {PDU_Format = 0xEF, PDU_Specific = da};

        msg.Data[0] = (byte) CommandByteId.Reset;
        msg.Data[1] = (byte) Type;

        return msg;
      }
    }

    private struct CalibrationRequestMessage
    {
      public CalibrationType Type { private get; set; }

      public ushort CalibrationParameter { private get; set; }

      public IbsMessage ToIbsMessage(byte sa, byte da)
      {
        var msg = new IbsMessage {DLC = 4, SourceAddress = sa, Data = new byte[4]};
        msg.Priority = IbsPriority.VeryLow;
        msg.ParameterGroupNumber = new IbsParameterGroupNumber {PDU_Format = 0xEF, PDU_Specific = da};

        msg.Data[0] = (byte) CommandByteId.Calibration;
        // GetBytes uses the machine's byte order. On a little-endian machine 1250 (0x04E2) goes
        // out as 0xE2 in byte 2 and 0x04 in byte 3.
        byte[] value = BitConverter.GetBytes(CalibrationParameter);
        msg.Data[1] = (byte) Type;
        msg.Data[2] = value[0];
        msg.Data[3] = value[1];

        return msg;
      }
    }

    /// <summary>
    /// Decodes the filtered yaw frame; only Calibrating is read from outside the struct, through
    /// YawCalibrating.
    /// </summary>
    private struct LpfYawMessage
    {
      private const float RESOLUTION = (float) (180/Math.PI)/10000.0f;

      private float Yaw { get; set; }

      private bool fastUpdate { get; set; }

      private bool CurveDetectedYaw { get; set; }

      private bool CurveDetectedRollChange { get; set; }

      public bool Calibrating { get; set; }

      private ushort TotalUpdates { get; set; }

      public void FromIbsMessage(IbsMessage message)
      {
        var din = BitConverter.ToUInt16(message.Data, 1);
        Yaw = din*RESOLUTION;
        // Byte 7 holds flags: bit 0 fast update, bit 1 roll-change curve, bit 2 yaw curve, bit 3
        // calibrating, and bit 4 counted as an update.
        fastUpdate = Convert.ToBoolean(message.Data[7] & 0x01);
        CurveDetectedRollChange = Convert.ToBoolean((message.Data[7] & 0x02) >> 1);
        CurveDetectedYaw = Convert.ToBoolean((message.Data[7] & 0x04) >> 2);
        Calibrating = Convert.ToBoolean((message.Data[7] & 0x08) >> 3);

        // TotalUpdates counts frames with bit 4 set since the last Invalidate, not all frames
        // received.
        if (Convert.ToBoolean((message.Data[7] & 0x10) >> 4))
        {
          TotalUpdates++;
        }
      }
    }

    #endregion

    #region Help structs

    public struct RawSensorReadings
    {
      public SensorReading Gx;
      public SensorReading Gy;
      public SensorReading Gz;
      public SensorReading Ix;
      public SensorReading Iy;
    }

    public struct SensorReading
    {
      public float Voltage;
      public int Temperature;

      public override string ToString()
      {
        // Example output is 5.00V (25°C); without a format provider the decimal separator follows
        // the current culture.
        return String.Format("{0:F2}V ({1}°C)", Voltage, Temperature);
      }
    }

    #endregion

    #endregion

    #region Public interface

    public ushort Runtime
    {
      get { return msgStatus.Runtime; }
    }

    public OperatingStatus Status
    {
      get { return msgStatus.OperatingState; }
    }

    public float EcuPower
    {
      get { return msgStatus.EcuPwrVoltage; }
    }

    public float SensorPower
    {
      get { return msgStatus.FivePwrVoltage; }
    }

    public float RollOffset
    {
      get
      {
        try
        {
          // Any exception from the lookup or the conversion yields 0.0, so a failed lookup cannot
          // be told apart from a real zero offset.
          return Convert.ToSingle(GetParameterValue((ushort) ParameterId.RollOffset));
        }
        catch (Exception)
        {
          return 0.0f;
        }
      }
    }

    public int DeviceOrientation
    {
      get
      {
        try
        {
          // ToByte throws for values outside 0–255, and such cases fall into the catch just like a
          // failed lookup, giving -1.
          return Convert.ToByte(GetParameterValue((ushort) ParameterId.Orientation));
        }
        catch (Exception)
        {
          return -1;
        }
      }
    }

    public bool YawCalibrating
    {
      get { return msgLpfYaw.Calibrating; }
    }

    /// <summary>
    /// Builds a new snapshot on each call; both inclinometer entries share the one inclinometer
    /// temperature.
    /// </summary>
    public RawSensorReadings Sensors
    {
      get
      {
        var ret = new RawSensorReadings();
        ret.Gx.Voltage = msgGyroStatus.GxVoltage;
        ret.Gx.Temperature = msgGyroStatus.GxTemp;
        ret.Gy.Voltage = msgGyroStatus.GyVoltage;
        ret.Gy.Temperature = msgGyroStatus.GyTemp;
        ret.Gz.Voltage = msgGyroStatus.GzVoltage;
        ret.Gz.Temperature = msgGyroStatus.GzTemp;
        ret.Ix.Voltage = msgInclinoStatus.IxVoltage;
        ret.Ix.Temperature = msgInclinoStatus.Temperature;
        ret.Iy.Voltage = msgInclinoStatus.IyVoltage;
        ret.Iy.Temperature = msgInclinoStatus.Temperature;

        return ret;
      }
    }

    public float Roll
    {
      get { return msgOrientation.Roll; }
    }

    public float Pitch
    {
      get { return msgOrientation.Pitch; }
    }

    public float Yaw
    {
      get { return msgOrientation.Yaw; }
    }

    public float RollRate
    {
      get { return msgGyroRates.Roll; }
    }

    public float PitchRate
    {
      get { return msgGyroRates.Pitch; }
    }

    public float YawRate
    {
      get { return msgGyroRates.Yaw; }
    }

    #endregion

    #endregion
  }
}
