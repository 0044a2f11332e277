/*
 * Offers two choices, a new field or a new operation based on an existing field, and each button
 * just passes the controller a new application state. The constructor sizes the control, replaces
 * designer captions with resource strings and applies controller colors. Loading turns the OpenGL
 * top view off, and painting is left to the controller.
 */
using ObroRix.Forms;
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    public partial class ucFieldOrOperation : UserControl
    {
        private readonly Controller appController;

        public ucFieldOrOperation(Controller controller)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            appController = controller;
            // Must follow InitializeComponent because it reads the panel height: the control
            // becomes 152 high, while its width follows the controller's client area rather than
            // the designer's 600.
            setSize();
            setLabelCulture();
            appController.SetColors(this.Controls);
        }

        private void ucFieldOrOperation_Load(object sender, EventArgs e)
        {
            appController.OrOpenGL.TopView = false;
        }

        private void pnlFieldOrOperation_Paint(object sender, PaintEventArgs e)
        {
            appController.PaintPanel(pnlFieldOrOperation, e, "msgChoose");
        }

        private void btnCreateField_Click(object sender, EventArgs e)
        {
            appController.ChangeAppSts(frmMain.AppSts.FIELD_CREATE_KML);
        }
        private void btnCreateOperation_Click(object sender, EventArgs e)
        {
            appController.ChangeAppSts(frmMain.AppSts.OPERATION_CREATE);
        }
        private void setSize()
        {
            this.Height = pnlFieldOrOperation.Height;
            this.Width = appController.ClientArea.Width;
        }

        private void setLabelCulture()
        {
            // Button captions are uppercased; the two description labels keep the resource text's
            // case.
            btnCreateField.Text = Controller.GetResourceString("lblNewField").ToUpper();
            btnCreateOperation.Text = Controller.GetResourceString("lblNewOperation").ToUpper();
            Label4.Text = Controller.GetResourceString("strCreateField");
            Label1.Text = Controller.GetResourceString("strCreateOperation");
            
        }
    }
}
