/*
 * Shows and changes the micro-controller behind the controller's OrDAC. Eight labels show the
 * analog inputs, refreshed every 500 ms while the board runs. Two spinners write brightness and
 * volume straight to the board on every change, and a button plays the beep sound. The title
 * carries the board's version, read once at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Das;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// The micro-controller of the Viper terminals (their I/O board, opened instead of frmDAC for
    /// Viper4 and Viper4Plus): the analog inputs twice a second, and the board's own settings,
    /// display brightness and volume, with a sound test.
    /// </summary>
    public class frmMicroCon : Form
    {
        private readonly Controller appController;
        /// <summary>
        /// One label per analog input; on each tick, indices 0 to 7 are cast to AI.
        /// </summary>
        private readonly Label[] lblAnalogIn = new Label[8];
        private readonly NumericUpDown numBrightness = new NumericUpDown();
        private readonly NumericUpDown numVolume = new NumericUpDown();
        private readonly Timer tmrUpdate = new Timer();

        public frmMicroCon(Controller controller)
        {
            appController = controller;
            ClientSize = new Size(400, 300);
            Name = "frmMicroCon";
            Text = String.Format("Micro-controller v{0}", appController.OrDAC.Version);

            for (int i = 0; i < lblAnalogIn.Length; i++)
            {
                lblAnalogIn[i] = new Label();
                // The labels stack at a 24-pixel pitch, so input 7 sits at y=176.
                lblAnalogIn[i].SetBounds(8, 8 + i * 24, 200, 20);
                Controls.Add(lblAnalogIn[i]);
            }
            addSetting("Brightness (%)", numBrightness, appController.OrDAC.Brightness, 8,
                (s, e) => appController.OrDAC.Brightness = (int)numBrightness.Value);
            addSetting("Volume (%)", numVolume, appController.OrDAC.Volume, 40,
                (s, e) => appController.OrDAC.Volume = (sbyte)numVolume.Value);
            Button btnBeep = new Button();
            btnBeep.SetBounds(220, 72, 170, 28);
            btnBeep.Text = "Play sound";
            btnBeep.Click += (s, e) => appController.OrDAC.PlaySound(WAV.Beep);
            Controls.Add(btnBeep);

            tmrUpdate.Interval = 500;
            tmrUpdate.Tick += tmrUpdate_Tick;
            tmrUpdate.Start();
            // Stops the polling once the form is gone.
            FormClosed += (s, e) => tmrUpdate.Stop();
        }

        private void addSetting(string text, NumericUpDown num, int value, int top, EventHandler changed)
        {
            Label label = new Label();
            label.SetBounds(220, top + 2, 100, 20);
            label.Text = text;
            num.SetBounds(330, top, 60, 20);
            num.Maximum = 100;
            // The board's value is clamped to the spinner's 0 to 100 range, because setting Value
            // outside Minimum and Maximum throws: 130 shows as 100 and -5 as 0. The handler is
            // attached after this line, so showing the current value does not write it back to the
            // board.
            num.Value = Math.Max(0, Math.Min(100, value));
            num.ValueChanged += changed;
            Controls.Add(label);
            Controls.Add(num);
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // While the board is not running, the labels keep their last text.
            if (!appController.OrDAC.Running) return;
            for (int i = 0; i < lblAnalogIn.Length; i++)
            {
                // Each line shows the input's AI name and its voltage to three decimals, as in
                // "name: 2.500 V".
                lblAnalogIn[i].Text = String.Format("{0}: {1:F3} V", (AI)i, appController.OrDAC.AD((AI)i));
            }
        }
    }
}
