/*
 * A value type holding a single ApplyToAllSections flag.
 */
using Mivatix.Common;

namespace Mivatix.Scu
{
  public struct GuiControls
  {
    public bool ApplyToAllSections;
  }
}
