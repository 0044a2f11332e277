/*
 * Connects the ISteering interface to the mySTU unit reached through myINC. It relays steering
 * commands and tracking data, and it reads and writes the unit's stored parameters. Nearly every
 * member first tests Ready. When Ready is false, getters return 0, false or NotInitialized, and
 * commands and setters do nothing. Update is meant to run repeatedly: on its first ready call it
 * requests all shared parameters once, and afterwards it disengages when the unit stops reporting
 * ReadyToSteer. Engage, Disengage and the manual commands work only by assigning
 * ImplementSteeringCommand. Sensor and option properties read through QueryParameter and write by
 * sending a SetParameterValue message.
 */
using System;
using System.Timers;
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Nav
{
    public class DiskCanSteering : ISteering
    {
        public bool Engaged { get; private set; }

        /// <summary>
        /// Latches on the first ready Update so the full parameter request goes out once per
        /// instance; nothing in this class clears it, so later reconnects do not repeat the
        /// request.
        /// </summary>
        private bool initialized = false;

        public event AutoSteerChangedEventHandler AutoSteerChanged;

        /// <summary>
        /// Owner-assigned link to the unit; while it is null Ready is false and the Ready-gated
        /// members fall back to their defaults.
        /// </summary>
        public Mivatix.Eldavo.VehicleNavigationController myINC;

        public bool SafeMode { get; set; }

        /// <summary>
        /// InputError, Speed and Reverse are not used here; this method only does the one-time
        /// parameter request and the automatic disengage.
        /// </summary>
        public void Update(float InputError, float Speed, bool Reverse)
        {
            if (!Ready)
                return;

            // Request parameters when connecting the first time
            if (!initialized)
            {
                // Set before the send, so if building or sending the request throws, the next
                // Update will not try again.
                initialized = true;
 
                // One message built with the ALL id covers the whole shared parameter set rather
                // than one request per parameter.
                IbsMessage request_params = myINC.mySTU.RequestParameter((ushort)IbsEcu.SharedParameterId.ALL);
                myINC.Send(request_params);
            }

            // Disengage automatically when the steering option doesn't allow for steering
            if (Engaged)
            {
                // Disengage clears Engaged, commands Off and raises AutoSteerChanged(false), so
                // listeners learn of the automatic drop the same way as a user disengage.
                if (!myINC.mySTU.ReadyToSteer)
                {
                    Disengage();
                }

            }
        } //Update

        /// <summary>
        /// Does nothing when already engaged, when not Ready or when the unit is not ReadyToSteer.
        /// The AutoSteerChanged event fires only on a real change.
        /// </summary>
        public void Engage()
        {
            if (!Engaged && Ready && myINC.mySTU.ReadyToSteer)
            {
                Engaged = true;
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.On;

                // Raised only after the flag and the On command are both set, so handlers already
                // see Engaged as true.
                if (AutoSteerChanged != null) AutoSteerChanged.Invoke(this, true);
            }
        }

        /// <summary>
        /// Unlike the other commands this does not test Ready, so while Engaged it relies on
        /// myINC.mySTU being reachable.
        /// </summary>
        public void Disengage()
        {
            if (Engaged)
            {
                Engaged = false;
                myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;

                if (AutoSteerChanged != null) AutoSteerChanged.Invoke(this, false);
            }
        }

        public void ManualOverride(bool left)
        {
            if (!Ready)
                return;

            // Disengaging first updates Engaged and notifies listeners; the Off command it sends
            // is replaced at once by the manual direction below.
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

        public void ManualCenter()
        {
            if (!Ready) 
                return;

            // Same order as ManualOverride: disengage and notify, then replace Off with the
            // centering command.
            if (Engaged)
                Disengage();
    
            myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.ManualCenter;
        }

        /// <summary>
        /// Pass-through to the unit; reads give 0 and writes are dropped while not Ready.
        /// </summary>
        public float LateralError
        {
            get
            {
                if(Ready)
                    return myINC.mySTU.LateralError;
                else
                    return 0;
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
                if(Ready)
                    return myINC.mySTU.HeadingError;
                else
                    return 0;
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
                // NotInitialized is what callers see while the unit is not ready, in place of a
                // stale status.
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

        /// <summary>
        /// Write-only: the value is forwarded to the unit and no getter exists here.
        /// </summary>
        public bool AtoB
        {
            set
            {
                if (Ready)
                {
                    myINC.mySTU.AtoB = value;
                }
            }
        }

        /// <summary>
        /// This and the next three read-only values come from the unit and read as 0 while not
        /// Ready.
        /// </summary>
        public float CurrentSteeringValue
        {
            get
            {
                if(Ready)
                    return myINC.mySTU.CurrentSteeringValue;
                else
                    return 0;
            }
        }

        public float DesiredSteeringValue
        {
            get
            {
                if(Ready)
                    return myINC.mySTU.DesiredSteeringValue;
                else
                    return 0;
            }
        }

        public float EhvOutput
        {
            get
            {
                if(Ready)
                    return myINC.mySTU.EhvOutput;
                else
                    return 0;
            }
        }

        public float SensorValue
        {
            get
            {
                if(Ready)
                    return myINC.mySTU.SensorValue;
                else
                    return 0;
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
                        // The raw UINT16 parameter 312 is multiplied by the factor in parameter
                        // 329, e.g. raw 200 with factor 0.05 gives 10. Any query or conversion
                        // exception yields 0.
                        ushort sensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 312, typeof(ushort)));
                        float constant = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
                        return constant * sensor;
                    }
                    catch (Exception e)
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
                    // Inverse of the getter, and not wrapped in try, so query failures reach the
                    // caller. The quotient is truncated: 10.04 / 0.05 = 200.8 is stored as 200 and
                    // reads back as 10.0.
                    float constant = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
                    ushort sensor = (ushort)(value / constant);

                    IbsMessage paramMessage = myINC.mySTU.SetParameterValue(312, IbsEcu.ParameterType.UINT16, sensor);
                    myINC.Send(paramMessage);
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
                        // Same scaling as SensorLeft, applied to parameter 313.
                        ushort sensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 313, typeof(ushort)));
                        float constant = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
                        return constant * sensor;
                    }
                    catch (Exception e)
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
                    float constant = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
                    ushort sensor = (ushort)(value / constant);

                    IbsMessage paramMessage = myINC.mySTU.SetParameterValue(313, IbsEcu.ParameterType.UINT16, sensor);
                    myINC.Send(paramMessage);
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
                        // Same scaling as SensorLeft, applied to parameter 314.
                        ushort sensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 314, typeof(ushort)));
                        float constant = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
                        return constant * sensor;
                    }
                    catch (Exception e)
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
                    float constant =
                        Convert.ToSingle(myINC.QueryParameter(myINC.mySTU,
                                                              329,
                                                              typeof (float)));
                    ushort sensor = (ushort) (value/constant);

                    IbsMessage paramMessage = myINC.mySTU.SetParameterValue(
                        314, IbsEcu.ParameterType.UINT16,
                        sensor);
                    myINC.Send(paramMessage);
                }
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
                        // Parameter 311 is read as a bool and reads as false on any failure; the
                        // setter writes it as a UINT8, 1 for true and 0 for false.
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU,
                                                                      311,
                                                                      typeof (bool)));
                    }
                    catch (Exception e)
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
                    IbsMessage paramMessage =
                        myINC.mySTU.SetParameterValue(
                            311,
                            IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(paramMessage);
                }
            }
        }

        public bool HasAutoCenter { 
            get 
            {
                if (Ready)
                {
                    try
                    {
                        // Same bool-over-UINT8 pattern as InvertSteering, on parameter 344.
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 344,
                                                                      typeof(bool)));
                    }
                    catch (Exception e)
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
                    IbsMessage paramMessage =
                        myINC.mySTU.SetParameterValue(
                        344,
                            IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(paramMessage);

                }
            }
        }

        public bool AutoCenterOnManualRelease { 
            get 
            {
                if (Ready)
                {
                    try
                    {
                        // Same bool-over-UINT8 pattern, on parameter 360.
                        return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 360,
                                                                      typeof(bool)));
                    }
                    catch (Exception e)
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
                    IbsMessage paramMessage =
                        myINC.mySTU.SetParameterValue(
                            360,
                            IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
                    myINC.Send(paramMessage);

                } 
            }
        }

        public bool Ready
        {
            // The null test comes first and short-circuits, so Status and IsStuReady are never
            // read on a null myINC.
            get { return myINC != null && myINC.Status == IbsDeviceStatus.Online && myINC.IsStuReady; }
        }


    }
}
