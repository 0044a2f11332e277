/*
 * Connects ISteering to the mySTU unit through myINC for drain work. It uses the same command
 * pattern as DiskCanSteering but without sensor or centering members, and it adds a user gain kept
 * in unit parameter 356. Update does not request that parameter, so an owner has to call
 * RequestParameters. The engaged state changes only through Engage, Disengage, ManualOverride and
 * Update's automatic disengage when the unit stops being ReadyToSteer.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;
using Mivatix.Eldavo;

namespace Mivatix.Nav
{
    /// <summary>
    /// Steering adapter for drain work. Engage checks Ready, but unlike DiskCanSteering, Disengage
    /// and Update do not, and UserGain does not check it either, so these members need myINC and its
    /// unit to be present.
    /// </summary>
    public class DrainSteering : ISteering
    {
        public event AutoSteerChangedEventHandler AutoSteerChanged;

        public Mivatix.Eldavo.VehicleNavigationController myINC;

        public bool Engaged { get; private set; }

        public bool SafeMode { private get; set; }

        /// <summary>
        /// Tests only myINC and IsStuReady, not Status Online, so it may send when Ready would be
        /// false.
        /// </summary>
        public void RequestParameters()
        {
            if (myINC != null && myINC.IsStuReady)
            {
				IbsMessage message = myINC.mySTU.RequestParameter(356);
                myINC.Send(message);
            }
        }

        /// <summary>
        /// The arguments are not used; the only work is the automatic disengage.
        /// </summary>
        public void Update(float InputError, float Speed, bool Reverse)
        {
            if (Engaged)
            {
                if (!myINC.mySTU.ReadyToSteer)
                {
                    Disengage();
                }
            }
        }

        public void Engage()
        {
            if (!Engaged && Ready && myINC.mySTU.ReadyToSteer)
            {
                Engaged = true;
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.On;
            }
            // Fires whenever Engaged is true after the call, so a second Engage while already
            // engaged raises AutoSteerChanged(true) again, unlike DiskCanSteering.
            if (Engaged && AutoSteerChanged != null) AutoSteerChanged.Invoke(this, Engaged);
        }

        public void Disengage()
        {
            if (!Engaged) return;
            Engaged = false;
            myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
            if (AutoSteerChanged != null) AutoSteerChanged.Invoke(this, false);
        }

        public void ManualOverride(bool left)
        {
            if (!Ready)
                return;
            if (Engaged) Disengage();
            myINC.mySTU.ImplementSteeringCommand = left ? IbsSteeringCommand.ManualLeft : IbsSteeringCommand.ManualRight;
        }

        public void ManualRelease()
        {
            if (!Ready)
                return;
            // Sends Off without changing Engaged or raising AutoSteerChanged.
            myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
        }

        public float LateralError
        {
            get
            {
                return Ready ? myINC.mySTU.LateralError : 0;
            }
            set
            {
                if (Ready)
                {
                    myINC.mySTU.LateralError = value;
                }
            }
        }

        public float HeadingError
        {
            get
            {
                return Ready ? myINC.mySTU.HeadingError : 0;
            }
            set
            {
                if (Ready)
                {
                    myINC.mySTU.HeadingError = value;
                }
            }
        }

        public Mivatix.Common.OkayStatus TrackingErrorStatus
        {
            get
            {
                return Ready ? myINC.mySTU.TrackingErrorStatus : Mivatix.Common.OkayStatus.NotInitialized;
            }
            set
            {
                if (Ready)
                {
                    myINC.mySTU.TrackingErrorStatus = value;
                }
            }
        }

        public bool AtoB
        {
            get
            {
                // Short-circuits to false while not Ready, so mySTU is read only when the unit is
                // ready.
                return Ready && myINC.mySTU.AtoB;
            }
            set
            {
                if (Ready)
                {
                    myINC.mySTU.AtoB = value;
                }
            }
        }

        public float UserGain
        {
            set
            {
                // Written as a FLOAT parameter; with no Ready check, a missing myINC makes this
                // throw.
                IbsMessage msg = myINC.mySTU.SetParameterValue(356,
                                                               IbsEcu.ParameterType.FLOAT, value);
                myINC.Send(msg);
            }
            get
            {
                try
                {
                    // A missing myINC raises its exception inside the try, so the getter then
                    // returns 0 like any other query failure.
                    return Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 356, typeof(float)));
                }
                catch (Exception e)
                {
                    return 0;
                }
            }

        }

        public bool Ready
        {
            get
            {
                return myINC != null && myINC.Status == IbsDeviceStatus.Online && myINC.IsStuReady;
            }
        }

    }
}
