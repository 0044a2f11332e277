/*
 * Processor vendor codes; Unknown is 0 and so is the default value.
 */
namespace Draravan.BLL.Christ
{
    public enum CpuType
    {
        Unknown = 0,
        Intel = 1,
        AMD = 2,
    }
}
