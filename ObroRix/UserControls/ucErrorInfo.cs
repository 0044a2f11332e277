/*
 * Shows one entry of the controller's OrDebug log at a time, with error and warning totals, and
 * lets the user step through entries or delete the current one. The buttons only move errorIndex
 * or clear an entry, then invalidate lblErrorMessage. Its Paint handler reads the log and
 * refreshes every label and both icons. The control subscribes to OrDebug.EventRaised on Load and
 * unsubscribes on Disposed, so new log events repaint it too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Dbg;

namespace ObroRix.UserControls
{
    public partial class ucErrorInfo : UserControl
    {
        #region Private Fields

        private readonly Controller appController;
        /// <summary>
        /// Zero-based position of the shown entry; the navigation handlers only move it within 0 to
        /// EntryCount - 1, and Load resets it to 0.
        /// </summary>
        private int errorIndex;

        #endregion Private Fields

        #region Public Constructors

        public ucErrorInfo(Controller controller)
        {
            InitializeComponent();
            appController = controller;
            // Runs after InitializeComponent because it reads and repositions the designer-created
            // controls.
            setSize();
            setBitmaps();
            setLabelCulture();
            appController.SetColors(Controls);
        }

        #endregion Public Constructors

        #region Private Methods

        private void btnDelErrorMessage_Click(object sender, EventArgs e)
        {
            appController.OrDebug.Clear_Item(errorIndex);
            // Steps back when the index now points past the last entry, e.g. 3 entries at index 2:
            // after deleting, EntryCount is 2, so the index becomes 1. At index 0 it stays 0.
            if(errorIndex > 0 & errorIndex > appController.OrDebug.EntryCount - 1)
                errorIndex--;
            // Invalidating the label triggers lblErrorMessage_Paint, which redraws all the texts
            // and icons.
            lblErrorMessage.Invalidate();
        }

        private void btnNextErrorMessage_Click(object sender, EventArgs e)
        {
            if (errorIndex < (appController.OrDebug.EntryCount - 1))
            {
                errorIndex++;
                lblErrorMessage.Invalidate();
            }
        }

        private void btnPrevErrorMessage_Click(object sender, EventArgs e)
        {
            if (errorIndex > 0)
            {
                errorIndex--;
                lblErrorMessage.Invalidate();
            }
        }

        private void lblErrorMessage_Paint(object sender, PaintEventArgs e)
        {
            string msg;
            int i = appController.OrDebug.SessionErrors;
            int j = appController.OrDebug.SessionWarnings;
            
            // The session error and warning totals decide whether an entry is shown. Errors get
            // one icon; any other entry type gets the other.
            if ((i + j) > 0)
            {
                if (appController.OrDebug[errorIndex].Type == EntryType.Error)                
                    pctIconLeft.Image = (Bitmap)Controller.GetResourceBitmap("0079.png");                
                else                
                    pctIconLeft.Image = (Bitmap)Controller.GetResourceBitmap("0032.png");                               

                msg = appController.OrDebug[errorIndex].Message;
                // The entry ID is appended in brackets, e.g. message "x" with ID 7 becomes "x
                // [7]".
                msg += string.Format(" [{0:D}]", appController.OrDebug[errorIndex].ID);
                // One-based position over the total, e.g. index 0 of 5 shows "1/5".
                lblTotalErrorCount.Text = string.Format("{0}/{1}", errorIndex + 1, j + i);
            }
            else
            {
                pctIconLeft.Image = (Bitmap)Controller.GetResourceBitmap("0093.png");
                msg = Controller.GetResourceString("msgNoMessage");
                lblTotalErrorCount.Text = "0/0";
            }

            pctIconRight.Image = pctIconLeft.Image;
            lblErrorMessage.Text = msg;
            lblErrorCount.Text = string.Format(Controller.GetResourceString("lblErrorMessages") + ": {0}", i);
            lblWarningCount.Text = string.Format(Controller.GetResourceString("lblWarnings") + ": {0}", j);
        }

        private void pnlErrorInfo_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlErrorInfo, e, Controller.GetResourceString("lblErrorMessages"));
        }

        private void setBitmaps()
        {
            this.btnDelErrorMessage.Image = (Bitmap)Controller.GetResourceBitmap("0034.png");
            this.btnPrevErrorMessage.Image = (Bitmap)Controller.GetResourceBitmap("pBack.png");
            this.btnNextErrorMessage.Image = (Bitmap)Controller.GetResourceBitmap("pNext.png");
        }

        private void setLabelCulture()
        {            
        }

        private void setSize()
        {
            // The control starts one pixel shorter than the panel; showPanel later sets it to the
            // full panel height.
            this.Height = this.pnlErrorInfo.Height - 1;
            this.Width = appController.ClientArea.Width;
            // Centres horizontally, e.g. width 600 and label width 88 gives Left 256.
            lblTotalErrorCount.Left = (this.Width - lblTotalErrorCount.Width) / 2;
            lblErrorMessage.Left = (this.Width - lblErrorMessage.Width) / 2;
            btnDelErrorMessage.Left = (this.Width - btnDelErrorMessage.Width) / 2;
            // Prev and next sit 16 px either side of the delete button: width 600 puts delete at
            // 260, prev at 204 and next at 356.
            btnPrevErrorMessage.Left = btnDelErrorMessage.Left - (btnPrevErrorMessage.Width + 16);
            btnNextErrorMessage.Left = btnDelErrorMessage.Left + btnDelErrorMessage.Width + 16;
        }

        /// <summary>
        /// Panels are matched by Name. The matching panel is shown at the origin and sets the
        /// control's height; every other panel is hidden.
        /// </summary>
        private void showPanel(Control panel)
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Panel)
                {
                    if (ctrl.Name.Equals(panel.Name))
                    {
                        ctrl.Location = new System.Drawing.Point(0, 0);
                        ctrl.Show();
                        this.Height = ctrl.Height;
                    }
                    else
                    {
                        ctrl.Hide();
                    }
                }
            }
        }

        #endregion Private Methods

        #region Event Handling

        private void ucErrorInfo_Load(object sender, EventArgs e)
        {
            errorIndex = 0;
            lblErrorMessage.Invalidate();
            appController.OrDebug.EventRaised += new TraceEventHandler(onErrorMessageChanged);
            showPanel(pnlErrorInfo);
        }

        private void ucErrorInfo_Disposed(object sender, EventArgs e)
        {
            // A new delegate instance still unsubscribes, since delegate equality compares target
            // and method.
            appController.OrDebug.EventRaised -= new TraceEventHandler(onErrorMessageChanged);
        }

        private void onErrorMessageChanged(object sender, string message)
        {            
            lblErrorMessage.Invalidate();
        }

        #endregion Event Handling
    }
}
