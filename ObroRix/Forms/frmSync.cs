using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ObroRix.Forms
{
    /// <summary>
    /// Shown on Linux after files were copied to a removable drive: runs sync, so that the written
    /// data is on the drive before it is pulled out, and closes itself when sync returns.
    /// </summary>
    public class frmSync : frmWait
    {
        public frmSync()
        {
            Marquee = true;
            Message = Controller.GetResourceString("msgWaitAMoment");
            Shown += frmSync_Shown;
        }

        private void frmSync_Shown(object sender, EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, args) =>
            {
                using (Process sync = Process.Start(new ProcessStartInfo("sync") { UseShellExecute = false }))
                    sync.WaitForExit();
            };
            worker.RunWorkerCompleted += (s, args) => Close();
            worker.RunWorkerAsync();
        }
    }
}
