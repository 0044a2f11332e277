/*
 * Two line styles, CONTINOUS as 0 and DASHED as 1.
 */
namespace Mivatix.Gfx
{
    public enum LineStyle
    {
        CONTINOUS, DASHED
    }
}
