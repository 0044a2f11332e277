/*
 * Maps enum values to paths under <root>\MIVATIX and reports the running platform, serial ports
 * and removable drives. The root is looked up again on every call, so a change to MIVATIX_ROOT
 * takes effect at the next lookup. Each folder inside the MIVATIX tree comes from mivatixFolder,
 * which creates it and returns it with a trailing separator. The two system folders from
 * GetFolderPath(SpecialFolder) are neither created nor given a separator.
 * GetPath(SpecialFiles.MachineSettings) needs MachineSettingsFolder to be set first.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace Mivatix.Common
{
    /// <summary>
    /// The platform the program runs on and the folders and files of the MIVATIX data structure:
    /// &lt;root&gt;\MIVATIX\{Data, Diagnostics, Settings\{Machines, Applications}}. The root is the
    /// folder the MIVATIX_ROOT environment variable names, else the user's home folder. Folders
    /// are created when they are asked for.
    /// </summary>
    public static class MivatixEnvironment
    {
        public enum Platform
        {
            Windows,
            WinMobile,
            Embedded,
            Linux
        }

        public enum SpecialFolders
        {
            DiagnosticFolder,
            SettingsFolder
        }

        public enum SpecialFolder
        {
            CommonApplicationData,
            Programs,
            MyDocuments
        }

        public enum DataFolder
        {
            Fields,
            Registrations,
            Overlap,
            Shapefiles,
            Coverage
        }

        public enum DiagnosticFolder
        {
            Diagnostic,
            Debug,
            BinLog,
            CanLog,
            GpsLog,
            ScmLog,
            ScreenshotLog
        }

        public enum SettingsFolder
        {
            InternalApplication
        }

        public enum SpecialFiles
        {
            MachineSettings,
            DevicesXml,
            SystemXml,
            UserXml,
            RegisterFile,
            personalLicenseFile
        }

        /// <summary>
        /// Folder of the active machine; its settings file is SpecialFiles.MachineSettings.
        /// </summary>
        public static string MachineSettingsFolder { get; set; }

        public static string ProfileName { get; set; }

        public static Platform RunningPlatform
        {
            get
            {
                // Unix and MacOSX both map to Linux and WinCE to WinMobile; every other PlatformID
                // value, including the desktop Windows ones, falls to Windows.
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.Unix:
                    case PlatformID.MacOSX: return Platform.Linux;
                    case PlatformID.WinCE: return Platform.WinMobile;
                    default: return Platform.Windows;
                }
            }
        }

        public static string GetFolderPath(SpecialFolders folder)
        {
            switch (folder)
            {
                // The diagnostic choice resolves to the Debug subfolder, not the Diagnostics root;
                // every other value gives Settings\Machines.
                case SpecialFolders.DiagnosticFolder: return GetFolderPath(DiagnosticFolder.Debug);
                default: return GetFolderPath(SettingsFolder.InternalApplication);
            }
        }

        public static string GetFolderPath(SpecialFolder folder)
        {
            switch (folder)
            {
                // These two return the system's own folders as the platform reports them, without
                // creating them or adding a trailing separator.
                case SpecialFolder.Programs: return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                case SpecialFolder.MyDocuments: return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // CommonApplicationData, and any other value, maps to Settings\Applications inside
                // the MIVATIX tree.
                default: return mivatixFolder("Settings", "Applications");
            }
        }

        public static string GetFolderPath(DataFolder folder)
        {
            switch (folder)
            {
                // Folder names do not all follow the enum: Registrations lives in Tasks and
                // Shapefiles in VRA, while Coverage and any unlisted value fall to the default.
                case DataFolder.Fields: return mivatixFolder("Data", "Fields");
                case DataFolder.Registrations: return mivatixFolder("Data", "Tasks");
                case DataFolder.Overlap: return mivatixFolder("Data", "Overlap");
                case DataFolder.Shapefiles: return mivatixFolder("Data", "VRA");
                default: return mivatixFolder("Data", "Coverage");
            }
        }

        public static string GetFolderPath(DiagnosticFolder folder)
        {
            switch (folder)
            {
                case DiagnosticFolder.Debug: return mivatixFolder("Diagnostics", "Debug");
                case DiagnosticFolder.BinLog: return mivatixFolder("Diagnostics", "BinLog");
                case DiagnosticFolder.CanLog: return mivatixFolder("Diagnostics", "CanLog");
                case DiagnosticFolder.GpsLog: return mivatixFolder("Diagnostics", "GpsLog");
                case DiagnosticFolder.ScmLog: return mivatixFolder("Diagnostics", "ScmLog");
                case DiagnosticFolder.ScreenshotLog: return mivatixFolder("Diagnostics", "Screenshots");
                // Diagnostic, and any unlisted value, gives the Diagnostics root itself;
                // ScreenshotLog uses a folder named Screenshots.
                default: return mivatixFolder("Diagnostics");
            }
        }

        public static string GetFolderPath(SettingsFolder folder)
        {
            // The argument is not examined: every value gives Settings\Machines.
            return mivatixFolder("Settings", "Machines");
        }

        public static string GetPath(SpecialFiles file)
        {
            switch (file)
            {
                // Path.Combine throws ArgumentNullException while MachineSettingsFolder is still
                // null, so the active machine folder must be assigned before this file is asked
                // for.
                case SpecialFiles.MachineSettings: return Path.Combine(MachineSettingsFolder, "settings.xml");
                case SpecialFiles.DevicesXml: return Path.Combine(mivatixFolder("Settings"), "devices.xml");
                case SpecialFiles.SystemXml: return Path.Combine(mivatixFolder("Settings"), "system.xml");
                case SpecialFiles.UserXml: return Path.Combine(mivatixFolder("Settings"), "user.xml");
                case SpecialFiles.RegisterFile: return Path.Combine(mivatixFolder("Settings"), "register.xml");
                // personalLicenseFile, and any unlisted value, resolves to license.slf in the
                // settings folder.
                default: return Path.Combine(mivatixFolder("Settings"), "license.slf");
            }
        }

        public static string[] GetSerialPortNames()
        {
            // The list comes straight from the platform; it can be empty, and it is not sorted
            // here.
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Root folders of the removable drives (memory sticks) that are ready.
        /// </summary>
        public static string[] GetRemovableDrives()
        {
            // IsReady leaves out removable drives whose media cannot be read at the moment.
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady)
                .Select(d => d.RootDirectory.FullName).ToArray();
        }

        // The folder under <root>\MIVATIX, created when missing, with a trailing separator: callers
        // append a year to the registrations folder.
        static string mivatixFolder(params string[] names)
        {
            // An unset or empty MIVATIX_ROOT falls back to the user's profile folder.
            string root = Environment.GetEnvironmentVariable("MIVATIX_ROOT");
            if (String.IsNullOrEmpty(root)) root = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string folder = Path.Combine(Path.Combine(root, "MIVATIX"), Path.Combine(names));
            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // exists; if the folder cannot be created it throws, and the exception reaches every
            // GetFolderPath and GetPath call that uses this method.
            Directory.CreateDirectory(folder);
            // Example: root D:\ with names Data and Tasks gives D:\MIVATIX\Data\Tasks\, ready for
            // a file name or subfolder to be appended.
            return folder + Path.DirectorySeparatorChar;
        }
    }
}
