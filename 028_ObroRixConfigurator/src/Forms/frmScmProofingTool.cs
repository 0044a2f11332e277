using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Opened from the Tools menu of frmMain; its tool is written with the other tool forms (issue 16).
    /// </summary>
    public class frmScmProofingTool : Form
    {
        public frmScmProofingTool()
        {
            ClientSize = new Size(400, 300);
            Name = "frmScmProofingTool";
            Text = "frmScmProofingTool";
        }
    }
}
