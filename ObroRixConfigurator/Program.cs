/*
 * Entry point: reads an optional "-m" argument to pick the machine settings folder, then runs the
 * main window around a new Controller. A value containing ":" is used as-is; any other value is
 * taken as a subfolder of the internal application settings folder. Without the argument, the
 * startup folder is used.
 */
using System;
using System.Windows.Forms;
using ObroRix.Configurator.Forms;
using Mivatix.Common;

namespace ObroRix.Configurator
{
    internal static class  Program
    {
        const string ARG_MACHINE_NAME = "-m";

		[STAThread]
        static void Main(string[] args)
        {
            int index = Array.FindIndex(args, machineNameArg);
            // The upper bound ensures a value follows the flag; "-m" as the last argument falls
            // back to the startup folder.
            if (index >= 0 && index < args.Length - 1)
            {
                // setting the machine name from the command line overrides default
                string arg = args[index + 1];
                Mivatix.Common.MivatixEnvironment.MachineSettingsFolder = arg.Contains(":") ? arg : System.IO.Path.Combine(
                    Mivatix.Common.MivatixEnvironment.GetFolderPath(MivatixEnvironment.SettingsFolder.InternalApplication), 
                    arg);
            }
            else
            {
                Mivatix.Common.MivatixEnvironment.MachineSettingsFolder = Application.StartupPath;
            }

            Application.EnableVisualStyles();
            Application.DoEvents();
            Controller appController = new Controller();
            Application.Run(new frmMain(appController));
        }

        static bool machineNameArg(string s)
        {
            // Matches case-insensitively, so "-M" works too.
            return s.ToLower().Equals(ARG_MACHINE_NAME);
        }
    }
}
