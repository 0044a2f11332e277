/*
 * A dialog that takes a key typed into a text box; the label text and button images come from the
 * controller's resources, and the colours are set by theme.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Forms
{
    /// <summary>
    /// Dialog to enter the trial (demo) key; TrialKey holds the key shown and the key entered.
    /// </summary>
    public partial class frmTrialKey : Form
    {
        public frmTrialKey()
        {
            InitializeComponent();
            lblTrialKey.Text = Controller.GetResourceString("lblDemoKey") + ":";
            btnOK.Image = Controller.GetResourceBitmap("pConfirm.png");
            btnCancel.Image = Controller.GetResourceBitmap("pCancel.png");
        }

        public string TrialKey
        {
            // Reading trims any spaces the user typed, while writing stores the value unchanged.
            get { return txtTrialKey.Text.Trim(); }
            set { txtTrialKey.Text = value; }
        }

        public InterfaceTheme Theme
        {
            set
            {
                switch (value)
                {
                    case InterfaceTheme.Red: BackColor = Color.Red; pnlBackground.BackColor = Color.SeaShell; break;
                    case InterfaceTheme.Blue: BackColor = Color.SteelBlue; pnlBackground.BackColor = Color.WhiteSmoke; break;
                    case InterfaceTheme.Green: BackColor = Color.Green; pnlBackground.BackColor = Color.Honeydew; break;
                    // Any theme without its own case falls back to orange around a seashell panel,
                    // including values outside the three named ones.
                    default: BackColor = Color.Orange; pnlBackground.BackColor = Color.SeaShell; break;
                }
            }
        }
    }
}
