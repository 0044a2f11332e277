#region Using ...

using System;

#endregion

namespace Mivatix.Can.Resources.Viper4
{
    /// <summary>
    /// Represents a new error receive event handler
    /// </summary>
    public delegate void ErrorReceivedHandler (Object sender, BeErrorEventArgs e);
}
