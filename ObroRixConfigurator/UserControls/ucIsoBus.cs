/*
 * Shows and edits the ISOBUS settings of the controller's active machine: steering, machine and
 * section controller types, their option checkboxes, and the cabling flag. The constructor fills
 * the three type combos, and LoadSettings then copies the stored values into the controls through
 * setLabels and reapplies them on every language change. ValidateIsobusSettings runs the guidance
 * checks, writes every control back into the settings, and reloads the controls from what was
 * stored. Change handlers keep dependent controls consistent: the steering type drives the machine
 * controller combo and two checkboxes, LFI locks the section controller, and the section type
 * gates the antenna checkbox.
 */
#region

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Mivatix.Common;

#endregion

namespace ObroRix.Configurator.UserControls {
	public class ucIsoBus : UserControl {

		
		/// <summary>
		/// Set true only after LoadSettings got a non-null controller or SetDefaults used it, so
		/// whenever it is true appController is non-null; validation is skipped and Dispose does
		/// not unsubscribe while it is false.
		/// </summary>
		private bool settingsLoaded;
		/// <summary>
		/// Source of the settings being edited, of resource strings and of the status output; null
		/// until LoadSettings runs.
		/// </summary>
		private Controller appController;
		private GroupBox groupBox2;
		private Label label5;
		private ComboBox cmbSteeringControllerType;
		private Panel pnlWarning;
		private Label lblWarning;
		private PictureBox pictureBox1;
		private GroupBox groupBox1;
		private CheckBox chkMechanicalReverseDetection;
		private GroupBox groupBox3;
		private ToolTip toolTip1;
		private ComboBox cmbSectionControllerType;
		private Label label1;
		private ComboBox cmbMcuType;
		private Label label2;
		private CheckBox chkSendImplementTrackingState;
		private CheckBox chkLFI;
		private PictureBox pctStuInfo;
		private CheckBox chkUseIsoChannel;
		private CheckBox chkScuImplementAntenna;
		private GroupBox groupBox4;
		private CheckBox chkMonitorActPwr;
		/// <summary>
		/// Created in InitializeComponent, so after construction it is non-null and Dispose always
		/// enters its unsubscribe branch.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// initCombos must follow InitializeComponent because it binds the combos created there;
		/// the combos are filled but show no stored values until LoadSettings.
		/// </summary>
		public ucIsoBus() {
			InitializeComponent();
			initCombos();
		}
		
		private void ucIsoBus_Load(object sender, EventArgs e) {
			// Places the info icon 12 px right of the steering combo; with the designer values
			// that is 60 + 189 + 12 = 261, the icon's designed X.
			pctStuInfo.Left = cmbSteeringControllerType.Left + cmbSteeringControllerType.Width + 12;
		}
		
		/// <summary>
		/// A null controller leaves settingsLoaded false, so ValidateIsobusSettings later returns
		/// true without saving anything.
		/// </summary>
		public void LoadSettings(Controller controller) {
			appController = controller;

			if (appController != null) {
				setLabels();
				// The handler is added on every call and removed only on Dispose, so calling this
				// more than once makes setLabels run several times per language change.
				appController.LanguageChanged += setLabels;

				settingsLoaded = true;
			}
		}
		
		public void SetDefaults() {
            // Dereferences appController without a null check, so LoadSettings must have been
            // given a controller first.
            appController.orSettings.ActiveMachine.IsoBus.SetDefaults();

			// Reload user interface
			setLabels();
			settingsLoaded = true;
		}
		
