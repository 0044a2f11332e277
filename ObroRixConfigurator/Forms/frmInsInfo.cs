/*
 * Shows a read-only live view of one inertial unit from the controller's OrDAC, either the main or
 * the auxiliary one, plus a reset button. The constructor picks the unit and the caption. The Load
 * handler applies the caption, lets the controller label the reset button, then starts the polling
 * timer only if a unit was picked. Each timer tick copies the unit's flags and readings into
 * disabled checkboxes and labels, and the Closing handler stops the timer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Mivatix.Das;


namespace ObroRix.Configurator.Forms
{
	/// <summary>
	/// Summary description for frmInsInfo.
	/// </summary>
	public class frmInsInfo : System.Windows.Forms.Form
	{
		#region Properties

		#region Public properties

		#region ControllerLink

		#region .Controller

		/// <summary>
		/// Supplies the OrDAC units and the reset button's label, and is checked for Running before
		/// a reset is sent.
		/// </summary>
		private readonly Controller appController;

		#endregion

		#endregion

		#endregion

		#region Private properties

		/// <summary>
		/// The unit this window polls, set once in the constructor.
		/// </summary>
		private readonly InsUnit ins;
		private readonly string caption;
        internal CheckBox chkInitialised;
        internal Label Label84;
        internal Label Label43;
        internal Label Label44;
        internal Label lblGyroOffset;
        internal Label Label45;
        internal Label lblCorrections;
        internal Label Label75;
        internal Label lblIOSom;
        internal Button btnReset;
        internal Label Label74;
        internal Label lblMeanVdc;
        internal Label lblGyroAngle;
        internal Label Label82;
        internal Label Label81;
        internal Label lblInclinoFromGyro;
        internal Label Label83;
        internal Label lblInclinoAngle;
        internal CheckBox chkAutoCalibrating;
        internal Label Label85;
        internal Label lblRoll;
        private ToolTip toolTip1;
        private Timer tmrUpdate;
        internal Label label1;
        internal CheckBox chkEnabled;
        internal Label label2;
        internal Label lblInclinotype;
		private IContainer components = null;

		#endregion

		#endregion

		#region Constructor & destructor

		/// <summary>
		/// instance selects the unit: 0 is the main unit and 1 the auxiliary unit. Any other value
		/// leaves ins null.
		/// </summary>
		public frmInsInfo(Controller controller, int instance)
		{
			this.appController = controller;

            // The enum values are cast to int so they can be matched against the raw instance
            // number the caller passes.
            switch (instance)
            {
                case (int)InsInfoController.instanseName.main:
                    this.ins = this.appController.OrDAC.MainINS;
                    this.caption = "Main INS Info Window";
                    break;
                case (int)InsInfoController.instanseName.aux:
                    this.ins = this.appController.OrDAC.AuxINS;
                    this.caption = "Aux INS Info Window";
                    break;
                default:
                    this.caption = "Invalid INS";
                    break;
            }

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Event handlers

        private void frmInsInfo_Load(object sender, EventArgs e)
        {
            // Set caption
            this.Text = caption;

            // Runs before the null check, so the reset button gets its label even on an "Invalid
            // INS" window.
            SetLabels();

            // For an instance other than 0 or 1 no unit is assigned. The timer stays off, so the
            // window shows only its "Invalid INS" caption and the designer defaults.
            if (this.ins != null)
                tmrUpdate.Enabled = true;
        }

        private void frmInsInfo_Closing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer before the form is torn down keeps a queued tick from writing to
            // disposed labels.
            tmrUpdate.Enabled = false;
        }

        /// <summary>
        /// Reads every field of the unit on each tick. The timer is only started when a unit
        /// exists, so ins is never null here.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            chkEnabled.Checked = ins.Enabled;
            chkInitialised.Checked = ins.isInitialized;
            chkAutoCalibrating.Checked = ins.isAutoCalibrating;
            // Roll is shown with two decimals and a degree sign, for example 3.14159 becomes
            // "3.14°". The angles below use three decimals.
            lblRoll.Text = string.Format("{0:F2}°", ins.fRollAngle);
            // Plain ToString uses the current culture's default number format, so this value and
            // the Inclino Offset Som value are not rounded like the others.
            lblGyroOffset.Text = ins.fOffsetGyro.ToString();
            // Shows the two correction counters as "UP vs. DOWN", in the order the caption label
            // gives.
            lblCorrections.Text = string.Format("{0} vs. {1}", ins.cntGroterDanNul, ins.cntKleinerDanNul);
            lblIOSom.Text = ins.fIOSom.ToString();
            // For example, a mean of 12.3456 is shown as "12.346 V".
            lblMeanVdc.Text = string.Format("{0:F3} V", ins.fMeanVdc);
            lblGyroAngle.Text = string.Format("{0:F3}°", ins.fGyroAngle);
            lblInclinoFromGyro.Text = string.Format("{0:F3}°", ins.fInclinoFromGyro);
            lblInclinoAngle.Text = string.Format("{0:F3}°", ins.fInclinoAngle);
            lblInclinotype.Text = ins.Inclino.ToString();                            
        }

        #region reset button

        private void btnReset_Click(object sender, EventArgs e)
        {
            // A reset is only sent while acquisition is running. Clicks at other times, or on a
            // window with no unit, do nothing.
            if (appController.OrDAC.Running && ins != null)
                ins.Reset();
        }
        #endregion
		#endregion
        #region Private methods
        /// <summary>
        /// Called once from the Load handler. Only the reset button is labelled by the controller,
        /// and the other labels keep their designer text.
        /// </summary>
        private void SetLabels()
        {
            // The controller supplies the reset button's label and tooltip.
            if (appController != null)
            {
                // Reset button
                appController.SetControlLabel(this.btnReset, this.toolTip1);
            }
        }
        #endregion
        #region Dispose

        protected override void Dispose( bool disposing )
		{
			// When disposing is false, as on finalization, other managed objects are left alone
			// and only the base form cleans up.
			if( disposing )
			{
				// The tooltip and timer belong to components, so disposing it also releases them.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        /// <summary>
        /// Builds the controls, lays out label and value pairs in two columns at x 12 and 174, and
        /// wires the Load, FormClosing, Tick and Click handlers. The checkboxes are disabled and
        /// out of the tab order, so they only display state. No Interval is set on tmrUpdate, so it
        /// ticks at the WinForms default of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkInitialised = new System.Windows.Forms.CheckBox();
            this.Label84 = new System.Windows.Forms.Label();
            this.Label43 = new System.Windows.Forms.Label();
            this.Label44 = new System.Windows.Forms.Label();
            this.lblGyroOffset = new System.Windows.Forms.Label();
            this.Label45 = new System.Windows.Forms.Label();
            this.lblCorrections = new System.Windows.Forms.Label();
            this.Label75 = new System.Windows.Forms.Label();
            this.lblIOSom = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.Label74 = new System.Windows.Forms.Label();
            this.lblMeanVdc = new System.Windows.Forms.Label();
            this.lblGyroAngle = new System.Windows.Forms.Label();
            this.Label82 = new System.Windows.Forms.Label();
            this.Label81 = new System.Windows.Forms.Label();
            this.lblInclinoFromGyro = new System.Windows.Forms.Label();
            this.Label83 = new System.Windows.Forms.Label();
            this.lblInclinoAngle = new System.Windows.Forms.Label();
            this.chkAutoCalibrating = new System.Windows.Forms.CheckBox();
            this.Label85 = new System.Windows.Forms.Label();
            this.lblRoll = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInclinotype = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkInitialised
            // 
            this.chkInitialised.Enabled = false;
            this.chkInitialised.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkInitialised.Location = new System.Drawing.Point(107, 26);
            this.chkInitialised.Name = "chkInitialised";
            this.chkInitialised.Size = new System.Drawing.Size(24, 16);
            this.chkInitialised.TabIndex = 31;
            this.chkInitialised.TabStop = false;
            // 
            // Label84
            // 
            this.Label84.Location = new System.Drawing.Point(12, 26);
            this.Label84.Name = "Label84";
            this.Label84.Size = new System.Drawing.Size(96, 16);
            this.Label84.TabIndex = 30;
            this.Label84.Text = "IsInitialised:";
            this.Label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label43
            // 
            this.Label43.Location = new System.Drawing.Point(12, 76);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(162, 16);
            this.Label43.TabIndex = 23;
            this.Label43.Text = "Roll:";
            this.Label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label44
            // 
            this.Label44.Location = new System.Drawing.Point(12, 124);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(162, 16);
            this.Label44.TabIndex = 25;
            this.Label44.Text = "Gyro Offset:";
            this.Label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGyroOffset
            // 
            this.lblGyroOffset.Location = new System.Drawing.Point(174, 124);
            this.lblGyroOffset.Name = "lblGyroOffset";
            this.lblGyroOffset.Size = new System.Drawing.Size(88, 16);
            this.lblGyroOffset.TabIndex = 21;
            this.lblGyroOffset.Text = "0.00";
            this.lblGyroOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label45
            // 
            this.Label45.Location = new System.Drawing.Point(12, 188);
            this.Label45.Name = "Label45";
            this.Label45.Size = new System.Drawing.Size(162, 16);
            this.Label45.TabIndex = 24;
            this.Label45.Text = "Corrections (UP vs DOWN):";
            this.Label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCorrections
            // 
            this.lblCorrections.Location = new System.Drawing.Point(174, 188);
            this.lblCorrections.Name = "lblCorrections";
            this.lblCorrections.Size = new System.Drawing.Size(88, 16);
            this.lblCorrections.TabIndex = 27;
            this.lblCorrections.Text = "0 vs. 0";
            this.lblCorrections.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label75
            // 
            this.Label75.Location = new System.Drawing.Point(12, 172);
            this.Label75.Name = "Label75";
            this.Label75.Size = new System.Drawing.Size(162, 16);
            this.Label75.TabIndex = 26;
            this.Label75.Text = "Inclino Offset Som:";
            this.Label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIOSom
            // 
            this.lblIOSom.Location = new System.Drawing.Point(174, 172);
            this.lblIOSom.Name = "lblIOSom";
            this.lblIOSom.Size = new System.Drawing.Size(88, 16);
            this.lblIOSom.TabIndex = 20;
            this.lblIOSom.Text = "0.00";
            this.lblIOSom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Location = new System.Drawing.Point(113, 233);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(56, 24);
            this.btnReset.TabIndex = 28;
            this.btnReset.Text = "reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // Label74
            // 
            this.Label74.Location = new System.Drawing.Point(12, 92);
            this.Label74.Name = "Label74";
            this.Label74.Size = new System.Drawing.Size(162, 16);
            this.Label74.TabIndex = 22;
            this.Label74.Text = "Mean Vdc:";
            this.Label74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMeanVdc
            // 
            this.lblMeanVdc.Location = new System.Drawing.Point(174, 92);
            this.lblMeanVdc.Name = "lblMeanVdc";
            this.lblMeanVdc.Size = new System.Drawing.Size(88, 16);
            this.lblMeanVdc.TabIndex = 15;
            this.lblMeanVdc.Text = "0.00";
            this.lblMeanVdc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGyroAngle
            // 
            this.lblGyroAngle.Location = new System.Drawing.Point(174, 108);
            this.lblGyroAngle.Name = "lblGyroAngle";
            this.lblGyroAngle.Size = new System.Drawing.Size(88, 16);
            this.lblGyroAngle.TabIndex = 12;
            this.lblGyroAngle.Text = "0.00";
            this.lblGyroAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label82
            // 
            this.Label82.Location = new System.Drawing.Point(12, 108);
            this.Label82.Name = "Label82";
            this.Label82.Size = new System.Drawing.Size(162, 16);
            this.Label82.TabIndex = 13;
            this.Label82.Text = "Gyro Angle:";
            this.Label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label81
            // 
            this.Label81.Location = new System.Drawing.Point(12, 140);
            this.Label81.Name = "Label81";
            this.Label81.Size = new System.Drawing.Size(162, 16);
            this.Label81.TabIndex = 18;
            this.Label81.Text = "Inclino from Gyro:";
            this.Label81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInclinoFromGyro
            // 
            this.lblInclinoFromGyro.Location = new System.Drawing.Point(174, 140);
            this.lblInclinoFromGyro.Name = "lblInclinoFromGyro";
            this.lblInclinoFromGyro.Size = new System.Drawing.Size(88, 16);
            this.lblInclinoFromGyro.TabIndex = 19;
            this.lblInclinoFromGyro.Text = "0.00";
            this.lblInclinoFromGyro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label83
            // 
            this.Label83.Location = new System.Drawing.Point(12, 156);
            this.Label83.Name = "Label83";
            this.Label83.Size = new System.Drawing.Size(162, 16);
            this.Label83.TabIndex = 16;
            this.Label83.Text = "Inclino Angle:";
            this.Label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInclinoAngle
            // 
            this.lblInclinoAngle.Location = new System.Drawing.Point(174, 156);
            this.lblInclinoAngle.Name = "lblInclinoAngle";
            this.lblInclinoAngle.Size = new System.Drawing.Size(88, 16);
            this.lblInclinoAngle.TabIndex = 17;
            this.lblInclinoAngle.Text = "0.00";
            this.lblInclinoAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAutoCalibrating
            // 
            this.chkAutoCalibrating.Enabled = false;
            this.chkAutoCalibrating.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkAutoCalibrating.Location = new System.Drawing.Point(107, 42);
            this.chkAutoCalibrating.Name = "chkAutoCalibrating";
            this.chkAutoCalibrating.Size = new System.Drawing.Size(24, 16);
            this.chkAutoCalibrating.TabIndex = 32;
            this.chkAutoCalibrating.TabStop = false;
            // 
            // Label85
            // 
            this.Label85.Location = new System.Drawing.Point(12, 42);
            this.Label85.Name = "Label85";
            this.Label85.Size = new System.Drawing.Size(96, 16);
            this.Label85.TabIndex = 29;
            this.Label85.Text = "IsAutoCalibrating:";
            this.Label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRoll
            // 
            this.lblRoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoll.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblRoll.Location = new System.Drawing.Point(174, 76);
            this.lblRoll.Name = "lblRoll";
            this.lblRoll.Size = new System.Drawing.Size(88, 16);
            this.lblRoll.TabIndex = 14;
            this.lblRoll.Text = "0.00";
            this.lblRoll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 29;
            this.label1.Text = "IsEnabled:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Enabled = false;
            this.chkEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkEnabled.Location = new System.Drawing.Point(107, 10);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(24, 16);
            this.chkEnabled.TabIndex = 32;
            this.chkEnabled.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 16);
            this.label2.TabIndex = 24;
            this.label2.Text = "Inclino type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInclinotype
            // 
            this.lblInclinotype.Location = new System.Drawing.Point(174, 204);
            this.lblInclinotype.Name = "lblInclinotype";
            this.lblInclinotype.Size = new System.Drawing.Size(88, 16);
            this.lblInclinotype.TabIndex = 27;
            this.lblInclinotype.Text = "-";
            this.lblInclinotype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmInsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 266);
            this.Controls.Add(this.chkInitialised);
            this.Controls.Add(this.Label84);
            this.Controls.Add(this.Label43);
            this.Controls.Add(this.Label44);
            this.Controls.Add(this.lblGyroOffset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Label45);
            this.Controls.Add(this.lblInclinotype);
            this.Controls.Add(this.lblCorrections);
            this.Controls.Add(this.Label75);
            this.Controls.Add(this.lblIOSom);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.Label74);
            this.Controls.Add(this.lblMeanVdc);
            this.Controls.Add(this.lblGyroAngle);
            this.Controls.Add(this.Label82);
            this.Controls.Add(this.Label81);
            this.Controls.Add(this.lblInclinoFromGyro);
            this.Controls.Add(this.Label83);
            this.Controls.Add(this.lblInclinoAngle);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkAutoCalibrating);
            this.Controls.Add(this.Label85);
            this.Controls.Add(this.lblRoll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmInsInfo";
            this.Text = "INS info";
            this.Load += new System.EventHandler(this.frmInsInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInsInfo_Closing);
            this.ResumeLayout(false);
        }
    }
}
