/*
 * Lets the operator pick, add, edit and remove the tractor, front implement and rear implement,
 * keeping three binding lists, the devices XML file and the controller's vehicle and
 * active-machine settings in step. The constructor loads the devices file into three lists and
 * binds them to combo boxes, each with a shared "none" placeholder at index 0. It then restores
 * each selection from the controller's vehicles. The selection handlers write the chosen device
 * and its ID back to the vehicles and the active machine, but only while initCombos is false. The
 * add and edit buttons open the offsets wizard and store the result in the devices file, keyed by
 * ID; a tractor or implement taken from settings is stored in the machine settings file instead.
 * _newDeviceSettings must be set before addDevice, and _editingType with _selDeviceSettings before
 * editDevice, because those methods and the XML update methods read these fields rather than
 * parameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Mivatix.Common;
using static Mivatix.Common.SettingsErrorHandler;
using Mivatix.Ext;
using Mivatix.Dbg;

using ObroRix.Wizards;
using static ObroRix.Wizards.wizDeviceOffsets;

namespace ObroRix.UserControls {
	/// <summary>
	/// Setup of devices and offsets of the installed devices.
	/// </summary>
	public class ucAntennaSetup : UserControl {
		/// <summary>
		/// Source of resources, colours, message boxes, the vehicles and the active machine
		/// settings; every read and write of device state outside the XML files goes through it.
		/// </summary>
		private readonly Controller appController;
		/// <summary>
		/// Tractor list bound to cmbTractors; after bindComboboxes its index 0 holds the shared
		/// placeholder.
		/// </summary>
		private BindingList<DeviceSettings> tractors;
		/// <summary>
		/// Front and rear implement lists both come from the implements node of the devices file
		/// and are split by ConnectionType.
		/// </summary>
		private BindingList<DeviceSettings> frontImplements;
		private BindingList<DeviceSettings> rearImplements;

		/// <summary>
		/// Chooses which file and which vehicle slot editDevice, updateSettingsXml and
		/// updateDevicesXml write to; the edit button handlers set it.
		/// </summary>
		private EditingType _editingType;
		/// <summary>
		/// Device being created by an add button; addDevice replaces it with the wizard's result,
		/// and the add methods give it a free ID.
		/// </summary>
		private DeviceSettings _newDeviceSettings;
		/// <summary>
		/// Device being edited; editDevice replaces it with the wizard's result, which
		/// updateSettingsXml or updateDevicesXml then serializes.
		/// </summary>
		private DeviceSettings _selDeviceSettings;
		
		/// <summary>
		/// True only inside bindComboboxes, so the SelectedIndexChanged events raised while
		/// rebinding refresh buttons without touching vehicle settings.
		/// </summary>
		private bool initCombos;


		/// <summary>
		/// The steps run in a fixed order: size, labels and images, then colours, then loading,
		/// binding and finally combo visibility, which reads the vehicles' use-from-devices flags.
		/// </summary>
		public ucAntennaSetup(Controller controller){
			InitializeComponent();
			
			appController = controller;
			
			// Set panel
			setSize();
			// setLabels runs before hideCombos, so with valid section control its implement name
			// is later overwritten.
			setLabels();
			setButtonImages();
			
			// Set colours
			appController.SetColors(this.Controls);
			// Devices are loaded before binding, which expects the three lists to exist.
			loadDevices();

			// Binding restores the saved selections and, through the handlers it calls, writes
			// them back to the vehicles and active machine.
			bindComboboxes();
			// Runs after binding; it changes visibility and button states but never the
			// selections.
			hideCombos();
		}
		
		
		/// <summary>
		/// showPanel moves the single panel to the origin and makes the control as tall as that
		/// panel.
		/// </summary>
		private void ucAntennaSetup_Load(object sender, EventArgs e) {
			// Show panel
			showPanel(pnlTractorImplementCombi);
		}
		
		
		/// <summary>
		/// Builds new list instances from the devices file; it runs once, from the constructor,
		/// before any binding exists.
		/// </summary>
		private void loadDevices(){
			// Parse errors are gathered here but not reported; a faulty node still yields a
			// DeviceSettings with whatever FromXmlNode set.
			var errors = new System.Collections.Generic.List<SettingsError>();
			tractors = new BindingList<DeviceSettings>();
			rearImplements = new BindingList<DeviceSettings>();
			frontImplements = new BindingList<DeviceSettings>();

			// With no devices file all three lists stay empty and only the placeholder rows appear
			// after binding.
			if (File.Exists(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml))) {
				XmlDocument doc = new XmlDocument();
				doc.Load(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
				
				// implements
				XmlNode implementsNode = doc.SelectSingleNode("devices/implements");
				if (implementsNode != null) {
					// ConnectionType decides the list: FrontImplement goes front, EHR and Hitch go
					// rear. Any other value is parsed but not shown.
					for (int i = 0; i < implementsNode.ChildNodes.Count; i++) {
						DeviceSettings ds = new DeviceSettings();
						ds.FromXmlNode(implementsNode.ChildNodes[i], errors);
						switch (ds.ConnectionType){
							case ImplementType.FrontImplement:	frontImplements.Add(ds);	break;
							case ImplementType.EHR:
							case ImplementType.Hitch:			rearImplements.Add(ds);		break;
						}
					}
				}
				
				// tractors
				XmlNode tractorsNode = doc.SelectSingleNode("devices/tractors");
				if (tractorsNode != null) {
					// Every child of the tractors node is added, whatever its ConnectionType.
					for (int i = 0; i < tractorsNode.ChildNodes.Count; i++) {
						DeviceSettings ds = new DeviceSettings();
						ds.FromXmlNode(tractorsNode.ChildNodes[i], errors);
						tractors.Add(ds);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Inserts the placeholder, binds each list to its combo, widens the drop-downs, then
		/// restores each selection from the controller's vehicles; it runs at construction and
		/// again after each edit of a devices-file entry.
		/// </summary>
		private void bindComboboxes(){
			// Set first so the events raised by assigning DataSource below only refresh button
			// states.
			initCombos = true;
			
            // A previous bind left the shared "none" placeholder (ID 0) at index 0; dropping it
            // first keeps repeated binds from stacking placeholders. A stored device with ID 0 at
            // the head of a list is dropped too.
            if (frontImplements.Count > 0 && frontImplements[0].ID == 0) frontImplements.RemoveAt(0);
            if (rearImplements.Count > 0 && rearImplements[0].ID == 0) rearImplements.RemoveAt(0);
            if (tractors.Count > 0 && tractors[0].ID == 0) tractors.RemoveAt(0);
			
			// Add <Keine> empty item as first item for (front) implement combobox
			var noValue = new DeviceSettings(){
				Name = string.Format("<{0}>", Controller.GetResourceString("lblNone"))
			};
			// One placeholder instance is shared by all three lists, so index 0 always means
			// "nothing selected" and handlers treat SelectedIndex > 0 as a real device.
			frontImplements.Insert(0, noValue);
			rearImplements.Insert(0, noValue);
			tractors.Insert(0, noValue);
			

			// bind tractors
			cmbTractors.DataSource = tractors;
			cmbTractors.DisplayMember = "Name";
			cmbTractors.ValueMember = "ID";

			// bind rearImplements
			cmbRearImplement.DataSource = rearImplements;
			cmbRearImplement.DisplayMember = "Name";
			cmbRearImplement.ValueMember = "ID";

			// bind frontImplements
			cmbFrontImplement.DataSource = frontImplements;
			cmbFrontImplement.DisplayMember = "Name";
			cmbFrontImplement.ValueMember = "ID";
			
			// Widths are measured after binding so Items already holds the devices and the
			// placeholder.
			adjustComboBoxDropDownWidth(cmbFrontImplement);
			adjustComboBoxDropDownWidth(cmbRearImplement);
			adjustComboBoxDropDownWidth(cmbTractors);

			// Cleared before the selections below so those handlers do write the chosen devices
			// back to the vehicles and active machine.
			initCombos = false;

			// Names, not IDs, locate the saved device, so of two devices with the same name
			// FindStringExact picks the first. The front selection is restored whenever a front
			// implement exists, with no use-from-devices check.
			string nameFront = appController.OrVehicles.myFrontImplement.Settings.Name;
			// FindStringExact returns -1 when the stored name is not in the list, leaving no item
			// selected; the handler then falls back to index 0.
			cmbFrontImplement.SelectedIndex = appController.OrVehicles.HasFrontImplement ? cmbFrontImplement.FindStringExact(nameFront) : 0;
			// Called directly because setting SelectedIndex to the value it already has raises no
			// event, yet button states and vehicle settings still need refreshing.
			cmbFrontImplement_SelectedIndexChanged(null, null);

			string nameTractor = appController.OrVehicles.myTractor.Settings.Name;
			// The tractor is looked up only when the vehicles use a tractor from the devices file;
			// otherwise index 0 is selected.
			cmbTractors.SelectedIndex = (appController.OrVehicles.HasTractor && appController.OrVehicles.UseTractorFromDevices) ? cmbTractors.FindStringExact(nameTractor) : 0;
			cmbTractors_SelectedIndexChanged(null, null);

			string nameRear = appController.OrVehicles.myRearImplement.Settings.Name;
			// With the rear implement taken from settings, index 0 is selected and the rear
			// handler writes nothing back, because it checks UseRearImplementFromDevices.
			cmbRearImplement.SelectedIndex = (appController.OrVehicles.UseRearImplementFromDevices && appController.OrVehicles.HasRearImplement) ? cmbRearImplement.FindStringExact(nameRear) : 0;
			cmbRearImplement_SelectedIndexChanged(null, null);
		}


		/// <summary>
		/// Shows the tractor and rear combos with their add and remove buttons only when the
		/// vehicles take those devices from the devices file; the front row is never hidden here.
		/// </summary>
		private void hideCombos(){
			// make visible, add & remove buttons
			cmbTractors.Visible = appController.OrVehicles.UseTractorFromDevices;
			btnAddTractor.Visible = cmbTractors.Visible;
			btnRemoveTractor.Visible = cmbTractors.Visible;

			// With the tractor from settings, the edit button is always usable and edits go to the
			// settings file.
			if (!cmbTractors.Visible){ // tractor values taken from settings
				btnEditTractor.Enabled = true;
				btnEditTractor.BackColor = Color.FromName("Maroon");
			}

			cmbRearImplement.Visible = appController.OrVehicles.UseRearImplementFromDevices;
			btnAddRear.Visible = cmbRearImplement.Visible;
			btnRemoveRear.Visible = cmbRearImplement.Visible;
			
			if (!cmbRearImplement.Visible){ // implement values taken from settings
                // With valid section control the implement is not editable here, and its label is
                // overwritten.
                if (appController.OrIBS.HasValidSectionControl) {
                    // Hide Edit button
                    btnEditRear.Visible = false;
                    lblImplementName.Text = "Section Control";
                }
                else {
                    // Show Edit button and implement values taken from settings
                    btnEditRear.Visible = true;
                    btnEditRear.Enabled = true;
                    btnEditRear.BackColor = Color.FromName("Maroon");
                }
			}
		}
		
		
		/// <summary>
		/// Matches by Name and touches only direct Panel children; every other panel is hidden, and
		/// the control's height follows the shown panel.
		/// </summary>
		private void showPanel(Control panel){
			// Show only selected panel
			foreach (Control c in Controls){
				if (c is Panel){
					if (c.Name.Equals(panel.Name)){
						c.Location = new System.Drawing.Point(0,0);
						c.Show();
						Height = c.Height;
					}
					else{
						c.Hide();
					}
				}
			}
		}
		
		
		/// <summary>
		/// Only the width follows the client area; the height is set later by showPanel.
		/// </summary>
		private void setSize(){
			Width = appController.ClientArea.Width;
		}
		
		
		private void setLabels(){
			// Cmb labels
			Label3.Text = Controller.GetResourceString("lblFrontImplement") + ":";
			Label5.Text = Controller.GetResourceString("lblTractor") + ":";
			Label16.Text = Controller.GetResourceString("lblRearImplement") + ":";
			
			// Ltt labels
			lblTractorName.Text = appController.OrSettings.ActiveMachine.Tractor.Name;
			// The implement label shows the machine's implement when auxiliary guidance is set,
			// main guidance is CenterShift, CenterShiftCan or HydraulicPlough, or main guidance is
			// CanModulePlough; otherwise the designer text is kept.
			if (!((appController.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.None) && (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.CenterShift) && (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.CenterShiftCan) && (appController.OrSettings.ActiveMachine.Guidance.Main != GuidanceType.HydraulicPlough)) || (appController.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough)){
				lblImplementName.Text = appController.OrSettings.ActiveMachine.Implement.Name; }
		}
		
		
		/// <summary>
		/// One bitmap per action is loaded and shared by the buttons of all three rows.
		/// </summary>
		private void setButtonImages(){
			// Geofence
			btnAddRear.Image = Controller.GetResourceBitmap("pPlus.png");
			btnAddFront.Image = btnAddRear.Image;
			btnAddTractor.Image = btnAddRear.Image;
			btnEditFront.Image = Controller.GetResourceBitmap("pEdit.png");
			btnEditRear.Image = btnEditFront.Image;
			btnEditTractor.Image = btnEditFront.Image;
			btnRemoveRear.Image = Controller.GetResourceBitmap("pDelete.png");
			btnRemoveFront.Image = btnRemoveRear.Image;
			btnRemoveTractor.Image = btnRemoveRear.Image;
		}
		

        /// <summary>
        /// Widens the drop-down to the widest item text, plus a scrollbar's width when the list
        /// holds more items than MaxDropDownItems. The width never shrinks below its current value.
        /// </summary>
        static void adjustComboBoxDropDownWidth(object sender) {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = (senderComboBox).DropDownWidth;
            // Measuring with the combo's own Graphics and Font gives widths in the same units as
            // the drawn text.
            Graphics g = senderComboBox.CreateGraphics();
            Font font = (senderComboBox).Font;
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            foreach (var item in ((ComboBox)sender).Items) {
                string str;
                // The exact type is compared, so a subclass of DeviceSettings falls through to the
                // string cast.
                if (item.GetType() == typeof(DeviceSettings)) {
                    str = ((DeviceSettings)item).Name;
                }
                else {
                    // Any item that is neither a DeviceSettings nor a string throws an
                    // InvalidCastException here.
                    str = (string)item;
                }

                // The measured width is truncated; a name measuring 250.6 pixels gives 250, plus
                // the scrollbar width when the list scrolls.
                int newWidth = (int)g.MeasureString(str, font).Width + vertScrollBarWidth;

                if (width < newWidth) {
                    width = newWidth;
                }
            }

            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Frame drawing is delegated to the controller, keyed by the panel's name.
        /// </summary>
        private void pnlTractorImplementCombi_Paint(object sender, PaintEventArgs e){
			// Draw frame
			appController.PaintPanel(pnlTractorImplementCombi, e, "pnlTractorImplementCombi");
		}
		
		
		/// <summary>
		/// Assigns a free tractor ID, appends the device to the tractors node of the given document
		/// and adds it to the bound list; addDevice saves the document afterwards.
		/// </summary>
		private void addTractorToDevicesXml(XmlDocument doc){
			// Find free ID
			_newDeviceSettings.ID = 0;
			int[] ids = new int[tractors.Count];
			for (int i=0; i < tractors.Count; i++){ ids[i] = tractors[i].ID; }
			// Picks the smallest positive ID not in use. Example: IDs {0, 1, 2, 4} give 3; an
			// empty list gives 1. The placeholder's 0 is never reused because counting starts at
			// 1.
			do { _newDeviceSettings.ID++; } while (Array.IndexOf(ids, _newDeviceSettings.ID) != -1);

			// Add new device to devices.xml
			XmlNode node = doc.SelectSingleNode("//devices/tractors");
			// Without a tractors node the device still joins the list but not the file.
			if (node != null){
				node.AppendChild(_newDeviceSettings.ToXmlElement(doc));
			}

			// Add to config list
			tractors.Add(_newDeviceSettings);
		}
		
		
		/// <summary>
		/// Same steps as addTractorToDevicesXml, for the implements node and the front or rear
		/// list.
		/// </summary>
		private void addImplementToDevicesXml(XmlDocument doc){
			// Find free ID
			_newDeviceSettings.ID = 0;
			// Front and rear implements share one ID range in the implements node, so both lists
			// are searched. Example: front {0, 1}, rear {0, 2} give 3.
			int[] ids = new int[frontImplements.Count + rearImplements.Count];
			for (int i=0; i < frontImplements.Count; i++){ ids[i] = frontImplements[i].ID; }
			for (int i=0; i < rearImplements.Count; i++){ ids[frontImplements.Count + i] = rearImplements[i].ID; }
			do { _newDeviceSettings.ID++; } while (Array.IndexOf(ids, _newDeviceSettings.ID) != -1);

			// Add new device to devices.xml
			XmlNode node = doc.SelectSingleNode("//devices/implements");
			// Without an implements node the device still joins a list but not the file.
			if (node != null){
				node.AppendChild(_newDeviceSettings.ToXmlElement(doc));
			}

			// Add to config list
			switch (_newDeviceSettings.ConnectionType){
				// A ConnectionType other than FrontImplement, EHR or Hitch is written to the file
				// but joins neither list.
				case ImplementType.FrontImplement:	frontImplements.Add(_newDeviceSettings);	break;
				case ImplementType.EHR:
				case ImplementType.Hitch:			rearImplements.Add(_newDeviceSettings);		break;
			}
		}
		
		
		/// <summary>
		/// Reloads the devices file from disk, removes the tractor element with the given ID and
		/// saves. When no such element exists the file is left untouched; the bound lists are not
		/// changed here.
		/// </summary>
		private static void removeTractorFromXml(int tractorId){
			XmlDocument doc = new XmlDocument();
			doc.Load(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
			
			XmlNode parent = doc.SelectSingleNode("//tractors");
			// The ID comes from an int, so the XPath text stays well formed. Only the first
			// matching tractor is removed.
			XmlNode node = doc.SelectSingleNode(string.Format("//tractor[@ID='{0}']", tractorId));
			// parent is the first tractors element in the document and node the first tractor with
			// the ID; RemoveChild requires node to be a direct child of parent.
			if (parent != null && node != null){
				parent.RemoveChild(node);
				doc.Save(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
			}
		}
		
		
		/// <summary>
		/// Same as removeTractorFromXml, for the implements node and implement elements, shared by
		/// front and rear devices.
		/// </summary>
		private static void removeImplementFromXml(int implementId){
			XmlDocument doc = new XmlDocument();
			doc.Load(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
			
			XmlNode parent = doc.SelectSingleNode("//implements");
			XmlNode node = doc.SelectSingleNode(string.Format("//implement[@ID='{0}']", implementId));
			if (parent != null && node != null){
				parent.RemoveChild(node);
				doc.Save(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
			}
		}
		
		
		/// <summary>
		/// Writes _selDeviceSettings into the machine settings file under its first machine
		/// element. TractorFromSettings replaces the tractor child, and any other editing type the
		/// implement child. Without a machine element it returns without a message.
		/// </summary>
		private void updateSettingsXml(){
			string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings);
			XmlDocument doc = new XmlDocument();
			doc.Load(path);

			XmlNode machineNode = doc.SelectSingleNode("//machine");
			if (machineNode == null){ return; }

			XmlNode deviceNode;
			switch (_editingType){
				case EditingType.TractorFromSettings:	deviceNode = machineNode.SelectSingleNode("tractor");	break;
				default:								deviceNode = machineNode.SelectSingleNode("implement");	break;
			}

			if (deviceNode != null){
				// The whole tractor or implement element is replaced with the edited settings.
				// When it is missing, a warning is shown and nothing is saved.
				machineNode.ReplaceChild(_selDeviceSettings.ToXmlElement(doc), deviceNode);
				doc.Save(path);
			}
			else{
				appController.ShowMessageBox("msgInvalidXmlFile", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				appController.OrDebug.Write("Failed to save offsets to settings.xml", EntryType.Warning, EntryId.PL_PRIORITY_MINIMUM);
			}
		}
		
		
		/// <summary>
		/// Replaces the device's element in the devices file with the serialized
		/// _selDeviceSettings; the lookup uses the ID after editing, so the element is found only
		/// if the wizard kept that ID.
		/// </summary>
		private void updateDevicesXml(){
			string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml);
			XmlDocument doc = new XmlDocument();
			doc.Load(path);

			XmlNode parent, node;
			// Any editing type other than TractorFromDevices is stored under implements, keyed by
			// the device ID.
			if (_editingType == EditingType.TractorFromDevices){
				parent = doc.SelectSingleNode("//tractors");
				node = doc.SelectSingleNode(string.Format("//tractor[@ID='{0}']", _selDeviceSettings.ID));
			}
			else{
				parent = doc.SelectSingleNode("//implements");
				node = doc.SelectSingleNode(string.Format("//implement[@ID='{0}']", _selDeviceSettings.ID));
			}

			if (parent != null && node != null){
				parent.ReplaceChild(_selDeviceSettings.ToXmlElement(doc), node);
				doc.Save(path);
			}
			else{
				appController.ShowMessageBox("msgInvalidXmlFile", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				appController.OrDebug.Write("Failed to save changes to devices.xml", EntryType.Warning, EntryId.PL_PRIORITY_MINIMUM);
			}
		}
		
		
		/// <summary>
		/// Opens the offsets wizard on _newDeviceSettings with the current _editingType. On OK it
		/// makes sure the devices file exists, adds the device with a free ID to the file and the
		/// right list, saves and returns true. Cancel returns false and changes nothing.
		/// </summary>
		private bool addDevice(){
			wizDeviceOffsets frmDeviceSetup = new wizDeviceOffsets(appController){
				Type = _editingType,
				Settings = _newDeviceSettings
			};

			if (frmDeviceSetup.ShowDialog() == DialogResult.OK){
				// The wizard's Settings replaces the field, so the add methods and the caller's
				// name lookup use the wizard's result.
				_newDeviceSettings = frmDeviceSetup.Settings;
				
				XmlDocument doc = new XmlDocument();
				// The file is created with empty tractors and implements nodes so the add methods
				// below find their parent node. The stream is closed before the final Save, which
				// reopens the path.
				if (!File.Exists(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml))) {
					FileStream file = File.Create(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
					
					// Create base nodes
					doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
					XmlElement root = doc.CreateElement("devices");
					root.AppendChild(doc.CreateElement("tractors"));
					root.AppendChild(doc.CreateElement("implements"));
					doc.AppendChild(root);
					
					doc.Save(file);
					file.Close();
				}
				else { 
					doc.Load(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
				}
				
				// IsTractor picks the node; an implement goes to the implements node and then to a
				// list by its ConnectionType.
				if (_newDeviceSettings.IsTractor) {
					addTractorToDevicesXml(doc);
				}
				else {
					addImplementToDevicesXml(doc);
				}
				
				// Save xml document
				doc.Save(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.DevicesXml));
				return true;
			}
			else { return false; }
		}
		
		
		/// <summary>
		/// Opens the wizard on _selDeviceSettings. On OK the edited device goes to a vehicle slot
		/// and then, by _editingType, either to the active machine and settings file or to the
		/// bound list and devices file. Cancel leaves everything unchanged.
		/// </summary>
		private void editDevice(){
			wizDeviceOffsets frmDeviceSetup = new wizDeviceOffsets(appController){
				Type = _editingType,
				Settings = _selDeviceSettings
			};

			if (frmDeviceSetup.ShowDialog() == DialogResult.OK){
				_selDeviceSettings = frmDeviceSetup.Settings;
				switch (_editingType){
					case EditingType.TractorFromSettings:
						// Both the vehicle and the active machine get the edited object before the
						// settings file is rewritten.
						appController.OrVehicles.myTractor.Settings = _selDeviceSettings;
						appController.OrSettings.ActiveMachine.Tractor = _selDeviceSettings;
						lblTractorName.Text = appController.OrSettings.ActiveMachine.Tractor.Name;
						updateSettingsXml();
						break;
						
					case EditingType.TractorFromDevices:
						appController.OrVehicles.myTractor.Settings = _selDeviceSettings;
						// Index 0 is the placeholder and is never replaced; -1 means the selected
						// item is gone from the list.
						int itemID = tractors.IndexOf((DeviceSettings)cmbTractors.SelectedItem);
						if (itemID > 0){ tractors[itemID] = _selDeviceSettings; }
						// Rebinding resets the combos and reapplies the selection by name from the
						// vehicle settings set just above.
						bindComboboxes();
						// Runs after rebinding; it reads only _selDeviceSettings and _editingType,
						// not the combos.
						updateDevicesXml();
						break;
						
					case EditingType.ImplementFromSettings:
						// The implement from settings is always treated as rear and goes to the
						// rear vehicle slot.
						appController.OrVehicles.myRearImplement.Settings = _selDeviceSettings;
						appController.OrSettings.ActiveMachine.Implement = _selDeviceSettings;
						lblImplementName.Text = appController.OrSettings.ActiveMachine.Implement.Name;
						updateSettingsXml();
						break;
						
					case EditingType.ImplementFromDevices:
						if (_selDeviceSettings.IsFrontImplement){
							// The device's own front flag picks the list, not the combo that
							// opened the edit.
							appController.OrVehicles.myFrontImplement.Settings = _selDeviceSettings;
							// SelectedItem is read before bindComboboxes, which resets and
							// reselects the combos.
							itemID = frontImplements.IndexOf((DeviceSettings)cmbFrontImplement.SelectedItem);
							if (itemID > 0){ frontImplements[itemID] = _selDeviceSettings; }
							bindComboboxes();
						}
						else{
							appController.OrVehicles.myRearImplement.Settings = _selDeviceSettings;
							itemID = rearImplements.IndexOf((DeviceSettings)cmbRearImplement.SelectedItem);
							if (itemID > 0){ rearImplements[itemID] = _selDeviceSettings; }
							bindComboboxes();
						}
						updateDevicesXml();
						break;
				}
			}
		}
		
		
		/// <summary>
		/// Serves both the combo event and direct calls with null arguments, which are never read.
		/// Unlike the rear and tractor handlers, it writes the selection back without checking any
		/// use-from-devices flag.
		/// </summary>
		private void cmbFrontImplement_SelectedIndexChanged(object sender, System.EventArgs e){
			// When the combo is hidden the buttons stay enabled, because they then act on the
			// device from the settings file.
			bool visible = (!cmbFrontImplement.Visible || cmbFrontImplement.SelectedIndex > 0);
			btnEditFront.Enabled = visible;
			btnRemoveFront.Enabled = visible;
			// Maroon marks an enabled button and DimGray a disabled one, the same colours
			// hideCombos uses.
			btnEditFront.BackColor = visible ? Color.FromName("Maroon") : Color.FromName("DimGray");
			btnRemoveFront.BackColor = visible ? Color.FromName("Maroon") : Color.FromName("DimGray");

			// While binding, only button states change; vehicle and machine settings are left
			// alone.
			if (initCombos){return;}
			if (cmbFrontImplement.SelectedItem == null) {
				// A null selection, for example after its item was removed, falls back to the
				// placeholder and raises this handler again.
				cmbFrontImplement.SelectedIndex = 0;
			}
			else {
				// The placeholder is written too: index 0 sets the front implement to it and
				// FrontImplementId to 0.
				appController.OrVehicles.myFrontImplement.Settings = (DeviceSettings) cmbFrontImplement.SelectedItem;
				appController.OrSettings.ActiveMachine.AttachedDevices.FrontImplementId = appController.OrVehicles.myFrontImplement.Settings.ID;
			}
		}
		
		
		/// <summary>
		/// Same button logic as the front handler; the selection is written back only when the rear
		/// implement comes from the devices file.
		/// </summary>
		private void cmbRearImplement_SelectedIndexChanged(object sender, System.EventArgs e){
			bool visible = (!cmbRearImplement.Visible || cmbRearImplement.SelectedIndex > 0);
			btnEditRear.Enabled = visible;
			btnRemoveRear.Enabled = visible;
			btnEditRear.BackColor = visible ? Color.FromName("Maroon") : Color.FromName("DimGray");
			btnRemoveRear.BackColor = visible ? Color.FromName("Maroon") : Color.FromName("DimGray");

			if (initCombos){return;}
			if (cmbRearImplement.SelectedItem == null) {
				cmbRearImplement.SelectedIndex = 0;
			} else if (appController.OrVehicles.UseRearImplementFromDevices) {
				appController.OrVehicles.myRearImplement.Settings = (DeviceSettings) cmbRearImplement.SelectedItem;
				appController.OrSettings.ActiveMachine.AttachedDevices.RearImplementId = appController.OrVehicles.myRearImplement.Settings.ID;
			}
		}
		
		
		private void cmbTractors_SelectedIndexChanged(object sender, System.EventArgs e){
			bool visible = (!cmbTractors.Visible || cmbTractors.SelectedIndex > 0);
			btnEditTractor.Enabled = visible;
			btnRemoveTractor.Enabled = visible;
			btnEditTractor.BackColor = visible ? Color.FromName("Maroon") : Color.FromName("DimGray");
			btnRemoveTractor.BackColor = visible ? Color.FromName("Maroon") : Color.FromName("DimGray");

			if (initCombos){return;}
			if (cmbTractors.SelectedItem == null) {
				// As in the implement handlers, a null selection falls back to the placeholder.
				cmbTractors.SelectedIndex = 0;
			} else if (appController.OrVehicles.UseTractorFromDevices) {
				// Writes back only when the tractor comes from the devices file; with index 0 that
				// stores the placeholder and TractorId 0.
				appController.OrVehicles.myTractor.Settings = (DeviceSettings) cmbTractors.SelectedItem;
				appController.OrSettings.ActiveMachine.AttachedDevices.TractorId = appController.OrVehicles.myTractor.Settings.ID;
			}
		}


		/// <summary>
		/// The default name numbers the device by the combo's item count, which includes the
		/// placeholder: with two front implements listed the name ends in 3.
		/// </summary>
		private void btnAddFront_Click(object sender, System.EventArgs e){
			_newDeviceSettings = new DeviceSettings(){
				Type = DeviceType.Implement,
				ConnectionType = ImplementType.FrontImplement,
				Name = string.Format("{0} {1}", Controller.GetResourceString("lblFrontImplement"), cmbFrontImplement.Items.Count)
			};

			if (addDevice()){
				// Name lookup is used because the combos are sorted, so the new item's index is
				// not its list position.
				cmbFrontImplement.SelectedIndex = cmbFrontImplement.FindStringExact(_newDeviceSettings.Name);
				// As in bindComboboxes, called directly so buttons and vehicle settings refresh
				// even when the index did not change.
				cmbFrontImplement_SelectedIndexChanged(null, null);
			}
		}
		
		
		/// <summary>
		/// New rear devices default to Hitch, so addImplementToDevicesXml puts them in the rear
		/// list.
		/// </summary>
		private void btnAddRear_Click(object sender, System.EventArgs e){
			_newDeviceSettings = new DeviceSettings(){
				ConnectionType = ImplementType.Hitch,
				Type = DeviceType.RearImplement,
				Name = string.Format("{0} {1}", Controller.GetResourceString("lblRearImplement"), cmbRearImplement.Items.Count)
			};

			if (addDevice()){
				cmbRearImplement.SelectedIndex = cmbRearImplement.FindStringExact(_newDeviceSettings.Name);
				cmbRearImplement_SelectedIndexChanged(null, null);
			}
		}
		
		
		/// <summary>
		/// No ConnectionType is set; addDevice routes the device to the tractors node by IsTractor.
		/// </summary>
		private void btnAddTractor_Click(object sender, System.EventArgs e){
			_newDeviceSettings = new DeviceSettings(){
				Type = DeviceType.Tractor,
				Name = string.Format("{0} {1}", Controller.GetResourceString("lblTractor"), cmbTractors.Items.Count)
			};

			if (addDevice()){
				cmbTractors.SelectedIndex = cmbTractors.FindStringExact(_newDeviceSettings.Name);
				cmbTractors_SelectedIndexChanged(null, null);
			}
		}
		
		
		/// <summary>
		/// Always edits from the devices file, since the front combo is never hidden; at index 0
		/// the handler has disabled this button.
		/// </summary>
		private void btnEditFront_Click(object sender, System.EventArgs e){
			_editingType = EditingType.ImplementFromDevices;
			_selDeviceSettings = (DeviceSettings) cmbFrontImplement.SelectedItem;
			editDevice();
		}
		
		
		/// <summary>
		/// A hidden combo means the tractor comes from the settings file, so the active machine's
		/// tractor is edited and saved there.
		/// </summary>
		private void btnEditTractor_Click(object sender, System.EventArgs e){
			if (cmbTractors.Visible){
				_editingType = EditingType.TractorFromDevices;
				_selDeviceSettings = (DeviceSettings) cmbTractors.SelectedItem;
			}
			else {
				_editingType = EditingType.TractorFromSettings;
				_selDeviceSettings = appController.OrSettings.ActiveMachine.Tractor;
			}
			editDevice();
		}
		
		
		/// <summary>
		/// As for the tractor, a hidden combo switches editing to the active machine's implement
		/// from the settings file.
		/// </summary>
		private void btnEditRear_Click(object sender, EventArgs e) {
			if (cmbRearImplement.Visible){
				_editingType = EditingType.ImplementFromDevices;
				_selDeviceSettings = (DeviceSettings) cmbRearImplement.SelectedItem;
			}
			else {
				_editingType = EditingType.ImplementFromSettings;
				_selDeviceSettings = appController.OrSettings.ActiveMachine.Implement;
			}
			editDevice();
		}
		
		
		/// <summary>
		/// Asks for confirmation first; any answer but Yes leaves list and file unchanged.
		/// </summary>
		private void btnRemoveFront_Click(object sender, EventArgs e){
			DialogResult result = appController.ShowMessageBox("msgDeleteImplement", null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (result == DialogResult.Yes){
				DeviceSettings settings = (DeviceSettings) cmbFrontImplement.SelectedItem;
				// The list is changed before the file; a device missing from the file is removed
				// from the list only.
				frontImplements.Remove(settings);
				// Called directly so the buttons and the front vehicle settings follow whatever
				// selection the removal left.
				cmbFrontImplement_SelectedIndexChanged(null, null);
				// Front and rear share the implements node, so one removal method serves both.
				removeImplementFromXml(settings.ID);
			}
		}
		
		
		private void btnRemoveRear_Click(object sender, EventArgs e){
			DialogResult result = appController.ShowMessageBox("msgDeleteImplement", null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (result == DialogResult.Yes){
				DeviceSettings settings = (DeviceSettings) cmbRearImplement.SelectedItem;
				rearImplements.Remove(settings);
				cmbRearImplement_SelectedIndexChanged(null, null);
				removeImplementFromXml(settings.ID);
			}
		}
		
		
		private void btnRemoveTractor_Click(object sender, System.EventArgs e){
			DialogResult result = appController.ShowMessageBox("msgDeleteTractor", null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (result == DialogResult.Yes){
				DeviceSettings settings = (DeviceSettings) cmbTractors.SelectedItem;
				// The index is taken before Remove, because the removal changes the combo's
				// selection.
				int index = cmbTractors.SelectedIndex;
				tractors.Remove(settings);
				// Mono leaves no item selected after the removal; .NET moves to the item at the same place
				cmbTractors.SelectedIndex = Math.Min(index, tractors.Count - 1);
				cmbTractors_SelectedIndexChanged(null, null);
				// The file is updated last, using the ID of the already removed object.
				removeTractorFromXml(settings.ID);
			}
		}
		
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Releases the designer's component container when disposing, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The only Panel child, so showPanel always shows this one; it holds every combo, label
		/// and button.
		/// </summary>
		private System.Windows.Forms.Panel pnlTractorImplementCombi;
		internal System.Windows.Forms.ComboBox cmbFrontImplement;
		internal System.Windows.Forms.ComboBox cmbRearImplement;
		internal System.Windows.Forms.Label Label16;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Button btnEditRear;
		internal System.Windows.Forms.Button btnEditTractor;
		internal System.Windows.Forms.Button btnEditFront;
		internal System.Windows.Forms.Button btnRemoveRear;
		internal System.Windows.Forms.Button btnAddRear;
		internal System.Windows.Forms.Button btnRemoveFront;
		internal System.Windows.Forms.Button btnAddFront;
		internal System.Windows.Forms.Label lblTractorName;
		internal System.Windows.Forms.Label lblImplementName;
		internal System.Windows.Forms.ComboBox cmbTractors;
		internal System.Windows.Forms.Button btnRemoveTractor;
		internal System.Windows.Forms.Button btnAddTractor;
		
		//Required by the Windows Form Designer
		private void InitializeComponent() {
			this.pnlTractorImplementCombi = new System.Windows.Forms.Panel();
			this.cmbTractors = new System.Windows.Forms.ComboBox();
			this.cmbRearImplement = new System.Windows.Forms.ComboBox();
			this.cmbFrontImplement = new System.Windows.Forms.ComboBox();
			this.Label16 = new System.Windows.Forms.Label();
			this.lblImplementName = new System.Windows.Forms.Label();
			this.lblTractorName = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.btnRemoveRear = new System.Windows.Forms.Button();
			this.btnAddRear = new System.Windows.Forms.Button();
			this.btnRemoveTractor = new System.Windows.Forms.Button();
			this.btnRemoveFront = new System.Windows.Forms.Button();
			this.btnAddTractor = new System.Windows.Forms.Button();
			this.btnEditRear = new System.Windows.Forms.Button();
			this.btnAddFront = new System.Windows.Forms.Button();
			this.btnEditTractor = new System.Windows.Forms.Button();
			this.btnEditFront = new System.Windows.Forms.Button();
			this.pnlTractorImplementCombi.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTractorImplementCombi
			// 
			this.pnlTractorImplementCombi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTractorImplementCombi.Controls.Add(this.cmbTractors);
			this.pnlTractorImplementCombi.Controls.Add(this.cmbRearImplement);
			this.pnlTractorImplementCombi.Controls.Add(this.cmbFrontImplement);
			this.pnlTractorImplementCombi.Controls.Add(this.Label16);
			this.pnlTractorImplementCombi.Controls.Add(this.lblImplementName);
			this.pnlTractorImplementCombi.Controls.Add(this.lblTractorName);
			this.pnlTractorImplementCombi.Controls.Add(this.Label5);
			this.pnlTractorImplementCombi.Controls.Add(this.Label3);
			this.pnlTractorImplementCombi.Controls.Add(this.btnRemoveRear);
			this.pnlTractorImplementCombi.Controls.Add(this.btnAddRear);
			this.pnlTractorImplementCombi.Controls.Add(this.btnRemoveTractor);
			this.pnlTractorImplementCombi.Controls.Add(this.btnRemoveFront);
			this.pnlTractorImplementCombi.Controls.Add(this.btnAddTractor);
			this.pnlTractorImplementCombi.Controls.Add(this.btnEditRear);
			this.pnlTractorImplementCombi.Controls.Add(this.btnAddFront);
			this.pnlTractorImplementCombi.Controls.Add(this.btnEditTractor);
			this.pnlTractorImplementCombi.Controls.Add(this.btnEditFront);
			this.pnlTractorImplementCombi.Location = new System.Drawing.Point(0, 0);
			this.pnlTractorImplementCombi.Name = "pnlTractorImplementCombi";
			this.pnlTractorImplementCombi.Size = new System.Drawing.Size(600, 212);
			this.pnlTractorImplementCombi.TabIndex = 3;
			this.pnlTractorImplementCombi.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTractorImplementCombi_Paint);
			// 
			// cmbTractors
			// 
			this.cmbTractors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTractors.BackColor = System.Drawing.SystemColors.Window;
			this.cmbTractors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTractors.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbTractors.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbTractors.FormattingEnabled = true;
			this.cmbTractors.Location = new System.Drawing.Point(160, 93);
			this.cmbTractors.Name = "cmbTractors";
			this.cmbTractors.Size = new System.Drawing.Size(227, 32);
			this.cmbTractors.Sorted = true;
			this.cmbTractors.TabIndex = 68;
			this.cmbTractors.SelectedIndexChanged += new System.EventHandler(this.cmbTractors_SelectedIndexChanged);
			// 
			// cmbRearImplement
			// 
			this.cmbRearImplement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRearImplement.BackColor = System.Drawing.SystemColors.Window;
			this.cmbRearImplement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRearImplement.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbRearImplement.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbRearImplement.FormattingEnabled = true;
			this.cmbRearImplement.Location = new System.Drawing.Point(160, 147);
			this.cmbRearImplement.Name = "cmbRearImplement";
			this.cmbRearImplement.Size = new System.Drawing.Size(227, 32);
			this.cmbRearImplement.Sorted = true;
			this.cmbRearImplement.TabIndex = 68;
			this.cmbRearImplement.SelectedIndexChanged += new System.EventHandler(this.cmbRearImplement_SelectedIndexChanged);
			// 
			// cmbFrontImplement
			// 
			this.cmbFrontImplement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbFrontImplement.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFrontImplement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFrontImplement.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbFrontImplement.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFrontImplement.FormattingEnabled = true;
			this.cmbFrontImplement.Location = new System.Drawing.Point(161, 39);
			this.cmbFrontImplement.Name = "cmbFrontImplement";
			this.cmbFrontImplement.Size = new System.Drawing.Size(227, 32);
			this.cmbFrontImplement.Sorted = true;
			this.cmbFrontImplement.TabIndex = 68;
			this.cmbFrontImplement.SelectedIndexChanged += new System.EventHandler(this.cmbFrontImplement_SelectedIndexChanged);
			// 
			// Label16
			// 
			this.Label16.BackColor = System.Drawing.SystemColors.Control;
			this.Label16.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label16.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.Label16.Location = new System.Drawing.Point(9, 150);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(145, 26);
			this.Label16.TabIndex = 66;
			this.Label16.Text = "Werktuig Achteraan:";
			this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblImplementName
			// 
			this.lblImplementName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblImplementName.AutoEllipsis = true;
			this.lblImplementName.BackColor = System.Drawing.SystemColors.Control;
			this.lblImplementName.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImplementName.ForeColor = System.Drawing.Color.Black;
			this.lblImplementName.Location = new System.Drawing.Point(160, 150);
			this.lblImplementName.Name = "lblImplementName";
			this.lblImplementName.Size = new System.Drawing.Size(228, 26);
			this.lblImplementName.TabIndex = 66;
			this.lblImplementName.Text = "ObroRix Twin";
			this.lblImplementName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTractorName
			// 
			this.lblTractorName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTractorName.AutoEllipsis = true;
			this.lblTractorName.BackColor = System.Drawing.SystemColors.Control;
			this.lblTractorName.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTractorName.ForeColor = System.Drawing.Color.Black;
			this.lblTractorName.Location = new System.Drawing.Point(160, 96);
			this.lblTractorName.Name = "lblTractorName";
			this.lblTractorName.Size = new System.Drawing.Size(228, 26);
			this.lblTractorName.TabIndex = 66;
			this.lblTractorName.Text = "SAME EXPLORER 80";
			this.lblTractorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label5
			// 
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label5.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.Label5.Location = new System.Drawing.Point(9, 96);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(145, 26);
			this.Label5.TabIndex = 66;
			this.Label5.Text = "Trekker:";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label3.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.Label3.Location = new System.Drawing.Point(9, 42);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(145, 26);
			this.Label3.TabIndex = 66;
			this.Label3.Text = "Werktuig Vooraan:";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnRemoveRear
			// 
			this.btnRemoveRear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveRear.BackColor = System.Drawing.Color.Maroon;
			this.btnRemoveRear.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemoveRear.ForeColor = System.Drawing.Color.White;
			this.btnRemoveRear.Location = new System.Drawing.Point(467, 141);
			this.btnRemoveRear.Name = "btnRemoveRear";
			this.btnRemoveRear.Size = new System.Drawing.Size(48, 48);
			this.btnRemoveRear.TabIndex = 78;
			this.btnRemoveRear.UseVisualStyleBackColor = false;
			this.btnRemoveRear.Click += new System.EventHandler(this.btnRemoveRear_Click);
			// 
			// btnAddRear
			// 
			this.btnAddRear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddRear.BackColor = System.Drawing.Color.Maroon;
			this.btnAddRear.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddRear.ForeColor = System.Drawing.Color.White;
			this.btnAddRear.Location = new System.Drawing.Point(531, 141);
			this.btnAddRear.Name = "btnAddRear";
			this.btnAddRear.Size = new System.Drawing.Size(48, 48);
			this.btnAddRear.TabIndex = 78;
			this.btnAddRear.UseVisualStyleBackColor = false;
			this.btnAddRear.Click += new System.EventHandler(this.btnAddRear_Click);
			// 
			// btnRemoveTractor
			// 
			this.btnRemoveTractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveTractor.BackColor = System.Drawing.Color.Maroon;
			this.btnRemoveTractor.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemoveTractor.ForeColor = System.Drawing.Color.White;
			this.btnRemoveTractor.Location = new System.Drawing.Point(467, 87);
			this.btnRemoveTractor.Name = "btnRemoveTractor";
			this.btnRemoveTractor.Size = new System.Drawing.Size(48, 48);
			this.btnRemoveTractor.TabIndex = 78;
			this.btnRemoveTractor.UseVisualStyleBackColor = false;
			this.btnRemoveTractor.Click += new System.EventHandler(this.btnRemoveTractor_Click);
			// 
			// btnRemoveFront
			// 
			this.btnRemoveFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveFront.BackColor = System.Drawing.Color.Maroon;
			this.btnRemoveFront.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemoveFront.ForeColor = System.Drawing.Color.White;
			this.btnRemoveFront.Location = new System.Drawing.Point(467, 33);
			this.btnRemoveFront.Name = "btnRemoveFront";
			this.btnRemoveFront.Size = new System.Drawing.Size(48, 48);
			this.btnRemoveFront.TabIndex = 78;
			this.btnRemoveFront.UseVisualStyleBackColor = false;
			this.btnRemoveFront.Click += new System.EventHandler(this.btnRemoveFront_Click);
			// 
			// btnAddTractor
			// 
			this.btnAddTractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddTractor.BackColor = System.Drawing.Color.Maroon;
			this.btnAddTractor.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddTractor.ForeColor = System.Drawing.Color.White;
			this.btnAddTractor.Location = new System.Drawing.Point(531, 87);
			this.btnAddTractor.Name = "btnAddTractor";
			this.btnAddTractor.Size = new System.Drawing.Size(48, 48);
			this.btnAddTractor.TabIndex = 78;
			this.btnAddTractor.UseVisualStyleBackColor = false;
			this.btnAddTractor.Click += new System.EventHandler(this.btnAddTractor_Click);
			// 
			// btnEditRear
			// 
			this.btnEditRear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditRear.BackColor = System.Drawing.Color.Maroon;
			this.btnEditRear.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditRear.ForeColor = System.Drawing.Color.White;
			this.btnEditRear.Location = new System.Drawing.Point(403, 141);
			this.btnEditRear.Name = "btnEditRear";
			this.btnEditRear.Size = new System.Drawing.Size(48, 48);
			this.btnEditRear.TabIndex = 78;
			this.btnEditRear.UseVisualStyleBackColor = false;
			this.btnEditRear.Click += new System.EventHandler(this.btnEditRear_Click);
			// 
			// btnAddFront
			// 
			this.btnAddFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddFront.BackColor = System.Drawing.Color.Maroon;
			this.btnAddFront.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddFront.ForeColor = System.Drawing.Color.White;
			this.btnAddFront.Location = new System.Drawing.Point(531, 33);
			this.btnAddFront.Name = "btnAddFront";
			this.btnAddFront.Size = new System.Drawing.Size(48, 48);
			this.btnAddFront.TabIndex = 78;
			this.btnAddFront.UseVisualStyleBackColor = false;
			this.btnAddFront.Click += new System.EventHandler(this.btnAddFront_Click);
			// 
			// btnEditTractor
			// 
			this.btnEditTractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditTractor.BackColor = System.Drawing.Color.Maroon;
			this.btnEditTractor.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditTractor.ForeColor = System.Drawing.Color.White;
			this.btnEditTractor.Location = new System.Drawing.Point(403, 87);
			this.btnEditTractor.Name = "btnEditTractor";
			this.btnEditTractor.Size = new System.Drawing.Size(48, 48);
			this.btnEditTractor.TabIndex = 78;
			this.btnEditTractor.UseVisualStyleBackColor = false;
			this.btnEditTractor.Click += new System.EventHandler(this.btnEditTractor_Click);
			// 
			// btnEditFront
			// 
			this.btnEditFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditFront.BackColor = System.Drawing.Color.Maroon;
			this.btnEditFront.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditFront.ForeColor = System.Drawing.Color.White;
			this.btnEditFront.Location = new System.Drawing.Point(403, 33);
			this.btnEditFront.Name = "btnEditFront";
			this.btnEditFront.Size = new System.Drawing.Size(48, 48);
			this.btnEditFront.TabIndex = 78;
			this.btnEditFront.UseVisualStyleBackColor = false;
			this.btnEditFront.Click += new System.EventHandler(this.btnEditFront_Click);
			// 
			// ucAntennaSetup
			// 
			this.Controls.Add(this.pnlTractorImplementCombi);
			this.Name = "ucAntennaSetup";
			this.Size = new System.Drawing.Size(600, 245);
			this.Load += new System.EventHandler(this.ucAntennaSetup_Load);
			this.pnlTractorImplementCombi.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
