using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Scu
{
  /// <summary>
  /// Per-section state kept by the controller: geometry points, rates, and the ON/OFF command,
  /// reported status and operation status that are packed into and read from one bit per section.
  /// </summary>
  public class SectionEntity: SectionConfiguration
  {
    /// <summary>
    /// Entry edge of the rectangle that represents the section
    /// </summary>
    public PointF ERP;

    /// <summary>
    /// Left corner of the section
    /// </summary>
    public PointF SSP;

    /// <summary>
    /// Right corner of the section
    /// </summary>
    public PointF SEP;

    /// <summary>
    /// Indicates the DesiredApplicationRate for this section.
    /// </summary>
    public float DesiredApplicationRate;

    /// <summary>
    /// Indicates the MeasuredApplicationRate for this section.
    /// </summary>
    public float MeasuredApplicationRate;

    /// <summary>
    /// Indicates the section status [ON/OFF].
    /// </summary>
    public OnOffStatus Status;

    /// <summary>
    /// Indicates the section command [ON/OFF].
    /// </summary>
    public OnOffStatus Command;

    /// <summary>
    /// Indicates the section operational status [ACTIVE/INACTIVE].
    /// </summary>
    public OperationStatus OpStatus;

  }
}
