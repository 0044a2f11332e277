/*
 * Turns the polyline into a swath line whose colour and width follow its state. A sprayer swath is
 * red at width 3 whatever IsActive is; otherwise an active swath is orange at width 3 and an
 * inactive one dim gray at 1.5. Extend moves the first or last point along its end segment and
 * records the earlier end points in EndCoordinates.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using Mivatix.Crs;

namespace Mivatix.Gfx
{
    public class glSwath : glPolyline
    {
        private bool _isActive = false;
        private bool _isSprayer = false;

        private const string CLR_ACTIVE = "Orange";
        private const string CLR_INACTIVE = "DimGray";
        private const string CLR_SPRAYER = "Red";

        /// <summary>
        /// The end points before any extension, filled by Extend while each entry is still (0,0).
        /// </summary>
        public PointF[] EndCoordinates;

        public glSwath() : base(Color.FromName(CLR_INACTIVE))
        {
            this._isActive = false;
            this._isSprayer = false;
            this.SwathNumber = 0;

            this.EndCoordinates = new PointF[2];
        }

        public int SwathNumber { get; set; }
        public float SwathOffset { get; set; }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                this._isActive = value;

                if (_isSprayer)
                {
                    this.LineColor = Color.FromName(CLR_SPRAYER);
                    this.LineWidth = 3f;
                }
                else
                {
                    if (_isActive)
                    {
                        this.LineColor = Color.FromName(CLR_ACTIVE);
                        this.LineWidth = 3f;
                    }
                    else
                    {
                        this.LineColor = Color.FromName(CLR_INACTIVE);
                        this.LineWidth = 1.5f;
                    }
                }
            }
        }

        public bool IsSprayer
        {
            get { return this._isSprayer; }
            set
            {
                this._isSprayer = value;
                // Re-applying IsActive refreshes the style, so turning sprayer off restores the
                // active or inactive look.
                this.IsActive = this._isActive;
            }
        }

        public void Extend(glSwath.Extension ext)
        {
            // Can't extend interior points
            if (ext.index != 0 && ext.index != this.Points.Length - 1)
                return;

            if (this.EndCoordinates[0].IsEmpty)
            {
                EndCoordinates[0] = Points[0];
            }

            if (this.EndCoordinates[1].IsEmpty)
            {
                EndCoordinates[1] = Points[Points.Length - 1];
            }

            double[] qq;

            // Extending the start uses the direction from Points[1] to Points[0], so the point
            // moves outward past the start, while the end uses the direction of the last segment.
            // Both cases read a neighbouring point, so at least two points are needed.
            if (ext.index == 0)
            {
                double[] point1 = new double[] { Points[0].X, Points[0].Y };
                double[] point2 = new double[] { Points[1].X, Points[1].Y };
                qq = CrsDefs.ExtendLine(point2, point1, ext.distance);
            }
            else
            {
                double[] point1 = new double[] { Points[ext.index - 1].X, Points[ext.index - 1].Y };
                double[] point2 = new double[] { Points[ext.index].X, Points[ext.index].Y };
                qq = CrsDefs.ExtendLine(point1, point2, ext.distance);
            }

            // The point is changed in place, then the bounding box is reset so that its getter
            // recomputes from the new coordinates.
            Points[ext.index].X = (float)qq[0];
            Points[ext.index].Y = (float)qq[1];
            ResetBoundingBox();
        }

        /// <summary>
        /// Says which end to move (0 or the last index) and the distance passed to
        /// CrsDefs.ExtendLine.
        /// </summary>
        public struct Extension
        {
            public int index;
            public float distance;
        }
    }
}
