/*
 * Mutable holders for a 3D position and a roll, pitch and yaw orientation, all zero when built
 * without arguments; a Location can also be read out as a Vector or as a three-element array.
 */
namespace Mivatix.Gfx
{
    public class Location
    {
        public float x;
        public float y;
        public float z;

        public Location()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        public Location(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector ConvertToVector()
        {
            return new Vector(x, y, z);
        }

        /// <summary>
        /// Returns a new array in x, y, z order, so later changes to this Location don't show in
        /// it.
        /// </summary>
        public float[] ToArray()
        {
            return new float[] { x, y, z };
        }
    }
    public class Orientation
    {
        public Orientation()
        {
            Roll = 0.0f;
            Pitch = 0.0f;
            Yaw = 0.0f;
        }
        public Orientation(float roll, float pitch, float yaw)
        {
            Roll = roll;
            Pitch = pitch;
            Yaw = yaw;
        }

        /// <summary>
        /// No unit or range is enforced; each setter accepts any float.
        /// </summary>
        public float Roll
        {
            get;
            set;
        }
        public float Pitch
        {
            get;
            set;
        }
        public float Yaw
        {
            get;
            set;
        }
    }
}
