namespace Mivatix.Common
{
    /// <summary>
    /// How a registration task records samples: AutoSave every sample, Manual only the samples
    /// stored by the raster, TraceSave the start and stop samples of a part field.
    /// </summary>
    public enum TaskMode
    {
        AutoSave = 0,
        Manual,
        TraceSave,
        Off
    }
}
