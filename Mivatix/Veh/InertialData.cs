/*
 * Carries one inertial sample. Tractor.Update uses each angle only when its matching Available
 * flag is set.
 */
namespace Mivatix.Veh
{
    public struct InertialData
    {
        public float Roll;
        public float Pitch;
        public float Yaw;
        public float Speed;
        public bool RollAvailable;
        public bool PitchAvailable;
        public bool YawAvailable;
    }
}
