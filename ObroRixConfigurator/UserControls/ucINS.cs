/*
 * A WinForms tab that edits the main and auxiliary inertial sensor settings of the active machine.
 * LoadSettings stores the Controller and calls setLabels, which localizes the labels and copies
 * orSettings.ActiveMachine values into the controls. ValidateInsSettings parses the controls back
 * into the settings, rejects two active sensors on the same link, and reloads the controls. The
 * enable boxes and inclino combos also push their values straight to the live appController.OrDAC
 * objects, while every other edit reaches the settings only through validation. LoadSettings must
 * run before the user can trigger any handler, since the handlers use appController.
 */
namespace ObroRix.Configurator.UserControls
{
	using System;
	using System.Drawing;
	using System.Management;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Mivatix.Common;

		
	/// <summary>
	/// Settings tab for the main and auxiliary INS. Controls are filled from the active machine by
	/// setLabels and written back by ValidateInsSettings.
	/// </summary>
	public class ucINS : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays false until LoadSettings has finished, and is cleared again while SetDefaults
		/// reloads the controls. While false, ValidateInsSettings does nothing and the
		/// turn-detection handlers stay silent.
		/// </summary>
		private bool settingsLoaded = false;
		internal System.Windows.Forms.Label Label12;
		internal System.Windows.Forms.ComboBox cmbINSmain_BoxOrientatie;
		internal System.Windows.Forms.Label Label13;
		internal System.Windows.Forms.TextBox txtINSmain_Offset;
		internal System.Windows.Forms.GroupBox grpMainINS;
		internal System.Windows.Forms.Label Label76;
		internal System.Windows.Forms.CheckBox chkINSmain_Enabled;
		internal System.Windows.Forms.GroupBox grpAuxINS;
		internal System.Windows.Forms.Label lblEnabled;
		internal System.Windows.Forms.CheckBox chkINSaux_Enabled;
		internal System.Windows.Forms.Label lblOrientation;
		internal System.Windows.Forms.ComboBox cmbINSaux_BoxOrientatie;
		internal System.Windows.Forms.Label lblINSOffset;
		internal System.Windows.Forms.TextBox txtINSaux_Offset;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Set only by LoadSettings. It supplies the stored settings, the live OrDAC sensor
		/// objects, localized texts and the status output.
		/// </summary>
		private Controller appController;
		
