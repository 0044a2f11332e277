/*
 * Event handlers for the tuning screen's plough, disk, onland plough and dual-axle sections. Each
 * handler reads a setting, steps it by a fixed amount, writes it back and refreshes the matching
 * label. Several handlers branch on flgCanBasedSteering: the CAN branch reads a numbered parameter
 * from the STU through myINC, steps and clamps it, and sends it back as a message over the IsoBus,
 * while the other branch changes fields on local objects such as ds.PID. Offset buttons change the
 * live vehicle setting first and then copy it into ActiveMachine. Wizard buttons must get true
 * from DisableAutoSteer(true) before they open a modal wizard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Dbg;
using Mivatix.Ibs;
using Mivatix.Nav;

namespace ObroRix.UserControls
{
    public partial class ucTuning : UserControl
    {
        /// <summary>
        /// Moves the rear implement's Offsets.D down by 0.005 m, which is 0.5 cm in the centimetre
        /// display. The disk and button28/button21 handlers change the same value but refresh other
        /// labels.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myRearImplement.Settings.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D - 0.005f;
            // The copy into ActiveMachine.Implement has to come after the change, so that the live
            // implement settings and the active machine settings hold the same offset. Without it
            // the machine settings would keep the old value.
            appController.OrSettings.ActiveMachine.Implement.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            // The value is held in metres and shown in centimetres. For example, 0.020 m becomes
            // 0.015 m after one click and is shown as 1.5 cm.
            lblSSCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }

        /// <summary>
        /// Mirror of button10_Click: it adds 0.005 m to the same rear implement offset and copies
        /// it the same way.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myRearImplement.Settings.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D + 0.005f;
            appController.OrSettings.ActiveMachine.Implement.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            lblSSCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }

        /// <summary>
        /// Raises ss.PulseLength in 100 ms steps up to a ceiling of 2000 ms. Any exception from
        /// reading or setting the property is logged, and the text box keeps its old text.
        /// </summary>
        private void btnSSPulseLengthPlus_Click(object sender, EventArgs e)
        {
            try
            {
                // Math.Min caps the result at 2000. For example, 1950 + 100 = 2050 is stored as
                // 2000, and further clicks leave it at 2000.
                var value = Math.Min(ss.PulseLength + 100, 2000);
                ss.PulseLength = value;
                // Values of 1000 ms or more are divided by 1000 and shown with one decimal in
                // seconds, so 2000 shows as "2.0 sec". Smaller values show as whole milliseconds,
                // so 900 shows as "900 msec". The text is built from ss.PulseLength as read back
                // after the set.
                txtSSPulseLength.Text = ss.PulseLength >= 1000
                                                ? String.Format("{0:F1} sec", ss.PulseLength / 1000f)
                                                : String.Format("{0:F0} msec", ss.PulseLength);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set side-shift pulse length", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        private void btnSSPulseLengthMin_Click(object sender, EventArgs e)
        {
            try
            {
                // Math.Max sets a floor of 100 ms. For example, 150 - 100 = 50 is stored as 100,
                // so the pulse length can never be stepped to zero.
                int value = Math.Max(ss.PulseLength - 100, 100);
                ss.PulseLength = value;
                // Here the label is built from the local value, not from a read-back of
                // ss.PulseLength. It uses the same seconds/milliseconds split as the plus button.
                txtSSPulseLength.Text = value >= 1000
                                                ? String.Format("{0:F1} sec", value / 1000f)
                                                : String.Format("{0:F0} msec", value);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set side-shift pulse length", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        /// <summary>
        /// Lets the user type ss.SampleDistance in centimetres on the on-screen decimal keyboard.
        /// The box is tinted green before the keyboard call and set back to white/black after it,
        /// so the highlight marks the field while the keyboard is in use.
        /// </summary>
        private void txtSSSampleDistance_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtSSSampleDistance.BackColor = Color.FromName("PaleGreen");
            this.txtSSSampleDistance.ForeColor = Color.FromName("DarkGreen");
            // The keyboard is limited to 0 to 200 with the current distance as its start value.
            // The result is cast to int, which truncates any fraction toward zero.
            int value = (int)appController.ShowDecimalKeyboard(ss.SampleDistance, 0f, 200f,
                                  0, false, "cm", Controller.GetResourceString("lblDistance"));
            ss.SampleDistance = value;
            this.txtSSSampleDistance.Text = string.Format("{0} cm", value);
            this.txtSSSampleDistance.BackColor = Color.FromName("White");
            this.txtSSSampleDistance.ForeColor = Color.FromName("Black");
        }

        /// <summary>
        /// Flips the plough direction flag in one of two places. With CAN steering it toggles
        /// psc.InvertPloughDirection; otherwise it toggles ps.Settings.ReverseDirection. The other
        /// flag is left untouched.
        /// </summary>
        private void btnPlougDirection_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
               psc.InvertPloughDirection = !psc.InvertPloughDirection;
            }
            else
            {
                ps.Settings.ReverseDirection = !ps.Settings.ReverseDirection;
            }   
            // Redraws the plough picture so that it matches the direction just toggled.
            setPloughPicture();
        }

        /// <summary>
        /// Asks navigation to centre manually. btnOPCenter_Click makes the same call.
        /// </summary>
        private void btnPloughCenter_Click(object sender, EventArgs e)
        {
            appController.OrNavigation.ManualCenter();
        }

        /// <summary>
        /// Opens the plough wizard, passing flgCanBasedSteering on so the wizard knows which
        /// steering path is in use.
        /// </summary>
        private void btnPloughWizard_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
                // The CAN checks run only with CAN steering. Both psc.Ready and the STU being
                // ready are required, and the handler returns after the warning without touching
                // auto-steer.
                if (!psc.Ready || !psc.myINC.IsStuReady)
                {
                    appController.ShowMessageBox("msgSteeringControllerNotReady", null, MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Accepts only the two plough STU application types, PLOUGHSTEERING and
                    // LEMKEN_PLOUGH. Any other type returns after a warning.
                    if (psc.myINC.mySTU.ApplicationType != IbsStuApplicationType.PLOUGHSTEERING &&
                        psc.myINC.mySTU.ApplicationType != IbsStuApplicationType.LEMKEN_PLOUGH)
                    {
                        appController.ShowMessageBox("msgInvalidStuType", null, MessageBoxButtons.OK,
                                                     MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // The wizard opens only when DisableAutoSteer(true) returns true. If it returns false,
            // nothing is shown.
            if (appController.DisableAutoSteer(true))
            {
                Wizards.wizPlough wiz = new Wizards.wizPlough(appController,flgCanBasedSteering);
                wiz.ShowDialog();
            }
        }

        /// <summary>
        /// Lowers STU parameter 356 by 5 with a floor of 50 and shows the result as a percentage.
        /// Any exception from the query, the conversion or the send is logged, and lblPloughZf
        /// keeps its old text.
        /// </summary>
        private void btnPloughZfMin_Click(object sender, EventArgs e)
        {
            try
            {
                // QueryParameter returns an object, which Convert.ToSingle turns into a float
                // before the arithmetic. This is a read-modify-write: the new value is based on
                // what the STU reports now.
                float value = Convert.ToSingle(psc.myINC.QueryParameter(psc.myINC.mySTU,
                                                     356,
                                                     typeof (float)));
                value -= 5.0f;
                // The floor is applied after the step. For example, 52 - 5 = 47 is sent as 50.
                value = Math.Max(value, 50.0f);
                // SetParameterValue only builds the message. Nothing reaches the STU until the
                // following Send on the IsoBus.
                var msg = psc.myINC.mySTU.SetParameterValue(
                    356,
                    IbsEcu.ParameterType.FLOAT,
                    value);
                appController.OrIBS.myIsoBus.Send(msg);
                // The label shows the value that was sent, not a value read back from the STU.
                this.lblPloughZf.Text = appController.DisplayNumericValue(value, "%", 0);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set plough EHV gain", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        /// <summary>
        /// Raises STU parameter 356 by 5, up to 200. For example, 198 + 5 = 203 is sent as 200.
        /// </summary>
        private void btnPloughZfPlus_Click(object sender, EventArgs e)
        {
            try
            {
                float value = Convert.ToSingle(psc.myINC.QueryParameter(psc.myINC.mySTU,
                                                     356,
                                                     typeof (float)));
                value += 5.0f;
                value = Math.Min(value, 200.0f);
                var msg = psc.myINC.mySTU.SetParameterValue(
                    356,
                    IbsEcu.ParameterType.FLOAT,
                    value);
                appController.OrIBS.myIsoBus.Send(msg);
                this.lblPloughZf.Text = appController.DisplayNumericValue(value, "%", 0);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set plough EHV gain", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        /// <summary>
        /// Recalculates a first-furrow correction from the measured mean width, using psc with CAN
        /// steering or ps.Settings otherwise. It then reports the old and new value, or the reason
        /// it could not run, in a message box.
        /// </summary>
        private void btnPloughAutoCal_Click(object sender, EventArgs e)
        {
            string text;
            float ActualWidth;
            // oldValue and newValue start at 0. They are shown only in the success message, where
            // one branch has already set them.
            int oldValue = 0;
            int newValue = 0;
            bool errorInvalidValue = false;
            bool errorSameSwath = false;
            if(flgCanBasedSteering)
            {
                // AutoCalAllowed is given the active swath number. A false result sets
                // errorSameSwath, and no correction is changed.
                if(psc.AutoCalAllowed(appController.OrFields.ActiveSwathNumber))
                {
                    ActualWidth = psc.ActualWidthMean;
                    // A mean width of zero or below sets errorInvalidValue and leaves both
                    // corrections unchanged.
                    if(ActualWidth > 0)
                    {
                        // LeanToLeft chooses which correction is rewritten. Leaning left rewrites
                        // FirstFurrowCorrection2; otherwise FirstFurrowCorrection is rewritten,
                        // and the other correction is subtracted.
                        if (psc.LeanToLeft)
                    {
                        oldValue = psc.FirstFurrowCorrection2;
                        // The new value is the old value plus the width error scaled by 100 and
                        // truncated toward zero, minus the other correction. For example, with
                        // FirstFurrowCorrection2 = 10, FirstFurrowCorrection = 4, actual 1.5 and
                        // desired 1.25, the error term is 25 and the new value is 10 + 25 - 4 =
                        // 31.
                        newValue = psc.FirstFurrowCorrection2 + (int)((ActualWidth - psc.DesiredWidth) * 100) - psc.FirstFurrowCorrection;
                        psc.FirstFurrowCorrection2 = newValue;
                    }
                    else
                    {
                        oldValue = psc.FirstFurrowCorrection;
                        // Same formula with the roles swapped. FirstFurrowCorrection gains the
                        // scaled width error and loses FirstFurrowCorrection2.
                        newValue = psc.FirstFurrowCorrection + (int)((ActualWidth - psc.DesiredWidth) * 100) - psc.FirstFurrowCorrection2;
                        psc.FirstFurrowCorrection = newValue;
                    }
                    }
                    else
                    {
                        errorInvalidValue = true;
                    }
                }
                else
                {
                    errorSameSwath = true;
                }
            } 
            else
            {
                if(ps.AutoCalAllowed(appController.OrFields.ActiveSwathNumber))
                {
                    // On the non-CAN path, ps.CenterOffset is added to the measured mean width
                    // before the check for a value above zero and before the correction formula.
                    ActualWidth = (float)ps.ActualWidthMean + ps.CenterOffset;
                    if(ActualWidth > 0)
                    {
                        if (ps.LeanToLeft)
                    {
                        oldValue = ps.Settings.FirstFurrowCorrection2;
                        // The same formula as the CAN branch, applied to the two correction fields
                        // in ps.Settings.
                        newValue = ps.Settings.FirstFurrowCorrection2 + (int)((ActualWidth - ps.DesiredWidth) * 100) - ps.Settings.FirstFurrowCorrection;
                        ps.Settings.FirstFurrowCorrection2 = newValue;                       
                    }
                    else
                    {
                        oldValue = ps.Settings.FirstFurrowCorrection;
                        newValue = ps.Settings.FirstFurrowCorrection + (int)((ActualWidth - ps.DesiredWidth) * 100) - ps.Settings.FirstFurrowCorrection2;
                        ps.Settings.FirstFurrowCorrection = newValue;                         
                    }
                    }
                    else
                    {
                        errorInvalidValue = true;
                    }
                }
                else
                {
                    errorSameSwath = true;
                }
            }
            // The same-swath error is checked first. Each path sets at most one error flag, so
            // only one of the three messages is ever shown.
            if(errorSameSwath)
            {
                //message can not be done since driver is still on same track.
                text = Controller.GetResourceString("msgAutoCalFailed");
                text += Environment.NewLine;
                text += Controller.GetResourceString("msgSameTrack");
                appController.ShowMessageBox(text, null, MessageBoxButtons.OK,
                                                  MessageBoxIcon.Information);
            }
            else
            { 
                if(errorInvalidValue)
                {
                text = Controller.GetResourceString("msgAutoCalFailed");
                text += Environment.NewLine;
                // The message appends a line built from the "unknown" and "mean width" resource
                // strings after the failure text.
                text += string.Format("{0}: {1}", Controller.GetResourceString("lblUnknown"),
                                                  Controller.GetResourceString("lblMeanWidth"));
                appController.ShowMessageBox(text, null, MessageBoxButtons.OK,
                                                  MessageBoxIcon.Information);
                }
                else
                {
                    // The success message lists the parameter name, then the old value, then the
                    // new value, each on its own line.
                    text = string.Format("{0}: {1}", Controller.GetResourceString("lblParameter"),
                                                     Controller.GetResourceString("lblFirstFurrowCorrection"));
                    text += Environment.NewLine;
                    text += string.Format("{0}: {1}", Controller.GetResourceString("lblOldValue"), oldValue);
                    text += Environment.NewLine;
                    text += string.Format("{0}: {1}", Controller.GetResourceString("lblNewValue"), newValue);
                    appController.ShowMessageBox(text, null, MessageBoxButtons.OK,
                                                 MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Moves the same rear implement Offsets.D as button10_Click by -0.005 m, but refreshes
        /// lblDiskCenterOffset.
        /// </summary>
        private void btnDiskCenterLeft_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myRearImplement.Settings.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D - 0.005f;
            appController.OrSettings.ActiveMachine.Implement.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            lblDiskCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }

        /// <summary>
        /// Moves the same rear implement Offsets.D by +0.005 m and refreshes lblDiskCenterOffset.
        /// </summary>
        private void btnDiskCenterRight_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myRearImplement.Settings.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D + 0.005f;
            appController.OrSettings.ActiveMachine.Implement.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            lblDiskCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }

        /// <summary>
        /// Lowers the disk steering gain. With CAN steering it steps STU parameter 358 on dsc;
        /// otherwise it changes ds.PID.Gain_Amplifier.
        /// </summary>
        private void btnDiskGainMin_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
                try
                {
                    float value = Convert.ToSingle(dsc.myINC.QueryParameter(dsc.myINC.mySTU,
                                                        358,
                                                        typeof (float)));
                    value -= 5.0f;
                    // The CAN value is floored at 50 after the 5-point step, and the label shows
                    // the value that was sent.
                    value = Math.Max(value, 50.0f);
                    var msg = dsc.myINC.mySTU.SetParameterValue(
                        358,
                        IbsEcu.ParameterType.FLOAT,
                        value);
                    appController.OrIBS.myIsoBus.Send(msg);
                    this.lblDiskKuAmp.Text = appController.DisplayNumericValue(value, "%", 0);
                }
                catch (Exception)
                {
                    appController.OrDebug.Write("Failed to get/set disk steering gain", EntryType.Error, EntryId.FailureToSetProperty);
                }
            }
            else
            {
                // On the local path the gain changes by STEPSIZE_GAIN, and this handler applies no
                // bound.
                ds.PID.Gain_Amplifier -= STEPSIZE_GAIN;
            // Gain_Amplifier is held as a fraction and shown as a percentage, so 0.75 shows as 75
            // %.
            this.lblDiskKuAmp.Text = appController.DisplayNumericValue(ds.PID.Gain_Amplifier * 100.0f, "%", 0);
        }
        }

        /// <summary>
        /// Raises the disk steering gain on the same two paths as the minus button.
        /// </summary>
        private void btnDiskGainPlus_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
                try
                {
                    float value = Convert.ToSingle(dsc.myINC.QueryParameter(dsc.myINC.mySTU,
                                                        358,
                                                        typeof (float)));
                    value += 5.0f;
                    // Parameter 358 is capped at 400 here, which is higher than the 200 cap used
                    // for parameter 356.
                    value = Math.Min(value, 400.0f);
                    var msg = dsc.myINC.mySTU.SetParameterValue(
                        358,
                        IbsEcu.ParameterType.FLOAT,
                        value);
                    appController.OrIBS.myIsoBus.Send(msg);
                    this.lblDiskKuAmp.Text = appController.DisplayNumericValue(value, "%", 0);
                }
                catch (Exception)
                {
                    appController.OrDebug.Write("Failed to get/set disk steering gain", EntryType.Error, EntryId.FailureToSetProperty);
                }
            }
            else
            {
                ds.PID.Gain_Amplifier += STEPSIZE_GAIN;
            this.lblDiskKuAmp.Text = appController.DisplayNumericValue(ds.PID.Gain_Amplifier * 100.0f, "%", 0);
        }
        }

        /// <summary>
        /// Lowers the disk parameter 356 on dsc with CAN steering, floored at 50. Otherwise it
        /// lowers ds.WheelController.manifoldCfg.UserGain.
        /// </summary>
        private void btnDiskZfMin_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
                try
                {
                    float value = Convert.ToSingle(dsc.myINC.QueryParameter(dsc.myINC.mySTU,
                                                        356,
                                                        typeof (float)));
                    value -= 5.0f;
                    value = Math.Max(value, 50.0f);
                    var msg = dsc.myINC.mySTU.SetParameterValue(
                        356,
                        IbsEcu.ParameterType.FLOAT,
                        value);
                    appController.OrIBS.myIsoBus.Send(msg);
                    this.lblDiskZf.Text = appController.DisplayNumericValue(value, "%", 0);
                }
                catch (Exception)
                {
                    appController.OrDebug.Write("Failed to get/set disk EHV gain", EntryType.Error, EntryId.FailureToSetProperty);
                }
            }
            else
            {
                // UserGain is stepped by STEPSIZE_GAIN and shown times 100 as a percentage, the
                // same way as the PID gain.
                ds.WheelController.manifoldCfg.UserGain -= STEPSIZE_GAIN;
            this.lblDiskZf.Text = appController.DisplayNumericValue(ds.WheelController.manifoldCfg.UserGain * 100.0f, "%", 0);
        }
        }

        /// <summary>
        /// Raises disk parameter 356 by 5, up to 200, or raises UserGain by STEPSIZE_GAIN on the
        /// local path.
        /// </summary>
        private void btnDiskZfPlus_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
                try
                {
                    float value = Convert.ToSingle(dsc.myINC.QueryParameter(dsc.myINC.mySTU,
                                                        356,
                                                        typeof (float)));
                    value += 5.0f;
                    value = Math.Min(value, 200.0f);
                    var msg = dsc.myINC.mySTU.SetParameterValue(
                        356,
                        IbsEcu.ParameterType.FLOAT,
                        value);
                    appController.OrIBS.myIsoBus.Send(msg);
                    this.lblDiskZf.Text = appController.DisplayNumericValue(value, "%", 0);
                }
                catch (Exception)
                {
                    appController.OrDebug.Write("Failed to get/set disk EHV gain", EntryType.Error, EntryId.FailureToSetProperty);
                }
            }
            else
            {
                ds.WheelController.manifoldCfg.UserGain += STEPSIZE_GAIN;
            this.lblDiskZf.Text = appController.DisplayNumericValue(ds.WheelController.manifoldCfg.UserGain * 100.0f, "%", 0);
        }
        }

        /// <summary>
        /// Lowers ds.WheelController.sensorCfg.Center by 0.01 and shows it with the unit "V". This
        /// handler does not check flgCanBasedSteering.
        /// </summary>
        private void btnDiskCenterMin_Click(object sender, EventArgs e)
        {
            ds.WheelController.sensorCfg.Center -= 0.01f;
            this.lblDiskCenter.Text = appController.DisplayNumericValue(
                ds.WheelController.sensorCfg.Center, "V", 2);
        }

        /// <summary>
        /// Raises sensorCfg.Center by 0.01. For example, 2.50 becomes 2.51.
        /// </summary>
        private void btnDiskCenterPlus_Click(object sender, EventArgs e)
        {
            ds.WheelController.sensorCfg.Center += 0.01f;
            this.lblDiskCenter.Text = appController.DisplayNumericValue(
                ds.WheelController.sensorCfg.Center, "V", 2);
        }

        /// <summary>
        /// Opens the disk wizard after the same readiness gate as the plough wizard. The only STU
        /// application type accepted is DISKSTEERING.
        /// </summary>
        private void btnDiskWizard_Click(object sender, EventArgs e)
        {

            if (flgCanBasedSteering)
            {
                if (!dsc.Ready || !dsc.myINC.IsStuReady)
                {
                    appController.ShowMessageBox("msgSteeringControllerNotReady", null, MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (dsc.myINC.mySTU.ApplicationType != IbsStuApplicationType.DISKSTEERING)
                    {
                        appController.ShowMessageBox("msgInvalidStuType", null, MessageBoxButtons.OK,
                                                     MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // Auto-steer must be disabled successfully before the wizard opens.
            if (appController.DisableAutoSteer(true))
            {
                Wizards.wizDisk wiz = new Wizards.wizDisk(appController, this.flgCanBasedSteering);
                wiz.ShowDialog();
                // Machine settings are saved after the wizard closes. The dialog result is not
                // checked, so they are saved however the wizard was closed.
                appController.OrSettings.SaveMachineSettings(true);
            }

        }

        /// <summary>
        /// Opens the tuning wizard on ds.PID, but only while flgDiskTuning is set; otherwise the
        /// handler returns without doing anything.
        /// </summary>
        private void lblDiskPrmSet_Click(object sender, EventArgs e)
        {
            PidController pid;
            if (flgDiskTuning)
            {
                pid = ds.PID;
            }
            else
            {
                return;
            }

            //Open tuning wizard
            Wizards.wizTuning wiz = new Wizards.wizTuning(appController, pid);
            DialogResult result = wiz.ShowDialog();

            // The gain label is refreshed only when the wizard returns OK, since that is the only
            // case where the PID gain is expected to change.
            if (result == DialogResult.OK)
            {
                //Refresh gain
                this.lblDiskKuAmp.Text = appController.DisplayNumericValue(ds.PID.Gain_Amplifier * 100.0f, "%", 0);
            }
        }

        /// <summary>
        /// Draws five LED blocks in a row. The block whose 1-based index equals prmSetNumber is lit
        /// lime, and the others are dark green. A prmSetNumber outside 1 to 5 lights none.
        /// </summary>
        private void lblDiskPrmSet_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 1; i <= 5; i++)
            {
                // Each block is LED_W wide with a 4-pixel gap after it. Block 3, for example,
                // starts at x = 2 * (LED_W + 4), and every block is drawn at y = 8.
                float x = (i - 1) * (LED_W + 4.0f);
                Brush b = (i == prmSetNumber) ? Brushes.Lime : Brushes.DarkGreen;
                e.Graphics.FillRectangle(b, x, 8.0f, LED_W, LED_H);
            }
        }

        /// <summary>
        /// Edits the disk line-acquisition attenuation in a modal form pre-filled with the current
        /// value. It then writes the form's value back and repaints the strip.
        /// </summary>
        private void lblDiskLineAcquisition_Click(object sender, EventArgs e)
        {
            var lineAttenuationFrm = new Forms.frmLineAttentuation
            {
                Theme = appController.ActiveTheme,
                LineAttentuation = appController.OrSettings.ActiveMachine.Disk.lineAcquistionCfg.Attenuation
            };
            lineAttenuationFrm.ShowDialog(this.ParentForm);
            // The dialog result is not checked, so whatever value the form holds when it closes is
            // stored.
            appController.OrSettings.ActiveMachine.Disk.lineAcquistionCfg.Attenuation = lineAttenuationFrm.LineAttentuation;
            // Invalidate causes lblDiskLineAcquisition_Paint to run again, so the strip shows the
            // new level.
            lblDiskLineAcquisition.Invalidate();
        }

        /// <summary>
        /// Draws the attenuation level as five LED blocks, laid out the same way as
        /// lblDiskPrmSet_Paint.
        /// </summary>
        private void lblDiskLineAcquisition_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 1; i <= 5; i++)
            {
                float x = (i - 1) * (LED_W + 4.0f);
                Brush b;
                // Attenuation is zero-based and the LED index is one-based, so attenuation 0
                // selects block 1 and attenuation 2 selects block 3.
                bool flgSelected = i == appController.OrSettings.ActiveMachine.Disk.lineAcquistionCfg.Attenuation + 1;
                // Block 1 uses a red/maroon pair instead of lime/dark green, which sets the
                // zero-attenuation level apart from the others.
                if (i == 1)
                {
                    b = flgSelected ? Brushes.Red : Brushes.Maroon;
                }
                else
                {
                    b = flgSelected ? Brushes.Lime : Brushes.DarkGreen;
                }
                e.Graphics.FillRectangle(b, x, 8.0f, LED_W, LED_H);
            }
        }

        /// <summary>
        /// Another -0.005 m step on the rear implement Offsets.D, this time refreshing label21.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myRearImplement.Settings.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D - 0.005f;
            appController.OrSettings.ActiveMachine.Implement.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            label21.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);

        }

        /// <summary>
        /// Another +0.005 m step on the rear implement Offsets.D, refreshing label21.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myRearImplement.Settings.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D + 0.005f;
            appController.OrSettings.ActiveMachine.Implement.Offsets.D = appController.OrVehicles.myRearImplement.Settings.Offsets.D;
            label21.Text = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }

        /// <summary>
        /// Lowers parameter 356 on the ops STU by 5 with a floor of 50, using the same
        /// read-modify-send steps as the plough buttons. There is no flgCanBasedSteering branch, so
        /// ops.myINC is always used.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
           try
            {
                float value = Convert.ToSingle(ops.myINC.QueryParameter(ops.myINC.mySTU,
                                                     356,
                                                     typeof(float)));
                value -= 5.0f;
                value = Math.Max(value, 50.0f);
                var msg = ops.myINC.mySTU.SetParameterValue(
                    356,
                    IbsEcu.ParameterType.FLOAT,
                    value);
                appController.OrIBS.myIsoBus.Send(msg);
                this.label28.Text = appController.DisplayNumericValue(value, "%", 0);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set onland plough EHV gain", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        /// <summary>
        /// Raises ops parameter 356 by 5, capped at 200, and shows the sent value in label28.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            try
            {
                float value = Convert.ToSingle(ops.myINC.QueryParameter(ops.myINC.mySTU,
                                                     356,
                                                     typeof(float)));
                value += 5.0f;
                value = Math.Min(value, 200.0f);
                var msg = ops.myINC.mySTU.SetParameterValue(
                    356,
                    IbsEcu.ParameterType.FLOAT,
                    value);
                appController.OrIBS.myIsoBus.Send(msg);
                this.label28.Text = appController.DisplayNumericValue(value, "%", 0);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set onland plough EHV gain", EntryType.Error, EntryId.FailureToSetProperty);
            }

        }

        /// <summary>
        /// Lowers ops parameter 358 by 5 with a floor of 50 and shows the sent value in label30.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            try
            {
                float value = Convert.ToSingle(ops.myINC.QueryParameter(ops.myINC.mySTU,
                                                     358,
                                                     typeof(float)));
                value -= 5.0f;
                value = Math.Max(value, 50.0f);
                var msg = ops.myINC.mySTU.SetParameterValue(
                    358,
                    IbsEcu.ParameterType.FLOAT,
                    value);
                appController.OrIBS.myIsoBus.Send(msg);
                this.label30.Text = appController.DisplayNumericValue(value, "%", 0);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set onland plough steering gain", EntryType.Error, EntryId.FailureToSetProperty);
            } 
        }

        /// <summary>
        /// Raises ops parameter 358 by 5, capped at 400. For example, 398 is sent as 400.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
             try
            {
                float value = Convert.ToSingle(ops.myINC.QueryParameter(ops.myINC.mySTU,
                                                     358,
                                                     typeof(float)));
                value += 5.0f;
                value = Math.Min(value, 400.0f);
                var msg = ops.myINC.mySTU.SetParameterValue(
                    358,
                    IbsEcu.ParameterType.FLOAT,
                    value);
                appController.OrIBS.myIsoBus.Send(msg);
                this.label30.Text = appController.DisplayNumericValue(value, "%", 0);
            }
            catch (Exception)
            {
                appController.OrDebug.Write("Failed to get/set onland plough steering gain", EntryType.Error, EntryId.FailureToSetProperty);
            }
        }

        /// <summary>
        /// Opens the onland plough wizard. With CAN steering it first requires ops and its STU to
        /// be ready and the STU type to be ONLAND_PLOUGH.
        /// </summary>
        private void btnOPWizard_Click(object sender, EventArgs e)
        {
            if (flgCanBasedSteering)
            {
                if (!ops.Ready || !ops.myINC.IsStuReady)
                {
                    appController.ShowMessageBox("msgSteeringControllerNotReady", null, MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (ops.myINC.mySTU.ApplicationType != IbsStuApplicationType.ONLAND_PLOUGH)
                    {
                        appController.ShowMessageBox("msgInvalidStuType", null, MessageBoxButtons.OK,
                                                     MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
                // As with the other wizards, auto-steer must be disabled successfully first.
                // Machine settings are saved after the wizard closes, whatever its result.
                if (appController.DisableAutoSteer(true))
                {
                    var frm = new Wizards.wizOnlandPlough(appController);
                    frm.ShowDialog();
                    appController.OrSettings.SaveMachineSettings(true);
                }
        }

        private void btnOPCenter_Click(object sender, EventArgs e)
        {
            appController.OrNavigation.ManualCenter();      
        }

        /// <summary>
        /// Clicking the picture toggles ops.ReverseDirection and redraws it so the image shows the
        /// new direction.
        /// </summary>
        private void pctOnlandPlough_Click(object sender, EventArgs e)
        {
            ops.ReverseDirection = !ops.ReverseDirection;
            setOnlandPloughPicture();
        }

        /// <summary>
        /// Sets the dual-axle controls from dxs.WheelSteeringMode. Only FrontAndRear enables the
        /// rear gain buttons (button1, button2) and shows the rear parameter-set label.
        /// </summary>
        private void displayDualAxleSteeringMode()
        {
            var canBasedDualAxleSteering = dxs;

            // The label text is fixed English per mode. A mode with no case here leaves the
            // enabled states and the text as they were.
            switch (canBasedDualAxleSteering.WheelSteeringMode)
            {
                case SteeringStatus.FrontAndRear:

                    button1.Enabled = true;
                    button2.Enabled = true;
                    lblDualAxleRearPrmSet.Visible = true;
                    label14.Text = "Four-wheel Steering (independent)";
                    break;
                case SteeringStatus.FourWheelSteering:
                    button1.Enabled = false;
                    button2.Enabled = false;
                    lblDualAxleRearPrmSet.Visible = false;
                    label14.Text = "Four-wheel Steering (linked)";
                    break;
                case SteeringStatus.Crabsteering:
                    button1.Enabled = false;
                    button2.Enabled = false;
                    lblDualAxleRearPrmSet.Visible = false;
                    label14.Text = "Crab Steering";
                    break;
                case SteeringStatus.Normal:
                    button1.Enabled = false;
                    button2.Enabled = false;
                    lblDualAxleRearPrmSet.Visible = false;
                    label14.Text = "Two-wheel Steering";
                    break;
            }
            // The colour follows the enabled state: maroon when enabled, dim gray when disabled.
            this.button1.BackColor = button1.Enabled ? Color.FromName("Maroon") : Color.FromName("DimGray");
            // button2 copies button1's colour, which works because both are always enabled or
            // disabled together above.
            this.button2.BackColor = button1.BackColor;
        }

        /// <summary>
        /// Lowers the front axle PID gain on dxs by STEPSIZE_GAIN and shows it times 100 as a
        /// percentage.
        /// </summary>
        private void button19_Click_1(object sender, EventArgs e)
        {
            dxs.frontAxlePid.Gain_Amplifier -= STEPSIZE_GAIN;
            this.lblDualAxleFrontGain.Text = appController.DisplayNumericValue(dxs.frontAxlePid.Gain_Amplifier * 100.0f, "%", 0);
        }

        /// <summary>
        /// Raises the front axle PID gain on dxs by STEPSIZE_GAIN.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            dxs.frontAxlePid.Gain_Amplifier += STEPSIZE_GAIN;
            this.lblDualAxleFrontGain.Text = appController.DisplayNumericValue(dxs.frontAxlePid.Gain_Amplifier * 100.0f, "%", 0);
        }

        /// <summary>
        /// Lowers the rear axle PID gain. These buttons are enabled only in FrontAndRear mode.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            dxs.rearAxlePid.Gain_Amplifier -= STEPSIZE_GAIN;
            this.lblDualAxleRearGain.Text = appController.DisplayNumericValue(dxs.rearAxlePid.Gain_Amplifier * 100.0f, "%", 0);        
        }

        /// <summary>
        /// Raises the rear axle PID gain by STEPSIZE_GAIN and refreshes lblDualAxleRearGain.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            dxs.rearAxlePid.Gain_Amplifier += STEPSIZE_GAIN;
            this.lblDualAxleRearGain.Text = appController.DisplayNumericValue(dxs.rearAxlePid.Gain_Amplifier * 100.0f, "%", 0);
        }

        /// <summary>
        /// Steps through the steering modes in a fixed cycle: Normal, FrontAndRear,
        /// FourWheelSteering, Crabsteering, then back to Normal.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            var canBasedDualAxleSteering = dxs;
            switch (canBasedDualAxleSteering.WheelSteeringMode)
            {
                case SteeringStatus.Normal:
                    canBasedDualAxleSteering.WheelSteeringMode = SteeringStatus.FrontAndRear;
                    break;
                case SteeringStatus.FrontAndRear:
                    canBasedDualAxleSteering.WheelSteeringMode = SteeringStatus.FourWheelSteering;
                    break;
                case SteeringStatus.FourWheelSteering:
                    canBasedDualAxleSteering.WheelSteeringMode = SteeringStatus.Crabsteering;
                    break;
                case SteeringStatus.Crabsteering:
                    canBasedDualAxleSteering.WheelSteeringMode = SteeringStatus.Normal;
                    break;
            }
            // The display refresh has to follow the mode change so that the rear controls are
            // enabled or disabled to match.
            displayDualAxleSteeringMode();
        }

        /// <summary>
        /// Moves the tractor's Offsets.D by -0.005 m and copies it into ActiveMachine.Tractor.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myTractor.Settings.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D - 0.005f;
            appController.OrSettings.ActiveMachine.Tractor.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D;
            // The label reads the ActiveMachine copy, which equals the live value because it was
            // just assigned.
            lblFrontCenterOffset.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Tractor.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }

        /// <summary>
        /// Moves the tractor's Offsets.D by +0.005 m in the same way and refreshes
        /// lblFrontCenterOffset.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            appController.OrVehicles.myTractor.Settings.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D + 0.005f;
            appController.OrSettings.ActiveMachine.Tractor.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D;
            lblFrontCenterOffset.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Tractor.Offsets.D, LengthUnit.Meter, LengthUnit.Centimeter, 3);
        }
    }
}
