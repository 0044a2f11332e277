/*
 * Builds in code a panel for a liquid fertilizer injector, which is read through the controller's
 * OrIBS.myLFI on every access. On Load the desired rating is shown once, the status is drawn and a
 * half-second timer starts redrawing the actual rating, the alarm colour and the on/off colour.
 * Tapping the desired rating opens a decimal keypad, stores the value on the injector and in the
 * active machine's settings, then sends the configuration. The button flips the on/off command and
 * repaints at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Lfi;

namespace ObroRix.UserControls
{
    /// <summary>
    /// CONFIG L5 with a liquid fertilizer injector (OrIBS.myLFI): the desired and the actual
    /// rating, the injector's alarm and its on/off command.
    /// </summary>
    public class ucLiquidFertilizerController : UserControl
    {
        private readonly Controller appController;
        private readonly Panel pnlLfi = new Panel();
        private readonly Label lblDesired = new Label();
        private readonly TextBox txtDesiredRating = new TextBox();
        private readonly Label lblActual = new Label();
        private readonly Label lblActualRating = new Label();
        private readonly Label lblAlarm = new Label();
        private readonly Button btnOnOff = new Button();
        /// <summary>
        /// Started only by the Load handler and disposed with the control; it sets how often the
        /// status follows the injector.
        /// </summary>
        private readonly Timer refreshTimer = new Timer { Interval = 500 };

        public ucLiquidFertilizerController(Controller controller)
        {
            appController = controller;
            Visible = false;
            // Width must be set before the panel's SetBounds below, which copies it.
            Width = appController.ClientArea.Width;
            Height = 220;
            Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);

            pnlLfi.SetBounds(0, 0, Width, Height);
            pnlLfi.Paint += (s, e) => appController.PaintPanel(pnlLfi, e, "LFI");
            lblDesired.SetBounds(20, 44, 180, 30);
            lblDesired.Text = Controller.GetResourceString("lblDesiredRating") + ":";
            txtDesiredRating.SetBounds(200, 40, 120, 30);
            txtDesiredRating.ReadOnly = true;
            txtDesiredRating.MouseDown += txtDesiredRating_MouseDown;
            lblActual.SetBounds(20, 88, 180, 30);
            lblActual.Text = Controller.GetResourceString("lblActualRating") + ":";
            lblActualRating.SetBounds(200, 88, 120, 30);
            lblAlarm.SetBounds(340, 40, 160, 78);
            lblAlarm.TextAlign = ContentAlignment.MiddleCenter;
            lblAlarm.Text = Controller.GetResourceString("lblAlarm");
            btnOnOff.SetBounds(20, 136, 200, 50);
            btnOnOff.Text = "On / Off";
            btnOnOff.Click += btnOnOff_Click;
            pnlLfi.Controls.AddRange(new Control[] { lblDesired, txtDesiredRating, lblActual, lblActualRating, lblAlarm, btnOnOff });
            Controls.Add(pnlLfi);
            appController.SetColors(Controls);

            refreshTimer.Tick += (s, e) => updateStatus();
            // The desired rating is written only here and after a keypad edit, not on each tick;
            // "F1" with DisplayCulture gives one decimal, so 12.5 shows as "12,5" in a comma
            // culture.
            Load += (s, e) => { txtDesiredRating.Text = lfi.DesiredRating.ToString("F1", appController.DisplayCulture); updateStatus(); refreshTimer.Start(); };
            Disposed += (s, e) => refreshTimer.Dispose();
        }

        /// <summary>
        /// Read through the controller each time, so the handlers always use whatever object
        /// OrIBS.myLFI holds at that moment.
        /// </summary>
        private LiquidFertilizerController lfi
        {
            get { return appController.OrIBS.myLFI; }
        }

        private void updateStatus()
        {
            lblActualRating.Text = lfi.ActualRating.ToString("F1", appController.DisplayCulture);
            lblAlarm.BackColor = lfi.Alarm ? Color.Red : Color.DimGray;
            btnOnOff.BackColor = lfi.OnOffCommand == OnOffStatus.ON ? Color.Green : Color.Maroon;
        }

        private void txtDesiredRating_MouseDown(object sender, MouseEventArgs e)
        {
            // The rating is kept in the machine settings and sent to the injector at once.
            lfi.DesiredRating = appController.ShowDecimalKeyboard(lfi.DesiredRating, 0, 9999, 1, false, "", "lblDesiredRating");
            // Read back from the injector object after the assignment, so the settings hold the
            // same value it does.
            appController.OrSettings.ActiveMachine.IsoBus.Lfi.DesiredRating = lfi.DesiredRating;
            // Sent only after the settings copy, so the stored setting and the command carry the
            // same value.
            lfi.SendConfigurationCommand();
            txtDesiredRating.Text = lfi.DesiredRating.ToString("F1", appController.DisplayCulture);
        }

        private void btnOnOff_Click(object sender, EventArgs e)
        {
            // Anything that is not ON becomes ON, so OFF goes to ON and ON goes to OFF.
            lfi.OnOffCommand = lfi.OnOffCommand == OnOffStatus.ON ? OnOffStatus.OFF : OnOffStatus.ON;
            // Repaints now instead of waiting up to 500 ms for the next tick.
            updateStatus();
        }
    }
}
