using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Opened from frmMain (and frmSystemSettings); its screen is written with the other I/O forms (issue 16).
    /// </summary>
    public class frmMicroCon : Form
    {
        private readonly Controller appController;

        public frmMicroCon(Controller controller)
        {
            appController = controller;
            ClientSize = new Size(400, 300);
            Name = "frmMicroCon";
            Text = "frmMicroCon";
        }
    }
}