		/// <summary>
		/// Returns false on a failed check or exception, true otherwise; a failed guidance check
		/// returns before any setting is written, so the settings stay as they were.
		/// </summary>
		public bool ValidateIsobusSettings() {
			if (!settingsLoaded) return true;
			bool validated = true;

			try {
                // IsobusSteering needs CAN hardware configured in the active system, the same
                // condition that shows the warning panel.
                if (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteering &&
                    appController.orSettings.ActiveSystem.CanHardware == CanManufacturer.None)
				{
					string msgCaption = Controller.GetResourceString("lblWarning");
					MessageBox.Show(this, "You need to configure your CAN hardware!", msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				if (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteering &&
				    cmbSteeringControllerType.SelectedValue.Equals(IbsStuHardwareType.None))
				{
					string msgCaption = Controller.GetResourceString("lblWarning");
					MessageBox.Show(this, "You need to select a steering controller!", msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
				
                // DualAxleSteering and IsobusSteeringDrain force a fixed steering controller, and any
                // mode other than IsobusSteering clears it to None. This runs after the two checks, so
                // those checks only apply in IsobusSteering mode, and the forced value is what gets saved
                // below.
                if (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.DualAxleSteering)
				    cmbSteeringControllerType.SelectedValue = IbsStuHardwareType.MultiToolTrac;
                else if (appController.orSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteeringDrain)
				    cmbSteeringControllerType.SelectedValue = IbsStuHardwareType.MIVATIX;
                else if (appController.orSettings.ActiveMachine.Guidance.Main != GuidanceType.IsobusSteering)
				    cmbSteeringControllerType.SelectedValue = IbsStuHardwareType.None;


                appController.orSettings.ActiveMachine.IsoBus.SteerCtrl.Type = (IbsStuHardwareType)cmbSteeringControllerType.SelectedValue;
                appController.orSettings.ActiveMachine.IsoBus.SteerCtrl.SendImplementTrackingState = chkSendImplementTrackingState.Checked;
                appController.orSettings.ActiveMachine.IsoBus.SteerCtrl.MonitorActuatorPower = chkMonitorActPwr.Checked;

                appController.orSettings.ActiveMachine.IsoBus.SectionCtrl.Type = (IbsSectionControllerType)cmbSectionControllerType.SelectedValue;
                appController.orSettings.ActiveMachine.IsoBus.SectionCtrl.UseImplementAntenna = chkScuImplementAntenna.Checked;
                appController.orSettings.ActiveMachine.IsoBus.Lfi.Active = chkLFI.Checked;

                appController.orSettings.ActiveMachine.IsoBus.MachineCtrl.Type = (IbsMachineControllerType)cmbMcuType.SelectedValue;
                appController.orSettings.ActiveMachine.IsoBus.MachineCtrl.MechanicalReverseDetection = chkMechanicalReverseDetection.Checked;

                appController.orSettings.ActiveMachine.IsoBus.UseIsoChannel = chkUseIsoChannel.Checked;
			}
			catch (Exception exc) {
				string msgCaption = Controller.GetResourceString("lblErrorMessage");
				string message1 = string.Format(Controller.GetResourceString("msgErrorOnTabPage"), "ISOBUS");
				string message2 = Controller.GetResourceString("msgGoToStatusWindow");
				string message = string.Format("{0}\r\n{1}", message1, message2);

				// The full exception text goes only to the status output, which the dialog directs
				// the user to.
				appController.StatusMessage.WriteLine(string.Format("{0}: {1}", msgCaption, exc.Message));
				MessageBox.Show(message, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				validated = false;
			}

			// Runs on success and failure alike, so the controls end up showing exactly what the
			// settings now hold, including a forced steering type.
			setLabels();
			return validated;
		}

		/// <summary>
		/// Each combo is bound to a dictionary, so its items are KeyValuePair entries; the handlers
		/// cast SelectedItem to that exact pair type, so an enum and its combo must keep matching
		/// types. The localized "None" text is read once here and setLabels does not rebuild these
		/// lists.
		/// </summary>
		private void initCombos() {
			var stuHardware = new Dictionary<IbsStuHardwareType, string> {
                { IbsStuHardwareType.None, Controller.GetResourceString("lblNone") },
                { IbsStuHardwareType.MIVATIX, "MIVATIX" },
                { IbsStuHardwareType.OEM, "OEM" },
				{ IbsStuHardwareType.SelvodexCondor, "Selvodex Condor" },
				{ IbsStuHardwareType.AmazonePantera, "Amazone Pantera" },
				{ IbsStuHardwareType.FendtVarioGuideContainer, "Fendt VarioGuide" },
				{ IbsStuHardwareType.FendtVarioGuideIntegrated, "Fendt VarioGuide (integrated)" },
                { IbsStuHardwareType.MfAutoGuideIntegrated, "MF AutoGuide v1" },
                { IbsStuHardwareType.MfAutoGuide, "MF/Valtra AutoGuide" },
                { IbsStuHardwareType.MfSmartTouchTablet, "MF/Valtra SmartTouch" },
                { IbsStuHardwareType.DeutzFahrAgrosky, "Deutz-Fahr Agrosky Ready" },
                { IbsStuHardwareType.DeutzFahrAgroskyPved, "Deutz-Fahr Agrosky Ready PVED-CLS" },
                { IbsStuHardwareType.ChallengerMtBseries, "Challenger MTxxxB" },
                { IbsStuHardwareType.ChallengerMtCDseries, "Challenger MTxxxC/D" },
                { IbsStuHardwareType.AsaLift, "ASA-LIFT WS9000" },
                { IbsStuHardwareType.MultiToolTrac, "Multi Tool Trac" },
                { IbsStuHardwareType.ClaasAtpReady, "Claas ATP Ready" },
                { IbsStuHardwareType.ClaasXerionAtpReady, "Claas Xerion ATP Ready" },
                { IbsStuHardwareType.JcbFastrac, "JCB Fastrac 4xxxx" },
                { IbsStuHardwareType.SauerDanfossPved, "Sauer-Danfoss PVED-CLS" },
			};
			cmbSteeringControllerType.DataSource = new BindingSource(stuHardware, null);
			cmbSteeringControllerType.ValueMember = "Key";
			cmbSteeringControllerType.DisplayMember = "Value";

			var mcuType = new Dictionary<IbsMachineControllerType, string> {
                { IbsMachineControllerType.None, Controller.GetResourceString("lblNone") },
				{ IbsMachineControllerType.SelvodexCondor, "Selvodex Condor" },
				{ IbsMachineControllerType.AmazonePantera, "Amazone Pantera" },
                { IbsMachineControllerType.DelvanoCommander2, "Delvano Commander II" },
                { IbsMachineControllerType.DeutzFahrAgrosky, "Deutz-Fahr Agrosky Ready" },
                { IbsMachineControllerType.AsaLift, "ASA-LIFT WS9000" },
                { IbsMachineControllerType.MultiToolTrac, "Multi Tool Trac" },
                { IbsMachineControllerType.ClaasAtpReady, "Claas ATP Ready" },
                { IbsMachineControllerType.ClaasXerionAtpReady, "Claas Xerion ATP Ready" },
                { IbsMachineControllerType.JcbFastrac, "JCB Fastrac 4xxxx" },
                { IbsMachineControllerType.CaseNewHollandSteyr, "Case / New Holland / Steyr" },
			};
			cmbMcuType.DataSource = new BindingSource(mcuType, null);
			cmbMcuType.ValueMember = "Key";
			cmbMcuType.DisplayMember = "Value";

			var sectionControllerType = new Dictionary<IbsSectionControllerType, string> {
                { IbsSectionControllerType.None, Controller.GetResourceString("lblNone") },
				{ IbsSectionControllerType.SelvodexCondor, "Selvodex Condor" },
				{ IbsSectionControllerType.SelvodexMilan, "Selvodex Milan" },
                { IbsSectionControllerType.SmartSwitch, "SmartSwitch" }
			};
			cmbSectionControllerType.DataSource = new BindingSource(sectionControllerType, null);
			cmbSectionControllerType.ValueMember = "Key";
			cmbSectionControllerType.DisplayMember = "Value";
		}

		/// <summary>
		/// Order matters here: each combo is set before the checkboxes that its change handler
		/// clears, so the stored checkbox values win. The stored machine type is assigned after the
		/// steering handler picked one, even into a locked combo, and chkLFI is set after the
		/// section type, so a stored LFI of true resets the section combo to None.
		/// </summary>
		private void setLabels() {
			// Show or hide warning
			lblWarning.Text = Controller.GetResourceString("msgSpecifyCanHardware");
			appController.SetControlLabel(chkMechanicalReverseDetection, toolTip1);

            // Shown when the active system has no CAN hardware.
            pnlWarning.Visible = (appController.orSettings.ActiveSystem.CanHardware == CanManufacturer.None);

            IsobusSettings iso = appController.orSettings.ActiveMachine.IsoBus;

            cmbSteeringControllerType.SelectedValue = iso.SteerCtrl.Type;
            chkSendImplementTrackingState.Checked = iso.SteerCtrl.SendImplementTrackingState;
			chkMonitorActPwr.Checked = iso.SteerCtrl.MonitorActuatorPower;

			cmbSectionControllerType.SelectedValue = iso.SectionCtrl.Type;
            chkScuImplementAntenna.Checked = iso.SectionCtrl.UseImplementAntenna;
            chkLFI.Checked = iso.Lfi.Active;

			cmbMcuType.SelectedValue = iso.MachineCtrl.Type;
			chkMechanicalReverseDetection.Checked = iso.MachineCtrl.MechanicalReverseDetection;

            chkUseIsoChannel.Checked = iso.UseIsoChannel;
        }

		private void ucIsobus_Paint(object sender, PaintEventArgs e) {
			// Paint can arrive before LoadSettings, when there is no controller to read.
			if (appController == null) return;

            // Recomputed on every paint so a CAN hardware change made elsewhere shows once this
            // control repaints.
            pnlWarning.Visible = (appController.orSettings.ActiveSystem.CanHardware == CanManufacturer.None);
        }

		private void cmbSteeringControllerType_SelectedIndexChanged(object sender, EventArgs e) {
			var stuType = (KeyValuePair<IbsStuHardwareType, string>)cmbSteeringControllerType.SelectedItem;
			// FendtVarioGuideIntegrated is the only type that shows the info icon, matching the
			// only type pctStuInfo_Click reacts to.
			pctStuInfo.Visible = (stuType.Key == IbsStuHardwareType.FendtVarioGuideIntegrated);
			
            // Only these five steering types support tracking state and actuator power monitoring;
            // the second checkbox follows the first.
            chkSendImplementTrackingState.Enabled = ((stuType.Key == IbsStuHardwareType.MIVATIX) ||
                                                    (stuType.Key == IbsStuHardwareType.OEM) ||
                                                    (stuType.Key == IbsStuHardwareType.SelvodexCondor) ||
                                                    (stuType.Key == IbsStuHardwareType.AsaLift) ||
                                                    (stuType.Key == IbsStuHardwareType.MultiToolTrac));
			chkMonitorActPwr.Enabled = chkSendImplementTrackingState.Enabled;

            // Options are cleared whenever they are disabled here, so switching to, say,
            // FendtVarioGuideContainer drops both flags.
            if (!chkMonitorActPwr.Enabled)
                chkMonitorActPwr.Checked = false;
            if (!chkSendImplementTrackingState.Enabled)
                chkSendImplementTrackingState.Checked = false;

			// The steering controller decides the machine controller. Integrated types select
			// their own machine controller and lock the combo. None and MIVATIX reset it to None
			// but leave it editable. SauerDanfossPved preselects CaseNewHollandSteyr and leaves it
			// editable. Any type not listed falls to default, which locks the combo at None. A
			// type added to the dictionary therefore gets no machine controller unless it is given
			// a case here.
			switch(stuType.Key) {
                case IbsStuHardwareType.None:
				case IbsStuHardwareType.MIVATIX:
					cmbMcuType.Enabled = true;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.None;
					break;
                case IbsStuHardwareType.SelvodexCondor:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.SelvodexCondor;
                    break;
                case IbsStuHardwareType.AmazonePantera:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.AmazonePantera;
                    break;
                case IbsStuHardwareType.DeutzFahrAgrosky:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.DeutzFahrAgrosky;
                    break;
                // Both Deutz-Fahr steering variants map to the same machine controller.
                case IbsStuHardwareType.DeutzFahrAgroskyPved:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.DeutzFahrAgrosky;
                    break;
                case IbsStuHardwareType.ClaasAtpReady:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.ClaasAtpReady;
                    break;
                case IbsStuHardwareType.ClaasXerionAtpReady:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.ClaasXerionAtpReady;
                    break;
                case IbsStuHardwareType.JcbFastrac:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.JcbFastrac;
                    break;
                case IbsStuHardwareType.AsaLift:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.AsaLift;
                    break;
                case IbsStuHardwareType.MultiToolTrac:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.MultiToolTrac;
                    break;
                case IbsStuHardwareType.SauerDanfossPved:
                    cmbMcuType.Enabled = true;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.CaseNewHollandSteyr;
                    break;
                // For example FendtVarioGuideIntegrated, OEM and the MF, Challenger and Fendt
                // container types all end up here.
                default:
                    cmbMcuType.Enabled = false;
                    cmbMcuType.SelectedValue = IbsMachineControllerType.None;
                    break;
			}
		}

		private void pctStuInfo_Click(object sender, EventArgs e) {
			var stuType = (KeyValuePair<IbsStuHardwareType, string>)cmbSteeringControllerType.SelectedItem;
            // Only FendtVarioGuideIntegrated has an explanation; clicks for other types do
            // nothing.
            if (stuType.Key == IbsStuHardwareType.FendtVarioGuideIntegrated)
            {
                string msg = "Make use of the Fendt console/joystick to engage autosteer.";
                msg += Environment.NewLine;
                msg += "You're not able to manually use the GO-button in ObroRix.";
                msg += Environment.NewLine;
                msg += Environment.NewLine;
                msg += "WARNING: Not compatible with Fendt software version 781 or higher!";

                MessageBox.Show(this, msg, Controller.GetResourceString("lblInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

		/// <summary>
		/// Switching LFI on resets the section controller to None, and the combo stays locked
		/// there, so both are never saved together. Switching it off only unlocks the combo.
		/// </summary>
		private void chkLFI_CheckedChanged(object sender, EventArgs e) {
			if (chkLFI.Checked) cmbSectionControllerType.SelectedValue = IbsSectionControllerType.None;
			cmbSectionControllerType.Enabled = !chkLFI.Checked;
		}

		/// <summary>
		/// The implement antenna option applies only to SmartSwitch; any other type disables and
		/// clears it, including the None set by the LFI handler.
		/// </summary>
		private void cmbSectionControllerType_SelectedIndexChanged(object sender, EventArgs e) {
			var sectionType = (KeyValuePair<IbsSectionControllerType, string>)cmbSectionControllerType.SelectedItem;
			chkScuImplementAntenna.Enabled = (sectionType.Key == IbsSectionControllerType.SmartSwitch);

			if (!chkScuImplementAntenna.Enabled) {
				chkScuImplementAntenna.Checked = false;
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				// Removes one subscription added by LoadSettings; settingsLoaded guarantees
				// appController is non-null here.
				if (settingsLoaded) appController.LanguageChanged -= setLabels;
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout and wires the handlers for Load, Paint, the info icon click, the
		/// steering and section combos and the LFI checkbox; cmbMcuType has no handler. The type
		/// combos are drop-down lists, so only bound items can be chosen, and the warning panel
		/// starts hidden until setLabels or Paint shows it.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pctStuInfo = new System.Windows.Forms.PictureBox();
			this.chkSendImplementTrackingState = new System.Windows.Forms.CheckBox();
			this.cmbSteeringControllerType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlWarning = new System.Windows.Forms.Panel();
			this.lblWarning = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkScuImplementAntenna = new System.Windows.Forms.CheckBox();
			this.chkLFI = new System.Windows.Forms.CheckBox();
			this.cmbSectionControllerType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkMechanicalReverseDetection = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmbMcuType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkUseIsoChannel = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkMonitorActPwr = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctStuInfo)).BeginInit();
			this.pnlWarning.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.chkMonitorActPwr);
			this.groupBox2.Controls.Add(this.pctStuInfo);
			this.groupBox2.Controls.Add(this.chkSendImplementTrackingState);
			this.groupBox2.Controls.Add(this.cmbSteeringControllerType);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(296, 111);
			this.groupBox2.TabIndex = 59;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Steering Controller";
			// 
			// pctStuInfo
			// 
			this.pctStuInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pctStuInfo.Image = global::ObroRix.Configurator.Properties.Resources.info;
			this.pctStuInfo.Location = new System.Drawing.Point(261, 24);
			this.pctStuInfo.Name = "pctStuInfo";
			this.pctStuInfo.Size = new System.Drawing.Size(24, 24);
			this.pctStuInfo.TabIndex = 62;
			this.pctStuInfo.TabStop = false;
			this.pctStuInfo.Click += new System.EventHandler(this.pctStuInfo_Click);
			// 
			// chkSendImplementTrackingState
			// 
			this.chkSendImplementTrackingState.AutoSize = true;
			this.chkSendImplementTrackingState.Location = new System.Drawing.Point(9, 65);
			this.chkSendImplementTrackingState.Name = "chkSendImplementTrackingState";
			this.chkSendImplementTrackingState.Size = new System.Drawing.Size(175, 17);
			this.chkSendImplementTrackingState.TabIndex = 61;
			this.chkSendImplementTrackingState.Text = "Send Implement Tracking State";
			this.chkSendImplementTrackingState.UseVisualStyleBackColor = true;
			// 
			// cmbSteeringControllerType
			// 
			this.cmbSteeringControllerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSteeringControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSteeringControllerType.Location = new System.Drawing.Point(60, 26);
			this.cmbSteeringControllerType.Name = "cmbSteeringControllerType";
			this.cmbSteeringControllerType.Size = new System.Drawing.Size(189, 21);
			this.cmbSteeringControllerType.TabIndex = 33;
			this.cmbSteeringControllerType.SelectedIndexChanged += new System.EventHandler(this.cmbSteeringControllerType_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 30);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 13);
			this.label5.TabIndex = 60;
			this.label5.Text = "Type:";
			// 
			// pnlWarning
			// 
			this.pnlWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlWarning.Controls.Add(this.lblWarning);
			this.pnlWarning.Controls.Add(this.pictureBox1);
			this.pnlWarning.Location = new System.Drawing.Point(3, 338);
			this.pnlWarning.Name = "pnlWarning";
			this.pnlWarning.Size = new System.Drawing.Size(270, 32);
			this.pnlWarning.TabIndex = 60;
			this.pnlWarning.Visible = false;
			// 
			// lblWarning
			// 
			this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblWarning.AutoEllipsis = true;
			this.lblWarning.Location = new System.Drawing.Point(38, 0);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(217, 32);
			this.lblWarning.TabIndex = 1;
			this.lblWarning.Text = "Specify CAN hardware in system settings!";
			this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ObroRix.Configurator.Properties.Resources.warning;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.chkScuImplementAntenna);
			this.groupBox1.Controls.Add(this.chkLFI);
			this.groupBox1.Controls.Add(this.cmbSectionControllerType);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(3, 214);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 118);
			this.groupBox1.TabIndex = 61;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Section Controller";
			// 
			// chkScuImplementAntenna
			// 
			this.chkScuImplementAntenna.AutoEllipsis = true;
			this.chkScuImplementAntenna.Location = new System.Drawing.Point(9, 69);
			this.chkScuImplementAntenna.Name = "chkScuImplementAntenna";
			this.chkScuImplementAntenna.Size = new System.Drawing.Size(208, 18);
			this.chkScuImplementAntenna.TabIndex = 64;
			this.chkScuImplementAntenna.Text = "Use implement antenna";
			this.chkScuImplementAntenna.UseVisualStyleBackColor = true;
			// 
			// chkLFI
			// 
			this.chkLFI.AutoEllipsis = true;
			this.chkLFI.Location = new System.Drawing.Point(9, 94);
			this.chkLFI.Name = "chkLFI";
			this.chkLFI.Size = new System.Drawing.Size(208, 18);
			this.chkLFI.TabIndex = 63;
			this.chkLFI.Text = "Liquid fertilizer injector";
			this.chkLFI.UseVisualStyleBackColor = true;
			this.chkLFI.CheckedChanged += new System.EventHandler(this.chkLFI_CheckedChanged);
			// 
			// cmbSectionControllerType
			// 
			this.cmbSectionControllerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSectionControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSectionControllerType.Location = new System.Drawing.Point(60, 26);
			this.cmbSectionControllerType.Name = "cmbSectionControllerType";
			this.cmbSectionControllerType.Size = new System.Drawing.Size(189, 21);
			this.cmbSectionControllerType.TabIndex = 33;
			this.cmbSectionControllerType.SelectedIndexChanged += new System.EventHandler(this.cmbSectionControllerType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 60;
			this.label1.Text = "Type:";
			// 
			// chkMechanicalReverseDetection
			// 
			this.chkMechanicalReverseDetection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.chkMechanicalReverseDetection.AutoEllipsis = true;
			this.chkMechanicalReverseDetection.Location = new System.Drawing.Point(9, 63);
			this.chkMechanicalReverseDetection.Name = "chkMechanicalReverseDetection";
			this.chkMechanicalReverseDetection.Size = new System.Drawing.Size(276, 18);
			this.chkMechanicalReverseDetection.TabIndex = 62;
			this.chkMechanicalReverseDetection.Text = "Use hardware signal for reverse detection";
			this.chkMechanicalReverseDetection.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.cmbMcuType);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.chkMechanicalReverseDetection);
			this.groupBox3.Location = new System.Drawing.Point(3, 120);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(296, 88);
			this.groupBox3.TabIndex = 63;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Machine Controller";
			// 
			// cmbMcuType
			// 
			this.cmbMcuType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMcuType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMcuType.Location = new System.Drawing.Point(60, 26);
			this.cmbMcuType.Name = "cmbMcuType";
			this.cmbMcuType.Size = new System.Drawing.Size(189, 21);
			this.cmbMcuType.TabIndex = 33;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 60;
			this.label2.Text = "Type:";
			// 
			// chkUseIsoChannel
			// 
			this.chkUseIsoChannel.AutoEllipsis = true;
			this.chkUseIsoChannel.Location = new System.Drawing.Point(21, 26);
			this.chkUseIsoChannel.Name = "chkUseIsoChannel";
			this.chkUseIsoChannel.Size = new System.Drawing.Size(235, 18);
			this.chkUseIsoChannel.TabIndex = 64;
			this.chkUseIsoChannel.Text = "Use ISOBUS connector on Viper4/Viper4+";
			this.chkUseIsoChannel.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.chkUseIsoChannel);
			this.groupBox4.Location = new System.Drawing.Point(305, 3);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(266, 90);
			this.groupBox4.TabIndex = 65;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Cabling";
			// 
			// chkMonitorActPwr
			// 
			this.chkMonitorActPwr.AutoSize = true;
			this.chkMonitorActPwr.Location = new System.Drawing.Point(9, 88);
			this.chkMonitorActPwr.Name = "chkMonitorActPwr";
			this.chkMonitorActPwr.Size = new System.Drawing.Size(135, 17);
			this.chkMonitorActPwr.TabIndex = 63;
			this.chkMonitorActPwr.Text = "Monitor actuator power";
			this.chkMonitorActPwr.UseVisualStyleBackColor = true;
			// 
			// ucIsoBus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pnlWarning);
			this.Controls.Add(this.groupBox2);
			this.Name = "ucIsoBus";
			this.Size = new System.Drawing.Size(574, 386);
			this.Load += new System.EventHandler(this.ucIsoBus_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucIsobus_Paint);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctStuInfo)).EndInit();
			this.pnlWarning.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
