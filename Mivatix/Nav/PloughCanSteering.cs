/*
 * Presents a plough steering unit, reached through the controller in myINC, as an ISteering.
 * Engagement state is kept here, but nearly every setting is a numbered unit parameter. It is read
 * with QueryParameter and written by building a message with SetParameterValue and passing it to
 * Send. Update is meant to be called repeatedly: its first ready call requests all shared
 * parameters, and later calls either sample the plough width while engaged or watch the remote
 * engage command while disengaged. Most members first check Ready and fall back to zero, false or
 * Warning. Most parameter getters also turn any exception into those defaults.
 */
using System;
using System.Threading;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Ibs;
using Mivatix.Eldavo;
using Mivatix.Common;

namespace Mivatix.Nav
{
	/// <summary>
	/// Summary description for PloughCanSteering.
	/// </summary>
	public class PloughCanSteering : ISteering
	{	
		/// <summary>
		/// Counts Update calls while engaged and is reset by Engage, so the width sampling below
		/// runs on every twentieth call of the current engagement.
		/// </summary>
		private int counter;

        /// <summary>
        /// Raised with true by Engage and false by Disengage, and only on an actual state change.
        /// </summary>
        public event AutoSteerChangedEventHandler AutoSteerChanged;
        public bool Engaged { get; private set; }                
        public bool SafeMode { get; set; }

        /// <summary>
        /// Running total and sample count behind ActualWidthMean; both are cleared in Engage, so
        /// the mean covers only the current engagement.
        /// </summary>
        private int sampleCount;
        private float actualWidthSum;

        private bool initialized = false;

        /// <summary>
        /// Last RemoteEngageCommand value seen while disengaged; it is compared with the current
        /// value so that only a false-to-true change engages.
        /// </summary>
        bool prevRemoteEngage = false;

        /// <summary>
        /// Last swath number accepted by AutoCalAllowed. It starts at 0, so a first call with swath
        /// 0 returns false.
        /// </summary>
        private int storedSwathNumber;
	
		/// <summary>
		/// Must be assigned from outside before anything works: while it is null, Ready is false
		/// and most members return defaults or do nothing.
		/// </summary>
		public VehicleNavigationController myINC;

        public void Update(float InputError, float Speed, bool Reverse)
        {
            if (!Ready) return;

            // The flag is set before sending, so the all-parameters request goes out once per
            // instance, on the first Update after Ready becomes true.
            if (!initialized)
            {
                initialized = true;
                IbsMessage request = myINC.mySTU.RequestParameter((ushort)IbsEcu.SharedParameterId.ALL);
                myINC.Send(request);

            }

            if (Engaged)            
            {
                counter++;

                // Example: on calls 20, 40 and 60 of an engagement the widths 2.0, 2.2 and 2.4
                // give means of 2.0, 2.1 and 2.2.
                if ((counter % 20) == 0)
                {
                    sampleCount++;
                    actualWidthSum += ActualWidth;
                    ActualWidthMean = actualWidthSum / sampleCount;
                }

                // Engagement is dropped as soon as the unit stops reporting ready to steer;
                // Disengage writes Off and raises the event.
                if (!myINC.mySTU.ReadyToSteer)
                {
                    Disengage();                    
                }
            }
            else
            {
                //Checks whether previous value of myINC.mySTU.RemoteEngageCommand was TRUE while Engaged is FALSE. If that is true and the current value is true,
                //then a balance point was reached and we shouldnt start steering yet.
                if (prevRemoteEngage != myINC.mySTU.RemoteEngageCommand)
                {
                    // The stored value is updated on a falling edge too, but only a rising edge
                    // reaches Engage below.
                    prevRemoteEngage = myINC.mySTU.RemoteEngageCommand; //Updates value of previous RemoteEngageCommand
                    
                    if (myINC.mySTU.RemoteEngageCommand)
                    {   //Engages the steering.
                        Engage();
                    }
                }
            }
        }
        
        public void Engage()
        {
            // Engaging twice does nothing. The steering command is written and the event raised
            // only on a real transition, and only while Ready and the unit reports it is ready to
            // steer.
            if (!Engaged && Ready && myINC.mySTU.ReadyToSteer)
            {
                // Clearing the sample state here keeps a previous engagement from skewing
                // ActualWidthMean.
                counter = 0;
                sampleCount = 0;
                actualWidthSum = 0;

                Engaged = true;
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.On;

                if (AutoSteerChanged != null)
                    AutoSteerChanged(this, true);
            }
        }
        
