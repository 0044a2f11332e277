/*
 * An ApplicationException subtype that carries only a message.
 */
using System;

namespace Mivatix.Ibs
{
    public class  TimerStartException: ApplicationException
    {
         public TimerStartException(string message) : base(message)
        {
        }       
    }
}
