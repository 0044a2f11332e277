using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mivatix.Das;
namespace ObroRix.Configurator.Forms
{
	public class frmDAC : System.Windows.Forms.Form
	{
		// Private Variables
		// *******************************************************************
		private int cntAOStressTest = 0;
		private string[] AD_ChannelNames;
		private readonly float[] analogIn = new float[8];
		private readonly Random random = new Random();
		private readonly Controller appController;

		#region Form Controls
		// Form Control Variables
		// ***************************************************************

		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Label LabelAD1;
		internal System.Windows.Forms.Label LabelAD2;
		internal System.Windows.Forms.ProgressBar pgbAD2;
		internal System.Windows.Forms.ProgressBar pgbAD3;
		internal System.Windows.Forms.ProgressBar pgbAD4;
		internal System.Windows.Forms.ProgressBar pgbAD5;
		internal System.Windows.Forms.ProgressBar pgbAD6;
		internal System.Windows.Forms.ProgressBar pgbAD7;
		internal System.Windows.Forms.ProgressBar pgbAD8;
		internal System.Windows.Forms.Label LabelAD3;
		internal System.Windows.Forms.Label LabelAD4;
		internal System.Windows.Forms.Label LabelAD5;
		internal System.Windows.Forms.Label LabelAD6;
		internal System.Windows.Forms.Label LabelAD7;
		internal System.Windows.Forms.Label LabelAD8;
		internal System.Windows.Forms.Timer tmrStatus;
		internal System.Windows.Forms.Label lblAD1;
		internal System.Windows.Forms.Label lblAD2;
		internal System.Windows.Forms.Label lblAD3;
		internal System.Windows.Forms.Label lblAD4;
		internal System.Windows.Forms.Label lblAD5;
		internal System.Windows.Forms.Label lblAD6;
		internal System.Windows.Forms.Label lblAD7;
		internal System.Windows.Forms.Label lblAD8;
		internal System.Windows.Forms.ProgressBar pgbAD1;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.ComboBox cmbDOChannel;
		internal System.Windows.Forms.CheckBox chkDOut;
		private System.Windows.Forms.NumericUpDown numDOChannel;
		internal System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblAdcRate;
		private System.Windows.Forms.Label lblRuntime;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btnStressBeeper;
		private System.Windows.Forms.Button btnStressDigitalOutputs;
		private System.Windows.Forms.Button btnStressAnalogOutputs;
		private System.Windows.Forms.Button btnStopStressTest;
		#endregion

		#region Component Designer generated code
		private IContainer components;
		#endregion

		// Constructor
		// *******************************************************************
		public frmDAC(Controller Controller)
		{
			InitializeComponent();
			appController = Controller;
			SetLabels();
		}

		private void SetLabels()
		{
			this.GroupBox1.Text = Controller.GetResourceString("grpDigitalOUT");
			this.GroupBox2.Text = Controller.GetResourceString("grpAnalogINStatus");
			this.LabelAD1.Text = Controller.GetResourceString("lblInput");
			this.LabelAD2.Text = Controller.GetResourceString("lblInput");
			this.LabelAD3.Text = Controller.GetResourceString("lblInput");
			this.LabelAD4.Text = Controller.GetResourceString("lblInput");
			this.LabelAD5.Text = Controller.GetResourceString("lblInput");
			this.LabelAD6.Text = Controller.GetResourceString("lblInput");
			this.LabelAD7.Text = Controller.GetResourceString("lblInput");
			this.LabelAD8.Text = Controller.GetResourceString("lblInput");

			AD_ChannelNames = new string[8];
			AD_ChannelNames[0] = Controller.GetResourceString("lblGyro") + " 1";
			AD_ChannelNames[1] = Controller.GetResourceString("lblInclino") + " 1";
			AD_ChannelNames[2] = Controller.GetResourceString("lblWheel");
			AD_ChannelNames[3] = Controller.GetResourceString("lblPowerSupply");
			AD_ChannelNames[4] = Controller.GetResourceString("lblSensor");
			AD_ChannelNames[5] = Controller.GetResourceString("lblSensorBoxState");
			AD_ChannelNames[6] = Controller.GetResourceString("lblSensor") + " 2";
			AD_ChannelNames[7] = Controller.GetResourceString("lblGyro") + " 2";
		}

