using System;
using Mivatix.Crs;

namespace ObroRix.Classes
{
    /// <summary>
    /// The grid reference of the Controller's OrGrader2: square cells of Resolution metres laid
    /// from a base point along GridOrientation (radians, 0 along +Y, clockwise). ActiveRow and
    /// ActiveColumn are the cell under the current position (rows along the orientation, columns
    /// to the right); the 3D view draws that cell.
    /// </summary>
    public class LevelingGrid
    {
        private readonly Func<Cartesian> currentPosition;
        private Cartesian basePoint;

        public LevelingGrid(Func<Cartesian> position)
        {
            currentPosition = position;
        }

        public bool Initialized { get; private set; }
        public int Resolution { get; private set; }
        public double GridOrientation { get; private set; }

        public void Initialize(Cartesian basePoint, double orientation, int resolution)
        {
            this.basePoint = basePoint;
            GridOrientation = orientation;
            Resolution = resolution;
            Initialized = true;
        }

        public int ActiveRow
        {
            get
            {
                Cartesian p = currentPosition();
                double along = (p.X - basePoint.X) * Math.Sin(GridOrientation) + (p.Y - basePoint.Y) * Math.Cos(GridOrientation);
                return (int)Math.Floor(along / Resolution);
            }
        }

        public int ActiveColumn
        {
            get
            {
                Cartesian p = currentPosition();
                double across = (p.X - basePoint.X) * Math.Cos(GridOrientation) - (p.Y - basePoint.Y) * Math.Sin(GridOrientation);
                return (int)Math.Floor(across / Resolution);
            }
        }
    }
}
