using System;
using System.Collections.Generic;
using System.Text;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;

namespace Mivatix.Reg
{
    /// <summary>
    /// Line Recorder for creating (GUIDANCE) LINES
    /// </summary>
    public class LineRecorder
    {
        /// <summary>
        /// Event used to signal that the final point of the line has been recorded
        /// </summary>
        public event DistanceReachedEventHandler DistanceReached;
        private List<Cartesian> points;
        private bool flgSignalRaised = false;
        Cartesian currPos;
        float lineLength = 0.0f;
        private readonly CoordinateConverter crs;

        /// <summary>
        ///     Line Recorder Constructor
        /// </summary>
        public LineRecorder()
        {
            crs = new CoordinateConverter(CoordinateType.LTP);
            points = new List<Cartesian>();
        }

        /// <summary>
        /// Starts the LineRecorder. This will clear the buffered lines and start the recording
        /// </summary>
        public void Start()
        {
            // A fresh list is made rather than cleared, so arrays already handed out by
            // GetCoordinates stay intact.
            points = new List<Cartesian>();
            currPos = new Cartesian();
            lineLength = 0;
            flgSignalRaised = false;
            IsRecording = true;
        }

        /// <summary>
        /// Stops the LineRecorder.
        /// </summary>
        public void Stop()
        {
            IsRecording = false;
        }

        /// <summary>
        /// Clears the linerecorder line buffer.
        /// </summary>
        public void Clear()
        {
            IsRecording = false;
            points = new List<Cartesian>();
            currPos = new Cartesian();
            lineLength = 0;
            flgSignalRaised = false;
        }

        /// <summary>
        /// Updates the current position with a Geodetic coordinate and adds the coordinates to the linebuffer if recording is true
        /// </summary>
        /// <param name="pos">Geodetic Location</param>
        public void Update(Geodetic pos)
        {
            if (!IsRecording)
                return;

            // The first fix fixes the tangent plane origin, so every later point is measured in
            // metres from it.
            if (points.Count == 0)
            {
                crs.SetTangentPlane(pos);
                currPos = crs.Convert(pos);
                // This stores the origin as point zero; the conversion below then gives the same
                // position again.
                Add();
            }

            currPos = crs.Convert(pos);
            // A threshold of zero or less turns the event off.
            if (DistanceThreshold > 0 && Distance >= DistanceThreshold)
            {
                // The event is raised once per recording, not on every update past the threshold.
                if (!flgSignalRaised)
                {
                    flgSignalRaised = true;
                    if (DistanceReached != null)
                        DistanceReached(this, Distance);
                }

            }
            

        }

        /// <summary>
        /// Adds the current position to the buffer. 
        /// </summary>
        /// <remarks>
        /// A point closer than 10 cm to the last point replaces that point
        /// </remarks>
        public void Add()
        {
            if (points.Count > 0)
            {
                // A point within 10 cm of the last one replaces it, so the total length is rebuilt
                // from all segments.
                if (points[points.Count - 1].Distance2D(currPos) < 0.1f)
                {
                    points[points.Count - 1] = currPos;
                    lineLength = 0;
                    for (int i = 1; i < points.Count; i++)
                    {
                        lineLength += (float)points[i - 1].Distance2D(points[i]);
                    }
                    return;
                }
            }
            
            // Distance still includes the segment from the last point to currPos here, so the
            // length takes in the new segment before the point is added.
            lineLength = Distance;
            points.Add(currPos);
        }

        /// <summary>
        /// Generates a string representation of the Distance
        /// </summary>
        /// <param name="imperial">True to use imperial, false for metric</param>
        /// <returns>String describing the Distance</returns>
        public string DistanceLabel(bool imperial)
        {
            string unit;
            if (imperial)
            {
                float result = UnitConverter.Convert(Distance, LengthUnit.Foot, out unit, 2);
                // Below one foot or one metre the label switches to the smaller unit. For example,
                // 0.5 m becomes 50 cm.
                if (result < 1.0f)
                {
                    UnitConverter.Convert(Distance, LengthUnit.Inch, out unit, 2);
                }
            }
            else
            {
                float result = UnitConverter.Convert(Distance, LengthUnit.Meter, out unit, 2);
                if (result < 1.0f)
                {
                    UnitConverter.Convert(Distance, LengthUnit.Centimeter, out unit, 2);
                }
            }


            return unit;
        }

        /// <summary>
        /// Returns an array of points created by the Recorder
        /// </summary>
        /// <returns>Array of points created by the linerecorder</returns>
        public Geodetic[] GetCoordinates()
        {
            Geodetic[] coordinates = new Geodetic[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                // Points are converted back through the tangent plane set by the first fix of this
                // recording.
                coordinates[i] = crs.InverseTangentPlane(points[i]);
            }
            return coordinates;
        }

        /// <summary>
        /// Gets the number of points buffered in the linerecorder
        /// </summary>
        public int NumPoints
        {
            get
            {
                return points.Count;
            }
        }

        /// <summary>
        /// Gets the distance between the current location and Last sample point in meters
        /// </summary>
        public float SampleDistance
        {
            get
            {
                if (points.Count == 0)
                    return 0;

                return (float)CrsDefs.Distance2D(currPos, points[points.Count - 1]);
            }
        }

        /// <summary>
        /// Gets the total distance of the line in meters
        /// </summary>
        public float Distance
        {
            get
            {
                // The length of the stored points plus the open stretch from the last point to the
                // current position.
                return lineLength + SampleDistance;
            }
        }

        /// <summary>
        /// Gets or sets the distance threshold in meters at which the DistanceReached event is raised.
        /// </summary>
        public float DistanceThreshold { get; set; }

        /// <summary>
        /// Gets True if recording, else false
        /// </summary>
        public bool IsRecording { get; private set; }

        /// <summary>
        /// Gets True if the line is considered a valid ref line
        /// </summary>
        public bool IsValidReferenceLine
        {
            get
            {
                // A line still being recorded is never valid.
                if (IsRecording)
                {
                    return false;
                }
                
                // Two points form a straight line that cannot cross itself, so the intersection
                // test needs at least three.
                if (points.Count > 2)
                    // 2 points are allways valid
                    if (CrsDefs.IsSelfIntersecting(points.ToArray()))
                        return false;
                   
                // The line must be longer than 20 m, and this includes the open stretch to
                // currPos.
                return Distance > 20;
            }
        }

        /// <summary>
        /// Gets or sets the AutoSample state of the Lineref
        /// </summary>
        public bool AutoSample { get; set; }

        /// <summary>
        /// Gets or sets the LineType of the Lineref
        /// </summary>
        public byte LineType { get; set; }

        /// <summary>
        /// Gets or sets if the Lineref uses the auxiliary antenna
        /// </summary>
        public bool UseAuxAntenna { get; set; }
    }
}
