namespace Mivatix.Common
{
    /// <summary>
    /// Value = index of the antenna configuration combo (028 ucHeading).
    /// </summary>
    public enum FixedFrameConfiguration
    {
        Fixed_180_0_0_A_To_B = 0,
        Fixed_180_0_0_B_To_A = 1,
        Fixed_180_0_Minus90_A_To_B = 2,
        Fixed_180_0_Minus90_B_To_A = 3
    }
}
