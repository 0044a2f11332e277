/*
 * Shows a fixed picture over a label whose placeholder text Load replaces with Controller's string
 * for msgNoHelpAvailable.
 */
using System;
using System.Windows.Forms;

namespace ObroRix.Configurator.UserControls
{
    public partial class ucHelpNone : UserControl
    {
        public ucHelpNone()
        {
            InitializeComponent();
        }

        private void ucHelpNone_Load(object sender, EventArgs e)
        {
            this.lblNoHelp.Text = Controller.GetResourceString("msgNoHelpAvailable");
        }
    }
}
