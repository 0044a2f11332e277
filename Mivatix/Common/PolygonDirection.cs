/*
 * Winding order of a polygon's vertices: clockwise or counterclockwise.
 */
namespace Mivatix.Common
{
    public enum PolygonDirection
    {
        Clockwise,
        CounterClockwise
    }
}