        public void Disengage()
        {
            // Only a real transition writes Off and raises the event. This method does not check
            // Ready, so Engaged can still be cleared after the unit goes offline.
            if (Engaged)
            {                
                Engaged = false;
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
                    
                if (AutoSteerChanged != null)
                    AutoSteerChanged(this, false);
            }
        }

        public void ManualOverride(bool contract)
        {
            if (!Ready) return;

            // Disengaging first makes sure the event fires and the On command is replaced by the
            // manual command below.
            if (Engaged)
                Disengage();

            // true maps to ManualLeft and false to ManualRight.
            myINC.mySTU.ImplementSteeringCommand = contract ? IbsSteeringCommand.ManualLeft : IbsSteeringCommand.ManualRight;
        }
        
        public void ManualRelease()
        {
            // Writes Off without touching Engaged, so it only ends a manual command.
            if (!Ready) return;

            myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
        }
        
        public void ManualCenter()
        {
            // Unlike ManualOverride, this disengages before the Ready check, so Engaged is cleared
            // even when the center command cannot be sent.
            if (Engaged)
                Disengage();

            if (!Ready) return;

            myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.ManualCenter;
        }
        
        /// <summary>
        /// Determines whether the left and right sensors have the correct values.
        /// E.g. The left plough sensor should output a value around 2V (+-) when the
        ///  plough is fully expanded.
        /// </summary>
        /// <returns>TRUE when both sensor have the correct calibration. FALSE if there
        ///  is at least one incorrect calibrated sensor</returns>
        public bool ValidateSensorCalibration()
        {
            const float MINIMUM = 1f;
            const float MAXIMUM = 4f;

            // Both bounds are strict: with SensorLeft 2.1 and SensorRight 3.9 the result is true,
            // but 4.0 on either side gives false. A failed sensor read returns 0, which also gives
            // false.
            return SensorLeft > MINIMUM && SensorLeft < MAXIMUM && SensorRight > MINIMUM && SensorRight < MAXIMUM;
        }
        
        public bool AutoCalAllowed(int activeSwathNumber)
        {            
            // Returns true once for each change of swath number. Calls with 3, 3, 4 return true,
            // false, true.
            if (storedSwathNumber != activeSwathNumber)
            {
                storedSwathNumber = activeSwathNumber;
                return true;
            }
            else
                return false;	            
        }
        
        public float LateralError
        {
            // Each of these error properties passes straight through to the unit when Ready;
            // otherwise reads give 0 and writes are dropped.
            get { return Ready ? myINC.mySTU.LateralError : 0; }
            set
            {
                if( Ready )
                    myINC.mySTU.LateralError = value;
            }
        }
		
		public float HeadingError
        {
            get { return Ready ? myINC.mySTU.HeadingError : 0; }
            set
            {
                if (Ready)
                    myINC.mySTU.HeadingError = value;
            }
        }

        public OkayStatus TrackingErrorStatus
        {
            // Warning rather than an OK status is reported while the unit is not Ready.
            get { return Ready ? myINC.mySTU.TrackingErrorStatus : OkayStatus.Warning; }
            set
            {
                if (Ready)
                    myINC.mySTU.TrackingErrorStatus = value;
            }
        }
        
        /// <summary>
        /// Write-only; a value set while not Ready is lost.
        /// </summary>
        public bool AtoB {
            set {
                if( Ready )
                    myINC.mySTU.AtoB = value;
            }
        }
		
		/// <summary>
		/// Get the value which is beign send to the STU
		/// </summary>
		/// <returns>Values [-10,10]. Negative numbers for contracting, positive for
		///  expanding</returns>
		public float CurrentSteeringValue
		{
			get { return Ready ? myINC.mySTU.CurrentSteeringValue : 0; }
		}
		
		/// <summary>
		/// Get the output value of the STU on its own.
		/// </summary>
		/// <returns>Values [-10,10]. Negative numbers for contracting, positive for
		///  expanding</returns>
		public float DesiredSteeringValue
		{
			get { return Ready ? myINC.mySTU.DesiredSteeringValue : 0; }
		}
		
