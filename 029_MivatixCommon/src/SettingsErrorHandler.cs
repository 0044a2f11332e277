namespace Mivatix.Common
{
    /// <summary>
    /// Holds the errors found while loading the settings files.
    /// </summary>
    public static class SettingsErrorHandler
    {
        public class SettingsError
        {
        }
    }
}
