using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    partial class ucTuning
    {
        // The fields, Dispose and the handlers are in the other pieces of the class. A row is a
        // caption, a minus button, the value and a plus button; the LED rows (parameter set, line
        // acquisition) are labels drawn by their Paint handlers.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components) { Interval = 500 };
            this.SuspendLayout();

            // Tuning frame: the three tab buttons above the tab panel
            this.pnlTuning = newPanel(this, "pnlTuning", 0, 0, 600, 376);
            this.btnTractor = newButton(pnlTuning, "btnTractor", 14, 24, 160, 40, "TRACTOR");
            this.btnImplement = newButton(pnlTuning, "btnImplement", 178, 24, 160, 40, "IMPLEMENT");
            this.btnOptions = newButton(pnlTuning, "btnOptions", 342, 24, 56, 40, "");
            this.btnTractor.Enabled = false;
            this.btnImplement.Enabled = false;
            this.pnlTab = newPanel(pnlTuning, "pnlTab", 14, 64, 570, 300);

            // Wheel (and ISOBUS) steering
            this.pnlTuningWheel = newPanel(pnlTab, "pnlTuningWheel", 0, 0, 570, 300);
            this.lblCenterOffset2 = newCaption(pnlTuningWheel, "lblCenterOffset2", 10);
            this.Button23 = newButton(pnlTuningWheel, "Button23", 215, 10, 48, 48, "-");
            this.lblTractorCenterOffset = newValue(pnlTuningWheel, "lblTractorCenterOffset", 10);
            this.Button24 = newButton(pnlTuningWheel, "Button24", 370, 10, 48, 48, "+");
            this.btnWheelCalibration = newButton(pnlTuningWheel, "btnWheelCalibration", 490, 10, 64, 64, "");
            this.lblGain = newCaption(pnlTuningWheel, "lblGain", 62);
            this.Button60 = newButton(pnlTuningWheel, "Button60", 215, 62, 48, 48, "-");
            this.lblWheelKuAmp = newValue(pnlTuningWheel, "lblWheelKuAmp", 62);
            this.Button59 = newButton(pnlTuningWheel, "Button59", 370, 62, 48, 48, "+");
            this.lblHydraulics = newCaption(pnlTuningWheel, "lblHydraulics", 114);
            this.btnEhvUserGainMin = newButton(pnlTuningWheel, "btnEhvUserGainMin", 215, 114, 48, 48, "-");
            this.lblWheelZf = newValue(pnlTuningWheel, "lblWheelZf", 114);
            this.btnEhvUserGainPlus = newButton(pnlTuningWheel, "btnEhvUserGainPlus", 370, 114, 48, 48, "+");
            this.lblWheelCenter = newCaption(pnlTuningWheel, "lblWheelCenter", 166);
            this.btnWheelCenterMin = newButton(pnlTuningWheel, "btnWheelCenterMin", 215, 166, 48, 48, "-");
            this.lblCenterOffset = newValue(pnlTuningWheel, "lblCenterOffset", 166);
            this.lblWheelCenterPlus = newButton(pnlTuningWheel, "lblWheelCenterPlus", 370, 166, 48, 48, "+");
            this.lblSpeedGroup = newCaption(pnlTuningWheel, "lblSpeedGroup", 218);
            this.lblWheelPrmSet = newLeds(pnlTuningWheel, "lblWheelPrmSet", 218);
            this.lblControllerType = newLabel(pnlTuningWheel, "lblControllerType", 330, 218, 100, 30, "Controller:");
            this.lblWheelControllerType = newLabel(pnlTuningWheel, "lblWheelControllerType", 430, 218, 120, 30, "?");
            this.Label39 = newCaption(pnlTuningWheel, "Label39", 258);
            this.lblWheelLineAcquisition = newLeds(pnlTuningWheel, "lblWheelLineAcquisition", 258);

            // Track steering
            this.pnlTuningTrack = newPanel(pnlTab, "pnlTuningTrack", 0, 0, 570, 260);
            this.label3 = newCaption(pnlTuningTrack, "label3", 10);
            this.button8 = newButton(pnlTuningTrack, "button8", 215, 10, 48, 48, "-");
            this.lblTrackCenterOffset = newValue(pnlTuningTrack, "lblTrackCenterOffset", 10);
            this.button9 = newButton(pnlTuningTrack, "button9", 370, 10, 48, 48, "+");
            this.label11 = newCaption(pnlTuningTrack, "label11", 62);
            this.button17 = newButton(pnlTuningTrack, "button17", 215, 62, 48, 48, "-");
            this.lblTrackKuAmp = newValue(pnlTuningTrack, "lblTrackKuAmp", 62);
            this.button18 = newButton(pnlTuningTrack, "button18", 370, 62, 48, 48, "+");
            this.label4 = newCaption(pnlTuningTrack, "label4", 114);
            this.button5 = newButton(pnlTuningTrack, "button5", 215, 114, 48, 48, "-");
            this.lblTrackZf = newValue(pnlTuningTrack, "lblTrackZf", 114);
            this.button6 = newButton(pnlTuningTrack, "button6", 370, 114, 48, 48, "+");
            this.label13 = newCaption(pnlTuningTrack, "label13", 166);
            this.button3 = newButton(pnlTuningTrack, "button3", 215, 166, 48, 48, "-");
            this.lblTrackNoSteeringZone = newValue(pnlTuningTrack, "lblTrackNoSteeringZone", 166);
            this.button4 = newButton(pnlTuningTrack, "button4", 370, 166, 48, 48, "+");
            this.label8 = newCaption(pnlTuningTrack, "label8", 218);
            this.lblTrackPrmSet = newLeds(pnlTuningTrack, "lblTrackPrmSet", 218);

            // Disk steering
            this.pnlTuningDisk = newPanel(pnlTab, "pnlTuningDisk", 0, 0, 570, 300);
            this.label23 = newCaption(pnlTuningDisk, "label23", 10);
            this.btnDiskCenterLeft = newButton(pnlTuningDisk, "btnDiskCenterLeft", 215, 10, 48, 48, "-");
            this.lblDiskCenterOffset = newValue(pnlTuningDisk, "lblDiskCenterOffset", 10);
            this.btnDiskCenterRight = newButton(pnlTuningDisk, "btnDiskCenterRight", 370, 10, 48, 48, "+");
            this.btnDiskWizard = newButton(pnlTuningDisk, "btnDiskWizard", 490, 10, 64, 64, "");
            this.label24 = newCaption(pnlTuningDisk, "label24", 62);
            this.btnDiskGainMin = newButton(pnlTuningDisk, "btnDiskGainMin", 215, 62, 48, 48, "-");
            this.lblDiskKuAmp = newValue(pnlTuningDisk, "lblDiskKuAmp", 62);
            this.btnDiskGainPlus = newButton(pnlTuningDisk, "btnDiskGainPlus", 370, 62, 48, 48, "+");
            this.label19 = newCaption(pnlTuningDisk, "label19", 114);
            this.btnDiskZfMin = newButton(pnlTuningDisk, "btnDiskZfMin", 215, 114, 48, 48, "-");
            this.lblDiskZf = newValue(pnlTuningDisk, "lblDiskZf", 114);
            this.btnDiskZfPlus = newButton(pnlTuningDisk, "btnDiskZfPlus", 370, 114, 48, 48, "+");
            this.label20 = newCaption(pnlTuningDisk, "label20", 166);
            this.btnDiskCenterMin = newButton(pnlTuningDisk, "btnDiskCenterMin", 215, 166, 48, 48, "-");
            this.lblDiskCenter = newValue(pnlTuningDisk, "lblDiskCenter", 166);
            this.btnDiskCenterPlus = newButton(pnlTuningDisk, "btnDiskCenterPlus", 370, 166, 48, 48, "+");
            this.label22 = newCaption(pnlTuningDisk, "label22", 218);
            this.lblDiskPrmSet = newLeds(pnlTuningDisk, "lblDiskPrmSet", 218);
            this.label40 = newCaption(pnlTuningDisk, "label40", 258);
            this.lblDiskLineAcquisition = newLeds(pnlTuningDisk, "lblDiskLineAcquisition", 258);

            // Plough steering
            this.pnlTuningPloeg = newPanel(pnlTab, "pnlTuningPloeg", 0, 0, 570, 290);
            this.pctPlough = new PictureBox { Name = "pctPlough", Location = new Point(10, 10), Size = new Size(200, 140), SizeMode = PictureBoxSizeMode.Zoom };
            this.pnlTuningPloeg.Controls.Add(this.pctPlough);
            this.lblPloughCenterOffset = newLabel(pnlTuningPloeg, "lblPloughCenterOffset", 10, 150, 200, 24, "");
            this.lblPloughCenterOffset.TextAlign = ContentAlignment.MiddleCenter;
            this.label7 = newLabel(pnlTuningPloeg, "label7", 220, 10, 160, 48, "");
            this.btnPloughDirection = newButton(pnlTuningPloeg, "btnPloughDirection", 390, 10, 120, 48, "");
            this.btnPloughCenter = newButton(pnlTuningPloeg, "btnPloughCenter", 220, 66, 160, 48, "");
            this.btnPloughWizard = newButton(pnlTuningPloeg, "btnPloughWizard", 390, 66, 64, 64, "");
            this.label6 = newLabel(pnlTuningPloeg, "label6", 220, 130, 160, 30, "");
            this.lblPloughAverageWidth = newLabel(pnlTuningPloeg, "lblPloughAverageWidth", 390, 130, 120, 30, "");
            this.label2 = newCaption(pnlTuningPloeg, "label2", 178);
            this.btnPloughZfMin = newButton(pnlTuningPloeg, "btnPloughZfMin", 215, 178, 48, 48, "-");
            this.lblPloughZf = newValue(pnlTuningPloeg, "lblPloughZf", 178);
            this.btnPloughZfPlus = newButton(pnlTuningPloeg, "btnPloughZfPlus", 370, 178, 48, 48, "+");
            this.label18 = newCaption(pnlTuningPloeg, "label18", 230);
            this.btnPloughAutoCal = newButton(pnlTuningPloeg, "btnPloughAutoCal", 215, 230, 48, 48, "");

            // Onland plough steering
            this.pnlTuningOnlandPlough = newPanel(pnlTab, "pnlTuningOnlandPlough", 0, 0, 570, 330);
            this.pctOnlandPlough = new PictureBox { Name = "pctOnlandPlough", Location = new Point(10, 10), Size = new Size(200, 140), SizeMode = PictureBoxSizeMode.Zoom };
            this.pnlTuningOnlandPlough.Controls.Add(this.pctOnlandPlough);
            this.btnOPCenter = newButton(pnlTuningOnlandPlough, "btnOPCenter", 220, 10, 160, 48, "");
            this.btnOPWizard = newButton(pnlTuningOnlandPlough, "btnOPWizard", 390, 10, 64, 64, "");
            this.label34 = newCaption(pnlTuningOnlandPlough, "label34", 166);
            this.button28 = newButton(pnlTuningOnlandPlough, "button28", 215, 166, 48, 48, "-");
            this.label21 = newValue(pnlTuningOnlandPlough, "label21", 166);
            this.button21 = newButton(pnlTuningOnlandPlough, "button21", 370, 166, 48, 48, "+");
            this.label29 = newCaption(pnlTuningOnlandPlough, "label29", 218);
            this.button25 = newButton(pnlTuningOnlandPlough, "button25", 215, 218, 48, 48, "-");
            this.label28 = newValue(pnlTuningOnlandPlough, "label28", 218);
            this.button22 = newButton(pnlTuningOnlandPlough, "button22", 370, 218, 48, 48, "+");
            this.label31 = newCaption(pnlTuningOnlandPlough, "label31", 270);
            this.button26 = newButton(pnlTuningOnlandPlough, "button26", 215, 270, 48, 48, "-");
            this.label30 = newValue(pnlTuningOnlandPlough, "label30", 270);
            this.button27 = newButton(pnlTuningOnlandPlough, "button27", 370, 270, 48, 48, "+");

            // Side-shift steering
            this.pnlTuningSideShift = newPanel(pnlTab, "pnlTuningSideShift", 0, 0, 570, 220);
            this.label12 = newCaption(pnlTuningSideShift, "label12", 10);
            this.button10 = newButton(pnlTuningSideShift, "button10", 215, 10, 48, 48, "-");
            this.lblSSCenterOffset = newValue(pnlTuningSideShift, "lblSSCenterOffset", 10);
            this.button11 = newButton(pnlTuningSideShift, "button11", 370, 10, 48, 48, "+");
            this.btnSSCenter = newButton(pnlTuningSideShift, "btnSSCenter", 430, 10, 130, 48, "");
            this.label1 = newCaption(pnlTuningSideShift, "label1", 62);
            this.btnSSUserGainMin = newButton(pnlTuningSideShift, "btnSSUserGainMin", 215, 62, 48, 48, "-");
            this.lblSSUserGain = newValue(pnlTuningSideShift, "lblSSUserGain", 62);
            this.btnSSUserGainPlus = newButton(pnlTuningSideShift, "btnSSUserGainPlus", 370, 62, 48, 48, "+");
            this.btnSSCalibrate = newButton(pnlTuningSideShift, "btnSSCalibrate", 490, 62, 64, 64, "");
            this.label5 = newCaption(pnlTuningSideShift, "label5", 114);
            this.btnSSPulseLengthMin = newButton(pnlTuningSideShift, "btnSSPulseLengthMin", 215, 114, 48, 48, "-");
            this.txtSSPulseLength = newValue(pnlTuningSideShift, "txtSSPulseLength", 114);
            this.btnSSPulseLengthPlus = newButton(pnlTuningSideShift, "btnSSPulseLengthPlus", 370, 114, 48, 48, "+");
            this.label9 = newCaption(pnlTuningSideShift, "label9", 166);
            this.txtSSSampleDistance = new TextBox { Name = "txtSSSampleDistance", Location = new Point(268, 176), Size = new Size(97, 26), ReadOnly = true, TextAlign = HorizontalAlignment.Center, BackColor = Color.White };
            this.pnlTuningSideShift.Controls.Add(this.txtSSSampleDistance);

            // Dual axle steering: front and rear columns
            this.pnlTuningDualAxle = newPanel(pnlTab, "pnlTuningDualAxle", 0, 0, 570, 280);
            this.label16 = newLabel(pnlTuningDualAxle, "label16", 160, 5, 170, 20, "");
            this.label17 = newLabel(pnlTuningDualAxle, "label17", 360, 5, 170, 20, "");
            this.label16.TextAlign = this.label17.TextAlign = ContentAlignment.MiddleCenter;
            this.label27 = newLabel(pnlTuningDualAxle, "label27", 5, 30, 150, 48, "Center offset:");
            this.button13 = newButton(pnlTuningDualAxle, "button13", 160, 30, 48, 48, "-");
            this.lblFrontCenterOffset = newLabel(pnlTuningDualAxle, "lblFrontCenterOffset", 210, 40, 70, 28, "");
            this.button7 = newButton(pnlTuningDualAxle, "button7", 282, 30, 48, 48, "+");
            this.button14 = newButton(pnlTuningDualAxle, "button14", 360, 30, 48, 48, "-");
            this.lblRearCenterOffset = newLabel(pnlTuningDualAxle, "lblRearCenterOffset", 410, 40, 70, 28, "");
            this.button16 = newButton(pnlTuningDualAxle, "button16", 482, 30, 48, 48, "+");
            this.label35 = newLabel(pnlTuningDualAxle, "label35", 5, 82, 150, 48, "");
            this.button19 = newButton(pnlTuningDualAxle, "button19", 160, 82, 48, 48, "-");
            this.lblDualAxleFrontGain = newLabel(pnlTuningDualAxle, "lblDualAxleFrontGain", 210, 92, 70, 28, "");
            this.button15 = newButton(pnlTuningDualAxle, "button15", 282, 82, 48, 48, "+");
            this.button1 = newButton(pnlTuningDualAxle, "button1", 360, 82, 48, 48, "-");
            this.lblDualAxleRearGain = newLabel(pnlTuningDualAxle, "lblDualAxleRearGain", 410, 92, 70, 28, "");
            this.button2 = newButton(pnlTuningDualAxle, "button2", 482, 82, 48, 48, "+");
            this.label32 = newLabel(pnlTuningDualAxle, "label32", 5, 134, 150, 30, "");
            this.lblDualAxleFrontPrmSet = newLabel(pnlTuningDualAxle, "lblDualAxleFrontPrmSet", 210, 134, 80, 30, "");
            this.lblDualAxleRearPrmSet = newLabel(pnlTuningDualAxle, "lblDualAxleRearPrmSet", 410, 134, 80, 30, "");
            foreach (Control c in new Control[] { label27, lblFrontCenterOffset, lblRearCenterOffset, label35, lblDualAxleFrontGain, lblDualAxleRearGain })
                ((Label)c).TextAlign = ContentAlignment.MiddleRight;
            this.label14 = newLabel(pnlTuningDualAxle, "label14", 5, 174, 300, 48, "");
            this.button12 = newButton(pnlTuningDualAxle, "button12", 310, 174, 48, 48, "4WS");
            this.label15 = newCaption(pnlTuningDualAxle, "label15", 230);
            this.lblDualAxleLineAcquisition = newLeds(pnlTuningDualAxle, "lblDualAxleLineAcquisition", 230);

            // Options
            this.pnlOptions = newPanel(pnlTab, "pnlOptions", 0, 0, 570, 180);
            this.chkTwinLinkEnable = newCheck(pnlOptions, "chkTwinLinkEnable", 10);
            this.label26 = newLabel(pnlOptions, "label26", 70, 10, 480, 48, "");
            this.chkTwinLinkDisable = newCheck(pnlOptions, "chkTwinLinkDisable", 66);
            this.label25 = newLabel(pnlOptions, "label25", 70, 66, 480, 48, "");
            this.chkDisableSpeedLimitation = newCheck(pnlOptions, "chkDisableSpeedLimitation", 122);
            this.label10 = newLabel(pnlOptions, "label10", 70, 122, 480, 48, "");

            // Handlers
            this.Load += new EventHandler(this.ucTuning_Load);
            this.Disposed += new EventHandler(this.ucTuning_Disposed);
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            this.pnlTuning.Paint += new PaintEventHandler(this.pnlTuning_Paint);
            this.pnlTab.Paint += new PaintEventHandler(this.pnlTab_Paint);
            this.btnTractor.Click += new EventHandler(this.btnTractor_Click);
            this.btnImplement.Click += new EventHandler(this.btnImplement_Click);
            this.btnOptions.Click += new EventHandler(this.btnOptions_Click);

            this.Button23.Click += new EventHandler(this.Button23_Click);
            this.Button24.Click += new EventHandler(this.Button24_Click);
            this.Button60.Click += new EventHandler(this.Button60_Click);
            this.Button59.Click += new EventHandler(this.Button59_Click);
            this.btnEhvUserGainMin.Click += new EventHandler(this.Button55_Click);
            this.btnEhvUserGainPlus.Click += new EventHandler(this.Button56_Click);
            this.btnWheelCenterMin.Click += new EventHandler(this.Button19_Click);
            this.lblWheelCenterPlus.Click += new EventHandler(this.Button20_Click);
            this.btnWheelCalibration.Click += new EventHandler(this.btnWheelCalibration_Click);
            this.lblWheelPrmSet.Click += new EventHandler(this.lblWheelPrmSet_Click);
            this.lblWheelPrmSet.Paint += new PaintEventHandler(this.lblWheelPrmSet_Paint);
            this.lblWheelLineAcquisition.Click += new EventHandler(this.lblWheelLineAcquisition_Click);
            this.lblWheelLineAcquisition.Paint += new PaintEventHandler(this.lblWheelLineAcquisition_Paint);

            this.button8.Click += new EventHandler(this.Button8_Click);
            this.button9.Click += new EventHandler(this.Button9_Click);
            this.button17.Click += new EventHandler(this.Button60_Click);
            this.button18.Click += new EventHandler(this.Button59_Click);
            this.button5.Click += new EventHandler(this.Button55_Click);
            this.button6.Click += new EventHandler(this.Button56_Click);
            this.button3.Click += new EventHandler(this.Button3_Click);
            this.button4.Click += new EventHandler(this.Button4_Click);
            this.lblTrackPrmSet.Click += new EventHandler(this.lblTrackPrmSet_Click);
            this.lblTrackPrmSet.Paint += new PaintEventHandler(this.lblTrackPrmSet_Paint);

            this.btnDiskCenterLeft.Click += new EventHandler(this.btnDiskCenterLeft_Click);
            this.btnDiskCenterRight.Click += new EventHandler(this.btnDiskCenterRight_Click);
            this.btnDiskGainMin.Click += new EventHandler(this.btnDiskGainMin_Click);
            this.btnDiskGainPlus.Click += new EventHandler(this.btnDiskGainPlus_Click);
            this.btnDiskZfMin.Click += new EventHandler(this.btnDiskZfMin_Click);
            this.btnDiskZfPlus.Click += new EventHandler(this.btnDiskZfPlus_Click);
            this.btnDiskCenterMin.Click += new EventHandler(this.btnDiskCenterMin_Click);
            this.btnDiskCenterPlus.Click += new EventHandler(this.btnDiskCenterPlus_Click);
            this.btnDiskWizard.Click += new EventHandler(this.btnDiskWizard_Click);
            this.lblDiskPrmSet.Click += new EventHandler(this.lblDiskPrmSet_Click);
            this.lblDiskPrmSet.Paint += new PaintEventHandler(this.lblDiskPrmSet_Paint);
            this.lblDiskLineAcquisition.Click += new EventHandler(this.lblDiskLineAcquisition_Click);
            this.lblDiskLineAcquisition.Paint += new PaintEventHandler(this.lblDiskLineAcquisition_Paint);

            this.btnPloughDirection.Click += new EventHandler(this.btnPlougDirection_Click);
            this.btnPloughCenter.Click += new EventHandler(this.btnPloughCenter_Click);
            this.btnPloughWizard.Click += new EventHandler(this.btnPloughWizard_Click);
            this.btnPloughZfMin.Click += new EventHandler(this.btnPloughZfMin_Click);
            this.btnPloughZfPlus.Click += new EventHandler(this.btnPloughZfPlus_Click);
            this.btnPloughAutoCal.Click += new EventHandler(this.btnPloughAutoCal_Click);

            this.pctOnlandPlough.Click += new EventHandler(this.pctOnlandPlough_Click);
            this.btnOPCenter.Click += new EventHandler(this.btnOPCenter_Click);
            this.btnOPWizard.Click += new EventHandler(this.btnOPWizard_Click);
            this.button28.Click += new EventHandler(this.button28_Click);
            this.button21.Click += new EventHandler(this.button21_Click);
            this.button25.Click += new EventHandler(this.button25_Click);
            this.button22.Click += new EventHandler(this.button22_Click);
            this.button26.Click += new EventHandler(this.button26_Click);
            this.button27.Click += new EventHandler(this.button27_Click);

            this.button10.Click += new EventHandler(this.button10_Click);
            this.button11.Click += new EventHandler(this.button11_Click);
            this.btnSSCenter.Click += new EventHandler(this.btnSSCenter_Click);
            this.btnSSUserGainMin.Click += new EventHandler(this.btnSSUserGainMin_Click);
            this.btnSSUserGainPlus.Click += new EventHandler(this.btnSSUserGainPlus_Click);
            this.btnSSCalibrate.Click += new EventHandler(this.btnSSCalibrate_Click);
            this.btnSSPulseLengthMin.Click += new EventHandler(this.btnSSPulseLengthMin_Click);
            this.btnSSPulseLengthPlus.Click += new EventHandler(this.btnSSPulseLengthPlus_Click);
            this.txtSSSampleDistance.MouseDown += new MouseEventHandler(this.txtSSSampleDistance_MouseDown);

            this.button13.Click += new EventHandler(this.button13_Click);
            this.button7.Click += new EventHandler(this.button7_Click);
            this.button14.Click += new EventHandler(this.button14_Click);
            this.button16.Click += new EventHandler(this.button16_Click);
            this.button19.Click += new EventHandler(this.button19_Click_1);
            this.button15.Click += new EventHandler(this.button15_Click);
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button12.Click += new EventHandler(this.button12_Click);
            this.lblDualAxleFrontPrmSet.Click += new EventHandler(this.lblDualAxleFrontPrmSet_Click);
            this.lblDualAxleFrontPrmSet.Paint += new PaintEventHandler(this.lblDualAxlePrmSet_Paint);
            this.lblDualAxleRearPrmSet.Click += new EventHandler(this.lblDualAxleRearPrmSet_Click);
            this.lblDualAxleRearPrmSet.Paint += new PaintEventHandler(this.lblDualAxlePrmSet_Paint);
            this.lblDualAxleLineAcquisition.Click += new EventHandler(this.lblDualAxleLineAcquisition_Click);
            this.lblDualAxleLineAcquisition.Paint += new PaintEventHandler(this.lblDualAxleLineAcquisition_Paint);

            this.chkTwinLinkEnable.CheckedChanged += new EventHandler(this.chkTwinLinkEnable_CheckedChanged);
            this.chkTwinLinkDisable.CheckedChanged += new EventHandler(this.chkTwinLinkDisable_CheckedChanged);
            this.chkDisableSpeedLimitation.CheckedChanged += new EventHandler(this.chkDisableSpeedLimitation_CheckedChanged);

            // ucTuning
            this.Name = "ucTuning";
            this.Size = new Size(600, 376);
            this.ResumeLayout(false);
        }

        private static Panel newPanel(Control parent, string name, int x, int y, int w, int h)
        {
            Panel p = new Panel { Name = name, Location = new Point(x, y), Size = new Size(w, h), BackColor = Color.Transparent,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            parent.Controls.Add(p);
            return p;
        }

        private static Button newButton(Control parent, string name, int x, int y, int w, int h, string text)
        {
            Button b = new Button { Name = name, Location = new Point(x, y), Size = new Size(w, h), Text = text,
                BackColor = Color.Maroon, ForeColor = Color.White, UseVisualStyleBackColor = false,
                Font = new Font("Arial", text.Length == 1 ? 21.75F : 11.25F, FontStyle.Bold) };
            parent.Controls.Add(b);
            return b;
        }

        private static Label newLabel(Control parent, string name, int x, int y, int w, int h, string text)
        {
            Label l = new Label { Name = name, Location = new Point(x, y), Size = new Size(w, h), Text = text, AutoEllipsis = true,
                BackColor = Color.Transparent, ForeColor = Color.Black, TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold) };
            parent.Controls.Add(l);
            return l;
        }

        // Caption of a row, right-aligned before its minus button
        private static Label newCaption(Control parent, string name, int y)
        {
            Label l = newLabel(parent, name, 5, y, 205, 48, "");
            l.TextAlign = ContentAlignment.MiddleRight;
            return l;
        }

        // Value of a row, between its minus and plus buttons
        private static Label newValue(Control parent, string name, int y)
        {
            Label l = newLabel(parent, name, 268, y + 10, 97, 28, "");
            l.BackColor = Color.White;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.TextAlign = ContentAlignment.MiddleCenter;
            return l;
        }

        // Five LEDs drawn by the label's Paint handler (16 px apart, 8 px from the top)
        private static Label newLeds(Control parent, string name, int y)
        {
            return newLabel(parent, name, 220, y, 80, 30, "");
        }

        private static CheckBox newCheck(Control parent, string name, int y)
        {
            CheckBox c = new CheckBox { Name = name, Location = new Point(10, y), Size = new Size(48, 48), Appearance = Appearance.Button,
                BackColor = Color.White, FlatStyle = FlatStyle.Flat, ImageAlign = ContentAlignment.MiddleCenter };
            parent.Controls.Add(c);
            return c;
        }
    }
}
