/*
 * Lets the user assign an external event type to the high and low side of analog inputs AI2, AI3,
 * AI4, AI6 and AI7, one drop-down per side. The constructor fills all ten drop-downs with the same
 * six localized entries and localizes the labels. Load then selects the entry whose position
 * equals each stored ExtEventType value, and FormClosing casts each selected position back to
 * ExtEventType and stores it in the settings object. The entry order in InitCombos is therefore
 * the mapping between list positions and enum values.
 */
using System;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator.Forms
{
	/// <summary>
	/// Summary description for frmExternalSignals.
	/// </summary>
	public class frmExternalSignals : Form
    {
        /// <summary>
        /// Read only in Load and written only in FormClosing, so no choice is stored while the form
        /// is still open.
        /// </summary>
        private readonly ExternalEventSettings extEventSettings;
		internal ComboBox cmbExtEventAI2Low;
		internal ComboBox cmbExtEventAI3Low;
		internal ComboBox cmbExtEventAI4Low;
		internal Label label4;
		internal Label label2;
		internal Label Label177;
		internal ComboBox cmbExtEventAI2High;
		internal Label label3;
		internal ComboBox cmbExtEventAI3High;
		internal Label label1;
		internal ComboBox cmbExtEventAI4High;
		internal Label Label174;
		internal ComboBox cmbExtEventAI7Low;
		internal ComboBox cmbExtEventAI7High;
		internal ComboBox cmbExtEventAI6Low;
		internal ComboBox cmbExtEventAI6High;
		internal Label Label111;
		internal Label Label171;
		internal Label Label112;
		internal Label Label170;
        private Button btnOK;

		///<summary>
		/// Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitCombos runs before Load can fire, so every drop-down already holds its six entries
		/// when Load sets SelectedIndex.
		/// </summary>
		public frmExternalSignals(ExternalEventSettings ees)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            InitCombos();
            SetLabelCulture();

            extEventSettings = ees;
		}




		/// <summary>
		/// Each stored value is used directly as a list position, so it must be 0 to 5, or -1 for
		/// no selection; any other value makes setting SelectedIndex throw
		/// ArgumentOutOfRangeException. For example, a stored value of 3 selects the fourth entry,
		/// the lblStopSignal string.
		/// </summary>
		private void frmExternalSignals_Load(object sender, System.EventArgs e)
		{
            cmbExtEventAI2High.SelectedIndex = (int)extEventSettings.AI2High;
            cmbExtEventAI2Low.SelectedIndex  = (int)extEventSettings.AI2Low;
            cmbExtEventAI3High.SelectedIndex = (int)extEventSettings.AI3High;
            cmbExtEventAI3Low.SelectedIndex  = (int)extEventSettings.AI3Low;
            cmbExtEventAI4High.SelectedIndex = (int)extEventSettings.AI4High;
            cmbExtEventAI4Low.SelectedIndex  = (int)extEventSettings.AI4Low;
            cmbExtEventAI6High.SelectedIndex = (int)extEventSettings.AI6High;
            cmbExtEventAI6Low.SelectedIndex  = (int)extEventSettings.AI6Low;
            cmbExtEventAI7High.SelectedIndex = (int)extEventSettings.AI7High;
            cmbExtEventAI7Low.SelectedIndex  = (int)extEventSettings.AI7Low;

        }

        /// <summary>
        /// Runs whether the form is closed by the OK button or by the title-bar close box, so the
        /// current selections are written back in both cases. A drop-down with no selection gives
        /// -1, which is cast to ExtEventType unchanged.
        /// </summary>
        private void frmExternalSignals_FormClosing(object sender, FormClosingEventArgs e)
        {
            extEventSettings.AI2High = (ExtEventType)cmbExtEventAI2High.SelectedIndex;
            extEventSettings.AI2Low  = (ExtEventType)cmbExtEventAI2Low.SelectedIndex ;
            extEventSettings.AI3High = (ExtEventType)cmbExtEventAI3High.SelectedIndex;
            extEventSettings.AI3Low  = (ExtEventType)cmbExtEventAI3Low.SelectedIndex ;
            extEventSettings.AI4High = (ExtEventType)cmbExtEventAI4High.SelectedIndex;
            extEventSettings.AI4Low  = (ExtEventType)cmbExtEventAI4Low.SelectedIndex ;
            extEventSettings.AI6High = (ExtEventType)cmbExtEventAI6High.SelectedIndex;
            extEventSettings.AI6Low  = (ExtEventType)cmbExtEventAI6Low.SelectedIndex ;
            extEventSettings.AI7High = (ExtEventType)cmbExtEventAI7High.SelectedIndex;
            extEventSettings.AI7Low  = (ExtEventType)cmbExtEventAI7Low.SelectedIndex;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the selections.
            Close();
        }

        private void InitCombos()
        {
            // An entry's position in this array is the ExtEventType value it loads and saves as,
            // so inserting, removing or reordering entries changes that mapping.
            string[] ComboItemsList = new string[]
            {
                Controller.GetResourceString("lblNone"),
                Controller.GetResourceString("lblFwdSignal"),
                Controller.GetResourceString("lblGoSignal"),
                Controller.GetResourceString("lblStopSignal"),
                Controller.GetResourceString("lblOperationMode"),
                Controller.GetResourceString("lblReverseSignal"),
            };

            // Each drop-down gets its own array copy: drop-downs bound to one shared list would
            // share a position through the form's BindingContext, and picking an entry in one
            // would change them all.
            cmbExtEventAI2High.DataSource = ComboItemsList.Clone();
            cmbExtEventAI2Low.DataSource  = ComboItemsList.Clone();
            cmbExtEventAI3High.DataSource = ComboItemsList.Clone();
            cmbExtEventAI3Low.DataSource  = ComboItemsList.Clone();
            cmbExtEventAI4High.DataSource = ComboItemsList.Clone();
            cmbExtEventAI4Low.DataSource  = ComboItemsList.Clone();
            cmbExtEventAI6High.DataSource = ComboItemsList.Clone();
            cmbExtEventAI6Low.DataSource  = ComboItemsList.Clone();
            cmbExtEventAI7High.DataSource = ComboItemsList.Clone();
            cmbExtEventAI7Low.DataSource  = ComboItemsList.Clone();
        }

        private void SetLabelCulture()
        {
            this.Text = Controller.GetResourceString("lblExternalSensorSignals");

            // The two suffixes are shared by all ten labels, each label becoming "AIn (suffix)"
            // for its input number.
            var sHoog = Controller.GetResourceString("lblHoog");
            var sLaag = Controller.GetResourceString("lblLaag");

            label4.Text    = string.Format("AI2 ({0})", sHoog);
            label3.Text    = string.Format("AI2 ({0})", sLaag);
            label2.Text    = string.Format("AI3 ({0})", sHoog);
            label1.Text    = string.Format("AI3 ({0})", sLaag);
            Label177.Text  = string.Format("AI4 ({0})", sHoog);
            Label174.Text  = string.Format("AI4 ({0})", sLaag);
            Label111.Text  = string.Format("AI6 ({0})", sHoog);
            Label112.Text  = string.Format("AI6 ({0})", sLaag);
            Label170.Text  = string.Format("AI7 ({0})", sHoog);
            Label171.Text  = string.Format("AI7 ({0})", sLaag);
        }

		///<summary>
		/// Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbExtEventAI2Low = new System.Windows.Forms.ComboBox();
            this.cmbExtEventAI3Low = new System.Windows.Forms.ComboBox();
            this.cmbExtEventAI4Low = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Label177 = new System.Windows.Forms.Label();
            this.cmbExtEventAI2High = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbExtEventAI3High = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbExtEventAI4High = new System.Windows.Forms.ComboBox();
            this.Label174 = new System.Windows.Forms.Label();
            this.cmbExtEventAI7Low = new System.Windows.Forms.ComboBox();
            this.cmbExtEventAI7High = new System.Windows.Forms.ComboBox();
            this.cmbExtEventAI6Low = new System.Windows.Forms.ComboBox();
            this.cmbExtEventAI6High = new System.Windows.Forms.ComboBox();
            this.Label111 = new System.Windows.Forms.Label();
            this.Label171 = new System.Windows.Forms.Label();
            this.Label112 = new System.Windows.Forms.Label();
            this.Label170 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbExtEventAI2Low
            // 
            this.cmbExtEventAI2Low.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI2Low.Location = new System.Drawing.Point(81, 44);
            this.cmbExtEventAI2Low.Name = "cmbExtEventAI2Low";
            this.cmbExtEventAI2Low.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI2Low.TabIndex = 47;
            // 
            // cmbExtEventAI3Low
            // 
            this.cmbExtEventAI3Low.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI3Low.Location = new System.Drawing.Point(81, 98);
            this.cmbExtEventAI3Low.Name = "cmbExtEventAI3Low";
            this.cmbExtEventAI3Low.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI3Low.TabIndex = 46;
            // 
            // cmbExtEventAI4Low
            // 
            this.cmbExtEventAI4Low.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI4Low.Location = new System.Drawing.Point(82, 153);
            this.cmbExtEventAI4Low.Name = "cmbExtEventAI4Low";
            this.cmbExtEventAI4Low.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI4Low.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            this.label4.TabIndex = 55;
            this.label4.Text = "AI2 (Hoog)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 56;
            this.label2.Text = "AI3 (Hoog)";
            // 
            // Label177
            // 
            this.Label177.Location = new System.Drawing.Point(13, 128);
            this.Label177.Name = "Label177";
            this.Label177.Size = new System.Drawing.Size(64, 16);
            this.Label177.TabIndex = 54;
            this.Label177.Text = "AI4 (Hoog)";
            // 
            // cmbExtEventAI2High
            // 
            this.cmbExtEventAI2High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI2High.Location = new System.Drawing.Point(81, 17);
            this.cmbExtEventAI2High.Name = "cmbExtEventAI2High";
            this.cmbExtEventAI2High.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI2High.TabIndex = 49;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 16);
            this.label3.TabIndex = 52;
            this.label3.Text = "AI2 (Laag)";
            // 
            // cmbExtEventAI3High
            // 
            this.cmbExtEventAI3High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI3High.Location = new System.Drawing.Point(81, 71);
            this.cmbExtEventAI3High.Name = "cmbExtEventAI3High";
            this.cmbExtEventAI3High.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI3High.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 51;
            this.label1.Text = "AI3 (Laag)";
            // 
            // cmbExtEventAI4High
            // 
            this.cmbExtEventAI4High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI4High.Location = new System.Drawing.Point(82, 126);
            this.cmbExtEventAI4High.Name = "cmbExtEventAI4High";
            this.cmbExtEventAI4High.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI4High.TabIndex = 50;
            // 
            // Label174
            // 
            this.Label174.Location = new System.Drawing.Point(13, 155);
            this.Label174.Name = "Label174";
            this.Label174.Size = new System.Drawing.Size(64, 16);
            this.Label174.TabIndex = 53;
            this.Label174.Text = "AI4 (Laag)";
            // 
            // cmbExtEventAI7Low
            // 
            this.cmbExtEventAI7Low.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI7Low.Location = new System.Drawing.Point(303, 98);
            this.cmbExtEventAI7Low.Name = "cmbExtEventAI7Low";
            this.cmbExtEventAI7Low.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI7Low.TabIndex = 58;
            // 
            // cmbExtEventAI7High
            // 
            this.cmbExtEventAI7High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI7High.Location = new System.Drawing.Point(303, 71);
            this.cmbExtEventAI7High.Name = "cmbExtEventAI7High";
            this.cmbExtEventAI7High.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI7High.TabIndex = 59;
            // 
            // cmbExtEventAI6Low
            // 
            this.cmbExtEventAI6Low.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI6Low.Location = new System.Drawing.Point(303, 44);
            this.cmbExtEventAI6Low.Name = "cmbExtEventAI6Low";
            this.cmbExtEventAI6Low.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI6Low.TabIndex = 60;
            // 
            // cmbExtEventAI6High
            // 
            this.cmbExtEventAI6High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtEventAI6High.Location = new System.Drawing.Point(303, 17);
            this.cmbExtEventAI6High.Name = "cmbExtEventAI6High";
            this.cmbExtEventAI6High.Size = new System.Drawing.Size(121, 21);
            this.cmbExtEventAI6High.TabIndex = 57;
            // 
            // Label111
            // 
            this.Label111.Location = new System.Drawing.Point(234, 19);
            this.Label111.Name = "Label111";
            this.Label111.Size = new System.Drawing.Size(64, 16);
            this.Label111.TabIndex = 63;
            this.Label111.Text = "AI6 (Hoog)";
            // 
            // Label171
            // 
            this.Label171.Location = new System.Drawing.Point(234, 100);
            this.Label171.Name = "Label171";
            this.Label171.Size = new System.Drawing.Size(64, 16);
            this.Label171.TabIndex = 64;
            this.Label171.Text = "AI7 (Laag)";
            // 
            // Label112
            // 
            this.Label112.Location = new System.Drawing.Point(234, 46);
            this.Label112.Name = "Label112";
            this.Label112.Size = new System.Drawing.Size(64, 16);
            this.Label112.TabIndex = 62;
            this.Label112.Text = "AI6 (Laag)";
            // 
            // Label170
            // 
            this.Label170.Location = new System.Drawing.Point(234, 73);
            this.Label170.Name = "Label170";
            this.Label170.Size = new System.Drawing.Size(64, 16);
            this.Label170.TabIndex = 61;
            this.Label170.Text = "AI7 (Hoog)";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(349, 151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 65;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmExternalSignals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 191);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbExtEventAI7Low);
            this.Controls.Add(this.cmbExtEventAI7High);
            this.Controls.Add(this.cmbExtEventAI6Low);
            this.Controls.Add(this.cmbExtEventAI6High);
            this.Controls.Add(this.Label111);
            this.Controls.Add(this.Label171);
            this.Controls.Add(this.Label112);
            this.Controls.Add(this.Label170);
            this.Controls.Add(this.cmbExtEventAI2Low);
            this.Controls.Add(this.cmbExtEventAI3Low);
            this.Controls.Add(this.cmbExtEventAI4Low);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Label177);
            this.Controls.Add(this.cmbExtEventAI2High);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbExtEventAI3High);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbExtEventAI4High);
            this.Controls.Add(this.Label174);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmExternalSignals";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmExternalSignals";
            this.Load += new System.EventHandler(this.frmExternalSignals_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExternalSignals_FormClosing);
            this.ResumeLayout(false);

        }
		#endregion

	}
}
