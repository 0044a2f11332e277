using System;
using System.Threading;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Eldavo;
using Mivatix.Ibs;
using System.Timers;
using Mivatix.Common;

namespace Mivatix.Nav
{
	/// <summary>
	/// Class that implements the ISteering for Plough. Unlike PloughCanSteering,
	/// is based on the vehicle's DAS's Analogue/Digital IOs.
	/// 
	/// This are the settings stored in the Vehicle.Settings.PloughSettings class
	/// to use PloughSteering:
	/// 	* StartAt : The number from where we start counting the swaths.
	/// 	* SwitchDelay : The delay of AutoSteer being on from when the
	///   vehicle is the right position to when it starts steering.
	///   I think this does not apply anymore and is never used.
	/// 	* ReverseDirection : Whether the Plough steers in the inverse direction.
	/// 	* A : To calculate how many ((Vout in mv)/A)/length m to be steered
	/// 	  in relation to the error
	/// 	* ErrorToBeCorrected : not used anymore.
	/// 	* MaxSpeedForSteering : The maximum speed in which autosteer can engage.
	/// 	* MinWidth : Minimum width that the plough is able to steer.
	/// 	* MaxWidth : Maximum width that the plough is able to steer.
	/// 	* FirstFurrowCorrection : Adds a correction to the first furrow width.
	/// 	  When there is a casting error of 2cm, when we steer for the first
	/// 	  time, we'll actually add 2cm going to width instead of 4 as the default.
	/// 	* AutoCenterWidth : The width in where the plough is when it's center.
	/// 	* NoSteering_Margin : Minimum width error to engage steering in the
	///   plough. If errors are smaller than this, autosteer won't engage.
	/// 	* UseAnalogOutput : Whether the plough uses old version of digital
	///   outputs or the new version with analogue to steer faster.
	/// 
	/// After this settings are done, one shouldn't be required to use other
	/// function than update().
	/// </summary>
	public class PloughSteering : ISteering
	{
        public readonly Mivatix.Common.PloughSettings Settings;

		private const int AUTOCENTER_TIMEOUT = 10;
		private const int HISTORY_LENGTH = 20;
		private const float VALVE_HIGH = 9.9f;

		private readonly DasController dasController;
		
		private readonly System.Timers.Timer updateTimer;
		
		private int counter;
		
		private float calculatedWidthSum;
		private float calculatedWidth;
		
		private int storedSwathNumber;
		
		private bool autoCentering;
		
		//Values to steer if the CalculatedWidthMean is of NaN.
		private bool useDefaultOutput;
		
		//Used to timeout the Autocenter if it's going over his limit.
		private DateTime autoCenterStartTime;
		
		private float actualWidthSum;
		private int sampleCount;
		
		public event AutoSteerChangedEventHandler AutoSteerChanged;
		
		public PloughSteering(Mivatix.Common.PloughSettings param, DasController das)
		{
			dasController = das;
			
			Settings = param;
			
			// Samples the sensor every 100 ms on a thread-pool thread, separate from Update, and
			// shares fields with it without locking.
			updateTimer = new System.Timers.Timer(100);
			updateTimer.Elapsed += new ElapsedEventHandler( updateTimer_Elapsed );
			updateTimer.Start();
		}
		
		/// <summary>
		/// Update the plough's steering.
		/// If engaged and not manual overriden, this checks the status
		/// of the vehicle to see if it is going forward, and steers
		/// if we are steering enough to correct the error.
		/// </summary>
		/// <param name="InputError">Current error of the implement</param>
		/// <param name="Speed">Current speed of the vehicle</param>
		/// <param name="Reverse">Whether the vehicle is going in reverse</param>
		public void Update(float InputError, float Speed, bool Reverse)
		{
			ErrorInput = InputError;
			
			updateCalculatedWidth(InputError);

            if (Engaged && !flgManualOverride)
            {
                if (Speed == 0)
                {
                    stopSteering();
                }
                else if (useDefaultOutput)
                {
                    stopSteering();
                }
                else
                {
                    updateSteering();
                }
            }
		}

		/// <summary>
		/// Invoked every 100 milliseconds, this updates the sensor value, mainly used
		/// to update the actual width of the plough.
		/// If we are autocentering, we update that too.
		/// </summary>
		/// <param name="sender">Unused.</param>
		/// <param name="e">Unused.</param>
		private void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
		{	
			// The width is a cubic in the sensor voltage. The result divided by 1000 gives metres.
			SensorValue = dasController.AD(AI.SS_POS);
			//There is a cubic equation between the sensor value and the width, so we
			//need Settings.A, B, C, and D to read the width correctly.
			double width = Settings.A * Math.Pow(SensorValue,3) + Settings.B * Math.Pow(SensorValue,2) +
						    Settings.C * SensorValue + Settings.D;
			ActualWidth = (float)(width/1000);
			
			if(autoCentering)
				updateAutoCenter();
		}
		
