/*
 * Data types for field guidance: reference line records sortable by name, distance or creation
 * time, headland polygons that join a headland line and a reference line in one point array, and
 * the per-device reference points that the zone detectors update.
 */
using System;
using System.Collections.Generic;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Field
{
    public class RefLineInfo : IComparable
    {
        #region --- IComparable Member
        public int CompareTo(object obj)
        {
           
            var s = (RefLineInfo)obj;
            // The sort key is this instance's SortMethod, not the other item's; any other value
            // makes all items compare equal.
            switch (SortMethod)
            {
                case SortMethod.Name:
                    return Name.CompareTo(s.Name);

                case SortMethod.Distance:
                    return Distance.CompareTo(s.Distance);

                case SortMethod.CreationDate:
                    return Created.CompareTo(s.Created);
            }

            return 0;
        }

        #endregion

        #region --- Fields
        public int ID;
        public string Name;
        public double Distance;
        public double Length;
        public DateTime Created;
        public string Creator;
        public Geodetic Center;
        public Geodetic[] Coords;
        public FieldType Type;
        #endregion

        #region --- Properties
        public SortMethod SortMethod { get; set; }
        #endregion
    }

    public struct HeadlandObject
    {
        public float Offset;
        public int ReferenceId;
        public Cartesian[] Coordinates;
        public int LastIndexOfHeadlandLine;

        public float Area
        {
            // Absolute value, so the area is positive whatever the winding order of the points.
            get { return (float)Math.Abs(CrsDefs.SignedPolygonArea(Coordinates)); }
        }

        /// <summary>
        /// get the first part of the <see cref="Coordinates"/> by index of <see cref="LastIndexOfHeadlandLine"/> 
        /// </summary>
        public Cartesian[] HeadlandLine
        {
            get
            {
                var result = new List<Cartesian>();
                // Takes indexes 0 to LastIndexOfHeadlandLine inclusive.
                for (int i = 0; i <= LastIndexOfHeadlandLine; i++) result.Add(Coordinates[i]);
                return result.ToArray();
            }
        }

        /// <summary>
        /// get the last part of the <see cref="Coordinates"/> bewtween index <see cref="LastIndexOfHeadlandLine"/> and last
        /// </summary>
        public Cartesian[] ReferenceLine
        {
            get
            {
                var result = new List<Cartesian>();
                // Takes the points after the headland line up to, but not including, the final
                // element, then reverses them: with 10 points and LastIndexOfHeadlandLine 3 the
                // result is indexes 8, 7, 6, 5, 4.
                for (int i = LastIndexOfHeadlandLine + 1; i < Coordinates.Length - 1; i++)
                    result.Add(Coordinates[i]);

                result.Reverse();

                return result.ToArray();
            }
        }
    }

    public struct DetectionReferencePoint
    {
        public bool InsideZone;
        /// <summary>
        /// Distance by which CheckZone moves the tested point back from the device reference point,
        /// against the heading.
        /// </summary>
        public float Offset;
        public bool IsIntersecting;
        public Cartesian IntersectionCoordinate;

        /// <summary>
        /// Offset and InsideZone survive a reset; InsideZone is the previous-update state that
        /// FireZoneReachedEvent compares against.
        /// </summary>
        public void Reset()
        {
            IsIntersecting = false;
            IntersectionCoordinate = new Cartesian();
        }
    }

    public struct DetectionDevice
    {
        public DetectionDeviceType Type;
        public bool Active;
        public bool HasBeep;
        public bool HasOutput;

        /// <summary>
        /// Set by FireZoneReachedEvent to HasOutput combined with the detector's InsideZone.
        /// </summary>
        public bool OutputState;

        public Cartesian DRP;
        public DetectionReferencePoint ActivationPoint;
        public DetectionReferencePoint DeactivationPoint;
    }
}
