/*
 * Decides, once per position update, whether the tractor, front and rear reference points lie
 * inside any headland polygon, and raises zone events when that changes. Update first clears the
 * intersection data from the last cycle. For each headland it then casts a ray along the heading
 * from each active device's activation and deactivation points, using the base CheckZone and
 * DistanceToPolygon. The inside flags it finds go to FireZoneReachedEvent, which compares them
 * with the flags stored on the previous call, so Heading and the device positions must be set
 * before each Update.
 */
using System;
using System.Collections.Generic;
using Mivatix.Common;
using Mivatix.Crs;

namespace Mivatix.Field
{
    public sealed class HeadlandDetector : ZoneDetector
    {
        public void Update(List<HeadlandObject> headlandList)
        {
            if (Tractor.Active)
            {
                // Reset clears only the intersection data; InsideZone is kept because
                // FireZoneReachedEvent needs the previous state to detect a transition.
                Tractor.ActivationPoint.Reset();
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
            // With no headlands every point counts as outside, but no event is fired, and
            // DistanceToZone and the detector's InsideZone keep their old values.
            if (headlandList.Count <= 0)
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

            bool hasFoundXzone = false;
            bool hasFoundYzone = false;

            bool hasFoundTaZone = false;
            bool hasFoundTzZone = false;

            float distanceX = float.NaN;
            float distanceY = float.NaN;
            float distanceXY = float.NaN;

            // Unit heading vector with x = sin and y = cos of Heading, which Math.Sin reads in
            // radians, so Heading 0 points along +y.
            Cartesian vector = new Cartesian(Math.Sin(Heading), Math.Cos(Heading));

            for (int i = 0; i < headlandList.Count; i++) //-- alle moeglichen Vorgewende pruefen
            {
                // Once either point of a device is inside one headland, later headlands are no
                // longer checked for that device, so its flags describe the first polygon it was
                // found in.
                if (Tractor.Active && (!hasFoundTaZone && !hasFoundTzZone))
                {
                    //-- Zonencheck Tractor
                    hasFoundTaZone = CheckZone(headlandList[i].Coordinates, vector, Tractor.DRP, ref Tractor.ActivationPoint, ref distanceX);
                    hasFoundTzZone = CheckZone(headlandList[i].Coordinates, vector, Tractor.DRP, ref Tractor.DeactivationPoint, ref distanceY);

                    //-- Pruefung Vorgewende -- Abstand
                    RayToPolygon result = DistanceToPolygon(headlandList[i].Coordinates, Tractor.DRP, vector);
                    // distanceXY is overwritten by every check that hits, so it ends as the
                    // distance from the last device and headland that intersected in loop order,
                    // or NaN if none did.
                    if (result.IsIntersecting) distanceXY = result.IntersectionDistance;
                }
                if (Front.Active && (!hasFoundXzone && !hasFoundYzone))
                {
                    //-- Zonencheck Vehicle
                    hasFoundXzone = CheckZone(headlandList[i].Coordinates, vector, Front.DRP, ref Front.ActivationPoint, ref distanceX);
                    hasFoundYzone = CheckZone(headlandList[i].Coordinates, vector, Front.DRP, ref Front.DeactivationPoint, ref distanceY);

                    //-- Pruefung Vorgewende -- Abstand
                    RayToPolygon result = DistanceToPolygon(headlandList[i].Coordinates, Front.DRP, vector);
                    if (result.IsIntersecting) distanceXY = result.IntersectionDistance;
                }
                if (Rear.Active && (!isInsideXzone && !isInsideYzone))
                {
                    //-- Zonencheck Implement
                    isInsideXzone = CheckZone(headlandList[i].Coordinates, vector, Rear.DRP, ref Rear.ActivationPoint, ref distanceX);
                    isInsideYzone = CheckZone(headlandList[i].Coordinates, vector, Rear.DRP, ref Rear.DeactivationPoint, ref distanceY);

                    //-- Pruefung Vorgewende -- Abstand
                    RayToPolygon result = DistanceToPolygon(headlandList[i].Coordinates, Rear.DRP, vector);
                    if (result.IsIntersecting) distanceXY = result.IntersectionDistance;
                }
            }

            DistanceToZone = distanceXY;

            FireZoneReachedEvent(hasFoundTaZone, hasFoundTzZone, ref Tractor);
            FireZoneReachedEvent(hasFoundXzone, hasFoundYzone, ref Front);
            FireZoneReachedEvent(isInsideXzone, isInsideYzone, ref Rear);

            //-- Masterschalter abfragen
            bool resetAllDevices = !isInsideXzone && !isInsideYzone && !hasFoundXzone && !hasFoundYzone && !hasFoundTaZone && !hasFoundTzZone;
            if (InsideZone && resetAllDevices) InsideZone = false;
        }

    }
}
