/*
 * Applies post-install changes to the stored settings and records each step in an appending log
 * file. DoUpgrade stores the update flag and opens the log first, because every later step writes
 * to it. It then loads user settings and machine settings, in that order, through one shared
 * SettingsController. Each upgrade runs only if its own load succeeded. A failed load is logged
 * and the other load still proceeds. The flag decides whether Selvodex-specific values are written
 * or only defaults and theme reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Nav;
using ObroRix.Classes;

namespace ObroRix.Classes
{
    public class PostInstaller
    {
        /// <summary>
        /// Set once per DoUpgrade call and read by both upgrade methods, so those methods depend on
        /// DoUpgrade having run first.
        /// </summary>
        bool flgSelvodex;
        SettingsController settings;
        /// <summary>
        /// Null until startLogFile runs, so calling writeLogMessage earlier throws a
        /// NullReferenceException.
        /// </summary>
        StreamWriter logFile;

        public void DoUpgrade(bool isSelvodexUpdate)
        {
            flgSelvodex = isSelvodexUpdate;

            startLogFile();

            writeLogMessage("***");
            writeLogMessage(string.Format("ObroRix {0} Post Installation: {1} {2}", assemblyVersion, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            writeLogMessage(string.Format("Selvodex update: {0}", flgSelvodex));

            // Load exisiting settings
            settings = new SettingsController();

            // Each Load gets a fresh error list that is not kept, so load errors are only
            // reflected in the false result and the log line.
            if (settings.Load(new List<SettingsErrorHandler.SettingsError>(), null, SettingsController.SettingsType.User))
            {
                // upgradeUserFile reads settings.ActiveUser, so it relies on this User load having
                // just succeeded.
                upgradeUserFile();
            }
            else
            {
                writeLogMessage("ERROR: Failed to load user settings!");
            }

            // The same controller is reused for the machine load after the user settings have been
            // saved.
            if (settings.Load(new List<SettingsErrorHandler.SettingsError>(), null, SettingsController.SettingsType.Machine))
            {
                upgradeSettingsFile();
            }
            else
            {
                writeLogMessage("ERROR: Failed to load machine settings!");
            }

            stopLogFile();
        }

        void upgradeUserFile()
        {
            writeLogMessage("Upgrading user.xml...");
            // Theme
            if (flgSelvodex)
            {
                // Only the Selvodex path changes AutoRestoreOperation. The default path resets the
                // theme and leaves that option as loaded.
                settings.ActiveUser.Theme = InterfaceTheme.Green;
                writeLogMessage(" > Set Selvodex theme");
                settings.ActiveUser.AutoRestoreOperation = false;
                writeLogMessage(" > Disable Auto-restore operation");
            }
            else
            {
                settings.ActiveUser.Theme = InterfaceTheme.DEFAULT;
                writeLogMessage(" > Set default theme");
            }

            settings.SaveUserSettings();
        }

        void upgradeSettingsFile()
        {
            writeLogMessage("Upgrading settings.xml...");

            if (flgSelvodex)
            {
                // Machine offsets
                // Set offsets defaults
                settings.ActiveMachine.Tractor.Offsets.SetDefaults();
                // Defaults are applied first, then A, E, L and MinimumRadius are set explicitly.
                // The log labels MinimumRadius as R.
                settings.ActiveMachine.Tractor.Offsets.A = 3.36f;
                settings.ActiveMachine.Tractor.Offsets.E = 6.07f;
                settings.ActiveMachine.Tractor.Offsets.L = 3.10f;
                settings.ActiveMachine.Tractor.Offsets.MinimumRadius = 7.00f;

                writeLogMessage(" > Set default machine offsets");
                // These log lines are fixed text, not read back from settings, so a changed value
                // must be edited in both places.
                writeLogMessage("    > A = 3.36m");
                writeLogMessage("    > E = 6.07m");
                writeLogMessage("    > L = 3.10m");
                writeLogMessage("    > R = 7.00m");

                // Machine name
                settings.ActiveMachine.Tractor.Name = "SELVODEX CONDOR";
                writeLogMessage(" > Set default machine name");
                writeLogMessage("    > SELVODEX CONDOR");

                // Heading
                settings.ActiveMachine.MainHeading.SetDefaults();
                writeLogMessage(" > Set default heading settings");
                writeLogMessage("    > Enable Heading v2");

                // Lookahead Type
                settings.ActiveMachine.Steer.lookaheadCfg.Type = LookAheadType.Adaptive;
                settings.ActiveMachine.Steer.lookaheadCfg.Gain = 1.4f;
                settings.ActiveMachine.Steer.lookaheadCfg.Max = 6.0f;
                writeLogMessage(" > Set default lookahead settings");
                writeLogMessage("    > Adaptive lookahead");
                writeLogMessage("    > Gain = 1.4, Max = 6.0");

                // Guidance
                settings.ActiveMachine.Guidance.SetDefaults();
                settings.ActiveMachine.Guidance.Main = GuidanceType.IsobusSteering;
                writeLogMessage(" > Set default guidance settings");
                writeLogMessage("    > Enable ISOBUS guidance");

                // Steering controller
                settings.ActiveMachine.IsoBus.SteerCtrl.Type = IbsStuHardwareType.SelvodexCondor;
                writeLogMessage("    > Enable Selvodex steering (CAN)");

                // Controller
                settings.ActiveMachine.Steer.SetDefaults();
                // The controller type is set after Steer.SetDefaults, so PID2Controller is what
                // this method leaves in place.
                settings.ActiveMachine.Steer.controllerCfg.Type = ControllerType.PID2Controller;
                writeLogMessage(" > Set default steering controller settings");
                writeLogMessage("    > Enable PID2 controller");
            }
            else
            {
                writeLogMessage(" > Nothing to do");
            }

            // Saved on both paths, so the non-Selvodex branch still rewrites the file.
            settings.SaveMachineSettings(true);
        }

        void startLogFile()
        {
            // The relative name resolves against the current working directory. Append mode keeps
            // earlier runs, and AutoFlush writes each message to disk immediately.
            logFile = new StreamWriter("install.log", true);
            logFile.AutoFlush = true;
        }

        void writeLogMessage(string msg)
        {
            logFile.WriteLine(msg);
        }

        void stopLogFile()
        {
            logFile.Close();
        }

        static string assemblyVersion
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                // The revision number is dropped, so this gives only Major.Minor.Build.
                return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
            }
        }
    }
}
