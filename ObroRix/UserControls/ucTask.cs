/*
 * Lets the user create, record, pause, continue, stop and save the registration task held in
 * appController.OrTask.ActiveTask, and shows that task's state. Every handler ends with
 * updateStatus, and the refresh timer also calls it, so the label and buttons follow status
 * changes made elsewhere. Status changes on the active task are made while holding
 * OrTask.SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Reg;

namespace ObroRix.UserControls
{
    /// <summary>
    /// The active registration task (OrTask.ActiveTask): start a new one, record, pause and
    /// continue, stop the part field, save the task.
    /// </summary>
    public partial class ucTask : UserControl
    {
        private readonly Controller appController;

        public ucTask(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            this.Height = pnlTask.Height;
            this.Width = appController.ClientArea.Width;
            btnNew.Text = Controller.GetResourceString("sfkNewTask").ToUpper();
            btnSave.Text = Controller.GetResourceString("lblSave").ToUpper();
            appController.SetColors(this.Controls);
            updateStatus();
        }

        private void pnlTask_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlTask, e, "sfkTask");
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            string name = appController.ShowAlphaNumericKeyboard("", 40, "lblName");
            // An invalid name returns before anything is saved, so the current task stays active.
            if (!Controller.ValidateFileName(name))
            {
                appController.ShowMessageBox("msgInvalidName", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The current task is saved before a new task replaces it as ActiveTask.
            appController.OrTask.Save(true);

            List<PartFieldProperty> properties = new List<PartFieldProperty>();
            // DefaultPropertyList gets a fresh list, which LoadPartFieldProperties fills by ref
            // along with properties. The task then gets only the properties whose Name appears in
            // that default list.
            appController.OrTask.DefaultPropertyList = new List<string>();
            appController.OrTask.LoadPartFieldProperties(ref properties, ref appController.OrTask.DefaultPropertyList);
            Task task = new Task();
            task.Create(appController.OrTask.GetTaskId(), name, properties.FindAll(p => appController.OrTask.DefaultPropertyList.Contains(p.Name)));
            appController.OrTask.LoadDefaults(task);
            // The status handler is attached before the task becomes active.
            task.TaskStatusChanged += appController.OrTask.OnTaskStatusChanged;
            appController.OrTask.ActiveTask = task;
            updateStatus();
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            Task task = appController.OrTask.ActiveTask;
            if (task == null) return;
            lock (appController.OrTask.SyncRoot)
            {
                // Each click moves one step: Stopped starts, Recording pauses, Pauzed continues.
                // Any other status is left unchanged.
                if (task.Status == TaskStatus.Stopped) task.Start();
                else if (task.Status == TaskStatus.Recording) task.Pauze();
                else if (task.Status == TaskStatus.Pauzed) task.Continue();
            }
            updateStatus();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The null check sits inside the lock, so the same task is checked and stopped while
            // the lock is held.
            lock (appController.OrTask.SyncRoot) { if (appController.OrTask.ActiveTask != null) appController.OrTask.ActiveTask.Stop(); }
            updateStatus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            appController.OrTask.Save(false);
            updateStatus();
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            updateStatus();
        }

        private void updateStatus()
        {
            Task task = appController.OrTask.ActiveTask;
            // With no task the label shows "-". Otherwise it shows name, ID, status and
            // TotalLength, converted from meters to feet with no decimals.
            lblTask.Text = task == null ? "-" : string.Format("{0} ({1}): {2}, {3}", task.Name, task.ID, task.Status,
                appController.DisplayNumericValue(task.TotalLength, Mivatix.Common.LengthUnit.Meter, Mivatix.Common.LengthUnit.Foot, 0));
            btnRecord.Enabled = btnStop.Enabled = btnSave.Enabled = task != null;
            // With a task, record is green only while recording and maroon otherwise. Without a
            // task, all three buttons are grey and disabled.
            btnRecord.BackColor = task == null ? Color.DimGray : task.Status == TaskStatus.Recording ? Color.Green : Color.Maroon;
            btnStop.BackColor = btnSave.BackColor = task == null ? Color.DimGray : Color.Maroon;
        }
    }
}
