/*
 * Fills a two-column list with every value of the driver's WinErrorCode enum, showing each value's
 * number and name, and titles the form from the resource string of its menu item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivatix.Das;

namespace ObroRix.Configurator.Forms
{
    /// <summary>
    /// Lists the return codes of the I/O board driver (AccesIo.WinErrorCode) with their numbers.
    /// </summary>
    public class frmErrorCodes : Form
    {
        public frmErrorCodes()
        {
            InitializeComponent();
            foreach (AccesIo.WinErrorCode code in Enum.GetValues(typeof(AccesIo.WinErrorCode)))
            {
                // The uint cast puts the code's number in the first column, where the enum itself
                // would print its name.
                lvCodes.Items.Add(new ListViewItem(new string[] { ((uint)code).ToString(), code.ToString() }));
            }
            Text = Controller.GetResourceString("mnuDACErrors");
        }

        #region Designer Code

        internal ListView lvCodes;

        private void InitializeComponent()
        {
            this.lvCodes = new ListView();
            this.SuspendLayout();
            // 
            // lvCodes
            // 
            this.lvCodes.Columns.Add("Code", 60);
            this.lvCodes.Columns.Add("Error", 220);
            this.lvCodes.Dock = DockStyle.Fill;
            this.lvCodes.FullRowSelect = true;
            this.lvCodes.Name = "lvCodes";
            this.lvCodes.View = View.Details;
            // 
            // frmErrorCodes
            // 
            this.ClientSize = new Size(300, 300);
            this.Controls.Add(this.lvCodes);
            this.Name = "frmErrorCodes";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
