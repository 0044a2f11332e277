using System;

namespace Mivatix.Crs
{
    /// <summary>
    /// A point or vector in a Cartesian coordinate system [m]
    /// </summary>
    public struct Cartesian
    {
        /// <summary>X coordinate (easting)</summary>
        public double X;
        /// <summary>Y coordinate (northing)</summary>
        public double Y;
        /// <summary>Z coordinate (height)</summary>
        public double Z;

        /// <summary>2D point (Z = 0)</summary>
        public Cartesian(double x, double y) : this(x, y, 0) { }

        /// <summary>3D point</summary>
        public Cartesian(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <summary>True when all coordinates are 0</summary>
        public bool IsZero
        {
            get { return X == 0 && Y == 0 && Z == 0; }
        }

        /// <summary>Distance in the XY plane to another point</summary>
        public double Distance2D(Cartesian p)
        {
            return Math.Sqrt((p.X - X) * (p.X - X) + (p.Y - Y) * (p.Y - Y));
        }

        /// <summary>Distance in space to another point</summary>
        public double Distance3D(Cartesian p)
        {
            return Math.Sqrt((p.X - X) * (p.X - X) + (p.Y - Y) * (p.Y - Y) + (p.Z - Z) * (p.Z - Z));
        }

        public static Cartesian operator +(Cartesian a, Cartesian b) { return new Cartesian(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Cartesian operator -(Cartesian a, Cartesian b) { return new Cartesian(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Cartesian operator *(Cartesian a, double f) { return new Cartesian(a.X * f, a.Y * f, a.Z * f); }
        public static Cartesian operator /(Cartesian a, double f) { return new Cartesian(a.X / f, a.Y / f, a.Z / f); }
        public static bool operator ==(Cartesian a, Cartesian b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Cartesian a, Cartesian b) { return !(a == b); }
    }
}
