namespace Mivatix.Common
{
    /// <summary>
    /// Written as a number to the overlap file: keep the values.
    /// </summary>
    public enum SectionOverlapType
    {
        OVERLAP = 0,
        EXCLUSION = 1
    }
}
