/*
 * Steers an onland plough by reusing SideShiftSteering and adding width handling. Plough width and
 * sensor value are related by a straight line through the calibration endpoints captured in the
 * constructor, and convertToImplementWidth and convertToSensorValue use that line in both
 * directions. Setting MaximumWidth or AutoCenterWidth rewrites sensor values in Settings, and
 * Terminate restores the captured endpoints. With a CAN module, the centre width, furrow side and
 * direction are read and written as parameters on myINC.mySTU, as are the width limits and lock,
 * which are gated by Ready. Update flips the error sign by furrow side before passing it to the
 * base steering.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;
using Mivatix.Das;

namespace Mivatix.Nav
{
    public class OnlandPloughSteering : SideShiftSteering, ISteering
    {
        /// <summary>
        /// Calibration endpoints taken from Settings before anything here changes them; both
        /// conversions use these values, not the live Settings.Sensor values.
        /// </summary>
        private readonly float storedSensorLeft;
        private readonly float storedSensorRight;

        public OnlandPloughSettings Settings;

        /// <summary>
        /// Example: widths 30 left and 60 right, with sensors 1 and 4, give a slope of 10 per
        /// sensor unit and an offset of 20, so a centre width of 45 becomes a sensor centre of 2.5.
        /// </summary>
        public OnlandPloughSteering(OnlandPloughSettings param, DasController das)
            : base(param, das)
        {
            this.Settings = param;

            // Convert sensor voltage range into ploughwidth range
            storedSensorLeft = Settings.Sensor.Left;
            // Both endpoints are captured before the centre is converted, because
            // convertToSensorValue reads these fields.
            storedSensorRight = Settings.Sensor.Right;

            // Define center sensor value
            Settings.Sensor.Center = convertToSensorValue(Settings.PloughWidthCenter);

            // The self-assignment runs both accessors. The getter fills PloughWidthMax with the
            // larger end width when it is 0, and the setter clamps it and moves the sensor
            // endpoint on the wider side to match.
            this.MaximumWidth = this.MaximumWidth;
        }

        public new void Update(float InputError, float Speed, bool Reverse)
        {
            // With the furrow on the left the error keeps its sign; otherwise it is negated.
            // Because this method hides rather than overrides, a call through a SideShiftSteering
            // reference skips the flip.
            var sign = FurrowLeft ? 1 : -1;
            base.Update(sign * InputError, Speed, Reverse);
        }

        public new void Terminate()
        {
            // Store settings
            Settings.Sensor.Left = this.storedSensorLeft;
            Settings.Sensor.Right = this.storedSensorRight;

            base.Terminate();
        }

        public bool ValidateSensorCalibration()
        {
            // Both endpoints must lie strictly between 1 and 4; a reading of exactly 1 or 4 fails.
            return this.SensorLeft > 1 && this.SensorLeft < 4 && this.SensorRight > 1 && this.SensorRight < 4;
        }

        #region Properties

        private float convertToImplementWidth(float sensorValue)
        {
            // Linear map through (storedSensorLeft, PloughWidthLeft) and (storedSensorRight,
            // PloughWidthRight); with the constructor example, a sensor value of 2.5 maps to 45.
            // Equal stored sensor values give a slope of 0, and then every input maps to
            // PloughWidthLeft.
            var ploughWidthRange = Settings.PloughWidthRight - Settings.PloughWidthLeft;
            var sensorRange = storedSensorRight - storedSensorLeft;
            var sensorRangeToWidthRange = 0f;

            if (sensorRange != 0) sensorRangeToWidthRange = ploughWidthRange / sensorRange;

            var sensorValueOffset = Settings.PloughWidthLeft - sensorRangeToWidthRange * storedSensorLeft;

            return ((sensorRangeToWidthRange * sensorValue) + sensorValueOffset);
        }

        private float convertToSensorValue(float implementWidth)
        {
            var ploughWidthRange = Settings.PloughWidthRight - Settings.PloughWidthLeft;
            var sensorRange = storedSensorRight - storedSensorLeft;
            var sensorRangeToWidthRange = 0f;

            if (sensorRange != 0) sensorRangeToWidthRange = ploughWidthRange / sensorRange;

            var sensorValueOffset = Settings.PloughWidthLeft - sensorRangeToWidthRange * storedSensorLeft;

            // A zero slope, from equal sensor values or equal widths, returns 0 instead of
            // dividing. Otherwise, with the example, a width of 45 gives (45 - 20) / 10 = 2.5.
            if (sensorRangeToWidthRange == 0) return 0;

            return ((implementWidth - sensorValueOffset) / sensorRangeToWidthRange);
        }

        public float ActualWidth
        {
            get
            {
                if (this.UseCanModule)
                {
                    // Maps CurrentSteeringValue from -10..10 onto
                    // MinPhysicalWidth..MaxPhysicalWidth, then divides by 100. Example: limits of
                    // 3000 and 5000 give a resolution of 100, so a steering value of 0 gives (100
                    // * 10 + 3000) / 100 = 40.
                    var Resolution = (MaxPhysicalWidth - MinPhysicalWidth) / 20f;
                    return ((Resolution * (this.myINC.mySTU.CurrentSteeringValue + 10) + MinPhysicalWidth) / 100);
                }
                else
                    return this.convertToImplementWidth(this.SensorValue);
            }
        }

        public float DesiredWidth { get; set; }

        public float AutoCenterWidth
        {
            get
            {
                if (this.UseCanModule)
                {
                    try
                    {
                        // Parameter 363 holds hundredths; a failed query yields 0.
                        return (Convert.ToUInt16(
                            this.myINC.QueryParameter(this.myINC.mySTU, 363, typeof(ushort))) / 100F);
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                else
                    return this.convertToImplementWidth(Settings.Sensor.Center);
            }
            set
            {
                // Only positive values go to the CAN module. Zero or a negative value takes the
                // local branch even when a CAN module is used, and resets Sensor.Center to 2.5.
                if (this.UseCanModule && value > 0)
                {
                    // Sent in hundredths; the ushort cast truncates after rounding, so 1.234
                    // becomes 123.4 and is sent as 123.
                    var half_width = (ushort)Math.Round(value * 100f, 2);
                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(363, IbsEcu.ParameterType.UINT16, half_width));
                }
                else
                {
                    if (value > 0)
                    {
                        Settings.Sensor.Center = convertToSensorValue(value);

                        // Make sure 'center' is never outside the defined range
                        var min = Math.Min(Settings.Sensor.Left, Settings.Sensor.Right);
                        // The bounds come from the live Sensor values, which MaximumWidth may have
                        // narrowed, not from the stored endpoints.
                        var max = Math.Max(Settings.Sensor.Left, Settings.Sensor.Right);
                        Settings.Sensor.Center = Math.Min(Settings.Sensor.Center, max);
                        Settings.Sensor.Center = Math.Max(Settings.Sensor.Center, min);
                    }
                    else
                    {
                        Settings.Sensor.Center = 2.5f;
                    }
                    // Recomputed from the clamped centre so PloughWidthCenter and Sensor.Center
                    // agree; a clamped request therefore stores the boundary width rather than the
                    // value given.
                    Settings.PloughWidthCenter = convertToImplementWidth(Settings.Sensor.Center);
                }
            }
        }

        public float MaximumWidth
        {
            get
            {
                // Reading the property writes the default into Settings the first time it finds 0.
                if (Settings.PloughWidthMax == 0)
                {
                    // if no explicit max value is defined, use maximum of L and R width.
                    Settings.PloughWidthMax = Math.Max(Settings.PloughWidthLeft, Settings.PloughWidthRight);
                }
                return Settings.PloughWidthMax;
            }
            set
            {
                var LWmin = Math.Min(Settings.PloughWidthLeft, Settings.PloughWidthRight);
                var RWmax = Math.Max(Settings.PloughWidthLeft, Settings.PloughWidthRight);

                // Clamped to the span of the two end widths: with 30 and 60, a value of 70 becomes
                // 60 and a value of 20 becomes 30.
                if (value < LWmin)
                {
                    Settings.PloughWidthMax = LWmin;
                }
                else if (value > RWmax)
                {
                    Settings.PloughWidthMax = RWmax;
                }
                else
                {
                    Settings.PloughWidthMax = value;
                }

                // The sensor endpoint on the side with the larger width moves to the sensor value
                // of the new maximum; with the example, a maximum of 50 sets Sensor.Right to 3.
                if (Settings.PloughWidthLeft > Settings.PloughWidthRight)
                {
                    Settings.Sensor.Left = convertToSensorValue(Settings.PloughWidthMax);
                }
                else
                {
                    Settings.Sensor.Right = convertToSensorValue(Settings.PloughWidthMax);
                }
            }
        }

        /// <summary>
        /// With a CAN module, parameter 371 equal to 0 means left; any other value or a failed
        /// query gives false. Without one, AtoB is inverted by ReverseDirection, so AtoB true with
        /// ReverseDirection true gives false.
        /// </summary>
        public bool FurrowLeft
        {
            get
            {
                if (this.UseCanModule)
                {
                    try
                    {
                        var direction = Convert.ToByte(this.myINC.QueryParameter(this.myINC.mySTU, 371, typeof(byte)));
                        return direction == 0;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                    return (AtoB ^ this.ReverseDirection);
            }
        }

        public bool ReverseDirection
        {
            get
            {
                if (this.UseCanModule)
                {
                    try
                    {
                        return Convert.ToBoolean(
                            this.myINC.QueryParameter(this.myINC.mySTU, 370, typeof(bool)));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                    return (Settings.ReverseDirection);
            }
            set
            {
                if (this.UseCanModule)
                {
                    // Parameter 370 is read as a bool but written as a UINT8 of 0 or 1.
                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(370, IbsEcu.ParameterType.UINT8, Convert.ToByte(value)));
                }
                else
                {
                    Settings.ReverseDirection = value;
                }
            }
        }

        public int MinPhysicalWidth
        {
            get
            {
                // These parameter properties check Ready, not UseCanModule. When not Ready, or
                // when a query fails, the getters return 0 and the setters send nothing;
                // Convert.ToUInt16 throws OverflowException for values outside 0..65535.
                if (this.Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(
                            this.myINC.QueryParameter(this.myINC.mySTU, 361, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                else
                    return 0;
            }
            set
            {
                if (this.Ready)
                {
                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(361, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value)));
                }
            }
        }

        public int MaxPhysicalWidth
        {
            get
            {
                if (this.Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(
                            this.myINC.QueryParameter(this.myINC.mySTU, 362, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                else
                    return 0;
            }
            set
            {
                if (this.Ready)
                {
                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(362, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value)));
                }
            }
        }

        public int MinUserWidth
        {
            get
            {
                if (this.Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(
                            this.myINC.QueryParameter(this.myINC.mySTU, 365, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                else
                    return 0;
            }
            set
            {
                // Each bound is a fresh query to the unit, and the upper bound is applied last, so
                // it wins when the bounds cross. Example: MinPhysicalWidth 3000 and MaxUserWidth
                // 4500 turn a value of 5000 into 5000 and then 4500.
                if (this.Ready)
                {
                    // min should be >= MinPhysicalWidth
                    value = Math.Max(MinPhysicalWidth, value);

                    // min should be <= MaxUserWidth
                    value = Math.Min(MaxUserWidth, value);

                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(365, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value)));
                }
            }
        }

        public int MaxUserWidth
        {
            get
            {
                if (this.Ready)
                {
                    try
                    {
                        return Convert.ToUInt16(
                            this.myINC.QueryParameter(this.myINC.mySTU, 366, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                else
                    return 0;
            }
            set
            {
                // Mirrors MinUserWidth, with the lower bound MinUserWidth applied last. A failed
                // MaxPhysicalWidth query returns 0, which pulls the value down to MinUserWidth.
                if (this.Ready)
                {
                    // max should be <= MaxPhysicalWidth
                    value = Math.Min(MaxPhysicalWidth, value);

                    // max should be >= MinUserWidth
                    value = Math.Max(MinUserWidth, value);

                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(366, IbsEcu.ParameterType.UINT16, Convert.ToUInt16(value)));
                }
            }
        }

        /// <summary>
        /// Parameter 369 is queried as a ushort and converted to bool, so any non-zero value reads
        /// true; it is written as a UINT8 of 0 or 1.
        /// </summary>
        public bool LockOnTrack
        {
            get
            {
                if (this.Ready)
                {
                    try
                    {
                        return Convert.ToBoolean(
                            this.myINC.QueryParameter(this.myINC.mySTU, 369, typeof(ushort)));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                    return false;
            }
            set
            {
                if (this.Ready)
                {
                    this.myINC.Send(this.myINC.mySTU.SetParameterValue(369, IbsEcu.ParameterType.UINT8, Convert.ToByte(value)));
                }
            }
        }

        #endregion
    }
}
