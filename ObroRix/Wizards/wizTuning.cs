/*
 * Shows one row per parameter set of the given PidController's settings and lets each speed, gain
 * and amplifier be changed through the on-screen keyboard. The constructor copies every set's
 * fields into backup before anything is edited. The cell handlers assign to the set fields and
 * then rebuild the whole table with fillTable, so the display and the active-set mark are always
 * drawn from the current values. OK saves the machine settings; Cancel copies the backed-up fields
 * back into the sets by index before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;
using Mivatix.Nav;

namespace ObroRix.Wizards
{
    /// <summary>
    /// Edits the speed-dependent parameter sets of a steering PidController (the set LEDs of the
    /// tuning panels open it): per set the speed up to which it applies, the gain and its
    /// amplifier. OK keeps the values and saves the machine settings; Cancel restores them.
    /// </summary>
    public class wizTuning : Form
    {
        private readonly Controller appController;
        private readonly PidController pid;
        /// <summary>
        /// Field-by-field copies made once in the constructor, one per set and in the same order as
        /// pid.Settings.Parameters; btnCancel_Click relies on that order.
        /// </summary>
        private readonly List<ControllerSettings.Set> backup = new List<ControllerSettings.Set>();
        private readonly Label lblTitle;
        private readonly Panel pnlBackground;

        public wizTuning(Controller controller, PidController pc)
        {
            appController = controller;
            pid = pc;
            // New Set objects are filled so that later edits to the listed sets do not reach the
            // backup.
            foreach (ControllerSettings.Set s in pid.Settings.Parameters)
                backup.Add(new ControllerSettings.Set { Speed = s.Speed, PGain = s.PGain, PGainAmp = s.PGainAmp, Pid2Amp = s.Pid2Amp, Pid2Offset = s.Pid2Offset });

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = appController.HighResDisplay ? new Size(700, 500) : new Size(600, 450);
            lblTitle = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Trebuchet MS", 14.25F, FontStyle.Bold), Text = Controller.GetResourceString("lblParameterSets") };
            // Anchored on all four sides so the table area follows the form size.
            pnlBackground = new Panel { Location = new Point(10, 50), Size = new Size(Width - 20, Height - 120),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            // The buttons are placed from Width, so the form size must already be set above.
            Button btnOK = newButton("pConfirm.png", Width - 140, DialogResult.OK);
            Button btnCancel = newButton("pCancel.png", Width - 75, DialogResult.Cancel);
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            Controls.AddRange(new Control[] { pnlBackground, lblTitle, btnOK, btnCancel });
            SetColors();
            // SetColors and fillTable need lblTitle and pnlBackground, so they run last.
            fillTable();
        }

        private Button newButton(string image, int x, DialogResult result)
        {
            return new Button { Location = new Point(x, Height - 64), Size = new Size(60, 54), DialogResult = result,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right, BackColor = Color.Maroon, UseVisualStyleBackColor = false,
                Image = Controller.GetResourceBitmap(image) };
        }

        /// <summary>
        /// One row per parameter set; the active set is marked. The gain column is only there for
        /// the proportional controller, whose gain the amplifier multiplies.
        /// </summary>
        private void fillTable()
        {
            // Every edit calls this method again, so the old cells are removed before the rebuild.
            pnlBackground.Controls.Clear();
            bool proportional = pid.Settings.Type == ControllerType.ProportionalGain;
            // Without the proportional type the gain header is empty and no gain cells are made,
            // which leaves column 2 blank.
            string[] headers = { Controller.GetResourceString("lblSet"), Controller.GetResourceString("lblSpeed"),
                proportional ? Controller.GetResourceString("lblGain") : "", Controller.GetResourceString("lblAmplifier") };
            for (int c = 0; c < headers.Length; c++)
                pnlBackground.Controls.Add(newCell(c, 0, headers[c], false));

            for (int i = 0; i < pid.Settings.Parameters.Count; i++)
            {
                ControllerSettings.Set set = pid.Settings.Parameters[i];
                // Row 0 holds the headers, so set index i is shown in row i + 1 and labelled i +
                // 1.
                int row = i + 1;
                Label lblSet = newCell(0, row, row.ToString(), false);
                // ActiveSet is compared with the zero-based index; the active set's number turns
                // green.
                if (i == pid.ActiveSet) lblSet.ForeColor = Color.Green;
                pnlBackground.Controls.Add(lblSet);
                pnlBackground.Controls.Add(newCell(1, row, appController.DisplayNumericValue(set.Speed, "km/h", 1), true, (s, e) =>
                {
                    set.Speed = appController.ShowDecimalKeyboard(set.Speed, 0f, 50f, 1, false, "km/h", "lblSpeed");
                    fillTable();
                }));
                if (proportional)
                {
                    pnlBackground.Controls.Add(newCell(2, row, appController.DisplayNumericValue(set.PGain, "", 2), true, (s, e) =>
                    {
                        set.PGain = appController.ShowDecimalKeyboard(set.PGain, 0f, 10f, 2, false, "", "lblGain");
                        fillTable();
                    }));
                }
                // The amplifier is held as a factor and shown as a percentage: 1.5 displays as 150
                // %, and an entry of 80 is stored as 0.8.
                float amp = proportional ? set.PGainAmp : set.Pid2Amp;
                pnlBackground.Controls.Add(newCell(3, row, appController.DisplayNumericValue(amp * 100, "%", 0), true, (s, e) =>
                {
                    // The amplifier is kept within 50..400 %, as PidController.Gain_Amplifier clamps it.
                    float value = appController.ShowDecimalKeyboard(amp * 100, 50f, 400f, 0, false, "%", "lblAmplifier") / 100f;
                    if (proportional) set.PGainAmp = value; else set.Pid2Amp = value;
                    fillTable();
                }));
            }
        }

        private Label newCell(int column, int row, string text, bool editable, EventHandler click = null)
        {
            // Cells sit on a 130 by 42 pixel grid starting at (10, 5): column 3 of row 2 lands at
            // (400, 89).
            Label l = new Label { Location = new Point(10 + column * 130, 5 + row * 42), Size = new Size(120, 36), Text = text,
                TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold) };
            // Only editable cells get the white bordered look and the click handler; header and
            // set-number cells keep click null.
            if (editable)
            {
                l.BackColor = Color.White;
                l.BorderStyle = BorderStyle.FixedSingle;
                l.Click += click;
            }
            return l;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            appController.OrSettings.SaveMachineSettings(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The loop runs over backup, not Parameters, and restores each field by index into the
            // set that is still in the list.
            for (int i = 0; i < backup.Count; i++)
            {
                ControllerSettings.Set s = pid.Settings.Parameters[i], b = backup[i];
                s.Speed = b.Speed; s.PGain = b.PGain; s.PGainAmp = b.PGainAmp; s.Pid2Amp = b.Pid2Amp; s.Pid2Offset = b.Pid2Offset;
            }
        }

        private void SetColors()
        {
            switch (appController.ActiveTheme)
            {
                case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; pnlBackground.BackColor = Color.WhiteSmoke; break;
                case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; pnlBackground.BackColor = Color.SeaShell; break;
                case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; pnlBackground.BackColor = Color.Honeydew; break;
                default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; pnlBackground.BackColor = Color.SeaShell; break;
            }
        }
    }
}
