/*
 * Builds a fixed dialog in code: a title, five numbered level buttons and an OK button. A click on
 * a level button goes through the LineAttentuation setter, which clamps the level and recolours
 * all five buttons, so that only the chosen one is lit. Theme recolours the form and the title.
 * The level buttons get their colours only once LineAttentuation is set, so the caller sets it
 * before showing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Forms
{
    /// <summary>
    /// Chooses the line acquisition attenuation (0 = no smooth acquisition, 1..4 smoother), the
    /// five LEDs the tuning panels draw. The caller reads LineAttentuation back after closing.
    /// </summary>
    public class frmLineAttentuation : Form
    {
        private const int LEVELS = 5;
        private readonly Button[] btnLevel = new Button[LEVELS];
        private readonly Label lblTitle;
        private readonly Button btnOK;
        private int attenuation;

        public frmLineAttentuation()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            // The width is 20 + 5 * 70 = 370. The buttons start at 15 + i * 70, so the last one
            // spans 295..355 and leaves a 15-pixel margin on the right.
            ClientSize = new Size(20 + LEVELS * 70, 160);
            lblTitle = new Label { Location = new Point(0, 0), Size = new Size(ClientSize.Width, 36), TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Trebuchet MS", 12F, FontStyle.Bold), Text = Controller.GetResourceString("lblLineAcquisition") };
            Controls.Add(lblTitle);
            for (int i = 0; i < LEVELS; i++)
            {
                // Tag keeps the level index as a boxed int, and btnLevel_Click unboxes it as the
                // new level.
                btnLevel[i] = new Button { Location = new Point(15 + i * 70, 46), Size = new Size(60, 48), Tag = i, Text = i.ToString(),
                    Font = new Font("Arial", 14.25F, FontStyle.Bold), ForeColor = Color.White, UseVisualStyleBackColor = false };
                btnLevel[i].Click += btnLevel_Click;
                Controls.Add(btnLevel[i]);
            }
            // Placed at 370 - 75 = 295, under the last level button. Its DialogResult closes the
            // dialog.
            btnOK = new Button { Location = new Point(ClientSize.Width - 75, 104), Size = new Size(60, 48), DialogResult = DialogResult.OK,
                BackColor = Color.Maroon, UseVisualStyleBackColor = false, Image = Controller.GetResourceBitmap("pConfirm.png") };
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        public InterfaceTheme Theme
        {
            set
            {
                switch (value)
                {
                    case InterfaceTheme.Blue: BackColor = Color.SteelBlue; lblTitle.BackColor = Color.LightSteelBlue; break;
                    case InterfaceTheme.Red: BackColor = Color.Red; lblTitle.BackColor = Color.MistyRose; break;
                    case InterfaceTheme.Green: BackColor = Color.Green; lblTitle.BackColor = Color.DarkSeaGreen; break;
                    default: BackColor = Color.Orange; lblTitle.BackColor = Color.Moccasin; break;
                }
            }
        }

        public int LineAttentuation
        {
            get { return attenuation; }
            set
            {
                // Clamped to 0..4: for example, 7 becomes 4 and -2 becomes 0.
                attenuation = Math.Max(0, Math.Min(LEVELS - 1, value));
                // Level 0 (no smooth acquisition) is red, as the tuning panels draw it.
                for (int i = 0; i < LEVELS; i++)
                    btnLevel[i].BackColor = i == attenuation ? (i == 0 ? Color.Red : Color.Green) : Color.DimGray;
            }
        }

        private void btnLevel_Click(object sender, EventArgs e)
        {
            // Goes through the setter so that the clamp and the recolouring run. The dialog stays
            // open until OK is pressed.
            LineAttentuation = (int)((Button)sender).Tag;
        }
    }
}
