/*
 * Toggles one debug window: an open one is closed and forgotten, while a missing or disposed one
 * is replaced by a new modeless window.
 */
using ObroRix.Forms;

namespace ObroRix
{
    public partial class Controller
    {
        frmDebug debugWindow;

        partial void openOrCloseDebugWindow()
        {
            // A window the user closed itself is disposed, so the next call opens a fresh one.
            if (debugWindow != null && !debugWindow.IsDisposed)
            {
                debugWindow.Close();
                debugWindow = null;
                return;
            }
            debugWindow = new frmDebug(this);
            debugWindow.Show();
        }
    }
}