		private void frmDAC2_Load(object sender, System.EventArgs e)
		{
			Text = String.Format("Data Aqcuisition v{0}", appController.OrDAC.Version);

			LabelAD1.Text = AD_ChannelNames[0].ToLower();
			LabelAD2.Text = AD_ChannelNames[1].ToLower();
			LabelAD3.Text = AD_ChannelNames[2].ToLower();
			LabelAD4.Text = AD_ChannelNames[3].ToLower();
			LabelAD5.Text = AD_ChannelNames[4].ToLower();
			LabelAD6.Text = AD_ChannelNames[5].ToLower();
			LabelAD7.Text = AD_ChannelNames[6].ToLower();
			LabelAD8.Text = AD_ChannelNames[7].ToLower();

			// init digital output combo box
			cmbDOChannel.BeginUpdate();
			cmbDOChannel.Items.Add("FWD");
			cmbDOChannel.Items.Add("LED");
			cmbDOChannel.Items.Add("UNLOCK");
			cmbDOChannel.Items.Add("STLEFT");
			cmbDOChannel.Items.Add("SSLEFT");
			cmbDOChannel.Items.Add("SS");
			cmbDOChannel.Items.Add("BEEP");
			cmbDOChannel.Items.Add("VRIJ");
			cmbDOChannel.Text = "";
			cmbDOChannel.EndUpdate();
			cmbDOChannel.SelectedIndex = 6;
		}

		// start analog in refresh control
		private void tmrStatus_Tick(object sender, System.EventArgs e)
		{
			if ( appController.OrDAC.Running )
			{
				analogIn[0] = appController.OrDAC.AD(AI.GYRO);
				pgbAD1.Value = Convert.ToInt32(20.0f * analogIn[0]);
				lblAD1.Text = String.Format("{0:F3}", analogIn[0]);

				analogIn[1] = appController.OrDAC.AD(AI.INCLINO);
				pgbAD2.Value = Convert.ToInt32(20.0f * analogIn[1]);
				lblAD2.Text = String.Format("{0:F3}", analogIn[1]);

				analogIn[2] = appController.OrDAC.AD(AI.WHEEL);
				pgbAD3.Value = Convert.ToInt32(20.0f * analogIn[2]);
				lblAD3.Text = String.Format("{0:F3}", analogIn[2]);

				analogIn[3] = appController.OrDAC.AD(AI.VDC);
				pgbAD4.Value = Convert.ToInt32(20.0f * analogIn[3]);
				lblAD4.Text = String.Format("{0:F3}", analogIn[3]);

				analogIn[4] = appController.OrDAC.AD(AI.SS_POS);
				pgbAD5.Value = Convert.ToInt32(20.0f * analogIn[4]);
				lblAD5.Text = String.Format("{0:F3}", analogIn[4]);

				analogIn[5] = appController.OrDAC.AD(AI.STATUS);
				pgbAD6.Value = Convert.ToInt32(20.0f * analogIn[5]);
				lblAD6.Text = String.Format("{0:F3}", analogIn[5]);

				analogIn[6] = appController.OrDAC.AD(AI.EXT_SW1);
				pgbAD7.Value = Convert.ToInt32(20.0f * analogIn[6]);
				lblAD7.Text = String.Format("{0:F3}", analogIn[6]);

				analogIn[7] = appController.OrDAC.AD(AI.EXT_SW2);
				pgbAD8.Value = Convert.ToInt32(20.0f * analogIn[7]);
				lblAD8.Text = String.Format("{0:F3}", analogIn[7]);

				if ( !btnStressAnalogOutputs.Enabled )
					updateAnalogOutputStressTest();

				if (!btnStressDigitalOutputs.Enabled)
					updateDigitalOutputStressTest();

				lblAdcRate.Text = string.Format("{0:F1} Hz", appController.OrDAC.ADConversionRate);
				lblRuntime.Text = 
						new DateTime().Add(appController.OrDAC.Runtime).ToString("HH:mm:ss");
			}
		}
	 
		private void cmbDOChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			numDOChannel.Enabled = ( cmbDOChannel.SelectedIndex == 7 );

			switch ( cmbDOChannel.SelectedIndex )
			{
				case 0 : 
					numDOChannel.Value = 0;
					break;
				case 1 : 
					numDOChannel.Value = 1;
					break;
				case 2 : 
					numDOChannel.Value = 2;
					break;
				case 3 : 
					numDOChannel.Value = 3;
					break;
				case 4 : 
					numDOChannel.Value = 4;
					break;
				case 5 : 
					numDOChannel.Value = 5;
					break;
				case 6 : 
					numDOChannel.Value = 7;
					break;
				case 7 : 
					numDOChannel.Value = 0;
					break;
			}
		}

