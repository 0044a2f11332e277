/*
 * Shows the attitude of the tractor or implement inertial sensor as three gauges: roll, pitch and
 * a yaw compass. Two tab buttons pick which sensor is shown. A 500 ms timer copies the vehicle
 * angles, converted from radians to degrees, into fields that the paint handlers read. When the
 * detail area is open, the timer also shows the DynamIQ sensor's status and asks the sensor over
 * the bus for its parameters. Each parameter is requested once behind a flag and read from the
 * cached value on later ticks. A change to the DynamIQ heading choice is written to the machine
 * settings XML file when the control is disposed.
 */
namespace ObroRix.UserControls {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml;
    using Mivatix.Common;
    using Mivatix.Dbg;
    using Mivatix.Ibs;
    using Mivatix.Eldavo;
    using ObroRix;
    using ObroRix.Wizards;
    using Message = Mivatix.Ibs.IbsMessage;

    /// <summary>
    /// The control needs the application Controller in its constructor and reads settings,
    /// vehicles, the bus and the debug log through it. The angle fields and request flags are per
    /// instance and are shared between the timer handlers and the paint handlers.
    /// </summary>
    public class ucInsInfo : System.Windows.Forms.UserControl {
        private System.Windows.Forms.Panel pnlIMU;
        private System.Windows.Forms.Panel pnlTabIMU;
        private System.Windows.Forms.Panel pnlImuInfo;
        private System.Windows.Forms.PictureBox pctImuYawCalibrating;
        private System.Windows.Forms.CheckBox chkUseDynamIQHeading;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label lblImuYawCorrection;
        internal System.Windows.Forms.Label lblImuOpStatus;
        internal System.Windows.Forms.Label lblImuYaw;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.Button btnCalibrateImu;
        private System.Windows.Forms.Panel pnlInsInfo;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblPitch;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pctYaw;
        private System.Windows.Forms.PictureBox pctRoll;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pctPitch;
        internal System.Windows.Forms.Button btnResetIMU;
        internal System.Windows.Forms.Label lblYaw;
        internal System.Windows.Forms.Label lblRoll;
        private System.Windows.Forms.Button btnImplementIMU;
        private System.Windows.Forms.Button btnTractorIMU;
        private System.Windows.Forms.Timer refreshTimer;
        internal System.Windows.Forms.Label lblImuSWVersion;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblImuSA;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pctAllowImuCalibration;
        internal System.Windows.Forms.Label lblImuOrientation;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtImuRollOffset;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlUserOffset;
        internal System.Windows.Forms.Button btnShowDetails;
        private System.Windows.Forms.Panel pnlDynamIQHeading;
        internal System.Windows.Forms.Label label8;
        /// <summary>
        /// Owns the refresh timer, so disposing this container in Dispose also stops and releases
        /// the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //---------------------------------------------------------

        // IMU parameter identifiers
        private const ushort ImuParamDeviceOrientation = 104;
        /// <summary>
        /// Used twice by checkYawCorrection: once to send the request, then as the key in
        /// QueryParameter when reading the answer.
        /// </summary>
        private const ushort ImuParamBoresightAngle = 123;
        /// <summary>
        /// Written by the roll-offset mouse handler as a FLOAT parameter and read back by
        /// checkRollOffset.
        /// </summary>
        private const ushort ImuParamUserRollOffset = 162;

        /// <summary>
        /// Set once in the constructor. Every settings, vehicle, bus and message-box access in this
        /// control goes through it.
        /// </summary>
        private readonly Controller appController;

        /// <summary>
        /// Holds the Graphics of the paint event being handled and is only valid during that paint.
        /// Each paint handler assigns it before drawing.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// The three angles are in degrees. updateMainIMUInfo or updateAuxIMUInfo writes them, and
        /// the pctRoll, pctPitch and pctYaw paint handlers read them.
        /// </summary>
        private float yawAngle;
        private float rollAngle;
        private float pitchAngle;
        /// <summary>
        /// Toggled only by btnShowDetails_Click. setSize uses it to choose between the tall and the
        /// short layout, and refreshTimer_Tick uses it to decide whether the sensor details are
        /// refreshed.
        /// </summary>
        private bool showDetails;
        /// <summary>
        /// 1 is the tractor tab and 2 the implement tab. The field starts at 0, so the
        /// constructor's first assignment of 1 passes the setter's same-value check and runs the
        /// full tab setup.
        /// </summary>
        private int activeTabPage;
        /// <summary>
        /// Set only when the checkbox changes the stored heading choice. The Disposed handler
        /// writes the settings file only while this is true.
        /// </summary>
        private bool flgStoreHeadingSettings;
        /// <summary>
        /// The three request flags mean that a parameter request has already been sent. While a
        /// flag is false, the next detail tick sends a request. While it is true, the tick reads
        /// the cached answer instead.
        /// </summary>
        private bool flgRequestImuRollOffset;
        private bool flgRequestImuOrientation;
        private bool flgRequestImuYawCorrection;

        //---------------------------------------------------------

        public ucInsInfo(Controller controller) {
            // Must run before any child control is touched, because the setter and the setSize
            // call below work on the panels and buttons it creates.
            InitializeComponent();
            appController = controller;
            Visible = false;

            // active message page
            ActiveIMUTabPage = 1;

            // set name, size and culture
            setSize();
            // setSize has by now replaced the heights that the tab setter applied just before,
            // with 258 for the collapsed layout. These two calls then replace the designer button
            // texts and images with resource strings and bitmaps.
            setLabelCulture();
            setButtonImages();

            // set to current theme
            appController.SetColors(Controls);

            // the panel is initially black, set contrasting color
            pnlTabIMU.BackColor = Color.FromName("Moccasin");
        }

        //* Properties ----------------------------------------------

        /* Page
         * This property sets the active tab page.
         */
        private int ActiveIMUTabPage
        {
            // Only a setter exists, so the active page is read through the activeTabPage field
            // throughout the class.
            set {
                // Setting the same page again does nothing, so the init methods and the debug line
                // run only on a real tab change.
                if (value == activeTabPage) return;
                // Stored before the init methods and the invalidations below, because
                // pnlTab1_Init, pnlTab2_Init and pnlTabIMU_Paint all read activeTabPage.
                activeTabPage = value;

                appController.OrDebug.Write(String.Format("UI - IMU info tab {0}", activeTabPage));
                // The active button takes the same Moccasin colour as the tab area, so it appears
                // joined to it. The inactive button is DimGray with white text.
                btnTractorIMU.BackColor = activeTabPage == 1 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnImplementIMU.BackColor = activeTabPage == 2 ? Color.FromName("Moccasin") : Color.FromName("DimGray");
                btnTractorIMU.ForeColor = activeTabPage == 1 ? Color.Black : Color.White;
                btnImplementIMU.ForeColor = activeTabPage == 2 ? Color.Black : Color.White;

                // initialize tab panel
                if (activeTabPage == 1) {
                    // Both init methods clear the orientation and roll-offset request flags, so
                    // the newly selected sensor is asked again instead of showing the other
                    // sensor's cached values.
                    pnlTab1_Init();
                }

                if (activeTabPage == 2) {
                    pnlTab2_Init();
                }
                // The outer panel is 76 pixels taller than the tab area, to hold the tab buttons
                // above it.
                pnlIMU.Height = pnlTabIMU.Height + 76;
                // For example, the collapsed tab area of 184 gives an outer panel of 260, and the
                // whole control takes that height too.
                Height = pnlIMU.Height;

                // repaint
                pnlTabIMU.Invalidate();
                // The tab area is repainted so that the gap in its top border moves under the
                // newly active button.
                pnlIMU.Invalidate();
            }
        }