		///<summary>
		/// Gets the width of the plough according to the value of the
		///  CurrentSteeringValue property ( 								.ActualWidth = (((Max-Min)/2)*(.CurrentSteeringValue + 10)) +Min )
		///  and the minimum and maximum physical widths ( .MinPhysicalWidth and .MaxPhysicalWidth).
		/// </summary>
		///<returns>The actual plough width in m</returns>		
		public float ActualWidth
		{
			get 
			{ 
				// Maps the steering value range [-10,10] linearly onto [Min,Max]. Example: Min
				// 100, Max 300, CurrentSteeringValue 0 gives Gain 10, then 10*10+100 = 200, and
				// /100 = 2.0. Each width read here is a separate unit query.
				float Gain = (this.MaxPhysicalWidth - this.MinPhysicalWidth)/20f;
				return (((Gain*(this.CurrentSteeringValue + 10)) + this.MinPhysicalWidth)/100);
			} 
		}
		
		/// <summary>
		/// Filled only by Update while engaged; it keeps its last value after Disengage until the
		/// next Engage clears its inputs.
		/// </summary>
		public float ActualWidthMean
		{
			get;
			private set;
		
		}
		
		///<summary>
		///  Gets the output width of the unit calculated using the maximum and minimum pwm as well as
		///  the maximum and minimum physical widths and the DesiredSteeringValue (instead of the currentsteering
		///  value as in the ActualWidth = (((Max-Min)/2)*(ActualWidth + 10)) +Min )
		/// </summary>
		/// <returns>The Calculated plough width in m</returns>		
		public float CalculatedWidth
		{
			get
			{ 
				float Gain = (this.MaxPhysicalWidth - this.MinPhysicalWidth)/20f;
			
				// Same mapping as ActualWidth but fed by DesiredSteeringValue: -10 gives Min/100
				// and +10 gives Max/100.
				return (((Gain*(this.DesiredSteeringValue + 10)) + this.MinPhysicalWidth)/100);
			}
		}
        
