namespace Mivatix.Common
{
    /// <summary>
    /// Kind of reference line an operation is guided along.
    /// </summary>
    public enum FieldType
    {
        None = 0,
        Straight,
        Curve,
        Contour
    }
}
