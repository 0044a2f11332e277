#region Using ...


#endregion

namespace Mivatix.Can.Resources.Viper4
{
    /// <summary>
    /// Represents a new message receive event handler
    /// </summary>
    public delegate void MessageReceivedHandler(object sender, MessageEventArgs e);
}