        public float DesiredWidth
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        // The raw value is in hundredths, so a raw 125 reads as 1.25.
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 364, typeof(ushort))) / 100.0f;
                    }
                    catch(Exception)
                    {
                        //In some versions this PID isn't implemented (4.4.4 for example).
                        return 0;
                    }
                }
                else return 0;
            }
			set
			{
                // Zero and negative values are ignored. Rounding to two decimals is followed by a
                // truncating cast, so 1.234 is sent as 123.
                if (Ready && value > 0.0f)
                {
                    ushort tmp = (ushort)Math.Round((value * 100.0f),2);
                    IbsMessage msg = myINC.mySTU.SetParameterValue(364, IbsEcu.ParameterType.UINT16, tmp);
					myINC.Send(msg);
				}	
            }
        }
		
        public int MinPhysicalWidth
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        // Physical and user widths are read and written as raw unsigned 16-bit
                        // values, without the /100 scaling that DesiredWidth uses.
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 361, typeof(ushort)));
                    }
                    catch(Exception)
                    { 
                    
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    // Convert.ToUInt16 throws OverflowException for negative values or values
                    // above 65535, and this setter does not catch it.
                    IbsMessage msg = myINC.mySTU.SetParameterValue(361, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value));
				    myINC.Send(msg);
                }
            }
        }

        public int MaxPhysicalWidth
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 362, typeof(ushort)));
                    }
                    catch(Exception)
                    {

                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    IbsMessage msg = myINC.mySTU.SetParameterValue(362, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value));
				    myINC.Send(msg);
                }
            }
        }

        public int MinUserWidth
		{
			get
			{ 
                if (Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 365, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    // Each bound is a fresh query. Example: value 50, physical minimum 80 and user
                    // maximum 250 sends 80. If the maximum query fails it reads 0, and Math.Min
                    // then sends 0.
                    value = Math.Max(MinPhysicalWidth, value);  //Value has to be greater or equal than the MinimumWidth
                    value = Math.Min(MaxUserWidth, value);      //Value has to be smaller or equal than the UserMaximumWidth

                    IbsMessage msg = myINC.mySTU.SetParameterValue(365, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value));
				    myINC.Send(msg);
                }
			}
		}
		
		public int MaxUserWidth
		{
			get
			{
                if (Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 366, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        
                        return 0;
                    }
                }
                else return 0; ;
            }
            set
            {
                if (Ready)
                {
                    // Clamps to the physical maximum first and then raises to the user minimum. If
                    // the two overlap, the user minimum wins.
                    value = Math.Min(MaxPhysicalWidth, value);      //Value has to be smaller or equal than the MaximumWidth
                    value = Math.Max(MinUserWidth, value);          //Value has to be greater or equal to the UserMinimumWidth

                    IbsMessage msg = myINC.mySTU.SetParameterValue(366, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value));
				    myINC.Send(msg);
                }
			}			
		}
		
		public int FirstFurrowCorrection
		{
			get
			{ 
                if (Ready)
                {
                    try
                    {
                        // Signed 8-bit parameter, so only -128 to 127 converts; other values make
                        // Convert.ToSByte throw, which this getter catches and turns into 0.
                        return Convert.ToSByte(myINC.QueryParameter(myINC.mySTU, 367, typeof(sbyte)));
                    }
                    catch (Exception)
                    {
                        
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    // Unlike the getter, this setter has no catch, so an out-of-range value throws
                    // to the caller.
                    IbsMessage msg = myINC.mySTU.SetParameterValue(367, IbsEcu.ParameterType.INT8, Convert.ToSByte(value));
                    myINC.Send(msg);
                }
			}			
		}
		
		public int FirstFurrowCorrection2
		{
			get
			{
                // Units below version 4.2.17 lack this parameter, so they report the first
                // correction for both sides.
                if (!HasFirstFurrowCorrection2)
                    return FirstFurrowCorrection;

                if (Ready)
                {
                    try
                    {
                        return Convert.ToSByte(myINC.QueryParameter(myINC.mySTU, 401, typeof(sbyte)));
                    }
                    catch (Exception)
                    {
                        
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    IbsMessage msg = myINC.mySTU.SetParameterValue(401, IbsEcu.ParameterType.INT8, Convert.ToSByte(value));
                    myINC.Send(msg);
                }
			}			
		}

		public float CenterOffset
		{
            get 
			{
                // The correction is in hundredths: a value of 5 gives an offset of 0.05.
                // LeanToLeft selects the first correction; otherwise the second is used.
                int value = (LeanToLeft)?FirstFurrowCorrection:FirstFurrowCorrection2;
				return ((float)value)/100;
			} 
		}
		
		public int NoSteeringZone
		{
			get
			{
                if (Ready)                
                {
                    try
                    {
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 347, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    // The zone is written as an 8-bit parameter even though it is read back as
                    // 16-bit.
                    IbsMessage msg = myINC.mySTU.SetParameterValue(347, IbsEcu.ParameterType.UINT8, (byte)value);
                    myINC.Send(msg);
                }
			}			
		}
		
		public bool HasAutoCenter
		{
			get
			{ 
                if (Ready)
                {
                    try
                    {
                        // Boolean settings are read with Convert.ToBoolean and written as UINT8
                        // through Convert.ToByte, which gives 1 for true and 0 for false.
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 344, typeof(bool)));
                    }
                    catch (Exception)
                    {
                        
                        return false;
                    }
                }
                else return false;
            }
            set
            {
                if (Ready)
                {
                    IbsMessage msg = myINC.mySTU.SetParameterValue(344, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(msg);
                }
			}			
		}
		
        /// <summary>
        /// Lock on track ensures that every time the plough finishes a track, with a new behaviour (STUtype 9 and 10) 
        /// it wont be possible to generate more steering commands until the track becomes unlocked. (To unlock one has 
        /// to disengage the autosteer in the terminal and engage it again).
        /// In the case of the STUtype 5, it doesnt check on track events and therefore the STU will output contract commands 
        /// imediately after entering engaged mode while on track. To stop this commands the LockOnTrack for the type 5 STU 
        /// should be disabled (which is what we want since we are not checking for track events).
        /// </summary>
        public bool LockOnTrack
		{
			get
			{
				if (Ready)
				{
					try
					{
						return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 369, typeof(bool)));
					}
					catch (Exception)
					{
						
						return false;
					}
				}
				else return false;
			}
			set
			{
				if (Ready)
				{
					IbsMessage msg = myINC.mySTU.SetParameterValue(369, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
					myINC.Send(msg);
				}
			}			
		}

        /// <summary>
        /// This property does not consult HasTurnDetection; on units without the parameter the read
        /// fails and returns false.
        /// </summary>
        public bool TurnDetection
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 402, typeof(bool)));
                    }
                    catch (Exception)
                    {

                        return false;
                    }
                }
                else return false;
            }
            set
            {
                if (Ready)
                {
                    IbsMessage msg = myINC.mySTU.SetParameterValue(402, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(msg);
                }
            }
        }

        public float AutoCenterWidth
		{
			get
			{ 
                if (Ready)
                {
                    try
                    {
                        // Same hundredths scaling and same write rules as DesiredWidth: a raw 180
                        // reads as 1.8, and values of 0 or below are not written.
                        return Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 363, typeof(ushort))) / 100.0f;
                    }
                    catch (Exception)
                    {
                        
                        return 0;
                    }
                }
                else return 0;
            }
             set
            {
                if (Ready && value > 0.0f )
                {
                    ushort tmp = (ushort)Math.Round((value * 100.0f),2);
                    IbsMessage msg = myINC.mySTU.SetParameterValue(363, IbsEcu.ParameterType.UINT16, tmp);
                    myINC.Send(msg);
                }
			}			
		}

		public bool InvertPloughDirection
		{
			get
			{ 
                if (Ready)
                {
                    try
                    {
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 370, typeof(bool)));
                    }
                    catch (Exception)
                    {
                        
                        return false;
                    }
                }
                else return false;
            }
            set
            {
                if (Ready)
                {
                    IbsMessage msg = myINC.mySTU.SetParameterValue(370, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(msg);
                }
			}			
		}
		
		public bool LeanToLeft
		{
			get
			{ 
                //Non value inverted on purpose.
                if (Ready)
                {
                    try
                    {
                        // A raw 0 means true and every other value means false. Both a failed read
                        // and not Ready also give false, which matches a nonzero raw value.
                        byte myValue = Convert.ToByte(myINC.QueryParameter(myINC.mySTU, 371, typeof(byte)));
                        return (myValue == 0) ? true : false;
                    }
                    catch (Exception)
                    {
                        
                        return false;
                    }
                }
                else return false;
            }                        
		}
		
		public bool InvertSteering
		{
			get
			{
                if (Ready)
                {
                    try
                    {
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 311, typeof(bool)));
                    }
                    catch (Exception)
                    {
                        
                        return false;
                    }
                }
                else return false;
            }
            set
            {
                if (Ready)
                {
                    IbsMessage msg = myINC.mySTU.SetParameterValue(311, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(msg);
                }
			}			
		}
		
		
        public float SensorLeft
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        // Each sensor value is the raw reading multiplied by the shared gain
                        // parameter: raw 6 with gain 0.5 reads 3.0. If either query fails, the
                        // getter returns 0.
                        ushort lSensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 312, typeof(ushort)));
                        float gain = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));

                        return gain * lSensor;                        
                    }
                    catch (Exception)
                    {                        
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    float gain = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));

                    // This reverses the getter by dividing by the gain and truncating to ushort:
                    // 3.0 with gain 0.5 sends 6. The gain query here is not wrapped in a try.
                    ushort tmp = (ushort)(value/gain);

                    IbsMessage msg = myINC.mySTU.SetParameterValue(312, IbsEcu.ParameterType.UINT16, tmp);
                    myINC.Send(msg);
                }
            }
        }
		
        public float SensorCenter
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        ushort cSensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 314, typeof(ushort)));
                        float gain = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));

                        return gain * cSensor;                        
                    }
                    catch (Exception)
                    {                        
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    float gain = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));

                    ushort tmp = (ushort)(value / gain);

                    IbsMessage msg = myINC.mySTU.SetParameterValue(314, IbsEcu.ParameterType.UINT16, tmp);
                    myINC.Send(msg);
                }
            }
        }

        public float SensorRight
        {
            get
            {
                if (Ready)
                {
                    try
                    {
                        ushort rSensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 313, typeof(ushort)));
                        float gain = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));

                        return gain * rSensor;
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                else return 0;
            }
            set
            {
                if (Ready)
                {
                    float gain = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));

                    ushort tmp = (ushort)(value / gain);

                    IbsMessage msg = myINC.mySTU.SetParameterValue(313, IbsEcu.ParameterType.UINT16, tmp);
                    myINC.Send(msg);
                }
			}			
		}
		
		public bool IsOnOffSteering
		{
			get
			{ 
                if (Ready)
                {
                    try
                    {
                        byte myValue = Convert.ToByte(myINC.QueryParameter(myINC.mySTU, 341, typeof(byte)));
                        // Only a raw 2 means on/off steering. The fallback is true, both when the
                        // query fails and when the unit is not Ready.
                        return (myValue == 2) ? true : false;
                    }
                    catch (Exception)
                    {   //Get here only if there is no response, which means the STU is most likely version 1.0.9 so we return true.
                        
                        return true;
                    }
                }
                else return true;
            }
        }

        public bool IsMivotraTurnControlPro
        {
            get
            {
                if (Ready)
                {                    
                    // Compares the unit's reported application type with one fixed enum value; the
                    // result is false while not Ready.
                    return (myINC.mySTU.ApplicationType == IbsStuApplicationType.LEMKEN_PLOUGH);                            
                }
                else return false;
            }
        }

        public bool Ready
        {
            get
            {
                // The null check comes first, so the other two conditions are evaluated only when
                // myINC exists.
                return myINC != null && myINC.Status == IbsDeviceStatus.Online && myINC.IsStuReady;
            }
        }

        public bool HasFirstFurrowCorrection2
        {
            get
            {
                // The negated less-than comparison means versions equal to or above 4.2.17
                // qualify. This check does not go through Ready.
                return myINC.IsStuReady && !(myINC.mySTU.SoftwareVersion.CompareTo(new Version("4.2.17")) < 0);
            }
        }

        public bool HasTurnDetection
        {
            get
            {
                // Same version test as above, with 4.3.6 as the lowest qualifying version.
                return myINC.IsStuReady && !(myINC.mySTU.SoftwareVersion.CompareTo(new Version("4.3.6")) < 0);
            }
        }

        /// <summary>
        /// Minimum margin for PWM output in left direction.
        /// </summary>
        public int PwmLeftMin
        {
            get
            {
                try
                {
                    // The four PWM margins skip the Ready check. The raw value is divided by 100
                    // with integer division, so a raw 250 reads as 2, and any exception reads as
                    // 0.
                    int val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 307, typeof(ushort)));
                    return val / 100;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                // Multiplies by 100 before sending: 3 is sent as 300. There is no Ready check and
                // no catch here.
                ushort tmp = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(307, IbsEcu.ParameterType.UINT16, tmp));
			}
		}
        
        /// <summary>
        /// Maximum output margin for PWM when steering in left direction.
        /// </summary>
        public int PwmLeftMax
        {
            get
            {
                try
                {
                    int val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 309, typeof(ushort)));
                    return val / 100;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
			set
            {
                ushort tmp = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(309, IbsEcu.ParameterType.UINT16, tmp));
			}
		}
        
        /// <summary>
        /// Minimum margin for PWM output in right direction.
        /// </summary>
        public int PwmRightMin
        {
            get
            {
                try
                {
                    int val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 308, typeof(ushort)));
                    return val / 100;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                ushort tmp = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(308, IbsEcu.ParameterType.UINT16, tmp));
			}
		}

        /// <summary>
        /// Maximum output margin for PWM when steering in right direction.
        /// </summary>
		public int PwmRightMax
        {
            get
            {
                try
                {
                    int val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 310, typeof(ushort)));
                    return val / 100;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                ushort tmp = (ushort)(value * 100);
                myINC.Send(myINC.mySTU.SetParameterValue(310, IbsEcu.ParameterType.UINT16, tmp));
            }
        }

        public float SensorRate
        {
            // Read straight from the unit without the Ready guard, so myINC and its unit must
            // already exist.
            get { return myINC.mySTU.SensorRate; }
        }
	}
}
