/*
 * Event data carrying one text message, settable after construction.
 */
using System;

namespace Mivatix.Common
{
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
