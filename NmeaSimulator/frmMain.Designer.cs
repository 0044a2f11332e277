namespace NmeaSimulator
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.trbAcceleration = new System.Windows.Forms.TrackBar();
            this.lblAcceleration = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.trbSteerAngle = new System.Windows.Forms.TrackBar();
            this.lblSteerAngle = new System.Windows.Forms.Label();
            this.lblYawRate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numCourse = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbJoystickSensitivity = new System.Windows.Forms.ComboBox();
            this.lblButtonId = new System.Windows.Forms.Label();
            this.cmbJoystickType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numMaxSteerRate = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numOffsetL = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbGpsUpdateRate = new System.Windows.Forms.ComboBox();
            this.cmbGpsMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbAcceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbSteerAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCourse)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxSteerRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetL)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.trbAcceleration);
            this.groupBox1.Controls.Add(this.lblAcceleration);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numSpeed);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Speed";
            // 
            // trbAcceleration
            // 
            this.trbAcceleration.AutoSize = false;
            this.trbAcceleration.LargeChange = 1;
            this.trbAcceleration.Location = new System.Drawing.Point(78, 45);
            this.trbAcceleration.Maximum = 150;
            this.trbAcceleration.Minimum = -150;
            this.trbAcceleration.Name = "trbAcceleration";
            this.trbAcceleration.Size = new System.Drawing.Size(104, 20);
            this.trbAcceleration.TabIndex = 2;
            this.trbAcceleration.TickFrequency = 50;
            this.trbAcceleration.Scroll += new System.EventHandler(this.trbAcceleration_Scroll);
            // 
            // lblAcceleration
            // 
            this.lblAcceleration.AutoSize = true;
            this.lblAcceleration.Location = new System.Drawing.Point(183, 48);
            this.lblAcceleration.Name = "lblAcceleration";
            this.lblAcceleration.Size = new System.Drawing.Size(37, 13);
            this.lblAcceleration.TabIndex = 1;
            this.lblAcceleration.Text = "0 m/s²";
            this.lblAcceleration.Click += new System.EventHandler(this.lblAcceleration_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "km/h";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Acceleration:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "GPS Speed:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numSpeed
            // 
            this.numSpeed.DecimalPlaces = 1;
            this.numSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSpeed.Location = new System.Drawing.Point(84, 19);
            this.numSpeed.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numSpeed.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(61, 20);
            this.numSpeed.TabIndex = 0;
            this.numSpeed.ValueChanged += new System.EventHandler(this.numSpeed_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.trbSteerAngle);
            this.groupBox2.Controls.Add(this.lblSteerAngle);
            this.groupBox2.Controls.Add(this.lblYawRate);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numCourse);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 104);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Course";
            // 
            // trbSteerAngle
            // 
            this.trbSteerAngle.AutoSize = false;
            this.trbSteerAngle.LargeChange = 1;
            this.trbSteerAngle.Location = new System.Drawing.Point(79, 69);
            this.trbSteerAngle.Maximum = 350;
            this.trbSteerAngle.Minimum = -350;
            this.trbSteerAngle.Name = "trbSteerAngle";
            this.trbSteerAngle.Size = new System.Drawing.Size(104, 20);
            this.trbSteerAngle.TabIndex = 2;
            this.trbSteerAngle.TickFrequency = 50;
            this.trbSteerAngle.Scroll += new System.EventHandler(this.trbSteerAngle_Scroll);
            // 
            // lblSteerAngle
            // 
            this.lblSteerAngle.AutoSize = true;
            this.lblSteerAngle.Location = new System.Drawing.Point(183, 73);
            this.lblSteerAngle.Name = "lblSteerAngle";
            this.lblSteerAngle.Size = new System.Drawing.Size(34, 13);
            this.lblSteerAngle.TabIndex = 1;
            this.lblSteerAngle.Text = "0 deg";
            this.lblSteerAngle.Click += new System.EventHandler(this.lblSteerAngle_Click);
            // 
            // lblYawRate
            // 
            this.lblYawRate.AutoSize = true;
            this.lblYawRate.Location = new System.Drawing.Point(85, 48);
            this.lblYawRate.Name = "lblYawRate";
            this.lblYawRate.Size = new System.Drawing.Size(44, 13);
            this.lblYawRate.TabIndex = 1;
            this.lblYawRate.Text = "0 deg/s";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "GPS Course:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numCourse
            // 
            this.numCourse.DecimalPlaces = 1;
            this.numCourse.Location = new System.Drawing.Point(84, 19);
            this.numCourse.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numCourse.Name = "numCourse";
            this.numCourse.Size = new System.Drawing.Size(61, 20);
            this.numCourse.TabIndex = 0;
            this.numCourse.ValueChanged += new System.EventHandler(this.numCourse_ValueChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Steer Angle:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Yaw Rate:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(151, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "deg";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbBaudrate);
            this.groupBox3.Controls.Add(this.cmbPort);
            this.groupBox3.Controls.Add(this.btnStop);
            this.groupBox3.Controls.Add(this.btnStart);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(258, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 103);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Communication";
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.FormattingEnabled = true;
            this.cmbBaudrate.Location = new System.Drawing.Point(161, 26);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(61, 21);
            this.cmbBaudrate.TabIndex = 2;
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(87, 26);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(61, 21);
            this.cmbPort.TabIndex = 2;
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(147, 65);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(34, 65);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Serial port:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbJoystickSensitivity);
            this.groupBox4.Controls.Add(this.lblButtonId);
            this.groupBox4.Controls.Add(this.cmbJoystickType);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(258, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(240, 85);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Steering Wheel Input";
            // 
            // cmbJoystickSensitivity
            // 
            this.cmbJoystickSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoystickSensitivity.FormattingEnabled = true;
            this.cmbJoystickSensitivity.Location = new System.Drawing.Point(83, 54);
            this.cmbJoystickSensitivity.Name = "cmbJoystickSensitivity";
            this.cmbJoystickSensitivity.Size = new System.Drawing.Size(71, 21);
            this.cmbJoystickSensitivity.TabIndex = 2;
            this.cmbJoystickSensitivity.SelectedIndexChanged += new System.EventHandler(this.cmbJoystickSensitivity_SelectedIndexChanged);
            // 
            // lblButtonId
            // 
            this.lblButtonId.Location = new System.Drawing.Point(182, 56);
            this.lblButtonId.Name = "lblButtonId";
            this.lblButtonId.Size = new System.Drawing.Size(38, 16);
            this.lblButtonId.TabIndex = 3;
            this.lblButtonId.Text = "-";
            this.lblButtonId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbJoystickType
            // 
            this.cmbJoystickType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoystickType.FormattingEnabled = true;
            this.cmbJoystickType.Location = new System.Drawing.Point(83, 27);
            this.cmbJoystickType.Name = "cmbJoystickType";
            this.cmbJoystickType.Size = new System.Drawing.Size(137, 21);
            this.cmbJoystickType.TabIndex = 2;
            this.cmbJoystickType.SelectedIndexChanged += new System.EventHandler(this.cmbJoystickType_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(7, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 16);
            this.label16.TabIndex = 1;
            this.label16.Text = "Sensitivity:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(7, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Type:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.numMaxSteerRate);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.numOffsetL);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Location = new System.Drawing.Point(12, 214);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(240, 78);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Vehicle Characteristics";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(170, 51);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "deg/s";
            // 
            // numMaxSteerRate
            // 
            this.numMaxSteerRate.Location = new System.Drawing.Point(113, 47);
            this.numMaxSteerRate.Name = "numMaxSteerRate";
            this.numMaxSteerRate.Size = new System.Drawing.Size(51, 20);
            this.numMaxSteerRate.TabIndex = 3;
            this.numMaxSteerRate.ValueChanged += new System.EventHandler(this.numMaxSteerRate_ValueChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Max. Steer Rate:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(40, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Offset L:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numOffsetL
            // 
            this.numOffsetL.DecimalPlaces = 1;
            this.numOffsetL.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numOffsetL.Location = new System.Drawing.Point(113, 18);
            this.numOffsetL.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numOffsetL.Name = "numOffsetL";
            this.numOffsetL.Size = new System.Drawing.Size(51, 20);
            this.numOffsetL.TabIndex = 0;
            this.numOffsetL.ValueChanged += new System.EventHandler(this.numSpeed_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(170, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "m";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cmbGpsUpdateRate);
            this.groupBox6.Controls.Add(this.cmbGpsMode);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Location = new System.Drawing.Point(258, 214);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(240, 78);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "GPS Charateristics";
            // 
            // cmbGpsUpdateRate
            // 
            this.cmbGpsUpdateRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGpsUpdateRate.FormattingEnabled = true;
            this.cmbGpsUpdateRate.Location = new System.Drawing.Point(116, 47);
            this.cmbGpsUpdateRate.Name = "cmbGpsUpdateRate";
            this.cmbGpsUpdateRate.Size = new System.Drawing.Size(71, 21);
            this.cmbGpsUpdateRate.TabIndex = 2;
            this.cmbGpsUpdateRate.SelectedIndexChanged += new System.EventHandler(this.cmbGpsUpdateRate_SelectedIndexChanged);
            // 
            // cmbGpsMode
            // 
            this.cmbGpsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGpsMode.FormattingEnabled = true;
            this.cmbGpsMode.Location = new System.Drawing.Point(116, 18);
            this.cmbGpsMode.Name = "cmbGpsMode";
            this.cmbGpsMode.Size = new System.Drawing.Size(104, 21);
            this.cmbGpsMode.TabIndex = 2;
            this.cmbGpsMode.SelectedIndexChanged += new System.EventHandler(this.cmbGpsMode_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(40, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Update rate:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(40, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "GPS mode:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 306);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbAcceleration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbSteerAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCourse)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxSteerRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetL)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TrackBar trbAcceleration;
        private System.Windows.Forms.Label lblAcceleration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numCourse;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblYawRate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TrackBar trbSteerAngle;
        private System.Windows.Forms.Label lblSteerAngle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cmbJoystickType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numOffsetL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numMaxSteerRate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblButtonId;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbGpsMode;
        private System.Windows.Forms.ComboBox cmbGpsUpdateRate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbJoystickSensitivity;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbBaudrate;
    }
}
