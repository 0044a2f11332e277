/*
 * Delegate types matching a call that invalidates a Label and a call that sets a Label's text.
 */
using System.Windows.Forms;


namespace ObroRix.UserControls
{
    public partial class ucTuning : UserControl
    {
        #region Delegates

        private delegate void SetInvalidateCallback(Label control);
        private delegate void SetTextCallback(Label control, string text);

        #endregion
    }
}