		private void updateAutoCenter()
		{
            if (!validateAutoCenterWidth())
            {
                autoCentering = false;
                stopSteering();
            }
            else
            {
                TimeSpan t = DateTime.Now.Subtract(autoCenterStartTime);

                // Auto-centering stops after 10 seconds even if the target was not reached.
                if (t.TotalSeconds > AUTOCENTER_TIMEOUT)
                {
                    autoCentering = false;
                    stopSteering();
                }
                else
                {
                    float error = ActualWidth - AutoCenterWidth;

                    // Finishes once the width is within the no-steering margin of the target.
                    if (Math.Abs(error) <= Settings.NoSteering_Margin)
                    {
                        autoCentering = false;
                        stopSteering();
                    }
                    else
                    {
                        bool contract = ActualWidth > AutoCenterWidth;
                        manualSteering(contract);
                    }
                }
            }
		}

		/// <summary>
		/// This changes the width in which we want to steer, comparing the
		/// sensor values (CalculatedWidthMean) with the error.
		/// If the calculated width is smaller than the error, we steer.
		/// </summary>
		/// <param name="error">The error of the implement.</param>
		private void updateCalculatedWidth(float error)
		{
			//This part updates the calcule
			int sign = 1;
			if(LeanToLeft)
				sign = -1;
			
			// The error sign follows the lean side. The first-furrow correction moves the target
			// width.
			calculatedWidth = DesiredWidth + sign*error - CenterOffset;

            counter++;
			
			calculatedWidthSum += calculatedWidth;
			// The mean is taken over 20 updates. After that the counter resets to 0, which
			// updateSteering uses as its sampling trigger.
			if(counter >= HISTORY_LENGTH)
			{
				CalculatedWidthMean = calculatedWidthSum/20;
				calculatedWidthSum = 0;
				counter = 0;

                // Clamped to the user limits, with the maximum applied last, so the maximum wins
                // if the limits cross.
                CalculatedWidthMean = Math.Max(CalculatedWidthMean, Settings.MinUserWidth);
                CalculatedWidthMean = Math.Min(CalculatedWidthMean, Settings.MaxUserWidth);
			}			
		}

		private void updateSteering()
		{
            //Sample the steering widths only after every 20 'ok' cycles
			if (counter == 0)
			{
				sampleCount++;
				actualWidthSum += ActualWidth;
				ActualWidthMean = actualWidthSum / sampleCount;
			}

            //Calculate the error size
            float err = (ActualWidth - CalculatedWidthMean);
            
            //Find out on what side of the field the plough is
            bool newContract = ActualWidth > CalculatedWidthMean;

            // Outside the margin the unit steers toward the target and records the direction, so
            // that overshoot can be detected inside the margin.
            if (Math.Abs(err) > Settings.NoSteering_Margin)
            {
                flgSetpointReached = false;
                flgIsContracting = newContract;

                //Steer plough to the necessary side
                manualSteering(newContract);
            }
            else
            {
                //Reset arrival point to plough contracting to arrive at point from the above

                if (newContract != flgIsContracting)
                {
                    flgSetpointReached = true;
                }

                //If the setpoint is reached, stop steering
                if (flgSetpointReached)
                {
                    stopSteering();
                }                
                else
                {
                    //Otherwise, it needs to steer to the necessary side
                    manualSteering(newContract);
                }
            }            
        }
		/// <summary>
		/// Stops steering by changing the SteeringFlag and toggling the digital
		/// output which makes us turn off the steering.
		/// </summary>
		private void stopSteering()
		{
			SteeringFlag = 0;
			dasController.DOut(DO.SS, false);
			// The analogue output is reset only when it was on, which avoids repeated writes.
			if( Settings.UseAnalogOutput == true && flgAnOutOn == true ){
				flgAnOutOn = false;
				dasController.AOut( AO.VALVE2, 0 );
		    }
		}

		/// <summary>
		/// Steer in the specified direction.
		/// This steering method is used when steering itself, but also
		/// when some error has made autosteering unable to steer, but the
		/// implement still has to be steered out of the field.
		/// </summary>
		/// <param name="contract">
		/// Whether we will contract. If false, we expand.
		/// </param>
		private void steer(bool contract)
		{
            // The limit stops are skipped during manual override, so the operator can drive past
            // the user limits.
            if (!flgManualOverride)
            {
                bool realContract = contract;
                //Invert contracting if you are inverted steering
                if (Settings.Inverted)
                {
                    realContract = !realContract;
                }

                //Stop steering if we are at the limits
                if (!realContract && ActualWidth >= Settings.MaxUserWidth)
                {
                    stopSteering();
                    return;
                }
                //Stop steering if we are at the limits
                if (realContract && ActualWidth <= Settings.MinUserWidth)
                {
                    stopSteering();
                    return;
                }
            }

			//Turn on the digital IO and turn on or off the expand
			SteeringFlag = (byte)(contract ? 1 : 2);
			dasController.DOut(DO.SS, true);
			dasController.DOut(DO.SSLEFT, contract);
			if( Settings.UseAnalogOutput == true && flgAnOutOn == false ){
				flgAnOutOn = true;
				dasController.AOut( AO.VALVE2, VALVE_HIGH );
		    }
        }

