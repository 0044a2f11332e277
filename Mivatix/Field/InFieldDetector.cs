/*
 * Runs the same zone check as the headland list version, but against a single field boundary
 * polygon. Each active device's activation and deactivation points are tested with CheckZone, and
 * the ray distance from each device reference point is taken. The resulting inside flags go to
 * FireZoneReachedEvent, which raises ZoneReached on an entry or exit compared with the previous
 * call.
 */
using System;
using Mivatix.Common;
using Mivatix.Crs;

namespace Mivatix.Field
{
    public sealed class InFieldDetector : ZoneDetector
    {
        public void Update(Cartesian[] fieldBoundary)
        {
            if (Tractor.Active)
            {
                Tractor.ActivationPoint.Reset();
                // Only intersection data is cleared; the stored InsideZone flags stay as the
                // previous state for transition detection.
                Tractor.DeactivationPoint.Reset();
            }
            if (Front.Active)
            {
                Front.ActivationPoint.Reset();
                Front.DeactivationPoint.Reset();
            }
            if (Rear.Active)
            {
                Rear.ActivationPoint.Reset();
                Rear.DeactivationPoint.Reset();
            }
            // An empty boundary marks every point outside and returns without firing events or
            // changing DistanceToZone.
            if (fieldBoundary.Length <= 0)
            {
                Tractor.ActivationPoint.InsideZone = false;
                Tractor.DeactivationPoint.InsideZone = false;

                Front.ActivationPoint.InsideZone = false;
                Front.DeactivationPoint.InsideZone = false;

                Rear.ActivationPoint.InsideZone = false;
                Rear.DeactivationPoint.InsideZone = false;
                return;
            }

            bool isInsideXzone = false;
            bool isInsideYzone = false;

            bool hasFoundTaZone = false;
            bool hasFoundTzZone = false;

            bool hasFoundXzone = false;
            bool hasFoundYzone = false;

            float distanceX = float.NaN;
            float distanceY = float.NaN;
            float distanceXY = float.NaN;

            // Heading is read in radians; Heading 0 gives the vector (0, 1).
            var vector = new Cartesian(Math.Sin(Heading), Math.Cos(Heading));

            if (Tractor.Active && (!hasFoundTaZone && !hasFoundTzZone))
            {
                hasFoundTaZone = CheckZone(fieldBoundary, vector, Tractor.DRP, ref Tractor.ActivationPoint, ref distanceX);
                hasFoundTzZone = CheckZone(fieldBoundary, vector, Tractor.DRP, ref Tractor.DeactivationPoint, ref distanceY);

                RayToPolygon result = DistanceToPolygon(fieldBoundary, Tractor.DRP, vector);
                // Devices are checked in the order Tractor, Front, Rear, so whenever a later
                // device's ray intersects, its distance replaces the earlier one.
                if (result.IsIntersecting) distanceXY = result.IntersectionDistance;
            }
            if (Front.Active && (!hasFoundXzone && !hasFoundYzone))
            {
                hasFoundXzone = CheckZone(fieldBoundary, vector, Front.DRP, ref Front.ActivationPoint, ref distanceX);
                hasFoundYzone = CheckZone(fieldBoundary, vector, Front.DRP, ref Front.DeactivationPoint, ref distanceY);

                RayToPolygon result = DistanceToPolygon(fieldBoundary, Front.DRP, vector);
                if (result.IsIntersecting) distanceXY = result.IntersectionDistance;
            }
            if (Rear.Active && (!isInsideXzone && !isInsideYzone))
            {
                isInsideXzone = CheckZone(fieldBoundary, vector, Rear.DRP, ref Rear.ActivationPoint, ref distanceX);
                isInsideYzone = CheckZone(fieldBoundary, vector, Rear.DRP, ref Rear.DeactivationPoint, ref distanceY);

                RayToPolygon result = DistanceToPolygon(fieldBoundary, Rear.DRP, vector);
                if (result.IsIntersecting) distanceXY = result.IntersectionDistance;
            }

            DistanceToZone = distanceXY;

            FireZoneReachedEvent(hasFoundTaZone, hasFoundTzZone, ref Tractor);
            FireZoneReachedEvent(hasFoundXzone, hasFoundYzone, ref Front);
            FireZoneReachedEvent(isInsideXzone, isInsideYzone, ref Rear);

            // InsideZone is cleared here only when no device point is inside the boundary; any
            // device still inside keeps it set.
            bool resetAllDevices = !isInsideXzone && !isInsideYzone && !hasFoundTaZone && !hasFoundXzone && !hasFoundYzone && !hasFoundTzZone;
            if (InsideZone && resetAllDevices) InsideZone = false;
        }

    }
}
