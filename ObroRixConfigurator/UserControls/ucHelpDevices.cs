/*
 * Shows two side-view and two top-view images in a help panel by filling the designer's picture
 * boxes with bitmaps that Controller looks up by resource name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.UserControls
{
    public partial class ucHelpDevices : UserControl
    {
        public ucHelpDevices()
        {
            InitializeComponent();
        }

        private void ucHelpDevices_Load(object sender, EventArgs e)
        {
            // This runs on Load, after InitializeComponent has created every box and wired this
            // handler.
            this.pctTractorSideview.Image = Controller.GetResourceBitmap("vs01.png");
            this.pctTractorTopview.Image = Controller.GetResourceBitmap("vt010.png");
            this.pctImplementSideview.Image = Controller.GetResourceBitmap("vs40.png");
            this.pctImplementTopview.Image = Controller.GetResourceBitmap("vt200.png");
        }
    }
}
