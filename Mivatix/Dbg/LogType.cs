using System;

namespace Mivatix.Dbg
{
    /// <summary>
    /// The data ObroRix's diagnostics page adds to the binary log (BinLogMessages, the mask that
    /// BinTrace.Start takes). Each value is the BinTrace.Category bit of the records that carry
    /// that data.
    /// </summary>
    [Flags]
    public enum LogType
    {
        Gps1_HdtHdg            = 0x0001, // AttitudeMain: heading, GPS yaw
        Dafv1_AnglesPosVelFast = 0x0002, // AttitudeAux1: implement angles
        Gps1_HdtPosVelAcc      = 0x0004, // PosMain: position and velocity
        Gps1_HdtVelVeh         = 0x0008, // PosAux1: implement position and velocity
        Navsrvv1_BargraphData  = 0x0010, // CtrlOutMain: lateral and heading error
        Dafv1_BasicCommands    = 0x0020, // CtrlOutAux1: implement steering output
        Das1_FastMixed         = 0x0040, // AnalogIn: I/O board inputs
        Ekf1_EulerAndStdDev    = 0x0100, // ImuSensorsMain: filtered roll, pitch, yaw
        Sensor1_Slip           = 0x0200  // ImuSensorsAux1: no record carries slip; the INS bit left
    }
}