		private void chkDOut_CheckedChanged(object sender, System.EventArgs e)
		{
			appController.OrDAC.DOut((DO)((int)numDOChannel.Value), chkDOut.Checked);
		}

		private void btnStressAnalogOutputs_Click(object sender, EventArgs e)
		{
			DialogResult r = MessageBox.Show(
															 "Analog outputs will be used during this test. " + 
															 "Only use this test on a bench system. " + 
															 "Do you want to continue?",
															 "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			
			if (r == DialogResult.No)
				return;

			btnStressAnalogOutputs.Enabled = false;
			btnStopStressTest.Enabled = true;
		}

		private void btnStressDigitalOutputs_Click(object sender, EventArgs e)
		{
			DialogResult r = MessageBox.Show(
															 "Digital outputs will be used randomly during this test. " + 
															 "Only use this test on a bench system. " + 
															 "Do you want to continue?",
															 "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			
			if (r == DialogResult.No)
				return;

			btnStressDigitalOutputs.Enabled = false;
			btnStopStressTest.Enabled = true;
		}

		private void btnStopStressTest_Click(object sender, EventArgs e)
		{
			appController.OrDAC.AOut(AO.VALVE1, 0.0f);
			appController.OrDAC.AOut(AO.VALVE2, 0.0f);
			appController.OrDAC.DOut(DO.SS, false);
			appController.OrDAC.DOut(DO.SSLEFT, false);
			btnStressAnalogOutputs.Enabled = true;
			btnStressDigitalOutputs.Enabled = true;
			btnStopStressTest.Enabled = false;
		}

		private void btnStressBeeper_Click(object sender, EventArgs e)
		{
			appController.OrDAC.HasBeeper = true;
			appController.OrDAC.Beeper = DO_SEQ.BEEP;
		}

		private void updateDigitalOutputStressTest()
		{
			int tch = random.Next(30);
			if ( tch < 10 )
			{
				appController.OrDAC.DOut(DO.SS, true);
				appController.OrDAC.DOut(DO.SSLEFT, true);
			}
			else if ( tch < 20 )
			{
				appController.OrDAC.DOut(DO.SS, false);
			}
			else
			{
				appController.OrDAC.DOut(DO.SS, true);
				appController.OrDAC.DOut(DO.SSLEFT, false);
			}
		}

		private void updateAnalogOutputStressTest()
		{
			float channel2Value = (cntAOStressTest % 10) / 10.0f;

			if (cntAOStressTest < 10)
			{
				appController.OrDAC.AOut(AO.VALVE1, channel2Value * 10);
				appController.OrDAC.AOut(AO.VALVE2, 10 - (channel2Value * 10));
			}
			else
			{
				appController.OrDAC.AOut(AO.VALVE1, 10 - (channel2Value * 10));
				appController.OrDAC.AOut(AO.VALVE2, channel2Value * 10);
			}
			cntAOStressTest++;
			if ( cntAOStressTest > 20 )
				cntAOStressTest = 0;
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDAC));
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.pgbAD1 = new System.Windows.Forms.ProgressBar();
			this.LabelAD1 = new System.Windows.Forms.Label();
			this.LabelAD2 = new System.Windows.Forms.Label();
			this.pgbAD2 = new System.Windows.Forms.ProgressBar();
			this.pgbAD3 = new System.Windows.Forms.ProgressBar();
			this.pgbAD4 = new System.Windows.Forms.ProgressBar();
			this.pgbAD5 = new System.Windows.Forms.ProgressBar();
			this.pgbAD6 = new System.Windows.Forms.ProgressBar();
			this.pgbAD7 = new System.Windows.Forms.ProgressBar();
			this.pgbAD8 = new System.Windows.Forms.ProgressBar();
			this.LabelAD3 = new System.Windows.Forms.Label();
			this.LabelAD4 = new System.Windows.Forms.Label();
			this.LabelAD5 = new System.Windows.Forms.Label();
			this.LabelAD6 = new System.Windows.Forms.Label();
			this.LabelAD7 = new System.Windows.Forms.Label();
			this.LabelAD8 = new System.Windows.Forms.Label();
			this.lblAD1 = new System.Windows.Forms.Label();
			this.lblAD2 = new System.Windows.Forms.Label();
			this.lblAD3 = new System.Windows.Forms.Label();
			this.lblAD4 = new System.Windows.Forms.Label();
			this.lblAD5 = new System.Windows.Forms.Label();
			this.lblAD6 = new System.Windows.Forms.Label();
			this.lblAD7 = new System.Windows.Forms.Label();
			this.lblAD8 = new System.Windows.Forms.Label();
			this.tmrStatus = new System.Windows.Forms.Timer(this.components);
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.numDOChannel = new System.Windows.Forms.NumericUpDown();
			this.chkDOut = new System.Windows.Forms.CheckBox();
			this.cmbDOChannel = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblAdcRate = new System.Windows.Forms.Label();
			this.lblRuntime = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnStopStressTest = new System.Windows.Forms.Button();
			this.btnStressBeeper = new System.Windows.Forms.Button();
			this.btnStressDigitalOutputs = new System.Windows.Forms.Button();
			this.btnStressAnalogOutputs = new System.Windows.Forms.Button();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDOChannel)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.pgbAD1);
			this.GroupBox2.Controls.Add(this.LabelAD1);
			this.GroupBox2.Controls.Add(this.LabelAD2);
			this.GroupBox2.Controls.Add(this.pgbAD2);
			this.GroupBox2.Controls.Add(this.pgbAD3);
			this.GroupBox2.Controls.Add(this.pgbAD4);
			this.GroupBox2.Controls.Add(this.pgbAD5);
			this.GroupBox2.Controls.Add(this.pgbAD6);
			this.GroupBox2.Controls.Add(this.pgbAD7);
			this.GroupBox2.Controls.Add(this.pgbAD8);
			this.GroupBox2.Controls.Add(this.LabelAD3);
			this.GroupBox2.Controls.Add(this.LabelAD4);
			this.GroupBox2.Controls.Add(this.LabelAD5);
			this.GroupBox2.Controls.Add(this.LabelAD6);
			this.GroupBox2.Controls.Add(this.LabelAD7);
			this.GroupBox2.Controls.Add(this.LabelAD8);
			this.GroupBox2.Controls.Add(this.lblAD1);
			this.GroupBox2.Controls.Add(this.lblAD2);
			this.GroupBox2.Controls.Add(this.lblAD3);
			this.GroupBox2.Controls.Add(this.lblAD4);
			this.GroupBox2.Controls.Add(this.lblAD5);
			this.GroupBox2.Controls.Add(this.lblAD6);
			this.GroupBox2.Controls.Add(this.lblAD7);
			this.GroupBox2.Controls.Add(this.lblAD8);
			this.GroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.GroupBox2.Location = new System.Drawing.Point(8, 8);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(288, 224);
			this.GroupBox2.TabIndex = 7;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Analog IN status";
			// 
			// pgbAD1
			// 
			this.pgbAD1.Location = new System.Drawing.Point(104, 24);
			this.pgbAD1.Maximum = 110;
			this.pgbAD1.Name = "pgbAD1";
			this.pgbAD1.Size = new System.Drawing.Size(128, 16);
			this.pgbAD1.TabIndex = 3;
			this.pgbAD1.Value = 5;
			// 
			// LabelAD1
			// 
			this.LabelAD1.AutoEllipsis = true;
			this.LabelAD1.Location = new System.Drawing.Point(12, 24);
			this.LabelAD1.Name = "LabelAD1";
			this.LabelAD1.Size = new System.Drawing.Size(86, 16);
			this.LabelAD1.TabIndex = 2;
			this.LabelAD1.Text = "input:";
			this.LabelAD1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAD2
			// 
			this.LabelAD2.AutoEllipsis = true;
			this.LabelAD2.Location = new System.Drawing.Point(12, 48);
			this.LabelAD2.Name = "LabelAD2";
			this.LabelAD2.Size = new System.Drawing.Size(86, 16);
			this.LabelAD2.TabIndex = 2;
			this.LabelAD2.Text = "input:";
			this.LabelAD2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pgbAD2
			// 
			this.pgbAD2.Location = new System.Drawing.Point(104, 48);
			this.pgbAD2.Maximum = 110;
			this.pgbAD2.Name = "pgbAD2";
			this.pgbAD2.Size = new System.Drawing.Size(128, 16);
			this.pgbAD2.TabIndex = 3;
			this.pgbAD2.Value = 5;
			// 
			// pgbAD3
			// 
			this.pgbAD3.Location = new System.Drawing.Point(104, 72);
			this.pgbAD3.Maximum = 110;
			this.pgbAD3.Name = "pgbAD3";
			this.pgbAD3.Size = new System.Drawing.Size(128, 16);
			this.pgbAD3.TabIndex = 3;
			this.pgbAD3.Value = 5;
			// 
			// pgbAD4
			// 
			this.pgbAD4.Location = new System.Drawing.Point(104, 96);
			this.pgbAD4.Maximum = 110;
			this.pgbAD4.Name = "pgbAD4";
			this.pgbAD4.Size = new System.Drawing.Size(128, 16);
			this.pgbAD4.TabIndex = 3;
			this.pgbAD4.Value = 5;
			// 
			// pgbAD5
			// 
			this.pgbAD5.Location = new System.Drawing.Point(104, 120);
			this.pgbAD5.Maximum = 110;
			this.pgbAD5.Name = "pgbAD5";
			this.pgbAD5.Size = new System.Drawing.Size(128, 16);
			this.pgbAD5.TabIndex = 3;
			this.pgbAD5.Value = 5;
			// 
			// pgbAD6
			// 
			this.pgbAD6.Location = new System.Drawing.Point(104, 144);
			this.pgbAD6.Maximum = 110;
			this.pgbAD6.Name = "pgbAD6";
			this.pgbAD6.Size = new System.Drawing.Size(128, 16);
			this.pgbAD6.TabIndex = 3;
			this.pgbAD6.Value = 5;
			// 
			// pgbAD7
			// 
			this.pgbAD7.Location = new System.Drawing.Point(104, 168);
			this.pgbAD7.Maximum = 110;
			this.pgbAD7.Name = "pgbAD7";
			this.pgbAD7.Size = new System.Drawing.Size(128, 16);
			this.pgbAD7.TabIndex = 3;
			this.pgbAD7.Value = 5;
			// 
			// pgbAD8
			// 
			this.pgbAD8.Location = new System.Drawing.Point(104, 192);
			this.pgbAD8.Maximum = 110;
			this.pgbAD8.Name = "pgbAD8";
			this.pgbAD8.Size = new System.Drawing.Size(128, 16);
			this.pgbAD8.TabIndex = 3;
			this.pgbAD8.Value = 5;
			// 
			// LabelAD3
			// 
			this.LabelAD3.AutoEllipsis = true;
			this.LabelAD3.Location = new System.Drawing.Point(12, 72);
			this.LabelAD3.Name = "LabelAD3";
			this.LabelAD3.Size = new System.Drawing.Size(86, 16);
			this.LabelAD3.TabIndex = 2;
			this.LabelAD3.Text = "input:";
			this.LabelAD3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAD4
			// 
			this.LabelAD4.AutoEllipsis = true;
			this.LabelAD4.Location = new System.Drawing.Point(12, 96);
			this.LabelAD4.Name = "LabelAD4";
			this.LabelAD4.Size = new System.Drawing.Size(86, 16);
			this.LabelAD4.TabIndex = 2;
			this.LabelAD4.Text = "input:";
			this.LabelAD4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAD5
			// 
			this.LabelAD5.AutoEllipsis = true;
			this.LabelAD5.Location = new System.Drawing.Point(12, 120);
			this.LabelAD5.Name = "LabelAD5";
			this.LabelAD5.Size = new System.Drawing.Size(86, 16);
			this.LabelAD5.TabIndex = 2;
			this.LabelAD5.Text = "input:";
			this.LabelAD5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAD6
			// 
			this.LabelAD6.AutoEllipsis = true;
			this.LabelAD6.Location = new System.Drawing.Point(12, 144);
			this.LabelAD6.Name = "LabelAD6";
			this.LabelAD6.Size = new System.Drawing.Size(86, 16);
			this.LabelAD6.TabIndex = 2;
			this.LabelAD6.Text = "input:";
			this.LabelAD6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAD7
			// 
			this.LabelAD7.AutoEllipsis = true;
			this.LabelAD7.Location = new System.Drawing.Point(12, 168);
			this.LabelAD7.Name = "LabelAD7";
			this.LabelAD7.Size = new System.Drawing.Size(86, 16);
			this.LabelAD7.TabIndex = 2;
			this.LabelAD7.Text = "input:";
			this.LabelAD7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAD8
			// 
			this.LabelAD8.AutoEllipsis = true;
			this.LabelAD8.Location = new System.Drawing.Point(12, 192);
			this.LabelAD8.Name = "LabelAD8";
			this.LabelAD8.Size = new System.Drawing.Size(86, 16);
			this.LabelAD8.TabIndex = 2;
			this.LabelAD8.Text = "input:";
			this.LabelAD8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAD1
			// 
			this.lblAD1.Location = new System.Drawing.Point(240, 24);
			this.lblAD1.Name = "lblAD1";
			this.lblAD1.Size = new System.Drawing.Size(40, 16);
			this.lblAD1.TabIndex = 2;
			this.lblAD1.Text = "0.000";
			this.lblAD1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD2
			// 
			this.lblAD2.Location = new System.Drawing.Point(240, 48);
			this.lblAD2.Name = "lblAD2";
			this.lblAD2.Size = new System.Drawing.Size(40, 16);
			this.lblAD2.TabIndex = 2;
			this.lblAD2.Text = "0.000";
			this.lblAD2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD3
			// 
			this.lblAD3.Location = new System.Drawing.Point(240, 72);
			this.lblAD3.Name = "lblAD3";
			this.lblAD3.Size = new System.Drawing.Size(40, 16);
			this.lblAD3.TabIndex = 2;
			this.lblAD3.Text = "0.000";
			this.lblAD3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD4
			// 
			this.lblAD4.Location = new System.Drawing.Point(240, 96);
			this.lblAD4.Name = "lblAD4";
			this.lblAD4.Size = new System.Drawing.Size(40, 16);
			this.lblAD4.TabIndex = 2;
			this.lblAD4.Text = "0.000";
			this.lblAD4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD5
			// 
			this.lblAD5.Location = new System.Drawing.Point(240, 120);
			this.lblAD5.Name = "lblAD5";
			this.lblAD5.Size = new System.Drawing.Size(40, 16);
			this.lblAD5.TabIndex = 2;
			this.lblAD5.Text = "0.000";
			this.lblAD5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD6
			// 
			this.lblAD6.Location = new System.Drawing.Point(240, 144);
			this.lblAD6.Name = "lblAD6";
			this.lblAD6.Size = new System.Drawing.Size(40, 16);
			this.lblAD6.TabIndex = 2;
			this.lblAD6.Text = "0.000";
			this.lblAD6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD7
			// 
			this.lblAD7.Location = new System.Drawing.Point(240, 168);
			this.lblAD7.Name = "lblAD7";
			this.lblAD7.Size = new System.Drawing.Size(40, 16);
			this.lblAD7.TabIndex = 2;
			this.lblAD7.Text = "0.000";
			this.lblAD7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAD8
			// 
			this.lblAD8.Location = new System.Drawing.Point(240, 192);
			this.lblAD8.Name = "lblAD8";
			this.lblAD8.Size = new System.Drawing.Size(40, 16);
			this.lblAD8.TabIndex = 2;
			this.lblAD8.Text = "0.000";
			this.lblAD8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tmrStatus
			// 
			this.tmrStatus.Enabled = true;
			this.tmrStatus.Interval = 200;
			this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.numDOChannel);
			this.GroupBox1.Controls.Add(this.chkDOut);
			this.GroupBox1.Controls.Add(this.cmbDOChannel);
			this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.GroupBox1.Location = new System.Drawing.Point(302, 8);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(288, 56);
			this.GroupBox1.TabIndex = 8;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Digital OUT";
			// 
			// numDOChannel
			// 
			this.numDOChannel.Enabled = false;
			this.numDOChannel.Location = new System.Drawing.Point(112, 24);
			this.numDOChannel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numDOChannel.Name = "numDOChannel";
			this.numDOChannel.Size = new System.Drawing.Size(46, 20);
			this.numDOChannel.TabIndex = 3;
			// 
			// chkDOut
			// 
			this.chkDOut.Location = new System.Drawing.Point(176, 26);
			this.chkDOut.Name = "chkDOut";
			this.chkDOut.Size = new System.Drawing.Size(16, 16);
			this.chkDOut.TabIndex = 2;
			this.chkDOut.CheckedChanged += new System.EventHandler(this.chkDOut_CheckedChanged);
			// 
			// cmbDOChannel
			// 
			this.cmbDOChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDOChannel.Location = new System.Drawing.Point(16, 24);
			this.cmbDOChannel.Name = "cmbDOChannel";
			this.cmbDOChannel.Size = new System.Drawing.Size(72, 21);
			this.cmbDOChannel.TabIndex = 0;
			this.cmbDOChannel.SelectedIndexChanged += new System.EventHandler(this.cmbDOChannel_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblAdcRate);
			this.groupBox3.Controls.Add(this.lblRuntime);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(302, 171);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(288, 61);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Info";
			// 
			// lblAdcRate
			// 
			this.lblAdcRate.AutoSize = true;
			this.lblAdcRate.Location = new System.Drawing.Point(207, 27);
			this.lblAdcRate.Name = "lblAdcRate";
			this.lblAdcRate.Size = new System.Drawing.Size(29, 13);
			this.lblAdcRate.TabIndex = 0;
			this.lblAdcRate.Text = "0 Hz";
			// 
			// lblRuntime
			// 
			this.lblRuntime.AutoSize = true;
			this.lblRuntime.Location = new System.Drawing.Point(68, 27);
			this.lblRuntime.Name = "lblRuntime";
			this.lblRuntime.Size = new System.Drawing.Size(49, 13);
			this.lblRuntime.TabIndex = 0;
			this.lblRuntime.Text = "00:00:00";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(143, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "ADC Rate:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Runtime:";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btnStopStressTest);
			this.groupBox4.Controls.Add(this.btnStressBeeper);
			this.groupBox4.Controls.Add(this.btnStressDigitalOutputs);
			this.groupBox4.Controls.Add(this.btnStressAnalogOutputs);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(302, 70);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(288, 95);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Stress Test";
			// 
			// btnStopStressTest
			// 
			this.btnStopStressTest.Enabled = false;
			this.btnStopStressTest.Location = new System.Drawing.Point(156, 56);
			this.btnStopStressTest.Name = "btnStopStressTest";
			this.btnStopStressTest.Size = new System.Drawing.Size(75, 23);
			this.btnStopStressTest.TabIndex = 0;
			this.btnStopStressTest.Text = "End Test";
			this.btnStopStressTest.UseVisualStyleBackColor = true;
			this.btnStopStressTest.Click += new System.EventHandler(this.btnStopStressTest_Click);
			// 
			// btnStressBeeper
			// 
			this.btnStressBeeper.Location = new System.Drawing.Point(52, 56);
			this.btnStressBeeper.Name = "btnStressBeeper";
			this.btnStressBeeper.Size = new System.Drawing.Size(75, 23);
			this.btnStressBeeper.TabIndex = 0;
			this.btnStressBeeper.Text = "Beeper";
			this.btnStressBeeper.UseVisualStyleBackColor = true;
			this.btnStressBeeper.Click += new System.EventHandler(this.btnStressBeeper_Click);
			// 
			// btnStressDigitalOutputs
			// 
			this.btnStressDigitalOutputs.Location = new System.Drawing.Point(156, 24);
			this.btnStressDigitalOutputs.Name = "btnStressDigitalOutputs";
			this.btnStressDigitalOutputs.Size = new System.Drawing.Size(75, 23);
			this.btnStressDigitalOutputs.TabIndex = 0;
			this.btnStressDigitalOutputs.Text = "Digital Out";
			this.btnStressDigitalOutputs.UseVisualStyleBackColor = true;
			this.btnStressDigitalOutputs.Click += new System.EventHandler(this.btnStressDigitalOutputs_Click);
			// 
			// btnStressAnalogOutputs
			// 
			this.btnStressAnalogOutputs.Location = new System.Drawing.Point(52, 24);
			this.btnStressAnalogOutputs.Name = "btnStressAnalogOutputs";
			this.btnStressAnalogOutputs.Size = new System.Drawing.Size(75, 23);
			this.btnStressAnalogOutputs.TabIndex = 0;
			this.btnStressAnalogOutputs.Text = "Analog Out";
			this.btnStressAnalogOutputs.UseVisualStyleBackColor = true;
			this.btnStressAnalogOutputs.Click += new System.EventHandler(this.btnStressAnalogOutputs_Click);
			// 
			// frmDAC
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(598, 238);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.GroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDAC";
			this.Text = "DAC Control Panel";
			this.Load += new System.EventHandler(this.frmDAC2_Load);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numDOChannel)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
