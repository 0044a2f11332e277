using System.Windows.Forms;

namespace ObroRix.Configurator.Forms
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Visual Studio generated fields

        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.MainMenu MainMenu1;
        internal System.Windows.Forms.MenuItem MenuItem2;
        internal System.Windows.Forms.MenuItem MenuItem4;
        internal System.Windows.Forms.MenuItem MenuItem5;
        internal System.Windows.Forms.MenuItem MenuItem8;
        internal System.Windows.Forms.MenuItem MenuItem13;
        internal System.Windows.Forms.MenuItem MenuItem14;
        internal System.Windows.Forms.MenuItem MenuItem15;
        internal System.Windows.Forms.MenuItem MenuItem16;
        internal System.Windows.Forms.MenuItem MenuItem18;
        internal System.Windows.Forms.MenuItem MenuItem19;
        internal System.Windows.Forms.MenuItem MenuItem20;
        internal System.Windows.Forms.MenuItem MenuItem21;
        internal System.Windows.Forms.MenuItem MenuItem1;
        internal System.Windows.Forms.MenuItem MenuItem3;
        internal System.Windows.Forms.MenuItem MenuItem9;
        internal System.Windows.Forms.MenuItem MenuItem12;
        internal System.Windows.Forms.MenuItem MenuItem10;
        internal System.Windows.Forms.MenuItem MenuItem11;
        internal System.Windows.Forms.MenuItem MenuItem17;
        private MenuItem MenuItem22;
        private MenuItem MenuItem24;
        private MenuItem MenuItem25;
        private MenuItem MenuItem27;
        private MenuItem menuItem26;
        private MenuItem MenuItem28;
        private MenuItem menuItem23;
        private MenuItem menuItem29;
        private MenuItem menuItem30;
        private MenuItem menuItem33;
        private MenuItem MenuItem32;
        private MenuItem menuItem7;
        private MenuItem menuItem34;
        private MenuItem menuItem35;
        private MenuItem menuItem37;
        private MenuItem menuItem38;
        private MenuItem menuItem39;
        private MenuItem menuItem42;
        private MenuItem menuItem43;
        private MenuItem menuItem44;
        private MenuItem menuItem46;
        private MenuItem menuItem45;
        private MenuItem menuItem47;
        private MenuItem menuItem48;
        private MenuItem menuItem49;
        private MenuItem menuItem6;
        private MenuItem menuItem50;
        private MenuItem menuItem51;
        private MenuItem menuItem31;
        private MenuItem menuItem36;
        private MenuItem menuItem52;
        private MenuItem menuItem40;
        private MenuItem menuItem41;
        private MenuItem menuItem53;
        private MenuItem menuItem54;

        #endregion
    }
}
