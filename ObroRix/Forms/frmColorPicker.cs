using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Common;

namespace ObroRix.Forms
{
    /// <summary>
    /// Modal palette: a click on a colour sets MyColor and closes. Closing otherwise keeps the
    /// colour it was opened with.
    /// </summary>
    public partial class frmColorPicker : Form
    {
        public frmColorPicker()
        {
            InitializeComponent();
        }

        public Color MyColor { get; set; }

        public InterfaceTheme Theme
        {
            set
            {
                BackColor = value == InterfaceTheme.Blue ? Color.SteelBlue : value == InterfaceTheme.Red ? Color.Red :
                    value == InterfaceTheme.Green ? Color.Green : Color.Orange;
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            MyColor = ((Button)sender).BackColor;
            DialogResult = DialogResult.OK;
        }
    }
}