        bool flgManualOverride = false;		

        //Start with no steering output
        bool flgAnOutOn = false;
        //Detect the end of steering based on reaching the desired width setting (and not the actual sensor reading the same width)
        bool flgSetpointReached = false;
        //Store the steering direction to detect when the setpoint is reached
        bool flgIsContracting = false;
        /// <summary>
        /// Move the plough radial, without doing any adjustments as to whether we
        /// are inverted steered or not.
        /// To be used while steering to get the plough out of situations where
        /// steering normally would be impossible (such as automatic steering
        /// being overridden by user action or so.)
        /// </summary>
        /// <param name="contract">
        /// Whether we will contract. If false, we expand.
        /// </param>
        private void manualSteering(bool contract) 
        {
            if (Settings.Inverted)
                contract = !contract;            

            steer(contract);
        }

		private bool validateAutoCenterWidth()
		{
			// A zero or out-of-range target stops auto-centering straight away.
			if (AutoCenterWidth == 0.0)
				return false;
			else if (AutoCenterWidth < Settings.MinWidth)
			    return false;			
			else if (AutoCenterWidth > Settings.MaxWidth)
			    return false;
			else
				return true;
		}

		public void Engage()
		{
            Engaged = true;
            autoCentering = false;

            sampleCount = 0;
            actualWidthSum = 0;
			
			if (AutoSteerChanged != null)
				AutoSteerChanged(this, true);
		}
		
		public void Disengage()
		{
            Engaged = false;

            // Disengaging starts auto-center when it is configured, so the outputs keep moving
            // after disengage.
            if (Settings.HasAutoCenter)
			{
				autoCentering = true;
				autoCenterStartTime = DateTime.Now;
			}
			else
			{
				stopSteering();
			}
			
			if (AutoSteerChanged != null)
				AutoSteerChanged(this, false);
		}

		public void ManualOverride(bool contract)
		{
			if (Engaged)
				Disengage();

            // Set after Disengage, so autoCentering is then switched off and cannot fight the
            // manual command.
            flgManualOverride = true;
			
			autoCentering = false;
			
			manualSteering(contract);
		}
        
        public void ManualRelease()
        {
            flgManualOverride = false;
            stopSteering();
        }
		
		public void ManualCenter()
		{
			if (Engaged)
				Disengage();

			autoCentering = true;
			autoCenterStartTime = DateTime.Now;
		}
		
        public bool AutoCalAllowed(int activeSwathNumber)
        {            
            if (storedSwathNumber != activeSwathNumber)
            {
                storedSwathNumber = activeSwathNumber;
                return true;
            }
            else
                return false;	            
        }
        
		#region ISteering Members

        public bool Engaged
        {
            get;
            private set;
        }
		
		public byte SteeringFlag
		{
			get;
			private set;
		}

        public float LateralError { get; set; }
		
		public float HeadingError { get; set; }

        public OkayStatus TrackingErrorStatus { get; set; }
		
        public bool AtoB { get; set; }
		
		public float ErrorInput
		{
			get;
			private set;
		}
        public float SensorValue
		{
			get;
			private set;
		}

		public float ActualWidth
		{
            get;
            private set;
		}
		
		public float ActualWidthMean
		{
			get;
			private set;
		}
		
		public float CalculatedWidthMean
		{
			get;
			private set;
		}
		
		public float DesiredWidth
		{
            get;
			set;			
        }

		public float AutoCenterWidth { get; set; }
		
		public float CenterOffset
		{
			get
			{ 
                //NOTES: LeanToLeft is also inverted if Settings.ReverseDirection is TRUE.
				int value = (LeanToLeft)?Settings.FirstFurrowCorrection:Settings.FirstFurrowCorrection2;
				return ((float)value)/100;
			}
		}

		public bool LeanToLeft
		{
			get
			{ 	//Non value inverted on purpose.
				// XOR means reverse direction swaps which side counts as the left.
				return AtoB ^ Settings.ReverseDirection;
			}
		}

		public bool SafeMode
		{
			set
			{
				useDefaultOutput = value;
			}
        }

        public bool Ready
        {
            get { return true; }
        }        

        #endregion
    }
}
