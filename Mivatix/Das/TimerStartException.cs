/*
 * An ApplicationException subtype whose only constructor passes a message to the base.
 */
using System;

namespace Mivatix.Das
{
    public class TimerStartException : ApplicationException
    {
        public TimerStartException(string message) : base(message)
        {
        }
    }
}
