namespace ObroRix.Configurator.Forms
{
    partial class frmSatel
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.btnSetFrequency = new System.Windows.Forms.Button();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.numUpdateRate = new System.Windows.Forms.NumericUpDown();
            this.btnLogging = new System.Windows.Forms.Button();
            this.btnTimer = new System.Windows.Forms.Button();
            this.txtFieldStrength = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtFreq = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.tmrRequest = new System.Windows.Forms.Timer(this.components);
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.pctSatel = new System.Windows.Forms.PictureBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbCommandList = new System.Windows.Forms.ComboBox();
            this.txtReceived = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numUpdateRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pctSatel)).BeginInit();
            this.GroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.cmbBaudrate);
            this.GroupBox1.Controls.Add(this.cmbPort);
            this.GroupBox1.Controls.Add(this.btnConnect);
            this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox1.Location = new System.Drawing.Point(16, 8);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(152, 96);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Connection";
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "115200"});
            this.cmbBaudrate.Location = new System.Drawing.Point(81, 24);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(59, 21);
            this.cmbBaudrate.TabIndex = 8;
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.DropDownWidth = 150;
            this.cmbPort.Location = new System.Drawing.Point(16, 24);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(59, 21);
            this.cmbPort.TabIndex = 8;
            // 
            // btnConnect
            // 
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnConnect.Location = new System.Drawing.Point(16, 56);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(124, 23);
            this.btnConnect.TabIndex = 6;
            this.btnConnect.Text = "CONN. MAKEN";
            this.btnConnect.Click += new System.EventHandler(this.cmdConnect_Click);
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.cmbFrequency);
            this.GroupBox2.Controls.Add(this.btnSetFrequency);
            this.GroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox2.Location = new System.Drawing.Point(176, 8);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(152, 96);
            this.GroupBox2.TabIndex = 2;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Frequency";
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequency.Enabled = false;
            this.cmbFrequency.Location = new System.Drawing.Point(16, 24);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(121, 21);
            this.cmbFrequency.TabIndex = 5;
            // 
            // btnSetFrequency
            // 
            this.btnSetFrequency.Enabled = false;
            this.btnSetFrequency.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSetFrequency.Location = new System.Drawing.Point(16, 56);
            this.btnSetFrequency.Name = "btnSetFrequency";
            this.btnSetFrequency.Size = new System.Drawing.Size(120, 23);
            this.btnSetFrequency.TabIndex = 3;
            this.btnSetFrequency.Text = "CHANGE";
            this.btnSetFrequency.Click += new System.EventHandler(this.cmdSetFrequency_Click);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.numUpdateRate);
            this.GroupBox3.Controls.Add(this.btnLogging);
            this.GroupBox3.Controls.Add(this.btnTimer);
            this.GroupBox3.Controls.Add(this.txtFieldStrength);
            this.GroupBox3.Controls.Add(this.label6);
            this.GroupBox3.Controls.Add(this.label5);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.txtFreq);
            this.GroupBox3.Controls.Add(this.Label1);
            this.GroupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox3.Location = new System.Drawing.Point(16, 243);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(312, 110);
            this.GroupBox3.TabIndex = 3;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Satel Info";
            // 
            // numUpdateRate
            // 
            this.numUpdateRate.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUpdateRate.Location = new System.Drawing.Point(112, 78);
            this.numUpdateRate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpdateRate.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUpdateRate.Name = "numUpdateRate";
            this.numUpdateRate.Size = new System.Drawing.Size(68, 20);
            this.numUpdateRate.TabIndex = 6;
            this.numUpdateRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUpdateRate.ValueChanged += new System.EventHandler(this.numUpdateRate_ValueChanged);
            // 
            // btnLogging
            // 
            this.btnLogging.Enabled = false;
            this.btnLogging.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLogging.Location = new System.Drawing.Point(224, 76);
            this.btnLogging.Name = "btnLogging";
            this.btnLogging.Size = new System.Drawing.Size(80, 24);
            this.btnLogging.TabIndex = 5;
            this.btnLogging.Text = "START LOG";
            this.btnLogging.Click += new System.EventHandler(this.btnLogging_Click);
            // 
            // btnTimer
            // 
            this.btnTimer.Enabled = false;
            this.btnTimer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTimer.Location = new System.Drawing.Point(224, 24);
            this.btnTimer.Name = "btnTimer";
            this.btnTimer.Size = new System.Drawing.Size(80, 42);
            this.btnTimer.TabIndex = 5;
            this.btnTimer.Text = "STOP UPDATES";
            this.btnTimer.Click += new System.EventHandler(this.cmdTimer_Click);
            // 
            // txtFieldStrength
            // 
            this.txtFieldStrength.Location = new System.Drawing.Point(112, 51);
            this.txtFieldStrength.Name = "txtFieldStrength";
            this.txtFieldStrength.Size = new System.Drawing.Size(100, 20);
            this.txtFieldStrength.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(186, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "msec";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Update rate:";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(8, 53);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(100, 16);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Field strength:";
            // 
            // txtFreq
            // 
            this.txtFreq.Location = new System.Drawing.Point(112, 24);
            this.txtFreq.Name = "txtFreq";
            this.txtFreq.Size = new System.Drawing.Size(100, 20);
            this.txtFreq.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 26);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Current frequency:";
            // 
            // tmrRequest
            // 
            this.tmrRequest.Tick += new System.EventHandler(this.tmrRequest_Tick);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSettings.Enabled = false;
            this.btnSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnSaveSettings.Location = new System.Drawing.Point(336, 313);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.btnSaveSettings.TabIndex = 4;
            this.btnSaveSettings.Text = "SAVE";
            this.btnSaveSettings.Click += new System.EventHandler(this.cmdSaveSettings_Click);
            // 
            // pctSatel
            // 
            this.pctSatel.Location = new System.Drawing.Point(336, 16);
            this.pctSatel.Name = "pctSatel";
            this.pctSatel.Size = new System.Drawing.Size(120, 200);
            this.pctSatel.TabIndex = 5;
            this.pctSatel.TabStop = false;
            this.pctSatel.Paint += new System.Windows.Forms.PaintEventHandler(this.pctSatel_Paint);
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.label7);
            this.GroupBox4.Controls.Add(this.cmbCommandList);
            this.GroupBox4.Controls.Add(this.txtReceived);
            this.GroupBox4.Controls.Add(this.Label4);
            this.GroupBox4.Controls.Add(this.txtCommand);
            this.GroupBox4.Controls.Add(this.Label3);
            this.GroupBox4.Controls.Add(this.btnSend);
            this.GroupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox4.Location = new System.Drawing.Point(16, 112);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(312, 125);
            this.GroupBox4.TabIndex = 6;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Command\'s";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(17, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 16);
            this.label7.TabIndex = 9;
            this.label7.Text = "Command:";
            // 
            // cmbCommandList
            // 
            this.cmbCommandList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommandList.Enabled = false;
            this.cmbCommandList.Items.AddRange(new object[] {
            "Request serial number",
            "Request firmware version"});
            this.cmbCommandList.Location = new System.Drawing.Point(81, 22);
            this.cmbCommandList.Name = "cmbCommandList";
            this.cmbCommandList.Size = new System.Drawing.Size(215, 21);
            this.cmbCommandList.TabIndex = 8;
            this.cmbCommandList.SelectedIndexChanged += new System.EventHandler(this.cmbCommandList_SelectedIndexChanged);
            // 
            // txtReceived
            // 
            this.txtReceived.Location = new System.Drawing.Point(81, 89);
            this.txtReceived.Name = "txtReceived";
            this.txtReceived.Size = new System.Drawing.Size(216, 20);
            this.txtReceived.TabIndex = 7;
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(17, 92);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(59, 16);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Response:";
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(81, 57);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(100, 20);
            this.txtCommand.TabIndex = 2;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(17, 60);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 16);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Command:";
            // 
            // btnSend
            // 
            this.btnSend.Enabled = false;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSend.Location = new System.Drawing.Point(193, 56);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(104, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "SEND";
            this.btnSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // frmSatel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(463, 364);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.pctSatel);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSatel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Satel Commander";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSatel_Closing);
            this.Load += new System.EventHandler(this.frmSatel_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numUpdateRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pctSatel)).EndInit();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
