namespace ObroRix.Configurator
{
    /// <summary>
    /// Raised when the user interface language has changed
    /// </summary>
    public delegate void LanguageChangedHandler();
}
