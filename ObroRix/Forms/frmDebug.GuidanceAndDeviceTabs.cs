/*
 * Links the debug form's guidance and device tabs to the running controller in both directions.
 * Change handlers copy values from spinners, check boxes and combo boxes into live objects such as
 * dxs, pis and scu, and into the active machine's settings. The updateStatus_ and update methods
 * read live state back into labels. The initTab_ methods fill controls from current settings and
 * set the interval and enabled state of the shared tmrLabelUpdate timer, so each tab picks its own
 * refresh rate. Many handlers first check the guidance type or a null field, so each object is
 * only written while it is in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mivatix.Crs;
using Mivatix.Nav;
using Mivatix.Dbg;
using Mivatix.Lic;
using Mivatix.Scu;
using Mivatix.Web;
using Mivatix.Sensor;
using Mivatix.Common;
using Mivatix.Digi;
using static Mivatix.Eldavo.SteeringController;

namespace ObroRix.Forms
{
    public partial class frmDebug : Form
    {
        /// <summary>
        /// Acts only under dual-axle main guidance. The new state goes first to the live front
        /// range limiter on dxs and is then copied from the limiter into the active machine's
        /// DualAxle settings, so the saved value is exactly what the limiter took.
        /// </summary>
        private void chkFrontRangeLimiter_CheckedChanged(object sender, EventArgs e)
        {
            // The guard keeps dxs from being used under any other main guidance type, and the
            // change is ignored there.
            if (_controller.OrNavigation.TypeOfMain != GuidanceType.DualAxleSteering) { return; }

            dxs.frontRangeLimiter.Active = chkFrontRangeLimiter.Checked;

            _controller.OrSettings.ActiveMachine.DualAxle.FrontRangeLimiter.Active = dxs.frontRangeLimiter.Active;
        }

        private void numFrontSteerRangeMin_ValueChanged(object sender, EventArgs e)
        {
            if (_controller.OrNavigation.TypeOfMain != GuidanceType.DualAxleSteering) { return; }

            // The (int) cast truncates the spinner's decimal toward zero, so 12.7 becomes 12. The
            // settings copy reads the truncated value back from the limiter.
            dxs.frontRangeLimiter.Min = (int)numFrontSteerRangeMin.Value;

            _controller.OrSettings.ActiveMachine.DualAxle.FrontRangeLimiter.Min = dxs.frontRangeLimiter.Min;
        }

        private void numFrontSteerRangeMax_ValueChanged(object sender, EventArgs e)
        {
            if (_controller.OrNavigation.TypeOfMain != GuidanceType.DualAxleSteering) { return; }

            // Same path as the minimum. Nothing here checks the maximum against the minimum, so
            // any ordering rule depends on the spinners' own limits.
            dxs.frontRangeLimiter.Max = (int)numFrontSteerRangeMax.Value;

            _controller.OrSettings.ActiveMachine.DualAxle.FrontRangeLimiter.Max = dxs.frontRangeLimiter.Max;
        }

        private void numFrontInputErrorMax_ValueChanged(object sender, EventArgs e)
        {
            if (_controller.OrNavigation.TypeOfMain != GuidanceType.DualAxleSteering) { return; }

            // Unlike Min and Max, InputLimit keeps the fraction because it is cast to float rather
            // than int.
            dxs.frontRangeLimiter.InputLimit = (float)numFrontInputErrorMax.Value;

            _controller.OrSettings.ActiveMachine.DualAxle.FrontRangeLimiter.InputLimit = dxs.frontRangeLimiter.InputLimit;
        }

        private void numFrontSampleTime_ValueChanged(object sender, EventArgs e)
        {
            if (_controller.OrNavigation.TypeOfMain != GuidanceType.DualAxleSteering) { return; }

            // The PID sample time is saved as FrontUpdateRate, so the live controller and the
            // stored setting hold the same integer.
            dxs.frontAxlePid.SampleTime = (int)numFrontSampleTime.Value;

            _controller.OrSettings.ActiveMachine.DualAxle.FrontUpdateRate = dxs.frontAxlePid.SampleTime;
        }


        /// <summary>
        /// Fills the lblSS labels from ss when it is set, and otherwise from ops, so ss wins if
        /// both exist. The ops branch shows the four sensor readings with two decimals and a V
        /// suffix, so 2.5 shows as "2.50 V", while the ss branch uses plain ToString. If neither is
        /// set, the labels keep their earlier text.
        /// </summary>
        private void updateStatus_SideShift()
        {
            if (ss != null)
            {
                lblSSHasSensor.Text = ss.HasSensor.ToString();
                lblSSHasAutoCenter.Text = ss.HasAutoCenter.ToString();
                lblSSSensorLeft.Text = ss.SensorLeft.ToString();
                lblSSSensorRight.Text = ss.SensorRight.ToString();
                lblSSSensorCenter.Text = ss.SensorCenter.ToString();
                lblSSSensorValue.Text = ss.SensorValue.ToString();
                lblSSValveOutput.Text = ss.ValveOutput.ToString();
                lblSSIsPropSteering.Text = ss.IsCanPropSteering.ToString();
            }
            else if (ops != null)
            {
                lblSSHasSensor.Text = ops.HasSensor.ToString();
                lblSSHasAutoCenter.Text = ops.HasAutoCenter.ToString();
                lblSSSensorLeft.Text = string.Format("{0:F2} V", ops.SensorLeft);
                lblSSSensorRight.Text = string.Format("{0:F2} V", ops.SensorRight);
                lblSSSensorCenter.Text = string.Format("{0:F2} V", ops.SensorCenter);
                lblSSSensorValue.Text = string.Format("{0:F2} V", ops.SensorValue);
                lblSSValveOutput.Text = ops.ValveOutput.ToString();
                lblSSIsPropSteering.Text = ops.IsCanPropSteering.ToString();
            }
            else
            {
                /* do nothing here */
            }
        }

        private void updateStatus_FieldCtrl()
        {
            lblIsSprayerSwath.Text = _controller.OrFields.IsSprayerSwath.ToString();
            // Reads ActiveField directly, so this method needs an active field to be assigned.
            lblHasBoundary.Text = _controller.OrFields.ActiveField.HasContour.ToString();
            lblInBoundary.Text = _controller.OrFields.InField.ToString();
            lblInHeadlandZone.Text = _controller.OrFields.InHeadlandDetection.InsideZone.ToString();
            // Shows True only when detection on that side is active, the implement is set to have
            // a headland CAN signal, and the output state is on. The && chain short-circuits, so
            // the implement settings are read only while detection on that side is active.
            lblInHeadlandFront.Text = (_controller.OrFields.InHeadlandDetection.Front.Active && _controller.OrVehicles.myFrontImplement.Settings.HasHeadlandCanSignal && _controller.OrFields.InHeadlandDetection.Front.OutputState).ToString();
            lblInHeadlandRear.Text = (_controller.OrFields.InHeadlandDetection.Rear.Active && _controller.OrVehicles.myRearImplement.Settings.HasHeadlandCanSignal && _controller.OrFields.InHeadlandDetection.Rear.OutputState).ToString();
        }

        /// <summary>
        /// Loads two check boxes from controller flags and resets the passive implement gain
        /// spinner to 1.0. If that changes the value, numPisGain_ValueChanged runs and pushes 1.0
        /// into pis under passive implement guidance.
        /// </summary>
        private void initTab_NavCtrl()
        {
            chkResetPI.Checked = _controller.OrFields.ResetControllerOnEvent;
            chkHeadingForSafeMode.Checked = _controller.OrNavigation.UseHeadingInvalidForSafeMode;

            // The refresh is 200 ms. Unlike initTab_MCU and initTab_CAN, this method leaves the
            // timer's Enabled state as it was.
            numPisGain.Value = 1.0m;

            // update display
            tmrLabelUpdate.Interval = 200;
        }

        private void chkResetPI_CheckedChanged(object sender, EventArgs e)
        {
            _controller.OrFields.ResetControllerOnEvent = chkResetPI.Checked;
        }

        private void numOffTrackHeadingScale_ValueChanged(object sender, EventArgs e)
        {
            _controller.OrFields.OffTrackHeadingScale = (float)numOffTrackHeadingScale.Value;
        }

        private void chkHeadingForSafeMode_CheckedChanged(object sender, EventArgs e)
        {
            _controller.OrNavigation.UseHeadingInvalidForSafeMode = chkHeadingForSafeMode.Checked;
        }

        private void chkZeroSpeedControl_CheckedChanged(object sender, EventArgs e)
        {
            // The zero-speed flag reaches the PID only when ts exists. Otherwise the check box
            // changes nothing.
            if (ts != null)
            {
                ts.PID.EnableZeroSpeedSteering = chkZeroSpeedControl.Checked;
            }
        }

        private void updateStatus_Navigation()
        {
        }

        private void updatePigOffset()
        {
            // Shown only when Aux1 guidance is a passive implement, since pis is read only in that
            // mode.
            if (_controller.OrNavigation.TypeOfAux1 != GuidanceType.PassiveImplement) { return; }

            // Two decimals, so 0.1234 reads "0.12".
            lblPigOffset.Text = string.Format("{0:F2}", pis.PassiveSteeringValue);
        }

        private void numPisGain_ValueChanged(object sender, EventArgs e)
        {
            if (_controller.OrNavigation.TypeOfAux1 != GuidanceType.PassiveImplement) { return; }

            // Both pis spinners store their value as float only under passive implement guidance.
            // Changes made under another guidance type are dropped, not kept for later.
            pis.Gain = (float)numPisGain.Value;
        }

        private void numPisAg_ValueChanged(object sender, EventArgs e)
        {
            if (_controller.OrNavigation.TypeOfAux1 != GuidanceType.PassiveImplement) { return; }

            pis.Agressiveness = (float)numPisAg.Value;
        }

        private void updateCrabOffset()
        {
            // DogWalkAngle is converted from radians to degrees with 180/π. An angle of 0.1 rad
            // shows as "5.7" at one decimal, and the offset is shown with two decimals.
            lblCrabOffset.Text = string.Format("{0:F2}", _controller.OrVehicles.myTractor.DogWalkOffset);
            lblCrabAngle.Text = string.Format("{0:F1}", _controller.OrVehicles.myTractor.DogWalkAngle * (180.0 / Math.PI));
        }

        /// <summary>
        /// Returns early unless a steering unit type is configured, ibs is set and the tractor
        /// navigation ECU reports a steering unit. Only after all three checks is mySTU read.
        /// </summary>
        private void updateStatus_SteerControl()
        {
            if (_controller.OrSettings.ActiveMachine.IsoBus.SteerCtrl.Type == IbsStuHardwareType.None) { return; }
            if (ibs == null) { return; }

            if (!_controller.OrIBS.myTNC.HasSTU) { return; }

            // Shows the hardware type the unit reports, as its raw byte. The switch below picks
            // labels by the configured type, so the two values can differ.
            lblScHwType.Text = string.Format("{0}", (byte)_controller.OrIBS.myTNC.mySTU.HardwareType);

            switch (_controller.OrSettings.ActiveMachine.IsoBus.SteerCtrl.Type)
            {
                case IbsStuHardwareType.None:
                    break;

                case IbsStuHardwareType.ChallengerMtBseries:
                    // This type reads its own status message, whose fields fill the same labels.
                    // No colours are set for it, and the run LED button is cleared.
                    var msg_cem = _controller.OrIBS.myTNC.mySTU.msgMTxxxBGuidanceStatus;
                    
                    // Each curvature label shows ibs's steering value with two decimals, followed
                    // by the unit's raw curvature in parentheses, such as "0.35 (120)".
                    lblScDC.Text = string.Format("{0:F2} ({1})", ibs.DesiredSteeringValue, _controller.OrIBS.myTNC.mySTU.DesiredCurvature);
                    lblScEC.Text = string.Format("{0:F2} ({1})", ibs.EstimatedSteeringValue, _controller.OrIBS.myTNC.mySTU.EstimatedCurvature);

                    lblScITS.Text = ibs.CommandStatus.ToString();
                    lblScMSL.Text = msg_cem.RoadModes.ToString();
                    lblScRRCS.Text = msg_cem.GearCorrect.ToString();
                    lblScSIPS.Text = msg_cem.SteeringWheel.ToString();
                    lblScSSR.Text = msg_cem.SystemReadiness.ToString();

                    rdbRunLed.Checked = false;
                    break;

                case IbsStuHardwareType.OceanInstrument:

                    // Only curvature and readiness are updated for this type. The ITS, MSL, RRCS
                    // and SIPS labels and the run LED keep whatever they last showed.
                    lblScDC.Text = string.Format("{0:F2} ({1})", ibs.DesiredSteeringValue, _controller.OrIBS.myTNC.mySTU.DesiredCurvature);
                    lblScEC.Text = string.Format("{0:F2} ({1})", ibs.EstimatedSteeringValue, _controller.OrIBS.myTNC.mySTU.EstimatedCurvature);
                    lblScSSR.Text = _controller.OrIBS.myTNC.mySTU.ReadyToSteer.ToString();
                    break;

                // These types share the GuidanceStatus message. Each status label turns green for
                // its one good value and red for every other value.
                case IbsStuHardwareType.CrystalEngStd:
                case IbsStuHardwareType.SteeringControlModule:
                case IbsStuHardwareType.CrystalInternational:
                case IbsStuHardwareType.BoschTMindustrial:
                case IbsStuHardwareType.Trimble_Iso11783ToJ1939_GS2_Proto:
                case IbsStuHardwareType.Trimble_Iso11783ToAux2_Gs3:
                case IbsStuHardwareType.Trimble_Gs3_Less_Jbus:
                case IbsStuHardwareType.BoschTM2:
                case IbsStuHardwareType.FendtAbs:
                case IbsStuHardwareType.FendtAbs2:
                case IbsStuHardwareType.BoschTMindustrial2:
                case IbsStuHardwareType.BoschMD20:
                case IbsStuHardwareType.FendImx:

                    var msg = _controller.OrIBS.myTNC.mySTU.GuidanceStatus;

                    lblScDC.Text = string.Format("{0:F2} ({1})", ibs.DesiredSteeringValue, _controller.OrIBS.myTNC.mySTU.DesiredCurvature);
                    lblScEC.Text = string.Format("{0:F2} ({1})", ibs.EstimatedSteeringValue, _controller.OrIBS.myTNC.mySTU.EstimatedCurvature);

                    lblScITS.Text = ibs.CommandStatus.ToString();
                    lblScITS.ForeColor = ibs.CommandStatus == CurvatureCommandStatus.IntendedToSteer ? Color.Green : Color.Red;
                    lblScMSL.Text = msg.MechanicalSystemLockout.ToString();
                    lblScMSL.ForeColor = msg.MechanicalSystemLockout == MechanicalSystemLockoutType.NotActive ? Color.Green : Color.Red;
                    lblScRRCS.Text = msg.RequestResetCommand.ToString();
                    lblScRRCS.ForeColor = msg.RequestResetCommand == RequestResetCommandStatus.ResetNotRequired ? Color.Green : Color.Red;
                    lblScSIPS.Text = msg.SteeringInputPosition.ToString();
                    lblScSIPS.ForeColor = msg.SteeringInputPosition == SteeringInputPositionStatus.CorrectPosition ? Color.Green : Color.Red;
                    lblScSSR.Text = msg.SteeringSystemReadiness.ToString();
                    lblScSSR.ForeColor = msg.SteeringSystemReadiness == SteeringSystemReadinessType.SystemIsReady ? Color.Green : Color.Red;

                    rdbRunLed.Checked = _controller.OrIBS.myTNC.mySTU.EcuStatus.RunLed;
                    // The run LED turns green when set and black when clear, not red like the
                    // status labels.
                    rdbRunLed.ForeColor = _controller.OrIBS.myTNC.mySTU.EcuStatus.RunLed ? Color.Green : Color.Black;
                    break;
            }
        }

        private void updateStatus_SectionControl()
        {
            // scu stays null until btnScuObjRef_Click binds it, so nothing is shown before that.
            if (scu == null) { return; }

            // The "D" format prints the plain integer count with no padding or separators.
            lblPolygons.Text = scu.NumPolygons.ToString("D");
            chkSmartSwitchActiveState.Checked = scu.Active;
        }

        /// <summary>
        /// Binds scu to the ISOBUS section controller. It then disables itself and enables the boom
        /// source buttons, which become usable only once scu has been set here.
        /// </summary>
        private void btnScuObjRef_Click(object sender, EventArgs e)
        {
            if (_controller.OrIBS.mySectionController != null)
            {
                this.scu = _controller.OrIBS.mySectionController;

                btnScuObjRef.Enabled = false;
                btnScuXmlConfig.Enabled = true;
                btn15sections.Enabled = true;
                btn48sections.Enabled = true;
                btn150sections.Enabled = true;
            }
            else
            {
                // When no section controller exists, scu stays unbound and the buttons keep their
                // state, so the user can try again later.
                MessageBox.Show(this, "The Section Controller is not initialized!");
            }
        }

        private void btnScuXmlConfig_Click(object sender, EventArgs e)
        {
            // Selects the XML boom configuration and then disables the listed source buttons, so
            // the choice is made once from these controls.
            scu.Debug_UseBoomConfigXml();

            btnScuXmlConfig.Enabled = false;
            btn15sections.Enabled = false;
            btn48sections.Enabled = false;
        }

        private void btn15sections_Click(object sender, EventArgs e)
        {
            // The argument is the section count of the hard-coded boom. The three buttons differ
            // only in this count: 15, 48 or 150. Each one disables every boom source button
            // afterwards.
            scu.Debug_UseHardCodedBoom(15);

            btnScuXmlConfig.Enabled = false;
            btn15sections.Enabled = false;
            btn48sections.Enabled = false;
            btn150sections.Enabled = false;
        }

        private void btn48sections_Click(object sender, EventArgs e)
        {
            scu.Debug_UseHardCodedBoom(48);

            btnScuXmlConfig.Enabled = false;
            btn15sections.Enabled = false;
            btn48sections.Enabled = false;
            btn150sections.Enabled = false;
        }

        private void btn150sections_Click(object sender, EventArgs e)
        {
            scu.Debug_UseHardCodedBoom(150);

            btnScuXmlConfig.Enabled = false;
            btn15sections.Enabled = false;
            btn48sections.Enabled = false;
            btn150sections.Enabled = false;
        }

        private void numOverlap_ValueChanged(object sender, EventArgs e)
        {
            // The spinner holds a percent and scu takes a fraction, so 25 becomes 0.25.
            scu.Overlap = (float)numOverlap.Value / 100.0f;
        }

        private void numTEnable_ValueChanged(object sender, EventArgs e)
        {
            // TEnable and TDisable are passed on as float without scaling, unlike Overlap.
            scu.TEnable = (float)numTEnable.Value;
        }

        private void numTDisable_ValueChanged(object sender, EventArgs e)
        {
            scu.TDisable = (float)numTDisable.Value;
        }

        /// <summary>
        /// Uses Click rather than CheckedChanged, so only a user click calls the activate switch.
        /// When updateStatus_SectionControl sets Checked from scu.Active, Click is not raised, so
        /// the refresh does not toggle the controller.
        /// </summary>
        private void chkSmartSwitchActiveState_Click(object sender, EventArgs e)
        {
            _controller.OrIBS.SectionControllerActivateSwitch();
        }

        private void OnExternalMainGoEvent(object sender, bool flag)
        {
            // Each of the five external event handlers shows the flag it receives as True or False
            // through setText. They differ only in the label they write.
            setText(lblExtGoMain, flag.ToString());
        }

        private void OnExternalAuxGoEvent(object sender, bool flag)
        {
            setText(lblExtGoAux, flag.ToString());
        }

        private void OnOperationModeEvent(object sender, bool flag)
        {
            setText(lblExtOpMode, flag.ToString());
        }

        private void OnExternalStopEvent(object sender, bool flag)
        {
            setText(lblExtStop, flag.ToString());
        }

        private void OnExternalDriveEvent(object sender, bool flag)
        {
            setText(lblExtDrive, flag.ToString());
        }

        private void updateStatus_ExtEvents()
        {
            // Sets four labels to "False" whatever the current event state is. The event handlers
            // overwrite them when events arrive.
            lblExtGoMain.Text = false.ToString();
            lblExtGoAux.Text = false.ToString();
            lblExtDrive.Text = false.ToString();
            lblExtStop.Text = false.ToString();
        }

        private void chkOperationMode_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the check box state straight into the external events flag, with no guidance
            // type guard.
            _controller.OrExternalEvents.OperationMode = chkOperationMode.Checked;
        }

        private void updateStatus_IMU()
        {
            // Returns without touching labels unless the IBS reports a tractor IMU.
            if (!_controller.OrIBS.HasTractorIMU) { return; }

            lblImuStatus.Text = _controller.OrIBS.myTNC.myIMU.Status.ToString();
            // IMU angles get a ° suffix with no conversion, and rates get °/s.
            lblImuRoll.Text = string.Format("{0:F2}°", _controller.OrIBS.myTNC.myIMU.Roll);
            lblImuPitch.Text = string.Format("{0:F2}°", _controller.OrIBS.myTNC.myIMU.Pitch);
            lblImuYaw.Text = string.Format("{0:F2}°", _controller.OrIBS.myTNC.myIMU.Yaw);
            lblImuRollRate.Text = string.Format("{0:F2}°/s", _controller.OrIBS.myTNC.myIMU.RollRate);
            lblImuPitchRate.Text = string.Format("{0:F2}°/s", _controller.OrIBS.myTNC.myIMU.PitchRate);
            lblImuYawRate.Text = string.Format("{0:F2}°/s", _controller.OrIBS.myTNC.myIMU.YawRate);
            lblImuTicks.Text = string.Format("{0}", _controller.OrIBS.myTNC.myIMU.Runtime);
            // GpsHeading is in radians and is turned into degrees before the compare. A heading of
            // π/2 gives 90.00°, and with an IMU yaw of 88.50 the difference reads 1.50°.
            float gpsYawDeg = _controller.OrVehicles.myTractor.GpsHeading.Value * (float)(180.0 / Math.PI);
            lblMainYaw.Text = string.Format("{0:F2}°", gpsYawDeg);
            lblMainYawDiff.Text = string.Format("{0:F2}°", gpsYawDeg - _controller.OrIBS.myTNC.myIMU.Yaw);
        }

        private void btnSendGpsCommand_Click(object sender, EventArgs e)
        {
            // Only empty or null text is held back. Whitespace is still sent as typed.
            if (!string.IsNullOrEmpty(txtGpsCommand.Text))
            {
                _controller.OrGPS.Send(txtGpsCommand.Text);
            }
        }

        private void updateStatus_POS()
        {
            // For the front implement only DRP is shown. The tractor always shows ARP, NRP and
            // DRP, and the rear implement shows all three only when present.
            if ( _controller.OrVehicles.HasFrontImplement )
            {
                showPositionString( _controller.OrVehicles.myFrontImplement.DRP , lblPos_FrontDRP );
            }

            showPositionString( _controller.OrVehicles.myTractor.ARP, lblPos_TractorARP);
            showPositionString( _controller.OrVehicles.myTractor.NRP, lblPos_TractorNRP);
            showPositionString( _controller.OrVehicles.myTractor.DRP, lblPos_TractorDRP);

            if ( _controller.OrVehicles.HasRearImplement )
            {
                showPositionString( _controller.OrVehicles.myRearImplement.ARP, lblPos_RearARP);
                showPositionString( _controller.OrVehicles.myRearImplement.NRP, lblPos_RearNRP);
                showPositionString( _controller.OrVehicles.myRearImplement.DRP, lblPos_RearDRP);
            }
        }

        private void showPositionString( Cartesian pos , Label label )
        {
            // Each axis is right-aligned in 8 characters with three decimals, so 12.5 becomes "
            // 12.500" and the columns line up across labels.
            label.Text = string.Format("{0,8:F3} {1,8:F3} {2,8:F3}", pos.X, pos.Y, pos.Z);
        }
        /// <summary>
        /// Fills the PID spinners from the current manifold gains. Setting Value raises the
        /// matching ValueChanged handler, which writes the same gain back. NumericUpDown throws if
        /// a gain lies outside the spinner's Minimum to Maximum range.
        /// </summary>
        private void initTab_EHV()
        {
            if (ws != null)
            {
                numGainP.Value = (decimal)ws.WheelController.manifoldCfg.PGain;
                numGainI.Value = (decimal)ws.WheelController.manifoldCfg.IGain;
                numGainD.Value = (decimal)ws.WheelController.manifoldCfg.DGain;
            }

            if (ds != null)
            {
                numGainP_disk.Value = (decimal)ds.WheelController.manifoldCfg.PGain;
                numGainI_disk.Value = (decimal)ds.WheelController.manifoldCfg.IGain;
                numGainD_disk.Value = (decimal)ds.WheelController.manifoldCfg.DGain;
            }
        }

        private void updateStatus_EHV()
        {
            if (ws == null) { return; }
            // The error is actual minus desired, so actual 1.25 and desired 1.00 give "0.250". A
            // negative value means the actual reading is below the desired one.
            float err = ws.WheelController.actualSensorValue - ws.WheelController.desiredSensorValue;

            lblDiff.Text = err.ToString("F3");
        }

        private void numGainP_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                // Each gain handler writes only when its target exists. The _disk handlers feed ds
                // in the same way.
                ws.WheelController.manifoldCfg.PGain = (float)numGainP.Value;
            }
        }

        private void numGainI_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.WheelController.manifoldCfg.IGain = (float)numGainI.Value;
            }
        }

        private void numGainD_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                ws.WheelController.manifoldCfg.DGain = (float)numGainD.Value;
            }
        }

        private void numGainP_disk_ValueChanged(object sender, EventArgs e)
        {
            if (ds != null)
            {
                ds.WheelController.manifoldCfg.PGain = (float)numGainP_disk.Value;
            }
        }

        private void numGainI_disk_ValueChanged(object sender, EventArgs e)
        {
            if (ds != null)
            {
                ds.WheelController.manifoldCfg.IGain = (float)numGainI_disk.Value;
            }
        }

        private void numGainD_disk_ValueChanged(object sender, EventArgs e)
        {
            if (ds != null)
            {
                ds.WheelController.manifoldCfg.DGain = (float)numGainD_disk.Value;
            }
        }

        private void numCorrectionScale_ValueChanged(object sender, EventArgs e)
        {
            if (ws != null)
            {
                // The spinner holds a percent and DelayCompensation a fraction, so 80 becomes 0.8.
                ws.WheelController.manifoldCfg.DelayCompensation = (float)numCorrectionScale.Value / 100.0f;
            }
        }

        private void initTab_MCU()
        {
            // The || chain short-circuits, so myTNC is read only when OrIBS is non-null and HasTNC
            // is true. Any missing link leads to the not-available branch.
            if ((_controller.OrIBS == null) || !_controller.OrIBS.HasTNC || !_controller.OrIBS.myTNC.HasMCU)
            {
                lblMCU_Available.Text = "Not available";
                // The type label still comes from the settings, so it shows even without a live
                // MCU.
                lblMCU_Type.Text = _controller.OrSettings.ActiveMachine.IsoBus.MachineCtrl.Type.ToString();
                lblMCU_DrivingDirection.Text = "N/A";
                lblMCU_AutoSteerButton.Text = "N/A";
                lblMCU_DayNightMode.Text = "N/A";
                lblMCU_SteeringMode.Text = "N/A";
                lblMCU_WheelBasedSpeed.Text = "N/A";
                // Stops the shared timer so the periodic MCU refresh does not run while no MCU is
                // there.
                tmrLabelUpdate.Enabled = false;
            }
            else
            {
                lblMCU_Available.Text = "Available";
                lblMCU_Type.Text = _controller.OrSettings.ActiveMachine.IsoBus.MachineCtrl.Type.ToString();

                // update display
                tmrLabelUpdate.Interval = 100;
                // The MCU tab refreshes every 100 ms, the fastest interval set in these initTab_
                // methods.
                tmrLabelUpdate.Enabled = true;
            }
        }

        private void updateStatus_MCU()
        {
            // Labels change only while the MCU is ready. Otherwise they keep their last text.
            if (_controller.OrIBS.myTNC.IsMcuReady)
            {
                lblMCU_DrivingDirection.Text = _controller.OrIBS.myTNC.myMCU.MachineDirection.ToString();
                lblMCU_AutoSteerButton.Text = _controller.OrIBS.myTNC.myMCU.AutoSteerButtonStatus.ToString();
                lblMCU_DayNightMode.Text = _controller.OrIBS.myTNC.myMCU.DayNightMode.ToString();
                lblMCU_SteeringMode.Text = _controller.OrIBS.myTNC.myMCU.WheelSteeringStatus.ToString();
                lblMCU_WheelBasedSpeed.Text = _controller.OrIBS.myTNC.myMCU.WheelBasedSpeed.ToString("F2");
            }
        }

        private void initTab_CAN()
        {
            // With no IBS object, every label gets a placeholder and the timer is stopped. The
            // early return keeps the IBS reads below from running.
            if (_controller.OrIBS == null)
            {
                lblCanbusStatus.Text = "offline";
                lblBusload.Text = "-";
                lblTimeSlotsAvailable.Text = "-";

                lblTractorNAV.Text = "-";
                lblTractorSTU.Text = "-";

                lblSectionCtrlAddress.Text = "-";
                lblSprayerCtrlAddress.Text = "-";

                lblTractorMCU.Text = "-";
                lblRCU.Text = "-";

                tmrLabelUpdate.Enabled = false;
                return;
            }

            lblCanbusStatus.Text = _controller.OrIBS.myIsoBus.Ready ? "online" : "offline";
            // Busload is shown raw here. updateStatus_CAN divides it by 100 with two decimals, so
            // a raw 1234 reads "1234%" here and "12.34%" after a refresh.
            lblBusload.Text = string.Format("{0}%", _controller.OrIBS.myCanCard.Busload);
            lblTimeSlotsAvailable.Text = _controller.OrIBS.myIsoBus.MyEventGen.AvailableTimeSlots.ToString();

            // Addresses print as two hex digits with a 0x prefix, so 28 reads "0x1C". Each sub-ECU
            // label is written only when that unit is ready, and otherwise keeps its earlier text.
            if (_controller.OrIBS.myTNC != null)
            {
                // TractorNAV ECU
                lblTractorNAV.Text = string.Format("0x{0:X2}", _controller.OrIBS.myTNC.SourceAddress);

                if (_controller.OrIBS.myTNC.IsStuReady)
                {
                    lblTractorSTU.Text = string.Format("0x{0:X2}", _controller.OrIBS.myTNC.mySTU.SourceAddress);
                }
                if (_controller.OrIBS.myTNC.IsImuReady)
                {
                    lblTractorIMU.Text = string.Format("0x{0:X2}", _controller.OrIBS.myTNC.myIMU.SourceAddress);
                }
                if (_controller.OrIBS.myTNC.IsMcuReady)
                {
                    lblTractorMCU.Text = string.Format("0x{0:X2}", _controller.OrIBS.myTNC.myMCU.SourceAddress);
                }
                if (_controller.OrIBS.myTNC.IsIoc2Ready)
                {
                    lblRCU.Text = string.Format("0x{0:X2}", _controller.OrIBS.myTNC.myIOC2.SourceAddress);
                }
            }

            // Fills the implement ECU labels in the same way as the tractor ones above.
            if (_controller.OrIBS.myINC != null)
            {
                // ImplementNAV ECU
                lblImplementNAV.Text = string.Format("0x{0:X2}", _controller.OrIBS.myINC.SourceAddress);

                if (_controller.OrIBS.myINC.IsStuReady)
                {
                    lblImplementSTU.Text = string.Format("0x{0:X2}", _controller.OrIBS.myINC.mySTU.SourceAddress);
                }
                if (_controller.OrIBS.myINC.IsImuReady)
                {
                    lblImplementIMU.Text = string.Format("0x{0:X2}", _controller.OrIBS.myINC.myIMU.SourceAddress);
                }
            }

            if (_controller.OrIBS.mySectionController != null)
            {
                lblSectionCtrlAddress.Text = string.Format("0x{0:X2}", _controller.OrIBS.mySectionController.SourceAddress);
                // The second label shows the section controller's partner address rather than an
                // address of its own.
                lblSprayerCtrlAddress.Text = string.Format("0x{0:X2}", _controller.OrIBS.mySectionController.PartnerAddress);
            }

            // update status with timer
            tmrLabelUpdate.Interval = 500;
            // The CAN tab refreshes every 500 ms.
            tmrLabelUpdate.Enabled = true;
        }

        private void updateStatus_CAN()
        {
            // update only the changing labels
            lblBusload.Text = string.Format("{0:F2}%", (float)_controller.OrIBS.myCanCard.Busload / 100.0f);
            // Reads OrIBS, myIsoBus and myCanCard with no null checks, so this method relies on
            // initTab_CAN having found an IBS object.
            lblTimeSlotsAvailable.Text = _controller.OrIBS.myIsoBus.MyEventGen.AvailableTimeSlots.ToString();
        }

        private void initTab_LookAhead()
        {
            // The combo item order must match the LookAheadType values. Setting SelectedIndex
            // raises cmbLookAheadTypeMain_SelectedIndexChanged, which sets the offset spinner
            // before the next line assigns the value that matches the type to it.
            cmbLookAheadTypeMain.SelectedIndex = (int)_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Type;

            // The one offset spinner edits Distance when the type is Fixed and Bias otherwise. The
            // same rule is used by cmbLookAheadTypeMain_SelectedIndexChanged and
            // numLookAheadOffset_ValueChanged.
            numLookAheadOffset.Value = (decimal)(_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Type == LookAheadType.Fixed ? _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Distance : _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Bias);
            numLookAheadGain.Value = (decimal)_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Gain;
            numLookAheadMax.Value = (decimal)_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Max;

            // The aux combo is set from the Disk configuration. Its spinner always shows Bias,
            // whatever the type.
            cmbLookAheadTypeAux.SelectedIndex = (int)_controller.OrSettings.ActiveMachine.Disk.lookaheadCfg.Type;
            numFixedLookAheadAux.Value = (decimal)_controller.OrSettings.ActiveMachine.Disk.lookaheadCfg.Bias;
        }

        private void updateStatus_LookAhead()
        {
            // Both actual distances are shown in metres with two decimals.
            lblActualLookAheadMain.Text = string.Format("{0:F2} m", _controller.OrFields.ActualLookAheadDistanceMain);
            lblActualLookAheadAux1.Text = string.Format("{0:F2} m", _controller.OrFields.ActualLookAheadDistanceAux1);
        }

        private void cmbLookAheadTypeMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast straight to LookAheadType, so index N selects enum value N.
            int i = cmbLookAheadTypeMain.SelectedIndex;

            // The type is stored before the offset spinner is set. Setting the spinner's value
            // raises numLookAheadOffset_ValueChanged, which already sees the new type and writes
            // to the matching field.
            _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Type = (LookAheadType)i;

            if (_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Type == LookAheadType.Fixed)
            {
                numLookAheadOffset.Value = (decimal)_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Distance;

                numLookAheadOffset.Enabled = true;
                // Fixed uses only the offset, so gain and max are disabled. Every other type
                // enables all three.
                numLookAheadGain.Enabled = false;
                numLookAheadMax.Enabled = false;
            }
            else
            {
                numLookAheadOffset.Value = (decimal)_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Bias;

                numLookAheadOffset.Enabled = true;
                numLookAheadGain.Enabled = true;
                numLookAheadMax.Enabled = true;
            }
        }

        private void cmbLookAheadTypeAux_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cmbLookAheadTypeAux.SelectedIndex;

            _controller.OrSettings.ActiveMachine.Disk.lookaheadCfg.Type = (LookAheadType)i;

            // The aux spinner is enabled only for combo index 0.
            numFixedLookAheadAux.Enabled = (i == 0);
        }

        private void numLookAheadOffset_ValueChanged(object sender, EventArgs e)
        {
            // Sends the value to Distance or Bias, whichever the current main type uses. Switching
            // types therefore keeps both stored values.
            if (_controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Type == LookAheadType.Fixed)
            {
                _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Distance = (float)numLookAheadOffset.Value;
            }
            else
            {
                _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Bias = (float)numLookAheadOffset.Value;
            }
        }

        private void numAdaptiveLookAheadGain_ValueChanged(object sender, EventArgs e)
        {
            // Gain and Max are written whatever the type, but their spinners are enabled only for
            // types other than Fixed.
            _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Gain = (float)numLookAheadGain.Value;
        }

        private void numAdaptiveLookAheadMax_ValueChanged(object sender, EventArgs e)
        {
            _controller.OrSettings.ActiveMachine.Steer.lookaheadCfg.Max = (float)numLookAheadMax.Value;
        }

        private void numFixedLookAheadAux_ValueChanged(object sender, EventArgs e)
        {
            // Always writes Bias on the Disk configuration, the only aux value this tab edits.
            _controller.OrSettings.ActiveMachine.Disk.lookaheadCfg.Bias = (float)numFixedLookAheadAux.Value;
        }
    }
}
