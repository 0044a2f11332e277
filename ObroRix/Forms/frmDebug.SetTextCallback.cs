/*
 * Declares a private delegate type in the partial frmDebug class that pairs a Label with text.
 */
using System.Windows.Forms;
using MIVATIX;
using MIVATIX.Global;
using MIVATIX.NAV;
using MIVATIX.USER;
using MIVATIX.USER.Components;
using OpenTK.Graphics;

namespace ObroRix.Forms
{
	public partial class frmDebug
	{
  /// <summary>
  /// Any method taking a Label and a string fits this delegate.
  /// </summary>
  private delegate void SetTextCallback(Label control, string text);
	}
}
