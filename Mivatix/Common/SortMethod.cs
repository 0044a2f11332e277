/*
 * Ways a list can be sorted: None is 0, the rest follow in order.
 */
namespace Mivatix.Common
{
    public enum SortMethod
    {
        None = 0,
        Name,
        CreationDate,
        ModifiedDate,
        Distance,
        Intelligent
    }
}
