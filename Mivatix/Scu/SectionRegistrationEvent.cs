/*
 * A plain value type holding a hold time, an event flag and a timestamp.
 */
using System;

namespace Mivatix.Scu
{
  public struct SectionRegistrationEvent
  {
    public Int32 HoldTime;
    public bool EventFlag;
    public Int32 TimeStamp;
  }
}
