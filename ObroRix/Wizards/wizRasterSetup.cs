/*
 * Shows the raster settings of the active machine in a fixed dialog and holds all edits in local
 * fields until OK. The five values live in the numbers array, indexed 0–4 as D1, D2, D3, Q2 and
 * margin, and each text box carries its index in Tag. The mode is held in mode and cycled by its
 * button. On OK the values go first into the machine's RasterSettings and then into the live
 * OrRaster, and the machine settings are saved. Cancel leaves both untouched, since nothing is
 * written before OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Wizards
{
    /// <summary>
    /// The raster (grid) set-up of ucRaster: grid on/off, mode, the distances D1–D3 and Q2, the
    /// margin and the link to registration. OK writes them to OrRaster and the machine settings.
    /// </summary>
    public class wizRasterSetup : Form
    {
        private readonly Controller appController;
        private readonly CheckBox chkEnabled = new CheckBox();
        private readonly CheckBox chkLinkToRegistration = new CheckBox();
        private readonly Button btnMode = new Button();
        /// <summary>
        /// These boxes are read-only, so the on-screen keyboard opened from value_MouseDown is the
        /// only way to change a value.
        /// </summary>
        private readonly TextBox[] values = new TextBox[5];
        private readonly float[] numbers = new float[5];
        private RasterMode mode;

        public wizRasterSetup(Controller controller)
        {
            appController = controller;
            RasterSettings raster = appController.OrSettings.ActiveMachine.Raster;
            mode = appController.OrRaster.Mode;
            numbers[0] = raster.D1; numbers[1] = raster.D2; numbers[2] = raster.D3; numbers[3] = raster.Q2; numbers[4] = raster.Margin;

            Text = Controller.GetResourceString("lblGridModule");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(620, 480);
            Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
            chkEnabled.SetBounds(20, 20, 280, 36);
            chkEnabled.Text = Controller.GetResourceString("lblActive");
            chkEnabled.Checked = appController.OrRaster.Enabled;
            chkLinkToRegistration.SetBounds(320, 20, 280, 36);
            chkLinkToRegistration.Text = Controller.GetResourceString("lblLinkToRegistration");
            chkLinkToRegistration.Checked = raster.LinkToRegistration;
            Controls.Add(new Label { Text = Controller.GetResourceString("lblMode") + ":", Bounds = new Rectangle(20, 74, 180, 30) });
            btnMode.SetBounds(200, 66, 380, 44);
            btnMode.Text = mode.ToString();
            btnMode.Click += btnMode_Click;
            string[] captions = { "D1", "D2", "D3", "Q2", "lblMargin" };
            for (int i = 0; i < values.Length; i++)
            {
                Controls.Add(new Label { Text = Controller.GetResourceString(captions[i]) + ":", Bounds = new Rectangle(20, 128 + i * 48, 180, 30) });
                // Values are shown in the controller's display culture, so the decimal separator
                // follows it.
                values[i] = new TextBox { Text = numbers[i].ToString(appController.DisplayCulture), Bounds = new Rectangle(200, 124 + i * 48, 160, 30), ReadOnly = true, Tag = i };
                values[i].MouseDown += value_MouseDown;
                Controls.Add(values[i]);
            }
            Button btnOK = new Button { Image = Controller.GetResourceBitmap("pConfirm.png"), Text = "OK", Bounds = new Rectangle(400, 410, 90, 50), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Image = Controller.GetResourceBitmap("pCancel.png"), Text = "Cancel", Bounds = new Rectangle(510, 410, 90, 50), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { chkEnabled, chkLinkToRegistration, btnMode, btnOK, btnCancel });
        }

        /// <summary>
        /// Wraps to the first mode after the last: with members 0, 1 and 2, pressing at 2 gives (2
        /// + 1) % 3 = 0.
        /// </summary>
        private void btnMode_Click(object sender, EventArgs e)
        {
            // The modes in turn, as RasterMode numbers them.
            mode = (RasterMode)(((int)mode + 1) % Enum.GetValues(typeof(RasterMode)).Length);
            btnMode.Text = mode.ToString();
        }

        private void value_MouseDown(object sender, MouseEventArgs e)
        {
            // Tag was set to the row index in the constructor, so one handler serves all five
            // boxes.
            int i = (int)((TextBox)sender).Tag;
            // Distances in metres; the margin is a whole number of rows.
            numbers[i] = i == 4 ? appController.ShowNumericKeyboard((int)numbers[i], 0, 100, false, "", "lblMargin") :
                appController.ShowDecimalKeyboard(numbers[i], 0, 100, 3, false, "m", (i < 3 ? "D" + (i + 1) : "Q2"));
            // The margin keyboard is given the value truncated to an int, and its result is stored
            // as a float that is cast back to int on OK; both keyboards limit input to 0–100.
            values[i].Text = numbers[i].ToString(appController.DisplayCulture);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RasterSettings raster = appController.OrSettings.ActiveMachine.Raster;
            raster.Mode = mode;
            // Settings are written before OrRaster so the saved machine settings and the live
            // raster hold the same values.
            raster.D1 = numbers[0]; raster.D2 = numbers[1]; raster.D3 = numbers[2]; raster.Q2 = numbers[3]; raster.Margin = (int)numbers[4];
            raster.LinkToRegistration = chkLinkToRegistration.Checked;
            appController.OrRaster.Mode = mode;
            appController.OrRaster.D1 = raster.D1;
            appController.OrRaster.D2 = raster.D2;
            appController.OrRaster.D3 = raster.D3;
            appController.OrRaster.Q2 = raster.Q2;
            appController.OrRaster.Margin = raster.Margin;
            // The enabled state goes only to the live OrRaster, not into RasterSettings.
            appController.OrRaster.Enabled = chkEnabled.Checked;
            appController.OrSettings.SaveMachineSettings(false);
        }
    }
}
