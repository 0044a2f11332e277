using Mivatix.Cov;
using Mivatix.Common;
using OpenTK;
namespace Mivatix.Gfx
{
    /// <summary>
    /// Class that contains model position information
    /// </summary>
    public struct glPos
    {
        //booleans
		public bool rtk;
		/// <summary>
		/// Plain per-update fields with no checks; orientation is a Vector3 whose axis meaning is
		/// set by the code that fills it.
		/// </summary>
		public bool a2b;
        public bool autosteer;
        public bool reverse;
        public bool opmode;

        //ints
        public int tow;
        public int track;
        

        //Vectors
        public Vector3 location;
        public Vector3 orientation;

        //Floats
        public float width;
        public float speed;
    }
}
