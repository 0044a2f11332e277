namespace Mivatix.Scu
{
  public partial class SectionController
  {
    /// <summary>
    /// Main switch status of a sprayer without a main switch (Selvodex): on while section control
    /// is active, whatever the sprayer reports.
    /// </summary>
    private bool SelvodexMainSwitchStatus()
    {
      return Active;
    }
  }
}
