/*
 * Moves an ObroRix installation and its loose C:\ log folders into a new MIVATIX tree, with the
 * work run from a WinForms dialog as a chain of six BackgroundWorker instances. btnUpgrade_Click
 * uses a WMI check in HasSecondaryPartition to pick targetRoot and then starts step one. Every
 * DoWork method builds its target paths from that shared field. Each Completed handler either ends
 * the chain through stepFailed or ticks its step image and starts the next worker. Steps one to
 * four only create folders and copy files, step five moves log files, and step six copies old
 * folders into a dated backup and then deletes them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.IO;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// This dialog migrates an old C:\ObroRix installation into the MIVATIX layout in six chained
    /// background steps: create folders, copy data, copy settings, copy machine settings, move
    /// diagnostics, then back up and delete the old folders.
    /// </summary>
    public class frmUpgradeDataStructure : Form
    {
        /// <summary>
        /// Stays false until the cleanup step succeeds, and no code sets it back. Once it is true,
        /// the upgrade button closes the form instead of starting another run.
        /// </summary>
        bool done = false;
        /// <summary>
        /// Holds a drive root with its trailing backslash, either "D:\" or "C:\". Paths are built
        /// by plain string concatenation such as targetRoot + "MIVATIX", so the backslash is
        /// required. It is written on the UI thread before the first worker starts, and after that
        /// only the workers read it.
        /// </summary>
        string targetRoot;

        private PictureBox pictureBox1;
        private Label lblWarning;
        private Button btnUpgrade;
        /// <summary>
        /// Shows the check or delete image, depending on what HasSecondaryPartition returned when
        /// the form loaded.
        /// </summary>
        private PictureBox pctHasDataPartition;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        /// <summary>
        /// The six step images keep their designer image until their own Completed handler
        /// succeeds. After a failure, the ticks already set stay visible.
        /// </summary>
        private PictureBox pctStep1;
        private PictureBox pctStep2;
        private PictureBox pctStep3;
        private PictureBox pctStep4;
        private PictureBox pctStep6;
        private Label label7;
        private ProgressBar progressBar1;
        /// <summary>
        /// No code here assigns it, so it stays null and the check in Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private PictureBox pctStep5;
        private Label label8;
        /// <summary>
        /// Its DialogResult is Cancel, so in a modal dialog a click closes the form without needing
        /// a Click handler.
        /// </summary>
        private Button btnCancel;


        public frmUpgradeDataStructure()
        {
            InitializeComponent();
        }


        private void frmUpgradeDataStructure_Load(object sender, EventArgs e)
        {
            // The WMI query runs on the UI thread while the form loads. Its result only sets this
            // image; btnUpgrade_Click queries again instead of reusing it.
            pctHasDataPartition.Image = HasSecondaryPartition() ?Properties.Resources.check : Properties.Resources.delete;
        }

        /// <summary>
        /// A failed run re-enables this button, and a new click starts again from step one. Steps
        /// one to four tolerate a rerun, because they skip existing folders and overwrite or skip
        /// existing files.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // After the chain finishes, done is set and the same button closes the dialog.
            if(done)
            {
                Close();
            }
            else if(!Directory.Exists("C:\\ObroRix"))
            {
                // This check comes before any worker is created. Once step six has deleted
                // C:\ObroRix, the chain can no longer be started from here.
                MessageBox.Show("Can't find the C:\\ObroRix folder. It seems that the system has already been upgraded.", Controller.GetResourceString("lblInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The root is chosen once per click, and every later step builds its paths from
                // it. D:\ is used only when HasSecondaryPartition finds a D: volume on disk 0;
                // otherwise everything goes under C:\.
                targetRoot = HasSecondaryPartition() ? "D:\\" : "C:\\";
                // Only the first worker is created here. Each later worker is created by the
                // previous step's Completed handler, so no queue or shared worker object exists.
                var bw = new BackgroundWorker();

                bw.DoWork += createFolderStructure_DoWork;
                bw.RunWorkerCompleted += createFolderStructure_Completed;
                // RunWorkerAsync returns at once, so the UI changes below are made while step one
                // is already running.
                bw.RunWorkerAsync();
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 30;
                // The workers are created without cancellation support, so Cancel stays disabled
                // until the chain ends.
                btnCancel.Enabled = false;
                btnUpgrade.Enabled = false;
            }
        }

        /// <summary>
        /// Step one. An exception thrown here, for example from CreateDirectory, is caught by the
        /// BackgroundWorker and shows up as e.Error in createFolderStructure_Completed.
        /// </summary>
        void createFolderStructure_DoWork(object sender, DoWorkEventArgs e)
        {
            // Directory.CreateDirectory also creates missing parents. The existence checks make
            // rerunning this step a no-op for folders already created.
            var folder = targetRoot + "MIVATIX";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Data";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Data\\Fields";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Data\\Tasks";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Data\\VRA";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Data\\Overlap";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Diagnostics";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Diagnostics\\CanLog";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Diagnostics\\BinLog";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Diagnostics\\GpsLog";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Diagnostics\\Debug";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Machines";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Applications";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Applications\\Loader";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Applications\\Base Manager";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Applications\\Field Manager";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Applications\\Machine Manager";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            folder = targetRoot + "MIVATIX\\Settings\\Applications\\Update Manager";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// Each Completed handler ticks its step and then starts the next worker. Completed runs on
        /// the UI thread, so the step images and controls can be updated here. The steps always run
        /// in order 1 to 6.
        /// </summary>
        void createFolderStructure_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // stepFailed returns true when DoWork threw. Returning here leaves this step's image
            // unchanged and starts no further worker, which ends the chain.
            if (stepFailed(e))
                return;
            pctStep1.Image = Properties.Resources.check;
            var bw = new BackgroundWorker();

            bw.DoWork += copyDataFiles_DoWork;
            bw.RunWorkerCompleted += copyDataFiles_Completed;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Step two copies files without deleting the sources; they are removed only in step six,
        /// after they have been backed up. C:\ObroRix is not checked here because the click handler
        /// already found it.
        /// </summary>
        void copyDataFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            var folder = "C:\\ObroRix";
            var target = targetRoot + "MIVATIX\\Data\\Fields";
            // Only .kml files at the top level of C:\ObroRix are copied into Fields; subfolders
            // are not searched.
            var files = Directory.GetFiles(folder, "*.kml");
            foreach (var s in files)
            {
                var fileName = Path.GetFileName(s);
                if (!string.IsNullOrEmpty(fileName))
                {
                    // Overwrite is true, so a rerun replaces files left by an earlier partial run
                    // instead of throwing.
                    File.Copy(s, Path.Combine(target, fileName), true);
                }
            }

            folder = "C:\\ObroRix\\Shapefiles";
            target = targetRoot + "MIVATIX\\Data\\VRA";
            if (Directory.Exists(folder))
            {
                // Every file directly in Shapefiles is copied to VRA, overwriting files of the
                // same name.
                files = Directory.GetFiles(folder, "*.*");
                foreach (var s in files)
                {
                    var fileName = Path.GetFileName(s);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        File.Copy(s, Path.Combine(target, fileName), true);
                    }
                }
            }

            folder = "C:\\ObroRix\\OverlapData";
            target = targetRoot + "MIVATIX\\Data\\Overlap";
            if (Directory.Exists(folder))
            {
                // Only .xml files are taken from OverlapData, whereas Shapefiles passes every
                // file.
                files = Directory.GetFiles(folder, "*.xml");
                foreach (var s in files)
                {
                    var fileName = Path.GetFileName(s);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        File.Copy(s, Path.Combine(target, fileName), true);
                    }
                }
            }

            folder = "C:\\ObroRix\\TaskData";
            target = targetRoot + "MIVATIX\\Data\\Tasks";
            // This scans year folders from the current year back nine years. If the current year
            // is Y, it checks TaskData\Y down to TaskData\Y-9; older years are not copied.
            for (var i = 0; i < 10; i++)
            {
                var year = DateTime.Now.Year - i;
                // The folder name is the bare year number, as in "C:\ObroRix\TaskData\<year>".
                // Subfolders of TaskData with other names are not visited.
                var tmp = string.Format("{0}\\{1}", folder, year);
                if (Directory.Exists(tmp))
                {
                    files = Directory.GetFiles(tmp, "*.*");
                    foreach (var s in files)
                    {
                        var fileName = Path.GetFileName(s);
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // Each year's files keep their year subfolder under Data\Tasks.
                            var tmpTarget = string.Format("{0}\\{1}", target, year);
                            // A year folder is created under Tasks only when its source holds at
                            // least one file, so empty year folders are not reproduced.
                            if (!Directory.Exists(tmpTarget))
                                Directory.CreateDirectory(tmpTarget);

                            tmpTarget = string.Format("{0}\\{1}\\{2}", target, year, fileName);
                            File.Copy(s, tmpTarget, true);
                        }
                    }
                }
            }

            // From here on, folder holds a file path; the variable is reused for both folders and
            // files.
            folder = "C:\\ObroRix\\workdata.xml";
            target = targetRoot + "MIVATIX\\Data\\workdata.xml";
            // Both XML files are optional, and a missing source is skipped instead of throwing.
            if (File.Exists(folder))
                File.Copy(folder, target, true);

            folder = "C:\\ObroRix\\grader.xml";
            target = targetRoot + "MIVATIX\\Data\\grader.xml";
            if (File.Exists(folder))
                File.Copy(folder, target, true);
        }

        void copyDataFiles_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (stepFailed(e))
                return;
            pctStep2.Image = Properties.Resources.check;
            var bw = new BackgroundWorker();

            bw.DoWork += copySettingsFiles_DoWork;
            bw.RunWorkerCompleted += copySettingsFiles_Completed;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Step three. If system.xml or user.xml is missing from C:\ObroRix while its target is
        /// also absent, File.Copy throws FileNotFoundException and the chain stops at step three.
        /// </summary>
        void copySettingsFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            var folder = "C:\\ObroRix\\system.xml";
            var target = targetRoot + "MIVATIX\\Settings\\system.xml";
            // Settings are copied only when the target does not exist yet, so files already
            // present in the new layout are kept. For system.xml and user.xml the source is not
            // checked for existence first.
            if(!File.Exists(target))
                File.Copy(folder, target, true);

            folder = "C:\\ObroRix\\user.xml";
            target = targetRoot + "MIVATIX\\Settings\\user.xml";
            if (!File.Exists(target))
                File.Copy(folder, target, true);

            folder = "C:\\ObroRix\\devices.xml";
            target = targetRoot + "MIVATIX\\Settings\\devices.xml";
            // The remaining four files need both a present source and an absent target.
            if (File.Exists(folder) && !File.Exists(target))
                File.Copy(folder, target, true);

            folder = "C:\\ObroRix\\register.xml";
            target = targetRoot + "MIVATIX\\Settings\\register.xml";
            if (File.Exists(folder) && !File.Exists(target))
                File.Copy(folder, target, true);

            folder = "C:\\ObroRix\\basestations.xml";
            target = targetRoot + "MIVATIX\\Settings\\basestations.xml";
            if (File.Exists(folder) && !File.Exists(target))
                File.Copy(folder, target, true);

            folder = "C:\\ObroRix\\license.slf";
            target = targetRoot + "MIVATIX\\Settings\\license.slf";
            if (File.Exists(folder) && !File.Exists(target))
                File.Copy(folder, target, true);
        }

        void copySettingsFiles_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (stepFailed(e))
                return;
            pctStep3.Image = Properties.Resources.check;
            var bw = new BackgroundWorker();

            bw.DoWork += copyMachineSettings_DoWork;
            bw.RunWorkerCompleted += copyMachineSettings_Completed;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Step four. It reads each install folder in place; those folders are deleted only in step
        /// six.
        /// </summary>
        void copyMachineSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only top-level folders of C:\ that contain ObroRix.exe are treated as machine
            // installs.
            var folders = getObroRixFolders();
            for (var i = 0; i < folders.Length; i++)
            {
                var tmpOriginal = Path.GetFullPath(folders[i]);
                if (!string.IsNullOrEmpty(tmpOriginal))
                {
                    // The folder name becomes the machine folder. For example, C:\ObroRix_Grader
                    // gives "Grader". A plain C:\ObroRix gives "", and Path.Combine then returns
                    // the Machines folder itself.
                    tmpOriginal = cleanUpMachineName(tmpOriginal);
                    // settings.xml is read from the original folder path, not from the cleaned
                    // machine name.
                    var f = Path.Combine(folders[i], "settings.xml");

                    var target = Path.Combine(targetRoot, "MIVATIX\\Settings\\Machines");
                    // Two install folders whose names clean to the same value share one target
                    // folder. The one that comes later in getObroRixFolders order overwrites the
                    // settings.xml of the earlier one.
                    target = Path.Combine(target, tmpOriginal);

                    // The machine folder is created even when the install has no settings.xml.
                    if (!Directory.Exists(target))
                        Directory.CreateDirectory(target);

                    // An install folder without settings.xml is skipped.
                    if (File.Exists(f))
                        File.Copy(f, target + "\\settings.xml", true);
                }
            }
        }

        void copyMachineSettings_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (stepFailed(e))
                return;
            pctStep4.Image = Properties.Resources.check;
            var bw = new BackgroundWorker();

            bw.DoWork += moveDiagnosticFiles_DoWork;
            bw.RunWorkerCompleted += moveDiagnosticFiles_Completed;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Step five moves files instead of copying them. If a move throws partway through, the
        /// files moved before it are already in the new location and are gone from the old one.
        /// </summary>
        void moveDiagnosticFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            var folder = "C:\\BinLog";
            var target = targetRoot + "MIVATIX\\Diagnostics\\BinLog";
            // The target folders come from step one. If one were missing, File.Move would throw
            // DirectoryNotFoundException.
            if (Directory.Exists(folder))
            {
                var files = Directory.GetFiles(folder, "*.bin");
                foreach (var s in files)
                {
                    var fileName = Path.GetFileName(s);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                            // File.Move throws when the destination file already exists, unlike
                            // the copies in the earlier steps, which overwrite.
                            File.Move(s, Path.Combine(target, fileName));
                    }
                }
            }

            folder = "C:\\CanLog";
            target = targetRoot + "MIVATIX\\Diagnostics\\CanLog";
            if (Directory.Exists(folder))
            {
                var files = Directory.GetFiles(folder, "*.blf");
                foreach (var s in files)
                {
                    var fileName = Path.GetFileName(s);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        File.Move(s, Path.Combine(target, fileName));
                    }
                }
            }

            folder = "C:\\GpsLog";
            target = targetRoot + "MIVATIX\\Diagnostics\\GpsLog";
            if (Directory.Exists(folder))
            {
                var files = Directory.GetFiles(folder, "*.sbf");
                foreach (var s in files)
                {
                    var fileName = Path.GetFileName(s);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        File.Move(s, Path.Combine(target, fileName));
                    }
                }
            }

            folder = "C:\\Debug";
            target = targetRoot + "MIVATIX\\Diagnostics\\Debug";
            if (Directory.Exists(folder))
            {
                var files = Directory.GetFiles(folder, "*.log");
                foreach (var s in files)
                {
                    var fileName = Path.GetFileName(s);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        File.Move(s, Path.Combine(target, fileName));
                    }
                }
            }
        }

        void moveDiagnosticFiles_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (stepFailed(e))
                return;
            pctStep5.Image = Properties.Resources.check;
            var bw = new BackgroundWorker();

            bw.DoWork += cleanUp_DoWork;
            bw.RunWorkerCompleted += cleanUp_Completed;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Step six runs in this order: delete the four diagnostic folders, back up and delete
        /// C:\ObroRix, back up and delete the other install folders, then back up and delete
        /// C:\Backup. Each delete follows its own copy.
        /// </summary>
        void cleanUp_DoWork(object sender, DoWorkEventArgs e)
        {
            // The diagnostic folders are deleted whole. Only the .bin, .blf, .sbf and .log files
            // were moved in step 5, so any other files in them are lost here.
            if (Directory.Exists("C:\\CanLog"))
                Directory.Delete("C:\\CanLog", true);

            if (Directory.Exists("C:\\BinLog"))
                Directory.Delete("C:\\BinLog", true);

            if (Directory.Exists("C:\\GpsLog"))
                Directory.Delete("C:\\GpsLog", true);

            if (Directory.Exists("C:\\Debug"))
                Directory.Delete("C:\\Debug", true);

            var folder = "C:\\ObroRix";
            // The backup folder is named by today's date in yyyy-MM-dd form under MIVATIX\Backup.
            var target = string.Format("{0}MIVATIX\\Backup\\{1}", targetRoot, DateTime.Now.ToString("yyyy-MM-dd"));
            if (!Directory.Exists(target))
                Directory.CreateDirectory(target);

            // With a D:\ root this creates D:\MIVATIX\Backup\<yyyy-MM-dd>\ObroRix.
            RecursiveDirCopy(folder, target + "\\ObroRix");

            // The source is deleted only after RecursiveDirCopy returns. If the copy throws, the
            // delete is never reached and C:\ObroRix is left in place.
            Directory.Delete(folder, true);

            // This is rescanned after C:\ObroRix is deleted, so that folder is not found again.
            // Each remaining install folder is backed up under its own folder name and then
            // removed.
            var folders = getObroRixFolders();
            for (var i = 0; i < folders.Length; i++)
            {
                folder = Path.GetFullPath(folders[i]);
                if (!string.IsNullOrEmpty(folder))
                {
                    // Each install folder lands beside ObroRix in the same dated folder, under its
                    // own name. For example, C:\ObroRix_Grader becomes
                    // ...\<yyyy-MM-dd>\ObroRix_Grader.
                    var tmpTarget = string.Format("{0}\\{1}", target, Path.GetFileName(folder));
                    RecursiveDirCopy(folder, tmpTarget);

                    Directory.Delete(folder, true);
                }
            }

            folder = "C:\\Backup";
            if (Directory.Exists(folder))
            {
                // The old C:\Backup is filed under yesterday's date folder. That keeps its
                // ObroRix subfolder apart from today's copy, which would otherwise collide under
                // the no-overwrite copy.
                var tmp = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
                // DateTime.Now is read again here, so this date is one day before the time of this
                // read, not before the first read.
                target = string.Format("{0}MIVATIX\\Backup\\{1}", targetRoot, tmp.ToString("yyyy-MM-dd"));
                if (!Directory.Exists(target))
                    Directory.CreateDirectory(target);

                RecursiveDirCopy(folder, target + "\\ObroRix");

                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Last step. On success it switches the dialog into its finished state.
        /// </summary>
        void cleanUp_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (stepFailed(e))
                return;
            pctStep6.Image = Properties.Resources.check;
            // done is set before the button is re-enabled, so the next click closes the form.
            done = true;
            // This label is a literal, whereas the message texts come from
            // Controller.GetResourceString.
            btnUpgrade.Text = "DONE";
            btnUpgrade.Enabled = true;
            // The marquee is stopped and the bar filled to show completion.
            progressBar1.Style = ProgressBarStyle.Continuous;
            // Setting Style to Continuous first lets the full Value show as a filled bar instead
            // of an animation.
            progressBar1.Value = progressBar1.Maximum;
            progressBar1.MarqueeAnimationSpeed = 0;
            MessageBox.Show(Controller.GetResourceString("msgRestartApplication"), Controller.GetResourceString("lblInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Every Completed handler calls this method. On error it puts the UI back to idle, with
        /// the bar stopped and both buttons enabled. It does not reset step images that were
        /// already ticked, and targetRoot keeps its value until the next click.
        /// </summary>
        private bool stepFailed(RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
                return false;
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.MarqueeAnimationSpeed = 0;
            btnCancel.Enabled = true;
            btnUpgrade.Enabled = true;
            // Only the exception's Message is shown; the stack and inner exceptions are not
            // displayed.
            MessageBox.Show(e.Error.Message, Controller.GetResourceString("lblErrorMessage"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        /// <summary>
        /// Scans only the immediate subfolders of C:\ and returns them in the order GetDirectories
        /// gives. The GetDirectories call itself is outside the try, so if it throws, the calling
        /// step fails.
        /// </summary>
        static string[] getObroRixFolders()
        {
            var tmp = new List<string>();
            var subDirs = Directory.GetDirectories("C:\\");
            foreach (var d in subDirs)
            {
                try
                {
                    // A folder counts only with exactly one ObroRix.exe directly inside it.
                    // Folders that can't be read throw, and are skipped with the message written
                    // to the console.
                    if (Directory.GetFiles(d, "ObroRix.exe").Length == 1)
                    {
                        // C:\ObroRix also qualifies when it holds ObroRix.exe, so step four
                        // handles it as well, under the empty machine name.
                        tmp.Add(d);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            return tmp.ToArray();
        }
        /// <summary>
        /// Takes a full folder path and returns its last segment with the ObroRix spellings
        /// removed. The result may be empty.
        /// </summary>
        static string cleanUpMachineName(string machineName)
        {
            // For a path with no trailing separator this gives the last folder name. For example,
            // "C:\ObroRix_Grader" gives "ObroRix_Grader".
            machineName = Path.GetFileName(machineName);
            // Only these two exact spellings are removed, so a name like "OBRORIX_X" keeps its
            // prefix.
            machineName = machineName.Replace("ObroRix", "");
            // Replace removes every occurrence, not only a prefix. "Grader_ObroRix" becomes
            // "Grader_", and the trailing separator stays, because only the start is trimmed
            // below.
            machineName = machineName.Replace("obrorix", "");
            // Leading separators left after the removal are trimmed. For example, "ObroRix - X"
            // becomes " - X" and then "X".
            machineName = machineName.TrimStart(new[] { '_', '-', ' ' });
            return machineName;
        }
        /// <summary>
        /// Copies depth-first, copying a folder's files before going into its subfolders. It
        /// catches nothing, so the first exception stops the copy and reaches the calling worker as
        /// e.Error. An empty source folder still produces an empty target folder.
        /// </summary>
        static void RecursiveDirCopy(string source, string target)
        {
            var tmp = new DirectoryInfo(source);
            // Subfolders are read before the target is created. Copying a tree into its own
            // subfolder would still see only the original child list.
            var dirs = tmp.GetDirectories();

            if (!Directory.Exists(target))
            {
                Directory.CreateDirectory(target);
            }

            var files = tmp.GetFiles();
            foreach (var fi in files)
            {
                var fileName = Path.Combine(target, fi.Name);
                // Overwrite is false, so an existing file at the target throws. Running cleanup
                // twice on the same day therefore fails on today's backup folder.
                fi.CopyTo(fileName, false);
            }

            foreach (var di in dirs)
            {
                var tmpTarget = Path.Combine(target, di.Name);
                // The recursion depth equals the nesting depth of the source tree.
                RecursiveDirCopy(di.FullName, tmpTarget);
            }
        }
        /// <summary>
        /// Only disk index 0 is inspected, and only when it has more than one partition. A
        /// partition mapping to more than one logical disk throws. That exception, like any WMI
        /// failure, is caught here and the method returns false, so the migration falls back to
        /// C:\.
        /// </summary>
        static bool HasSecondaryPartition()
        {
            try
            {
                // A ManagementClass built from a class name alone queries the local machine's
                // default WMI namespace.
                var disks = new ManagementClass("Win32_Diskdrive");
                foreach (ManagementObject disk in disks.GetInstances())
                {
                    // The cast unboxes the uint32 Index property. If that cast throws, the catch
                    // below turns the throw into a false result.
                    if ((uint)disk["Index"] == 0)
                    {
                        var partitions = disk.GetRelated("Win32_DiskPartition");
                        // When disk 0 has a single partition, the method returns false even if a
                        // D: volume exists on another disk.
                        if (partitions.Count > 1)
                        {
                            foreach (ManagementObject part in partitions)
                            {
                                var logical = part.GetRelated("Win32_LogicalDisk");
                                // A partition with no logical disk gives an empty loop below and
                                // is passed over.
                                if (logical.Count > 1)
                                {
                                    throw new InvalidOperationException();
                                }
                                foreach (ManagementObject log in logical)
                                {
                                    // The drive name is compared case-insensitively, so "D:" and
                                    // "d:" both match.
                                    if (string.Compare((string)log["Name"], "d:", true) == 0)
                                    {
                                        // Returns at the first match, so the remaining partitions
                                        // and disks are not enumerated.
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // This is reached when disk 0 has no D: volume, or after any caught exception.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region +++++ Auto generated code for designer +++++
        /// <summary>
        /// Designer layout: the step labels use fixed English text, and the six step images start
        /// from images in the form's resource file until the workers replace them.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmUpgradeDataStructure ) );
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.pctHasDataPartition = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pctStep1 = new System.Windows.Forms.PictureBox();
            this.pctStep2 = new System.Windows.Forms.PictureBox();
            this.pctStep3 = new System.Windows.Forms.PictureBox();
            this.pctStep4 = new System.Windows.Forms.PictureBox();
            this.pctStep6 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pctStep5 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctHasDataPartition ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep2 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep3 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep4 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep6 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep5 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ObroRix.Configurator.Properties.Resources.warning;
            this.pictureBox1.Location = new System.Drawing.Point( 12 , 12 );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size( 32 , 32 );
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lblWarning.Location = new System.Drawing.Point( 50 , 12 );
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size( 291 , 43 );
            this.lblWarning.TabIndex = 1;
            this.lblWarning.Text = "This process will change the file structure and can not be undone. All versions pr" +
    "ior to ObroRix 4.x will no longer work.";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnUpgrade.Location = new System.Drawing.Point( 256 , 271 );
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size( 85 , 33 );
            this.btnUpgrade.TabIndex = 2;
            this.btnUpgrade.Text = "UPGRADE";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler( this.btnUpgrade_Click );
            // 
            // pctHasDataPartition
            // 
            this.pctHasDataPartition.Image = global::ObroRix.Configurator.Properties.Resources.check;
            this.pctHasDataPartition.Location = new System.Drawing.Point( 258 , 61 );
            this.pctHasDataPartition.Name = "pctHasDataPartition";
            this.pctHasDataPartition.Size = new System.Drawing.Size( 16 , 16 );
            this.pctHasDataPartition.TabIndex = 3;
            this.pctHasDataPartition.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 58 , 63 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 194 , 13 );
            this.label1.TabIndex = 4;
            this.label1.Text = "System has separate data partition:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 78 , 87 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 174 , 13 );
            this.label2.TabIndex = 4;
            this.label2.Text = "Upgrade steps:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point( 100 , 109 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 152 , 13 );
            this.label3.TabIndex = 4;
            this.label3.Text = "1. Create data structure";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point( 100 , 131 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 152 , 13 );
            this.label4.TabIndex = 4;
            this.label4.Text = "2. Copy data files";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point( 100 , 153 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 152 , 13 );
            this.label5.TabIndex = 4;
            this.label5.Text = "3. Copy configuration files";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point( 100 , 197 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 152 , 13 );
            this.label6.TabIndex = 4;
            this.label6.Text = "5. Move diagnostic data";
            // 
            // pctStep1
            // 
            this.pctStep1.Image = ( (System.Drawing.Image)( resources.GetObject( "pctStep1.Image" ) ) );
            this.pctStep1.Location = new System.Drawing.Point( 258 , 107 );
            this.pctStep1.Name = "pctStep1";
            this.pctStep1.Size = new System.Drawing.Size( 16 , 16 );
            this.pctStep1.TabIndex = 3;
            this.pctStep1.TabStop = false;
            // 
            // pctStep2
            // 
            this.pctStep2.Image = ( (System.Drawing.Image)( resources.GetObject( "pctStep2.Image" ) ) );
            this.pctStep2.Location = new System.Drawing.Point( 258 , 129 );
            this.pctStep2.Name = "pctStep2";
            this.pctStep2.Size = new System.Drawing.Size( 16 , 16 );
            this.pctStep2.TabIndex = 3;
            this.pctStep2.TabStop = false;
            // 
            // pctStep3
            // 
            this.pctStep3.Image = ( (System.Drawing.Image)( resources.GetObject( "pctStep3.Image" ) ) );
            this.pctStep3.Location = new System.Drawing.Point( 258 , 151 );
            this.pctStep3.Name = "pctStep3";
            this.pctStep3.Size = new System.Drawing.Size( 16 , 16 );
            this.pctStep3.TabIndex = 3;
            this.pctStep3.TabStop = false;
            // 
            // pctStep4
            // 
            this.pctStep4.Image = ( (System.Drawing.Image)( resources.GetObject( "pctStep4.Image" ) ) );
            this.pctStep4.Location = new System.Drawing.Point( 258 , 173 );
            this.pctStep4.Name = "pctStep4";
            this.pctStep4.Size = new System.Drawing.Size( 16 , 16 );
            this.pctStep4.TabIndex = 3;
            this.pctStep4.TabStop = false;
            // 
            // pctStep6
            // 
            this.pctStep6.Image = ( (System.Drawing.Image)( resources.GetObject( "pctStep6.Image" ) ) );
            this.pctStep6.Location = new System.Drawing.Point( 258 , 217 );
            this.pctStep6.Name = "pctStep6";
            this.pctStep6.Size = new System.Drawing.Size( 16 , 16 );
            this.pctStep6.TabIndex = 3;
            this.pctStep6.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point( 100 , 219 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 152 , 13 );
            this.label7.TabIndex = 4;
            this.label7.Text = "6. Backup and clean up";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ( (System.Windows.Forms.AnchorStyles)( System.Windows.Forms.AnchorStyles.Top ) );
            this.progressBar1.Location = new System.Drawing.Point( 103 , 246 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size( 171 , 11 );
            this.progressBar1.TabIndex = 5;
            // 
            // pctStep5
            // 
            this.pctStep5.Image = ( (System.Drawing.Image)( resources.GetObject( "pctStep5.Image" ) ) );
            this.pctStep5.Location = new System.Drawing.Point( 258 , 195 );
            this.pctStep5.Name = "pctStep5";
            this.pctStep5.Size = new System.Drawing.Size( 16 , 16 );
            this.pctStep5.TabIndex = 3;
            this.pctStep5.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point( 100 , 175 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 149 , 13 );
            this.label8.TabIndex = 4;
            this.label8.Text = "4. Copy machine settings";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 12 , 271 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 85 , 33 );
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmUpgradeDataStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 353 , 316 );
            this.Controls.Add( this.progressBar1 );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.pctStep6 );
            this.Controls.Add( this.pctStep5 );
            this.Controls.Add( this.pctStep4 );
            this.Controls.Add( this.pctStep3 );
            this.Controls.Add( this.pctStep2 );
            this.Controls.Add( this.pctStep1 );
            this.Controls.Add( this.pctHasDataPartition );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnUpgrade );
            this.Controls.Add( this.lblWarning );
            this.Controls.Add( this.pictureBox1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpgradeDataStructure";
            this.Text = "Upgrade data structure";
            this.Load += new System.EventHandler( this.frmUpgradeDataStructure_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctHasDataPartition ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep2 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep3 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep4 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep6 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.pctStep5 ) ).EndInit();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
