/*
 * Manages one recorded task at a time: it fills a shared sample from vehicle, GPS, sensor and
 * raster inputs and passes it to the active Task, pauses or continues recording from the implement
 * switch, and writes the task files and its entry in the field file on save. Load creates
 * ActiveTask and subscribes to its status changes, while Save or a failed Load clears it, and
 * several entry points return early while it is null. A change to Stopped or Pauzed may start a
 * background save, at most about once a minute, and SyncRoot is held around sample storage, pause,
 * continue and saving. Part field properties and task defaults live in a separate register XML
 * file, which is loaded with fallback to a .bak copy.
 */
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Gfx;
using Mivatix.Reg;
using Mivatix.Scm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ObroRix.Classes
{
    public class TaskController
    {
        /// <summary>
        /// Byte flags written into the sample's SteeringMode and OperationMode fields.
        /// </summary>
        private const byte ON = 1;
        private const byte OFF = 0;
        /// <summary>
        /// The one sample reused for every recording. Update and OnRasterSignalRaised both write
        /// into it, so a raster sample also carries the GPS, row and variable values left by the
        /// last Update; only Status, XYZ and LLA are overwritten there.
        /// </summary>
        private PartFieldSample ps;
        
        /// <summary>
        /// Last implement switch state from OnOperationModeEvent; Update records it as the sample's
        /// OperationMode.
        /// </summary>
        private bool isOperating = false;


        /// <summary>
        /// Used only by GetTaskId to draw the four random digits of a new task ID.
        /// </summary>
        private readonly Random rand = new Random();
        private readonly Controller appController = null;
        /// <summary>
        /// Counts finished periodic saves; incremented at the end of PeriodicSave.
        /// </summary>
        public int cntPeriodicSafes = 0;
        /// <summary>
        /// One-shot flag set by a forced Save just before stopping the task, so the next Stopped or
        /// Pauzed status change does not start a periodic save; that change clears it again.
        /// </summary>
        private bool skipPeriodicSafe = false;
        /// <summary>
        /// Time of the last periodic save start, reset by Load; a failed save sets it to
        /// DateTime.MinValue so the next status change passes the one-minute check.
        /// </summary>
        private DateTime prevPeriodicSafe = DateTime.Now;
        /// <summary>
        /// Runs PeriodicSave off the calling thread; wired to its handlers in the constructor.
        /// </summary>
        private readonly BackgroundWorker periodicSafeWorker = null;
        // Held while the periodic save writes the active task and wherever the task's samples,
        // part fields or ActiveTask itself change, so the save never sees them half changed.
        public readonly object SyncRoot = new object();

        /// <summary>
        /// Builds the colour palette and the periodic save worker; the interval clock starts at
        /// construction time.
        /// </summary>
        public TaskController(Controller controller)
        {
            this.appController = controller;
            // 24 colours used in order for part field polylines; VisualizePartFields wraps around,
            // so the 25th part field reuses the first colour.
            ColorTable = new[] {
                Color.FromArgb(0xff, 0, 0), 
                Color.FromArgb(0xff, 0xff, 0), 
                Color.FromArgb(0, 0xff, 0), 
                Color.FromArgb(0, 0xff, 0xff), 
                Color.FromArgb(0, 0, 0xff), 
                Color.FromArgb(0xff, 0, 0xff), 
                Color.FromArgb(0xbb, 0, 0), 
                Color.FromArgb(0, 0x77, 0), 
                Color.FromArgb(0xff, 0x77, 0), 
                Color.FromArgb(0, 0x99, 0), 
                Color.FromArgb(0xff, 0x99, 0), 
                Color.FromArgb(0, 0xbb, 0), 
                Color.FromArgb(0xff, 0xbb, 0), 
                Color.FromArgb(0, 0xdd, 0), 
                Color.FromArgb(0xff, 0xdd, 0), 
                Color.FromArgb(0, 0xbb, 0xff), 
                Color.FromArgb(0, 0x99, 0x99), 
                Color.FromArgb(0, 0, 0x99), 
                Color.FromArgb(0, 0x99, 0xff), 
                Color.FromArgb(0xff, 0x99, 0xff), 
                Color.FromArgb(0xff, 0xdd, 0x99), 
                Color.FromArgb(0xbb, 0x99, 0x77), 
                Color.FromArgb(0xbb, 0x99, 0xbb), 
                Color.FromArgb(0xbb, 0xbb, 0x99)
            };

            this.periodicSafeWorker = new BackgroundWorker();
            this.periodicSafeWorker.DoWork += new DoWorkEventHandler(periodicSafeWorker_DoWork);
            this.periodicSafeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(periodicSafeWorker_RunWorkerCompleted);
            this.prevPeriodicSafe = DateTime.Now;
        }

        /// <summary>
        /// Raised at the end of OnTaskStatusChanged with the task's new status as the sender and
        /// null event args.
        /// </summary>
        public event EventHandler TaskStatusChanged;

        /// <summary>
        /// Copied into ActiveTask.Mode on every Update.
        /// </summary>
        public TaskMode Mode { get; set; }

        /// <summary>
        /// The task being recorded, or null when none is loaded; set by Load and cleared by Save.
        /// </summary>
        public Task ActiveTask;
        /// <summary>
        /// Names from the register file's Defaults/PropertyList, rebuilt by Load and written back
        /// by SaveDefaults, so SaveDefaults expects Load to have filled it.
        /// </summary>
        public List<string> DefaultPropertyList;

        public bool ForwardCopyFlag;

        public readonly Color[] ColorTable;

        /// <summary>
        /// Handler for the task's status change, subscribed in Load and removed in Save; it decides
        /// whether to start a background save and then forwards the change to TaskStatusChanged.
        /// </summary>
        public void OnTaskStatusChanged()
        {
            // A periodic save runs only when the task has left recording, i.e. on entering Stopped
            // or Pauzed, so files are never written while samples are being added.
            if (this.ActiveTask.Status == TaskStatus.Stopped || this.ActiveTask.Status == TaskStatus.Pauzed)
            {
                if (!this.skipPeriodicSafe)
                {
                    // Time since the last save was started. For example, a pause 40 s after the
                    // previous save is only logged, while a pause 90 s after it starts the worker.
                    TimeSpan tsPeriodicSafe = DateTime.Now.Subtract(prevPeriodicSafe);
                    if (tsPeriodicSafe.TotalMinutes > 1)
                    {
                        // The timestamp is taken before the worker starts, so the interval is
                        // measured between save starts, not save ends.
                        prevPeriodicSafe = DateTime.Now;
                        this.periodicSafeWorker.RunWorkerAsync();
                    }
                    else
                    {
                        appController.OrDebug.Write(
                            string.Format("Don't execute periodic save within {0} minute", 1));
                    }
                }
                else
                {
                    // The skip flag is used once: only the status change that follows a forced
                    // Save is skipped.
                    this.skipPeriodicSafe = false;
                    appController.OrDebug.Write("Don't execute periodic save when closing task");
                }
            }

            if (TaskStatusChanged != null) TaskStatusChanged(ActiveTask.Status, null);
        }

        /// <summary>
        /// Reacts to the implement switch, but only while a task is loaded and set to use the
        /// switch; otherwise even isOperating keeps its old value.
        /// </summary>
        public void OnOperationModeEvent(object sender, bool operating)
        {
            if (this.ActiveTask == null) return;

            if (!this.ActiveTask.UseImplementSwitch) return;

            this.isOperating = operating;
            
            // The three checks run in this order on purpose. After Pauze the status is
            // Pauzed but isOperating is false, so the Continue branch cannot fire in the
            // same call. After Continue the status is Recording, so the Standby prompt does not
            // fire either.
            if (this.ActiveTask.Status == TaskStatus.Recording && !this.isOperating)
            {
                lock (SyncRoot) { this.ActiveTask.Pauze(); }
            }
            if (this.ActiveTask.Status == TaskStatus.Pauzed && this.isOperating )
            {
                lock (SyncRoot) { this.ActiveTask.Continue(); }
            }
            if (this.ActiveTask.Status == TaskStatus.Stopped && this.isOperating)
            {
                // Lowering the implement on a stopped task asks the user before starting a new
                // recording; answering No leaves the task stopped until the next switch event.
                DialogResult ret = this.appController.ShowMessageBox("msgStartRegistration", null, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.Yes) { this.ActiveTask.Start(); }
            }
        }

        /// <summary>
        /// Stores a sample on each Primary raster event while a task is loaded and its mode is not
        /// Off.
        /// </summary>
        public void OnRasterSignalRaised(object sender, RasterEventArgs e)
        {
            if (ActiveTask == null) return;
            if (this.ActiveTask.Mode == TaskMode.Off) return;

            // It could be, while recording, that new samples are passed for some reason while no actual field is opened
            if (this.appController.OrFields.ActiveSwathNumber == -2000000) return;

            // Only Primary events are recorded; other raster event types are ignored.
            if (e.Type != RasterEventType.Primary) return;

            ps.Status = this.ActiveTask.Status;
            // Position here comes from the raster's primary global point, whereas Update uses the
            // implement or tractor DRP.
            ps.XYZ = appController.OrRaster.Primary.NRC.Global;
            // LLA is derived from XYZ through the inverse tangent plane, so both forms of the
            // position stay in step.
            ps.LLA = appController.OrCrs.InverseTangentPlane(ps.XYZ);
            lock (SyncRoot) { this.ActiveTask.StoreSample(ps); }
        }

        /// <summary>
        /// Gathers the current machine state into the shared sample and hands it to the task; it
        /// also copies mode, work width and implement name onto the task.
        /// </summary>
        public void Update()
        {
            if (ActiveTask == null) return;

            // It could be, while recording, that new samples are passed for some reason while no actual field is opened
            if (this.appController.OrFields.ActiveSwathNumber == -2000000) return;

            ActiveTask.Mode = this.Mode;
            ActiveTask.WorkWidth = appController.OrFields.ActiveOperation.MachineWidth;
            ActiveTask.ImplementName = appController.OrVehicles.myRearImplement.Settings.Name;

            // Timestamps are in UTC.
            ps.TimeStamp = DateTime.UtcNow;

            ps.GpsMode = appController.OrGPS.Main.Mode;
            ps.NrSV = appController.OrGPS.Main.NrSV;
            // Steering counts as on when either the main or the Aux1 steering is active.
            ps.SteeringMode = (appController.OrNavigation.IsSteering_Main ||
                    appController.OrNavigation.IsSteering_Aux1) ? ON : OFF;
            ps.OperationMode = this.isOperating ? ON : OFF;
            ps.RowNumber = appController.OrFields.ActiveSwathNumber;

            // Var1 and Var2 hold desired and measured bulb density when registration is linked
            // with a counter; otherwise they hold the configured variable inputs.
            if (appController.OrSettings.ActiveMachine.Registration.LinkWithCounter)
            {
                // The serial counter is used only when it is configured and OrSCM exists; in every
                // other case the densities come from OrIBS, cast to ushort.
                if (appController.OrSettings.ActiveMachine.Registration.CounterIsSerial && this.appController.OrSCM != null)
                {
                    BulbDensityDesired = this.appController.OrSCM.BulbCounterStatus.DensityDesired;
                    BulbDensityMeasured = this.appController.OrSCM.BulbCounterStatus.DensityMeasured;
                }
                else
                {
                    BulbDensityDesired = (ushort)this.appController.OrIBS.BulbDensityDesired;
                    BulbDensityMeasured = (ushort)this.appController.OrIBS.BulbDensityMeasured;
                }
                ps.Var1 = BulbDensityDesired;
                ps.Var2 = BulbDensityMeasured;
            }
            else
            {
                SetVariableInputField(ref ps.Var1, appController.OrSettings.ActiveMachine.Registration.Var1);
                SetVariableInputField(ref ps.Var2, appController.OrSettings.ActiveMachine.Registration.Var2);
            }

            // When an LFI is present it overrides Var1 and Var2 whatever was chosen above, and the
            // task switches to high sample density.
            if (this.appController.OrIBS.HasLFI)
            {
                this.ActiveTask.HighSampleDensity = true;
                ps.Var1 = this.appController.OrIBS.myLFI.ActualRating;
                // The alarm is stored as a float through Convert.ToSingle.
                ps.Var2 = Convert.ToSingle(this.appController.OrIBS.myLFI.Alarm);
            }

            // The sample is placed at the rear implement's DRP when one is attached, otherwise at
            // the tractor's.
            ps.XYZ = appController.OrVehicles.HasRearImplement ?
            appController.OrVehicles.myRearImplement.DRP :
            appController.OrVehicles.myTractor.DRP;
            ps.LLA = appController.OrCrs.InverseTangentPlane(ps.XYZ);


            lock (SyncRoot) { ActiveTask.Update(ps); }
        }

        /// <summary>
        /// Closes the active task: it saves the task and its field file entry when it has length,
        /// writes properties and defaults to the register file, then unsubscribes and clears
        /// ActiveTask. All of this runs under SyncRoot, so it waits for a periodic save in
        /// progress.
        /// </summary>
        public void Save(bool forced)
        {
            lock (SyncRoot)
            {
                if (ActiveTask == null) return;

                // Don't save empty tasks
                if (ActiveTask.TotalLength > 0)
                {
                    // stop the task
                    if (ActiveTask.Status != TaskStatus.Stopped)
                    {
                        // A forced close stops a running or paused task; an unforced one refuses,
                        // warns the user and returns with the task still active and the register
                        // file untouched.
                        if (forced)
                        {
                            this.skipPeriodicSafe = true;
                            ActiveTask.Stop();
                        }
                        else // (ActiveTask.Status != TaskStatus.Stopped)
                        {
                            appController.ShowMessageBox("msgRecordingInProgress", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }//end: if (ActiveTask.Status != TaskStatus.Stopped)

                    // save the task
                    ActiveTask.Save(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Registrations));
                    // The field file's tasks folder is updated after the task files are written,
                    // so its entry reflects the saved task.
                    UpdateKmlFile();
                }
                else // (ActiveTask.TotalLength > 0)
                {
                    // An empty task is not written, but the register file is still updated and the
                    // task is still cleared below.
                    if (!forced)
                        appController.ShowMessageBox("msgNothingToSave", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The register file is written only if it loads, including after creation or
                // restoration from the backup, and only when the task has a property list.
                var doc = new XmlDocument();
                //save the parameter registration file if it was loaded correctly
                if (loadRegisterFile(doc) && ActiveTask.PropertyItems != null)
                {
                    //register properties in the *.xml
                    for (int i = 0; i < ActiveTask.PropertyItems.Count; i++)
                    {
                        // Only properties that have a list are rewritten; see
                        // updatePartFieldProperty.
                        updatePartFieldProperty(doc, ActiveTask.PropertyItems[i]);
                    }
                    SaveDefaults(doc, ActiveTask);
                    //the 'true' will save a backup file
                    saveRegisterFile(doc, true);
                }

                // Removing with a new delegate works because delegates compare equal by target and
                // method, so this undoes the subscription made in Load.
                ActiveTask.TaskStatusChanged -= new Task.TaskStatusChangedHandler(OnTaskStatusChanged);
                ActiveTask = null;
            }
        }

        /// <summary>
        /// Writes the task files and the field file entry without stopping or clearing the task. It
        /// is called from the worker thread, which holds SyncRoot around it.
        /// </summary>
        public void PeriodicSave()
        {
            if (ActiveTask == null) return;
            if (ActiveTask.TotalLength == 0) // nothing to save in the task
                return;

            this.appController.OrDebug.Write("Periodic save active task");

            ActiveTask.Save(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Registrations));
            UpdateKmlFile();
            this.cntPeriodicSafes++;
        }

        /// <summary>
        /// Asks whether to resume the last registration, loads the task from folder and taskId, and
        /// on success prepares positions and the property list; on failure ActiveTask ends up null.
        /// </summary>
        public void Load(string folder, string taskId)
        {
            var ret = appController.ShowMessageBox("msgContinuLastRegistration", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            bool resumeRegistration = ret == DialogResult.Yes;

            // Resetting the clock means the first periodic save can start only a minute after
            // loading.
            this.prevPeriodicSafe = DateTime.Now;
            ActiveTask = new Task();
            if (ActiveTask.Load(folder, taskId, resumeRegistration))
            {
                ActiveTask.TaskStatusChanged += new Task.TaskStatusChangedHandler(OnTaskStatusChanged);

                for (var i = 0; i < ActiveTask.PartFields.Count; i++)
                {
                    // Conversion stops at the first part field without a travelled path, so later
                    // part fields keep their loaded XYZ.
                    if (ActiveTask.PartFields[i].TravelledPath == null) break;

                    for (var j = 0; j < ActiveTask.PartFields[i].TravelledPath.Count; j++)
                    {
                        PartFieldSample sample = ActiveTask.PartFields[i].TravelledPath[j];
                        //Recompute XYZ from the stored LLA
                        sample.XYZ = appController.OrCrs.Convert(sample.LLA);
                        // The modified sample is written back into the list at the same index.
                        ActiveTask.PartFields[i].TravelledPath[j] = sample;
                    }
                }

                //Restructuring the partfield property lists
                DefaultPropertyList = new List<string>();
                // Definitions of every property in the register file, used to look up the
                // properties the part fields use.
                var availableProperties = new List<PartFieldProperty>();

                LoadPartFieldProperties(ref availableProperties, ref DefaultPropertyList);
                ActiveTask.PropertyItems = new List<PartFieldProperty>();

                // Collects each property name used by any part field once, in first-seen order.
                // For example, part fields using Variety, Variety and Crop give PropertyItems
                // Variety and Crop.
                for (int i = 0; i < ActiveTask.PartFields.Count; i++)
                {
                    for (int x = 0; x < ActiveTask.PartFields[i].PropertyValues.Count; x++)
                    {
                        string propertyName = ActiveTask.PartFields[i].PropertyValues[x].Name;
                        int index = ActiveTask.PropertyItems.FindIndex(p => p.Name == propertyName);
                        //List already contains the property, so skip adding and forget about the values
                        if (index != -1) continue;

                        ActiveTask.PropertyItems.Add(availableProperties.Find(p => p.Name == propertyName));
                        int added = ActiveTask.PropertyItems.Count - 1;
                        // An entry without a Name means no definition with that name was found, so
                        // a bare property carrying only the name takes its place.
                        if (ActiveTask.PropertyItems[added].Name == null)
                        {
                            PartFieldProperty newProperty = new PartFieldProperty();
                            newProperty.Name = propertyName;
                            ActiveTask.PropertyItems[added] = newProperty;
                        }
                    }//next property
                }//next PartField
            }
            else
            {
                ActiveTask = null;
            }
        }
        /// <summary>
        /// Makes a task ID from today's month and day plus a random number from 0 to 9998,
        /// formatted as four digits, and draws again while a file with that ID already exists in
        /// this year's registrations folder.
        /// </summary>
        public string GetTaskId()
        {
            string taskId;
            bool exists;
            // The year folder is appended directly to the registrations path, so that path is
            // expected to end with a separator.
            string folder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Registrations) + DateTime.Now.Year.ToString();
            bool directoryExists = Directory.Exists(folder);
            do
            {
                //task ID is in form "TSK-0423-1234"
                taskId = string.Format("TSK-{0:MMdd}-{1:0000}", DateTime.Now, rand.Next(9999));
                if (directoryExists)
                {
                    string fileName = string.Format("{0}\\{1}.xml", folder, taskId);
                    exists = File.Exists(fileName);
                }
                else
                {
                    // Without the year folder no task file can exist yet, so the first ID drawn is
                    // taken.
                    exists = false;
                }
            } while (exists);

            return taskId;
        }

        /// <summary>
        /// Applies AreaUnit, UseImplementSwitch and ForwardCopyProperties from the register file's
        /// Defaults to the task; other children, such as PropertyList, are ignored here.
        /// </summary>
        public void LoadDefaults(Task task)
        {
            if (task == null) return;

            string filePath = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.RegisterFile);
            if (!File.Exists(filePath)) return;

            var doc = new XmlDocument();
            doc.Load(filePath);

            XmlNode node = doc.SelectSingleNode("Register/Defaults");
            if (node == null) return;

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlElement element = (XmlElement)node.ChildNodes[i];
                switch (element.Name)
                {
                    case "AreaUnit":
                        // The area unit is stored as its numeric byte value, the form SaveDefaults
                        // writes.
                        task.AreaUoM = (AreaUnit)(byte.Parse(element.InnerText));
                        break;
                    case "UseImplementSwitch":
                        task.UseImplementSwitch = bool.Parse(element.InnerText);
                        break;
                    case "ForwardCopyProperties":
                        task.ForwardCopyProperties = bool.Parse(element.InnerText);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a new Defaults element from the task and DefaultPropertyList and puts it in place
        /// of the existing one, or appends it if there is none.
        /// </summary>
        void SaveDefaults(XmlDocument doc, Task task)
        {
            if (task == null) return;

            XmlNode root = doc.DocumentElement;
            XmlNode defaults = doc.CreateElement("Defaults");
            XmlElement child;

            child = doc.CreateElement("AreaUnit");
            child.InnerText = ((byte)task.AreaUoM).ToString("D");
            defaults.AppendChild(child);

            child = doc.CreateElement("UseImplementSwitch");
            // bool.ToString gives "True" or "False", which bool.Parse in LoadDefaults reads back.
            child.InnerText = task.UseImplementSwitch.ToString();
            defaults.AppendChild(child);

            child = doc.CreateElement("ForwardCopyProperties");
            child.InnerText = task.ForwardCopyProperties.ToString();
            defaults.AppendChild(child);


            // Each default property name becomes an Item child of PropertyList, the layout
            // LoadPartFieldProperties reads.
            child = doc.CreateElement("PropertyList");
            XmlNode element;
            for (int i = 0; i < this.DefaultPropertyList.Count; i++)
            {
                element = doc.CreateElement("Item");
                element.InnerText = DefaultPropertyList[i];
                child.AppendChild(element);
            }
            defaults.AppendChild(child);

            // Without a root element the built Defaults is discarded and the document is left
            // unchanged.
            if (root == null) return;

            XmlNode node = root.SelectSingleNode("Defaults");
            if (node == null)
            {
                root.AppendChild(defaults);
            }
            else
            {
                root.ReplaceChild(defaults, node);
            }
        }

        /// <summary>
        /// Rebuilds the OpenGL part field list from all part fields before ActivePartFieldIndex,
        /// each as a translucent band as wide as the machine. With an index of 3, part fields 0, 1
        /// and 2 are drawn in red, yellow and green.
        /// </summary>
        public void VisualizePartFields()
        {
            int cnt = 0;

            // Clearing first means repeated calls do not draw the same part field twice.
            appController.OrOpenGL.PartFieldList.Clear();
            for (int i = 0; i < this.ActiveTask.ActivePartFieldIndex; i++)
            {
                int cntPoints = ActiveTask.PartFields[i].TravelledPath.Count;
                this.ActiveTask.PartFields[i].DPReducedPath = new Cartesian[cntPoints];

                for (int j = 0; j < cntPoints; j++)
                {
                    this.ActiveTask.PartFields[i].DPReducedPath[j] = this.ActiveTask.PartFields[i].TravelledPath[j].XYZ;
                }

                // Paths of up to two points are kept as they are; longer ones are thinned by
                // Douglas-Peucker with a tolerance of 0.5 in XYZ units.
                if (this.ActiveTask.PartFields[i].DPReducedPath.Length > 2)
                {
                    this.ActiveTask.PartFields[i].DPReducedPath =
                         CrsDefs.DouglasPeuckerReduction(this.ActiveTask.PartFields[i].DPReducedPath,
                        0.5);
                }


                var l = new glPolyline(ColorTable[cnt]);
                l.Transparency = 30;
                l.DrawAsSurface = true;
                // Line width is the active operation's machine width, so each polyline is drawn as
                // the worked strip.
                l.LineWidth = appController.OrFields.ActiveOperation.MachineWidth;

                l.Points = new PointF[ActiveTask.PartFields[i].DPReducedPath.Length];
                glPolyline poly = l;
                for (int j = 0; j < ActiveTask.PartFields[i].DPReducedPath.Length; j++)
                {
                    // Only X and Y are drawn; Z is dropped when converting to PointF.
                    poly.Points[j].X = (float)ActiveTask.PartFields[i].DPReducedPath[j].X;
                    poly.Points[j].Y = (float)ActiveTask.PartFields[i].DPReducedPath[j].Y;
                }

                appController.OrOpenGL.PartFieldList.Add(poly);

                cnt = (cnt + 1) % ColorTable.Length;
            }

            // The part fields are drawn on the Task layer, and that layer is made visible.
            appController.OrOpenGL.ActiveLayer = Layer.Task;
            appController.OrOpenGL.HideActiveLayer = false;
        }

        /// <summary>
        /// Appends to both lists passed in: every Register/PartFields/Property becomes a property
        /// via FromXml, and every Defaults/PropertyList child contributes its text. Nothing is
        /// added when the register file cannot be loaded.
        /// </summary>
        public void LoadPartFieldProperties(ref List<PartFieldProperty> availableProperties, ref List<string> defaultProperties)
        {
            var parameterSettingsXML = new XmlDocument();
            bool isLoaded = loadRegisterFile(parameterSettingsXML);
            if (isLoaded)
            {
                // Available properties
                XmlNodeList properties = parameterSettingsXML.SelectNodes("Register/PartFields/Property");

                if (properties != null)
                {
                    for (int x = 0; x < properties.Count; x++)
                    {
                        PartFieldProperty newProperty = new PartFieldProperty();
                        newProperty.FromXml((XmlElement)properties[x]);
                        availableProperties.Add(newProperty);
                    }
                }

                // Default shown properties
                XmlNode defaultPropertyList = parameterSettingsXML.SelectSingleNode("Register/Defaults/PropertyList");

                if (defaultPropertyList != null)
                {
                    for (int i = 0; i < defaultPropertyList.ChildNodes.Count; i++)
                    {
                        defaultProperties.Add(defaultPropertyList.ChildNodes[i].InnerText);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the tasks recorded in the active field's file, which UpdateKmlFile keeps up to
        /// date. It returns null when no field is active or its file is missing.
        /// </summary>
        public List<TaskInfo> LoadAvailableTasks()
        {
            if (this.appController.OrFields.ActiveField == null) return null;
            if (!File.Exists(this.appController.OrFields.ActiveField.FilePath)) return null;

            var doc = new XmlDocument();
            doc.Load(this.appController.OrFields.ActiveField.FilePath);

            // The search covers Task elements anywhere in the document.
            XmlNodeList nodes = doc.SelectNodes("//Task");
            if (nodes == null) return null;

            var ret = new List<TaskInfo>();
            for (int i = 0; i < nodes.Count; i++)
            {
                TaskInfo task;
                task = new TaskInfo();
                task.FromXmlElement((XmlElement)nodes[i]);
                ret.Add(task);
            }

            return ret;
        }

        /// <summary>
        /// Removes a task's files from its creation year folder and then its entry from the active
        /// field's file.
        /// </summary>
        public void DeleteTask(TaskInfo task)
        {
            // Delete Task XML
            try
            {
                string registrationsPath = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Registrations);
                // File.Delete does nothing for a file that does not exist, so a task with only
                // some of these four files is still handled.
                File.Delete(string.Format(@"{0}{1}\{2}.xml", registrationsPath, task.Created.Year, task.ID));
                File.Delete(string.Format(@"{0}{1}\{2}.shp", registrationsPath, task.Created.Year, task.ID));
                File.Delete(string.Format(@"{0}{1}\{2}.shx", registrationsPath, task.Created.Year, task.ID));
                File.Delete(string.Format(@"{0}{1}\{2}.dbf", registrationsPath, task.Created.Year, task.ID));
            }
            catch (Exception e)
            {
                // A failed delete is only logged; the field file entry is still removed below.
                this.appController.OrDebug.Write("Failed to delete task files.", EntryType.Warning, EntryId.FAILED_TO_DELETE_TASK);
                this.appController.OrDebug.Write(e.Message);
            }

            // Use xmlDocument with Valid fieldPath to Delete from Field
            var doc = new XmlDocument();
            doc.Load(this.appController.OrFields.ActiveField.FilePath);


            // Delete from field and save
            string xpath = string.Format("//Task[@id='{0}']", task.ID);
            XmlNode taskNode = doc.SelectSingleNode(xpath);
            // The field file is saved only when a matching entry was found and removed.
            if (taskNode != null && taskNode.ParentNode != null)
            {
                taskNode.ParentNode.RemoveChild(taskNode);
                doc.Save(this.appController.OrFields.ActiveField.FilePath);
            }
        }

        /// <summary>
        /// Removes the named property definition from the register file, saved without a backup. It
        /// returns false when the file is missing or cannot be loaded, has no PartFields element,
        /// or has no property of that name.
        /// </summary>
        public bool RemovePartFieldProperty(string name)
        {
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.RegisterFile);
            if (!File.Exists(path)) return false;

            var doc = new XmlDocument();
            bool isLoaded = loadRegisterFile(doc);
            if (!isLoaded) return false;

            XmlNode node = doc.SelectSingleNode("Register/PartFields");
            if (node == null) return false;

            string xpath = string.Format("//Property[@name=\"{0}\"]", name);
            XmlNode child = node.SelectSingleNode(xpath);
            if (child == null) return false;

            node.RemoveChild(child);

            saveRegisterFile(doc, false);

            return true;
        }

        /// <summary>
        /// Appends a property definition to the register file, creating the file first if needed.
        /// It returns false when the file cannot be loaded, has no PartFields element, or already
        /// holds a property with this name, so names stay unique.
        /// </summary>
        public bool AddPartFieldProperty(PartFieldProperty property)
        {
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.RegisterFile);
            if (!File.Exists(path))
            {
                createRegisterFile();
            }

            var doc = new XmlDocument();
            bool isLoaded = loadRegisterFile(doc);
            if (!isLoaded) return false;

            XmlNode node = doc.SelectSingleNode("Register/PartFields");
            if (node == null) return false;

            string xpath = string.Format("//Property[@name=\"{0}\"]", property.Name);

            XmlNode child = node.SelectSingleNode(xpath);
            if (child != null)
            {
                return false;
            }

            node.AppendChild(property.ToXml(doc));

            saveRegisterFile(doc, false);
            return true;
        }

        /// <summary>
        /// A worker thread which executes the periodic save so that this background process
        /// does not interfere with the main process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void periodicSafeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, so PeriodicSave also uses ActiveTask there, under
            // SyncRoot. The hourglass is shown for the duration.
            appController.OrOpenGL.Hourglass = true;
            // Save also locks SyncRoot, so closing the task waits until this save is done.
            lock (SyncRoot) { PeriodicSave(); }
            appController.OrOpenGL.Hourglass = false;
        }

        private void periodicSafeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success nothing more is needed, because DoWork already cleared the hourglass.
            if (e.Error == null) return;
            // The hourglass is cleared and the next status change may save again at once.
            appController.OrOpenGL.Hourglass = false;
            // DateTime.MinValue makes the elapsed time far above one minute, so the worker can
            // start again on the next Stopped or Pauzed change.
            this.prevPeriodicSafe = DateTime.MinValue;
            appController.OrDebug.Write("Periodic save failed");
            appController.OrDebug.Write(e.Error.Message);
        }

        /// <summary>
        /// Replaces the register file's definition of a property with the task's current one,
        /// matched by name. Properties without a list, and names not found in the file, are left
        /// alone.
        /// </summary>
        private static void updatePartFieldProperty(XmlDocument doc, PartFieldProperty property)
        {
            if (!property.HasList) return;

            XmlNode node = doc.SelectSingleNode("Register/PartFields");
            if (node == null) return;

            string xpath = string.Format("//Property[@name=\"{0}\"]", property.Name);
            XmlNode child = node.SelectSingleNode(xpath);
            if (child == null) return;

            XmlNode property_node = property.ToXml(doc);
            node.ReplaceChild(property_node, child);
        }

        /// <summary>
        /// Fills a sample variable from the source chosen in the machine's registration settings:
        /// vehicle speed or one of eight analog channels. For example, AnalogInput3 reads the WHEEL
        /// channel; any other setting gives 0.
        /// </summary>
        private void SetVariableInputField(ref float value, VariableInputField param)
        {
            switch (param)
            {
                case VariableInputField.Speed:
                    value = this.appController.OrVehicles.Speed;
                    break;
                case VariableInputField.AnalogInput1:
                    value = this.appController.OrDAC.AD(AI.GYRO);
                    break;
                case VariableInputField.AnalogInput2:
                    value = this.appController.OrDAC.AD(AI.INCLINO);
                    break;
                case VariableInputField.AnalogInput3:
                    value = this.appController.OrDAC.AD(AI.WHEEL);
                    break;
                case VariableInputField.AnalogInput4:
                    value = this.appController.OrDAC.AD(AI.VDC);
                    break;
                case VariableInputField.AnalogInput5:
                    value = this.appController.OrDAC.AD(AI.SS_POS);
                    break;
                case VariableInputField.AnalogInput6:
                    value = this.appController.OrDAC.AD(AI.STATUS);
                    break;
                case VariableInputField.AnalogInput7:
                    value = this.appController.OrDAC.AD(AI.EXT_SW1);
                    break;
                case VariableInputField.AnalogInput8:
                    value = this.appController.OrDAC.AD(AI.EXT_SW2);
                    break;
                default:
                    value = 0;
                    break;
            }
        }

        /// <summary>
        /// Writes or refreshes this task's entry, with ID, name, created and updated times, inside
        /// the field file's "tasks" folder, creating that folder under Document if it is missing.
        /// </summary>
        private void UpdateKmlFile()
        {
            this.appController.OrDebug.Write("Update task node in *.kml file");
            // Update KML file
            string path = this.appController.OrFields.ActiveField.FilePath;
            var doc = new XmlDocument();

            doc.Load(path);
            XmlNode tasksFolder = doc.SelectSingleNode("//Document/Folder[name='tasks']");
            if (tasksFolder == null)
            {
                XmlElement folder = doc.CreateElement("Folder");
                XmlElement name = doc.CreateElement("name");
                name.InnerText = "tasks";
                folder.AppendChild(name);

                doc.SelectSingleNode("//Document").AppendChild(folder);
                // The folder is selected again after adding it, so tasksFolder refers to the node
                // now in the document.
                tasksFolder = doc.SelectSingleNode("//Document/Folder[name='tasks']");
            }

            XmlElement task = doc.CreateElement("Task");
            task.SetAttribute("id", this.ActiveTask.ID);
            XmlElement elem = doc.CreateElement("name");
            elem.InnerText = this.ActiveTask.Name;
            task.AppendChild(elem);

            elem = doc.CreateElement("created");
            elem.InnerText = this.ActiveTask.Created.ToString("dd/MM/yyyy HH:mm:ss");
            task.AppendChild(elem);

            elem = doc.CreateElement("updated");
            elem.InnerText = this.ActiveTask.Updated.ToString("dd/MM/yyyy HH:mm:ss");
            task.AppendChild(elem);

            string xpath = string.Format("//Document/Folder/Task[@id='{0}']", this.ActiveTask.ID);
            XmlNode node = doc.SelectSingleNode(xpath);
            // An existing entry with the same ID is replaced, so saving a task again does not
            // duplicate it.
            if (node != null)
            {
                tasksFolder.ReplaceChild(task, node);
            }
            else
            {
                tasksFolder.AppendChild(task);
            }

            doc.Save(path);
        }

        /// <summary>
        /// Last bulb densities read by Update while registration is linked with a counter; they are
        /// used as Var1 and Var2.
        /// </summary>
        public ushort BulbDensityDesired { get; private set; }

        public ushort BulbDensityMeasured { get; private set; }

        /// <summary>
        /// Create the register file
        /// </summary>
        private static void createRegisterFile()
        {
            // Creates or overwrites the register file with an empty Register holding Defaults and
            // PartFields, the two sections the other methods look up.
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.RegisterFile);
            var doc = new XmlDocument();

            var stream = File.Create(path);
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement register = doc.CreateElement("Register");
            register.AppendChild(doc.CreateElement("Defaults"));
            doc.AppendChild(register);
            register.AppendChild(doc.CreateElement("PartFields"));
            doc.AppendChild(register);

            doc.Save(stream);
            stream.Close();
        }

        /// <summary>
        /// Loads the register file in up to three stages: a missing file is created empty and
        /// loaded, and an unreadable one is logged and deleted, then restored from the .bak copy.
        /// For example, a corrupt register.xml with a good register.bak gives true after the copy;
        /// if both are corrupt, both are deleted, false is returned, and the next call starts again
        /// from an empty file.
        /// </summary>
        private bool loadRegisterFile(XmlDocument doc)
        {
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.RegisterFile);
            if (!File.Exists(path))
            {
                createRegisterFile();
                doc.Load(path);
                return true;
            }

            try
            {
                doc.Load(path);
                return true;
            }
            catch (Exception e)
            {
                this.appController.OrDebug.Write("Failed to load register.xml", EntryType.Warning,
                    EntryId.FAILED_TO_LOAD_REGISTER_XML);
                this.appController.OrDebug.Write(e.Message);
                File.Delete(path);
                this.appController.OrDebug.Write("File register.xml is deleted");
            }

            string backupPath = path.Replace(".xml", ".bak");
            if (File.Exists(backupPath))
            {
                // The backup overwrites the main file path before loading, so a successful restore
                // leaves a readable register.xml.
                File.Copy(backupPath, path, true);
                this.appController.OrDebug.Write("Backup file is used to restore register.xml");
                try
                {
                    doc.Load(path);
                    return true;
                }
                catch (Exception e)
                {
                    this.appController.OrDebug.Write("Failed to recover register.bak", EntryType.Warning,
                        EntryId.FAILED_TO_LOAD_REGISTER_XML);
                    this.appController.OrDebug.Write(e.Message);
                    File.Delete(backupPath);
                    this.appController.OrDebug.Write("File register.bak deleted");
                }
            }

            return false;
        }

        /// <summary>
        /// Save the register file
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="saveBackup">Define if a backup file has to be saved or not.</param>
        private void saveRegisterFile(XmlDocument doc, bool saveBackup)
        {
            // Writes the register file, and copies it to the .bak file only when asked. Only Save
            // asks for this, so the backup holds the state from the last task save, not from later
            // property additions or removals.
            string path = MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.RegisterFile);
            doc.Save(path);
            this.appController.OrDebug.Write("register.xml saved");

            if (saveBackup)
            {
                string backupPath = path.Replace(".xml", ".bak");
                File.Copy(path, backupPath, true);
                this.appController.OrDebug.Write("register.bak saved");
            }
        }
    }
}
