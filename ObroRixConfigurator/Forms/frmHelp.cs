/*
 * Shows one help user control at a time in a fixed window, sizing the window to the control and
 * setting the given title. Asking again for a control with the same Name as the current one leaves
 * the window unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    public class frmHelp : Form
    {
        private UserControl prevControl = null;
        private IContainer components = null;
        
        public frmHelp()
        {
            InitializeComponent();
        }

        public void SetUserControl(UserControl control, string title)
        {
            if (prevControl != null) {
                if (control.Name == prevControl.Name) return;
                Controls.Remove(prevControl);
            }
            Controls.Add(control);
            prevControl = control;
            // The added 8 and 30 pixels leave room for the window frame and title bar around the
            // control.
            Width = control.Width + 8;
            Height = control.Height + 30;
            Text = title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmHelp));
            SuspendLayout();
            // 
            // frmHelp
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(422, 301);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "frmHelp";
            ResumeLayout(false);
        }
    }
}
