/*
 * A Windows Forms window that talks to an ADL radio modem through a Mivatix.Gps.ADLConfig object
 * held in myADL. It shows the modem's receive statistics, signal strength and settings, and lets
 * the user edit and program those settings. The constructor builds the controls and registers the
 * form with the controller. Load then creates myADL, subscribes to its five events and fills the
 * combos, whose change handlers write each selection into myADL. The user connects, enters command
 * mode (which enables the settings controls via OnCommandModeChanged), then requests, edits,
 * programs or resets. Modem events are shown through WriteToTextbox and WriteToLabel, which
 * marshal updates to the UI thread, and closing disconnects and disposes myADL.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Mivatix.Gps;

namespace ObroRix.Configurator.Forms 
{
    /// <summary>
    /// Summary description for frmADLConfig.
    /// </summary>
    public class frmADLConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in frmADLConfig_Load, not in the constructor, so it is null until the form
        /// loads. The button, combo, paint and display handlers all dereference it without a null
        /// check.
        /// </summary>
        private Mivatix.Gps.ADLConfig myADL;

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBaudRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLinkSpeed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtChannel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProtocol;
        private System.Windows.Forms.Button btnRequestSettings;
        private System.Windows.Forms.TextBox txtCheckSumErrors;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUnknownMessages;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtUnknownMessageID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFEC;
        private System.Windows.Forms.TextBox txtSquelch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtModulation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtCheckSumErrorID;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtScrambling;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.ComboBox cmbDigisquelch;
        private System.Windows.Forms.ComboBox cmbLinkSpeed;
        private System.Windows.Forms.ComboBox cmbConnectionPort;
        private System.Windows.Forms.ComboBox cmbConnectionBaudrate;
        private System.Windows.Forms.ComboBox cmbBaudrate;
        private System.Windows.Forms.ComboBox cmbFEC;
        private System.Windows.Forms.ComboBox cmbScrambling;
        private System.Windows.Forms.ComboBox cmbModulation;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtParity;
        private System.Windows.Forms.ComboBox cmbCSMA;
        private System.Windows.Forms.TextBox txtCSMA;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCommandMode;
        private TextBox txtBytesReceived;
        private Label label5;

        /// <summary>
        /// Assigned once in the constructor. The constructor also stores this form in
        /// controller.adlWindow.
        /// </summary>
        private readonly Controller controller;
        private Label lblRSSI;
        private Label lblRSSIDraw;
        private TextBox txtStatus;
        private Label label11;
        private TextBox txtFreq;
        private ComboBox cmbBandwidth;
        private Label label18;
        private TextBox txtBandwidth;
        private NumericUpDown numFreq;
        private Label label20;
        private Label label19;

        /// <summary>
        /// InitializeComponent runs first so every control exists before anything touches it. The
        /// combos stay empty until frmADLConfig_Load fills them.
        /// </summary>
        public frmADLConfig(Controller controller)
        {
            InitializeComponent();
            this.controller = controller;
            controller.adlWindow = this;
            SetLabels();
        }

        /// <summary>
        /// These two delegates have the same signatures as WriteToLabel and WriteToTextbox, so
        /// Invoke can call those methods again on the UI thread.
        /// </summary>
        private delegate void SetLabelTextCallback(string text,Label label);
        private delegate void SetTextCallback(string text,TextBox textbox);

        /// <summary>
        /// Runs once before the form is first shown. The combo SelectedIndexChanged handlers are
        /// already attached by InitializeComponent, so each SelectedIndex assignment below calls
        /// its handler at once.
        /// </summary>
        private void frmADLConfig_Load(object sender, EventArgs e)
        {
            // myADL must exist before the combos below get their SelectedIndex set. Each
            // assignment raises SelectedIndexChanged, and those handlers write the default
            // straight into myADL.
            myADL = new ADLConfig(this);
            // The display handlers read their values back from myADL properties rather than from
            // event arguments. The status message is the one exception, since its text arrives as
            // an argument.
            myADL.DataReceived += new DataReceiveHandler(DisplayDataReceive);
            myADL.CheckSumError += new CheckSumErrorHandler(DisplayCheckSumError);
            myADL.SettingsReceived += new SettingsReceiveHandler(DisplayADLSettings);
            myADL.StatusMessageReceived += new StatusMessageHandler(DisplayStatusMessage);
            myADL.CommandModeChanged += new CommandModeChangeHandler(OnCommandModeChanged);

            #region aanvullen combos
            // The default selections below are pushed into myADL by the change handlers. They act
            // as the initial values for Program() until the user changes them or settings are read
            // back.
            cmbConnectionPort.BeginUpdate();
            // i runs from 1 to 7, so the list holds COM1 to COM7.
            for(int i=1;i<8;i++)
                cmbConnectionPort.Items.Add("COM" + i);
            cmbConnectionPort.EndUpdate();
            // Index 2 selects COM3.
            cmbConnectionPort.SelectedIndex = 2;

            // This combo only chooses the PC-side serial rate that btnConnect_Click parses. It has
            // no change handler, so selecting a rate sends nothing to myADL.
            cmbConnectionBaudrate.BeginUpdate();
            cmbConnectionBaudrate.Items.Add("1200");
            cmbConnectionBaudrate.Items.Add("2400");
            cmbConnectionBaudrate.Items.Add("4800");
            cmbConnectionBaudrate.Items.Add("9600");
            cmbConnectionBaudrate.Items.Add("19200");
            cmbConnectionBaudrate.Items.Add("38400");
            cmbConnectionBaudrate.EndUpdate();
            // Index 4 selects 19200 for the PC-side connection.
            cmbConnectionBaudrate.SelectedIndex = 4;

            cmbBaudrate.BeginUpdate();
            cmbBaudrate.Items.Add("1200");
            cmbBaudrate.Items.Add("2400");
            cmbBaudrate.Items.Add("4800");
            cmbBaudrate.Items.Add("9600");
            cmbBaudrate.Items.Add("19200");
            cmbBaudrate.Items.Add("38400");
            cmbBaudrate.EndUpdate();
            // Index 4 is 19200. This value goes to myADL.Baudrate as a modem setting, separate
            // from the connection rate chosen above.
            cmbBaudrate.SelectedIndex = 4;

            cmbParity.BeginUpdate();
            cmbParity.Items.Add("None");
            cmbParity.Items.Add("Even");
            cmbParity.Items.Add("Odd");
            cmbParity.EndUpdate();
            // Index 0 is None. cmbParity_SelectedIndexChanged maps indexes 0, 1 and 2 to None,
            // Even and Odd, so this order must stay.
            cmbParity.SelectedIndex = 0;

            cmbLinkSpeed.BeginUpdate();
            cmbLinkSpeed.Items.Add("4800");
            cmbLinkSpeed.Items.Add("9600");
            cmbLinkSpeed.Items.Add("19200");
            cmbLinkSpeed.EndUpdate();
            // Index 1 selects 9600.
            cmbLinkSpeed.SelectedIndex = 1;

            cmbChannel.BeginUpdate();
            // Adds 31 items, "1" to "31". cmbChannel_SelectedIndexChanged parses the item text, so
            // the text is the channel number that is sent.
            for(int i=1;i<32;i++)
                cmbChannel.Items.Add(i.ToString()); 
            cmbChannel.EndUpdate();
            cmbChannel.SelectedIndex = 0;

            // The order of these items must match the index switch in
            // cmbProtocol_SelectedIndexChanged. Inserting or reordering an item remaps every later
            // protocol.
            cmbProtocol.BeginUpdate();
            cmbProtocol.Items.Add("Transparent w EOT timeout");
            cmbProtocol.Items.Add("Transparent w EOT character");
            cmbProtocol.Items.Add("Packet");
            cmbProtocol.Items.Add("Digipeater");
            cmbProtocol.Items.Add("Fast Async");
            cmbProtocol.Items.Add("TrimMark II");
            cmbProtocol.Items.Add("TrimTalk");
            cmbProtocol.Items.Add("Satel");
            cmbProtocol.Items.Add("TT450S");
            cmbProtocol.Items.Add("TrimMark III");
            cmbProtocol.Items.Add("Transperant FST");
            cmbProtocol.EndUpdate();
            // Index 6 is TrimTalk.
            cmbProtocol.SelectedIndex = 6;

            // The order must match the switch in cmbDigisquelch_SelectedIndexChanged.
            cmbDigisquelch.BeginUpdate();
            cmbDigisquelch.Items.Add("High sensitivity");
            cmbDigisquelch.Items.Add("Moderate sensitivity");
            cmbDigisquelch.Items.Add("Low sensitivity");
            cmbDigisquelch.Items.Add("Off");
            cmbDigisquelch.EndUpdate();
            // Index 0 is "High sensitivity", which maps to PdlSquelch.High.
            cmbDigisquelch.SelectedIndex = 0;

            // The FEC, scrambling and CSMA handlers match on the item text "OFF"/"ON", not on the
            // index. Renaming these items makes the handlers do nothing.
            cmbFEC.BeginUpdate();
            cmbFEC.Items.Add("OFF");
            cmbFEC.Items.Add("ON");
            cmbFEC.EndUpdate();
            // FEC starts OFF. Scrambling and CSMA below start ON.
            cmbFEC.SelectedIndex = 0;

            cmbScrambling.BeginUpdate();
            cmbScrambling.Items.Add("OFF");
            cmbScrambling.Items.Add("ON");
            cmbScrambling.EndUpdate();
            cmbScrambling.SelectedIndex = 1;

            // The order must match the switch in cmbModulation_SelectedIndexChanged.
            cmbModulation.BeginUpdate();
            cmbModulation.Items.Add("GMSK Format");
            cmbModulation.Items.Add("4-Level FSK Format");
            cmbModulation.EndUpdate();
            // Index 0 is GMSK.
            cmbModulation.SelectedIndex = 0;

            cmbCSMA.BeginUpdate();
            cmbCSMA.Items.Add("OFF");
            cmbCSMA.Items.Add("ON");
            cmbCSMA.EndUpdate();
            cmbCSMA.SelectedIndex = 1;

            // Index 0 maps to kHz12_5 and index 1 to kHz25_0 in cmbBandwidth_SelectedIndexChanged.
            cmbBandwidth.BeginUpdate();
            cmbBandwidth.Items.Add("12.5");
            cmbBandwidth.Items.Add("25.0");
            cmbBandwidth.EndUpdate();
            // Index 1 is 25.0, which maps to kHz25_0.
            cmbBandwidth.SelectedIndex = 1;
            #endregion

        }

        /// <summary>
        /// Disconnect and release the modem when the form is closed.
        /// </summary>
        private void frmADLConfig_Closing(object sender,System.Windows.Forms.FormClosingEventArgs e)
        {
            // Disconnect only when connected. Dispose runs either way.
            if(myADL.IsConnected)
                myADL.Disconnect();
            // After this call myADL must not be used. The form's own Dispose does not touch it.
            myADL.Dispose();
        }

        /// <summary>
        /// The text is cleared only if the user answers Yes. Answering No leaves it unchanged.
        /// </summary>
        private void txtStatus_OnDoubleClick(object sender,System.EventArgs e)
        {
            DialogResult resp = MessageBox.Show(this,"Clear status window?","Question",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if(resp==DialogResult.Yes)
                txtStatus.Text="";
        }


        #region Buttons
        private void btnConnect_Click(object sender,System.EventArgs e)
        {
            // The displayed name is the default. The loop below replaces it only when
            // frmGPS.SerialPorts() lists a key whose value equals this name.
            string port = cmbConnectionPort.Text;
            // A COM name opens the device frmGPS maps it to; a name it does not map is opened as is.
            foreach (var serialPort in frmGPS.SerialPorts()) if (serialPort.Value == cmbConnectionPort.Text) port = serialPort.Key;
            // The baud rate list only holds numeric entries with a default selected, so Parse gets
            // a number here.
            int BAUDRATE = Int32.Parse(cmbConnectionBaudrate.Text);
            
            // (de)connect to ADL unit
            if (myADL.IsConnected)
                myADL.Disconnect();
            else if (port != "" & BAUDRATE !=0)
                myADL.Connect(port,BAUDRATE);


            // enable or disable the command mode button
            if (myADL.IsConnected)
            {
                btnConnect.Text = "disconnect";
                // Command mode can only be entered while connected.
                btnCommandMode.Enabled = true;
                // The port and rate stay locked while connected, so they always describe the open
                // link.
                cmbConnectionPort.Enabled = false;
                cmbConnectionBaudrate.Enabled = false;
                // The screen is cleared only after a successful connect, so a failed attempt keeps
                // the last values.
                ClearScreen();
            }
            else
            {
                btnConnect.Text = "connect";
                btnCommandMode.Enabled = false;
                cmbConnectionPort.Enabled = true;
                cmbConnectionBaudrate.Enabled = true;
            }
            // Every connect or disconnect resets the modem to non-command mode. The settings
            // controls are re-enabled only through OnCommandModeChanged.
            myADL.CommandMode = false;
        }

        private void btnRequestSettings_Click(object sender,System.EventArgs e)
        {
            // The reply is not returned here. It comes later through the SettingsReceived event,
            // which runs DisplayADLSettings.
            myADL.RequestAllSettings();
        }

        private void btnProgram_Click(object sender,System.EventArgs e)
        {
            // Program takes no arguments. The values it has are the ones the combo and frequency
            // handlers wrote into myADL, not the read-only text boxes, which only show what was
            // read back.
            myADL.Program();
            // The message is shown after Program() returns. It tells the user a cold reset is
            // needed before the new settings take effect.
            MessageBox.Show(this,"Programming the modem takes about 4 seconds.\r\nPerform a 'cold reset' when programming is complete.","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void btnReset_Click(object sender,System.EventArgs e)
        {
            // This starts true, so pressing Cancel sends no reset and shows no error message.
            bool result = true;
            // Yes, No and Cancel map to warm reset, cold reset and doing nothing, as the switch
            // below shows.
            DialogResult resp = MessageBox.Show("Press YES for WARM reset.\r\nPress NO for COLD reset.","Information",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Information);
            switch (resp)
            {
                case DialogResult.Yes:
                    // Yes sends Reset(1) for a warm reset. No sends Reset(0) for a cold reset.
                    result = myADL.Reset(1);
                    break;
                case DialogResult.No:
                    result = myADL.Reset(0);
                    break;
            }
            // Reset returns a bool. False from either branch shows the message.
            if(!result) 
                MessageBox.Show(this,"Reset was not executed.");
        }
        private void btnCommandMode_Click(object sender,System.EventArgs e)
        {
            // The settings controls are not enabled here. They change only when myADL raises
            // CommandModeChanged and OnCommandModeChanged runs.
            myADL.CommandMode = true;
        }
        #endregion

        #region Combos
        private void cmbBaudrate_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // The list holds only numeric strings, so Parse succeeds.
            myADL.Baudrate = int.Parse(cmbBaudrate.Text);
        }
        private void cmbParity_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Any index outside 0 to 2, such as -1 when nothing is selected, leaves myADL.Parity
            // unchanged.
            switch (cmbParity.SelectedIndex)
            {
                case 0: myADL.Parity = PdlParity.None; break;
                case 1: myADL.Parity = PdlParity.Even; break;
                case 2: myADL.Parity = PdlParity.Odd; break;
            }
        }
        private void cmbLinkSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedItem can be null while the list is empty or being filled.
            if (cmbLinkSpeed.SelectedItem != null)
                myADL.LinkSpeed = System.Convert.ToInt32(cmbLinkSpeed.SelectedItem);
        }
        private void cmbChannel_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // cmbChannel is disabled at load time. This guard keeps the initial selection from
            // writing a channel into myADL. Only user changes made in command mode are sent.
            if(cmbChannel.Enabled)
                myADL.Channel = byte.Parse(cmbChannel.Text);
        }
        private void cmbProtocol_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // The case numbers are the item positions set in frmADLConfig_Load.
            switch (cmbProtocol.SelectedIndex)
            {
                case 0: myADL.Protocol = AdlProtocol.TransparentEOTtimeout; break;
                case 1: myADL.Protocol = AdlProtocol.TransparentEOTcharacter; break;
                case 2: myADL.Protocol = AdlProtocol.Packet; break;
                case 3: myADL.Protocol = AdlProtocol.Digipeater; break;
                case 4: myADL.Protocol = AdlProtocol.FastAsynchronous; break;
                case 5: myADL.Protocol = AdlProtocol.TrimMarkII; break;
                case 6: myADL.Protocol = AdlProtocol.TrimTalk; break;
                case 7: myADL.Protocol = AdlProtocol.Satel; break;
                case 8: myADL.Protocol = AdlProtocol.TT450S; break;
                case 9: myADL.Protocol = AdlProtocol.TrimMarkIII; break;
                case 10: myADL.Protocol = AdlProtocol.TransparentFST; break;
            }
        }
        private void cmbFEC_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Any text other than exactly "OFF" or "ON" matches no case and leaves the setting
            // unchanged.
            switch (cmbFEC.Text)
            {
                case "OFF": myADL.ForwardErrorCorrection = false; break;
                case "ON": myADL.ForwardErrorCorrection = true; break;
            }
        }
        private void cmbDigisquelch_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Index order follows the items added in frmADLConfig_Load: High, Moderate, Low, Off.
            switch (cmbDigisquelch.SelectedIndex)
            {
                case 0: myADL.Squelch = PdlSquelch.High; break;
                case 1: myADL.Squelch = PdlSquelch.Moderate; break;
                case 2: myADL.Squelch = PdlSquelch.Low; break;
                case 3: myADL.Squelch = PdlSquelch.Off; break;
            }
        }
        private void cmbModulation_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            switch (cmbModulation.SelectedIndex)
            {
                case 0: myADL.Modulation = PdlModulation.GMSK; break;
                case 1: myADL.Modulation = PdlModulation.FSK_4Level; break;
            }
        }
        private void cmbBandwidth_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            // Any other index, such as -1, leaves myADL.Bandwidth unchanged.
            switch(cmbBandwidth.SelectedIndex)
            {
                case 0: myADL.Bandwidth = AdlBandwidth.kHz12_5; break;
                case 1: myADL.Bandwidth = AdlBandwidth.kHz25_0; break;
            }
        }
        private void cmbScrambling_SelectedIndexChanged(object sender,System.EventArgs e)
        {
            switch (cmbScrambling.Text)
            {
                case "OFF": myADL.Scrambling = false; break;
                case "ON": myADL.Scrambling = true; break;
            }
        }
        private void cmbCSMA_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (cmbCSMA.Text)
            {
                case "OFF": myADL.CSMA = false; break;
                case "ON": myADL.CSMA = true; break;
            }
        }
        /// <summary>
        /// InitializeComponent sets Value to 430 before it attaches this handler, and Load does not
        /// touch numFreq. So this runs only when the user changes the value, and until then the
        /// form never writes myADL.Frequency.
        /// </summary>
        private void numFreq_ValueChanged(object sender,System.EventArgs e)
        {
            // The control holds MHz with 5 decimals, stepping 0.0125 (125 scaled by 10^-4). The
            // modem value is in Hz, so 430.0125 becomes 430012500. The 430..470 MHz range keeps
            // this inside Int32.
            int freq = (int)(numFreq.Value * 1000000);
            myADL.Frequency = freq;
        }
        #endregion

        /// <summary>
        /// Draws the RSSI bar as a row of square boxes, height/2 wide with a 2-pixel gap. The scale
        /// runs from -110 to -90 dBm and widens to include any reading outside it. Boxes at or
        /// below the reading are red in the lower third, orange in the middle third and lime in the
        /// top third. The rest are gray.
        /// </summary>
        private void lblRSSIDraw_OnPaint(object sender,System.Windows.Forms.PaintEventArgs e)
        {
            float x;
            float height = (float)lblRSSIDraw.Height;
            float boxsize = height/2.0f;
            int minRSSI = -110;
            int maxRSSI = -90;
            // The same property is read here and for the lblRSSI text, so the bar and the label
            // are both driven by SignalStrength.
            int RSSI = myADL.SignalStrength;
            // A reading of 0 is treated as the scale minimum, so numDrawn comes out as 0. Only the
            // first box is filled, in red.
            if (RSSI == 0) RSSI = minRSSI;
            // A reading outside the scale moves that end of the scale. For example, -120 dBm gives
            // a 30 dB range from -120 to -90, so slope becomes 37/30 and that reading maps to box
            // 0.
            if (RSSI < minRSSI) minRSSI = RSSI;
            if (RSSI > maxRSSI) maxRSSI = RSSI;

            // With the designer size of 371x16, boxsize is 8, so numBoxes = 371 / 10 = 37.
            int numBoxes = (int)((float)lblRSSIDraw.Width/(boxsize+2.0f));
            // This is a linear map from dBm to a box count. For 37 boxes over 20 dB, slope = 1.85
            // and offset = 203.5. A reading of -100 dBm then gives 18.5, truncated to 18, so boxes
            // 0..18 are filled. Boxes 0..11 are red and 12..18 are orange. Lime starts at box 24
            // (37*2/3).
            float slope = (float)numBoxes/(float)(maxRSSI-minRSSI);
            float offset = -slope*minRSSI;
            int numDrawn = (int)(slope * RSSI + offset);

            int counter = 0;
            // Drawing stops once a box starts within two box widths of the right edge. At width
            // 371 the last box drawn is counter 36, at x = 360.
            do
            {
                x = counter*(boxsize+2.0f);
                // The comparison is <=, so the box whose index equals numDrawn is filled too. That
                // is why a count of 0 still colors box 0.
                if (counter <= numDrawn)
                {
                    // The thresholds use integer division. With 37 boxes, numBoxes*2/3 is 24 and
                    // numBoxes/3 is 12.
                    if (counter >= (numBoxes*2/3))
                        e.Graphics.FillRectangle(Brushes.Lime,x,0,boxsize,height);
                    else if (counter >= (numBoxes/3))
                        e.Graphics.FillRectangle(Brushes.Orange,x,0,boxsize,height);
                    else
                        e.Graphics.FillRectangle(Brushes.Red,x,0,boxsize,height);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Gray, x, 0, boxsize, height);
                }
                counter++;
            }
            while (x < lblRSSIDraw.Width-2.0*boxsize);
        }

        private void SetLabels()
        {
        }

        #region Events

        /// <summary>
        /// Receive events may arrive on a non-UI thread. Invoke re-enters this method on the thread
        /// that created the control and blocks until the update is done.
        /// </summary>
        private void WriteToTextbox(string text, TextBox textbox)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (textbox.InvokeRequired)
            {
                // The call through Invoke re-enters this method on the UI thread, where
                // InvokeRequired is false and the else branch sets the text.
                SetTextCallback d = new SetTextCallback(WriteToTextbox);
                Invoke(d, new object[] { text, textbox });
            }
            else
            {
                textbox.Text = text;
            }
        }
        /// <summary>
        /// Same marshalling as WriteToTextbox, for labels.
        /// </summary>
        private void WriteToLabel(string text, Label label)
        {
            
            if (label.InvokeRequired)
            {
                SetLabelTextCallback d = new SetLabelTextCallback(WriteToLabel);
                Invoke(d, new object[] { text, label });
            }
            else
            {
                label.Text = text;
            }
        }

        /// <summary>
        /// Runs on each receive event. It updates the counters and the RSSI text, then invalidates
        /// the bar so it repaints.
        /// </summary>
        private void DisplayDataReceive()
        {
            // BytesReceived is read once, so the threshold checks and the formatted value use the
            // same number.
            int receivedBytes = myADL.BytesReceived;

            // Decimal units are used: 1500 bytes shows as "1.50 Kb" and 2500000 as "2.50 Mb".
            // Exactly 1000 still shows as bytes.
            if (receivedBytes > 1000000)
                WriteToTextbox(string.Format("{0:F2} Mb",receivedBytes/1000000.0),txtBytesReceived);
            else if (receivedBytes > 1000)
                WriteToTextbox(string.Format("{0:F2} Kb",receivedBytes/1000.0),txtBytesReceived);
            else
                WriteToTextbox(string.Format("{0:F0} bytes",receivedBytes),txtBytesReceived);


            // The count of unknown messages comes from myADL.MsgCounter. The ID below is formatted
            // separately.
            WriteToTextbox(myADL.MsgCounter.unKnown.ToString(),txtUnknownMessages);
            // Message IDs are shown as two hex digits, so 10 appears as 0x0A.
            WriteToTextbox("0x" + myADL.unknownMessageID.ToString("X2"),txtUnknownMessageID);
            WriteToLabel((myADL.SignalStrength).ToString() + " dBm",lblRSSI);
            // Invalidate only queues a repaint. The bar is redrawn in lblRSSIDraw_OnPaint with the
            // current SignalStrength.
            lblRSSIDraw.Invalidate();
        }

        /// <summary>
        /// Runs on each CheckSumError event. It shows the error count and the ID in the same "0x"
        /// two-hex-digit form used for unknown messages.
        /// </summary>
        private void DisplayCheckSumError()
        {
            WriteToTextbox(myADL.cntCheckSumError.ToString(),txtCheckSumErrors);
            WriteToTextbox("0x" + myADL.checkSumErrorID.ToString("X2"),txtCheckSumErrorID);
        }
        /// <summary>
        /// Fills the read-only boxes from the values myADL decoded from the modem's settings reply.
        /// </summary>
        private void DisplayADLSettings()
        {  
            // These boxes show what the modem reported. The combos are not updated from it, so the
            // combos keep the user's own choices. Enum values appear by their names, for example
            // "TrimTalk".
            WriteToTextbox(myADL.Baudrate.ToString(),txtBaudRate);
            WriteToTextbox(myADL.LinkSpeed.ToString(),txtLinkSpeed);
            WriteToTextbox(myADL.Channel.ToString(),txtChannel);
            WriteToTextbox(myADL.Parity.ToString(),txtParity);
            WriteToTextbox(myADL.Protocol.ToString(),txtProtocol);
            WriteToTextbox(myADL.ForwardErrorCorrection.ToString(), txtFEC);
            WriteToTextbox(myADL.Squelch.ToString(), txtSquelch);
            WriteToTextbox(myADL.Modulation.ToString(), txtModulation);
            WriteToTextbox(myADL.Scrambling.ToString(), txtScrambling);
            WriteToTextbox(myADL.CSMA.ToString(), txtCSMA);
            WriteToTextbox(myADL.Bandwidth.ToString(),txtBandwidth);
            // Frequency is shown as the stored number on the scale used by numFreq_ValueChanged,
            // for example 430012500, not in MHz.
            WriteToTextbox(myADL.Frequency.ToString(), txtFreq);
        }

        /// <summary>
        /// The newest message goes on top. The text keeps growing until the user double-clicks to
        /// clear it.
        /// </summary>
        private void DisplayStatusMessage(string errorMessage)
        {
            // Retrieve the previous text value from the user interface.
            string oldText = txtStatus.Text;

            // Set the text to the error message + the oldText.
            WriteToTextbox(errorMessage + "\r\n" + oldText, txtStatus);
        }
        #endregion

        /// <summary>
        /// Empties the statistics and settings boxes so values from an earlier connection are not
        /// shown.
        /// </summary>
        private void ClearScreen()
        {
            // Runs on the UI thread from btnConnect_Click. txtBytesReceived, txtStatus and the
            // RSSI label are not cleared here.
            txtCheckSumErrors.Text = "";
            txtCheckSumErrorID.Text = "";
            txtUnknownMessages.Text = "";
            txtUnknownMessageID.Text = "";
            txtBaudRate.Text = "";
            txtLinkSpeed.Text = "";
            txtChannel.Text = "";
            txtParity.Text = "";
            txtProtocol.Text = "";
            txtFEC.Text = "";
            txtSquelch.Text = "";
            txtModulation.Text = "";
            txtScrambling.Text = "";
            txtCSMA.Text = "";
            txtFreq.Text = "";
            txtBandwidth.Text = "";
        }

        /// <summary>
        /// The settings controls and the request, program and reset buttons are usable only in
        /// command mode. While disabled, the channel combo does not send changes.
        /// </summary>
        private void OnCommandModeChanged(bool isCommandMode)
        {
            // The connection combos and btnCommandMode are not handled here. btnConnect_Click sets
            // those from IsConnected.
            btnRequestSettings.Enabled = isCommandMode;
            btnProgram.Enabled = isCommandMode;
            btnReset.Enabled = isCommandMode;
            cmbBaudrate.Enabled = isCommandMode;
            cmbLinkSpeed.Enabled = isCommandMode;
            cmbChannel.Enabled = isCommandMode;
            cmbProtocol.Enabled = isCommandMode;
            cmbDigisquelch.Enabled = isCommandMode;
            cmbFEC.Enabled = isCommandMode;
            cmbScrambling.Enabled = isCommandMode;
            cmbModulation.Enabled = isCommandMode;
            cmbParity.Enabled = isCommandMode;
            cmbCSMA.Enabled = isCommandMode;
            numFreq.Enabled = isCommandMode;
            cmbBandwidth.Enabled = isCommandMode;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose. components is only disposed when it is
            // not null.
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
        /// Almost every settings combo, numFreq and the request, program, reset and command mode
        /// buttons start with Enabled set to false. Each settings combo's SelectedIndexChanged
        /// handler is attached here, before Load fills the lists, so the default selections in Load
        /// reach myADL. The two connection combos get no handler and are read only in
        /// btnConnect_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmADLConfig));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cmbConnectionPort = new System.Windows.Forms.ComboBox();
            this.cmbConnectionBaudrate = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCheckSumErrors = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUnknownMessages = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUnknownMessageID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCheckSumErrorID = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtBytesReceived = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numFreq = new System.Windows.Forms.NumericUpDown();
            this.cmbBandwidth = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBandwidth = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFreq = new System.Windows.Forms.TextBox();
            this.txtBaudRate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.btnRequestSettings = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLinkSpeed = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtChannel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProtocol = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFEC = new System.Windows.Forms.TextBox();
            this.txtSquelch = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtModulation = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtScrambling = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.cmbDigisquelch = new System.Windows.Forms.ComboBox();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.cmbLinkSpeed = new System.Windows.Forms.ComboBox();
            this.cmbFEC = new System.Windows.Forms.ComboBox();
            this.cmbScrambling = new System.Windows.Forms.ComboBox();
            this.cmbModulation = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtParity = new System.Windows.Forms.TextBox();
            this.cmbCSMA = new System.Windows.Forms.ComboBox();
            this.txtCSMA = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnProgram = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCommandMode = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblRSSI = new System.Windows.Forms.Label();
            this.lblRSSIDraw = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Controls.Add(this.cmbConnectionPort);
            this.groupBox1.Controls.Add(this.cmbConnectionBaudrate);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(506, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection";
            // 
            // btnConnect
            // 
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnConnect.Location = new System.Drawing.Point(288, 23);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(96, 23);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cmbConnectionPort
            // 
            this.cmbConnectionPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionPort.Location = new System.Drawing.Point(59, 25);
            this.cmbConnectionPort.Name = "cmbConnectionPort";
            this.cmbConnectionPort.Size = new System.Drawing.Size(56, 21);
            this.cmbConnectionPort.TabIndex = 0;
            // 
            // cmbConnectionBaudrate
            // 
            this.cmbConnectionBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectionBaudrate.Location = new System.Drawing.Point(201, 25);
            this.cmbConnectionBaudrate.Name = "cmbConnectionBaudrate";
            this.cmbConnectionBaudrate.Size = new System.Drawing.Size(72, 21);
            this.cmbConnectionBaudrate.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(115, 27);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 16);
            this.label20.TabIndex = 3;
            this.label20.Text = "Baudrate:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(11, 27);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 16);
            this.label19.TabIndex = 3;
            this.label19.Text = "Port:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCheckSumErrors);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtUnknownMessages);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtUnknownMessageID);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtCheckSumErrorID);
            this.groupBox2.Controls.Add(this.txtStatus);
            this.groupBox2.Controls.Add(this.txtBytesReceived);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(8, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(506, 98);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ADL RxBuffer";
            // 
            // txtCheckSumErrors
            // 
            this.txtCheckSumErrors.Location = new System.Drawing.Point(112, 45);
            this.txtCheckSumErrors.Name = "txtCheckSumErrors";
            this.txtCheckSumErrors.ReadOnly = true;
            this.txtCheckSumErrors.Size = new System.Drawing.Size(48, 20);
            this.txtCheckSumErrors.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "CheckSum errors:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUnknownMessages
            // 
            this.txtUnknownMessages.Location = new System.Drawing.Point(112, 69);
            this.txtUnknownMessages.Name = "txtUnknownMessages";
            this.txtUnknownMessages.ReadOnly = true;
            this.txtUnknownMessages.Size = new System.Drawing.Size(48, 20);
            this.txtUnknownMessages.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(8, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 3;
            this.label7.Text = "Unknown message:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUnknownMessageID
            // 
            this.txtUnknownMessageID.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnknownMessageID.Location = new System.Drawing.Point(192, 69);
            this.txtUnknownMessageID.Name = "txtUnknownMessageID";
            this.txtUnknownMessageID.ReadOnly = true;
            this.txtUnknownMessageID.Size = new System.Drawing.Size(40, 20);
            this.txtUnknownMessageID.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(168, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "ID:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(168, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 16);
            this.label14.TabIndex = 3;
            this.label14.Text = "ID:";
            // 
            // txtCheckSumErrorID
            // 
            this.txtCheckSumErrorID.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCheckSumErrorID.Location = new System.Drawing.Point(192, 45);
            this.txtCheckSumErrorID.Name = "txtCheckSumErrorID";
            this.txtCheckSumErrorID.ReadOnly = true;
            this.txtCheckSumErrorID.Size = new System.Drawing.Size(40, 20);
            this.txtCheckSumErrorID.TabIndex = 4;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(256, 22);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(239, 64);
            this.txtStatus.TabIndex = 4;
            this.txtStatus.DoubleClick += new System.EventHandler(this.txtStatus_OnDoubleClick);
            // 
            // txtBytesReceived
            // 
            this.txtBytesReceived.Location = new System.Drawing.Point(112, 21);
            this.txtBytesReceived.Name = "txtBytesReceived";
            this.txtBytesReceived.ReadOnly = true;
            this.txtBytesReceived.Size = new System.Drawing.Size(120, 20);
            this.txtBytesReceived.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "Received bytes:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numFreq);
            this.groupBox3.Controls.Add(this.cmbBandwidth);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtBandwidth);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtFreq);
            this.groupBox3.Controls.Add(this.txtBaudRate);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbChannel);
            this.groupBox3.Controls.Add(this.btnRequestSettings);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtLinkSpeed);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtChannel);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtProtocol);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtFEC);
            this.groupBox3.Controls.Add(this.txtSquelch);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtModulation);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtScrambling);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.cmbProtocol);
            this.groupBox3.Controls.Add(this.cmbDigisquelch);
            this.groupBox3.Controls.Add(this.cmbBaudrate);
            this.groupBox3.Controls.Add(this.cmbLinkSpeed);
            this.groupBox3.Controls.Add(this.cmbFEC);
            this.groupBox3.Controls.Add(this.cmbScrambling);
            this.groupBox3.Controls.Add(this.cmbModulation);
            this.groupBox3.Controls.Add(this.cmbParity);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtParity);
            this.groupBox3.Controls.Add(this.cmbCSMA);
            this.groupBox3.Controls.Add(this.txtCSMA);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.btnProgram);
            this.groupBox3.Controls.Add(this.btnReset);
            this.groupBox3.Controls.Add(this.btnCommandMode);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(8, 182);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(506, 221);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Configuration";
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 5;
            this.numFreq.Enabled = false;
            this.numFreq.Increment = new decimal(new int[] { 125, 0, 0, 262144 });
            this.numFreq.Location = new System.Drawing.Point(412, 186);
            this.numFreq.Maximum = new decimal(new int[] { 470, 0, 0, 0 });
            this.numFreq.Minimum = new decimal(new int[] { 430, 0, 0, 0 });
            this.numFreq.Name = "numFreq";
            this.numFreq.Size = new System.Drawing.Size(82, 20);
            this.numFreq.TabIndex = 11;
            this.numFreq.Value = new decimal(new int[] { 430, 0, 0, 0 });
            this.numFreq.ValueChanged += new System.EventHandler(this.numFreq_ValueChanged);
            // 
            // cmbBandwidth
            // 
            this.cmbBandwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBandwidth.DropDownWidth = 88;
            this.cmbBandwidth.Enabled = false;
            this.cmbBandwidth.Location = new System.Drawing.Point(412, 162);
            this.cmbBandwidth.Name = "cmbBandwidth";
            this.cmbBandwidth.Size = new System.Drawing.Size(82, 21);
            this.cmbBandwidth.TabIndex = 10;
            this.cmbBandwidth.SelectedIndexChanged += new System.EventHandler(this.cmbBandwidth_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Cursor = System.Windows.Forms.Cursors.Default;
            this.label18.Location = new System.Drawing.Point(263, 164);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 16);
            this.label18.TabIndex = 9;
            this.label18.Text = "Bandwidth:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBandwidth
            // 
            this.txtBandwidth.BackColor = System.Drawing.SystemColors.Control;
            this.txtBandwidth.Location = new System.Drawing.Point(337, 162);
            this.txtBandwidth.Name = "txtBandwidth";
            this.txtBandwidth.ReadOnly = true;
            this.txtBandwidth.Size = new System.Drawing.Size(69, 20);
            this.txtBandwidth.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(263, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 16);
            this.label11.TabIndex = 6;
            this.label11.Text = "Frequency:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFreq
            // 
            this.txtFreq.BackColor = System.Drawing.SystemColors.Control;
            this.txtFreq.Location = new System.Drawing.Point(337, 186);
            this.txtFreq.Name = "txtFreq";
            this.txtFreq.ReadOnly = true;
            this.txtFreq.Size = new System.Drawing.Size(69, 20);
            this.txtFreq.TabIndex = 5;
            // 
            // txtBaudRate
            // 
            this.txtBaudRate.Location = new System.Drawing.Point(79, 66);
            this.txtBaudRate.Name = "txtBaudRate";
            this.txtBaudRate.ReadOnly = true;
            this.txtBaudRate.Size = new System.Drawing.Size(64, 20);
            this.txtBaudRate.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Baudrate:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.Enabled = false;
            this.cmbChannel.Location = new System.Drawing.Point(412, 66);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(82, 21);
            this.cmbChannel.TabIndex = 0;
            this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // btnRequestSettings
            // 
            this.btnRequestSettings.Enabled = false;
            this.btnRequestSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRequestSettings.Location = new System.Drawing.Point(125, 24);
            this.btnRequestSettings.Name = "btnRequestSettings";
            this.btnRequestSettings.Size = new System.Drawing.Size(150, 23);
            this.btnRequestSettings.TabIndex = 1;
            this.btnRequestSettings.Text = "request configuration";
            this.btnRequestSettings.Click += new System.EventHandler(this.btnRequestSettings_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Link Speed:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLinkSpeed
            // 
            this.txtLinkSpeed.Location = new System.Drawing.Point(79, 114);
            this.txtLinkSpeed.Name = "txtLinkSpeed";
            this.txtLinkSpeed.ReadOnly = true;
            this.txtLinkSpeed.Size = new System.Drawing.Size(64, 20);
            this.txtLinkSpeed.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(263, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Channel:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtChannel
            // 
            this.txtChannel.Location = new System.Drawing.Point(337, 66);
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.ReadOnly = true;
            this.txtChannel.Size = new System.Drawing.Size(69, 20);
            this.txtChannel.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Protocol:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtProtocol
            // 
            this.txtProtocol.Location = new System.Drawing.Point(79, 138);
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.ReadOnly = true;
            this.txtProtocol.Size = new System.Drawing.Size(64, 20);
            this.txtProtocol.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(263, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 16);
            this.label9.TabIndex = 3;
            this.label9.Text = "FEC:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFEC
            // 
            this.txtFEC.Location = new System.Drawing.Point(337, 90);
            this.txtFEC.Name = "txtFEC";
            this.txtFEC.ReadOnly = true;
            this.txtFEC.Size = new System.Drawing.Size(69, 20);
            this.txtFEC.TabIndex = 4;
            // 
            // txtSquelch
            // 
            this.txtSquelch.Location = new System.Drawing.Point(79, 162);
            this.txtSquelch.Name = "txtSquelch";
            this.txtSquelch.ReadOnly = true;
            this.txtSquelch.Size = new System.Drawing.Size(64, 20);
            this.txtSquelch.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(7, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 16);
            this.label10.TabIndex = 3;
            this.label10.Text = "Digisquelch:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtModulation
            // 
            this.txtModulation.Location = new System.Drawing.Point(79, 186);
            this.txtModulation.Name = "txtModulation";
            this.txtModulation.ReadOnly = true;
            this.txtModulation.Size = new System.Drawing.Size(64, 20);
            this.txtModulation.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(7, 188);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "Modulation:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtScrambling
            // 
            this.txtScrambling.Location = new System.Drawing.Point(337, 114);
            this.txtScrambling.Name = "txtScrambling";
            this.txtScrambling.ReadOnly = true;
            this.txtScrambling.Size = new System.Drawing.Size(69, 20);
            this.txtScrambling.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(263, 116);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 16);
            this.label15.TabIndex = 3;
            this.label15.Text = "Scrambling:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.DropDownWidth = 154;
            this.cmbProtocol.Enabled = false;
            this.cmbProtocol.Location = new System.Drawing.Point(151, 138);
            this.cmbProtocol.MaxDropDownItems = 15;
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(104, 21);
            this.cmbProtocol.TabIndex = 0;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbProtocol_SelectedIndexChanged);
            // 
            // cmbDigisquelch
            // 
            this.cmbDigisquelch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDigisquelch.DropDownWidth = 154;
            this.cmbDigisquelch.Enabled = false;
            this.cmbDigisquelch.Location = new System.Drawing.Point(151, 162);
            this.cmbDigisquelch.Name = "cmbDigisquelch";
            this.cmbDigisquelch.Size = new System.Drawing.Size(104, 21);
            this.cmbDigisquelch.TabIndex = 0;
            this.cmbDigisquelch.SelectedIndexChanged += new System.EventHandler(this.cmbDigisquelch_SelectedIndexChanged);
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.Enabled = false;
            this.cmbBaudrate.Location = new System.Drawing.Point(151, 66);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(104, 21);
            this.cmbBaudrate.TabIndex = 0;
            this.cmbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudrate_SelectedIndexChanged);
            // 
            // cmbLinkSpeed
            // 
            this.cmbLinkSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkSpeed.Enabled = false;
            this.cmbLinkSpeed.Location = new System.Drawing.Point(151, 114);
            this.cmbLinkSpeed.Name = "cmbLinkSpeed";
            this.cmbLinkSpeed.Size = new System.Drawing.Size(104, 21);
            this.cmbLinkSpeed.TabIndex = 0;
            this.cmbLinkSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbLinkSpeed_SelectedIndexChanged);
            // 
            // cmbFEC
            // 
            this.cmbFEC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFEC.DropDownWidth = 88;
            this.cmbFEC.Enabled = false;
            this.cmbFEC.Location = new System.Drawing.Point(412, 90);
            this.cmbFEC.Name = "cmbFEC";
            this.cmbFEC.Size = new System.Drawing.Size(82, 21);
            this.cmbFEC.TabIndex = 0;
            this.cmbFEC.SelectedIndexChanged += new System.EventHandler(this.cmbFEC_SelectedIndexChanged);
            // 
            // cmbScrambling
            // 
            this.cmbScrambling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScrambling.DropDownWidth = 88;
            this.cmbScrambling.Enabled = false;
            this.cmbScrambling.Location = new System.Drawing.Point(412, 114);
            this.cmbScrambling.Name = "cmbScrambling";
            this.cmbScrambling.Size = new System.Drawing.Size(82, 21);
            this.cmbScrambling.TabIndex = 0;
            this.cmbScrambling.SelectedIndexChanged += new System.EventHandler(this.cmbScrambling_SelectedIndexChanged);
            // 
            // cmbModulation
            // 
            this.cmbModulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModulation.DropDownWidth = 154;
            this.cmbModulation.Enabled = false;
            this.cmbModulation.Location = new System.Drawing.Point(151, 186);
            this.cmbModulation.Name = "cmbModulation";
            this.cmbModulation.Size = new System.Drawing.Size(104, 21);
            this.cmbModulation.TabIndex = 0;
            this.cmbModulation.SelectedIndexChanged += new System.EventHandler(this.cmbModulation_SelectedIndexChanged);
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.Enabled = false;
            this.cmbParity.Location = new System.Drawing.Point(151, 90);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(104, 21);
            this.cmbParity.TabIndex = 0;
            this.cmbParity.SelectedIndexChanged += new System.EventHandler(this.cmbParity_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(7, 92);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 16);
            this.label16.TabIndex = 3;
            this.label16.Text = "Parity:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtParity
            // 
            this.txtParity.Location = new System.Drawing.Point(79, 90);
            this.txtParity.Name = "txtParity";
            this.txtParity.ReadOnly = true;
            this.txtParity.Size = new System.Drawing.Size(64, 20);
            this.txtParity.TabIndex = 4;
            // 
            // cmbCSMA
            // 
            this.cmbCSMA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCSMA.DropDownWidth = 88;
            this.cmbCSMA.Enabled = false;
            this.cmbCSMA.Location = new System.Drawing.Point(412, 138);
            this.cmbCSMA.Name = "cmbCSMA";
            this.cmbCSMA.Size = new System.Drawing.Size(82, 21);
            this.cmbCSMA.TabIndex = 0;
            this.cmbCSMA.SelectedIndexChanged += new System.EventHandler(this.cmbCSMA_SelectedIndexChanged);
            // 
            // txtCSMA
            // 
            this.txtCSMA.Location = new System.Drawing.Point(337, 138);
            this.txtCSMA.Name = "txtCSMA";
            this.txtCSMA.ReadOnly = true;
            this.txtCSMA.Size = new System.Drawing.Size(69, 20);
            this.txtCSMA.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(263, 140);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 16);
            this.label17.TabIndex = 3;
            this.label17.Text = "CSMA:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnProgram
            // 
            this.btnProgram.Enabled = false;
            this.btnProgram.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnProgram.Location = new System.Drawing.Point(397, 24);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(96, 23);
            this.btnProgram.TabIndex = 1;
            this.btnProgram.Text = "program";
            this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Location = new System.Drawing.Point(288, 24);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(96, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCommandMode
            // 
            this.btnCommandMode.Enabled = false;
            this.btnCommandMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCommandMode.Location = new System.Drawing.Point(16, 24);
            this.btnCommandMode.Name = "btnCommandMode";
            this.btnCommandMode.Size = new System.Drawing.Size(96, 23);
            this.btnCommandMode.TabIndex = 1;
            this.btnCommandMode.Text = "command mode";
            this.btnCommandMode.Click += new System.EventHandler(this.btnCommandMode_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 16);
            this.label12.TabIndex = 3;
            this.label12.Text = "RSSI:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblRSSI);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.lblRSSIDraw);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Location = new System.Drawing.Point(8, 409);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(506, 48);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Signal strength";
            // 
            // lblRSSI
            // 
            this.lblRSSI.Location = new System.Drawing.Point(439, 21);
            this.lblRSSI.Name = "lblRSSI";
            this.lblRSSI.Size = new System.Drawing.Size(56, 16);
            this.lblRSSI.TabIndex = 3;
            this.lblRSSI.Text = "0 dBm";
            this.lblRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRSSIDraw
            // 
            this.lblRSSIDraw.Location = new System.Drawing.Point(62, 21);
            this.lblRSSIDraw.Name = "lblRSSIDraw";
            this.lblRSSIDraw.Size = new System.Drawing.Size(371, 16);
            this.lblRSSIDraw.TabIndex = 3;
            this.lblRSSIDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.lblRSSIDraw_OnPaint);
            // 
            // frmADLConfig
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(521, 466);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmADLConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ADL Configuration Tool";
            this.Load += new System.EventHandler(this.frmADLConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmADLConfig_Closing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
