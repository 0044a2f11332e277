namespace Mivatix.Common
{
    /// <summary>
    /// Failures a steering unit (STU) reports.
    /// </summary>
    public enum FailureType
    {
        stu_ActuatorPower,
        stu_EcuPower,
        stu_SensorPower
    }
}
