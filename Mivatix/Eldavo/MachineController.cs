using System;
using Mivatix.Ibs;
using Mivatix.Common;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// Provides the communication to a generic machine controller.
    /// </summary>
    /// <remarks>Extension of IbsPartnerDevice</remarks>
    /// \ingroup eldavo_partners
    public class MachineController : IbsPartnerDevice
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">NAME reference</param>
        /// <param name="mask">Mask reference</param>
        /// \date 2012/06/19
        public MachineController(IbsNAME name, IbsMask mask)
            : base(name, mask)
        {
        }

        /// <summary>
        /// Changed steering mode.
        /// </summary>
        public event EventHandler SteeringModeChanged;

        /// <summary>
        /// Determines if Autosteer button has been pressed.
        /// </summary>
        public event EventHandler AutoSteerButtonPressed;

        /// <summary>
        /// Determines if manual steering has been detected (manual wheel steering). 
        /// </summary>
        public event EventHandler ManualSteeringDetected;

        /// <summary>
        /// Guidance status for the machine controller
        /// </summary>
        /// <returns><c>IbsMessage</c></returns>
        /// \date 2012/06/19
        public virtual IbsMessage GuidanceStatus()
        {
            // The base returns the default message; subclasses that have a guidance status
            // override this.
            return default(IbsMessage);
        }

        /// <summary>
        /// Direction of machine controller.
        /// </summary>
        public event EventHandler MachineDirectionChanged;
        /// <summary>
        /// Gets or sets the direction status.
        /// </summary>
        /// <value>The direction status.</value>
        /// <remarks>Along with setting/getting the <c>machineDirection</c> calls the event handler if != null</remarks> 
        /// <seealso cref="MachineDirectionChanged">MachineDirectionChanged event</seealso> 
        /// \date 2012/06/19
        public DirectionStatus MachineDirection
        {
            get { return machineDirection; }
            set
            {
                // Events fire only on a real change; setting the same value again raises nothing.
                if (machineDirection != value)
                {
                    machineDirection = value;

                    if (MachineDirectionChanged != null)
                        MachineDirectionChanged(MachineDirection, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Determines button status of Auto-Steer button (button pressed)
        /// </summary>
        public ButtonStatus AutoSteerButtonStatus
        {
            get { return autoSteerButtonStatus; }
            set
            {
                if (autoSteerButtonStatus != value)
                {
                    autoSteerButtonStatus = value;

                    // Raised only on the change into Down; a release back to Default raises no
                    // event.
                    if (AutoSteerButtonStatus == ButtonStatus.Down && AutoSteerButtonPressed != null)
                        AutoSteerButtonPressed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the wheel steering status. 
        /// </summary>
        public SteeringStatus WheelSteeringStatus
        {
            get { return wheelSteeringStatus; }
            set
            {
                if (wheelSteeringStatus != value)
                {
                    wheelSteeringStatus = value;

                    if (SteeringModeChanged != null)
                        SteeringModeChanged(WheelSteeringStatus, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the manual steering status
        /// </summary>
        public bool ManualSteeringStatus
        {
            get { return manualSteeringStatus; }
            set
            {
                if (manualSteeringStatus != value)
                {
                    manualSteeringStatus = value;

                    // Only the change to true raises ManualSteeringDetected; returning to false is
                    // silent.
                    if (manualSteeringStatus && ManualSteeringDetected != null)
                        ManualSteeringDetected(ManualSteeringStatus, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Determines if the UI colors are changed to NightMode colors.
        /// </summary>
        public event EventHandler DayNightModeChanged;
        /// <summary>
        /// Gets or sets the day \ night mode.
        /// </summary>
        /// <value>The day \ night mode.</value>
        /// <remarks>Along with setting/getting the <c>nightMode</c> calls the event handler if != null</remarks> 
        /// <seealso cref="DayNightModeChanged">DayNightModeChanged event</seealso> 
        /// \date 2012/06/19
        public bool DayNightMode
        {
            get { return nightMode; }
            set
            {
                if (nightMode != value)
                {
                    nightMode = value;

                    if(DayNightModeChanged != null)
                        DayNightModeChanged(nightMode, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the wheel based speed.
        /// </summary>
        /// <value>The wheel based speed.</value>
        /// \date 2012/06/19
        public float WheelBasedSpeed {
            // Plain stored value with no change event and no range check.
            get { return wheelBasedSpeed; } 
            set { wheelBasedSpeed = value; } 
        }

        /// <summary>
        /// Gets or sets a value indicating whether [auto steer status].
        /// </summary>
        /// <value><c>true</c> if [auto steer status]; otherwise, <c>false</c>.</value>
        /// \date 2012/06/19
        public bool AutoSteerStatus
        {
            get { return autoSteerStatus; }
            set { autoSteerStatus = value; }
        }

        /// <summary>
        /// Gets or sets the GPS based speed.
        /// </summary>
        /// <value>The GPS based speed.</value>
        /// \date 2012/06/19
        public float GpsBasedSpeed
        {
            get { return gpsBasedSpeed; }
            set { gpsBasedSpeed = value; }
        }

        /// <summary>
        /// Gets or sets the GPS mode.
        /// </summary>
        /// <value>The GPS mode.</value>
        /// \date 2012/06/19
        public SolutionType GpsMode
        {
            get { return gpsMode; }
            set { gpsMode = value; }
        }

        /// <summary>
        /// Gets or sets the beeper.
        /// </summary>
        /// <value>The beeper.</value>
        /// \date 2012/06/19
        public BeeperType Beeper
        {
            get {   return beeper;  }
            set { beeper = value; }
        }



        bool nightMode;
        bool manualSteeringStatus;
        DirectionStatus machineDirection;
        ButtonStatus autoSteerButtonStatus;
        SteeringStatus wheelSteeringStatus;
        float wheelBasedSpeed;
        bool autoSteerStatus;
        float gpsBasedSpeed;
        SolutionType gpsMode;
        BeeperType beeper;
    }
}