        /* DISPOSE
       * Clean up any resources being used.
       */
        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here. The brushes, pens and fonts created in
            // the paint handlers are not tracked by it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Builds the fixed layout. The refresh timer is created enabled with a 500 ms interval, so
        /// its Tick handler starts running without an explicit start call.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.pnlIMU = new System.Windows.Forms.Panel();
            this.pnlTabIMU = new System.Windows.Forms.Panel();
            this.pnlImuInfo = new System.Windows.Forms.Panel();
            this.pnlDynamIQHeading = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pctAllowImuCalibration = new System.Windows.Forms.PictureBox();
            this.lblImuYaw = new System.Windows.Forms.Label();
            this.pctImuYawCalibrating = new System.Windows.Forms.PictureBox();
            this.lblImuYawCorrection = new System.Windows.Forms.Label();
            this.chkUseDynamIQHeading = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlUserOffset = new System.Windows.Forms.Panel();
            this.txtImuRollOffset = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblImuOrientation = new System.Windows.Forms.Label();
            this.lblImuSA = new System.Windows.Forms.Label();
            this.lblImuSWVersion = new System.Windows.Forms.Label();
            this.lblImuOpStatus = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnCalibrateImu = new System.Windows.Forms.Button();
            this.pnlInsInfo = new System.Windows.Forms.Panel();
            this.btnShowDetails = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPitch = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pctYaw = new System.Windows.Forms.PictureBox();
            this.pctRoll = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pctPitch = new System.Windows.Forms.PictureBox();
            this.btnResetIMU = new System.Windows.Forms.Button();
            this.lblYaw = new System.Windows.Forms.Label();
            this.lblRoll = new System.Windows.Forms.Label();
            this.btnImplementIMU = new System.Windows.Forms.Button();
            this.btnTractorIMU = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlIMU.SuspendLayout();
            this.pnlTabIMU.SuspendLayout();
            this.pnlImuInfo.SuspendLayout();
            this.pnlDynamIQHeading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAllowImuCalibration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImuYawCalibrating)).BeginInit();
            this.pnlUserOffset.SuspendLayout();
            this.pnlInsInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctYaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPitch)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlIMU
            // 
            this.pnlIMU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlIMU.Controls.Add(this.pnlTabIMU);
            this.pnlIMU.Controls.Add(this.btnImplementIMU);
            this.pnlIMU.Controls.Add(this.btnTractorIMU);
            this.pnlIMU.Location = new System.Drawing.Point(0, 0);
            this.pnlIMU.Name = "pnlIMU";
            this.pnlIMU.Size = new System.Drawing.Size(600, 476);
            this.pnlIMU.TabIndex = 51;
            this.pnlIMU.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIMU_Paint);
            // 
            // pnlTabIMU
            // 
            this.pnlTabIMU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTabIMU.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTabIMU.Controls.Add(this.pnlImuInfo);
            this.pnlTabIMU.Controls.Add(this.pnlInsInfo);
            this.pnlTabIMU.Location = new System.Drawing.Point(16, 60);
            this.pnlTabIMU.Name = "pnlTabIMU";
            this.pnlTabIMU.Size = new System.Drawing.Size(570, 386);
            this.pnlTabIMU.TabIndex = 79;
            this.pnlTabIMU.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTabIMU_Paint);
            // 
            // pnlImuInfo
            // 
            this.pnlImuInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlImuInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlImuInfo.Controls.Add(this.pnlDynamIQHeading);
            this.pnlImuInfo.Controls.Add(this.pnlUserOffset);
            this.pnlImuInfo.Controls.Add(this.lblImuOrientation);
            this.pnlImuInfo.Controls.Add(this.lblImuSA);
            this.pnlImuInfo.Controls.Add(this.lblImuSWVersion);
            this.pnlImuInfo.Controls.Add(this.lblImuOpStatus);
            this.pnlImuInfo.Controls.Add(this.label6);
            this.pnlImuInfo.Controls.Add(this.label5);
            this.pnlImuInfo.Controls.Add(this.label4);
            this.pnlImuInfo.Controls.Add(this.label27);
            this.pnlImuInfo.Controls.Add(this.btnCalibrateImu);
            this.pnlImuInfo.Location = new System.Drawing.Point(0, 191);
            this.pnlImuInfo.Name = "pnlImuInfo";
            this.pnlImuInfo.Size = new System.Drawing.Size(570, 165);
            this.pnlImuInfo.TabIndex = 80;
            // 
            // pnlDynamIQHeading
            // 
            this.pnlDynamIQHeading.Controls.Add(this.label8);
            this.pnlDynamIQHeading.Controls.Add(this.label32);
            this.pnlDynamIQHeading.Controls.Add(this.label31);
            this.pnlDynamIQHeading.Controls.Add(this.pctAllowImuCalibration);
            this.pnlDynamIQHeading.Controls.Add(this.lblImuYaw);
            this.pnlDynamIQHeading.Controls.Add(this.pctImuYawCalibrating);
            this.pnlDynamIQHeading.Controls.Add(this.lblImuYawCorrection);
            this.pnlDynamIQHeading.Controls.Add(this.chkUseDynamIQHeading);
            this.pnlDynamIQHeading.Controls.Add(this.label23);
            this.pnlDynamIQHeading.Location = new System.Drawing.Point(226, 6);
            this.pnlDynamIQHeading.Name = "pnlDynamIQHeading";
            this.pnlDynamIQHeading.Size = new System.Drawing.Size(219, 154);
            this.pnlDynamIQHeading.TabIndex = 108;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(2, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 24);
            this.label8.TabIndex = 46;
            this.label8.Text = "Yaw updates:";
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(3, 55);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 24);
            this.label32.TabIndex = 46;
            this.label32.Text = "Yaw:";
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(3, 79);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(73, 24);
            this.label31.TabIndex = 46;
            this.label31.Text = "Yaw corr.:";
            // 
            // pctAllowImuCalibration
            // 
            this.pctAllowImuCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctAllowImuCalibration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctAllowImuCalibration.Location = new System.Drawing.Point(102, 33);
            this.pctAllowImuCalibration.Name = "pctAllowImuCalibration";
            this.pctAllowImuCalibration.Size = new System.Drawing.Size(16, 16);
            this.pctAllowImuCalibration.TabIndex = 105;
            this.pctAllowImuCalibration.TabStop = false;
            // 
            // lblImuYaw
            // 
            this.lblImuYaw.BackColor = System.Drawing.Color.Transparent;
            this.lblImuYaw.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImuYaw.ForeColor = System.Drawing.Color.Black;
            this.lblImuYaw.Location = new System.Drawing.Point(50, 55);
            this.lblImuYaw.Name = "lblImuYaw";
            this.lblImuYaw.Size = new System.Drawing.Size(96, 24);
            this.lblImuYaw.TabIndex = 46;
            this.lblImuYaw.Text = "-";
            // 
            // pctImuYawCalibrating
            // 
            this.pctImuYawCalibrating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctImuYawCalibrating.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctImuYawCalibrating.Location = new System.Drawing.Point(124, 33);
            this.pctImuYawCalibrating.Name = "pctImuYawCalibrating";
            this.pctImuYawCalibrating.Size = new System.Drawing.Size(16, 16);
            this.pctImuYawCalibrating.TabIndex = 105;
            this.pctImuYawCalibrating.TabStop = false;
            // 
            // lblImuYawCorrection
            // 
            this.lblImuYawCorrection.BackColor = System.Drawing.Color.Transparent;
            this.lblImuYawCorrection.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImuYawCorrection.ForeColor = System.Drawing.Color.Black;
            this.lblImuYawCorrection.Location = new System.Drawing.Point(82, 79);
            this.lblImuYawCorrection.Name = "lblImuYawCorrection";
            this.lblImuYawCorrection.Size = new System.Drawing.Size(96, 24);
            this.lblImuYawCorrection.TabIndex = 46;
            this.lblImuYawCorrection.Text = "-";
            // 
            // chkUseDynamIQHeading
            // 
            this.chkUseDynamIQHeading.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkUseDynamIQHeading.BackColor = System.Drawing.Color.White;
            this.chkUseDynamIQHeading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkUseDynamIQHeading.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkUseDynamIQHeading.Location = new System.Drawing.Point(5, 114);
            this.chkUseDynamIQHeading.Name = "chkUseDynamIQHeading";
            this.chkUseDynamIQHeading.Size = new System.Drawing.Size(30, 30);
            this.chkUseDynamIQHeading.TabIndex = 103;
            this.chkUseDynamIQHeading.UseVisualStyleBackColor = false;
            this.chkUseDynamIQHeading.CheckedChanged += new System.EventHandler(this.chkUseImuHeading_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoEllipsis = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(41, 114);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(151, 30);
            this.label23.TabIndex = 104;
            this.label23.Text = "Use DynamIQ heading";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlUserOffset
            // 
            this.pnlUserOffset.Controls.Add(this.txtImuRollOffset);
            this.pnlUserOffset.Controls.Add(this.label7);
            this.pnlUserOffset.Location = new System.Drawing.Point(10, 110);
            this.pnlUserOffset.Name = "pnlUserOffset";
            this.pnlUserOffset.Size = new System.Drawing.Size(210, 50);
            this.pnlUserOffset.TabIndex = 107;
            this.pnlUserOffset.Visible = false;
            // 
            // txtImuRollOffset
            // 
            this.txtImuRollOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtImuRollOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImuRollOffset.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImuRollOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtImuRollOffset.Location = new System.Drawing.Point(85, 12);
            this.txtImuRollOffset.Name = "txtImuRollOffset";
            this.txtImuRollOffset.ReadOnly = true;
            this.txtImuRollOffset.Size = new System.Drawing.Size(66, 26);
            this.txtImuRollOffset.TabIndex = 106;
            this.txtImuRollOffset.Text = "0,00 º";
            this.txtImuRollOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtImuRollOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtImuRollOffset_MouseDown);
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(6, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 33);
            this.label7.TabIndex = 104;
            this.label7.Text = "Roll Offset:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblImuOrientation
            // 
            this.lblImuOrientation.BackColor = System.Drawing.Color.Transparent;
            this.lblImuOrientation.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImuOrientation.ForeColor = System.Drawing.Color.Black;
            this.lblImuOrientation.Location = new System.Drawing.Point(104, 85);
            this.lblImuOrientation.Name = "lblImuOrientation";
            this.lblImuOrientation.Size = new System.Drawing.Size(96, 24);
            this.lblImuOrientation.TabIndex = 46;
            this.lblImuOrientation.Text = "-";
            // 
            // lblImuSA
            // 
            this.lblImuSA.BackColor = System.Drawing.Color.Transparent;
            this.lblImuSA.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImuSA.ForeColor = System.Drawing.Color.Black;
            this.lblImuSA.Location = new System.Drawing.Point(124, 61);
            this.lblImuSA.Name = "lblImuSA";
            this.lblImuSA.Size = new System.Drawing.Size(96, 24);
            this.lblImuSA.TabIndex = 46;
            this.lblImuSA.Text = "-";
            // 
            // lblImuSWVersion
            // 
            this.lblImuSWVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblImuSWVersion.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImuSWVersion.ForeColor = System.Drawing.Color.Black;
            this.lblImuSWVersion.Location = new System.Drawing.Point(135, 37);
            this.lblImuSWVersion.Name = "lblImuSWVersion";
            this.lblImuSWVersion.Size = new System.Drawing.Size(96, 24);
            this.lblImuSWVersion.TabIndex = 46;
            this.lblImuSWVersion.Text = "-";
            // 
            // lblImuOpStatus
            // 
            this.lblImuOpStatus.AutoEllipsis = true;
            this.lblImuOpStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblImuOpStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImuOpStatus.ForeColor = System.Drawing.Color.Black;
            this.lblImuOpStatus.Location = new System.Drawing.Point(68, 13);
            this.lblImuOpStatus.Name = "lblImuOpStatus";
            this.lblImuOpStatus.Size = new System.Drawing.Size(143, 24);
            this.lblImuOpStatus.TabIndex = 46;
            this.lblImuOpStatus.Text = "-";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(16, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 24);
            this.label6.TabIndex = 46;
            this.label6.Text = "Orientation:";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(16, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 24);
            this.label5.TabIndex = 46;
            this.label5.Text = "Source address:";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(16, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 24);
            this.label4.TabIndex = 46;
            this.label4.Text = "Software version:";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(16, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(52, 24);
            this.label27.TabIndex = 46;
            this.label27.Text = "Status:";
            // 
            // btnCalibrateImu
            // 
            this.btnCalibrateImu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalibrateImu.BackColor = System.Drawing.Color.Maroon;
            this.btnCalibrateImu.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalibrateImu.ForeColor = System.Drawing.Color.White;
            this.btnCalibrateImu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalibrateImu.Location = new System.Drawing.Point(451, 114);
            this.btnCalibrateImu.Name = "btnCalibrateImu";
            this.btnCalibrateImu.Size = new System.Drawing.Size(99, 40);
            this.btnCalibrateImu.TabIndex = 78;
            this.btnCalibrateImu.Text = "calibrate";
            this.btnCalibrateImu.UseVisualStyleBackColor = false;
            this.btnCalibrateImu.Visible = false;
            this.btnCalibrateImu.Click += new System.EventHandler(this.btnCalibrateImu_Click);
            // 
            // pnlInsInfo
            // 
            this.pnlInsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInsInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlInsInfo.Controls.Add(this.btnShowDetails);
            this.pnlInsInfo.Controls.Add(this.label1);
            this.pnlInsInfo.Controls.Add(this.lblPitch);
            this.pnlInsInfo.Controls.Add(this.label2);
            this.pnlInsInfo.Controls.Add(this.pctYaw);
            this.pnlInsInfo.Controls.Add(this.pctRoll);
            this.pnlInsInfo.Controls.Add(this.label3);
            this.pnlInsInfo.Controls.Add(this.pctPitch);
            this.pnlInsInfo.Controls.Add(this.btnResetIMU);
            this.pnlInsInfo.Controls.Add(this.lblYaw);
            this.pnlInsInfo.Controls.Add(this.lblRoll);
            this.pnlInsInfo.Location = new System.Drawing.Point(0, 10);
            this.pnlInsInfo.Name = "pnlInsInfo";
            this.pnlInsInfo.Size = new System.Drawing.Size(570, 165);
            this.pnlInsInfo.TabIndex = 79;
            // 
            // btnShowDetails
            // 
            this.btnShowDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowDetails.BackColor = System.Drawing.Color.Maroon;
            this.btnShowDetails.Font = new System.Drawing.Font("Webdings", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnShowDetails.ForeColor = System.Drawing.Color.White;
            this.btnShowDetails.Location = new System.Drawing.Point(502, 114);
            this.btnShowDetails.Name = "btnShowDetails";
            this.btnShowDetails.Size = new System.Drawing.Size(48, 40);
            this.btnShowDetails.TabIndex = 107;
            this.btnShowDetails.UseVisualStyleBackColor = false;
            this.btnShowDetails.Click += new System.EventHandler(this.btnShowDetails_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(19, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.TabIndex = 46;
            this.label1.Text = "Roll";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPitch
            // 
            this.lblPitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblPitch.BackColor = System.Drawing.Color.Transparent;
            this.lblPitch.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPitch.ForeColor = System.Drawing.Color.Black;
            this.lblPitch.Location = new System.Drawing.Point(179, 130);
            this.lblPitch.Name = "lblPitch";
            this.lblPitch.Size = new System.Drawing.Size(100, 24);
            this.lblPitch.TabIndex = 46;
            this.lblPitch.Text = "N/A";
            this.lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(179, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 18);
            this.label2.TabIndex = 46;
            this.label2.Text = "Pitch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctYaw
            // 
            this.pctYaw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pctYaw.BackColor = System.Drawing.Color.Transparent;
            this.pctYaw.Location = new System.Drawing.Point(337, 27);
            this.pctYaw.Name = "pctYaw";
            this.pctYaw.Size = new System.Drawing.Size(100, 100);
            this.pctYaw.TabIndex = 47;
            this.pctYaw.TabStop = false;
            this.pctYaw.Paint += new System.Windows.Forms.PaintEventHandler(this.pctYaw_Paint);
            // 
            // pctRoll
            // 
            this.pctRoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pctRoll.BackColor = System.Drawing.Color.Transparent;
            this.pctRoll.Location = new System.Drawing.Point(19, 27);
            this.pctRoll.Name = "pctRoll";
            this.pctRoll.Size = new System.Drawing.Size(100, 100);
            this.pctRoll.TabIndex = 47;
            this.pctRoll.TabStop = false;
            this.pctRoll.Paint += new System.Windows.Forms.PaintEventHandler(this.pctRoll_Paint);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(337, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 18);
            this.label3.TabIndex = 46;
            this.label3.Text = "Yaw";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctPitch
            // 
            this.pctPitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pctPitch.BackColor = System.Drawing.Color.Transparent;
            this.pctPitch.Location = new System.Drawing.Point(179, 27);
            this.pctPitch.Name = "pctPitch";
            this.pctPitch.Size = new System.Drawing.Size(100, 100);
            this.pctPitch.TabIndex = 47;
            this.pctPitch.TabStop = false;
            this.pctPitch.Paint += new System.Windows.Forms.PaintEventHandler(this.pctPitch_Paint);
            // 
            // btnResetIMU
            // 
            this.btnResetIMU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetIMU.BackColor = System.Drawing.Color.Maroon;
            this.btnResetIMU.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetIMU.ForeColor = System.Drawing.Color.White;
            this.btnResetIMU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetIMU.Location = new System.Drawing.Point(451, 57);
            this.btnResetIMU.Name = "btnResetIMU";
            this.btnResetIMU.Size = new System.Drawing.Size(99, 40);
            this.btnResetIMU.TabIndex = 78;
            this.btnResetIMU.Text = "reset";
            this.btnResetIMU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnResetIMU.UseVisualStyleBackColor = false;
            this.btnResetIMU.Click += new System.EventHandler(this.btnResetIMU_Click);
            // 
            // lblYaw
            // 
            this.lblYaw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblYaw.BackColor = System.Drawing.Color.Transparent;
            this.lblYaw.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYaw.ForeColor = System.Drawing.Color.Black;
            this.lblYaw.Location = new System.Drawing.Point(337, 130);
            this.lblYaw.Name = "lblYaw";
            this.lblYaw.Size = new System.Drawing.Size(100, 24);
            this.lblYaw.TabIndex = 46;
            this.lblYaw.Text = "0,0°";
            this.lblYaw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRoll
            // 
            this.lblRoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblRoll.BackColor = System.Drawing.Color.Transparent;
            this.lblRoll.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoll.ForeColor = System.Drawing.Color.Black;
            this.lblRoll.Location = new System.Drawing.Point(19, 130);
            this.lblRoll.Name = "lblRoll";
            this.lblRoll.Size = new System.Drawing.Size(100, 24);
            this.lblRoll.TabIndex = 46;
            this.lblRoll.Text = "N/A";
            this.lblRoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImplementIMU
            // 
            this.btnImplementIMU.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnImplementIMU.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImplementIMU.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImplementIMU.Location = new System.Drawing.Point(144, 24);
            this.btnImplementIMU.Name = "btnImplementIMU";
            this.btnImplementIMU.Size = new System.Drawing.Size(112, 40);
            this.btnImplementIMU.TabIndex = 69;
            this.btnImplementIMU.Text = "IMPLEMENT";
            this.btnImplementIMU.UseVisualStyleBackColor = false;
            this.btnImplementIMU.Click += new System.EventHandler(this.btnImplementIMU_Click);
            // 
            // btnTractorIMU
            // 
            this.btnTractorIMU.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTractorIMU.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTractorIMU.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTractorIMU.Location = new System.Drawing.Point(26, 24);
            this.btnTractorIMU.Name = "btnTractorIMU";
            this.btnTractorIMU.Size = new System.Drawing.Size(112, 40);
            this.btnTractorIMU.TabIndex = 69;
            this.btnTractorIMU.Text = "TREKKER";
            this.btnTractorIMU.UseVisualStyleBackColor = false;
            this.btnTractorIMU.Click += new System.EventHandler(this.btnTractorIMU_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // ucInsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlIMU);
            this.Name = "ucInsInfo";
            this.Size = new System.Drawing.Size(600, 492);
            this.Load += new System.EventHandler(this.ucInsInfo_Load);
            this.Disposed += new System.EventHandler(this.ucInsInfo_Disposed);
            this.pnlIMU.ResumeLayout(false);
            this.pnlTabIMU.ResumeLayout(false);
            this.pnlImuInfo.ResumeLayout(false);
            this.pnlDynamIQHeading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctAllowImuCalibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctImuYawCalibrating)).EndInit();
            this.pnlUserOffset.ResumeLayout(false);
            this.pnlUserOffset.PerformLayout();
            this.pnlInsInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctYaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPitch)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    #region METHODS

    /* INITIALIZING
     */
    private void ucInsInfo_Load(object sender, System.EventArgs e) {

      // IMU modules
      btnTractorIMU.Enabled = appController.OrVehicles.myTractor.HasInertialSensor;
      // Each tab button is usable only when the vehicle it stands for reports an inertial sensor.
      btnImplementIMU.Enabled = appController.OrVehicles.myRearImplement.HasInertialSensor;

      // make sure we have at least one IMU
      if (!btnTractorIMU.Enabled && !btnImplementIMU.Enabled) {
        // With no sensor on either vehicle, the tractor button is enabled anyway, so there is
        // still a page to select.
        btnTractorIMU.Enabled = true;
      }

      // disable others
      if (!btnTractorIMU.Enabled) btnTractorIMU.BackColor = Color.FromName("DimGray");
      // A disabled button is greyed out here. The tab selection below then picks page 1 whenever
      // the tractor button is enabled; since the constructor already set page 1, that case leaves
      // the setter without any change.
      if (!btnImplementIMU.Enabled) btnImplementIMU.BackColor = Color.FromName("DimGray");

      // select the active tab page
      ActiveIMUTabPage = btnTractorIMU.Enabled ? 1 : 2;

      // select first panel
      showPanel(pnlIMU);
      // The one-pixel height change appears to force a layout pass after the panel is shown.
      Height += 1;
    }

    /* DISPOSE
     */
    private void ucInsInfo_Disposed(object sender, System.EventArgs e) {

      // only continue when we have to
      if (!flgStoreHeadingSettings) return;

      // get configuration name
      String config = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings);

      // open configuration
      XmlDocument settings = new XmlDocument();
      // A null resolver keeps Load from resolving external entities or DTDs referenced by the
      // settings file.
      settings.XmlResolver = null;
      // The settings file must exist and hold a /settings/machine/main_heading element. If Load
      // throws, or SetAttribute is called on a missing node, nothing is saved. The attribute value
      // is the bool's ToString text, "True" or "False".
      settings.Load(config);

      // self closing node
      XmlElement machine = (XmlElement)settings.SelectSingleNode("/settings/machine/main_heading");

      // store settings
      machine.SetAttribute("F", appController.OrSettings.ActiveMachine.MainHeading.UseDynamIQHeading.ToString());

      // update config
      settings.Save(config);
    }

    //* PAINTING ------------------------------------------------

    /* INIT PANEL 1
     */
    private void pnlTab1_Init() {

        // show panel?
        bool showPanel;

        // check IMU settings
        showPanel = appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.Ins;
        // With magnetic heading as the main attitude source, the detail panel is offered only when
        // DynamIQ is included.
        showPanel |= appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.FixedFrame  &&
                     appController.OrSettings.ActiveMachine.MainHeading.IncludeDynamIQ;

        // change to lower size
        if (showDetails && !showPanel) {
            // Calling the click handler toggles showDetails back to false and runs setSize, so the
            // detail area collapses when the tractor sensor has nothing to show.
            btnShowDetails_Click(this, EventArgs.Empty);
        }

        // update button
        btnShowDetails.Visible = showPanel;
        // The DynamIQ heading box exists only on the tractor tab; pnlTab2_Init hides it.
        pnlDynamIQHeading.Visible = true;

        // update heading setting
        if (showPanel) {
            // Setting Checked raises CheckedChanged. That handler marks the settings for saving
            // only when the value differs from the stored one, so this sync alone does not trigger
            // a write on dispose.
            chkUseDynamIQHeading.Checked = appController.OrSettings.ActiveMachine.MainHeading.UseDynamIQHeading;
        }

        // stop calibrating
        flgRequestImuRollOffset = false;
        // Clearing these flags makes the next detail tick send fresh orientation and roll-offset
        // requests to this tab's sensor.
        flgRequestImuOrientation = false;
    }

    /* INIT PANEL 2
     */
    private void pnlTab2_Init() {

        // show panel?
        Boolean showPanel;

        // check IMU settings
        showPanel = (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.WheelSteering    ||
                     appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.TrackSteering) &&
                    appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.Ins;
        // Implement details are offered when the main guidance is wheel or track steering with INS
        // attitude, or when the auxiliary attitude source is INS. For example, wheel steering with
        // a fixed-frame main attitude and an INS auxiliary attitude still shows the button.
        showPanel |= appController.OrSettings.ActiveMachine.Guidance.AuxAtt == AttitudeDeterminationType.Ins;

        // change to lower size
        if (showDetails && !showPanel) {
            // Same collapse as on the tractor tab, through the click handler, so showDetails and
            // the layout stay in step.
            btnShowDetails_Click(this, EventArgs.Empty);
        }

        // update button
        btnShowDetails.Visible = showPanel;
        // The implement refresh writes "-" into the yaw fields, and the heading choice applies
        // only to the main heading, so the whole yaw box is hidden on this tab.
        pnlDynamIQHeading.Visible = false;

        // stop calibrating
        flgRequestImuRollOffset = false;
        flgRequestImuOrientation = false;
    }

    /* IMU PANEL
     */
    private void pnlIMU_Paint(object sender, PaintEventArgs e) {
      // The controller draws the outer frame with the given title for this panel.
      appController.PaintPanel(pnlIMU, e, "Inertial Navigation System (INS)");
    }

    /* TAB PANEL IMU
     */
    private void pnlTabIMU_Paint(object sender, PaintEventArgs e) {

      // drawing material
      Brush brsh = new SolidBrush(Color.FromName("PapayaWhip"));
      // The 2-pixel pen draws the light top and left edges and is then recoloured black for the
      // right and bottom edges.
      Pen p = new Pen(brsh, 2);

      // margins
      float formLeft;
      float formRight;

      // formLeft and formRight give the active button's span in the tab panel's coordinates, so
      // the top border can leave a gap under it. For the tractor button, Left 26 minus the panel's
      // Left 16 gives 10 to 122.
      switch (activeTabPage) {
        case 2:
          formLeft = btnImplementIMU.Left - pnlTabIMU.Left;
          formRight = formLeft + btnImplementIMU.Width;
          break;

        default:
          formLeft = btnTractorIMU.Left - pnlTabIMU.Left;
          formRight = formLeft + btnTractorIMU.Width;
          break;
      }

      // top lines
      e.Graphics.DrawLine(p, 0, 0, formLeft, 0);               // left
      // Only the parts of the top edge left and right of the active button are drawn, which opens
      // the tab into its button.
      e.Graphics.DrawLine(p, formRight, 0, pnlTabIMU.Width, 0);// right

      // left and right lines
      e.Graphics.DrawLine(p, 0, 0, 0, pnlTabIMU.Height);
      // Light top and left edges against black right and bottom edges give the tab area a raised
      // look.
      p.Color = Color.Black;
      // Width - 1 and Height - 1 keep these lines inside the panel's client area, which ends one
      // pixel before Width and Height.
      e.Graphics.DrawLine(p, pnlTabIMU.Width - 1, 0, pnlTabIMU.Width - 1, pnlTabIMU.Height);

      // bottom part
      e.Graphics.DrawLine(p, 0, pnlTabIMU.Height - 1, pnlTabIMU.Width, pnlTabIMU.Height - 1);
    }

    /* BUTTONS
     */
    private void btnTractorIMU_Click(object sender, EventArgs e) {
      // Both tab clicks go through the setter, so clicking the tab that is already active does
      // nothing.
      ActiveIMUTabPage = 1;
    }
    private void btnImplementIMU_Click(object sender, EventArgs e) {
      ActiveIMUTabPage = 2;
    }

    /* RESET PRESSED
     */
    private void btnResetIMU_Click(object sender, EventArgs e) {

      // tractor?
      if (activeTabPage == 1) {

        // Dynam-IQ (IBS)?
        if (appController.OrSettings.ActiveMachine.Guidance.MainAtt == AttitudeDeterminationType.Ins) {

          // request device reset
          if (appController.OrIBS.myTNC.IsImuReady) {
            // A tractor DynamIQ is reset over the bus only when its controller reports the IMU
            // ready; otherwise the operator gets the not-ready message.
            resetDynamIQ(appController.OrIBS.myTNC.myIMU);
          }
          else {
            // ShowMessageBox takes a resource key, not the text itself.
            appController.ShowMessageBox("msgDeviceNotReady");
          }

        }

        // analog or RTCM
        else {

          // DAC has its own IMU interface
          if (appController.OrSettings.ActiveMachine.MainINS.DeviceLink == 0) {
            // For DAC-linked sensors, device link 0 belongs to the tractor tab and link 1 to the
            // implement tab. The main and auxiliary DAC sensors are checked separately, so both
            // can be reset, each after its own stand-still message.
            appController.ShowMessageBox("msgStandStill");
            // The stand-still message comes before the reset call.
            appController.OrDAC.MainINS.Reset();
          }

          // not sure if we will ever have an aux for a non DynamIQ
          if (appController.OrSettings.ActiveMachine.AuxINS.DeviceLink == 0) {
            appController.ShowMessageBox("msgStandStill");
            appController.OrDAC.AuxINS.Reset();
          }

        } // analog or RTCM
      } // tractor

      // implement!
      if (activeTabPage == 2) {

        // Dynam-IQ (IBS)?
        if (appController.OrSettings.ActiveMachine.Guidance.AuxAtt == AttitudeDeterminationType.Ins) {

          // request device reset
          if (appController.OrIBS.myINC.IsImuReady) {
            // The implement sensor is reached through the implement controller; otherwise this
            // follows the same pattern as the tractor branch.
            resetDynamIQ(appController.OrIBS.myINC.myIMU);
          }
          else {
            appController.ShowMessageBox("msgDeviceNotReady");
          }

        } else {

          // DAC has its own IMU interface
          if (appController.OrSettings.ActiveMachine.MainINS.DeviceLink == 1) {
            // The implement tab resets DAC sensors with device link 1, the counterpart of link 0
            // on the tractor tab.
            appController.ShowMessageBox("msgStandStill");
            appController.OrDAC.MainINS.Reset();
          }

          // not sure if we will ever have an aux for a non DynamIQ
          if (appController.OrSettings.ActiveMachine.AuxINS.DeviceLink == 1) {
            appController.ShowMessageBox("msgStandStill");
            appController.OrDAC.AuxINS.Reset();
          }

        } // analog or RTCM
      } // implement
    }

    /* UPDATING
     * The following methods update the IMU information panels.
    */
    private void refreshTimer_Tick(object sender, EventArgs e) {
      // Angles refresh while the angle panel is visible. Sensor details refresh only when
      // expanded, and only for the sensor of the active tab.
      if (pnlInsInfo.Visible) {
        if (activeTabPage == 1) {
          // The tractor and implement angles share the same angle fields, so the first tick after
          // a tab change compares against the other sensor's values and usually repaints all three
          // gauges.
          updateMainIMUInfo();
        }
        else {
          updateAuxIMUInfo();
        }
      }
      if (showDetails) {
        if (activeTabPage == 1) {
          // Only the tractor detail update asks for the yaw correction; the implement one shows
          // "-" for both yaw fields.
          updateTractorDynamIQInfo();
        }
        else {
          updateImplementDynamIQInfo();
        }
      }
    }

    /* CALIBRATE IMU
     */
    private void btnCalibrateImu_Click(object sender, EventArgs e) {

      // module index from the active tab
      Byte module = (Byte)(activeTabPage - 1);

      // create wizard
      wizImuCalibration wizard = new wizImuCalibration(appController, module);
      // The module index comes from the tab, so the tractor gives 0 and the implement gives 1.
      // ShowDialog blocks until the wizard closes, and its result only chooses which line is
      // logged.
      DialogResult r = wizard.ShowDialog();

      // informational
      appController.OrDebug.Write(r == DialogResult.Cancel ?
        "User cancelled IMU calibration" : "User performed IMU calibration");
    }

    /* USE DYNAM-IQ HEADING CHANGED
     */
    private void chkUseImuHeading_CheckedChanged(object sender, EventArgs e) {

      // visual
      chkUseDynamIQHeading.Image = chkUseDynamIQHeading.Checked ?
        Controller.GetResourceBitmap("preferences.png") : null;

      // sync configuration
      if (appController.OrSettings.ActiveMachine.MainHeading.UseDynamIQHeading != chkUseDynamIQHeading.Checked) {
        // The in-memory setting changes at once, so the rest of the application sees it
        // immediately. The flag only postpones the file write to the Disposed handler.
        flgStoreHeadingSettings = true;
        appController.OrSettings.ActiveMachine.MainHeading.UseDynamIQHeading = chkUseDynamIQHeading.Checked;
      }
    }

    /* ROLL OFFSET CHANGED
     */
    private void txtImuRollOffset_MouseDown(object sender, MouseEventArgs e) {

      // get IMU
      DynamIQ imu = activeTabPage == 1 ? appController.OrIBS.myTNC.myIMU
                                       : appController.OrIBS.myINC.myIMU;

      // visual feedback
      txtImuRollOffset.BackColor = Color.FromName("PaleGreen");
      // The text box is read-only, so a mouse press opens the on-screen keyboard instead of
      // allowing typing. The green colours mark the field as being edited.
      txtImuRollOffset.ForeColor = Color.FromName("DarkGreen");

      // show a keyboard
      float newValue = imu.RollOffset;
      // The keyboard starts from the sensor's cached offset and is limited to -10 to 10 with 2
      // decimals. Its return value is sent to the sensor.
      newValue = appController.ShowDecimalKeyboard(
        newValue, -10.0F, 10.0F, 2, true,
        "deg", Controller.GetResourceString("lblOffset"));

      // send to unit
      Message setParam =
        imu.SetParameterValue(ImuParamUserRollOffset, IbsEcu.ParameterType.FLOAT, newValue);
      // The new value is sent without waiting for an answer. After the flag is cleared below, a
      // later tick requests the value again and shows what the unit reports.
      appController.OrIBS.myIsoBus.Send(setParam);

      // show the new value
      txtImuRollOffset.Text = appController.DisplayNumericValue(newValue, "°", 2);
      // The value is shown at once with 2 decimals and the degree sign, for example 1.5 as "1.50°"
      // in the display format. The caret goes to the end of the text.
      txtImuRollOffset.SelectionStart = txtImuRollOffset.Text.Length;
      txtImuRollOffset.BackColor = Color.FromName("White");
      txtImuRollOffset.ForeColor = Color.FromName("Black");

      // request the value again
      flgRequestImuRollOffset = false;
    }

    /* SHOW DETAILS
     */
    private void btnShowDetails_Click(object sender, EventArgs e) {

      // toggle details
      showDetails = !showDetails;
      // setSize applies the tall or short layout for the new showDetails value. Refresh repaints
      // the outer panel at once instead of waiting for the next paint message.
      setSize();
      pnlIMU.Refresh();
    }

    /* ROLL
     */
    private void pctRoll_Paint(object sender, PaintEventArgs e) {

      // initial vars
      g = e.Graphics;
      // Each paint handler sets the shared g field to its own event Graphics before drawing.
      g.SmoothingMode = SmoothingMode.HighQuality;

      // clear
      g.Clear(pnlTabIMU.BackColor);
      // Clearing with the tab area's colour lets the corners outside the rounded clip blend into
      // the panel.
      g.ResetTransform();
      GraphicsPath gp = new GraphicsPath();

      // setup clip area
      float corner = pctRoll.Width / 2f;
      // The four quarter arcs, each half the control width, form a rounded square that clips the
      // horizon graphic.
      gp.AddArc(0, 0, corner, corner, 180, 90);
      // For a 100-pixel box, corner is 50, so each arc bounds a 50 by 50 square in one corner.
      gp.AddArc(pctRoll.Width - corner, 0, corner, corner, 270, 90);
      gp.AddArc(pctRoll.Width - corner, pctRoll.Height - corner, corner, corner, 0, 90);
      gp.AddArc(0, pctRoll.Height - corner, corner, corner, 90, 90);
      gp.CloseFigure();
      g.SetClip(gp);

      // rotate
      g.TranslateTransform(pctRoll.Width / 2f, pctRoll.Height / 2f);
      // The ground half is filled below the centre line, then turned 180° so that the sky fills
      // the other half. Both halves follow the roll angle.
      g.RotateTransform(rollAngle);

      // gradient shadings
      LinearGradientBrush lndBrsh = new LinearGradientBrush(new RectangleF(-pctRoll.Width, 0,
        pctRoll.Height * 2, pctRoll.Width * 2), Color.FromArgb(255, 219, 140, 21), Color.Brown,
        LinearGradientMode.Vertical);
      // The ground rectangle starts 1 pixel below the turned centre line and is four times the box
      // size. For a 100-pixel box it spans x -200 to 200, so no corner is left bare at any roll.
      g.FillRectangle(lndBrsh, new RectangleF(-pctRoll.Width * 2, 1,
        pctRoll.Height * 4, pctRoll.Width * 4));
      // After this half turn, the same kind of rectangle falls on the other side of the centre
      // line and becomes the sky.
      g.RotateTransform(180);

      lndBrsh = new LinearGradientBrush(new RectangleF(-pctRoll.Width, -1,
        pctRoll.Height * 2, pctRoll.Width * 2), Color.FromArgb(255, 28, 134, 186), Color.DarkBlue,
        LinearGradientMode.Vertical);
      g.FillRectangle(lndBrsh, new RectangleF(-pctRoll.Width * 2, 0,
        pctRoll.Height * 4, pctRoll.Width * 4));

      // reset the translation and rotation
      g.ResetTransform();

      // draw the rooli-tooli
      float halfWidth = pctRoll.Width / 2f;
      // For a 100-pixel box, part is about 2.6 pixels. The ticks start one part in from the edge
      // and are two or three parts long.
      float part = pctRoll.Width / 38f;

      // Draw small pie graph
      g.TranslateTransform(pctRoll.Width / 2f, pctRoll.Height / 2f);
      // The scale ticks start at 45° and are 15° apart, with every third tick longer.
      g.RotateTransform(45);
      // GDI+ turns clockwise for a positive angle, so the negative x axis turned by 45° points
      // up-left. The seven ticks run from up-left, over the top at 90°, to up-right at 135°.
      g.TranslateTransform(-halfWidth + part, 0);
      g.DrawLine(new Pen(Color.White, 2), 0, 0, part * 2, 0);
      // This translation undoes the one before the first tick, so the later ticks can be drawn
      // directly at -halfWidth + part.
      g.TranslateTransform(halfWidth - part, 0);

      g.RotateTransform(15);
      g.DrawLine(new Pen(Color.White, 2), -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(new Pen(Color.White, 2), -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(new Pen(Color.White, 2), -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(new Pen(Color.White, 2), -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(new Pen(Color.White, 2), -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(new Pen(Color.White, 2), -halfWidth + part, 0, -halfWidth + part * 3, 0);

      // reset the translation and rotation
      g.ResetTransform();

      // draw the centre circle with straight lines at side
      float quarterWidth = pctRoll.Width / 4f;
      // For a 100-pixel box, the centre circle has a radius of about 3.3 pixels, and the side bars
      // run from about -18 to -3.3 and from 3.3 to 18.
      float circle = pctRoll.Width / 30f;

      g.TranslateTransform(pctRoll.Width / 2f, pctRoll.Height / 2f);
      // The bars and the half circle are drawn after the transform reset, so they stay level as a
      // fixed aircraft symbol while the horizon behind them rolls.
      g.DrawLine(new Pen(Color.White, 3), -quarterWidth + circle * 2, 0, -circle, 0);
      g.DrawLine(new Pen(Color.White, 3), circle, 0, quarterWidth - circle * 2, 0);

      // draw the circle
      g.DrawArc(new Pen(Color.White, 3), -circle, -circle, circle * 2, circle * 2, 180, -180);

      // reset the transformation
      g.ResetTransform();

      // draw the indicator
      float size = pctRoll.Width / 38f;
      // The marker size uses the same Width / 38 unit as the scale ticks.
      g.TranslateTransform(pctRoll.Width / 2f, pctRoll.Height / 2f);
      // The marker is placed at the top (-90°) and then turned by the roll angle.
      g.RotateTransform(-90 + rollAngle);
      gp = new GraphicsPath();
      // Turned by -90°, the positive x axis points up. The triangle's tip lies at halfWidth - 3
      // units and its base at halfWidth - 4 units, so it points toward the scale. For a 100-pixel
      // box that is about 42 and 39.5 pixels from the centre.
      gp.AddLine(halfWidth - size * 3, 0, halfWidth - size * 4, size);
      gp.AddLine(halfWidth - size * 4, -size, halfWidth - size * 4, size);
      gp.AddLine(halfWidth - size * 4, -size, halfWidth - size * 3, 0);
      // The region fill draws the solid triangle, and the three lines below draw its 1-pixel
      // outline.
      g.FillRegion(Brushes.White, new Region(gp));

      // draw the outline
      g.DrawLine(new Pen(Color.White, 1), halfWidth - size * 3, 0, halfWidth - size * 4, size);
      g.DrawLine(new Pen(Color.White, 1), halfWidth - size * 4, -size, halfWidth - size * 4, size);
      g.DrawLine(new Pen(Color.White, 1), halfWidth - size * 4, -size, halfWidth - size * 3, 0);

      // reset the transformation
      g.ResetTransform();
    }
    
    /* PITCH
     */
    private void pctPitch_Paint(object sender, PaintEventArgs e) {

      //init
      g = e.Graphics;
      g.SmoothingMode = SmoothingMode.HighQuality;

      // clear
      g.Clear(pnlTabIMU.BackColor);
      g.ResetTransform();
      GraphicsPath gp = new GraphicsPath();

      // setup clip area
      float corner = pctPitch.Width / 2f;
      // Same rounded-square clip as the roll gauge, so both gauges have the same shape.
      gp.AddArc(0, 0, corner, corner, 180, 90);
      gp.AddArc(pctPitch.Width - corner, 0, corner, corner, 270, 90);
      gp.AddArc(pctPitch.Width - corner, pctPitch.Height - corner, corner, corner, 0, 90);
      gp.AddArc(0, pctPitch.Height - corner, corner, corner, 90, 90);
      gp.CloseFigure();
      // This clip applies only to the horizon fill; it is replaced by a round clip before the
      // scale is drawn.
      g.SetClip(gp);

      // rotate
      g.TranslateTransform(pctPitch.Width / 2f, pctPitch.Height / 2f);
      g.RotateTransform(0);
      // The horizon shifts vertically by the pitch instead of rotating; the RotateTransform(0)
      // above has no effect.
      g.TranslateTransform(0, pitch_to_pix(pitchAngle));

      // gradient shadings
      LinearGradientBrush lndBrsh = new LinearGradientBrush(new RectangleF(-pctPitch.Width, 0,
        pctPitch.Height * 2, pctPitch.Width * 2), Color.FromArgb(255, 219, 140, 21), Color.Brown,
        LinearGradientMode.Vertical);
      // The same oversized ground and sky fills as in the roll gauge, but moved only up or down,
      // so the horizon stays level.
      g.FillRectangle(lndBrsh, new RectangleF(-pctPitch.Width * 2, 1,
        pctPitch.Height * 4, pctPitch.Width * 4));
      g.RotateTransform(180);

      lndBrsh = new LinearGradientBrush(new RectangleF(-pctPitch.Width, -1,
        pctPitch.Height * 2, pctPitch.Width * 2), Color.FromArgb(255, 28, 134, 186), Color.DarkBlue,
        LinearGradientMode.Vertical);
      g.FillRectangle(lndBrsh, new RectangleF(-pctPitch.Width * 2, 0,
        pctPitch.Height * 4, pctPitch.Width * 4));

      // reset the translation and rotation
      g.ResetTransform();

      // draw the centre circle with straight lines at side
      float quarterWidth = pctPitch.Width / 4f;
      float circle = pctPitch.Width / 30f;

      g.TranslateTransform(pctPitch.Width / 2f, pctPitch.Height / 2f);
      g.DrawLine(new Pen(Color.White, 3), -quarterWidth + circle * 2, 0, -circle, 0);
      g.DrawLine(new Pen(Color.White, 3), circle, 0, quarterWidth - circle * 2, 0);

      // draw the circle
      g.DrawArc(new Pen(Color.White, 3), -circle, -circle, circle * 2, circle * 2, 180, -180);

      // reset the transformation
      g.ResetTransform();

      // clipping
      float size = pctPitch.Width / 38f;
      // The transform and clip are reset together, so the round scale clip below is set in plain
      // control coordinates.
      g.ResetTransform();
      g.ResetClip();

      // setup clip area
      gp = new GraphicsPath();
      // The scale is clipped to a circle inset by three units of Width/38 on each side. For a
      // width of 100 that is about 7 pixels.
      gp.AddPie(new Rectangle(
        (int)(size * 3), (int)(size * 3),
        pctPitch.Width - (int)(size * 6), pctPitch.Height - (int)(size * 6)),
        0, 360);
      // For a 100-pixel box, the clip circle spans from 7 to 93 pixels, since each inset of 3
      // units of about 2.6 is truncated to 7.
      g.SetClip(gp);

      // rotate
      g.TranslateTransform(pctPitch.Width / 2f, pctPitch.Height / 2f);
      g.RotateTransform(0);
      // The scale gets the same pitch offset as the horizon, so the 0 line stays on the horizon
      // edge.
      g.TranslateTransform(0, pitch_to_pix(pitchAngle));

      // Scale lines are drawn every 10° from -80 to 80. Lines outside the circular clip set just
      // above are cut off.
      for (int y = -80; y <= 80; y += 10) {
        // drawpitchline places each value at -y, so positive values appear above the centre and
        // negative ones below.
        drawpitchline(g, y);
      }
    }

    /* YAW
     */
    private void pctYaw_Paint(object sender, PaintEventArgs e) {

      // init
      Font f = new Font("sans-serif", 10, FontStyle.Bold);
      // The pen is created white but turned black before any use, so the compass ticks are black.
      Pen p = new Pen(Color.White, 2);
      g = e.Graphics;
      g.SmoothingMode = SmoothingMode.HighQuality;

      // clear
      g.Clear(pnlTabIMU.BackColor);
      // Black ticks stand out from the pale tab area, which is also the gauge's background here.
      p.Color = Color.Black;

      // draw compass directions on it
      SizeF sizeText = g.MeasureString("N", f);
      // Each letter is centred on its edge using its measured size: N and S across the width, E
      // and W along the height.
      g.DrawString("N", f, Brushes.Red, pctYaw.Width / 2f - sizeText.Width / 2, 0);
      sizeText = g.MeasureString("E", f);
      g.DrawString("E", f, Brushes.Red, pctYaw.Width - sizeText.Width, pctYaw.Height / 2f - sizeText.Height / 2);
      sizeText = g.MeasureString("S", f);
      g.DrawString("S", f, Brushes.Red, pctYaw.Width / 2f - sizeText.Width / 2, pctYaw.Height - sizeText.Height);
      sizeText = g.MeasureString("W", f);
      g.DrawString("W", f, Brushes.Red, 0, pctYaw.Height / 2f - sizeText.Height / 2);

      // reset transformations
      g.ResetTransform();

      // draw the rooli-tooli
      float halfWidth = pctYaw.Width / 2f - sizeText.Width;
      // sizeText last holds the size of "W", so the tick radius is pulled in by one letter width
      // to keep the ticks inside the letters.
      float part = pctYaw.Width / 38f;

      // Draw small pie graph
      g.TranslateTransform(pctYaw.Width / 2f, pctYaw.Height / 2f);
      // The first tick is at 45° and twenty more follow, 15° apart, ending at 345°. Long ticks
      // fall at 90°, 135°, 180°, 225°, 270° and 315°.
      g.RotateTransform(45);
      g.TranslateTransform(-halfWidth + part, 0);
      g.DrawLine(p, 0, 0, part * 2, 0);
      g.TranslateTransform(halfWidth - part, 0);

      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 3, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);
      g.RotateTransform(15);
      g.DrawLine(p, -halfWidth + part, 0, -halfWidth + part * 2, 0);

      // reset the translation and rotation
      g.ResetTransform();

      // transform & rotate
      g.TranslateTransform(pctYaw.Width / 2f, pctYaw.Height / 2f);
      // At yaw 0 the arrow points to N, and a positive yaw turns it clockwise.
      g.RotateTransform(yawAngle);

      // draw triangle in the middle
      Point[] points = new Point[4];
      // The arrow is a notched quad pointing up at 0° and turned by the yaw angle, so 90° points
      // to E.
      points[0] = new Point(0, -pctYaw.Height / 2 + 15);
      // For a 100-pixel box the points are tip (0,-35), left (-20,30), notch (0,15) and right
      // (20,30). The notch gives the arrow its tail.
      points[1] = new Point(-20, pctYaw.Height / 2 - 20);
      points[2] = new Point(0, pctYaw.Height / 2 - 20 - 15);
      points[3] = new Point(20, pctYaw.Height / 2 - 20);

      // gradient shadings
      LinearGradientBrush gradBrush = new LinearGradientBrush(
        new RectangleF(0, 0, pctYaw.Width, pctYaw.Height),
        Color.FromArgb(255, 28, 134, 186), Color.DarkBlue,
        LinearGradientMode.Horizontal);

      // draw
      g.FillPolygon(gradBrush, points);
    }
    
    //* PAINT TOOLS ---------------------------------------------

    /* PITCH TO PIXELS
     */
    private int pitch_to_pix(double pitch) {
      // The pitch is mapped linearly so that 35° moves half the control height. For example, with
      // Height 258, a pitch of 10° gives (10/35)*258/2 = 36 pixels, truncated to an int.
      return (int)((pitch / 35.0) * (double)this.Height / 2.0);
    }

    /* DRAW LINE
     */
    private void drawpitchline(Graphics gr, double pitch) {

      // sizes
      float lineLength = this.Width / 8f;

      // line
      gr.DrawLine(Pens.White, -lineLength, pitch_to_pix(-pitch + 5), lineLength, pitch_to_pix(-pitch + 5));
      gr.DrawLine(Pens.White, -lineLength * 5 / 3, pitch_to_pix(-pitch), lineLength * 5 / 3, pitch_to_pix(-pitch));

      // text
      gr.DrawString(pitch.ToString(), this.Font, Brushes.White, -lineLength * 75 / 30, pitch_to_pix(-pitch) - 5);
      // For a width of 600, the labels sit at x -187.5 and 150. They are drawn 5 pixels higher
      // than the line so that the text sits roughly centred on it.
      gr.DrawString(pitch.ToString(), this.Font, Brushes.White, lineLength * 2, pitch_to_pix(-pitch) - 5);
    }

    /* DRAW ROLL LINE
    */
    private void drawrollline(Graphics g, float a) {

      // paint sizes
      float halfWidth = this.Width / 2f;

      // rotate and paint
      g.RotateTransform(a + 90);
      // The tick is drawn 10 pixels in from the rim along the angle a + 90. The transform is then
      // turned back by -a - 90 so the label is upright. The remaining steps undo each move in
      // reverse order, so the Graphics transform is the same on exit as on entry.
      g.TranslateTransform(-halfWidth + 10, 0);
      g.DrawLine(Pens.White, 0, 0, 20, 0);
      g.TranslateTransform(10, 5);
      g.RotateTransform(-a - 90);
      g.DrawString(a.ToString() + "°", new Font("sans-serif", 9, FontStyle.Regular), Brushes.White, 0, 0);
      g.RotateTransform(90 + a);
      g.TranslateTransform(-10, -5);
      g.TranslateTransform(halfWidth - 10, 0);
      g.RotateTransform(-a - 90);
    }

    /* SIZE
     */
    private void setSize() {

      // sizes panels
      pnlInsInfo.Top = 0;
      // The collapsed panel is 258 high and the expanded one 420. The tab area is 74 less, to
      // leave room for the tab buttons.
      pnlIMU.Height = showDetails ? 420 : 258;
      // The tab area is 74 less than the outer panel: 184 when collapsed and 346 when expanded.
      pnlTabIMU.Height = pnlIMU.Height - 74;
      pnlImuInfo.Visible = showDetails;
      // The detail panel is placed just below the angle panel and given the same width, so it
      // fills the extra space of the tall layout.
      pnlImuInfo.Top = pnlInsInfo.Height;
      pnlImuInfo.Width = pnlInsInfo.Width;

      // overall size
      Height = pnlIMU.Height;
      // The width follows the controller's client area, so the anchored panels stretch to match.
      Width = appController.ClientArea.Width;
      // The control sits at the bottom of the screen, so its top moves whenever its height
      // changes.
      Top = appController.ScreenArea.Height - Height;
    }

    // LANGUAGE
    private void setLabelCulture() {
      btnTractorIMU.Text = Controller.GetResourceString("lblTractor").ToUpper();
      // The tab texts come from resource strings and are shown in upper case, replacing the
      // designer texts.
      btnImplementIMU.Text = Controller.GetResourceString("lblImplement").ToUpper();
    }

    // BUTTON IMAGES
    private void setButtonImages() {
      btnResetIMU.Image = Controller.GetResourceBitmap("pRestart.png");
      // The reset and details buttons get their bitmaps from the application resources rather than
      // from the designer.
      btnShowDetails.Image = Controller.GetResourceBitmap("pAdjust.png");
    }

    /* Display Info Panel
     */
    private void showPanel(Control panel) {

      // select the corresponding panel
      foreach (Control m in Controls) {
        // Only this control's direct child panels are considered, and only pnlIMU is added at that
        // level. Showing it moves it to the origin and gives the control the panel's height.
        if (m is Panel) {
          // Panels are matched by name; the matching panel is shown at the origin and sets the
          // control height, and all others are hidden.
          if (m.Name.Equals(panel.Name)) {
            m.Location = new Point(0, 0);
            m.Show();
            Height = m.Height;
          }
          else {
            m.Hide();
          }
        }
      }
    }

    // DISPLAY VALUES ///////////////////////////////////////////////////////////////////////////////////

    /* display Main INS info
     */
    private void updateMainIMUInfo() {
        String rollText, pitchText;

        // The previous values are kept so that each gauge is invalidated only when its own angle
        // changes.
        float prevRoll = rollAngle;
        float prevHeading = yawAngle;
        float prevPitch = pitchAngle;

        // Roll
        if (appController.OrVehicles.myTractor.HasRollAngle) {
            // The vehicle angles are in radians and are converted to degrees for the transforms
            // and labels. For example, 0.1 rad becomes about 5.73°.
            rollAngle = (float)(appController.OrVehicles.myTractor.Roll * (180 / System.Math.PI));
            // The label shows the degree value with 2 decimals, in the controller's numeric
            // format.
            rollText = appController.DisplayNumericValue(rollAngle, "°", 2);
        } else {
            // Without a valid angle, the graphic is drawn level and the label shows "N/A".
            rollAngle = 0;
            rollText = "N/A";
        }

        // Repainting only when the value changes keeps the 500 ms timer from redrawing unchanged
        // gauges.
        if (prevRoll != rollAngle) pctRoll.Invalidate();
        lblRoll.Text = rollText;

        // Pitch
        if (appController.OrVehicles.myTractor.HasPitchAngle) {
            // The pitch follows the same rule as the roll: converted when present, otherwise 0
            // with "N/A".
            pitchAngle = (float)(appController.OrVehicles.myTractor.Pitch * (180 / System.Math.PI));
            pitchText = appController.DisplayNumericValue(pitchAngle, "°", 2);
        } else {
            pitchAngle = 0;
            pitchText = "N/A";
        }

        if (prevPitch != pitchAngle) pctPitch.Invalidate();
        lblPitch.Text = pitchText;

        // Yaw Text
        yawAngle = (float)(appController.OrVehicles.myTractor.Yaw * (180 / System.Math.PI));
        // The yaw has no availability check, so it is converted on every tick and never shows
        // "N/A". The rollText variable is reused for its text.
        rollText = appController.DisplayNumericValue(yawAngle, "°", 2);

        if (prevHeading != yawAngle) pctYaw.Invalidate();
        lblYaw.Text = rollText;
    }

    /* display AUX INS info
     */
    private void updateAuxIMUInfo() {
        String rollText, pitchText;

        // Identical to the tractor update, but reading the rear implement, so these values
        // overwrite the same three angle fields.
        float prevRoll = rollAngle;
        float prevHeading = yawAngle;
        float prevPitch = pitchAngle;

        // Roll
        if (appController.OrVehicles.myRearImplement.HasRollAngle) {
            rollAngle = (float)(appController.OrVehicles.myRearImplement.Roll * (180 / System.Math.PI));
            rollText = appController.DisplayNumericValue(rollAngle, "°", 2);
        } else {
            rollAngle = 0;
            rollText = "N/A";
        }

        // As on the tractor, only a changed angle repaints its gauge, while the label text is set
        // on every tick.
        if (prevRoll != rollAngle) pctRoll.Invalidate();
        lblRoll.Text = rollText;

        // Pitch
        if (appController.OrVehicles.myRearImplement.HasPitchAngle) {
            pitchAngle = (float)(appController.OrVehicles.myRearImplement.Pitch * (180 / System.Math.PI));
            pitchText = appController.DisplayNumericValue(pitchAngle, "°", 2);
        } else {
            pitchAngle = 0;
            pitchText = "N/A";
        }

        if (prevPitch != pitchAngle) pctPitch.Invalidate();
        lblPitch.Text = pitchText;

        // Yaw Text
        yawAngle = (float)(appController.OrVehicles.myRearImplement.Yaw * (180 / System.Math.PI));
        rollText = appController.DisplayNumericValue(yawAngle, "°", 2);

        if (prevHeading != yawAngle) pctYaw.Invalidate();
        lblYaw.Text = rollText;
    }

    /* Display Tractor Dynam-IQ Info
     */
    private void updateTractorDynamIQInfo() {

      // status
      if (appController.OrIBS.myTNC.IsImuReady) {
        // When the IMU is not ready, nothing below runs and the labels keep their last text.
        lblImuOpStatus.Text = appController.OrIBS.myTNC.myIMU.Status.ToString();
        // The sensor's own yaw is shown in the detail area next to the vehicle yaw above it.
        lblImuYaw.Text = appController.DisplayNumericValue(
          appController.OrIBS.myTNC.myIMU.Yaw, "°", (Byte)2);

        // address
        lblImuSA.Text = String.Format("0x{0:X2}", appController.OrIBS.myTNC.myIMU.SourceAddress);

        // calibration status
        pctAllowImuCalibration.BackColor = appController.OrVehicles.myTractor.GpsHeading.AllowImuUpdate ?
          Color.Lime : Color.Red;
        // Lime means yes and red means no. The first square shows whether the GPS heading allows
        // IMU updates, and the second whether the sensor reports yaw calibration.
        pctImuYawCalibrating.BackColor = appController.OrIBS.myTNC.myIMU.YawCalibrating ?
          Color.Lime : Color.Red;

        // other operations (deferred)
        checkSoftwareVersion(appController.OrIBS.myTNC.myIMU);
        checkDeviceOrientation(appController.OrIBS.myTNC.myIMU);
        checkRollOffset(appController.OrIBS.myTNC.myIMU);
        // Only the tractor sensor's yaw correction is queried; checkYawCorrection reads the
        // tractor controller directly.
        checkYawCorrection();
      }
    }

    /* Display Aux Dynam-IQ Info
     */
    private void updateImplementDynamIQInfo() {

      // status
      if (appController.OrIBS.myINC.IsImuReady) {
        // The source address is shown as two upper-case hex digits, for example 28 as 0x1C.
        lblImuOpStatus.Text = appController.OrIBS.myINC.myIMU.Status.ToString();

        // address
        lblImuSA.Text = String.Format("0x{0:X2}", appController.OrIBS.myINC.myIMU.SourceAddress);

        // electronic
        lblImuYaw.Text = "-";
        // Setting the label back to "-" also makes checkYawCorrection treat the value as unknown
        // again once the tractor tab is showing details.
        lblImuYawCorrection.Text = "-";

        // other operations (deferred)
        checkSoftwareVersion(appController.OrIBS.myINC.myIMU);
        checkDeviceOrientation(appController.OrIBS.myINC.myIMU);
        // The same deferred version, orientation and offset checks as for the tractor, but aimed
        // at the implement sensor.
        checkRollOffset(appController.OrIBS.myINC.myIMU);
      }
    }

    //* Dynam-IQ ------------------------------------------------

    /* RESET PROCEDURE
     */
    private void resetDynamIQ(DynamIQ imu) {
      Message msg;
      // Version.CompareTo orders by major, then minor, then build, so for example 0.2.9 takes the
      // orientation branch and 0.3.0 the soft-reset branch.
      Version s = imu.SoftwareVersion;

      // From software 0.3.0 on, the sensor accepts a partial reset request. Older units are reset
      // by writing their current orientation parameter back to them, so that path needs the
      // orientation to be known already.
      if (s.CompareTo(new Version(0, 3, 0)) >= 0) {
        // A soft reset request is built by the sensor object and sent on the bus.
        msg = imu.RequestReset(DynamIQ.ResetType.Soft);
        appController.OrIBS.myIsoBus.Send(msg);
      } else {
        // This is the cached orientation answer, filled after checkDeviceOrientation has requested
        // it.
        int orientation = imu.DeviceOrientation;

        // An orientation of -1 means the value has not been received yet. Sending it as a byte
        // parameter would write a wrong mounting, so the operator gets a message instead.
        if (orientation == -1) {
          appController.ShowMessageBox("lblNotAvailable");
          return;
        } else {
          msg = imu.SetParameterValue(ImuParamDeviceOrientation, IbsEcu.ParameterType.UINT8,
              orientation);
          // Writing the known orientation back as a UINT8 parameter is the reset for these older
          // units.
          appController.OrIBS.myIsoBus.Send(msg);
        }
      }
    }

    /* SOFTWARE VERSION
     */
    private void checkSoftwareVersion(DynamIQ imu) {
      // A version of 0.0.0 means the version has not been received. Calibration and offset
      // controls stay hidden until a real version arrives.
      if (!imu.SoftwareVersion.Equals(new Version(0, 0, 0))) {

        // version string
        lblImuSWVersion.Text = imu.SoftwareVersion.ToString(3);

        // calibrating relevant?
        btnCalibrateImu.Visible = imu.SoftwareVersion.CompareTo(new Version(0, 1, 23)) >= 0;
        // The roll offset field appears only for sensor software from 0.3.0 up to, but not
        // including, 3.0.0. checkRollOffset returns early while this panel is hidden, so the
        // offset is neither requested nor shown outside that range.
        pnlUserOffset.Visible = imu.SoftwareVersion.CompareTo(new Version(3, 0, 0)) < 0 &&
                                imu.SoftwareVersion.CompareTo(new Version(0, 3, 0)) >= 0;

      } else {
        // With no version, the label shows "-" and both version-gated controls are hidden. With a
        // version, for example, 0.2.0 shows only the calibrate button, 1.5.2 shows the button and
        // the offset field, and 3.0.0 shows only the button again.
        lblImuSWVersion.Text = "-";

        // no calibration by default
        btnCalibrateImu.Visible = false;
        pnlUserOffset.Visible = false;
      }
    }

    /* ORIENTATION
     */
    private void checkDeviceOrientation(DynamIQ imu) {
      // The first call only sends the request and raises the flag; later calls read the cached
      // answer. Clearing the flag, as the tab init methods do, makes the next tick ask again.
      if (!flgRequestImuOrientation) {
        // The flag is raised before the send, so the next tick reads the cached value instead of
        // sending again.
        flgRequestImuOrientation = true;
        Message getParam = imu.RequestParameter(ImuParamDeviceOrientation);
        appController.OrIBS.myIsoBus.Send(getParam);
      } else {
        // Until the answer arrives this shows -1, and the reset button below stays disabled.
        lblImuOrientation.Text = imu.DeviceOrientation.ToString();
        // Reset is only possible once the orientation is known, because older sensors are reset by
        // writing it back.
        btnResetIMU.Enabled = imu.DeviceOrientation != -1;
      }
    }

    /* YAW CORRECTION
     */
    private void checkYawCorrection() {

      // software compatibility
      Version s = ((IbsEcu)appController.OrIBS.myTNC.myIMU).SoftwareVersion;
      // Sensors older than 1.0.0 do not offer the boresight parameter, so the label stays "-".
      if (!(s >= new Version(1, 0, 0))) return;

      // value not yet known
      if (lblImuYawCorrection.Text == "-") {

        // do the request
        if (!flgRequestImuYawCorrection) {
          // The request goes out only once; later ticks take the query branch until the label
          // holds a value.
          flgRequestImuYawCorrection = true;
          Message getParam = ((IbsEcu)appController.OrIBS.myTNC.myIMU).RequestParameter(ImuParamBoresightAngle);
          // The request is built through the IbsEcu base of the tractor IMU and sent on the bus
          // like the other parameter requests.
          appController.OrIBS.myIsoBus.Send(getParam);
        }

        // may never arrive
        else {
          // The answer may never arrive, so a failed query is only logged and is retried on every
          // tick while the label still shows "-".
          try {
            // QueryParameter returns an object that must be a Single, so an answer of another type
            // also ends in the catch and is retried.
            Single yawCorrection = (Single)appController.OrIBS.myTNC.QueryParameter(
              appController.OrIBS.myTNC.myIMU, ImuParamBoresightAngle, typeof(Single));
            // Once set, the label no longer reads "-", so the query stops until something resets
            // the text.
            lblImuYawCorrection.Text = appController.DisplayNumericValue(yawCorrection, "");
          }
          catch (Exception) {
            String msg = String.Format("Failed to get parameter {0} from DynamIQ", DynamIQ.ParameterId.GzCorrectionFactor);
            appController.OrDebug.Write(msg, EntryType.Warning, EntryId.Ibs);
          }
        }
      }
    }

    /* ROLL OFFSET
     */
    private void checkRollOffset(DynamIQ imu) {
      // Nothing is requested for sensors whose version hides the offset field.
      if (!this.pnlUserOffset.Visible) return;

      // The same request-then-read pattern as for the orientation. The mouse handler clears the
      // flag after writing, so the written value is read back from the unit on a later tick.
      if (!flgRequestImuRollOffset) {
        // The flag is raised before sending, as in checkDeviceOrientation, so one request goes out
        // per cycle of the flag.
        flgRequestImuRollOffset = true;
        Message getParam = imu.RequestParameter(ImuParamUserRollOffset);
        appController.OrIBS.myIsoBus.Send(getParam);
      } else {
        // The field is refreshed from the cache on every detail tick, so a value written through
        // the keyboard is replaced by what the unit reports.
        txtImuRollOffset.Text = appController.DisplayNumericValue(imu.RollOffset, "°", 2);
      }
    }

    #endregion
  }
}
