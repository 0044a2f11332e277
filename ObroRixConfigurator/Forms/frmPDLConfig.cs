/*
 * Lets the user open a serial connection through a PDLConfig object, watch its receive counters
 * and signal strength, and change its settings while it is in command mode. Load creates the
 * PDLConfig kept in PDL and hooks its five events, so that each is marshalled onto the UI thread
 * with Invoke. Load then fills the combo boxes, and the change handlers write most of their
 * default selections into PDL. Connecting and entering command mode are user steps. PDL then
 * raises CommandModeChanged, and OnCommandModeChanged enables the setting combos and action
 * buttons. Each later combo change is copied straight into a PDL property, and Closing disconnects
 * and disposes PDL.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mivatix.Gps;

namespace ObroRix.Configurator.Forms
{
	/// <summary>
	/// Every handler below reads PDL, which is only assigned in Load, so none of them may run
	/// before the form has loaded.
	/// </summary>
	public class frmPDLConfig : System.Windows.Forms.Form
	{
		#region fields
		/// <summary>
		/// Set once in the constructor and used here only to register this window as pdlWindow; the
		/// resource lookups go through the static Controller.GetResourceString instead.
		/// </summary>
		private readonly Controller controller;
		/// <summary>
		/// Null until frmPDLConfig_Load runs; disposed in frmPDLConfig_Close and not recreated, so
		/// the form cannot be shown again after closing.
		/// </summary>
		private PDLConfig PDL;
		#endregion

		#region designer fields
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
		/// <summary>
		/// Has no change handler; its Text is read only when btnConnect is clicked.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbConnectionPort;		
		/// <summary>
		/// Like cmbConnectionPort, read only on connect; it sets the port speed passed to
		/// PDL.Connect, not the PDL.Baudrate setting.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbConnectionBaudrate;
		private System.Windows.Forms.ComboBox cmbBaudrate;
		private System.Windows.Forms.ComboBox cmbFEC;
		private System.Windows.Forms.ComboBox cmbScrambling;
		private System.Windows.Forms.ComboBox cmbModulation;
		private System.Windows.Forms.ComboBox cmbParity;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtParity;		
		/// <summary>
		/// Mirrors PDL.RequestTimer and is written from three places: the user,
		/// OnCommandModeChanged and btnProgram_Click.
		/// </summary>
		private System.Windows.Forms.CheckBox chkRequestTimer;		
		private System.Windows.Forms.ComboBox cmbCSMA;
		private System.Windows.Forms.TextBox txtCSMA;
		private System.Windows.Forms.Label label17;		
		private System.Windows.Forms.Button btnProgram;
		private System.Windows.Forms.Button btnColdReset;
		private System.Windows.Forms.Button btnWarmReset;
		private System.Windows.Forms.Button btnCommandMode;
		private System.Windows.Forms.TextBox txtBytesReceived;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblRSSI;		
		/// <summary>
		/// Used only as a drawing surface; it has no text, and its Paint handler draws the RSSI bar
		/// graph.
		/// </summary>
		private System.Windows.Forms.Label lblRSSIDraw;
		/// <summary>
		/// Holds a newest-first log that DisplayStatusMessage prepends to and a double-click can
		/// clear.
		/// </summary>
		private System.Windows.Forms.TextBox txtStatus;		
		/// <summary>
		/// InitializeComponent never assigns it, so it stays null and the check in Dispose skips
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region constructor
		/// <summary>
		/// InitializeComponent must run first so the controls exist before SetLabels writes their
		/// captions; controller is dereferenced at once, so it must not be null.
		/// </summary>
		public frmPDLConfig(Controller controller)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
			this.controller = controller;
			// The controller is given a reference back to this window, which it keeps for as long
			// as it holds pdlWindow.
			this.controller.pdlWindow = this;

			// Set the labels
			SetLabels();
		}
		#endregion

		#region private method: void SetLabels()
		/// <summary>
		/// Only the captions of the connection group, the configuration group, the signal group,
		/// the request button and two labels are localised here; the other buttons and labels keep
		/// their fixed designer text.
		/// </summary>
		private void SetLabels()
		{
			// Replaces the designer's built-in captions with resource strings. Controls not listed
			// here keep their designer text.
			groupBox1.Text = Controller.GetResourceString("grpConnection");
			// This caption lasts only until the first click, because btnConnect_Click overwrites
			// it with the fixed texts "connect" or "disconnect".
			btnConnect.Text = Controller.GetResourceString("btnConnect2");
			
            label7.Text = Controller.GetResourceString("lblUnknownMessage");
		    // Only this label gets a colon appended; the other resource strings are used as they
		    // come.
		    label5.Text = string.Format("{0}:", Controller.GetResourceString("lblBytesReceived"));
		    groupBox3.Text = Controller.GetResourceString("grpConfiguration");
		    btnRequestSettings.Text = Controller.GetResourceString("btnRequestSettings");
		    groupBox4.Text = Controller.GetResourceString("grpSignalStrength");
		}
		#endregion

		#region GUI events

		#region form events

		#region private method: void frmPDLConfig_Load(object sender, EventArgs e)
		/// <summary>
		/// Creates PDL, subscribes to its events and then fills every combo with a fixed list and
		/// default index. Each SelectedIndex assignment moves the index away from -1, which raises
		/// SelectedIndexChanged. So by the end of Load, PDL holds the defaults for baud rate,
		/// parity, link speed, protocol, squelch, FEC, scrambling, modulation and CSMA, but not for
		/// the channel.
		/// </summary>
		private void frmPDLConfig_Load(object sender, System.EventArgs e)
		{
			// PDL must exist before the combos are filled. Setting SelectedIndex below fires the
			// SelectedIndexChanged handlers wired in InitializeComponent, and those write straight
			// to PDL.
			PDL = new PDLConfig(this);

			#region Register events
			// Invoke waits until the UI-thread handler has finished, so the raising thread is held
			// until the controls are updated.
			PDL.DataReceived += () => Invoke(new DataReceiveHandler(DisplayDataReceive)); // the events come on the serial read thread
			PDL.CheckSumError += () => Invoke(new CheckSumErrorHandler(DisplayCheckSumError));
			PDL.SettingsReceived += () => Invoke(new SettingsReceiveHandler(DisplayPDLSettings));
			// The message is passed through Invoke's argument array to DisplayStatusMessage.
			PDL.StatusMessageReceived += message => Invoke(new StatusMessageHandler(DisplayStatusMessage), message);
			PDL.CommandModeChanged += isCommandMode => Invoke(new CommandModeChangeHandler(OnCommandModeChanged), isCommandMode);
			#endregion

			#region Fill combos

			#region cmbConnectionPort: port list
			// BeginUpdate and EndUpdate suppress repainting while the items are added one by one.
			cmbConnectionPort.BeginUpdate();			
			// Adds COM1..COM7, so index 2 below is COM3.
			for (int i = 1; i < 8; i++)			
			{   
				cmbConnectionPort.Items.Add(string.Format("COM{0}", i));
			}
			cmbConnectionPort.EndUpdate();
			cmbConnectionPort.SelectedIndex = 2; //display settings of COM3
			#endregion

			#region cmbConnectionBaudrate: baudrate list
			cmbConnectionBaudrate.BeginUpdate();
			cmbConnectionBaudrate.Items.Add("1200");
			cmbConnectionBaudrate.Items.Add("2400");
			cmbConnectionBaudrate.Items.Add("4800");
			cmbConnectionBaudrate.Items.Add("9600");
			cmbConnectionBaudrate.Items.Add("19200");
			cmbConnectionBaudrate.Items.Add("38400");
			cmbConnectionBaudrate.EndUpdate();
			// Index 4 is 19200.
			cmbConnectionBaudrate.SelectedIndex = 4;
			#endregion

			#region cmbBaudrate: supported baudrates
			// These values feed PDL.Baudrate through cmbBaudrate_SelectedIndexChanged, which
			// parses the selected text as an int.
			cmbBaudrate.BeginUpdate();
			cmbBaudrate.Items.Add("1200");
			cmbBaudrate.Items.Add("2400");
			cmbBaudrate.Items.Add("4800");
			cmbBaudrate.Items.Add("9600");
			cmbBaudrate.Items.Add("19200");
			cmbBaudrate.Items.Add("38400");
			cmbBaudrate.EndUpdate();
			// Index 4 is 19200. Because the combo is disabled at this point, nothing stops its
			// handler from pushing this default into PDL.
			cmbBaudrate.SelectedIndex = 4;
			#endregion

			#region cmbParity: supported parity
			// The order must stay None, Even, Odd, because the handler maps by index and not by
			// text.
			cmbParity.BeginUpdate();
			cmbParity.Items.Add("None");
			cmbParity.Items.Add("Even");
			cmbParity.Items.Add("Odd");
			cmbParity.EndUpdate();
			cmbParity.SelectedIndex = 0;
			#endregion

			#region cmbLinkspeed: supported linkspeeds
			// With index 1 the load-time default written to PDL.LinkSpeed is 9600.
			cmbLinkSpeed.BeginUpdate();
			cmbLinkSpeed.Items.Add("4800");
			cmbLinkSpeed.Items.Add("9600");
			cmbLinkSpeed.Items.Add("19200");
			cmbLinkSpeed.EndUpdate();
			cmbLinkSpeed.SelectedIndex = 1;
			#endregion

			#region cmbChannel: Channel list
			cmbChannel.BeginUpdate();
			// Channels 0..14. Each value fits the byte parsed in cmbChannel_SelectedIndexChanged.
			for(int i = 0; i < 15; i++)
			{   
				cmbChannel.Items.Add(i.ToString());	
			}
			cmbChannel.EndUpdate();
			// The channel handler ignores changes while the combo is disabled, so this default is
			// not sent to PDL at load.
			cmbChannel.SelectedIndex = 0;
			#endregion

			#region cmbProtocol: protocol list
			// Item order must match the index switch in cmbProtocol_SelectedIndexChanged, where
			// 0..6 map to the PdlProtocol members in this same order.
			cmbProtocol.BeginUpdate();
			cmbProtocol.Items.Add("Transparent w EOT timeout");
			cmbProtocol.Items.Add("Transparent w EOT character");
			cmbProtocol.Items.Add("Packet");
			cmbProtocol.Items.Add("Digipeater");
			cmbProtocol.Items.Add("Fast Async");
			cmbProtocol.Items.Add("TrimMark II");
			cmbProtocol.Items.Add("TrimTalk");
			cmbProtocol.EndUpdate();
			// Index 6 is TrimTalk.
			cmbProtocol.SelectedIndex = 6;
			#endregion

			#region cmbDigisquelch: squelch list
			// Order must match the switch in cmbDigisquelch_SelectedIndexChanged: 0 High, 1
			// Moderate, 2 Low, 3 Off.
			cmbDigisquelch.BeginUpdate();
			cmbDigisquelch.Items.Add("High sensitivity");
			cmbDigisquelch.Items.Add("Moderate sensitivity");
			cmbDigisquelch.Items.Add("Low sensitivity");
			cmbDigisquelch.Items.Add("Off");
			cmbDigisquelch.EndUpdate();
			cmbDigisquelch.SelectedIndex = 0;
			#endregion

			#region cmbFEC: Forward Error Correction list
			// The FEC handler matches on the item text "OFF" or "ON", so these exact strings must
			// be kept; renaming them would make the handler set nothing.
			cmbFEC.BeginUpdate();
			cmbFEC.Items.Add("OFF");
			cmbFEC.Items.Add("ON");
			cmbFEC.EndUpdate();
			cmbFEC.SelectedIndex = 0;
			#endregion

			#region cmbScrambling: scrambling list
			cmbScrambling.BeginUpdate();
			cmbScrambling.Items.Add("OFF");
			cmbScrambling.Items.Add("ON");
			cmbScrambling.EndUpdate();
			// Index 1 is "ON", so PDL.Scrambling starts as true, unlike FEC, which starts false.
			cmbScrambling.SelectedIndex = 1;
			#endregion

			#region cmbModulation: modulation list
			// Order must match cmbModulation_SelectedIndexChanged: 0 GMSK, 1 four-level FSK.
			cmbModulation.BeginUpdate();
			cmbModulation.Items.Add("GMSK Format");
			cmbModulation.Items.Add("4-Level FSK Format");
			cmbModulation.EndUpdate();
			cmbModulation.SelectedIndex = 0;
			#endregion

			#region cmbCSMA: CSMA list
			cmbCSMA.BeginUpdate();
			cmbCSMA.Items.Add("OFF");
			cmbCSMA.Items.Add("ON");
			cmbCSMA.EndUpdate();
			// Index 1 is "ON", so PDL.CSMA starts as true.
			cmbCSMA.SelectedIndex = 1;
			#endregion

			#endregion
		}
		#endregion

		#region private method: void frmPDLConfig_Close(object sender, CancelEventArgs e)
		/// <summary>
		/// Runs on the Closing event and never sets e.Cancel, so the close always goes ahead.
		/// </summary>
		private void frmPDLConfig_Close(object sender, CancelEventArgs e)
		{						
			// Disconnect first, then Dispose, so the port is released before PDL is torn down.
			if (PDL.IsConnected) PDL.Disconnect();
			PDL.Dispose();
		}
		#endregion

		#endregion	

		#region PDL events

		#region private method: void DisplayDataReceive()
		/// <summary>
		/// Runs on the UI thread for each DataReceived event and refreshes the byte count, the
		/// unknown-message counter and ID, the RSSI text and the bar graph.
		/// </summary>
		private void DisplayDataReceive()
		{
			int inVal = PDL.BytesReceived;
			// Uses strict comparisons and decimal units. For example, 1000 shows as "1000 bytes",
			// 1500 as "1.50 Kb" and 2500000 as "2.50 Mb".
			if(inVal > 1000000) //displays bytes in Mb
				txtBytesReceived.Text = string.Format("{0:F2} Mb", inVal / 1000000.0);
			else
				if(inVal > 1000) //displays bytes in Kb
				txtBytesReceived.Text = string.Format("{0:F2} Kb", inVal / 1000.0);
			else txtBytesReceived.Text = string.Format("{0:F0} bytes", inVal); //displays bytes

			txtUnknownMessages.Text = PDL.MsgCounter.unKnown.ToString();
			// IDs are shown as at least two hex digits, for example 10 shows as "0x0A".
			txtUnknownMessageID.Text = "0x" + PDL.unknownMessageID.ToString("X2");
			// The raw reading is shown here, so a reading of 0 reads "0 dBm" while the bar graph
			// draws it as the bottom of the scale.
			lblRSSI.Text = PDL.SignalStrength + " dBm";
			// Forces the bar graph to repaint with the new SignalStrength.
			lblRSSIDraw.Invalidate();
		}
		#endregion

		#region private method: void DisplayCheckSumError()
		/// <summary>
		/// Uses the same "0x" plus two-hex-digit format as the unknown-message ID.
		/// </summary>
		private void DisplayCheckSumError()
		{
			txtCheckSumErrors.Text = PDL.cntCheckSumError.ToString();
			txtCheckSumErrorID.Text = "0x" + PDL.checkSumErrorID.ToString("X2");
		}
		#endregion

		#region private method: void DisplayPDLSettings()
		/// <summary>
		/// Copies PDL's current values into the read-only text boxes. The combo boxes are not
		/// updated from these values, so what the combos show may differ from what PDL reports.
		/// </summary>
		private void DisplayPDLSettings()
		{		
			txtBaudRate.Text = PDL.Baudrate.ToString();
			txtLinkSpeed.Text = PDL.LinkSpeed.ToString();
			txtChannel.Text = PDL.Channel.ToString();
			txtParity.Text = PDL.Parity.ToString();
			txtProtocol.Text = PDL.Protocol.ToString();
			// FEC, scrambling and CSMA are the flags the handlers set as bools, so these boxes
			// show True or False.
			txtFEC.Text = PDL.ForwardErrorCorrection.ToString();
			txtSquelch.Text = PDL.Squelch.ToString();
			txtModulation.Text = PDL.Modulation.ToString();
			txtScrambling.Text = PDL.Scrambling.ToString();
			txtCSMA.Text = PDL.CSMA.ToString();
		}
		#endregion

		#region private method: void DisplayStatusMessage(string errorMessage)
		/// <summary>
		/// Nothing trims the log, so it keeps growing until the user clears it.
		/// </summary>
		private void DisplayStatusMessage(string errorMessage)
		{
			string strTmp = txtStatus.Text;
			// The newest message goes on top, and older text is kept below it.
			txtStatus.Text = errorMessage + "\r\n" + strTmp;
		}
		#endregion	

		#region private method: void ClearScreen()
		/// <summary>
		/// Leaves txtBytesReceived, lblRSSI and txtStatus untouched, so the byte count, RSSI text
		/// and log survive a reconnect.
		/// </summary>
		private void ClearScreen()
		{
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
		}
		#endregion

		#region private method: void OnCommandModeChanged(bool isCommandMode)
		/// <summary>
		/// Runs on the UI thread for PDL's CommandModeChanged event. It is the single place that
		/// enables or disables the command-mode controls. btnCommandMode itself is not touched
		/// here; btnConnect_Click manages it.
		/// </summary>
		private void OnCommandModeChanged(bool isCommandMode)
		{
			//set user interface
			chkRequestTimer.Enabled	= isCommandMode;

			// Checked is synced even when the box is being disabled, so it always reflects PDL's
			// timer state.
			chkRequestTimer.Checked	= PDL.RequestTimer;
			btnRequestSettings.Enabled = isCommandMode;
			btnProgram.Enabled = isCommandMode;
			btnColdReset.Enabled = isCommandMode;
			btnWarmReset.Enabled = isCommandMode;
			// While not in command mode every setting combo is disabled, so their handlers cannot
			// push values to the modem from user edits.
			cmbBaudrate.Enabled = isCommandMode;
			cmbLinkSpeed.Enabled = isCommandMode;
			cmbChannel.Enabled = isCommandMode;
			cmbProtocol.Enabled = isCommandMode;
			cmbDigisquelch.Enabled = isCommandMode;
			cmbFEC.Enabled = isCommandMode;
			cmbScrambling.Enabled = isCommandMode;
			cmbModulation.Enabled =	isCommandMode;
			cmbParity.Enabled = isCommandMode;
			cmbCSMA.Enabled	= isCommandMode;
		}
		#endregion

		#endregion	

		#region controls events	

		#region txtStatus_OnDoubleClick
		/// <summary>
		/// Clearing happens only if the user answers Yes; any other answer leaves the log as it is.
		/// </summary>
		private void txtStatus_OnDoubleClick(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show(this,"Clear status window?", "Question",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes) txtStatus.Text = "";
		}
		#endregion

		#region chkRequestTimer_CheckedChanged
		/// <summary>
		/// Only a value that differs from PDL's current state is written, whichever of the three
		/// sources changed the box.
		/// </summary>
		private void chkRequestTimer_CheckedChanged(object sender, System.EventArgs e)
		{			
			// OnCommandModeChanged sets Checked from PDL.RequestTimer, which raises this event
			// again. The comparison keeps that echo from writing the same value back.
			if(chkRequestTimer.Checked != PDL.RequestTimer)
				PDL.RequestTimer = chkRequestTimer.Checked;
		}
		#endregion

		#region private method: void btnConnect_Click(object sender, EventArgs e)
		/// <summary>
		/// Connects when disconnected and disconnects when connected, then sets the button caption
		/// and command-mode button from the resulting PDL.IsConnected. A failed Connect therefore
		/// leaves the form in its disconnected state.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			//get params from ui
			string portName = cmbConnectionPort.Text;				
			// A COM name opens the device frmGPS maps it to; a name it does not map is opened as is.
			foreach (var port in frmGPS.SerialPorts()) if (port.Value == cmbConnectionPort.Text) portName = port.Key;
			// Safe to parse because the combo is a DropDownList filled with numbers only.
			int baudrate = int.Parse(cmbConnectionBaudrate.Text);
			
			//toggle connect
			if (PDL.IsConnected) 
				PDL.Disconnect();						
			else 
				if(portName != "" & baudrate != 0) 
				PDL.Connect(portName, baudrate); //attempt connection
			
			//set ui
			if (PDL.IsConnected) 
			{
				// Replaces the localised caption from SetLabels with fixed English text.
				btnConnect.Text = "disconnect";								
				// Command mode can only be requested while a connection is open.
				btnCommandMode.Enabled = true;
				// Old counters and settings are cleared only on a successful connect. After a
				// disconnect they stay visible.
				ClearScreen();
			}
			else 
			{
				btnConnect.Text = "connect";				
				btnCommandMode.Enabled = false;
			}
			// Runs after both branches, so every connect or disconnect attempt starts out of
			// command mode.
			PDL.CommandMode = false; 									
		}
		#endregion

		#region private method: void btnRequestSettings_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Nothing is shown here; the text boxes change only when PDL later raises SettingsReceived
		/// and DisplayPDLSettings runs.
		/// </summary>
		private void btnRequestSettings_Click(object sender, System.EventArgs e)
		{
			PDL.RequestAllSettings();
		}
		#endregion

		#region private method: void btnProgram_Click(object sender, System.EventArgs e)
		private void btnProgram_Click(object sender, System.EventArgs e)
		{
			bool success = PDL.Program(); //attempt to program modem			
			// Turning the box on raises chkRequestTimer_CheckedChanged, and that handler starts
			// PDL's request timer.
			if(success) chkRequestTimer.Checked = true; //enable request timer
			// Shown whether programming succeeded or not.
			MessageBox.Show(this,"Programming the modem takes about 4 seconds.\r\nPerform a 'cold reset' when programming is complete.","Information",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion

		#region private method: void btnColdReset_Click(object sender, System.EventArgs e)
		private void btnColdReset_Click(object sender, System.EventArgs e)
		{
			// true requests a cold reset and false a warm one.
			bool success = PDL.Reset(true); //attempt cold reset
			// A successful reset shows nothing; only a false result produces the message.
			if(!success) MessageBox.Show(this,"Reset was not executed."); //show message in case of a failure
		}
		#endregion

		#region private method: void btnWarmReset_Click(object sender, System.EventArgs e)
		private void btnWarmReset_Click(object sender, System.EventArgs e)
		{
			bool success = PDL.Reset(false); //attempt warm reset			
			if(!success) MessageBox.Show(this,"Reset was not executed."); //show message in case of a failure
		}
		#endregion

		#region private method: void btnCommandMode_Click(object sender, System.EventArgs e)
		/// <summary>
		/// The interface does not change here; it switches only when PDL raises CommandModeChanged.
		/// Leaving command mode happens only through btnConnect_Click.
		/// </summary>
		private void btnCommandMode_Click(object sender, System.EventArgs e)
		{
			PDL.CommandMode = true; //attempt to set command mode			
		}
		#endregion

		#region cmbBaudrate_SelectedIndexChanged
		/// <summary>
		/// Unlike the channel handler, this one has no Enabled guard, so it also writes
		/// PDL.Baudrate during Load.
		/// </summary>
		private void cmbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PDL.Baudrate = int.Parse(cmbBaudrate.Text);
		}
		#endregion

		#region cmbParity_SelectedIndexChanged
		/// <summary>
		/// There is no default branch, so an index outside 0..2, such as -1, leaves PDL.Parity
		/// unchanged.
		/// </summary>
		private void cmbParity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indices 0..2 follow the order None, Even, Odd used when the list is filled at load.
			switch(cmbParity.SelectedIndex)
			{case 0:PDL.Parity = PdlParity.None;break;
			case 1:PDL.Parity = PdlParity.Even;break;
			case 2:PDL.Parity = PdlParity.Odd;break;}
		}
		#endregion

		#region cmbLinkSpeed_SelectedIndexChanged
		/// <summary>
		/// The selected text is always one of the three numbers added in Load, so int.Parse sees
		/// only "4800", "9600" or "19200".
		/// </summary>
		private void cmbLinkSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PDL.LinkSpeed = int.Parse(cmbLinkSpeed.Text);
		}
		#endregion

		#region cmbChannel_SelectedIndexChanged
		private void cmbChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// Guarded by Enabled so that filling the list at load, when the combo is still
			// disabled, does not overwrite the modem's channel.
			if(cmbChannel.Enabled)
				PDL.Channel = byte.Parse(cmbChannel.Text);
		}
		#endregion

		#region cmbProtocol_SelectedIndexChanged
		/// <summary>
		/// Any index outside 0..6, such as -1, leaves PDL.Protocol unchanged. The Load default of
		/// index 6 writes TrimTalk.
		/// </summary>
		private void cmbProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			switch(cmbProtocol.SelectedIndex)
			{case 0: PDL.Protocol = PdlProtocol.TransparentEOTtimeout; break;
			 case 1: PDL.Protocol = PdlProtocol.TransparentEOTcharacter; break;
			 case 2: PDL.Protocol = PdlProtocol.Packet; break;
			 case 3: PDL.Protocol = PdlProtocol.Digipeater; break;
			 case 4: PDL.Protocol = PdlProtocol.FastAsynchronous; break;
			 case 5: PDL.Protocol = PdlProtocol.TrimMark; break;
			 case 6: PDL.Protocol = PdlProtocol.TrimTalk; break;}
		}
		#endregion

		#region cmbFEC_SelectedIndexChanged
		/// <summary>
		/// Matches on Text rather than index, unlike the parity and protocol handlers. Any other
		/// text leaves PDL.ForwardErrorCorrection unchanged.
		/// </summary>
		private void cmbFEC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cmbFEC.Text)
			{case "OFF": PDL.ForwardErrorCorrection = false; break;
			 case "ON": PDL.ForwardErrorCorrection = true; break;}
		}
		#endregion

		#region cmbDigisquelch_SelectedIndexChanged
		/// <summary>
		/// An index outside 0..3 matches no case and leaves PDL.Squelch as it was.
		/// </summary>
		private void cmbDigisquelch_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			switch(cmbDigisquelch.SelectedIndex)
			{case 0: PDL.Squelch = PdlSquelch.High; break;
			 case 1: PDL.Squelch = PdlSquelch.Moderate; break;
			 case 2: PDL.Squelch = PdlSquelch.Low; break;
			 case 3: PDL.Squelch = PdlSquelch.Off; break;
			}
		}
		#endregion

		#region cmbModulation_SelectedIndexChanged
		/// <summary>
		/// An index outside 0..1 matches no case and leaves PDL.Modulation as it was.
		/// </summary>
		private void cmbModulation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cmbModulation.SelectedIndex)
			{case 0: PDL.Modulation = PdlModulation.GMSK; break;
			 case 1: PDL.Modulation = PdlModulation.FSK_4Level; break;
			}
		}
		#endregion

		#region cmbScrambling_SelectedIndexChanged
		/// <summary>
		/// Text-based like the FEC handler, so only the exact strings "OFF" and "ON" change
		/// PDL.Scrambling.
		/// </summary>
		private void cmbScrambling_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cmbScrambling.Text)
			{case "OFF": PDL.Scrambling = false; break;
			 case "ON": PDL.Scrambling = true; break;}
		}		
		#endregion

		#region cmbCSMA_SelectedIndexChanged
		/// <summary>
		/// Text-based like the FEC handler, so only "OFF" and "ON" change PDL.CSMA.
		/// </summary>
		private void cmbCSMA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cmbCSMA.Text)
			{case "OFF": PDL.CSMA = false; break;
			 case "ON": PDL.CSMA = true; break;}
		}
		#endregion

		#region private method: void lblRSSIDraw_OnPaint(object sender, PaintEventArgs e)
		/// <summary>
		/// Draws a row of coloured bars across lblRSSIDraw to show PDL.SignalStrength. Bar size
		/// comes from the label height and the bar count from its width. A linear map turns the
		/// reading into the index of the last lit bar.
		/// </summary>
		private void lblRSSIDraw_OnPaint(object sender, PaintEventArgs e)
		{
			float x;
			float height = lblRSSIDraw.Height;
			// Bars are half as wide as the label is tall, so with a height of 16 each bar is 8
			// pixels wide.
			float width = height/2;
			int rssiMin = -125;
			int rssiMax = -99;
			// The reading is taken once, so the whole paint uses one value even if PDL updates
			// during drawing.
			int rssiVal = PDL.SignalStrength;
			// A reading of 0 is taken as no signal yet and drawn as the empty bottom of the scale
			// rather than as an off-scale strong value.
			if(rssiVal == 0) rssiVal = rssiMin; // No signal detected yet. Set minimum

			// Readings outside -125..-99 widen the scale instead of being clipped, so intensity
			// always stays within 0..block. The range only ever grows from 26 dB, so the division
			// below never sees zero.
			if(rssiVal < rssiMin)  rssiMin = rssiVal;
			if(rssiVal > rssiMax)  rssiMax = rssiVal;

			// With the designer size of 496x16, each bar is 8 wide plus a 2-pixel gap, so block =
			// 496 / 10 = 49 bars.
			int block = (int)(lblRSSIDraw.Width/(width+2));
			// Example with the default range: dbScale = 49 / 26 ≈ 1.885 bars per dB and dbConstant
			// ≈ 235.6. A reading of -112 dBm gives intensity = -211.1 + 235.6 ≈ 24, so bars 0..24
			// are coloured and the rest are grey.
			float dbScale = ((float)block/(rssiMax-rssiMin));

			// This offset makes rssiMin map to 0 and rssiMax map to block. With the default range,
			// -125 gives intensity 0 and -99 gives 49. At the minimum, bar 0 is still drawn red;
			// at -99 all 49 bars are coloured.
			float dbConstant = -dbScale*rssiMin;

			// The cast truncates toward zero, so a value of 24.5 lights bars 0..24.
			int intensity = (int)(dbScale*rssiVal + dbConstant);
			int i = 0;
			// The do/while draws at least one bar. At width 496 it stops once x reaches 480, which
			// is bar 48, so it draws 49 bars in all.
			do
			{
				// x is the left edge of bar i; each step moves by the bar width plus the 2-pixel
				// gap.
				x = i*(width+2);
				// The colour depends on the bar's position, not on the reading. With 49 bars, bars
				// 0..15 are red, 16..31 orange and 32 up lime, as long as they are at or below the
				// intensity.
				if(i > intensity)
					e.Graphics.FillRectangle(Brushes.Gray, x, 0, width, height);
				else if(i >= block*2/3)
					e.Graphics.FillRectangle(Brushes.Lime, x, 0, width, height);
				else if(i >= block/3)
					e.Graphics.FillRectangle(Brushes.Orange, x, 0, width, height);
				else
					e.Graphics.FillRectangle(Brushes.Red, x, 0, width, height);
				i++;
			}while(x < lblRSSIDraw.Width-2*width);
		}
		#endregion



		#endregion
	
		#endregion	//GUI events

		#region protected method: void Dispose(bool disposing)
		/// <summary>
		/// PDL is not disposed here; that happens in frmPDLConfig_Close. Only the designer
		/// container is released.
		/// </summary>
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.cmbConnectionPort = new System.Windows.Forms.ComboBox();
			this.cmbConnectionBaudrate = new System.Windows.Forms.ComboBox();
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
			this.btnColdReset = new System.Windows.Forms.Button();
			this.btnProgram = new System.Windows.Forms.Button();
			this.btnWarmReset = new System.Windows.Forms.Button();
			this.btnCommandMode = new System.Windows.Forms.Button();
			this.chkRequestTimer = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblRSSI = new System.Windows.Forms.Label();
			this.lblRSSIDraw = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnConnect);
			this.groupBox1.Controls.Add(this.cmbConnectionPort);
			this.groupBox1.Controls.Add(this.cmbConnectionBaudrate);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Verbinding";
			// 
			// btnConnect
			// 
			this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnConnect.Location = new System.Drawing.Point(160, 24);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 1;
			this.btnConnect.Text = "verbinden";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// cmbConnectionPort
			// 
			this.cmbConnectionPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbConnectionPort.Location = new System.Drawing.Point(16, 24);
			this.cmbConnectionPort.Name = "cmbConnectionPort";
			this.cmbConnectionPort.Size = new System.Drawing.Size(56, 21);
			this.cmbConnectionPort.TabIndex = 0;
			// 
			// cmbConnectionBaudrate
			// 
			this.cmbConnectionBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbConnectionBaudrate.Location = new System.Drawing.Point(80, 24);
			this.cmbConnectionBaudrate.Name = "cmbConnectionBaudrate";
			this.cmbConnectionBaudrate.Size = new System.Drawing.Size(72, 21);
			this.cmbConnectionBaudrate.TabIndex = 0;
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
			this.groupBox2.Location = new System.Drawing.Point(8, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(248, 168);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "PDL RxBuffer";
			// 
			// txtCheckSumErrors
			// 
			this.txtCheckSumErrors.Location = new System.Drawing.Point(112, 48);
			this.txtCheckSumErrors.Name = "txtCheckSumErrors";
			this.txtCheckSumErrors.ReadOnly = true;
			this.txtCheckSumErrors.Size = new System.Drawing.Size(48, 20);
			this.txtCheckSumErrors.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 50);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 3;
			this.label6.Text = "CheckSum errors:";
			// 
			// txtUnknownMessages
			// 
			this.txtUnknownMessages.Location = new System.Drawing.Point(112, 72);
			this.txtUnknownMessages.Name = "txtUnknownMessages";
			this.txtUnknownMessages.ReadOnly = true;
			this.txtUnknownMessages.Size = new System.Drawing.Size(48, 20);
			this.txtUnknownMessages.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 74);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 3;
			this.label7.Text = "Unknown message:";
			// 
			// txtUnknownMessageID
			// 
			this.txtUnknownMessageID.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtUnknownMessageID.Location = new System.Drawing.Point(192, 72);
			this.txtUnknownMessageID.Name = "txtUnknownMessageID";
			this.txtUnknownMessageID.ReadOnly = true;
			this.txtUnknownMessageID.Size = new System.Drawing.Size(40, 20);
			this.txtUnknownMessageID.TabIndex = 4;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(168, 74);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 16);
			this.label8.TabIndex = 3;
			this.label8.Text = "ID:";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(168, 50);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(24, 16);
			this.label14.TabIndex = 3;
			this.label14.Text = "ID:";
			// 
			// txtCheckSumErrorID
			// 
			this.txtCheckSumErrorID.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCheckSumErrorID.Location = new System.Drawing.Point(192, 48);
			this.txtCheckSumErrorID.Name = "txtCheckSumErrorID";
			this.txtCheckSumErrorID.ReadOnly = true;
			this.txtCheckSumErrorID.Size = new System.Drawing.Size(40, 20);
			this.txtCheckSumErrorID.TabIndex = 4;
			// 
			// txtStatus
			// 
			this.txtStatus.Location = new System.Drawing.Point(8, 96);
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ReadOnly = true;
			this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtStatus.Size = new System.Drawing.Size(224, 64);
			this.txtStatus.TabIndex = 4;
			this.txtStatus.DoubleClick += new System.EventHandler(this.txtStatus_OnDoubleClick);
			// 
			// txtBytesReceived
			// 
			this.txtBytesReceived.Location = new System.Drawing.Point(112, 24);
			this.txtBytesReceived.Name = "txtBytesReceived";
			this.txtBytesReceived.ReadOnly = true;
			this.txtBytesReceived.Size = new System.Drawing.Size(120, 20);
			this.txtBytesReceived.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 3;
			this.label5.Text = "Ontvangen bytes:";
			// 
			// groupBox3
			// 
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
			this.groupBox3.Controls.Add(this.btnColdReset);
			this.groupBox3.Controls.Add(this.btnProgram);
			this.groupBox3.Controls.Add(this.btnWarmReset);
			this.groupBox3.Controls.Add(this.btnCommandMode);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(264, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 240);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Configuratie";
			// 
			// txtBaudRate
			// 
			this.txtBaudRate.Location = new System.Drawing.Point(80, 88);
			this.txtBaudRate.Name = "txtBaudRate";
			this.txtBaudRate.ReadOnly = true;
			this.txtBaudRate.Size = new System.Drawing.Size(64, 20);
			this.txtBaudRate.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Baudrate:";
			// 
			// cmbChannel
			// 
			this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChannel.Enabled = false;
			this.cmbChannel.Location = new System.Drawing.Point(384, 88);
			this.cmbChannel.Name = "cmbChannel";
			this.cmbChannel.Size = new System.Drawing.Size(64, 21);
			this.cmbChannel.TabIndex = 0;
			this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
			// 
			// btnRequestSettings
			// 
			this.btnRequestSettings.Enabled = false;
			this.btnRequestSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRequestSettings.Location = new System.Drawing.Point(128, 56);
			this.btnRequestSettings.Name = "btnRequestSettings";
			this.btnRequestSettings.Size = new System.Drawing.Size(200, 23);
			this.btnRequestSettings.TabIndex = 1;
			this.btnRequestSettings.Text = "configuratie opvragen";
			this.btnRequestSettings.Click += new System.EventHandler(this.btnRequestSettings_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 138);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Link Speed:";
			// 
			// txtLinkSpeed
			// 
			this.txtLinkSpeed.Location = new System.Drawing.Point(80, 136);
			this.txtLinkSpeed.Name = "txtLinkSpeed";
			this.txtLinkSpeed.ReadOnly = true;
			this.txtLinkSpeed.Size = new System.Drawing.Size(64, 20);
			this.txtLinkSpeed.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(264, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Channel:";
			// 
			// txtChannel
			// 
			this.txtChannel.Location = new System.Drawing.Point(336, 88);
			this.txtChannel.Name = "txtChannel";
			this.txtChannel.ReadOnly = true;
			this.txtChannel.Size = new System.Drawing.Size(40, 20);
			this.txtChannel.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Protocol:";
			// 
			// txtProtocol
			// 
			this.txtProtocol.Location = new System.Drawing.Point(80, 160);
			this.txtProtocol.Name = "txtProtocol";
			this.txtProtocol.ReadOnly = true;
			this.txtProtocol.Size = new System.Drawing.Size(64, 20);
			this.txtProtocol.TabIndex = 4;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(264, 112);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 16);
			this.label9.TabIndex = 3;
			this.label9.Text = "FEC:";
			// 
			// txtFEC
			// 
			this.txtFEC.Location = new System.Drawing.Point(336, 112);
			this.txtFEC.Name = "txtFEC";
			this.txtFEC.ReadOnly = true;
			this.txtFEC.Size = new System.Drawing.Size(40, 20);
			this.txtFEC.TabIndex = 4;
			// 
			// txtSquelch
			// 
			this.txtSquelch.Location = new System.Drawing.Point(80, 184);
			this.txtSquelch.Name = "txtSquelch";
			this.txtSquelch.ReadOnly = true;
			this.txtSquelch.Size = new System.Drawing.Size(64, 20);
			this.txtSquelch.TabIndex = 4;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 184);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 16);
			this.label10.TabIndex = 3;
			this.label10.Text = "Digisquelch:";
			// 
			// txtModulation
			// 
			this.txtModulation.Location = new System.Drawing.Point(80, 208);
			this.txtModulation.Name = "txtModulation";
			this.txtModulation.ReadOnly = true;
			this.txtModulation.Size = new System.Drawing.Size(64, 20);
			this.txtModulation.TabIndex = 4;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 208);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 16);
			this.label13.TabIndex = 3;
			this.label13.Text = "Modulation:";
			// 
			// txtScrambling
			// 
			this.txtScrambling.Location = new System.Drawing.Point(336, 136);
			this.txtScrambling.Name = "txtScrambling";
			this.txtScrambling.ReadOnly = true;
			this.txtScrambling.Size = new System.Drawing.Size(40, 20);
			this.txtScrambling.TabIndex = 4;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(264, 136);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(64, 16);
			this.label15.TabIndex = 3;
			this.label15.Text = "Scrambling:";
			// 
			// cmbProtocol
			// 
			this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProtocol.DropDownWidth = 154;
			this.cmbProtocol.Enabled = false;
			this.cmbProtocol.Location = new System.Drawing.Point(152, 160);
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
			this.cmbDigisquelch.Location = new System.Drawing.Point(152, 184);
			this.cmbDigisquelch.Name = "cmbDigisquelch";
			this.cmbDigisquelch.Size = new System.Drawing.Size(104, 21);
			this.cmbDigisquelch.TabIndex = 0;
			this.cmbDigisquelch.SelectedIndexChanged += new System.EventHandler(this.cmbDigisquelch_SelectedIndexChanged);
			// 
			// cmbBaudrate
			// 
			this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBaudrate.Enabled = false;
			this.cmbBaudrate.Location = new System.Drawing.Point(152, 88);
			this.cmbBaudrate.Name = "cmbBaudrate";
			this.cmbBaudrate.Size = new System.Drawing.Size(104, 21);
			this.cmbBaudrate.TabIndex = 0;
			this.cmbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudrate_SelectedIndexChanged);
			// 
			// cmbLinkSpeed
			// 
			this.cmbLinkSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLinkSpeed.Enabled = false;
			this.cmbLinkSpeed.Location = new System.Drawing.Point(152, 136);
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
			this.cmbFEC.Location = new System.Drawing.Point(384, 112);
			this.cmbFEC.Name = "cmbFEC";
			this.cmbFEC.Size = new System.Drawing.Size(64, 21);
			this.cmbFEC.TabIndex = 0;
			this.cmbFEC.SelectedIndexChanged += new System.EventHandler(this.cmbFEC_SelectedIndexChanged);
			// 
			// cmbScrambling
			// 
			this.cmbScrambling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScrambling.DropDownWidth = 88;
			this.cmbScrambling.Enabled = false;
			this.cmbScrambling.Location = new System.Drawing.Point(384, 136);
			this.cmbScrambling.Name = "cmbScrambling";
			this.cmbScrambling.Size = new System.Drawing.Size(64, 21);
			this.cmbScrambling.TabIndex = 0;
			this.cmbScrambling.SelectedIndexChanged += new System.EventHandler(this.cmbScrambling_SelectedIndexChanged);
			// 
			// cmbModulation
			// 
			this.cmbModulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModulation.DropDownWidth = 154;
			this.cmbModulation.Enabled = false;
			this.cmbModulation.Location = new System.Drawing.Point(152, 208);
			this.cmbModulation.Name = "cmbModulation";
			this.cmbModulation.Size = new System.Drawing.Size(104, 21);
			this.cmbModulation.TabIndex = 0;
			this.cmbModulation.SelectedIndexChanged += new System.EventHandler(this.cmbModulation_SelectedIndexChanged);
			// 
			// cmbParity
			// 
			this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParity.Enabled = false;
			this.cmbParity.Location = new System.Drawing.Point(152, 112);
			this.cmbParity.Name = "cmbParity";
			this.cmbParity.Size = new System.Drawing.Size(104, 21);
			this.cmbParity.TabIndex = 0;
			this.cmbParity.SelectedIndexChanged += new System.EventHandler(this.cmbParity_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 114);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 16);
			this.label16.TabIndex = 3;
			this.label16.Text = "Parity:";
			// 
			// txtParity
			// 
			this.txtParity.Location = new System.Drawing.Point(80, 112);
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
			this.cmbCSMA.Location = new System.Drawing.Point(384, 160);
			this.cmbCSMA.Name = "cmbCSMA";
			this.cmbCSMA.Size = new System.Drawing.Size(64, 21);
			this.cmbCSMA.TabIndex = 0;
			this.cmbCSMA.SelectedIndexChanged += new System.EventHandler(this.cmbCSMA_SelectedIndexChanged);
			// 
			// txtCSMA
			// 
			this.txtCSMA.Location = new System.Drawing.Point(336, 160);
			this.txtCSMA.Name = "txtCSMA";
			this.txtCSMA.ReadOnly = true;
			this.txtCSMA.Size = new System.Drawing.Size(40, 20);
			this.txtCSMA.TabIndex = 4;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(264, 160);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(64, 16);
			this.label17.TabIndex = 3;
			this.label17.Text = "CSMA:";
			// 
			// btnColdReset
			// 
			this.btnColdReset.Enabled = false;
			this.btnColdReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnColdReset.Location = new System.Drawing.Point(232, 24);
			this.btnColdReset.Name = "btnColdReset";
			this.btnColdReset.Size = new System.Drawing.Size(96, 23);
			this.btnColdReset.TabIndex = 1;
			this.btnColdReset.Text = "cold reset";
			this.btnColdReset.Click += new System.EventHandler(this.btnColdReset_Click);
			// 
			// btnProgram
			// 
			this.btnProgram.Enabled = false;
			this.btnProgram.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnProgram.Location = new System.Drawing.Point(344, 24);
			this.btnProgram.Name = "btnProgram";
			this.btnProgram.Size = new System.Drawing.Size(96, 23);
			this.btnProgram.TabIndex = 1;
			this.btnProgram.Text = "program";
			this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
			// 
			// btnWarmReset
			// 
			this.btnWarmReset.Enabled = false;
			this.btnWarmReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnWarmReset.Location = new System.Drawing.Point(128, 24);
			this.btnWarmReset.Name = "btnWarmReset";
			this.btnWarmReset.Size = new System.Drawing.Size(96, 23);
			this.btnWarmReset.TabIndex = 1;
			this.btnWarmReset.Text = "warm reset";
			this.btnWarmReset.Click += new System.EventHandler(this.btnWarmReset_Click);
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
			// chkRequestTimer
			// 
			this.chkRequestTimer.Enabled = false;
			this.chkRequestTimer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRequestTimer.Location = new System.Drawing.Point(624, 17);
			this.chkRequestTimer.Name = "chkRequestTimer";
			this.chkRequestTimer.Size = new System.Drawing.Size(80, 24);
			this.chkRequestTimer.TabIndex = 2;
			this.chkRequestTimer.Text = "Auto-update";
			this.chkRequestTimer.CheckedChanged += new System.EventHandler(this.chkRequestTimer_CheckedChanged);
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
			this.groupBox4.Controls.Add(this.chkRequestTimer);
			this.groupBox4.Controls.Add(this.lblRSSIDraw);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(8, 256);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(712, 48);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Signaal sterkte";
			// 
			// lblRSSI
			// 
			this.lblRSSI.Location = new System.Drawing.Point(56, 21);
			this.lblRSSI.Name = "lblRSSI";
			this.lblRSSI.Size = new System.Drawing.Size(56, 16);
			this.lblRSSI.TabIndex = 3;
			this.lblRSSI.Text = "0 dBm";
			this.lblRSSI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRSSIDraw
			// 
			this.lblRSSIDraw.Location = new System.Drawing.Point(120, 21);
			this.lblRSSIDraw.Name = "lblRSSIDraw";
			this.lblRSSIDraw.Size = new System.Drawing.Size(496, 16);
			this.lblRSSIDraw.TabIndex = 3;
			this.lblRSSIDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.lblRSSIDraw_OnPaint);
			// 
			// frmPDLConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(730, 312);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmPDLConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PDL Configuration Tool";
			this.Load += new System.EventHandler(this.frmPDLConfig_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPDLConfig_Close);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
