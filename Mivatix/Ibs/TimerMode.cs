/*
 * Default numbering gives OneShot 0 and Periodic 1, so default(TimerMode) is OneShot.
 */
namespace Mivatix.Ibs
{
    public enum TimerMode
    {
        OneShot,
        Periodic
    }
}