		private void chkINSmain_Enabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Pushes the state to the live OrDAC object at once. The stored setting changes only
			// in ValidateInsSettings.
			appController.OrDAC.MainINS.Enabled = chkINSmain_Enabled.Checked;
			// Only the inner panel is disabled, so the enable box and the info button in the group
			// stay usable.
			pnlMainIns.Enabled = chkINSmain_Enabled.Checked;
		}

		private void chkINSaux_Enabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mirrors the main handler: the live AuxINS object follows the box at once.
			appController.OrDAC.AuxINS.Enabled = chkINSaux_Enabled.Checked;
			pnlAuxIns.Enabled = chkINSaux_Enabled.Checked;
			
		}

		private void ucINS_VisibleChanged(object sender, System.EventArgs e)
		{
			// Re-applies the guidance attitude rule each time the tab is shown. Hiding the tab
			// changes nothing.
			if (Visible)
				checkAttitudeDeterminationTypes();
		}
		
		internal System.Windows.Forms.ComboBox cmbINSaux_LinkedTo;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.ComboBox cmbINSmain_LinkedTo;
		internal System.Windows.Forms.Label lblBoundTo;

		/// <summary>
		/// The main combos are filled first and then copied to the aux combos. Both sensors
		/// therefore share one item order, which setLabels and ValidateInsSettings treat as stored
		/// index values.
		/// </summary>
		public ucINS()
		{
			
			InitializeComponent();

			// INS orientation
			cmbINSmain_BoxOrientatie.BeginUpdate();
			cmbINSmain_BoxOrientatie.Items.Add("Kabels rechts");
			cmbINSmain_BoxOrientatie.Items.Add("Kabels links");
			cmbINSmain_BoxOrientatie.EndUpdate();
			// INS Inclino
			cmbINSmain_InclinoType.BeginUpdate();
			cmbINSmain_InclinoType.Items.Add("AccuStar");
			cmbINSmain_InclinoType.Items.Add("Meas");
			cmbINSmain_InclinoType.EndUpdate();
			// INS link
			cmbINSmain_LinkedTo.BeginUpdate();
			// Index 0 is the tractor and index 1 the implement. The index itself is stored as
			// DeviceLink. GetResourceString is static, so it works before LoadSettings supplies a
			// controller.
			cmbINSmain_LinkedTo.Items.Add(Controller.GetResourceString("lblTractor"));
			cmbINSmain_LinkedTo.Items.Add(Controller.GetResourceString("lblImplement"));
			cmbINSmain_LinkedTo.EndUpdate();
			
			//sync comboboxes
			object[] tempCollection = new object[cmbINSmain_BoxOrientatie.Items.Count];
			// The items are copied through an array, so the aux combo gets its own entries in the
			// same order. Items added to a main combo later do not appear in the aux combo.
			cmbINSmain_BoxOrientatie.Items.CopyTo(tempCollection, 0);
			cmbINSaux_BoxOrientatie.Items.AddRange(tempCollection);

			tempCollection = new object[cmbINSmain_InclinoType.Items.Count];
			cmbINSmain_InclinoType.Items.CopyTo(tempCollection, 0);
			cmbINSaux_InclinoType.Items.AddRange(tempCollection);

			tempCollection = new object[cmbINSmain_LinkedTo.Items.Count];
			cmbINSmain_LinkedTo.Items.CopyTo(tempCollection, 0);
			cmbINSaux_LinkedTo.Items.AddRange(tempCollection);
		}

		/// <summary>
		/// The controller must already carry orSettings with an ActiveMachine, because setLabels
		/// reads both sensors from it at once.
		/// </summary>
		public void LoadSettings(Controller controller)
		{
			appController = controller;
			setLabels();
			// Set only after setLabels, so loading a checked turn-detection box shows no message.
			settingsLoaded = true;
		}
		
		/// <summary>
		/// Needs LoadSettings to have run first, because every step goes through appController.
		/// </summary>
		public void SetDefaults()
		{
			// Resets both sensors in the settings and then redisplays them.
			appController.orSettings.ActiveMachine.MainINS.SetDefaults();
			appController.StatusMessage.WriteLine("Default values for INS (main)");
			appController.orSettings.ActiveMachine.AuxINS.SetDefaults();
			appController.StatusMessage.WriteLine("Default values for INS (aux1)");
			// Turn detection defaults to on only for tractor guidance.
			if (appController.orSettings.ActiveMachine.Guidance.Main == Mivatix.Common.GuidanceType.WheelSteering)
			{
				appController.orSettings.ActiveMachine.MainINS.UseTurnDetection = true;
			}
			
			// Cleared while controls are reloaded so the turn-detection handlers do not show their
			// info message for values that come from defaults.
			settingsLoaded = false;
			setLabels();
			settingsLoaded = true;
		}
		
		/// <summary>
		/// Returns false after any exception, whether from parsing, the link check or a control.
		/// The failure is written to the status window and shown in one generic warning box.
		/// numFormat is used only for its decimal separator.
		/// </summary>
		public bool ValidateInsSettings(System.Globalization.NumberFormatInfo numFormat)
		{
			// Before LoadSettings there is nothing to write back, so the tab counts as valid.
			if (!settingsLoaded)
				return true;
			
			// Set to false only in the catch block.
			bool iReturn = true;
			try
			{
				// Runs before saving so that both sensors are stored as inactive when no attitude
				// source uses the inertial sensor.
				checkAttitudeDeterminationTypes();
				
				// Save settings
				appController.orSettings.ActiveMachine.MainINS.IsActive = chkINSmain_Enabled.Checked;
				// Index 0 ("Kabels rechts") maps to false and index 1 ("Kabels links") to true, so
				// the item order set in the constructor must not change.
				appController.orSettings.ActiveMachine.MainINS.OrientationLeft = Convert.ToBoolean(cmbINSmain_BoxOrientatie.SelectedIndex);
				// The combo index is cast straight to InclinoType, so the item order (AccuStar,
				// Meas) must match the enum values.
				appController.orSettings.ActiveMachine.MainINS.Inclino = (InclinoType)(byte)(cmbINSmain_InclinoType.SelectedIndex);
				// A dot typed by the user becomes the given decimal separator before parsing, e.g.
				// "1.25" becomes "1,25" for a comma culture. Text that does not parse throws and
				// is reported by the catch below.
				appController.orSettings.ActiveMachine.MainINS.Offset = float.Parse(txtINSmain_Offset.Text.Replace(".", numFormat.NumberDecimalSeparator));
				// The link is stored as the raw combo index, so the order of the items added in
				// the constructor defines the stored values.
				appController.orSettings.ActiveMachine.MainINS.DeviceLink = (byte)(cmbINSmain_LinkedTo.SelectedIndex);
				appController.orSettings.ActiveMachine.MainINS.UseTurnDetection = chkINSmain_TurnDetection.Checked;
				// The NumericUpDown keeps one decimal place, so values such as 2.5 pass through
				// the float cast unchanged.
				appController.orSettings.ActiveMachine.MainINS.MaximumRollCorrection = (float)numINSmain_MaxRollCorr.Value;
				
				// The aux block repeats the main steps. An exception in the main block skips all
				// aux assignments, while the main values written before the exception stay in the
				// settings.
				appController.orSettings.ActiveMachine.AuxINS.IsActive = chkINSaux_Enabled.Checked;
				appController.orSettings.ActiveMachine.AuxINS.OrientationLeft = Convert.ToBoolean(cmbINSaux_BoxOrientatie.SelectedIndex);
				appController.orSettings.ActiveMachine.AuxINS.Inclino = (InclinoType)(byte)(cmbINSaux_InclinoType.SelectedIndex);
				appController.orSettings.ActiveMachine.AuxINS.Offset = float.Parse(txtINSaux_Offset.Text.Replace(".", numFormat.NumberDecimalSeparator));
				appController.orSettings.ActiveMachine.AuxINS.DeviceLink = (byte)(cmbINSaux_LinkedTo.SelectedIndex);
				appController.orSettings.ActiveMachine.AuxINS.UseTurnDetection = chkINSaux_TurnDetection.Checked;
				appController.orSettings.ActiveMachine.AuxINS.MaximumRollCorrection = (float)numINSaux_MaxRollCorr.Value;
				
				//check combinations
				if (appController.orSettings.ActiveMachine.MainINS.IsActive && appController.orSettings.ActiveMachine.AuxINS.IsActive)
				{
					// DeviceLink is the combo index (0 tractor, 1 implement). Two active sensors
					// on the same antenna are rejected, but the values assigned above stay in the
					// settings.
					if (appController.orSettings.ActiveMachine.MainINS.DeviceLink == appController.orSettings.ActiveMachine.AuxINS.DeviceLink)
					{
						// Caught below and reported in the same way as a parse error.
						throw new Exception("Main and auxiliary INS can not share the same device.");
					}
				}
				
			}
			catch (Exception ex)
			{
				iReturn = false;
				appController.StatusMessage.WriteLine("Error: " + ex.Message);
				System.Windows.Forms.MessageBox.Show("An error occured on tab: INS.\r\nLook for details in the status window.", Controller.GetResourceString("lblError"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			
			// Reloads the controls from the settings after a successful save, so they show what was
			// actually stored. On an error the controls keep the user's edits.
			if (iReturn)
				setLabels();
			
			return iReturn;
		}
		
		/// <summary>
		/// Does nothing while appController is null, for example before LoadSettings.
		/// </summary>
		private void setLabels()
		{
			if (appController != null)
			{
				// Localization
				appController.SetControlLabel(grpMainINS);
				appController.SetControlLabel(grpAuxINS);
				
				appController.SetControlLabel(lblOrientation, toolTip1);
				appController.SetControlLabel(lblINSOffset, toolTip1);
				appController.SetControlLabel(lblEnabled, toolTip1);
				appController.SetControlLabel(lblBoundTo, toolTip1);
				appController.SetControlLabel(lblTurnDetection, toolTip1);
				
				// lblEnabled, lblOrientation and lblINSOffset sit in the aux group. lblBoundTo and
				// lblTurnDetection sit in the main panel. Each text is copied to the matching
				// label in the other group.
				Label76.Text = lblEnabled.Text;
				Label12.Text = lblOrientation.Text;
				Label13.Text = lblINSOffset.Text;
				Label1.Text = lblBoundTo.Text;
				label2.Text = lblTurnDetection.Text;
				
				// Copies the tooltips for the same pairs.
				toolTip1.SetToolTip(Label76, toolTip1.GetToolTip(lblEnabled));
				toolTip1.SetToolTip(Label12, toolTip1.GetToolTip(lblOrientation));
				toolTip1.SetToolTip(Label13, toolTip1.GetToolTip(lblINSOffset));
				toolTip1.SetToolTip(Label1, toolTip1.GetToolTip(lblBoundTo));
				toolTip1.SetToolTip(label2, toolTip1.GetToolTip(lblTurnDetection));
				
				// Load settings to controls
				cmbINSmain_BoxOrientatie.SelectedIndex = Convert.ToByte(appController.orSettings.ActiveMachine.MainINS.OrientationLeft);
				// A DeviceLink above 1 has no matching item, and assigning it throws.
				cmbINSmain_LinkedTo.SelectedIndex = appController.orSettings.ActiveMachine.MainINS.DeviceLink;
				cmbINSmain_InclinoType.SelectedIndex = (int)appController.orSettings.ActiveMachine.MainINS.Inclino;
				// A change here fires the enable handler, which updates the live object and
				// enables or disables the panel.
				chkINSmain_Enabled.Checked = appController.orSettings.ActiveMachine.MainINS.IsActive;
				// Shown with two decimals in the current culture, so 1.5 appears as "1.50" or
				// "1,50". ValidateInsSettings turns a dot back into numFormat's separator.
				txtINSmain_Offset.Text = appController.orSettings.ActiveMachine.MainINS.Offset.ToString("F2");
				// CheckedChanged fires only on a change. The reload after a successful save has
				// settingsLoaded set to true, but it shows no message, because the stored value
				// equals the box.
				chkINSmain_TurnDetection.Checked = appController.orSettings.ActiveMachine.MainINS.UseTurnDetection;
				// The NumericUpDown accepts 0.1 to 10. A stored value outside that range throws on
				// assignment.
				numINSmain_MaxRollCorr.Value = (decimal)appController.orSettings.ActiveMachine.MainINS.MaximumRollCorrection;
				
				// The aux controls are loaded in the same order and with the same events as the
				// main ones.
				cmbINSaux_BoxOrientatie.SelectedIndex = Convert.ToByte(appController.orSettings.ActiveMachine.AuxINS.OrientationLeft);
				cmbINSaux_LinkedTo.SelectedIndex = appController.orSettings.ActiveMachine.AuxINS.DeviceLink;
				cmbINSaux_InclinoType.SelectedIndex = (int)appController.orSettings.ActiveMachine.AuxINS.Inclino;
				chkINSaux_Enabled.Checked = appController.orSettings.ActiveMachine.AuxINS.IsActive;
				txtINSaux_Offset.Text = appController.orSettings.ActiveMachine.AuxINS.Offset.ToString("F2");
				chkINSaux_TurnDetection.Checked = appController.orSettings.ActiveMachine.AuxINS.UseTurnDetection;
				numINSaux_MaxRollCorr.Value = (decimal)appController.orSettings.ActiveMachine.AuxINS.MaximumRollCorrection;
			}
		}
		
		private NumericUpDown numINSaux_MaxRollCorr;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.CheckBox chkINSaux_TurnDetection;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label3;
		private NumericUpDown numINSmain_MaxRollCorr;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label lblTurnDetection;
		internal System.Windows.Forms.CheckBox chkINSmain_TurnDetection;
		
		/// <summary>
		/// Enables both groups when either the main or the aux attitude source is the inertial
		/// sensor. Otherwise it unchecks both enable boxes, which also disables their panels
		/// through the CheckedChanged handlers.
		/// </summary>
		private void checkAttitudeDeterminationTypes()
		{
			// True when either attitude source is the inertial sensor. For example, MainAtt set to
			// Ins with any AuxAtt enables both groups, not only the main one.
			bool iEnabled = appController.orSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.Ins ||
				appController.orSettings.ActiveMachine.Guidance.AuxAtt == AttitudeDeterminationType.Ins;
			grpMainINS.Enabled = iEnabled;
			// Unchecking fires the enable handler, which also sets the live OrDAC sensor to
			// disabled.
			if (!grpMainINS.Enabled) chkINSmain_Enabled.Checked = false;
			grpAuxINS.Enabled = iEnabled;
			if (!grpAuxINS.Enabled) chkINSaux_Enabled.Checked = false;
		}

		private void chkINSaux_TurnDetection_CheckedChanged(object sender, System.EventArgs e)
		{
			// The roll-correction field follows the box. The designer creates it disabled, so it
			// stays off until the box is first checked.
			numINSaux_MaxRollCorr.Enabled = chkINSaux_TurnDetection.Checked;
			// Informs the user only on a check made after loading. Unchecking gives no message.
			if (chkINSaux_TurnDetection.Checked && settingsLoaded)
			{
				string sMessage = Controller.GetResourceString("msgTractorGuidanceOnly");
				string sCaption = Controller.GetResourceString("lblInformation");
				MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void chkINSmain_TurnDetection_CheckedChanged(object sender, System.EventArgs e)
		{
			numINSmain_MaxRollCorr.Enabled = chkINSmain_TurnDetection.Checked;
			// Same rule as the aux handler: a message appears only for a check made after loading.
			if (chkINSmain_TurnDetection.Checked && settingsLoaded)
			{
				string sMessage = Controller.GetResourceString("msgTractorGuidanceOnly");
				string sCaption = Controller.GetResourceString("lblInformation");
				MessageBox.Show(sMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		private System.Windows.Forms.Button btnShowMainInsInfo;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.ComboBox cmbINSmain_InclinoType;
		
		private void btnShowMainInsInfo_Click(object sender, System.EventArgs e)
		{
			// The tab is expected inside a child of the main MDI window. Argument 0 selects the
			// main sensor and 1 the aux sensor.
			if (ParentForm != null)
				((Forms.frmMain)ParentForm.MdiParent).OpenInsInfoWindow((int)InsInfoController.instanseName.main);
		}
		private System.Windows.Forms.Panel pnlMainIns;
		private System.Windows.Forms.Panel pnlAuxIns;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.ComboBox cmbINSaux_InclinoType;
		private System.Windows.Forms.Button btnShowAuxInsInfo;
		
		private void btnShowAuxInsInfo_Click(object sender, System.EventArgs e)
		{
			// Same as the main button, but opens the window for the aux sensor.
			if (ParentForm != null)
				((Forms.frmMain)ParentForm.MdiParent).OpenInsInfoWindow((int)InsInfoController.instanseName.aux);
		}
		
		void cmbINSmain_InclinoType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Applies the sensor type to the live object as soon as the selection changes,
			// including when setLabels loads it.
			appController.OrDAC.MainINS.Inclino = (InclinoType)(byte)(cmbINSmain_InclinoType.SelectedIndex);
		}
		/// <summary>
		/// Mirrors the main handler for the live aux sensor.
		/// </summary>
		void cmbINSaux_InclinoType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			appController.OrDAC.AuxINS.Inclino = (InclinoType)(byte)(cmbINSaux_InclinoType.SelectedIndex);
		}

		/// <summary>
		/// Holds designer-created components such as toolTip1, so Dispose can release them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the component container only when called through Dispose rather than a
		/// finalizer. The base class then disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both inner panels and both roll-correction fields start disabled, and only the enable
		/// and turn-detection handlers turn them on. The roll fields take 0.1 to 10 in steps of
		/// 0.1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.numINSaux_MaxRollCorr = new System.Windows.Forms.NumericUpDown();
			this.lblOrientation = new System.Windows.Forms.Label();
			this.cmbINSaux_LinkedTo = new System.Windows.Forms.ComboBox();
			this.cmbINSaux_BoxOrientatie = new System.Windows.Forms.ComboBox();
			this.lblINSOffset = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtINSaux_Offset = new System.Windows.Forms.TextBox();
			this.chkINSaux_TurnDetection = new System.Windows.Forms.CheckBox();
			this.grpAuxINS = new System.Windows.Forms.GroupBox();
			this.pnlAuxIns = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbINSaux_InclinoType = new System.Windows.Forms.ComboBox();
			this.btnShowAuxInsInfo = new System.Windows.Forms.Button();
			this.lblEnabled = new System.Windows.Forms.Label();
			this.chkINSaux_Enabled = new System.Windows.Forms.CheckBox();
			this.grpMainINS = new System.Windows.Forms.GroupBox();
			this.pnlMainIns = new System.Windows.Forms.Panel();
			this.Label12 = new System.Windows.Forms.Label();
			this.txtINSmain_Offset = new System.Windows.Forms.TextBox();
			this.numINSmain_MaxRollCorr = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.Label13 = new System.Windows.Forms.Label();
			this.lblTurnDetection = new System.Windows.Forms.Label();
			this.cmbINSmain_LinkedTo = new System.Windows.Forms.ComboBox();
			this.lblBoundTo = new System.Windows.Forms.Label();
			this.chkINSmain_TurnDetection = new System.Windows.Forms.CheckBox();
			this.cmbINSmain_InclinoType = new System.Windows.Forms.ComboBox();
			this.cmbINSmain_BoxOrientatie = new System.Windows.Forms.ComboBox();
			this.btnShowMainInsInfo = new System.Windows.Forms.Button();
			this.Label76 = new System.Windows.Forms.Label();
			this.chkINSmain_Enabled = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numINSaux_MaxRollCorr)).BeginInit();
			this.grpAuxINS.SuspendLayout();
			this.pnlAuxIns.SuspendLayout();
			this.grpMainINS.SuspendLayout();
			this.pnlMainIns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numINSmain_MaxRollCorr)).BeginInit();
			this.SuspendLayout();
			// 
			// numINSaux_MaxRollCorr
			// 
			this.numINSaux_MaxRollCorr.DecimalPlaces = 1;
			this.numINSaux_MaxRollCorr.Enabled = false;
			this.numINSaux_MaxRollCorr.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numINSaux_MaxRollCorr.Location = new System.Drawing.Point(174, 115);
			this.numINSaux_MaxRollCorr.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numINSaux_MaxRollCorr.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numINSaux_MaxRollCorr.Name = "numINSaux_MaxRollCorr";
			this.numINSaux_MaxRollCorr.Size = new System.Drawing.Size(49, 20);
			this.numINSaux_MaxRollCorr.TabIndex = 2;
			this.numINSaux_MaxRollCorr.Value = new decimal(new int[] { 1, 0, 0, 65536 });
			// 
			// lblOrientation
			// 
			this.lblOrientation.Location = new System.Drawing.Point(4, 13);
			this.lblOrientation.Name = "lblOrientation";
			this.lblOrientation.Size = new System.Drawing.Size(82, 16);
			this.lblOrientation.TabIndex = 0;
			this.lblOrientation.Text = "Orientatie:";
			// 
			// cmbINSaux_LinkedTo
			// 
			this.cmbINSaux_LinkedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbINSaux_LinkedTo.Location = new System.Drawing.Point(94, 87);
			this.cmbINSaux_LinkedTo.Name = "cmbINSaux_LinkedTo";
			this.cmbINSaux_LinkedTo.Size = new System.Drawing.Size(152, 21);
			this.cmbINSaux_LinkedTo.TabIndex = 0;
			// 
			// cmbINSaux_BoxOrientatie
			// 
			this.cmbINSaux_BoxOrientatie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbINSaux_BoxOrientatie.Location = new System.Drawing.Point(94, 11);
			this.cmbINSaux_BoxOrientatie.Name = "cmbINSaux_BoxOrientatie";
			this.cmbINSaux_BoxOrientatie.Size = new System.Drawing.Size(152, 21);
			this.cmbINSaux_BoxOrientatie.TabIndex = 0;
			// 
			// lblINSOffset
			// 
			this.lblINSOffset.Location = new System.Drawing.Point(4, 65);
			this.lblINSOffset.Name = "lblINSOffset";
			this.lblINSOffset.Size = new System.Drawing.Size(82, 16);
			this.lblINSOffset.TabIndex = 0;
			this.lblINSOffset.Text = "INS Offset [°]:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(229, 117);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(25, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "deg";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(114, 117);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Max. corr.:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 117);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Bocht detectie:";
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(4, 89);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(84, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "GPS antenne:";
			// 
			// txtINSaux_Offset
			// 
			this.txtINSaux_Offset.Location = new System.Drawing.Point(94, 63);
			this.txtINSaux_Offset.Name = "txtINSaux_Offset";
			this.txtINSaux_Offset.Size = new System.Drawing.Size(56, 20);
			this.txtINSaux_Offset.TabIndex = 1;
			// 
			// chkINSaux_TurnDetection
			// 
			this.chkINSaux_TurnDetection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkINSaux_TurnDetection.Location = new System.Drawing.Point(94, 117);
			this.chkINSaux_TurnDetection.Name = "chkINSaux_TurnDetection";
			this.chkINSaux_TurnDetection.Size = new System.Drawing.Size(20, 16);
			this.chkINSaux_TurnDetection.TabIndex = 11;
			this.chkINSaux_TurnDetection.TabStop = false;
			this.chkINSaux_TurnDetection.CheckedChanged += new System.EventHandler(this.chkINSaux_TurnDetection_CheckedChanged);
			// 
			// grpAuxINS
			// 
			this.grpAuxINS.Controls.Add(this.pnlAuxIns);
			this.grpAuxINS.Controls.Add(this.btnShowAuxInsInfo);
			this.grpAuxINS.Controls.Add(this.lblEnabled);
			this.grpAuxINS.Controls.Add(this.chkINSaux_Enabled);
			this.grpAuxINS.Location = new System.Drawing.Point(273, 3);
			this.grpAuxINS.Name = "grpAuxINS";
			this.grpAuxINS.Size = new System.Drawing.Size(264, 194);
			this.grpAuxINS.TabIndex = 9;
			this.grpAuxINS.TabStop = false;
			this.grpAuxINS.Text = "Aux INS";
			// 
			// pnlAuxIns
			// 
			this.pnlAuxIns.Controls.Add(this.numINSaux_MaxRollCorr);
			this.pnlAuxIns.Controls.Add(this.lblOrientation);
			this.pnlAuxIns.Controls.Add(this.chkINSaux_TurnDetection);
			this.pnlAuxIns.Controls.Add(this.cmbINSaux_LinkedTo);
			this.pnlAuxIns.Controls.Add(this.txtINSaux_Offset);
			this.pnlAuxIns.Controls.Add(this.label8);
			this.pnlAuxIns.Controls.Add(this.cmbINSaux_BoxOrientatie);
			this.pnlAuxIns.Controls.Add(this.Label1);
			this.pnlAuxIns.Controls.Add(this.lblINSOffset);
			this.pnlAuxIns.Controls.Add(this.label2);
			this.pnlAuxIns.Controls.Add(this.label4);
			this.pnlAuxIns.Controls.Add(this.cmbINSaux_InclinoType);
			this.pnlAuxIns.Controls.Add(this.label3);
			this.pnlAuxIns.Enabled = false;
			this.pnlAuxIns.Location = new System.Drawing.Point(2, 45);
			this.pnlAuxIns.Name = "pnlAuxIns";
			this.pnlAuxIns.Size = new System.Drawing.Size(260, 144);
			this.pnlAuxIns.TabIndex = 14;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 38);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(82, 16);
			this.label8.TabIndex = 0;
			this.label8.Text = "Inclino sensor:";
			// 
			// cmbINSaux_InclinoType
			// 
			this.cmbINSaux_InclinoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbINSaux_InclinoType.Location = new System.Drawing.Point(94, 36);
			this.cmbINSaux_InclinoType.Name = "cmbINSaux_InclinoType";
			this.cmbINSaux_InclinoType.Size = new System.Drawing.Size(152, 21);
			this.cmbINSaux_InclinoType.TabIndex = 0;
			this.cmbINSaux_InclinoType.SelectedIndexChanged += new System.EventHandler(this.cmbINSaux_InclinoType_SelectedIndexChanged);
			// 
			// btnShowAuxInsInfo
			// 
			this.btnShowAuxInsInfo.Location = new System.Drawing.Point(173, 14);
			this.btnShowAuxInsInfo.Name = "btnShowAuxInsInfo";
			this.btnShowAuxInsInfo.Size = new System.Drawing.Size(75, 23);
			this.btnShowAuxInsInfo.TabIndex = 11;
			this.btnShowAuxInsInfo.Text = "info";
			this.btnShowAuxInsInfo.UseVisualStyleBackColor = true;
			this.btnShowAuxInsInfo.Click += new System.EventHandler(this.btnShowAuxInsInfo_Click);
			// 
			// lblEnabled
			// 
			this.lblEnabled.Location = new System.Drawing.Point(6, 18);
			this.lblEnabled.Name = "lblEnabled";
			this.lblEnabled.Size = new System.Drawing.Size(84, 16);
			this.lblEnabled.TabIndex = 2;
			this.lblEnabled.Text = "Ingeschakeld:";
			this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkINSaux_Enabled
			// 
			this.chkINSaux_Enabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkINSaux_Enabled.Location = new System.Drawing.Point(96, 18);
			this.chkINSaux_Enabled.Name = "chkINSaux_Enabled";
			this.chkINSaux_Enabled.Size = new System.Drawing.Size(16, 16);
			this.chkINSaux_Enabled.TabIndex = 13;
			this.chkINSaux_Enabled.CheckedChanged += new System.EventHandler(this.chkINSaux_Enabled_CheckedChanged);
			// 
			// grpMainINS
			// 
			this.grpMainINS.Controls.Add(this.pnlMainIns);
			this.grpMainINS.Controls.Add(this.btnShowMainInsInfo);
			this.grpMainINS.Controls.Add(this.Label76);
			this.grpMainINS.Controls.Add(this.chkINSmain_Enabled);
			this.grpMainINS.Location = new System.Drawing.Point(3, 3);
			this.grpMainINS.Name = "grpMainINS";
			this.grpMainINS.Size = new System.Drawing.Size(264, 194);
			this.grpMainINS.TabIndex = 9;
			this.grpMainINS.TabStop = false;
			this.grpMainINS.Text = "Main INS";
			// 
			// pnlMainIns
			// 
			this.pnlMainIns.Controls.Add(this.Label12);
			this.pnlMainIns.Controls.Add(this.txtINSmain_Offset);
			this.pnlMainIns.Controls.Add(this.numINSmain_MaxRollCorr);
			this.pnlMainIns.Controls.Add(this.label7);
			this.pnlMainIns.Controls.Add(this.label6);
			this.pnlMainIns.Controls.Add(this.label5);
			this.pnlMainIns.Controls.Add(this.Label13);
			this.pnlMainIns.Controls.Add(this.lblTurnDetection);
			this.pnlMainIns.Controls.Add(this.cmbINSmain_LinkedTo);
			this.pnlMainIns.Controls.Add(this.lblBoundTo);
			this.pnlMainIns.Controls.Add(this.chkINSmain_TurnDetection);
			this.pnlMainIns.Controls.Add(this.cmbINSmain_InclinoType);
			this.pnlMainIns.Controls.Add(this.cmbINSmain_BoxOrientatie);
			this.pnlMainIns.Enabled = false;
			this.pnlMainIns.Location = new System.Drawing.Point(2, 45);
			this.pnlMainIns.Name = "pnlMainIns";
			this.pnlMainIns.Size = new System.Drawing.Size(260, 144);
			this.pnlMainIns.TabIndex = 14;
			// 
			// Label12
			// 
			this.Label12.Location = new System.Drawing.Point(3, 13);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(82, 16);
			this.Label12.TabIndex = 0;
			this.Label12.Text = "Orientatie:";
			// 
			// txtINSmain_Offset
			// 
			this.txtINSmain_Offset.Location = new System.Drawing.Point(93, 63);
			this.txtINSmain_Offset.Name = "txtINSmain_Offset";
			this.txtINSmain_Offset.Size = new System.Drawing.Size(56, 20);
			this.txtINSmain_Offset.TabIndex = 1;
			// 
			// numINSmain_MaxRollCorr
			// 
			this.numINSmain_MaxRollCorr.DecimalPlaces = 1;
			this.numINSmain_MaxRollCorr.Enabled = false;
			this.numINSmain_MaxRollCorr.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numINSmain_MaxRollCorr.Location = new System.Drawing.Point(173, 115);
			this.numINSmain_MaxRollCorr.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numINSmain_MaxRollCorr.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numINSmain_MaxRollCorr.Name = "numINSmain_MaxRollCorr";
			this.numINSmain_MaxRollCorr.Size = new System.Drawing.Size(49, 20);
			this.numINSmain_MaxRollCorr.TabIndex = 2;
			this.numINSmain_MaxRollCorr.Value = new decimal(new int[] { 1, 0, 0, 65536 });
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(228, 117);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "deg";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(113, 117);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "Max. corr.:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 39);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Inclino sensor:";
			// 
			// Label13
			// 
			this.Label13.Location = new System.Drawing.Point(3, 65);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(84, 16);
			this.Label13.TabIndex = 0;
			this.Label13.Text = "INS Offset [°]:";
			// 
			// lblTurnDetection
			// 
			this.lblTurnDetection.Location = new System.Drawing.Point(3, 117);
			this.lblTurnDetection.Name = "lblTurnDetection";
			this.lblTurnDetection.Size = new System.Drawing.Size(84, 16);
			this.lblTurnDetection.TabIndex = 0;
			this.lblTurnDetection.Text = "Bocht detectie:";
			// 
			// cmbINSmain_LinkedTo
			// 
			this.cmbINSmain_LinkedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbINSmain_LinkedTo.Location = new System.Drawing.Point(93, 89);
			this.cmbINSmain_LinkedTo.Name = "cmbINSmain_LinkedTo";
			this.cmbINSmain_LinkedTo.Size = new System.Drawing.Size(152, 21);
			this.cmbINSmain_LinkedTo.TabIndex = 0;
			// 
			// lblBoundTo
			// 
			this.lblBoundTo.Location = new System.Drawing.Point(3, 91);
			this.lblBoundTo.Name = "lblBoundTo";
			this.lblBoundTo.Size = new System.Drawing.Size(84, 16);
			this.lblBoundTo.TabIndex = 0;
			this.lblBoundTo.Text = "GPS antenne:";
			// 
			// chkINSmain_TurnDetection
			// 
			this.chkINSmain_TurnDetection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkINSmain_TurnDetection.Location = new System.Drawing.Point(93, 117);
			this.chkINSmain_TurnDetection.Name = "chkINSmain_TurnDetection";
			this.chkINSmain_TurnDetection.Size = new System.Drawing.Size(20, 16);
			this.chkINSmain_TurnDetection.TabIndex = 11;
			this.chkINSmain_TurnDetection.TabStop = false;
			this.chkINSmain_TurnDetection.CheckedChanged += new System.EventHandler(this.chkINSmain_TurnDetection_CheckedChanged);
			// 
			// cmbINSmain_InclinoType
			// 
			this.cmbINSmain_InclinoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbINSmain_InclinoType.Location = new System.Drawing.Point(93, 37);
			this.cmbINSmain_InclinoType.Name = "cmbINSmain_InclinoType";
			this.cmbINSmain_InclinoType.Size = new System.Drawing.Size(152, 21);
			this.cmbINSmain_InclinoType.TabIndex = 0;
			this.cmbINSmain_InclinoType.SelectedIndexChanged += new System.EventHandler(this.cmbINSmain_InclinoType_SelectedIndexChanged);
			// 
			// cmbINSmain_BoxOrientatie
			// 
			this.cmbINSmain_BoxOrientatie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbINSmain_BoxOrientatie.Location = new System.Drawing.Point(93, 11);
			this.cmbINSmain_BoxOrientatie.Name = "cmbINSmain_BoxOrientatie";
			this.cmbINSmain_BoxOrientatie.Size = new System.Drawing.Size(152, 21);
			this.cmbINSmain_BoxOrientatie.TabIndex = 0;
			// 
			// btnShowMainInsInfo
			// 
			this.btnShowMainInsInfo.Location = new System.Drawing.Point(172, 15);
			this.btnShowMainInsInfo.Name = "btnShowMainInsInfo";
			this.btnShowMainInsInfo.Size = new System.Drawing.Size(75, 23);
			this.btnShowMainInsInfo.TabIndex = 11;
			this.btnShowMainInsInfo.Text = "info";
			this.btnShowMainInsInfo.UseVisualStyleBackColor = true;
			this.btnShowMainInsInfo.Click += new System.EventHandler(this.btnShowMainInsInfo_Click);
			// 
			// Label76
			// 
			this.Label76.Location = new System.Drawing.Point(6, 18);
			this.Label76.Name = "Label76";
			this.Label76.Size = new System.Drawing.Size(84, 16);
			this.Label76.TabIndex = 2;
			this.Label76.Text = "Ingeschakeld:";
			this.Label76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkINSmain_Enabled
			// 
			this.chkINSmain_Enabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkINSmain_Enabled.Location = new System.Drawing.Point(96, 19);
			this.chkINSmain_Enabled.Name = "chkINSmain_Enabled";
			this.chkINSmain_Enabled.Size = new System.Drawing.Size(16, 16);
			this.chkINSmain_Enabled.TabIndex = 13;
			this.chkINSmain_Enabled.CheckedChanged += new System.EventHandler(this.chkINSmain_Enabled_CheckedChanged);
			// 
			// ucINS
			// 
			this.Controls.Add(this.grpAuxINS);
			this.Controls.Add(this.grpMainINS);
			this.Name = "ucINS";
			this.Size = new System.Drawing.Size(549, 349);
			this.VisibleChanged += new System.EventHandler(this.ucINS_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.numINSaux_MaxRollCorr)).EndInit();
			this.grpAuxINS.ResumeLayout(false);
			this.pnlAuxIns.ResumeLayout(false);
			this.pnlAuxIns.PerformLayout();
			this.grpMainINS.ResumeLayout(false);
			this.pnlMainIns.ResumeLayout(false);
			this.pnlMainIns.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numINSmain_MaxRollCorr)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
