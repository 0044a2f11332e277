namespace Mivatix.Common
{
    /// <summary>
    /// Holds the errors found while loading the settings files.
    /// </summary>
    public static class SettingsErrorHandler
    {
        public class SettingsError
        {
            public string File;
            public string Message;

            public SettingsError(string file, string message)
            {
                File = file;
                Message = message;
            }

            public override string ToString()
            {
                return File + ": " + Message;
            }
        }
    }
}
