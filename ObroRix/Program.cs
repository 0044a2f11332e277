/*
 * Sets up an append-mode error log in the diagnostic folder, hooks the WinForms thread-exception
 * and AppDomain unhandled-exception events so failures are written to it, and reads command-line
 * arguments to pick the machine settings folder. It then does one of three things: shows an error
 * if the machine settings file is absent, runs the post-install upgrade, or logs a start line,
 * shows the splash screen with a new controller and enters the message loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Mivatix.Common;
using Mivatix.Web;

using ObroRix.Forms;
using ObroRix.Classes;

namespace ObroRix
{
  static class Program
  {
		/// <summary>
		/// Arguments are lowercased before comparison, so these lowercase constants match any
		/// casing the user types.
		/// </summary>
		const string ARG_SELVODEX = "-selvodex";
		const string ARG_POST_INSTALL = "-postinstall";
    const string ARG_MACHINE_NAME = "-m";
	
		/// <summary>
		/// Shared by every exception handler, so it must be opened in Main before the handlers are
		/// attached.
		/// </summary>
		static StreamWriter errorLog;
    static Controller appController;

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(String[] args)
    {
      string log = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolders.DiagnosticFolder), "error.log");
      // ReadWrite sharing lets other processes open the same log while this one holds it.
      FileStream stream = new FileStream(log, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
      errorLog = new StreamWriter(stream);

      Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(onThreadException);
      AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(onUnhandledException);

      // process command line arguments
			bool AGRThemes = Array.Find(args, selvodexArg) != null;
      bool postInstall = Array.Find(args, postInstallArg) != null;
      int i = Array.FindIndex(args, machineNameArg);
      // The -m switch needs a following value: "-m Shop1" resolves to SettingsFolder\Shop1, while
      // a value containing a colon, such as "C:\cfg", is used as is. A trailing -m falls back to
      // the executable folder.
      if (i >= 0 && i < args.Length - 1) {
				string path = args[i + 1]; 
        MivatixEnvironment.MachineSettingsFolder = path.Contains(":") ? path : Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolders.SettingsFolder), path);
      } else {
				MivatixEnvironment.MachineSettingsFolder = Application.StartupPath; // Use executable path as default path
      }

      // If the machine file doesn't exist then the app won't start properly, so display an error
      if (!File.Exists(MivatixEnvironment.GetPath(MivatixEnvironment.SpecialFiles.MachineSettings))) {
        MessageBox.Show("Can't start application. Machine settings file is missing.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else if (postInstall) {
        PostInstaller installer = new PostInstaller();
        installer.DoUpgrade(AGRThemes);
      }
      else {
				writeToErrorLog(string.Format("*** ObroRix {0}{1} started ***", Controller.Version.ToString(3), ""), "");
		
        appController = new Controller();

        // We need all self initializations and async calls to be done before any GUI components has been loaded.
        // Because of this we call the controller with the splashscreen.
        frmSplash SplashScreen = new frmSplash(appController);
        SplashScreen.ShowDialog();

				Application.EnableVisualStyles();
        // With no main form, this loop runs until Application.Exit or ExitThread is called.
        Application.Run();
      }
    }
    static bool selvodexArg(string s) { return s.ToLower().Equals(ARG_SELVODEX); }
    static bool postInstallArg(string s) { return s.ToLower().Equals(ARG_POST_INSTALL); }
    static bool machineNameArg(string s) { return s.ToLower().Equals(ARG_MACHINE_NAME); }
    static void onUnhandledException(Object sender, UnhandledExceptionEventArgs args) {
      Exception e = (Exception) args.ExceptionObject;
      writeToErrorLog(e.Message, e.StackTrace);
    }
    static void onThreadException(Object sender, System.Threading.ThreadExceptionEventArgs args) {
      writeToErrorLog(args.Exception.Message, args.Exception.StackTrace);
    }
    static void writeToErrorLog(string message, string stackTrace) {
      errorLog.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss - ") + message);
      if (!String.IsNullOrEmpty(stackTrace)) errorLog.WriteLine(stackTrace);
      // Flushing after each entry keeps the text on disk even if the process ends right after.
      errorLog.Flush();
    }
  }
}
