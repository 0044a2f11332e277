/*
 * Tuning-control code that prepares each steering panel, tracks the active guidance objects and
 * turns button presses into changes to gains, offsets and zones. setObjectReferences picks the
 * steering objects (ws, ts, ibs, dxs, ss, ps, psc, ds, dsc, ops) from the active machine's main
 * and auxiliary guidance and subscribes to their parameter-set events. The panel init methods then
 * read those objects into labels. The tuning flags decide which object a shared plus or minus
 * button changes. prmSetNumber is shared by the LED painters and is updated from event callbacks
 * through setText and invokeInvalidate, which move the work onto the UI thread when needed. Each
 * refreshTimer tick polls plough orientation and the IBS user gain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Mivatix.Common;
using Mivatix.Nav;
using Mivatix.Veh;
using ObroRix.Wizards;
using ObroRix.Forms;
using Mivatix.Dbg;

namespace ObroRix.UserControls
{
	public partial class ucTuning : System.Windows.Forms.UserControl
	{
		#region Private Methods

		/// <summary>
		/// Fills the ISOBUS tuning panel from ibs, so ibs must already be set by
		/// setObjectReferences, and decides whether the IBS-only gain controls and the polling
		/// timer are active.
		/// </summary>
		private void pnlTuningIsoBus_Init()
		{
			lblCenterOffset2.Text = Controller.GetResourceString("lblCenterOffset") + ":";
			lblGain.Text = Controller.GetResourceString("lblGain") + ":";
			lblHydraulics.Text = Controller.GetResourceString("lblHydraulics") + ":";
			lblSpeedGroup.Text = string.Format("{0} ({1}):", Controller.GetResourceString("lblSet"), Controller.GetResourceString("lblSpeed"));
			lblTractorCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
			lblWheelKuAmp.Text = appController.DisplayNumericValue(ibs.PID.Gain_Amplifier * 100f, "%", 0);
			// ActiveSet is zero-based and the LEDs are numbered 1 to 5, so set 0 lights the first
			// LED.
			prmSetNumber = ibs.PID.ActiveSet + 1;
			// These labels are drawn as LED rows by their Paint handlers, so their text is cleared
			// and the invalidate repaints them with the new prmSetNumber.
			lblWheelPrmSet.Text = "";
			lblWheelLineAcquisition.Text = "";
			lblWheelPrmSet.Invalidate();

			switch (ibs.PID.Settings.Type)
			{
				case ControllerType.ProportionalGain:
					lblWheelControllerType.Text = "front";
					break;
				case ControllerType.PID2Controller:
					lblWheelControllerType.Text = "advanced";
					break;
				default:
					lblWheelControllerType.Text = "?";
					break;
			}

			// The controller-type labels are only made visible off that terminal; on it they keep
			// whatever visibility they already have.
			if (!appController.IsSelvodexTerminal)
			{
				lblControllerType.Visible = true;
				lblWheelControllerType.Visible = true;
			}

			// Remenber stuff before start tuning
			prevCenterOffset = appController.OrVehicles.myTractor.Settings.Offsets.D;


			// Get STU state
			flgMivatixIbsSteering = appController.OrNavigation.Main.Ready && appController.OrIBS.myTNC.StuType == IbsStuHardwareType.MIVATIX;
			// The flag is true only when the main navigation is Ready and the TNC reports a
			// MIVATIX STU; the user-gain label, its buttons and the hydraulics label appear only
			// then.
			lblWheelZf.Visible = this.flgMivatixIbsSteering;
			this.btnEhvUserGainMin.Visible = this.flgMivatixIbsSteering;
			this.btnEhvUserGainPlus.Visible = this.flgMivatixIbsSteering;
			lblHydraulics.Visible = this.flgMivatixIbsSteering;

			// Hide Side shift information
			btnWheelCenterMin.Visible = false;
			// The side-shift center controls stay hidden on this panel whatever the steering type.
			lblWheelCenterPlus.Visible = false;
			lblWheelCenter.Visible = false;
			lblCenterOffset.Visible = false;

			// Update STU state
			updateIbsSteeringStatus();

			// Activate timer to get STU status
			refreshTimer.Enabled = this.flgMivatixIbsSteering;
		}

		/// <summary>
		/// Fills the dual-axle panel from dxs and the active machine's tractor and implement
		/// offsets; the front axle's active set drives the shared prmSetNumber used by both LED
		/// rows.
		/// </summary>
		private void pnlTuningDualAxle_Init()
		{
			label35.Text = Controller.GetResourceString("lblGain") + ":";
			label16.Text = Controller.GetResourceString("lblFront");
			label17.Text = Controller.GetResourceString("lblRear");
			label32.Text = string.Format("{0} ({1}):", Controller.GetResourceString("lblSet"), Controller.GetResourceString("lblSpeed"));
			label15.Text = Controller.GetResourceString("lblLineAcquisition") + ":";
			lblFrontCenterOffset.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Tractor.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
			lblRearCenterOffset.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Implement.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
			// Gain_Amplifier is held as a fraction and shown as a percentage, so 0.85 reads as 85
			// %.
			lblDualAxleFrontGain.Text = appController.DisplayNumericValue(dxs.frontAxlePid.Gain_Amplifier * 100f, "%", 0);
			lblDualAxleRearGain.Text = appController.DisplayNumericValue(dxs.rearAxlePid.Gain_Amplifier * 100f, "%", 0);
			prmSetNumber = dxs.frontAxlePid.ActiveSet + 1;
			lblDualAxleFrontPrmSet.Text = "";
			lblDualAxleRearPrmSet.Text = "";
			lblDualAxleLineAcquisition.Text = "";
			lblDualAxleFrontPrmSet.Invalidate();

			// Fills the rear LED label as well, though only the front label is invalidated here.
			displayDualAxleSteeringMode();
		}

		/// <summary>
		/// Copies the machine's twin-link auto-enable and auto-disable choices and the
		/// speed-limitation switch into the option checkboxes.
		/// </summary>
		private void pnlOptions_Init()
		{
			chkTwinLinkEnable.Checked = appController.OrSettings.ActiveMachine.AutoEnableTwin;
			chkTwinLinkDisable.Checked = appController.OrSettings.ActiveMachine.AutoDisableTwin;
			chkDisableSpeedLimitation.Checked = appController.OrNavigation.DisableSpeedLimitation;

			// When the auxiliary guidance, cast to int, equals this value, the auto-disable
			// checkbox is shown but locked.
			if ((int)appController.OrSettings.ActiveMachine.Guidance.Aux == 32768)
				chkTwinLinkDisable.Enabled = false;

			label25.Text = Controller.GetResourceString("lblLinkDisengageSignals");
			label26.Text = Controller.GetResourceString("lblLinkEngageSignals");
			label10.Text = Controller.GetResourceString("lblDisableSpeedLimit");
		}
		#endregion

		#region Timer Events

		/// <summary>
		/// Runs on the form timer, so it can touch controls directly, and only redraws plough
		/// pictures when the orientation flag has changed since the last draw.
		/// </summary>
		void refreshTimer_Tick(object sender, EventArgs e)
		{
			// Virtual Plough visibility
			if (implementGuidance == GuidanceType.HydraulicPlough)
			{
				float actualWidthMean;
				float center;

				// Update plough width and center offset
				if (flgCanBasedSteering)
				{
					// The CAN plough module reports width with the center offset included, so it
					// is subtracted; with ActualWidthMean 150 and CenterOffset 10 the label shows
					// 140, where the hydraulic branch below would show 160.
					center = psc.CenterOffset;
					actualWidthMean = psc.ActualWidthMean - center;

					// setPloughPicture also stores the new orientation in flgLeanToLeft, so the
					// image is redrawn once per change and not on every tick.
					if (psc.LeanToLeft != flgLeanToLeft)
						setPloughPicture();
				}
				else
				{
					center = ps.CenterOffset;
					actualWidthMean = ps.ActualWidthMean + center;

					if (ps.LeanToLeft != flgLeanToLeft)
						setPloughPicture();
				}

				lblPloughAverageWidth.Text = appController.DisplayNumericValue(actualWidthMean, LengthUnit.Centimeter, LengthUnit.Millimeter, 2);
				lblPloughCenterOffset.Text = appController.DisplayNumericValue(center, LengthUnit.Centimeter, LengthUnit.Millimeter, 2);
			}
            // Only the furrow side of the onland plough is watched; its picture is redrawn when
            // FurrowLeft differs from the stored flgFurrowLeft.
            if (implementGuidance == GuidanceType.OnlandPlough)
            {
                // Update onland plough
                if (ops.FurrowLeft != flgFurrowLeft)
                    setOnlandPloughPicture();
            }
			


			// Get information from IBS
			if (flgMivatixIbsSteering)
				updateIbsSteeringStatus();
		}

		#endregion

		#region Show panel

		/// <summary>
		/// Shows the named panel and hides the others among the control's direct children; panels
		/// are matched by Name, and the control takes the shown panel's height. If no name matches,
		/// every panel is hidden and the height stays as it was.
		/// </summary>
		void showPanel(Control panel)
		{
			// Toggle between tuning and page buttons
			foreach (Control p in Controls)
			{
				if (p is Panel)
				{
				    if (p.Name.Equals(panel.Name))
				    {
				        // The chosen panel is moved to the top-left corner so that all pages share
				        // the same place.
				        p.Location = new Point(0, 0);
				        p.Show();
				        Height = p.Height;
				    }
				    else
				    {
				        p.Hide();
				    }				    
				}
			}
		}

		#endregion

		#region private void setSize()

		private void setSize()
		{
			// Sizes the control to the tuning panel's height and to the full width of the
			// application client area.
			Height = pnlTuning.Height;
			Width = appController.ClientArea.Width;
		}
		#endregion		

		#region private void setText(Mivatix.Int.Control.Label control, string text)

		/// <summary>
		/// Sets a label's text from any thread; off the UI thread it calls itself again through
		/// Invoke, which waits until the UI thread has run the else branch.
		/// </summary>
		private void setText(Label control, string text)
		{
			// Use invoke when Guass Jordan is called via tramline recording:
			if (control.InvokeRequired) { SetTextCallback d = new SetTextCallback(setText); Invoke(d, new object[] { control, text }); }
			else { control.Text = text; }
		}

		#endregion

		#region private void setLabelCulture()
		/// <summary>
		/// Sets the language for UI elements.
		/// </summary>
		private void setLabelCulture()
		{
			// Page selection
			this.btnTractor.Text = Controller.GetResourceString("lblTractor").ToUpper();
			// Button captions are shown in upper case, whatever the case of the resource string.
			this.btnImplement.Text = Controller.GetResourceString("lblImplement").ToUpper();
		}
		#endregion

		#region private void setButtonImages()
		/// <summary>
		/// Loads the button icons from resources; several buttons share the same calibration and
		/// center images.
		/// </summary>
		private void setButtonImages()
		{
			// Options panel
			this.btnOptions.Image = Controller.GetResourceBitmap("0631.png");

			// Gerte vom Typ Wheel:
			this.btnWheelCalibration.Image = Controller.GetResourceBitmap("pAdjust.png");

			// Gerte vom Typ Side-Shift
			this.btnSSCenter.Image = Controller.GetResourceBitmap("0015.png");
			this.btnSSCalibrate.Image = Controller.GetResourceBitmap("pAdjust.png");

			// Gerte vom Typ Disk:
			this.btnDiskWizard.Image = Controller.GetResourceBitmap("pAdjust.png");

			// Gerte vom Typ Pflug:
			this.btnPloughCenter.Image = Controller.GetResourceBitmap("0015.png");
			this.btnPloughWizard.Image = Controller.GetResourceBitmap("pAdjust.png");
			this.btnPloughAutoCal.Image = Controller.GetResourceBitmap("0808.png");

			// Gerte vom Typ OnlandPlough:
			this.btnOPCenter.Image = Controller.GetResourceBitmap("0015.png");
			this.btnOPWizard.Image = Controller.GetResourceBitmap("pAdjust.png");
		}
		#endregion
				
		#region private void setObjectReferences()
		/// <summary>
		/// Resolves the steering objects from Guidance.Main first and then Guidance.Aux, so an
		/// auxiliary side shift replaces any ss and implementGuidance picked from the main
		/// guidance. Each tuning object that has a PID gets onParameterSetUpdate attached, so this
		/// method adds a handler on every call.
		/// </summary>
		private void setObjectReferences()
		{
			// For "Registered Events" on GuidanceType tractorGuidance and implementGuidance
			tractorGuidance = GuidanceType.None;
			// Both are reset to None first, so a guidance type not listed in either switch leaves
			// that side as None.
			implementGuidance = GuidanceType.None;

			// Set Reference for Tractor
			switch (appController.OrSettings.ActiveMachine.Guidance.Main)
			{
				case GuidanceType.WheelSteering:
					tractorGuidance = GuidanceType.WheelSteering;
					// The cast expects Main to be a WheelSteering object whenever the machine is
					// set to wheel steering; a different object would throw InvalidCastException
					// here.
					ws = (WheelSteering)appController.OrNavigation.Main;
					ws.PID.ParameterSetUpdate += onParameterSetUpdate;
					break;

				case GuidanceType.TrackSteering:
				case GuidanceType.DrainSteering:
					// Drain steering shares the track tuning page, so both map to TrackSteering.
					tractorGuidance = GuidanceType.TrackSteering;
					ts = (TrackSteering)appController.OrNavigation.Main;
					ts.PID.ParameterSetUpdate += onParameterSetUpdate;
					break;

				case GuidanceType.IsobusSteering:
				case GuidanceType.IsobusSteeringDrain:
					// The drain variant of ISOBUS steering is tuned on the same ISOBUS page.
					tractorGuidance = GuidanceType.IsobusSteering;
					ibs = (IsobusSteering)appController.OrNavigation.Main;
					ibs.PID.ParameterSetUpdate += onParameterSetUpdate;
					break;

				case GuidanceType.CenterShift:
				case GuidanceType.CenterShiftCan:
					implementGuidance = GuidanceType.CenterShift;
					ss = (SideShiftSteering)appController.OrNavigation.Main;
					break;

				case GuidanceType.HydraulicPlough:
					implementGuidance = GuidanceType.HydraulicPlough;
					ps = (PloughSteering)appController.OrNavigation.Main;
					break;

				case GuidanceType.CanModulePlough:
					// The CAN plough shares the hydraulic plough page; flgCanBasedSteering tells
					// the timer and the picture code to read psc and not ps. This method only ever
					// sets the flag to true.
					flgCanBasedSteering = true;
					implementGuidance = GuidanceType.HydraulicPlough;
					psc = (PloughCanSteering)appController.OrNavigation.Main;
					break;

				case GuidanceType.DualAxleSteering:
					tractorGuidance = GuidanceType.DualAxleSteering;
					dxs = (DualAxleSteering)appController.OrNavigation.Main;
					// Only the front axle's PID is subscribed, yet the handler refreshes both axle
					// gains whenever the front set changes.
					dxs.frontAxlePid.ParameterSetUpdate += onParameterSetUpdate;
					break;
			}

			// Set Reference for Implement
			switch (appController.OrSettings.ActiveMachine.Guidance.Aux)
			{
				case GuidanceType.CenterShift:
				case GuidanceType.CenterShiftCan:
					implementGuidance = GuidanceType.CenterShift;
					ss = (SideShiftSteering)appController.OrNavigation.Aux1;
					break;

				case GuidanceType.Disk:
					implementGuidance = GuidanceType.Disk;
					ds = (WheelSteering)appController.OrNavigation.Aux1;
					ds.PID.ParameterSetUpdate += onParameterSetUpdate;
					break;

				case GuidanceType.DiskCan:
					flgCanBasedSteering = true;
					implementGuidance = GuidanceType.Disk;
					// No parameter-set handler is attached for the CAN disk, since dsc exposes no
					// PID use here.
					dsc = (DiskCanSteering)appController.OrNavigation.Aux1;
					break;

				case GuidanceType.OnlandPlough:
				case GuidanceType.OnlandPloughCan:
					implementGuidance = GuidanceType.OnlandPlough;
					ops = (OnlandPloughSteering)appController.OrNavigation.Aux1;
					break;
			}
		}
		#endregion

		#region private void setPloughPicture()

		/// <summary>
		/// Loads a fresh copy of the plough bitmap, mirrors it when the plough leans left, and
		/// records the orientation that the timer compares against.
		/// </summary>
		private void setPloughPicture()
		{
			Image pic = Controller.GetResourceBitmap("ploughing.png");

			// Reads the orientation from psc or ps according to flgCanBasedSteering, the same
			// choice the timer makes.
			flgLeanToLeft = flgCanBasedSteering ? psc.LeanToLeft : ps.LeanToLeft;

			if (flgLeanToLeft)
				pic.RotateFlip(RotateFlipType.RotateNoneFlipX);

			pctPlough.Image = pic;
		}
		#endregion

		#region private void setOnlandPloughPicture()
		/// <summary>
		/// Same pattern as setPloughPicture for the onland plough, keyed on FurrowLeft.
		/// </summary>
		private void setOnlandPloughPicture()
		{
			Image pic = Controller.GetResourceBitmap("ploughing2.png");

			flgFurrowLeft = ops.FurrowLeft;

			if (flgFurrowLeft)
				pic.RotateFlip(RotateFlipType.RotateNoneFlipX);

			pctOnlandPlough.Image = pic;
		}
		#endregion

		#region private void invokeInvalidate(string controlName)
		/// <summary>
		/// Invalidates a label from any thread in the same way as setText, so its Paint handler
		/// redraws on the UI thread.
		/// </summary>
		private void invokeInvalidate(Label control)
		{		
			// Use invoke when Guass Jordan is called via tramline recording:
			if (control.InvokeRequired) { SetInvalidateCallback d = new SetInvalidateCallback(invokeInvalidate); Invoke(d, new object[] { control }); }
			else { control.Invalidate(); }
		}
		#endregion

		#region private void onParameterSetUpdate(Object sender)

		/// <summary>
		/// Called when a PID switches parameter set, possibly off the UI thread, so every control
		/// update goes through setText and invokeInvalidate. The setNumber passed in is zero-based;
		/// each active flag stores setNumber + 1 into the shared prmSetNumber.
		/// </summary>
		private void onParameterSetUpdate(object sender, int setNumber)
		{			
			if (flgTractorTuning)
			{
				// Wheel and ISOBUS tuning share lblWheelKuAmp and lblWheelPrmSet, so whichever
				// flag is set fills the same labels from its own PID.
				setText(lblWheelKuAmp, appController.DisplayNumericValue(ws.PID.Gain_Amplifier * 100f, "%", 0));						
				prmSetNumber = setNumber + 1;
				invokeInvalidate(lblWheelPrmSet);
			}

            if (flgIsoBusTuning)
            {
                setText(lblWheelKuAmp, appController.DisplayNumericValue(ibs.PID.Gain_Amplifier * 100f, "%", 0));
                prmSetNumber = setNumber + 1;
                invokeInvalidate(lblWheelPrmSet);
            }

			if (flgDiskTuning)
			{
				setText(lblDiskKuAmp, appController.DisplayNumericValue(ds.PID.Gain_Amplifier * 100f, "%", 0));
				prmSetNumber = setNumber + 1;
				invokeInvalidate(lblDiskPrmSet);
			}

			if (flgTrackTuning)
			{
				setText(lblTrackKuAmp, appController.DisplayNumericValue(ts.PID.Gain_Amplifier * 100f, "%", 0));
				prmSetNumber = setNumber + 1;
				invokeInvalidate(lblTrackPrmSet);
			}

			// Both axle gains are refreshed because a front set change can bring new values to
			// both labels, which share the single prmSetNumber.
			if (flgDualAxleTuning)
			{
				setText(lblDualAxleFrontGain, appController.DisplayNumericValue(dxs.frontAxlePid.Gain_Amplifier * 100f, "%", 0));
				setText(lblDualAxleRearGain, appController.DisplayNumericValue(dxs.rearAxlePid.Gain_Amplifier * 100f, "%", 0));
				prmSetNumber = setNumber + 1;
				invokeInvalidate(lblDualAxleFrontPrmSet);
				invokeInvalidate(lblDualAxleRearPrmSet);
			}
		}
		#endregion

		#region private void OnExternalExternalButtonPressed()

		/// <summary>
		/// External button presses and offset events both come down to refreshing the offset
		/// labels.
		/// </summary>
		private void OnExternalExternalButtonPressed(Object sender, EventArgs e)
		{
			updateCenterOffset();
		}

		#endregion

		#region private void onExternalOffsetEvent(Object sender, bool flag)

		private void onExternalOffsetEvent(Object sender, bool flag)
		{
			updateCenterOffset();
		}

		#endregion

		#region private void updateCenterOffset()

		/// <summary>
		/// Refreshes the offset label on each visible panel; the wheel and track panels show the
		/// tractor offset, and the disk and side-shift panels show the rear implement offset.
		/// setText is used because the triggering events may come from another thread.
		/// </summary>
		private void updateCenterOffset()
		{
			if (pnlTuningWheel.Visible == true)
			{
				string value = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
				setText(lblTractorCenterOffset, value);
			}

			if (pnlTuningDisk.Visible == true)
			{
				string value = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
				setText(lblDiskCenterOffset, value);
			}

			if (pnlTuningTrack.Visible == true)
			{
				string value = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
				setText(lblTrackCenterOffset, value);
			}

			if (pnlTuningSideShift.Visible == true)
			{
				string value = appController.DisplayNumericValue(appController.OrVehicles.myRearImplement.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
				setText(lblSSCenterOffset, value);
			}			
		}

		#endregion

		#region private void Button19_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Lowers the angle sensor center offset by 0.01 and shows it in volts with two decimals,
		/// reading the value back from sensorCfg.
		/// </summary>
		private void Button19_Click(object sender, System.EventArgs e)
		{
			// Get current center offset settings
			AngleSensorSettings _settings = this.ws.WheelController.sensorCfg;
			_settings.CenterOffset -= .01f;
			lblCenterOffset.Text = appController.DisplayNumericValue(this.ws.WheelController.sensorCfg.CenterOffset, "V", 2);
		}

		#endregion

		#region private void Button20_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Raises the angle sensor center offset by 0.01 and shows it in volts with two decimals,
		/// reading it back from sensorCfg.
		/// </summary>
		private void Button20_Click(object sender, System.EventArgs e)
		{
			// Get current center offset settings
			AngleSensorSettings _settings = this.ws.WheelController.sensorCfg;
			_settings.CenterOffset += .01f;
			lblCenterOffset.Text = appController.DisplayNumericValue(this.ws.WheelController.sensorCfg.CenterOffset, "V", 2);
		}
		#endregion

		#region private void btnTractor_Click(object sender, System.EventArgs e)

		private void btnTractor_Click(object sender, System.EventArgs e)
		{
			// The ActiveTabPage setter picks the page: 1 tractor, 2 implement, 3 options.
			ActiveTabPage = 1;
		}

		#endregion

		#region private void btnImplement_Click(object sender, System.EventArgs e)

		private void btnImplement_Click(object sender, System.EventArgs e)
		{
			ActiveTabPage = 2;
		}

		#endregion

		#region private void btnOptions_Click(object sender, System.EventArgs e)

		private void btnOptions_Click(object sender, System.EventArgs e)
		{
			ActiveTabPage = 3;
		}

		#endregion

		#region private void updateIbsSteeringStatus()

		/// <summary>
		/// Shows the IBS EHV user gain, which is already held in percent, so unlike the PID gains
		/// it is not multiplied by 100.
		/// </summary>
		private void updateIbsSteeringStatus()
		{
			lblWheelZf.Text = appController.DisplayNumericValue(ibs.EhvUserGain, "%", 0);
		}

		#endregion

		#region private void Button23_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Moves the tractor center offset down by 0.005 and copies it to the active machine
		/// settings, so the live vehicle and the stored machine keep the same value; 0.100 becomes
		/// 0.095.
		/// </summary>
		private void Button23_Click(object sender, EventArgs e)
		{
			appController.OrVehicles.myTractor.Settings.Offsets.D -= 0.005f;
			appController.OrSettings.ActiveMachine.Tractor.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D;
			lblTractorCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
		}

		#endregion

		#region private void Button24_Click(object sender, System.EventArgs e)

		private void Button24_Click(object sender, EventArgs e)
		{
			// Raises the tractor offset by 0.005 and keeps the machine settings equal to the
			// vehicle value, as in Button23_Click.
			appController.OrVehicles.myTractor.Settings.Offsets.D += 0.005f;
			appController.OrSettings.ActiveMachine.Tractor.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D;
			lblTractorCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
		}

		#endregion

		#region private void Button55_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Shared minus button for the manifold or track user gain; each active tuning flag applies
		/// the STEPSIZE_GAIN step to its own object and relabels it as a percentage.
		/// </summary>
		private void Button55_Click(object sender, EventArgs e)
		{
            if (flgTractorTuning) // wheel
            {
                ws.WheelController.manifoldCfg.UserGain -= STEPSIZE_GAIN;
                lblWheelZf.Text = appController.DisplayNumericValue(ws.WheelController.manifoldCfg.UserGain * 100f, "%", 0);
            }
			
			if (this.flgTrackTuning) // track
			{
				ts.Settings.Zf -= STEPSIZE_GAIN;
				lblTrackZf.Text = appController.DisplayNumericValue(ts.Settings.Zf * 100f, "%", 0);
			}

			// The IBS gain moves in steps of 5 percentage points; its label is refreshed by the
			// next timer tick through updateIbsSteeringStatus when flgMivatixIbsSteering is set.
			if (this.flgIsoBusTuning) // Mivatix Isobus Exciter
				ibs.EhvUserGain -= 5.0f;
		}

		#endregion

		#region private void Button56_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Shared plus button, the mirror of Button55_Click; no upper or lower limit is applied
		/// here.
		/// </summary>
		private void Button56_Click(object sender, EventArgs e)
		{
			if (flgTractorTuning) // wheel
			{
				ws.WheelController.manifoldCfg.UserGain += STEPSIZE_GAIN;
				lblWheelZf.Text = appController.DisplayNumericValue(ws.WheelController.manifoldCfg.UserGain * 100f, "%", 0);
			}
			
			if (flgTrackTuning) // track
			{
				ts.Settings.Zf += STEPSIZE_GAIN;
				lblTrackZf.Text = appController.DisplayNumericValue(ts.Settings.Zf * 100f, "%", 0);
			}
			
			if (flgIsoBusTuning) // Mivatix Isobus Exciter
				ibs.EhvUserGain += 5.0f;
		}

		#endregion

		#region private void Button59_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Raises the PID gain amplifier of whichever object is being tuned by STEPSIZE_GAIN and
		/// shows it as a percentage.
		/// </summary>
		private void Button59_Click(object sender, EventArgs e)
		{
			if (flgTractorTuning) // wheel
			{
				ws.PID.Gain_Amplifier += STEPSIZE_GAIN;
				lblWheelKuAmp.Text = appController.DisplayNumericValue(ws.PID.Gain_Amplifier * 100f, "%", 0);
			}

            if (flgIsoBusTuning) // isobus
            {
                ibs.PID.Gain_Amplifier += STEPSIZE_GAIN;
                lblWheelKuAmp.Text = appController.DisplayNumericValue(ibs.PID.Gain_Amplifier * 100f, "%", 0);
            }

			if (flgTrackTuning) // track
			{
				ts.PID.Gain_Amplifier += STEPSIZE_GAIN;
				lblTrackKuAmp.Text = appController.DisplayNumericValue(ts.PID.Gain_Amplifier * 100f, "%", 0);
			}
		}
		#endregion

		#region private void Button60_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Lowers the PID gain amplifier by STEPSIZE_GAIN for the active tuning object; no lower
		/// bound is applied here.
		/// </summary>
		private void Button60_Click(object sender, EventArgs e)
		{
			if (flgTractorTuning) // wheel
			{
				ws.PID.Gain_Amplifier -= STEPSIZE_GAIN;
				lblWheelKuAmp.Text = appController.DisplayNumericValue(ws.PID.Gain_Amplifier * 100f, "%", 0);
			}

            if (flgIsoBusTuning) // isobus
            {
                ibs.PID.Gain_Amplifier -= STEPSIZE_GAIN;
                lblWheelKuAmp.Text = appController.DisplayNumericValue(ibs.PID.Gain_Amplifier * 100f, "%", 0);
            }

			if (flgTrackTuning) // track
			{
				ts.PID.Gain_Amplifier -= STEPSIZE_GAIN;
				lblTrackKuAmp.Text = appController.DisplayNumericValue(ts.PID.Gain_Amplifier * 100f, "%", 0);
			}
		}
		#endregion

		#region private void btnWheelCalibration_Click(object sender, EventArgs e)
		/// <summary>
		/// For ISOBUS tuning, the wizard opens only when a TNC exists, its STU is Ready, and that
		/// STU is a MIVATIX type; each failed check shows a message and stops.
		/// </summary>
		private void btnWheelCalibration_Click(object sender, EventArgs e)
		{

            if (flgIsoBusTuning)
            {
                // Check if IBS STU is ready
                if (ibs.myTNC == null || !ibs.myTNC.mySTU.Ready)
                {
                    appController.ShowMessageBox("msgDeviceNotReady", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Check if the connected TNC STU is a supported type
                if (ibs.myTNC.mySTU.HardwareType != IbsStuHardwareType.MIVATIX)
                {
                    appController.ShowMessageBox("msgDeviceNotSupported", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

			// Disable steering while tuning is in progress
			if (appController.DisableAutoSteer(true))
			{
                wizWheel form = new wizWheel(appController, flgIsoBusTuning);
				form.ShowDialog();
			}
		}
		#endregion

		#region private void lblWheelPrmSet_Click(object sender, EventArgs e)
		/// <summary>
		/// Opens the parameter-set wizard on the wheel PID, or on the ISOBUS PID when wheel tuning
		/// is off; with neither flag set the click is ignored.
		/// </summary>
		private void lblWheelPrmSet_Click(object sender, EventArgs e)
		{
			PidController pc;

			if (flgTractorTuning)
				pc = ws.PID;
            else if (flgIsoBusTuning)
                pc = ibs.PID;
			else
                return;

			// Load ParameterSet Wizard
			wizTuning tuningForm = new wizTuning(appController, pc);
			DialogResult result = tuningForm.ShowDialog();

			// Only an OK result refreshes the gain label, since only then may the wizard have
			// changed the set.
			if (result == DialogResult.OK)
			{
				lblWheelKuAmp.Text = appController.DisplayNumericValue(pc.Gain_Amplifier * 100f, "%", 0);
			}
		}
		#endregion

		#region private void lblWheelPrmSet_Paint(object sender, PaintEventArgs e)

		/// <summary>
		/// Draws five LEDs 16 px apart at y 8 and lights the one equal to prmSetNumber; with
		/// prmSetNumber 3 the lime LED is at x 32, and a value outside 1 to 5 leaves all of them
		/// dark.
		/// </summary>
		private void lblWheelPrmSet_Paint(object sender, PaintEventArgs e)
		{
			for (int i = 1; i <= 5; i++)
			{
				float x = (i - 1) * 16.0f;
				Brush br = (i == prmSetNumber) ? Brushes.Lime : Brushes.DarkGreen;

				e.Graphics.FillRectangle(br, x, 8, LED_W, LED_H);
			}
		}
		#endregion

		#region private void lblWheelLineAcquisition_Click(object sender, EventArgs e)
		/// <summary>
		/// Lets the user choose the line-acquisition attenuation in a modal dialog and stores the
		/// result in the machine's steering settings.
		/// </summary>
		private void lblWheelLineAcquisition_Click(object sender, EventArgs e)
		{
			frmLineAttentuation m = new frmLineAttentuation();
			m.Theme = appController.ActiveTheme;
			m.LineAttentuation = appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation;
			m.ShowDialog(this.ParentForm);
			appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation = m.LineAttentuation;

			// force no smooth-mode acquisition for offset
			if (Math.Abs(appController.OrVehicles.myRearImplement.Settings.Offsets.D) > 0.5f)	// force no smooth-mode acquisition for non-centered implement
			{
				appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation = 0;
				string text = string.Format(Controller.GetResourceString("msgOffsetExceededForLineAcquisition"), 0.5f);
				appController.ShowMessageBox(text, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Repaints the LED row so the stored attenuation is shown.
			lblWheelLineAcquisition.Invalidate();
		}
		#endregion

		#region private void lblWheelLineAcquisition_Paint(object sender, PaintEventArgs e)
		/// <summary>
		/// The attenuation maps to LED attenuation + 1; the first LED, attenuation 0, uses red
		/// tones and the rest green, so attenuation 2 lights the green LED at x 32.
		/// </summary>
		private void lblWheelLineAcquisition_Paint(object sender, PaintEventArgs e)
		{
			for (int i = 1; i <= 5; i++)
			{
				float x = (i - 1) * 16.0f;
				Brush br;
				bool current = (i == appController.OrSettings.ActiveMachine.Steer.lineAcquistionCfg.Attenuation + 1);
				if (i == 1)
					br = current ? Brushes.Red : Brushes.Maroon;
				else
					br = current ? Brushes.Lime : Brushes.DarkGreen;

				e.Graphics.FillRectangle(br, x, 8, LED_W, LED_H);
			}
		}
		#endregion

		#region private void Button9_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Track-panel version of the tractor offset step: raises it by 0.005 and keeps the machine
		/// settings equal to the vehicle value.
		/// </summary>
		private void Button9_Click(object sender, EventArgs e)
		{
			appController.OrVehicles.myTractor.Settings.Offsets.D += 0.005f;
			appController.OrSettings.ActiveMachine.Tractor.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D;
			lblTrackCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
		}
		#endregion

		#region private void Button8_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Lowers the tractor offset by 0.005 from the track panel, in step with the machine
		/// settings.
		/// </summary>
		private void Button8_Click(object sender, EventArgs e)
		{
			appController.OrVehicles.myTractor.Settings.Offsets.D -= 0.005f;
			appController.OrSettings.ActiveMachine.Tractor.Offsets.D = appController.OrVehicles.myTractor.Settings.Offsets.D;
			lblTrackCenterOffset.Text = appController.DisplayNumericValue(appController.OrVehicles.myTractor.Settings.Offsets.D, LengthUnit.Centimeter, LengthUnit.Millimeter, 3);
		}
		#endregion

		#region private void Button3_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Lowers the no-steering zone by 0.01, never below 0; 0.005 becomes 0, not -0.005.
		/// </summary>
		private void Button3_Click(object sender, EventArgs e)
		{
			// Decrease NoSteeringZone
			float temp = appController.OrSettings.ActiveMachine.Track.NoSteeringZone;
			appController.OrSettings.ActiveMachine.Track.NoSteeringZone = Math.Max(temp - 0.01f, 0.0f);
			lblTrackNoSteeringZone.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Track.NoSteeringZone, LengthUnit.Meter, LengthUnit.Inch, 0);
		}
		#endregion

		#region private void Button4_Click(object sender, System.EventArgs e)
		private void Button4_Click(object sender, EventArgs e)
		{
			// Increase NoSteeringZone
			float temp = appController.OrSettings.ActiveMachine.Track.NoSteeringZone;
			// Raises the no-steering zone by 0.01 with an upper limit of 0.10, so 0.095 becomes
			// 0.10.
			appController.OrSettings.ActiveMachine.Track.NoSteeringZone = Math.Min(temp + 0.01f, 0.10f);
			lblTrackNoSteeringZone.Text = appController.DisplayNumericValue(appController.OrSettings.ActiveMachine.Track.NoSteeringZone, LengthUnit.Meter, LengthUnit.Inch, 0);
		}
		#endregion

		#region private void lblTrackPrmSet_Click(object sender, EventArgs e)
		/// <summary>
		/// Opens the parameter-set wizard on the track PID, and only while track tuning is active.
		/// </summary>
		private void lblTrackPrmSet_Click(object sender, EventArgs e)
		{
			PidController pc;
			if (flgTrackTuning)
				pc = ts.PID;
			else
				return;

			// Load ParameterSet Wizard
			wizTuning tuningForm = new wizTuning(appController, pc);
			DialogResult result = tuningForm.ShowDialog();

			if (result == DialogResult.OK)
			{
				lblTrackKuAmp.Text = appController.DisplayNumericValue(ts.PID.Gain_Amplifier * 100f, "%", 0);
			}
		}
		#endregion

		#region private void lblTrackPrmSet_Paint(object sender, PaintEventArgs e)
		/// <summary>
		/// Same five-LED row as the wheel panel, lit from the shared prmSetNumber.
		/// </summary>
		private void lblTrackPrmSet_Paint(object sender, PaintEventArgs e)
		{
			for (int i = 1; i <= 5; i++)
			{
				float x = (i - 1) * 16.0f;
				Brush br = (i == prmSetNumber) ? Brushes.Lime : Brushes.DarkGreen;

				e.Graphics.FillRectangle(br, x, 8, LED_W, LED_H);
			}
		}
		#endregion

		#region private void btnSSCenter_Click(object sender, EventArgs e)

		private void btnSSCenter_Click(object sender, EventArgs e)
		{
			// Hands centering to the navigation object.
			appController.OrNavigation.ManualCenter();
		}

		#endregion

		#region private void btnSSCalibrate_Click(object sender, EventArgs e)

		/// <summary>
		/// When the side shift uses the CAN module, the connected STU must report the side-shift
		/// application type, otherwise a message is shown and calibration does not start.
		/// </summary>
		private void btnSSCalibrate_Click(object sender, EventArgs e)
		{
			// Check STU state, when side-shift guidance is CAN based
			if (ss.Settings.UseCanModule && ss.myINC.mySTU.ApplicationType != IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING)
			{
				appController.ShowMessageBox("msgInvalidStuType", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// After the wizard closes, whatever its result, the machine settings are saved and the
			// side-shift panel is reloaded to show the new calibration.
			if (appController.DisableAutoSteer(true))
			{
				wizSideShift form = new wizSideShift(appController);
				form.ShowDialog();
				appController.OrSettings.SaveMachineSettings(true);

				// Refresh calibration stuff
				pnlTuningSideShift_Init();
			}
		}
		#endregion

		#region private void btnSSUserGainMin_Click(object sender, EventArgs e)
		/// <summary>
		/// Lowers the side-shift user gain by 5 with a floor of 5, so 7 becomes 5; a failure while
		/// reading or writing the gain is logged and the label keeps its old text.
		/// </summary>
		private void btnSSUserGainMin_Click(object sender, EventArgs e)
		{
			try
			{
				float gain = ss.UserGain;
				gain -= 5.0f;
				gain = Math.Max(gain, 5.0f);
				ss.UserGain = gain;

				// Show the new gain
				this.lblSSUserGain.Text = String.Format("{0:F0} %", gain);
			}
			catch (Exception)
			{
				appController.OrDebug.Write("Failed to get/set side-shift gain", EntryType.Information, EntryId.FailureToSetProperty);
			}
		}
		#endregion

		#region private void btnSSUserGainPlus_Click(object sender, EventArgs e)
		/// <summary>
		/// Raises the side-shift user gain by 5 with a ceiling of 500, so 498 becomes 500; failures
		/// are logged in the same way as for the minus button.
		/// </summary>
		private void btnSSUserGainPlus_Click(object sender, EventArgs e)
		{
			try
			{
				float gain = ss.UserGain;
				gain += 5.0f;
				gain = Math.Min(gain, 500.0f);
				ss.UserGain = gain;

				// Show the new gain
				this.lblSSUserGain.Text = string.Format("{0:F0} %", gain);
			}
			catch (Exception)
			{
				appController.OrDebug.Write("Failed to get/set side-shift gain", EntryType.Information, EntryId.FailureToSetProperty);
			}
		}
		#endregion
	}
}
