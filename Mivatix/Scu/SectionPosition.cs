/*
 * Groups the three section points SSP, SEP and ERP, without behaviour.
 */
using Mivatix.Common;

namespace Mivatix.Scu
{
  public struct SectionPosition
  {
    public PointF SSP;
    public PointF SEP;
    public PointF ERP;
  }
}
