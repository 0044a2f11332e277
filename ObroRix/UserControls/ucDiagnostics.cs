/*
 * Shows four tabs of terminal diagnostics: system load bars, live analog input voltages with a
 * trace, switches and folder sizes for the diagnostic logs, and the state of a remote support
 * session. The ActiveTabPage setter is the hub: it recolours the tab buttons, runs that tab's Init
 * method, moves the chosen panel into view, resizes the control and sets the interval of the one
 * shared timer. tmrUpdate_Tick then refreshes only the visible tab. Export runs on a
 * BackgroundWorker while a modal wait form blocks the UI; its completion handler closes the form
 * and re-reads tab 3. Fields shared between handlers carry the usage percentages, the selected
 * channel and the lazily created remote-support controller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Ice;
using ObroRix.Components;
using ObroRix.Forms;

namespace ObroRix.UserControls
{
    /// <summary>
    /// Apart from the constructor, the class exposes nothing of its own. All behaviour is reached
    /// through designer-wired events: clicks, paints, timer ticks, Load, Disposed, and the worker's
    /// three events.
    /// </summary>
    public class ucDiagnostics : UserControl
    {
        #region Fields

        /// <summary>
        /// This is a whole percent, truncated from OrDebug.CpuUsage in tmrUpdate_Tick, so a reading
        /// of 37.9 is stored as 37. lblCpuIndicator_Paint reads it.
        /// </summary>
        int cpuUsage;
        /// <summary>
        /// This is written only by pnlTab1_Init. The memory bar therefore shows the value sampled
        /// the last time tab 1 was opened, not a live value.
        /// </summary>
        int memUsage;
        /// <summary>
        /// Like memUsage, this is sampled only in pnlTab1_Init and drawn by
        /// lblStorageIndicator_Paint.
        /// </summary>
        int diskUsage;

        /// <summary>
        /// This backs ActiveTabPage. It is 0 until the constructor selects tab 1, and from then on
        /// it is one of 1 to 4. pnlTab_Paint reads the field directly and treats any value other
        /// than 2, 3 or 4 as tab 1.
        /// </summary>
        int activeTabPage;
        /// <summary>
        /// This is the zero-based analog channel, 0 to 7, plotted on the trace. It defaults to 0
        /// and keeps its value across tab switches, so pnlTab2_Init can restore the selection.
        /// </summary>
        byte activeChannel;

        /// <summary>
        /// A new wait form is created for each export. The field stays null until the first export,
        /// which is why the progress handler tests it before use.
        /// </summary>
        frmWait fWait;

        /// <summary>
        /// This stays null until tab 4 is first opened. tmrUpdate_Tick and ucDiagnostics_Disposed
        /// both test for null before touching it.
        /// </summary>
        IceController icc;
        /// <summary>
        /// This is the last remote-support state acted on by tmrUpdate_Tick. Comparing it with
        /// icc.State is how a transition is detected.
        /// </summary>
        eRemoteSupportState storedIccState;
        /// <summary>
        /// This starts as null. A label's Text is never null, so the comparison in tmrUpdate_Tick
        /// fails on the first tick with icc present, and one "Remote logged in" entry is written
        /// even when no viewer is shown.
        /// </summary>
        string storedRemoteViewer;

        bool flgAppRestartMsg;

        /// <summary>
        /// DoWork sets this on the worker thread. exportFiles_RunWorkerCompleted reads it on the UI
        /// thread only after the worker has finished, and btnExportLogs_Click clears it before each
        /// run.
        /// </summary>
        bool insufficientSpace;

        /// <summary>
        /// This is the single source for settings, hardware readings, the debug log, message boxes,
        /// theme and colours. Being readonly, it cannot be swapped after construction.
        /// </summary>
        readonly Controller appController;
        /// <summary>
        /// One worker is reused for every export. RunWorkerAsync throws if the worker is still
        /// busy, but the modal wait form keeps the export button out of reach until the run
        /// completes.
        /// </summary>
        readonly System.ComponentModel.BackgroundWorker exportFiles;
        #endregion

        #region Constructor

        /// <summary>
        /// appController must be assigned before ActiveTabPage is set below, because the setter
        /// logs through it and runs pnlTab1_Init, which reads from it.
        /// </summary>
        public ucDiagnostics(Controller controller)
        {
            // This must run first, because every line after it touches designer-created controls.
            InitializeComponent();

            appController = controller;
            exportFiles = new System.ComponentModel.BackgroundWorker();
            // ReportProgress throws InvalidOperationException unless this is true, so DoWork
            // depends on this setting.
            exportFiles.WorkerReportsProgress = true;
            // The handlers are attached once here, not per export, so repeated exports never stack
            // duplicate handlers.
            exportFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(exportFiles_DoWork);
            exportFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(exportFiles_ProgressChanged);
            exportFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(exportFiles_RunWorkerCompleted);
            this.Visible = false;
            // activeTabPage starts at 0, so setting it to 1 here passes the setter's equality
            // check and lays out and initialises the first tab.
            ActiveTabPage = 1;
            // By this point the ActiveTabPage setter has already set Height. setSize applies that
            // height again and takes the width from the controller's client area.
            setSize();
            setButtonImages();
            setLabelCulture();
            appController.SetColors(this.Controls);

            // This is set after SetColors, so the panel keeps this colour whatever SetColors
            // assigned. It matches the Moccasin of the active tab button, so the button and the
            // panel read as one surface.
            pnlTab.BackColor = System.Drawing.Color.FromName("Moccasin");
        }
        #endregion

        #region Control events

        private void ucDiagnostics_Load(object sender, EventArgs e)
        {
            // Tab 2 can be opened only on these three board types. As a result, the tab-2 branch
            // of tmrUpdate_Tick that reads OrDAC runs only on them.
            btnTab2.Enabled = appController.OrDAC.Board == BoardType.Ax10410 || appController.OrDAC.Board == BoardType.Hercules2 || appController.OrDAC.Board == BoardType.AccesIo;
            // Tab 4 is reachable only on this terminal type. Since icc is created only when tab 4
            // opens, no remote-support connection is made on other terminals.
            btnTab4.Enabled = appController.IsViper4PlusTerminal;
            // This is only a first state. pnlTab4_Init later sets the button from icc.IsConnected,
            // and tmrUpdate_Tick re-enables it on each state change.
            btnRemoteSupport.Enabled = this.appController.HasInternetAccess;
            btnRemoteSupport.BackColor = this.appController.HasInternetAccess ? System.Drawing.Color.FromName("Maroon") : System.Drawing.Color.FromName("DimGray");

            // Growing the height by one pixel forces a resize after load.
            this.Height += 1;// for user interaction to resize this control
        }
        private void ucDiagnostics_Disposed(object sender, EventArgs e)
        {
            // The timer is stopped first so that no tick reads from icc or the DAC while the
            // control is being torn down.
            tmrUpdate.Stop();
            // Disconnect is called only on a connection that is up. A controller that never
            // connected is left as it is.
            if(icc != null && icc.IsConnected)icc.Disconnect();
        }

        private void pnlDiagnostics_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlDiagnostics, e, "lblDiagnostics");
        }
        private void pnlTab_Paint(object sender, PaintEventArgs e)
        {
            // Each paint draws a 2-pixel frame around pnlTab. The top and left edges are light and
            // the right and bottom edges are black.
            System.Drawing.Brush brush = new SolidBrush(System.Drawing.Color.FromName("PapayaWhip"));
            System.Drawing.Pen pen = new System.Drawing.Pen(brush, 2);
            float posX0;
            float posX1;
            // The tab buttons belong to pnlDiagnostics, not pnlTab, so their Left is shifted by
            // pnlTab.Left into pnlTab coordinates. The top border is then drawn in two pieces,
            // leaving a gap under the active tab button.
            switch (activeTabPage)
            {
                case 2:
                    posX0 = btnTab2.Left - pnlTab.Left;
                    posX1 = posX0 + btnTab2.Width;
                    break;
                case 3:
                    posX0 = btnTab3.Left - pnlTab.Left;
                    posX1 = posX0 + btnTab3.Width;
                    break;
                case 4:
                    posX0 = btnTab4.Left - pnlTab.Left;
                    posX1 = posX0 + btnTab4.Width;
                    break;
                // Example for tab 1: btnTab1.Left is 26 and pnlTab.Left is 14, so the gap runs
                // from x = 12 to x = 79 for a 67-pixel button.
                default:
                    posX0 = btnTab1.Left - pnlTab.Left;
                    posX1 = posX0 + btnTab1.Width;
                    break;
            }
            // The gap between posX0 and posX1 is left undrawn. The active tab button then appears
            // to open into the panel.
            e.Graphics.DrawLine(pen, 0, 0, posX0, 0);
            e.Graphics.DrawLine(pen, posX1, 0, pnlTab.Width, 0);

            // The left edge is drawn at x = 0 in the light colour, still before the pen turns
            // black.
            e.Graphics.DrawLine(pen, 0, 0, 0, pnlTab.Height);

            // The right and bottom edges are drawn one pixel inside the panel so that the 2-pixel
            // pen is not clipped away there.
            pen.Color = System.Drawing.Color.Black;

            e.Graphics.DrawLine(pen, pnlTab.Width - 1, 0, pnlTab.Width - 1, pnlTab.Height);
            e.Graphics.DrawLine(pen, 0, pnlTab.Height - 1, pnlTab.Width, pnlTab.Height - 1);
        }

        private void chkGpsLog_CheckedChanged(object sender, EventArgs e)
        {
            // The image is updated before the early return. When pnlTab3_Init sets Checked from
            // the settings, the icon still follows the state, but nothing is marked as changed.
            chkGpsLog.Image = chkGpsLog.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            // Only a real change gets past this point, whether it comes from the user or from the
            // settings.
            if (appController.OrSettings.ActiveSystem.Gps.LogToFile == chkGpsLog.Checked)return;
            // The change flag is raised before the value is stored. Its handling lies outside this
            // control.
            appController.OrSettings.SystemSettingsChanged = true;
            appController.OrSettings.ActiveSystem.Gps.LogToFile = chkGpsLog.Checked;
            // flgAppRestartMsg is shared by all four logging switches, so the restart notice
            // appears at most once for the lifetime of this control.
            if (chkGpsLog.Checked && !flgAppRestartMsg)
            {
                flgAppRestartMsg = true;
                appController.ShowMessageBox("msgLoggingStartsAfterRestart", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void chkBinLog_CheckedChanged(object sender, EventArgs e)
        {
            chkBinLog.Image = chkBinLog.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            // The bit mask below is rebuilt only when the BinLog setting actually changes. Turning
            // logging off also rebuilds it.
            if (appController.OrSettings.ActiveSystem.BinLog == chkBinLog.Checked)return;
            appController.OrSettings.SystemSettingsChanged = true;
            appController.OrSettings.ActiveSystem.BinLog = chkBinLog.Checked;
            // The mask is rebuilt from zero on every real toggle, so repeated toggling never adds
            // the same LogType twice. The implement-guidance and INS entries follow whatever is
            // configured at the moment of the toggle.
            appController.OrSettings.ActiveSystem.BinLogMessages = 0;
            appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Gps1_HdtPosVelAcc;
            appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Gps1_HdtHdg;
            appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Das1_FastMixed;
            appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Ekf1_EulerAndStdDev;
            // The four guidance-related types are included only when implement guidance exists and
            // the vehicle is not guidance-only.
            if (appController.OrVehicles.HasImplementGuidance && !appController.OrVehicles.IsImplementGuidanceOnly)
            {
                appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Dafv1_BasicCommands;
                appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Gps1_HdtVelVeh;
                appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Dafv1_AnglesPosVelFast;
                appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Navsrvv1_BargraphData;
            }
            // The slip type is included only while the main INS of the active machine is active.
            if (appController.OrSettings.ActiveMachine.MainINS.IsActive)
            {
                appController.OrSettings.ActiveSystem.BinLogMessages += (int)LogType.Sensor1_Slip;
            }
            if (chkBinLog.Checked && !flgAppRestartMsg)
            {
                flgAppRestartMsg = true;
                appController.ShowMessageBox("msgLoggingStartsAfterRestart", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void chkCanLog_CheckedChanged(object sender, EventArgs e)
        {
            chkCanLog.Image = chkCanLog.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            // The CAN switch is stored in the AscLog setting of the active system.
            if (appController.OrSettings.ActiveSystem.AscLog == chkCanLog.Checked)return;
            appController.OrSettings.SystemSettingsChanged = true;
            appController.OrSettings.ActiveSystem.AscLog = chkCanLog.Checked;
            if (chkCanLog.Checked && !flgAppRestartMsg)
            {
                flgAppRestartMsg = true;
                appController.ShowMessageBox("msgLoggingStartsAfterRestart", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void chkScmLog_CheckedChanged(object sender, EventArgs e)
        {
            chkScmLog.Image = chkScmLog.Checked ? Controller.GetResourceBitmap("preferences.png") : null;
            // This handler writes to the SCM setting of the active machine rather than to
            // ActiveSystem. It does not set SystemSettingsChanged.
            if (appController.OrSettings.ActiveMachine.SCM.DiagnosticLogging == chkScmLog.Checked)return;
            appController.OrSettings.ActiveMachine.SCM.DiagnosticLogging = chkScmLog.Checked;
            if (chkScmLog.Checked && !flgAppRestartMsg)
            {
                flgAppRestartMsg = true;
                appController.ShowMessageBox("msgLoggingStartsAfterRestart", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnTab1_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 1;
        }
        private void btnTab2_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 2;
        }
        private void btnTab3_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 3;
        }
        private void btnTab4_Click(object sender, EventArgs e)
        {
            ActiveTabPage = 4;
        }

        /// <summary>
        /// This draws a segmented bar. Each segment is half the label height wide, with a 2 px gap.
        /// Example: height 14 gives width 7 and a pitch of 9. With a width of 308, count = 34 and
        /// scale = 0.34, so 50 % CPU gives max = 17.
        /// </summary>
        private void lblCpuIndicator_Paint(object sender, PaintEventArgs e)
        {
            float posX;
            float height = lblCpuIndicator.Height;
            float width = height / 2;
            int count = (int)(lblCpuIndicator.Width / (width + 2));
            float scale = count / 100F;
            // At 100 % CPU, max is 34 with count 34, which is beyond the last index drawn. Every
            // segment is then coloured.
            int max = (int)(scale * cpuUsage);
            int i = 0;
            // The do/while always draws at least one segment. Segments up to and including max are
            // coloured, so at 0 % the first segment is still lit.
            do
            {
                // Each segment starts at i times the pitch, where the pitch is the segment width
                // plus the 2-pixel gap.
                posX = i * (width + 2);
                if (i <= max)
                {
                    // The thresholds are integer fractions of count. With count 34, segments from
                    // index 27 are red, segments 20 to 26 are orange, and the rest are lime.
                    if (i >= count * 4 / 5)
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Red, posX, 0, width, height);
                    }
                    else if (i >= count * 3 / 5)
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Orange, posX, 0, width, height);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Lime, posX, 0, width, height);
                    }
                }
                else
                {
                    // Segments past max are drawn grey, so the full length of the bar is always
                    // visible.
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Gray, posX, 0, width, height);
                }
                // With a label 308 wide and 14 high, the loop continues while posX is below 294.
                // It draws indices 0 to 33 and stops after the segment at x = 297.
                i++;
            } while (posX < lblCpuIndicator.Width - 2 * width);
        }
        /// <summary>
        /// This uses the same segment layout and colour thresholds as lblCpuIndicator_Paint, driven
        /// by memUsage.
        /// </summary>
        private void lblMemoryIndicator_Paint(object sender, PaintEventArgs e)
        {
            float posX;
            float height = lblMemoryIndicator.Height;
            float width = height / 2;
            int count = (int)(lblMemoryIndicator.Width / (width + 2));
            float scale = count / 100F;
            // memUsage changes only in pnlTab1_Init, which also invalidates this label so the new
            // value is drawn.
            int max = (int)(scale * memUsage);
            int i = 0;
            do
            {
                posX = i * (width + 2);
                if (i <= max)
                {
                    if (i >= count * 4 / 5)
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Red, posX, 0, width, height);
                    }
                    else if (i >= count * 3 / 5)
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Orange, posX, 0, width, height);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Lime, posX, 0, width, height);
                    }
                }
                else
                {
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Gray, posX, 0, width, height);
                }
                i++;
            } while (posX < lblMemoryIndicator.Width - 2 * width);
        }
        /// <summary>
        /// This uses the same segment layout and colour thresholds as lblCpuIndicator_Paint, driven
        /// by diskUsage.
        /// </summary>
        private void lblStorageIndicator_Paint(object sender, PaintEventArgs e)
        {
            float posX;
            float height = lblStorageIndicator.Height;
            float width = height / 2;
            int count = (int)(lblStorageIndicator.Width / (width + 2));
            float scale = count / 100F;
            // diskUsage is sampled in pnlTab1_Init. The storage bar is repainted when that method
            // invalidates it.
            int max = (int)(scale * diskUsage);
            int i = 0;
            do
            {
                posX = i * (width + 2);
                if (i <= max)
                {
                    if (i >= count * 4 / 5)
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Red, posX, 0, width, height);
                    }
                    else if (i >= count * 3 / 5)
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Orange, posX, 0, width, height);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Lime, posX, 0, width, height);
                    }
                }
                else
                {
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Gray, posX, 0, width, height);
                }
                i++;
            } while (posX < lblStorageIndicator.Width - 2 * width);
        }

        /// <summary>
        /// Nothing is deleted unless the user answers Yes. Each log folder is handled only if it
        /// exists.
        /// </summary>
        private void btnClearLogs_Click(object sender, EventArgs e)
        {
            // Closing the box any way other than Yes leaves every folder untouched.
            DialogResult dr = appController.ShowMessageBox("msgEraseLogData", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes)return;
            // Only the four logger folders are cleared. Screenshots and the memory-log folder,
            // which the export handles, are not touched here.
            string dbgFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.BinLog);
            string canFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.CanLog);
            string gpsFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.GpsLog);
            string scmFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScmLog);
            if (Directory.Exists(gpsFolder))
            {
                // The logger is stopped before its folder is emptied, so that it does not keep
                // writing into the files being deleted.
                if (appController.OrGPS.IsLogging)
                {
                    // GPS logging is switched off through its property. The other three loggers
                    // are stopped with Stop().
                    appController.OrGPS.IsLogging = false;
                    appController.OrDebug.Write("Gps logging stopped.");
                }  
                string[] DBGfiles = Directory.GetFiles(gpsFolder);
                // Each delete is wrapped on its own, so one locked or failing file is logged and
                // the remaining files are still tried.
                for (int i = 0; i < DBGfiles.Length; i++)
                {
                    try
                    {
                        File.Delete(DBGfiles[i]); 
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged. The path of the failing file is
                        // not part of the entry.
                        appController.OrDebug.Write(ex.Message);
                    } 
                }
                // The count logged is the number of files found, not the number actually deleted.
                appController.OrDebug.Write(string.Format("User cleared GpsLog folder ({0} file(s)).", DBGfiles.Length));
            }
            if (Directory.Exists(dbgFolder))
            {
                if (appController.OrBinTrace.IsLogging)
                {
                    // Loggers stopped here are not restarted by this method. The settings switches
                    // keep their values.
                    appController.OrBinTrace.Stop();
                    appController.OrDebug.Write("Diagnostic logging stopped.");
                }
                
                string[] DBGfiles = Directory.GetFiles(dbgFolder);
                for (int i = 0; i < DBGfiles.Length; i++)
                {
                    try
                    {
                        File.Delete(DBGfiles[i]); 
                    }
                    catch (Exception ex)
                    {
                        appController.OrDebug.Write(ex.Message);
                    } 
                }
                appController.OrDebug.Write(string.Format("User cleared BinLog folder ({0} file(s)).", DBGfiles.Length));
            }
            if (Directory.Exists(canFolder))
            {
                // BlfTrace and ScmTrace are reached through their types, not through
                // appController.
                if (BlfTrace.IsLogging)
                {
                    BlfTrace.Stop();
                    appController.OrDebug.Write("Can logging stopped.");
                }
                
                string[] CANfiles = Directory.GetFiles(canFolder);
                for (int i = 0; i < CANfiles.Length; i++)
                {
                    try
                    {
                        File.Delete(CANfiles[i]);
                    }
                    catch (Exception ex)
                    {
                        appController.OrDebug.Write(ex.Message);
                    }
                }
                appController.OrDebug.Write(string.Format("User cleared CanLog folder ({0} file(s)).", CANfiles.Length));
            }
            if (Directory.Exists(scmFolder))
            {
                if (ScmTrace.IsLogging)
                {
                    ScmTrace.Stop();
                    appController.OrDebug.Write("Serial logging stopped.");
                }

                string[] SCMfiles = Directory.GetFiles(scmFolder);
                for (int i = 0; i < SCMfiles.Length; i++)
                {
                    try
                    {
                        File.Delete(SCMfiles[i]);
                    }
                    catch (Exception ex)
                    {
                        appController.OrDebug.Write(ex.Message);
                    }
                }
                appController.OrDebug.Write(string.Format("User cleared ScmLog folder ({0} file(s)).", SCMfiles.Length));
            }
            // The logging switches and folder sizes are re-read so that the panel shows the
            // emptied folders.
            pnlTab3_Init();
        }
        private void btnExportLogs_Click(object sender, EventArgs e)
        {
            // An empty array means no removable drive was found. The check also covers a drive
            // listed but no longer present.
            string[] drives = MivatixEnvironment.GetRemovableDrives();
            // Only the first removable drive is used. The same index is read again in
            // exportFiles_DoWork.
            if (drives.Length == 0 || !Directory.Exists(drives[0]))
            {
                appController.ShowMessageBox("msgUSBNotFound", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A fresh wait form is built for each export. Its progress starts at 0 and it takes
            // the active theme.
            this.fWait = new frmWait();
            this.fWait.Progress = 0;
            this.fWait.Message = Controller.GetResourceString("msgCopyingFiles");
            fWait.Theme = this.appController.ActiveTheme;
            // The flag is cleared before each run because DoWork only ever sets it.
            insufficientSpace = false;
            // The worker is started before ShowDialog because ShowDialog blocks until
            // exportFiles_RunWorkerCompleted closes the wait form.
            exportFiles.RunWorkerAsync();
            // The dialog is owned by the parent form and blocks the UI until the worker completes.
            this.fWait.ShowDialog(this.ParentForm);
        }

        private void btnChannel1_Click(object sender, EventArgs e)
        {
            // Channel buttons 1 to 8 map to the zero-based channels 0 to 7 used by
            // setButtonAndTextColor and the AI cast in tmrUpdate_Tick.
            setButtonAndTextColor(0);
        }
        private void btnChannel2_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(1);
        }
        private void btnChannel3_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(2);
        }
        private void btnChannel4_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(3);
        }
        private void btnChannel5_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(4);
        }
        private void btnChannel6_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(5);
        }
        private void btnChannel7_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(6);
        }
        private void btnChannel8_Click(object sender, EventArgs e)
        {
            setButtonAndTextColor(7);
        }

        /// <summary>
        /// This runs on the worker thread. Log files are moved, not copied, so the terminal's
        /// copies disappear, while memory logs at the end are copied. Order of work: BinLog,
        /// GpsLog, CanLog, ScmLog, Screenshots, then the memory logs.
        /// </summary>
        private void exportFiles_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Any exception thrown outside the try blocks around File.Move ends the worker. This
            // includes a missing debug folder in GetFiles or a failed copy, and the error reaches
            // exportFiles_RunWorkerCompleted as e.Error.
            float progressPercentage;
            string directoryName;
            string fileName;
            // The drive list is queried again instead of being passed through e.Argument. This
            // call and the check in btnExportLogs_Click must agree on index 0.
            string drive = MivatixEnvironment.GetRemovableDrives()[0];
            string scmFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScmLog);
            string bldFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.BinLog);
            string canFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.CanLog);
            string gpsFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.GpsLog);
            // Free space on the stick is re-read on every file check, so it reflects the moves
            // already done.
            DriveInfo di = new DriveInfo(drive);
            // BinLog is exported first here, whereas btnClearLogs_Click handles the GPS folder
            // first.
            if (Directory.Exists(bldFolder))
            {
                if (appController.OrBinTrace.IsLogging)
                {
                    // The logger is stopped before its files are moved so that no file is still
                    // being written while it moves.
                    appController.OrBinTrace.Stop();
                    appController.OrDebug.Write("Diagnostic logging stopped.");
                }

                string[] BINfiles = Directory.GetFiles(bldFolder);
                // Example: with the drive "E:\", files go to "E:\diagnostics\BinLog".
                // CreateDirectory below also creates the diagnostics folder if it is missing.
                directoryName = Path.Combine(drive, "diagnostics");
                directoryName = Path.Combine(directoryName, "BinLog");
                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
                for (int i = 0; i < BINfiles.Length; i++)
                {
                    FileInfo fi = new FileInfo(BINfiles[i]);	
                    // When one file does not fit, the whole export stops here. The remaining files
                    // and folders, and the memory-log copy, are skipped. The completion handler
                    // then reports the shortage.
                    if (fi.Length > di.TotalFreeSpace)
                    {
                        insufficientSpace = true;
                        return;
                    }
                    fileName = Path.Combine(directoryName, fi.Name);
                    // A failed move is only logged. The file stays in place and the loop goes on.
                    try
                    {
                        // File.Move throws if a file of the same name already exists on the stick,
                        // for example from an earlier export. That file is then logged and left on
                        // the terminal. Across volumes, the move copies the file and then deletes
                        // the source.
                        File.Move(BINfiles[i], fileName);
                    }
                    catch (Exception)
                    {
                        appController.OrDebug.Write(string.Format("Could not move file to memory stick ({0})", BINfiles[i]));
                    }
                    // Progress restarts for each folder. Example: 4 files report 25, 50, 75 and
                    // 100.
                    progressPercentage = 100f * (i + 1) / BINfiles.Length;
                    // A folder with no files never enters the loop, so no progress is reported and
                    // no division by zero occurs.
                    exportFiles.ReportProgress((int)progressPercentage);
                }
            }
            if (Directory.Exists(gpsFolder))
            {
                if (appController.OrGPS.IsLogging)
                {
                    // As in btnClearLogs_Click, GPS logging is stopped by clearing IsLogging.
                    appController.OrGPS.IsLogging = false;
                    appController.OrDebug.Write("Gps logging stopped.");
                }

                // The target of the GPS logs is diagnostics/GpsLog on the same drive.
                string[] GPSfiles = Directory.GetFiles(gpsFolder);
                directoryName = Path.Combine(drive, "diagnostics");
                directoryName = Path.Combine(directoryName, "GpsLog");
                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
                for (int i = 0; i < GPSfiles.Length; i++)
                {
                    FileInfo fi = new FileInfo(GPSfiles[i]);	
                    if (fi.Length > di.TotalFreeSpace)
                    {
                        insufficientSpace = true;
                        return;
                    }
                    fileName = Path.Combine(directoryName, fi.Name);
                    try
                    {
                        File.Move(GPSfiles[i], fileName);
                    }
                    catch (Exception)
                    {
                        appController.OrDebug.Write(string.Format("Could not move file to memory stick ({0})", GPSfiles[i]));
                    }
                    progressPercentage = 100f * (i + 1) / GPSfiles.Length;
                    exportFiles.ReportProgress((int)progressPercentage);
                }
            }
            if (Directory.Exists(canFolder))
            {
                if (BlfTrace.IsLogging)
                {
                    BlfTrace.Stop();
                    appController.OrDebug.Write("Can logging stopped.");
                }
                
                // The CAN logs go to diagnostics/CanLog. The free-space check and move rules are
                // the same as for BinLog.
                string[] CANfiles = Directory.GetFiles(canFolder);
                directoryName = Path.Combine(drive, "diagnostics");
                directoryName = Path.Combine(directoryName, "CanLog");
                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
                for (int i = 0; i < CANfiles.Length; i++)
                {
                    FileInfo fi = new FileInfo(CANfiles[i]);	
                    if (fi.Length > di.TotalFreeSpace)
                    {
                        insufficientSpace = true;
                        return;
                    }
                    fileName = Path.Combine(directoryName, fi.Name);
                    try
                    {
                        File.Move(CANfiles[i], fileName);
                    }
                    catch (Exception)
                    {
                        appController.OrDebug.Write(string.Format("Could not move file to memory stick ({0})", CANfiles[i]));
                    }
                    progressPercentage = 100f * (i + 1) / CANfiles.Length;
                    exportFiles.ReportProgress((int)progressPercentage);
                }
            }
            if (Directory.Exists(scmFolder))
            {
                if (ScmTrace.IsLogging)
                {
                    ScmTrace.Stop();
                    appController.OrDebug.Write("Serial logging stopped.");
                }

                // The SCM logs go to diagnostics/ScmLog.
                string[] SCMfiles = Directory.GetFiles(scmFolder);
                directoryName = Path.Combine(drive, "diagnostics");
                directoryName = Path.Combine(directoryName, "ScmLog");
                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
                for (int i = 0; i < SCMfiles.Length; i++)
                {
                    FileInfo fi = new FileInfo(SCMfiles[i]);	
                    if (fi.Length > di.TotalFreeSpace)
                    {
                        insufficientSpace = true;
                        return;
                    }
                    fileName = Path.Combine(directoryName, fi.Name);
                    try
                    {
                        File.Move(SCMfiles[i], fileName);
                    }
                    catch (Exception)
                    {
                        appController.OrDebug.Write(string.Format("Could not move file to memory stick ({0})", SCMfiles[i]));
                    }
                    progressPercentage = 100f * (i + 1) / SCMfiles.Length;
                    exportFiles.ReportProgress((int)progressPercentage);
                }
            }

            // Screenshots are moved to the stick like the logs but have no logger to stop first.
            string screenshotFolder = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScreenshotLog);
            if (Directory.Exists(screenshotFolder))
            {
                // These files go to diagnostics/Screenshots. Once moved, they no longer count in
                // lblScreensCount when tab 3 is refreshed.
                string[] SCMfiles = Directory.GetFiles(screenshotFolder);
                directoryName = Path.Combine(drive, "diagnostics");
                directoryName = Path.Combine(directoryName, "Screenshots");
                if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
                for (int i = 0; i < SCMfiles.Length; i++)
                {
                    FileInfo fi = new FileInfo(SCMfiles[i]);
                    if (fi.Length > di.TotalFreeSpace)
                    {
                        insufficientSpace = true;
                        return;
                    }
                    fileName = Path.Combine(directoryName, fi.Name);
                    try
                    {
                        File.Move(SCMfiles[i], fileName);
                    }
                    catch (Exception)
                    {
                        appController.OrDebug.Write(string.Format("Could not move file to memory stick ({0})", SCMfiles[i]));
                    }
                    progressPercentage = 100f * (i + 1) / SCMfiles.Length;
                    exportFiles.ReportProgress((int)progressPercentage);
                }
            }
            
            // The copies below have no free-space check and report no progress, so the wait form
            // stays at the value of the last folder.
            directoryName = Path.Combine(drive, "diagnostics");
            // The folder name has minute resolution, so two exports within the same minute share a
            // folder. The copies below overwrite files of the same name.
            directoryName = Path.Combine(directoryName, string.Format("{0:yyyyMMdd_HHmm}", DateTime.Now));
            if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
            DirectoryInfo sourceMemory = new DirectoryInfo(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug));
            DirectoryInfo destination = new DirectoryInfo(directoryName);
            // The pattern "error.*" matches names beginning with "error." followed by any
            // extension. The other patterns work the same way.
            foreach (FileInfo fi in sourceMemory.GetFiles("error.*"))
            {
                fi.CopyTo(Path.Combine(destination.FullName, fi.Name), true);
            }
            foreach (FileInfo fi in sourceMemory.GetFiles("trace.*"))
            {
                fi.CopyTo(Path.Combine(destination.FullName, fi.Name), true);
            }
            foreach (FileInfo fi in sourceMemory.GetFiles("can.*"))
            {
                fi.CopyTo(Path.Combine(destination.FullName, fi.Name), true);
            }
            foreach (FileInfo fi in sourceMemory.GetFiles("cov.*"))
            {
                fi.CopyTo(Path.Combine(destination.FullName, fi.Name), true);
            }
            foreach (FileInfo fi in sourceMemory.GetFiles("gps.*"))
            {
                fi.CopyTo(Path.Combine(destination.FullName, fi.Name), true);
            }
            // On Linux the X session logs are added to the same timestamped folder.
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Linux)
            {
                // The fixed path /var/log is used only on Linux, which the platform check above
                // ensures.
                sourceMemory = new DirectoryInfo(@"/var/log");
                foreach (FileInfo fi in sourceMemory.GetFiles("Xsession.*"))
                {
                    fi.CopyTo(Path.Combine(destination.FullName, fi.Name), true);
                }
            }
        }
        private void exportFiles_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the thread that started the worker, so the wait form
            // can be updated directly.
            if(this.fWait != null) this.fWait.Progress = e.ProgressPercentage;
        }
        /// <summary>
        /// This runs after DoWork has returned, including on an early return for lack of space.
        /// Closing the wait form is what releases the ShowDialog in btnExportLogs_Click.
        /// </summary>
        private void exportFiles_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Closing the form ends the ShowDialog call in btnExportLogs_Click. The code after
            // this point runs with the UI free again.
            fWait.Close();
            // On Linux, frmSync is shown modally before the sizes are refreshed and before any
            // shortage message is shown.
            if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Linux)
            {
                frmSync fSync = new frmSync();
                fSync.Theme = appController.ActiveTheme;
                fSync.ShowDialog(this);
            }
            // The folders were emptied by the moves, so the sizes read here reflect what is left.
            // The switches are also re-read from the settings.
            pnlTab3_Init();
            if (e.Error != null)
            {
                // The worker's exception is logged as a failure and shown with its message.
                appController.OrDebug.Write(e.Error.Message, EntryType.Failure, EntryId.Exception);
                appController.ShowMessageBox("lblErrorMessage", e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (insufficientSpace)
            {
                // This can follow the error message above, and both can appear after one export.
                appController.ShowMessageBox("msgInsufficientStorageSpace", "msgFreeSpaceOnUsbDrive", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The button stays disabled until tmrUpdate_Tick sees icc.State change, which re-enables
        /// it. This keeps the user from sending a second request while one is pending. icc is
        /// created only in pnlTab4_Init, and this button sits on tab 4.
        /// </summary>
        private void btnRemoteSupport_Click(object sender, EventArgs e)
        {
            // The button is greyed at once. Only a state change seen by tmrUpdate_Tick brings it
            // back.
            this.btnRemoteSupport.Enabled = false;
            this.btnRemoteSupport.BackColor = System.Drawing.Color.FromName("DimGray");
            // One button both starts and ends support. An active session is stopped, and any other
            // state sends a new request.
            if (icc.State == eRemoteSupportState.SUPPORT_ACTIVE)
            {
                appController.OrDebug.Write("User terminated remote support");
                icc.StopRemoteSupport();
            }
            else
            {
                appController.OrDebug.Write("User requested remote support");
                // The primary screen size is passed along with the support request.
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                // Only the width and height of the primary screen are sent.
                icc.RequestRemoteSupport(bounds.Width, bounds.Height);
            }
        }

        /// <summary>
        /// Each tab only refreshes its own values. Tab 3 has no periodic work. The interval is set
        /// per tab by the pnlTabN_Init methods.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            if (ActiveTabPage == 1)
            {
                // The cast truncates toward zero, as in the cpuUsage example.
                cpuUsage = (int)appController.OrDebug.CpuUsage;
                lblCpuUsage.Text = string.Format("{0} %", cpuUsage);
                lblCpuIndicator.Invalidate();
            }
            if (ActiveTabPage == 2)
            {
                // The byte channel is cast directly to AI, so buttons 1 to 8 pick whichever AI
                // values are numbered 0 to 7.
                float volts = appController.OrDAC.AD((AI)activeChannel);
                // cTracker1 runs from 0 to 500 with scale labels of 0,0 / 2,5 / 5,0, so volts are
                // scaled by 100. Example: 2.37 V gives 237.
                cTracker1.Value1 = Convert.ToInt32(volts * 100);
                // All eight labels are read again on every tick, at 100 ms on this tab. The
                // selected channel is therefore read twice per tick.
                lblAnInValue1.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.GYRO));
                lblAnInValue2.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.INCLINO));
                lblAnInValue3.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.WHEEL));
                lblAnInValue4.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.VDC));
                lblAnInValue5.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.SS_POS));
                lblAnInValue6.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.STATUS));
                lblAnInValue7.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.EXT_SW1));
                lblAnInValue8.Text = string.Format("{0:F3} V", appController.OrDAC.AD(AI.EXT_SW2));
            }
            if (ActiveTabPage == 4)
            {
                if (icc != null)
                {
                    // The status label shows the enum name of the state. This also overwrites a
                    // "Connection problem!" text set by pnlTab4_Init.
                    lblRSStatus.Text = icc.State.ToString();
                    lblRSSessionId.Text = icc.SessionId;
                    lblRSViewers.Text = icc.Viewers;
                    // A login is written to the debug log only when the viewer text changes, not
                    // on every tick.
                    if (!this.lblRSViewers.Text.Equals(storedRemoteViewer))
                    {
                        // The stored text is updated first so that the same viewer text is logged
                        // only once.
                        this.storedRemoteViewer = this.lblRSViewers.Text;
                        appController.OrDebug.Write("Remote logged in: " + this.lblRSViewers.Text);
                    }

                    // The button image and enabled state are updated only on a state transition.
                    // storedIccState is reset to None when icc is created.
                    if (this.storedIccState != icc.State)
                    {
                        this.storedIccState = icc.State;
                        // SUPPORT_ACTIVE gets its own image. The three listed waiting states share
                        // the image that pnlTab4_Init starts with.
                        switch (icc.State)
                        {
                            case eRemoteSupportState.NO_SUPPORT_VNC_STOPPED:
                            case eRemoteSupportState.NO_MODEM_CONNECTION:
                            case eRemoteSupportState.SUPPORT_REQUESTED:
                                btnRemoteSupport.Image = Controller.GetResourceBitmap("0058.png");
                                break;
                            case eRemoteSupportState.SUPPORT_ACTIVE:
                                btnRemoteSupport.Image = Controller.GetResourceBitmap("0056.png");
                                break;
                            // Any state not listed above, other than Connected, gets the 0054
                            // image.
                            default:
                                btnRemoteSupport.Image = Controller.GetResourceBitmap("0054.png");
                                break;
                        }
                        // Any transition re-enables the button, which releases the lock set in
                        // btnRemoteSupport_Click.
                        btnRemoteSupport.Enabled = true;
                        btnRemoteSupport.BackColor = System.Drawing.Color.FromName("Maroon");
                    }
                }
            }
        }
        #endregion

        #region Methods

        private void setSize()
        {
            // The control's height follows pnlDiagnostics, which the ActiveTabPage setter sizes to
            // the active tab.
            this.Height = pnlDiagnostics.Height;
            this.Width = appController.ClientArea.Width;
        }
        private void setLabelCulture()
        {
        }
        private void setButtonImages()
        {
            // Each tab button and action button takes its icon from the controller's resources.
            // pctScreenshots next to the screenshot count does too.
            btnTab1.Image = Controller.GetResourceBitmap("heart.png");
            btnTab2.Image = Controller.GetResourceBitmap("0075.png");
            btnTab3.Image = Controller.GetResourceBitmap("0101.png");
            btnTab4.Image = Controller.GetResourceBitmap("0097.png");
            btnClearLogs.Image = Controller.GetResourceBitmap("0019.png");
            btnExportLogs.Image = Controller.GetResourceBitmap("0120.png");
            pctScreenshots.Image = Controller.GetResourceBitmap("0621.png");
        }
        /// <summary>
        /// Only the selected channel's button is green and its value text red. This same channel is
        /// the one plotted in cTracker1.
        /// </summary>
        private void setButtonAndTextColor(byte channel)
        {
            // The field is set before the comparisons below, so they test the new channel.
            activeChannel = channel;
            System.Drawing.Color color1 = System.Drawing.Color.FromName("Green");
            System.Drawing.Color color2 = System.Drawing.Color.FromName("Maroon");
            btnChannel1.BackColor = activeChannel == 0 ? color1 : color2;
            btnChannel2.BackColor = activeChannel == 1 ? color1 : color2;
            btnChannel3.BackColor = activeChannel == 2 ? color1 : color2;
            btnChannel4.BackColor = activeChannel == 3 ? color1 : color2;
            btnChannel5.BackColor = activeChannel == 4 ? color1 : color2;
            btnChannel6.BackColor = activeChannel == 5 ? color1 : color2;
            btnChannel7.BackColor = activeChannel == 6 ? color1 : color2;
            btnChannel8.BackColor = activeChannel == 7 ? color1 : color2;
            color1 = System.Drawing.Color.Red;
            color2 = System.Drawing.Color.Black;
            this.lblAnInValue1.ForeColor = activeChannel == 0?color1:color2;
            this.lblAnInValue2.ForeColor = activeChannel == 1?color1:color2;
            this.lblAnInValue3.ForeColor = activeChannel == 2?color1:color2;
            this.lblAnInValue4.ForeColor = activeChannel == 3?color1:color2;
            this.lblAnInValue5.ForeColor = activeChannel == 4?color1:color2;
            this.lblAnInValue6.ForeColor = activeChannel == 5?color1:color2;
            this.lblAnInValue7.ForeColor = activeChannel == 6?color1:color2;
            this.lblAnInValue8.ForeColor = activeChannel == 7?color1:color2;
            // The trace pen is yellow whichever channel is selected.
            cTracker1.LinePen1 = new Pen(System.Drawing.Color.Yellow);
        }
        /// <summary>
        /// value is taken as megabytes. Example: 512 shows "512.0 MB remaining", and 2048 shows
        /// "2.00 GB remaining".
        /// </summary>
        static void setAvailableCapacity(Control label, float value)
        {
            // Example: 1023.5 gives a scale just under 1 and shows "1023.5 MB remaining", while
            // exactly 1024 shows "1.00 GB remaining". The decimal separator follows the current
            // culture.
            float scale = value / 1024;
            label.Text = scale < 1 ? string.Format("{0:F1} MB remaining", value) : string.Format("{0:F2} GB remaining", scale);
        }
        /// <summary>
        /// This sums only the files directly in path; subfolders are not counted. Example: 3145728
        /// bytes shows "GPS (3.00 MB)".
        /// </summary>
        void showFolderSize(Control label, string path, string tag)
        {
            // The total is a long, so folders larger than 2 GB are summed without overflow.
            long size = 0;
            if (Directory.Exists(path))
            {
                string[] logFiles = Directory.GetFiles(path);
                for (int i = 0; i < logFiles.Length; i++)
                {
                    FileInfo fi = new FileInfo(logFiles[i]);
                    size += fi.Length;
                }
                // The format puts argument 1, the tag, before argument 0, the size.
                label.Text = string.Format("{1} ({0:F2} MB)", size / 1048576F, tag);
                // A debug log entry is written on every refresh, but only for folders that exist.
                appController.OrDebug.Write(label.Text);
            }
            else
            {
                // A missing folder shows as zero, for example "GPS (0.00 MB)". This is not an
                // error.
                label.Text = string.Format("{1} ({0:F2} MB)", 0, tag);
            }
        }

        private void pnlTab1_Init()
        {
            // Disk and memory are sampled once when tab 1 opens. Only the CPU value is refreshed
            // by the timer.
            diskUsage = (int)appController.OrDebug.DiskUsage;
            memUsage = (int)appController.OrDebug.MemoryUsage;
            lblMemoryIndicator.Invalidate();
            lblStorageIndicator.Invalidate();
            // Both values go to setAvailableCapacity, which treats them as megabytes.
            setAvailableCapacity(lblAvailableMemory, appController.OrDebug.AvailableMemory);
            setAvailableCapacity(lblAvailableStorage, appController.OrDebug.AvailableDiskSpace);
            // The timer rate depends on the tab: 500 ms here, 100 ms for the analog trace, and
            // 1000 ms for tabs 3 and 4.
            tmrUpdate.Interval = 500;
        }
        private void pnlTab2_Init()
        {
            // Re-applying the stored channel restores the highlight and the tracker pen when the
            // tab is reopened.
            setButtonAndTextColor(activeChannel);
            tmrUpdate.Interval = 100;
        }
        private void pnlTab3_Init()
        {
            // Setting Checked fires the CheckedChanged handlers. These return early because the
            // value already matches the setting, so nothing is marked changed.
            chkGpsLog.Checked = appController.OrSettings.ActiveSystem.Gps.LogToFile;
            chkBinLog.Checked = appController.OrSettings.ActiveSystem.BinLog;
            chkCanLog.Checked = appController.OrSettings.ActiveSystem.AscLog;
            chkScmLog.Checked = appController.OrSettings.ActiveMachine.SCM.DiagnosticLogging;
            showFolderSize(lblGpsLogSize, MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.GpsLog), "GPS");
            showFolderSize(lblBinLogSize, MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.BinLog), "BIN");
            showFolderSize(lblCanLogSize, MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.CanLog), "CAN");
            showFolderSize(lblScmLogSize, MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScmLog), "SCM");
            // Directory.GetFiles throws if the screenshot folder does not exist. Unlike
            // showFolderSize, there is no existence check here.
            lblScreensCount.Text = Directory.GetFiles(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.ScreenshotLog)).Length.ToString();
            tmrUpdate.Interval = 1000;
        }
        private void pnlTab4_Init()
        {
            // The remote-support controller is created and connected on the first visit to tab 4
            // only. Later visits reuse it and just refresh the button.
            if (icc == null)
            {
                // The handler is attached before Connect, so any diagnostic message raised while
                // connecting is already logged.
                icc = new IceController();
                icc.OnDiagnosticMessageReceived +=new IceController.MessageEventHandler(this.icc_OnDiagnosticMessageReceived);
                icc.Connect();
                if (!icc.IsConnected)
                {
                    // This text lasts only until the next tick on tab 4, which replaces it with
                    // icc.State.
                    lblRSStatus.Text = "Connection problem!";
                }
                // The seed state and its 0058 image match what tmrUpdate_Tick would set for that
                // state. If the first reported state is this one, no transition is seen.
                this.storedIccState = eRemoteSupportState.NO_SUPPORT_VNC_STOPPED;
                btnRemoteSupport.Image = Controller.GetResourceBitmap("0058.png");
            }
            // This replaces the internet-based state set in ucDiagnostics_Load with the result of
            // the connection.
            btnRemoteSupport.Enabled = icc.IsConnected;
            btnRemoteSupport.BackColor = btnRemoteSupport.Enabled ? System.Drawing.Color.FromName("Maroon") : System.Drawing.Color.FromName("DimGray");
            tmrUpdate.Interval = 1000;
        }
        private void icc_OnDiagnosticMessageReceived(bool isFailure, string message)
        {
            // Failures are logged with the Failure type and the Exception id, and all other
            // messages as plain entries.
            if (isFailure)
            {
                appController.OrDebug.Write(message, EntryType.Failure, EntryId.Exception);
            }
            else
            {
                appController.OrDebug.Write(message);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setter returns early if the value is unchanged, so re-clicking the active tab
        /// neither reinitialises it nor writes a log entry.
        /// </summary>
        private int ActiveTabPage
        {
            get { return activeTabPage; }
            set
            {
                if (value == activeTabPage) return;
                activeTabPage = value;
                // Each real tab change leaves one entry in the debug log.
                appController.OrDebug.Write(string.Format("UI - diagnostic tab {0}", activeTabPage));
                // Only the active tab button is Moccasin with black text. The other three are
                // DimGray with white text.
                btnTab1.BackColor = ActiveTabPage == 1 ? System.Drawing.Color.FromName("Moccasin") : System.Drawing.Color.FromName("DimGray");
                btnTab2.BackColor = ActiveTabPage == 2 ? System.Drawing.Color.FromName("Moccasin") : System.Drawing.Color.FromName("DimGray");
                btnTab3.BackColor = ActiveTabPage == 3 ? System.Drawing.Color.FromName("Moccasin") : System.Drawing.Color.FromName("DimGray");
                btnTab4.BackColor = ActiveTabPage == 4 ? System.Drawing.Color.FromName("Moccasin") : System.Drawing.Color.FromName("DimGray");
                btnTab1.ForeColor = ActiveTabPage == 1 ? System.Drawing.Color.Black : System.Drawing.Color.White;
                btnTab2.ForeColor = ActiveTabPage == 2 ? System.Drawing.Color.Black : System.Drawing.Color.White;
                btnTab3.ForeColor = ActiveTabPage == 3 ? System.Drawing.Color.Black : System.Drawing.Color.White;
                btnTab4.ForeColor = ActiveTabPage == 4 ? System.Drawing.Color.Black : System.Drawing.Color.White;
                // Each tab panel is moved to the origin and widened to pnlTab. pnlTab then takes
                // the height of the chosen panel, since the designer stacks the panels at
                // different offsets.
                if (activeTabPage == 1)
                {
                    // The Init method runs before the panel is moved and shown. It also sets the
                    // timer interval for this tab.
                    pnlTab1_Init();
                    pnlTab1.Top = 0;
                    pnlTab1.Left = 0;
                    pnlTab1.Width = pnlTab.Width;
                    pnlTab.Height = pnlTab1.Height;
                    pnlTab1.Visible = true;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 2)
                {
                    // Tab 2 needs no data fetch on entry. Its Init only restores the channel
                    // colours and speeds up the timer.
                    pnlTab2_Init();
                    pnlTab2.Top = 0;
                    pnlTab2.Left = 0;
                    pnlTab2.Width = pnlTab.Width;
                    pnlTab.Height = pnlTab2.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = true;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 3)
                {
                    // Opening tab 3 always re-reads the switches and folder sizes, so the figures
                    // are fresh each time.
                    pnlTab3_Init();
                    pnlTab3.Top = 0;
                    pnlTab3.Left = 0;
                    pnlTab3.Width = pnlTab.Width;
                    pnlTab.Height = pnlTab3.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = true;
                    pnlTab4.Visible = false;
                }
                if (activeTabPage == 4)
                {
                    // On the first visit this connects the remote-support controller. Later visits
                    // only refresh the button.
                    pnlTab4_Init();
                    pnlTab4.Top = 0;
                    pnlTab4.Left = 0;
                    pnlTab4.Width = pnlTab.Width;
                    pnlTab.Height = pnlTab3.Height;
                    pnlTab1.Visible = false;
                    pnlTab2.Visible = false;
                    pnlTab3.Visible = false;
                    pnlTab4.Visible = true;
                }
                // 76 px is added to leave room for the tab buttons and margins above pnlTab, which
                // sits at y = 64. The control then takes the new height of pnlDiagnostics.
                pnlDiagnostics.Height = pnlTab.Height + 76;
                // The control takes the new height so that the host sees the change in size.
                this.Height = pnlDiagnostics.Height;
                // pnlTab is repainted so that the gap in its top border moves under the new active
                // tab button.
                pnlTab.Invalidate();
                pnlDiagnostics.Invalidate();
            }
        }

        #endregion

        #region Designer Code

        /// <summary>
        /// The container holds tmrUpdate, so disposing it in Dispose also disposes the timer.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Panel pnlDiagnostics;
        internal System.Windows.Forms.Button btnExportLogs;
        internal System.Windows.Forms.Button btnClearLogs;
        internal System.Windows.Forms.Label lblDiskUsage;
        internal System.Windows.Forms.Label lblGpsLogSize;
        internal System.Windows.Forms.Label lblBinLogSize;
        internal System.Windows.Forms.Label lblAvailableStorage;
        System.Windows.Forms.CheckBox chkBinLog;
        System.Windows.Forms.CheckBox chkGpsLog;
        System.Windows.Forms.Panel pnlTab;
        System.Windows.Forms.Panel pnlTab1;
        System.Windows.Forms.Button btnTab2;
        System.Windows.Forms.Button btnTab1;
        System.Windows.Forms.Panel pnlTab2;
        ObroRix.Configurator.Components.cTracker cTracker1;
        internal System.Windows.Forms.Button btnChannel8;
        internal System.Windows.Forms.Button btnChannel7;
        internal System.Windows.Forms.Label lblAnInValue1;
        internal System.Windows.Forms.Button btnChannel6;
        internal System.Windows.Forms.Button btnChannel5;
        internal System.Windows.Forms.Button btnChannel4;
        internal System.Windows.Forms.Button btnChannel3;
        internal System.Windows.Forms.Button btnChannel2;
        internal System.Windows.Forms.Button btnChannel1;
        System.Windows.Forms.Timer tmrUpdate;
        internal System.Windows.Forms.Label lblAnInValue8;
        internal System.Windows.Forms.Label lblAnInValue7;
        internal System.Windows.Forms.Label lblAnInValue6;
        internal System.Windows.Forms.Label lblAnInValue5;
        internal System.Windows.Forms.Label lblAnInValue4;
        internal System.Windows.Forms.Label lblAnInValue3;
        internal System.Windows.Forms.Label lblAnInValue2;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label lblCpuUsage;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblAvailableMemory;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblCpuIndicator;
        internal System.Windows.Forms.Label lblMemoryIndicator;
        internal System.Windows.Forms.Label lblStorageIndicator;
        System.Windows.Forms.CheckBox chkCanLog;
        internal System.Windows.Forms.Label lblCanLogSize;
        System.Windows.Forms.CheckBox chkScmLog;
        internal System.Windows.Forms.Label lblScmLogSize;
        System.Windows.Forms.Panel pnlTab3;
        internal System.Windows.Forms.Label lblScreensCount;
        System.Windows.Forms.PictureBox pctScreenshots;
        System.Windows.Forms.Button btnTab3;
        System.Windows.Forms.Panel pnlTab4;
        internal System.Windows.Forms.Label lblRSViewers;
        internal System.Windows.Forms.Label lblRSSessionId;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label13;
        System.Windows.Forms.Button btnTab4;
        internal System.Windows.Forms.Label lblRSStatus;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Button btnRemoteSupport;

        /// <summary>
        /// The Disposed event, handled by ucDiagnostics_Disposed, is raised from base.Dispose after
        /// the components have been disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) 
            {
                if(components != null) 
                {
                    // This disposes the timer created with this container.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The designer stacks pnlTab1 to pnlTab4 at y = 10, 442, 227 and 645 inside pnlTab. The
        /// timer is enabled here without an interval, so it uses the WinForms default of 100 ms
        /// until pnlTab1_Init sets 500 ms in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlDiagnostics = new System.Windows.Forms.Panel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.pnlTab4 = new System.Windows.Forms.Panel();
            this.lblRSStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRSViewers = new System.Windows.Forms.Label();
            this.lblRSSessionId = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlTab3 = new System.Windows.Forms.Panel();
            this.lblScreensCount = new System.Windows.Forms.Label();
            this.pctScreenshots = new System.Windows.Forms.PictureBox();
            this.lblBinLogSize = new System.Windows.Forms.Label();
            this.chkGpsLog = new System.Windows.Forms.CheckBox();
            this.chkBinLog = new System.Windows.Forms.CheckBox();
            this.btnClearLogs = new System.Windows.Forms.Button();
            this.chkScmLog = new System.Windows.Forms.CheckBox();
            this.btnExportLogs = new System.Windows.Forms.Button();
            this.chkCanLog = new System.Windows.Forms.CheckBox();
            this.lblGpsLogSize = new System.Windows.Forms.Label();
            this.lblScmLogSize = new System.Windows.Forms.Label();
            this.lblCanLogSize = new System.Windows.Forms.Label();
            this.pnlTab2 = new System.Windows.Forms.Panel();
            this.btnChannel8 = new System.Windows.Forms.Button();
            this.btnChannel7 = new System.Windows.Forms.Button();
            this.lblAnInValue8 = new System.Windows.Forms.Label();
            this.lblAnInValue7 = new System.Windows.Forms.Label();
            this.lblAnInValue6 = new System.Windows.Forms.Label();
            this.lblAnInValue5 = new System.Windows.Forms.Label();
            this.lblAnInValue4 = new System.Windows.Forms.Label();
            this.lblAnInValue3 = new System.Windows.Forms.Label();
            this.lblAnInValue2 = new System.Windows.Forms.Label();
            this.lblAnInValue1 = new System.Windows.Forms.Label();
            this.btnChannel6 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnChannel5 = new System.Windows.Forms.Button();
            this.btnChannel4 = new System.Windows.Forms.Button();
            this.btnChannel3 = new System.Windows.Forms.Button();
            this.btnChannel2 = new System.Windows.Forms.Button();
            this.btnChannel1 = new System.Windows.Forms.Button();
            this.pnlTab1 = new System.Windows.Forms.Panel();
            this.lblAvailableMemory = new System.Windows.Forms.Label();
            this.lblCpuUsage = new System.Windows.Forms.Label();
            this.lblAvailableStorage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblStorageIndicator = new System.Windows.Forms.Label();
            this.lblMemoryIndicator = new System.Windows.Forms.Label();
            this.lblCpuIndicator = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDiskUsage = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Button();
            this.btnTab1 = new System.Windows.Forms.Button();
            this.btnTab3 = new System.Windows.Forms.Button();
            this.btnTab4 = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.btnRemoteSupport = new System.Windows.Forms.Button();
            this.cTracker1 = new ObroRix.Configurator.Components.cTracker();
            this.pnlDiagnostics.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.pnlTab4.SuspendLayout();
            this.pnlTab3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctScreenshots)).BeginInit();
            this.pnlTab2.SuspendLayout();
            this.pnlTab1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDiagnostics
            // 
            this.pnlDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDiagnostics.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDiagnostics.Controls.Add(this.pnlTab);
            this.pnlDiagnostics.Controls.Add(this.btnTab2);
            this.pnlDiagnostics.Controls.Add(this.btnTab1);
            this.pnlDiagnostics.Controls.Add(this.btnTab3);
            this.pnlDiagnostics.Controls.Add(this.btnTab4);
            this.pnlDiagnostics.Location = new System.Drawing.Point(0, 0);
            this.pnlDiagnostics.Name = "pnlDiagnostics";
            this.pnlDiagnostics.Size = new System.Drawing.Size(600, 925);
            this.pnlDiagnostics.TabIndex = 64;
            this.pnlDiagnostics.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDiagnostics_Paint);
            // 
            // pnlTab
            // 
            this.pnlTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTab.Controls.Add(this.pnlTab4);
            this.pnlTab.Controls.Add(this.pnlTab3);
            this.pnlTab.Controls.Add(this.pnlTab2);
            this.pnlTab.Controls.Add(this.pnlTab1);
            this.pnlTab.Location = new System.Drawing.Point(14, 64);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(570, 846);
            this.pnlTab.TabIndex = 114;
            this.pnlTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTab_Paint);
            // 
            // pnlTab4
            // 
            this.pnlTab4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab4.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab4.Controls.Add(this.btnRemoteSupport);
            this.pnlTab4.Controls.Add(this.lblRSStatus);
            this.pnlTab4.Controls.Add(this.label3);
            this.pnlTab4.Controls.Add(this.lblRSViewers);
            this.pnlTab4.Controls.Add(this.lblRSSessionId);
            this.pnlTab4.Controls.Add(this.label6);
            this.pnlTab4.Controls.Add(this.label13);
            this.pnlTab4.Location = new System.Drawing.Point(0, 645);
            this.pnlTab4.Name = "pnlTab4";
            this.pnlTab4.Size = new System.Drawing.Size(570, 191);
            this.pnlTab4.TabIndex = 88;
            // 
            // lblRSStatus
            // 
            this.lblRSStatus.AutoEllipsis = true;
            this.lblRSStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblRSStatus.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblRSStatus.ForeColor = System.Drawing.Color.Black;
            this.lblRSStatus.Location = new System.Drawing.Point(127, 44);
            this.lblRSStatus.Name = "lblRSStatus";
            this.lblRSStatus.Size = new System.Drawing.Size(226, 20);
            this.lblRSStatus.TabIndex = 47;
            this.lblRSStatus.Text = "-";
            this.lblRSStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(18, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 20);
            this.label3.TabIndex = 48;
            this.label3.Text = "Status:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRSViewers
            // 
            this.lblRSViewers.AutoEllipsis = true;
            this.lblRSViewers.BackColor = System.Drawing.Color.Transparent;
            this.lblRSViewers.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblRSViewers.ForeColor = System.Drawing.Color.Black;
            this.lblRSViewers.Location = new System.Drawing.Point(127, 123);
            this.lblRSViewers.Name = "lblRSViewers";
            this.lblRSViewers.Size = new System.Drawing.Size(226, 20);
            this.lblRSViewers.TabIndex = 46;
            this.lblRSViewers.Text = "-";
            this.lblRSViewers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRSSessionId
            // 
            this.lblRSSessionId.AutoEllipsis = true;
            this.lblRSSessionId.BackColor = System.Drawing.Color.Transparent;
            this.lblRSSessionId.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblRSSessionId.ForeColor = System.Drawing.Color.Black;
            this.lblRSSessionId.Location = new System.Drawing.Point(127, 83);
            this.lblRSSessionId.Name = "lblRSSessionId";
            this.lblRSSessionId.Size = new System.Drawing.Size(226, 20);
            this.lblRSSessionId.TabIndex = 46;
            this.lblRSSessionId.Text = "-";
            this.lblRSSessionId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(18, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 20);
            this.label6.TabIndex = 46;
            this.label6.Text = "Viewers:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(18, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(92, 20);
            this.label13.TabIndex = 46;
            this.label13.Text = "Session ID:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTab3
            // 
            this.pnlTab3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab3.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab3.Controls.Add(this.lblScreensCount);
            this.pnlTab3.Controls.Add(this.pctScreenshots);
            this.pnlTab3.Controls.Add(this.lblBinLogSize);
            this.pnlTab3.Controls.Add(this.chkGpsLog);
            this.pnlTab3.Controls.Add(this.chkBinLog);
            this.pnlTab3.Controls.Add(this.btnClearLogs);
            this.pnlTab3.Controls.Add(this.chkScmLog);
            this.pnlTab3.Controls.Add(this.btnExportLogs);
            this.pnlTab3.Controls.Add(this.chkCanLog);
            this.pnlTab3.Controls.Add(this.lblGpsLogSize);
            this.pnlTab3.Controls.Add(this.lblScmLogSize);
            this.pnlTab3.Controls.Add(this.lblCanLogSize);
            this.pnlTab3.Location = new System.Drawing.Point(0, 227);
            this.pnlTab3.Name = "pnlTab3";
            this.pnlTab3.Size = new System.Drawing.Size(570, 191);
            this.pnlTab3.TabIndex = 87;
            // 
            // lblScreensCount
            // 
            this.lblScreensCount.BackColor = System.Drawing.Color.Transparent;
            this.lblScreensCount.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblScreensCount.ForeColor = System.Drawing.Color.Black;
            this.lblScreensCount.Location = new System.Drawing.Point(71, 127);
            this.lblScreensCount.Name = "lblScreensCount";
            this.lblScreensCount.Size = new System.Drawing.Size(148, 24);
            this.lblScreensCount.TabIndex = 109;
            this.lblScreensCount.Text = "0";
            this.lblScreensCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctScreenshots
            // 
            this.pctScreenshots.Location = new System.Drawing.Point(33, 123);
            this.pctScreenshots.Name = "pctScreenshots";
            this.pctScreenshots.Size = new System.Drawing.Size(32, 32);
            this.pctScreenshots.TabIndex = 108;
            this.pctScreenshots.TabStop = false;
            // 
            // lblBinLogSize
            // 
            this.lblBinLogSize.BackColor = System.Drawing.Color.Transparent;
            this.lblBinLogSize.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBinLogSize.ForeColor = System.Drawing.Color.Black;
            this.lblBinLogSize.Location = new System.Drawing.Point(260, 27);
            this.lblBinLogSize.Name = "lblBinLogSize";
            this.lblBinLogSize.Size = new System.Drawing.Size(148, 24);
            this.lblBinLogSize.TabIndex = 46;
            this.lblBinLogSize.Text = "BIN: 0,00 MB";
            this.lblBinLogSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkGpsLog
            // 
            this.chkGpsLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkGpsLog.BackColor = System.Drawing.Color.White;
            this.chkGpsLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkGpsLog.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkGpsLog.ForeColor = System.Drawing.Color.Black;
            this.chkGpsLog.Location = new System.Drawing.Point(33, 25);
            this.chkGpsLog.Name = "chkGpsLog";
            this.chkGpsLog.Size = new System.Drawing.Size(30, 30);
            this.chkGpsLog.TabIndex = 107;
            this.chkGpsLog.UseVisualStyleBackColor = false;
            this.chkGpsLog.CheckedChanged += new System.EventHandler(this.chkGpsLog_CheckedChanged);
            // 
            // chkBinLog
            // 
            this.chkBinLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBinLog.BackColor = System.Drawing.Color.White;
            this.chkBinLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBinLog.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkBinLog.ForeColor = System.Drawing.Color.Black;
            this.chkBinLog.Location = new System.Drawing.Point(224, 25);
            this.chkBinLog.Name = "chkBinLog";
            this.chkBinLog.Size = new System.Drawing.Size(30, 30);
            this.chkBinLog.TabIndex = 106;
            this.chkBinLog.UseVisualStyleBackColor = false;
            this.chkBinLog.CheckedChanged += new System.EventHandler(this.chkBinLog_CheckedChanged);
            // 
            // btnClearLogs
            // 
            this.btnClearLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearLogs.BackColor = System.Drawing.Color.Maroon;
            this.btnClearLogs.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnClearLogs.ForeColor = System.Drawing.Color.White;
            this.btnClearLogs.Location = new System.Drawing.Point(418, 40);
            this.btnClearLogs.Name = "btnClearLogs";
            this.btnClearLogs.Size = new System.Drawing.Size(48, 48);
            this.btnClearLogs.TabIndex = 80;
            this.btnClearLogs.UseVisualStyleBackColor = false;
            this.btnClearLogs.Click += new System.EventHandler(this.btnClearLogs_Click);
            // 
            // chkScmLog
            // 
            this.chkScmLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkScmLog.BackColor = System.Drawing.Color.White;
            this.chkScmLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkScmLog.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkScmLog.ForeColor = System.Drawing.Color.Black;
            this.chkScmLog.Location = new System.Drawing.Point(224, 69);
            this.chkScmLog.Name = "chkScmLog";
            this.chkScmLog.Size = new System.Drawing.Size(30, 30);
            this.chkScmLog.TabIndex = 107;
            this.chkScmLog.UseVisualStyleBackColor = false;
            this.chkScmLog.CheckedChanged += new System.EventHandler(this.chkScmLog_CheckedChanged);
            // 
            // btnExportLogs
            // 
            this.btnExportLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportLogs.BackColor = System.Drawing.Color.Maroon;
            this.btnExportLogs.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnExportLogs.ForeColor = System.Drawing.Color.White;
            this.btnExportLogs.Location = new System.Drawing.Point(489, 40);
            this.btnExportLogs.Name = "btnExportLogs";
            this.btnExportLogs.Size = new System.Drawing.Size(48, 48);
            this.btnExportLogs.TabIndex = 80;
            this.btnExportLogs.UseVisualStyleBackColor = false;
            this.btnExportLogs.Click += new System.EventHandler(this.btnExportLogs_Click);
            // 
            // chkCanLog
            // 
            this.chkCanLog.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkCanLog.BackColor = System.Drawing.Color.White;
            this.chkCanLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCanLog.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkCanLog.ForeColor = System.Drawing.Color.Black;
            this.chkCanLog.Location = new System.Drawing.Point(33, 73);
            this.chkCanLog.Name = "chkCanLog";
            this.chkCanLog.Size = new System.Drawing.Size(30, 30);
            this.chkCanLog.TabIndex = 107;
            this.chkCanLog.UseVisualStyleBackColor = false;
            this.chkCanLog.CheckedChanged += new System.EventHandler(this.chkCanLog_CheckedChanged);
            // 
            // lblGpsLogSize
            // 
            this.lblGpsLogSize.BackColor = System.Drawing.Color.Transparent;
            this.lblGpsLogSize.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGpsLogSize.ForeColor = System.Drawing.Color.Black;
            this.lblGpsLogSize.Location = new System.Drawing.Point(68, 27);
            this.lblGpsLogSize.Name = "lblGpsLogSize";
            this.lblGpsLogSize.Size = new System.Drawing.Size(148, 24);
            this.lblGpsLogSize.TabIndex = 46;
            this.lblGpsLogSize.Text = "GPS: 0,00 MB";
            this.lblGpsLogSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScmLogSize
            // 
            this.lblScmLogSize.BackColor = System.Drawing.Color.Transparent;
            this.lblScmLogSize.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblScmLogSize.ForeColor = System.Drawing.Color.Black;
            this.lblScmLogSize.Location = new System.Drawing.Point(259, 71);
            this.lblScmLogSize.Name = "lblScmLogSize";
            this.lblScmLogSize.Size = new System.Drawing.Size(148, 24);
            this.lblScmLogSize.TabIndex = 46;
            this.lblScmLogSize.Text = "SCM: 0,00 MB";
            this.lblScmLogSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCanLogSize
            // 
            this.lblCanLogSize.BackColor = System.Drawing.Color.Transparent;
            this.lblCanLogSize.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCanLogSize.ForeColor = System.Drawing.Color.Black;
            this.lblCanLogSize.Location = new System.Drawing.Point(68, 75);
            this.lblCanLogSize.Name = "lblCanLogSize";
            this.lblCanLogSize.Size = new System.Drawing.Size(148, 24);
            this.lblCanLogSize.TabIndex = 46;
            this.lblCanLogSize.Text = "CAN: 0,00 MB";
            this.lblCanLogSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTab2
            // 
            this.pnlTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab2.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab2.Controls.Add(this.cTracker1);
            this.pnlTab2.Controls.Add(this.btnChannel8);
            this.pnlTab2.Controls.Add(this.btnChannel7);
            this.pnlTab2.Controls.Add(this.lblAnInValue8);
            this.pnlTab2.Controls.Add(this.lblAnInValue7);
            this.pnlTab2.Controls.Add(this.lblAnInValue6);
            this.pnlTab2.Controls.Add(this.lblAnInValue5);
            this.pnlTab2.Controls.Add(this.lblAnInValue4);
            this.pnlTab2.Controls.Add(this.lblAnInValue3);
            this.pnlTab2.Controls.Add(this.lblAnInValue2);
            this.pnlTab2.Controls.Add(this.lblAnInValue1);
            this.pnlTab2.Controls.Add(this.btnChannel6);
            this.pnlTab2.Controls.Add(this.label10);
            this.pnlTab2.Controls.Add(this.label9);
            this.pnlTab2.Controls.Add(this.label8);
            this.pnlTab2.Controls.Add(this.btnChannel5);
            this.pnlTab2.Controls.Add(this.btnChannel4);
            this.pnlTab2.Controls.Add(this.btnChannel3);
            this.pnlTab2.Controls.Add(this.btnChannel2);
            this.pnlTab2.Controls.Add(this.btnChannel1);
            this.pnlTab2.Location = new System.Drawing.Point(0, 442);
            this.pnlTab2.Name = "pnlTab2";
            this.pnlTab2.Size = new System.Drawing.Size(570, 191);
            this.pnlTab2.TabIndex = 86;
            // 
            // btnChannel8
            // 
            this.btnChannel8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel8.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel8.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel8.ForeColor = System.Drawing.Color.White;
            this.btnChannel8.Location = new System.Drawing.Point(414, 140);
            this.btnChannel8.Name = "btnChannel8";
            this.btnChannel8.Size = new System.Drawing.Size(32, 32);
            this.btnChannel8.TabIndex = 80;
            this.btnChannel8.Text = "8";
            this.btnChannel8.UseVisualStyleBackColor = false;
            this.btnChannel8.Click += new System.EventHandler(this.btnChannel8_Click);
            // 
            // btnChannel7
            // 
            this.btnChannel7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel7.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel7.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel7.ForeColor = System.Drawing.Color.White;
            this.btnChannel7.Location = new System.Drawing.Point(363, 140);
            this.btnChannel7.Name = "btnChannel7";
            this.btnChannel7.Size = new System.Drawing.Size(32, 32);
            this.btnChannel7.TabIndex = 80;
            this.btnChannel7.Text = "7";
            this.btnChannel7.UseVisualStyleBackColor = false;
            this.btnChannel7.Click += new System.EventHandler(this.btnChannel7_Click);
            // 
            // lblAnInValue8
            // 
            this.lblAnInValue8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue8.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue8.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue8.Location = new System.Drawing.Point(486, 153);
            this.lblAnInValue8.Name = "lblAnInValue8";
            this.lblAnInValue8.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue8.TabIndex = 108;
            this.lblAnInValue8.Text = "0,000 V";
            this.lblAnInValue8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue7
            // 
            this.lblAnInValue7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue7.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue7.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue7.Location = new System.Drawing.Point(486, 133);
            this.lblAnInValue7.Name = "lblAnInValue7";
            this.lblAnInValue7.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue7.TabIndex = 108;
            this.lblAnInValue7.Text = "0,000 V";
            this.lblAnInValue7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue6
            // 
            this.lblAnInValue6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue6.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue6.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue6.Location = new System.Drawing.Point(486, 113);
            this.lblAnInValue6.Name = "lblAnInValue6";
            this.lblAnInValue6.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue6.TabIndex = 108;
            this.lblAnInValue6.Text = "0,000 V";
            this.lblAnInValue6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue5
            // 
            this.lblAnInValue5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue5.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue5.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue5.Location = new System.Drawing.Point(486, 93);
            this.lblAnInValue5.Name = "lblAnInValue5";
            this.lblAnInValue5.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue5.TabIndex = 108;
            this.lblAnInValue5.Text = "0,000 V";
            this.lblAnInValue5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue4
            // 
            this.lblAnInValue4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue4.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue4.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue4.Location = new System.Drawing.Point(486, 73);
            this.lblAnInValue4.Name = "lblAnInValue4";
            this.lblAnInValue4.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue4.TabIndex = 108;
            this.lblAnInValue4.Text = "0,000 V";
            this.lblAnInValue4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue3
            // 
            this.lblAnInValue3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue3.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue3.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue3.Location = new System.Drawing.Point(486, 53);
            this.lblAnInValue3.Name = "lblAnInValue3";
            this.lblAnInValue3.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue3.TabIndex = 108;
            this.lblAnInValue3.Text = "0,000 V";
            this.lblAnInValue3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue2
            // 
            this.lblAnInValue2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue2.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue2.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue2.Location = new System.Drawing.Point(486, 33);
            this.lblAnInValue2.Name = "lblAnInValue2";
            this.lblAnInValue2.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue2.TabIndex = 108;
            this.lblAnInValue2.Text = "0,000 V";
            this.lblAnInValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnInValue1
            // 
            this.lblAnInValue1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnInValue1.BackColor = System.Drawing.Color.Transparent;
            this.lblAnInValue1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnInValue1.ForeColor = System.Drawing.Color.Black;
            this.lblAnInValue1.Location = new System.Drawing.Point(486, 13);
            this.lblAnInValue1.Name = "lblAnInValue1";
            this.lblAnInValue1.Size = new System.Drawing.Size(72, 20);
            this.lblAnInValue1.TabIndex = 108;
            this.lblAnInValue1.Text = "0,000 V";
            this.lblAnInValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChannel6
            // 
            this.btnChannel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel6.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel6.ForeColor = System.Drawing.Color.White;
            this.btnChannel6.Location = new System.Drawing.Point(312, 140);
            this.btnChannel6.Name = "btnChannel6";
            this.btnChannel6.Size = new System.Drawing.Size(32, 32);
            this.btnChannel6.TabIndex = 80;
            this.btnChannel6.Text = "6";
            this.btnChannel6.UseVisualStyleBackColor = false;
            this.btnChannel6.Click += new System.EventHandler(this.btnChannel6_Click);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(8, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 24);
            this.label10.TabIndex = 46;
            this.label10.Text = "0,0";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(8, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 24);
            this.label9.TabIndex = 46;
            this.label9.Text = "5,0";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(8, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 24);
            this.label8.TabIndex = 46;
            this.label8.Text = "2,5";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChannel5
            // 
            this.btnChannel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel5.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel5.ForeColor = System.Drawing.Color.White;
            this.btnChannel5.Location = new System.Drawing.Point(261, 140);
            this.btnChannel5.Name = "btnChannel5";
            this.btnChannel5.Size = new System.Drawing.Size(32, 32);
            this.btnChannel5.TabIndex = 80;
            this.btnChannel5.Text = "5";
            this.btnChannel5.UseVisualStyleBackColor = false;
            this.btnChannel5.Click += new System.EventHandler(this.btnChannel5_Click);
            // 
            // btnChannel4
            // 
            this.btnChannel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel4.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel4.ForeColor = System.Drawing.Color.White;
            this.btnChannel4.Location = new System.Drawing.Point(210, 140);
            this.btnChannel4.Name = "btnChannel4";
            this.btnChannel4.Size = new System.Drawing.Size(32, 32);
            this.btnChannel4.TabIndex = 80;
            this.btnChannel4.Text = "4";
            this.btnChannel4.UseVisualStyleBackColor = false;
            this.btnChannel4.Click += new System.EventHandler(this.btnChannel4_Click);
            // 
            // btnChannel3
            // 
            this.btnChannel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel3.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel3.ForeColor = System.Drawing.Color.White;
            this.btnChannel3.Location = new System.Drawing.Point(159, 140);
            this.btnChannel3.Name = "btnChannel3";
            this.btnChannel3.Size = new System.Drawing.Size(32, 32);
            this.btnChannel3.TabIndex = 80;
            this.btnChannel3.Text = "3";
            this.btnChannel3.UseVisualStyleBackColor = false;
            this.btnChannel3.Click += new System.EventHandler(this.btnChannel3_Click);
            // 
            // btnChannel2
            // 
            this.btnChannel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel2.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel2.ForeColor = System.Drawing.Color.White;
            this.btnChannel2.Location = new System.Drawing.Point(108, 140);
            this.btnChannel2.Name = "btnChannel2";
            this.btnChannel2.Size = new System.Drawing.Size(32, 32);
            this.btnChannel2.TabIndex = 80;
            this.btnChannel2.Text = "2";
            this.btnChannel2.UseVisualStyleBackColor = false;
            this.btnChannel2.Click += new System.EventHandler(this.btnChannel2_Click);
            // 
            // btnChannel1
            // 
            this.btnChannel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChannel1.BackColor = System.Drawing.Color.Maroon;
            this.btnChannel1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnChannel1.ForeColor = System.Drawing.Color.White;
            this.btnChannel1.Location = new System.Drawing.Point(57, 140);
            this.btnChannel1.Name = "btnChannel1";
            this.btnChannel1.Size = new System.Drawing.Size(32, 32);
            this.btnChannel1.TabIndex = 80;
            this.btnChannel1.Text = "1";
            this.btnChannel1.UseVisualStyleBackColor = false;
            this.btnChannel1.Click += new System.EventHandler(this.btnChannel1_Click);
            // 
            // pnlTab1
            // 
            this.pnlTab1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTab1.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab1.Controls.Add(this.lblAvailableMemory);
            this.pnlTab1.Controls.Add(this.lblCpuUsage);
            this.pnlTab1.Controls.Add(this.lblAvailableStorage);
            this.pnlTab1.Controls.Add(this.label4);
            this.pnlTab1.Controls.Add(this.lblStorageIndicator);
            this.pnlTab1.Controls.Add(this.lblMemoryIndicator);
            this.pnlTab1.Controls.Add(this.lblCpuIndicator);
            this.pnlTab1.Controls.Add(this.label2);
            this.pnlTab1.Controls.Add(this.lblDiskUsage);
            this.pnlTab1.Location = new System.Drawing.Point(0, 10);
            this.pnlTab1.Name = "pnlTab1";
            this.pnlTab1.Size = new System.Drawing.Size(570, 191);
            this.pnlTab1.TabIndex = 0;
            // 
            // lblAvailableMemory
            // 
            this.lblAvailableMemory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAvailableMemory.AutoEllipsis = true;
            this.lblAvailableMemory.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailableMemory.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAvailableMemory.ForeColor = System.Drawing.Color.Black;
            this.lblAvailableMemory.Location = new System.Drawing.Point(422, 84);
            this.lblAvailableMemory.Name = "lblAvailableMemory";
            this.lblAvailableMemory.Size = new System.Drawing.Size(136, 20);
            this.lblAvailableMemory.TabIndex = 46;
            this.lblAvailableMemory.Text = "0 MB remaining";
            this.lblAvailableMemory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpuUsage
            // 
            this.lblCpuUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCpuUsage.AutoEllipsis = true;
            this.lblCpuUsage.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuUsage.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCpuUsage.ForeColor = System.Drawing.Color.Black;
            this.lblCpuUsage.Location = new System.Drawing.Point(422, 44);
            this.lblCpuUsage.Name = "lblCpuUsage";
            this.lblCpuUsage.Size = new System.Drawing.Size(136, 20);
            this.lblCpuUsage.TabIndex = 46;
            this.lblCpuUsage.Text = "0 %";
            this.lblCpuUsage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAvailableStorage
            // 
            this.lblAvailableStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAvailableStorage.AutoEllipsis = true;
            this.lblAvailableStorage.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailableStorage.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAvailableStorage.ForeColor = System.Drawing.Color.Black;
            this.lblAvailableStorage.Location = new System.Drawing.Point(422, 125);
            this.lblAvailableStorage.Name = "lblAvailableStorage";
            this.lblAvailableStorage.Size = new System.Drawing.Size(136, 20);
            this.lblAvailableStorage.TabIndex = 46;
            this.lblAvailableStorage.Text = "0 MB remaining";
            this.lblAvailableStorage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(9, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 20);
            this.label4.TabIndex = 46;
            this.label4.Text = "RAM:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStorageIndicator
            // 
            this.lblStorageIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStorageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.lblStorageIndicator.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblStorageIndicator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStorageIndicator.Location = new System.Drawing.Point(108, 128);
            this.lblStorageIndicator.Name = "lblStorageIndicator";
            this.lblStorageIndicator.Size = new System.Drawing.Size(308, 14);
            this.lblStorageIndicator.TabIndex = 46;
            this.lblStorageIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStorageIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.lblStorageIndicator_Paint);
            // 
            // lblMemoryIndicator
            // 
            this.lblMemoryIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMemoryIndicator.BackColor = System.Drawing.Color.Transparent;
            this.lblMemoryIndicator.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMemoryIndicator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMemoryIndicator.Location = new System.Drawing.Point(108, 87);
            this.lblMemoryIndicator.Name = "lblMemoryIndicator";
            this.lblMemoryIndicator.Size = new System.Drawing.Size(308, 14);
            this.lblMemoryIndicator.TabIndex = 46;
            this.lblMemoryIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMemoryIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.lblMemoryIndicator_Paint);
            // 
            // lblCpuIndicator
            // 
            this.lblCpuIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCpuIndicator.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuIndicator.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCpuIndicator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCpuIndicator.Location = new System.Drawing.Point(108, 47);
            this.lblCpuIndicator.Name = "lblCpuIndicator";
            this.lblCpuIndicator.Size = new System.Drawing.Size(308, 14);
            this.lblCpuIndicator.TabIndex = 46;
            this.lblCpuIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCpuIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.lblCpuIndicator_Paint);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(9, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 46;
            this.label2.Text = "CPU:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDiskUsage
            // 
            this.lblDiskUsage.BackColor = System.Drawing.Color.Transparent;
            this.lblDiskUsage.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDiskUsage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiskUsage.Location = new System.Drawing.Point(9, 125);
            this.lblDiskUsage.Name = "lblDiskUsage";
            this.lblDiskUsage.Size = new System.Drawing.Size(92, 20);
            this.lblDiskUsage.TabIndex = 46;
            this.lblDiskUsage.Text = "DISK:";
            this.lblDiskUsage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnTab2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab2.Location = new System.Drawing.Point(108, 24);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(67, 45);
            this.btnTab2.TabIndex = 111;
            this.btnTab2.UseVisualStyleBackColor = false;
            this.btnTab2.Click += new System.EventHandler(this.btnTab2_Click);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnTab1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab1.Location = new System.Drawing.Point(26, 24);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(67, 45);
            this.btnTab1.TabIndex = 112;
            this.btnTab1.UseVisualStyleBackColor = false;
            this.btnTab1.Click += new System.EventHandler(this.btnTab1_Click);
            // 
            // btnTab3
            // 
            this.btnTab3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnTab3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab3.Location = new System.Drawing.Point(189, 24);
            this.btnTab3.Name = "btnTab3";
            this.btnTab3.Size = new System.Drawing.Size(67, 45);
            this.btnTab3.TabIndex = 115;
            this.btnTab3.UseVisualStyleBackColor = false;
            this.btnTab3.Click += new System.EventHandler(this.btnTab3_Click);
            // 
            // btnTab4
            // 
            this.btnTab4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTab4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnTab4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTab4.Location = new System.Drawing.Point(270, 24);
            this.btnTab4.Name = "btnTab4";
            this.btnTab4.Size = new System.Drawing.Size(67, 45);
            this.btnTab4.TabIndex = 116;
            this.btnTab4.UseVisualStyleBackColor = false;
            this.btnTab4.Click += new System.EventHandler(this.btnTab4_Click);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // btnRemoteSupport
            // 
            this.btnRemoteSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoteSupport.BackColor = System.Drawing.Color.Maroon;
            this.btnRemoteSupport.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnRemoteSupport.ForeColor = System.Drawing.Color.White;
            this.btnRemoteSupport.Location = new System.Drawing.Point(489, 95);
            this.btnRemoteSupport.Name = "btnRemoteSupport";
            this.btnRemoteSupport.Size = new System.Drawing.Size(48, 48);
            this.btnRemoteSupport.TabIndex = 81;
            this.btnRemoteSupport.UseVisualStyleBackColor = false;
            this.btnRemoteSupport.Click += new System.EventHandler(this.btnRemoteSupport_Click);
            // 
            // cTracker1
            // 
            this.cTracker1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cTracker1.BackColor = System.Drawing.Color.Black;
            this.cTracker1.Grid = 12;
            this.cTracker1.Location = new System.Drawing.Point(33, 17);
            this.cTracker1.LowerRange = 50;
            this.cTracker1.Maximum = 500;
            this.cTracker1.Minimum = 0;
            this.cTracker1.Name = "cTracker1";
            this.cTracker1.RefreshingTime = 100;
            this.cTracker1.Size = new System.Drawing.Size(433, 111);
            this.cTracker1.TabIndex = 0;
            this.cTracker1.Text = "cTracker1";
            this.cTracker1.UpperRange = 450;
            this.cTracker1.Value1 = 250;
            // 
            // ucDiagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDiagnostics);
            this.Name = "ucDiagnostics";
            this.Size = new System.Drawing.Size(600, 940);
            this.Load += new System.EventHandler(this.ucDiagnostics_Load);
            this.Disposed += new System.EventHandler(this.ucDiagnostics_Disposed);
            this.pnlDiagnostics.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.pnlTab4.ResumeLayout(false);
            this.pnlTab3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctScreenshots)).EndInit();
            this.pnlTab2.ResumeLayout(false);
            this.pnlTab1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
