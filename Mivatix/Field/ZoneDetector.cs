/*
 * Base for the zone detectors: it holds three detection devices, the vehicle heading and the zone
 * state, and supplies the geometry and event logic they share. CheckZone casts a forward ray from
 * a device point through DistanceToPolygon. DistanceToPolygon counts the edge crossings that
 * RaySegmentIntersect reports to tell inside from outside, and it finds the nearest hit.
 * FireZoneReachedEvent turns the inside flags into ZoneReached events by comparing them with the
 * flags stored on the device from the previous call.
 */
using System;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Field
{
    public abstract class ZoneDetector
    {
        protected ZoneDetector()
        {
            Tractor = new DetectionDevice { Type = DetectionDeviceType.Tractor };
            Front = new DetectionDevice { Type = DetectionDeviceType.Front };
            Rear = new DetectionDevice { Type = DetectionDeviceType.Rear };
        }
        #region --- Properties ---

        public float Heading { protected get; set; }
        public float DistanceToZone { get; protected set; }
        public bool InsideZone { get; protected set; }
        #endregion
        #region --- Fields ---
        /// <summary>
        /// Public fields rather than properties, because DetectionDevice is a struct: subclasses
        /// pass these by ref and call Reset on their nested points, which on a property would act
        /// on a copy.
        /// </summary>
        public DetectionDevice Tractor;
        public DetectionDevice Front;
        public DetectionDevice Rear;
        #endregion

        #region --- Events ---

        public event EventHandler<ZoneReachedEventArgs> ZoneReached;

        #endregion

        #region --- Protected Members ---

        protected bool CheckZone(Cartesian[] zone, Cartesian v, Cartesian drp, ref DetectionReferencePoint hrp, ref float distance)
        {
            // The tested point sits Offset behind the device point along the heading: DRP (0, 0),
            // heading (0, 1) and Offset 2 give (0, -2).
            Cartesian point = drp - v * hrp.Offset;
            RayToPolygon result = DistanceToPolygon(zone, point, v);
            // && binds before ||, so distance takes the first hit while it is NaN and afterwards
            // any nearer hit; a miss has a NaN distance and never compares smaller.
            if (result.IsIntersecting && float.IsNaN(distance) || result.IntersectionDistance < distance)
                distance = result.IntersectionDistance;

            if (result.IsIntersecting)
            {
                hrp.IsIntersecting = true;
                // A zero coordinate means none has been stored since Reset; otherwise the nearer
                // of the stored and new hits is kept across calls.
                if (hrp.IntersectionCoordinate.IsZero || result.IntersectionDistance < CrsDefs.Distance2D(point, hrp.IntersectionCoordinate))
                    hrp.IntersectionCoordinate = result.IntersectionCoordinate;
            }

            // An odd number of forward crossings means the point is inside.
            return result.InPolygon;
        }

        #endregion


        #region --- Private Members ---
        protected struct RayToPolygon
        {
            public bool InPolygon;
            public bool IsIntersecting;
            public float IntersectionDistance;
            public Cartesian IntersectionCoordinate;
        }

        protected RayToPolygon DistanceToPolygon(Cartesian[] polygon, Cartesian point, Cartesian headingVector)
        {
            RayToPolygon retVal = new RayToPolygon
            {
                InPolygon = false,
                IsIntersecting = false,
                IntersectionDistance = 100000F
            };

            Cartesian intersection = new Cartesian();
            int lastIndex = polygon.Length - 1;
            // The closing edge runs from the second-to-last element back to the first, and the
            // loop covers the edges up to that element, so the final element is never read; for a
            // ring whose last point repeats the first, this visits each edge once.
            bool rayIntersects = RaySegmentIntersect(point, headingVector, polygon[lastIndex - 1], polygon[0], ref intersection);
            if (rayIntersects)
            {
                // Every crossing toggles InPolygon, which gives the even-odd inside test.
                retVal.InPolygon = !retVal.InPolygon;
                retVal.IsIntersecting = true;
                retVal.IntersectionCoordinate = intersection;
                retVal.IntersectionDistance = (float)CrsDefs.Distance2D(point, intersection);
            }

            for (int i = 1; i < lastIndex; i++)
            {
                rayIntersects = RaySegmentIntersect(point, headingVector, polygon[i - 1], polygon[i], ref intersection);
                if (!rayIntersects) continue;

                retVal.InPolygon = !retVal.InPolygon;
                retVal.IsIntersecting = true;
                var d = (float)CrsDefs.Distance2D(point, intersection);
                if (d < retVal.IntersectionDistance)
                {
                    retVal.IntersectionDistance = d;
                    retVal.IntersectionCoordinate = intersection;
                }
            }

            // 100000 only seeds the minimum search; when nothing was hit, the distance becomes NaN
            // and the coordinate zero.
            if (!retVal.IsIntersecting)
            {
                retVal.IntersectionDistance = float.NaN;
                retVal.IntersectionCoordinate = new Cartesian();
            }

            return retVal;
        }

        private bool RaySegmentIntersect(Cartesian p1, Cartesian p1_headingVec, Cartesian q1, Cartesian q2, ref Cartesian intersection)
        {
            Cartesian p2 = p1 + p1_headingVec;
            var pAB = new[] { p1, p2 };
            var qAB = new[] { q1, q2 };
            double[] termAB = CrsDefs.IntersectionTerms(pAB, qAB);
            // A zero term here means there is no single crossing, so the segment is skipped.
            if (Math.Abs(termAB[2]) == 0) return false;

            double a = termAB[0] / termAB[2];
            if (a <= 0) return false;//-- nur vorwaerts !

            double b = termAB[1] / termAB[2];
            // Values of b at or outside 0 and 1 are rejected, and so is NaN, because both
            // comparisons are written as negations.
            if (!(b > 0) || !(b < 1)) return false;

            intersection = CrsDefs.IntersectionCoord(termAB, p1);

            return true;
        }
        protected void FireZoneReachedEvent(bool actInzone, bool deactInzone, ref DetectionDevice device)
        {
            EventHandler<ZoneReachedEventArgs> handler;
            // Entry is judged on the activation point and exit on the deactivation point, each
            // against its own value from the previous call.
            bool transitionIn = !device.ActivationPoint.InsideZone && actInzone;
            bool transitionOut = device.DeactivationPoint.InsideZone && !deactInzone;

            if (transitionIn || transitionOut)
            {
                var args = new ZoneReachedEventArgs
                {
                    InZone = actInzone,
                    Type = device.Type,
                    HasBeep = device.HasBeep
                };
                handler = ZoneReached;
                // Handlers run before InsideZone and OutputState change, and InZone reports the
                // activation flag.
                if (handler != null) handler(this, args);

                if (transitionIn) InsideZone = true;
                // InsideZone is a single flag for the detector, so any device's entry or exit sets
                // or clears it.
                if (transitionOut) InsideZone = false;

                device.OutputState = device.HasOutput && InsideZone;
            }
            // Both points inside always asserts InsideZone, even with no transition, for example
            // when both flags were already true before.
            if (actInzone && deactInzone)
            {
                InsideZone = true;
                device.OutputState = device.HasOutput && InsideZone;
            }

            // Stored last so the next call compares against this one; calling this more than once
            // per update for a device would hide the transition.
            device.ActivationPoint.InsideZone = actInzone;
            device.DeactivationPoint.InsideZone = deactInzone;
        }
        #endregion
    }
}
