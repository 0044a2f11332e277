using ObroRix.Configurator;
namespace ObroRix.Configurator.UserControls
{
    partial class ucFields : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool settingsLoaded = false;
        private Controller appController = null;
        private System.Windows.Forms.ToolTip toolTip1;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ucFields
            // 
            this.Name = "ucFields";
            this.Size = new System.Drawing.Size(609, 319);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
