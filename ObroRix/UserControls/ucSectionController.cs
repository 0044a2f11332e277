/*
 * Builds in code a panel for the section controller read through OrIBS.mySectionController. On
 * Load it checks HasValidSectionControl: if that is false only a message is shown. If it is true,
 * one numbered square is added per boom section, the overlap boxes are filled and a half-second
 * timer starts recolouring the squares and both switch buttons. The buttons call OrIBS switch
 * methods and repaint at once; tapping an overlap box opens a keypad and writes the new value
 * straight to the section controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Scu;

namespace ObroRix.UserControls
{
    /// <summary>
    /// CONFIG L5: the ISOBUS section controller (OrIBS.mySectionController): the boom sections
    /// with their status, the main switch, section control on/off and the overlap.
    /// </summary>
    public class ucSectionController : UserControl
    {
        private readonly Controller appController;
        private readonly Panel pnlSection = new Panel();
        private readonly Label lblMessage = new Label();
        private readonly FlowLayoutPanel pnlBoom = new FlowLayoutPanel();
        private readonly Button btnMainSwitch = new Button();
        private readonly Button btnActive = new Button();
        private readonly Label lblOverlap = new Label();
        private readonly TextBox txtOverlap = new TextBox();
        private readonly Label lblFrontOverlap = new Label();
        private readonly TextBox txtFrontOverlap = new TextBox();
        private readonly Timer refreshTimer = new Timer { Interval = 500 };

        public ucSectionController(Controller controller)
        {
            appController = controller;
            Visible = false;
            Width = appController.ClientArea.Width;
            Height = 260;
            Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);

            pnlSection.SetBounds(0, 0, Width, Height);
            pnlSection.Paint += (s, e) => appController.PaintPanel(pnlSection, e, "lblSectionControl");
            // The message and the boom row share the same bounds; Load shows only one of them.
            lblMessage.SetBounds(20, 40, Width - 40, 30);
            lblMessage.Text = Controller.GetResourceString("msgNoSectionControl");
            pnlBoom.SetBounds(20, 40, Width - 40, 60);
            btnMainSwitch.SetBounds(20, 110, 200, 50);
            btnMainSwitch.Text = Controller.GetResourceString("lblMainSwitch");
            btnMainSwitch.Click += btnMainSwitch_Click;
            btnActive.SetBounds(240, 110, 200, 50);
            btnActive.Text = Controller.GetResourceString("lblSectionControl");
            btnActive.Click += btnActive_Click;
            lblOverlap.SetBounds(20, 180, 140, 30);
            lblOverlap.Text = Controller.GetResourceString("lblOverlap") + ":";
            txtOverlap.SetBounds(160, 176, 100, 30);
            txtOverlap.ReadOnly = true;
            txtOverlap.MouseDown += txtOverlap_MouseDown;
            lblFrontOverlap.SetBounds(280, 180, 140, 30);
            lblFrontOverlap.Text = Controller.GetResourceString("lblFrontOverlap") + ":";
            txtFrontOverlap.SetBounds(420, 176, 100, 30);
            txtFrontOverlap.ReadOnly = true;
            txtFrontOverlap.MouseDown += txtFrontOverlap_MouseDown;
            pnlSection.Controls.AddRange(new Control[] { lblMessage, pnlBoom, btnMainSwitch, btnActive, lblOverlap, txtOverlap, lblFrontOverlap, txtFrontOverlap });
            Controls.Add(pnlSection);
            appController.SetColors(Controls);

            refreshTimer.Tick += (s, e) => updateStatus();
            Load += ucSectionController_Load;
            Disposed += (s, e) => refreshTimer.Dispose();
        }

        private SectionController scu
        {
            get { return appController.OrIBS.mySectionController; }
        }

        private void ucSectionController_Load(object sender, EventArgs e)
        {
            // Checked once per Load; the timer does not recheck it.
            bool valid = appController.OrIBS.HasValidSectionControl;
            // Without a validated boom there is nothing to show but the message.
            lblMessage.Visible = !valid;
            // With a valid boom every control but the message is shown; without one they are all
            // hidden.
            foreach (Control ctl in pnlSection.Controls)
                if (ctl != lblMessage) ctl.Visible = valid;
            // Returning here leaves the timer stopped, so updateStatus never runs without a valid
            // boom.
            if (!valid) return;

            // Cleared first so that a second Load does not add the squares twice.
            pnlBoom.Controls.Clear();
            // Square i shows i + 1, so a boom of 6 sections is numbered 1 to 6.
            for (int i = 0; i < scu.Boom.Sections.Length; i++)
                pnlBoom.Controls.Add(new Label { Text = (i + 1).ToString(), Size = new Size(40, 40), TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle });
            // Overlap is held as a fraction, so 0.25 is shown as "25 %".
            txtOverlap.Text = string.Format("{0:F0} %", scu.Overlap * 100);
            txtFrontOverlap.Text = appController.DisplayNumericValue(scu.FrontOverlap, LengthUnit.Meter, LengthUnit.Foot);
            updateStatus();
            refreshTimer.Start();
        }

        private void updateStatus()
        {
            // Square i matches Sections[i] because the squares were added in section order.
            for (int i = 0; i < pnlBoom.Controls.Count; i++)
                pnlBoom.Controls[i].BackColor = scu.Boom.Sections[i].Status == OnOffStatus.ON ? Color.LimeGreen : Color.DimGray;
            btnMainSwitch.BackColor = scu.MainSwitchStatus ? Color.Green : Color.Maroon;
            btnActive.BackColor = scu.Active ? Color.Green : Color.Maroon;
        }

        private void btnMainSwitch_Click(object sender, EventArgs e)
        {
            // OrIBS changes the switch; updateStatus then reads the new state straight away.
            appController.OrIBS.SectionControllerMainValveSwitch();
            updateStatus();
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            appController.OrIBS.SectionControllerActivateSwitch();
            updateStatus();
        }

        private void txtOverlap_MouseDown(object sender, MouseEventArgs e)
        {
            // The overlap is a fraction of a section; the keypad takes it in percent.
            scu.Overlap = appController.ShowDecimalKeyboard(scu.Overlap * 100, 0, 100, 0, false, "%", "lblOverlap") / 100f;
            // Redrawn from scu.Overlap, so the box shows what the controller holds: an entry of 45
            // becomes 0.45 and shows "45 %".
            txtOverlap.Text = string.Format("{0:F0} %", scu.Overlap * 100);
        }

        private void txtFrontOverlap_MouseDown(object sender, MouseEventArgs e)
        {
            // The value is passed with metre and foot units and written to the controller before
            // the box is redrawn from it.
            scu.FrontOverlap = appController.GetNumericValue(scu.FrontOverlap, -2, 2, LengthUnit.Meter, LengthUnit.Foot, 2, "lblFrontOverlap");
            txtFrontOverlap.Text = appController.DisplayNumericValue(scu.FrontOverlap, LengthUnit.Meter, LengthUnit.Foot);
        }
    }
}
