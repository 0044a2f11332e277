/*
 * A plain value type pairing flags, timestamps and SSP/SEP points with their _FB counterparts.
 */
using System;
using Mivatix.Common;

namespace Mivatix.Scu 
{
  public struct SectionCommandEvent
  {
    public bool EventFlag;
    public bool EventFlag_FB;
    public Int32 TimeStamp;
    public Int32 TimeStamp_FB;
    public PointF SSP;
    public PointF SEP;
    public PointF SSP_FB;
    public PointF SEP_FB;
  }
}
