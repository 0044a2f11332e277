namespace Mivatix.Common
{
    /// <summary>
    /// Steering instance number: the main steering or the auxiliary (implement) steering.
    /// </summary>
    public enum SteeringInstance
    {
        Main = 0,
        Aux = 1
    }
}
