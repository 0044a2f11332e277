/*
 * Records and draws the ground a vehicle covered while an automation flag was on: autosteer, or
 * operation mode when StatusTrigger selects it. Each lane of positions is widened by the work
 * width into a strip of left and right vertices. Update grows the live lane one sample at a time:
 * every sample overwrites a trailing live slot, which is committed only after the time and
 * distance checks pass. When the flag drops, the lane is copied out, reduced with Douglas-Peucker
 * and stored with its strip vertices. Import builds finished lanes in bulk from CovSample data.
 * Draw renders the live lane and the finished lanes either as lines or as translucent triangle
 * strips.
 */
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Mivatix.Cov;
using Mivatix.Common;

namespace Mivatix.Gfx
{
    public class glCoverage
    {
        /// <summary>
        /// Minimum XY distance between two committed samples; a shorter move only refreshes the
        /// live slot.
        /// </summary>
        private const int LOG_DISTANCE = 1; // 1m
        private const int LOG_TIME = 1000; // 1s
        /// <summary>
        /// Lane and strip buffers grow together, and the strip step is twice the lane step because
        /// each position yields two vertices, so quadVertices.Length stays 2 * currLane.Length.
        /// </summary>
        private const int GROW_SIZE_LANE = 100;
        private const int GROW_SIZE_QUAD = 200;
        /// <summary>
        /// Alpha for surface drawing; line drawing uses 250 instead, as chosen in setColor.
        /// </summary>
        private const byte TRANSPARENCY = 120;

        /// <summary>
        /// A closed lane: pts holds the reduced positions, and vertices holds two strip points per
        /// position in left, right order, both filled by addToFinishedLanes.
        /// </summary>
        private struct Lane
        {
            public glPos[] pts;
            public Vector2[] vertices;

            public void DrawAsLine()
            {
                // GL line width is global state, so it stays in effect for line drawing done after
                // this call.
                GL.LineWidth(2);
                GL.Begin(PrimitiveType.LineStrip);
                for (int i = 0; i < pts.Length; ++i)
                    GL.Vertex2(pts[i].location.X, pts[i].location.Y);
                GL.End();
            }
            public void DrawAsSurface()
            {
                VertexArray.Draw(PrimitiveType.TriangleStrip, vertices, vertices.Length);
            }
        }

        public bool Visible
        {
            get;
            set;
        }
        public bool DrawAsLine
        {
            get;
            set;
        }
        public bool UseAlternatingColors
        {
            get;
            set;
        }
        public Color AlternatingColor
        {   
            get;
            set;
        }
        public AutomationType StatusTrigger
        {
            get;
            set;
        }
        /// <summary>
        /// Slots below this index are committed and the slot at it is the live one, overwritten by
        /// each new sample. Zero means no lane is in progress, and Draw relies on that to skip the
        /// null buffers.
        /// </summary>
        private int currPosPtr;
        private int quadPosPtr
        {
            get
            {
                // one glPos equals two quad vertices
                return 2 * currPosPtr;
            }
        }
        /// <summary>
        /// Sample from the last status change, or a fresh default after clearCurrentLane;
        /// detectStatusChange reads only its flag.
        /// </summary>
        private glPos prevSample;
        private glPos[] currLane;
        private Lane[] finishedLanes;
        private Vector2[] quadVertices;
        
        
        public glCoverage()
        {
            Visible = true;
            AlternatingColor = Color.DeepSkyBlue;
        }
        public void Update(glPos pos)
        {
            // Stationary samples and samples exactly at the origin are dropped before any status
            // check, so they can neither start nor end a lane.
            if (pos.speed <= 0.0f) return;
            if (pos.location.LengthFast == 0) return;

            // If this is the first sample after lane join
            if (detectStatusChange(pos))
            {
                prevSample = pos;
                // Flag switched on: slot 0 is the first committed point and slot 1 the live slot,
                // both this position, with two identical vertex pairs so the strip starts with
                // four vertices.
                if (getStatus(pos))
                {
                    currLane = new glPos[GROW_SIZE_LANE];
                    currLane[0] = pos;
                    currLane[1] = pos;

                    quadVertices = new Vector2[GROW_SIZE_QUAD];
                    quadVertices[0] = getQuadVertex(pos, true);
                    quadVertices[1] = getQuadVertex(pos, false);
                    quadVertices[2] = quadVertices[0];
                    quadVertices[3] = quadVertices[1];
                    currPosPtr = 1; //because we are already at position 1
                }
                else
                {
                    // Flag switched off: the ending position replaces the live slot, so the stored
                    // lane ends where the flag changed, then the buffers are released.
                    currLane[currPosPtr] = pos;
                    quadVertices[quadPosPtr] = getQuadVertex(pos, true);
                    quadVertices[quadPosPtr + 1] = getQuadVertex(pos, false);
                    finalizeLane();
                }
                return;
            }

            // No changes, no drawing
            if (!getStatus(pos)) return;

            // Update current sample
            currLane[currPosPtr] = pos;
            quadVertices[quadPosPtr] = getQuadVertex(pos, true);
            quadVertices[quadPosPtr + 1] = getQuadVertex(pos, false);

            // Check if the vehicle is moving at least LOG_DISTANCE meters since the last 
            // logging period
            int timeDiff = currLane[currPosPtr - 1].tow - currLane[currPosPtr].tow;
            if (timeDiff < 0) timeDiff = LOG_TIME;
            if (timeDiff < LOG_TIME) return;

            // Only X and Y count, and the distance is measured from the last committed point
            // rather than the previous sample, so small moves add up until they reach
            // LOG_DISTANCE.
            float dx = currLane[currPosPtr - 1].location.X - currLane[currPosPtr].location.X;
            float dy = currLane[currPosPtr - 1].location.Y - currLane[currPosPtr].location.Y;

            double deltaDist = System.Math.Sqrt(dx * dx + dy * dy);
            if (deltaDist < LOG_DISTANCE) return;

            // Enlarge vertex array if needed
            currPosPtr++;
            // Growth example: with 100 slots, committing into index 100 enlarges currLane to 200
            // and quadVertices from 200 to 400, copying the filled parts.
            if (currPosPtr == currLane.Length)
            {
                int len = currLane.Length;
                glPos[] bigBuf = new glPos[len + GROW_SIZE_LANE];
                System.Array.Copy(currLane, bigBuf, len);
                currLane = bigBuf;

                len = 2 * len; // because we are using 2 quad vertices per position vertex
                Vector2[] vertices = new Vector2[len + GROW_SIZE_QUAD];
                System.Array.Copy(quadVertices, vertices, len);
                quadVertices = vertices;
            }

            // Add new position to vertex array
            // and for 'connection' of quads also the last one
            // copy last vertex of bridging pair
            currLane[currPosPtr] = currLane[currPosPtr - 1];
            // The new live pair copies the previous pair, so until the next sample arrives the
            // strip ends in a zero-length segment.
            quadVertices[quadPosPtr] = quadVertices[quadPosPtr - 2];
            quadVertices[quadPosPtr + 1] = quadVertices[quadPosPtr - 1];
        }
        /// <summary>
        /// The OpMode trigger reads opmode; every other AutomationType value reads autosteer.
        /// </summary>
        private bool getStatus(glPos pos)
        {
            switch (StatusTrigger)
            {
                case AutomationType.OpMode:
                    return pos.opmode;
                default:
                    return pos.autosteer;
            }
        }
        /// <summary>
        /// prevSample changes only at a transition, so this compares against the last recorded
        /// state, not the previous sample; Update and Import both read StatusTrigger, so changing
        /// it mid-lane changes which flag is compared.
        /// </summary>
        private bool detectStatusChange(glPos pos)
        {
            switch (StatusTrigger)
            {
                case AutomationType.OpMode:
                    return prevSample.opmode != pos.opmode;
                default:
                    return prevSample.autosteer != pos.autosteer;
            }
        }
        public void Draw()
        {
            if (!Visible) return;

            if (DrawAsLine)
            {
                // Draw current lane
                if (currPosPtr > 0)
                {
                    // A whole lane takes its colour from its first sample's a2b flag, and the loop
                    // runs up to and including the live slot.
                    setColor(currLane[0].a2b);

                    GL.Begin(PrimitiveType.LineStrip);
                    for (int i = 0; i <= currPosPtr; ++i)
                    {
                        GL.Vertex2(currLane[i].location.X, currLane[i].location.Y);
                    }
                    GL.End();
                }

                // Draw finished lanes
                if (finishedLanes != null)
                {
                    for (int lane = 0; lane < finishedLanes.Length; ++lane)
                    {
                        setColor(finishedLanes[lane].pts[0].a2b);

                        finishedLanes[lane].DrawAsLine();
                    }
                }
            }
            else// Draw as surface
            {   
                //draw current lane
                if (currPosPtr > 0)
                {
                    setColor(currLane[0].a2b);

                    // quadPosPtr + 2 counts every vertex pair up to and including the live one;
                    // for example, currPosPtr 3 gives 8 vertices.
                    VertexArray.Draw(PrimitiveType.TriangleStrip, quadVertices, quadPosPtr + 2);
                }

                // Draw finished lanes
                if (finishedLanes != null)
                {
                    for (int lane = 0; lane < finishedLanes.Length; ++lane)
                    {
                        setColor(finishedLanes[lane].pts[0].a2b);

                        finishedLanes[lane].DrawAsSurface();
                    }
                }
            }
        }
        public void Clear()
        {
            // Drops both the finished lanes and the lane in progress.
            finishedLanes = null;
            clearCurrentLane();
        }
        // Import sampled positions 
        public void Import(CovSample[] data)
        {
            // Fewer than two samples cannot form a lane, so nothing is imported.
            if (data == null) return;
            if (data.Length < 2) return;

            List<glPos> lane = new List<glPos>();
            // Finished lanes are appended to any already held and the live lane is not touched;
            // unlike Update, stationary or origin samples are not skipped here.
            for (int i = 0; i < data.Length; ++i)
            {
                // Heading is converted from degrees to radians into orientation.Z, the angle
                // getQuadVertex reads; for example, 90 becomes about 1.571.
                glPos pos = new glPos()
                {
                    location = new Vector3((float)data[i].XYZ.X, (float)data[i].XYZ.Y, (float)data[i].XYZ.Z),
                    orientation = new Vector3(0, 0, (float)(data[i].Heading * (System.Math.PI / 180))),
                    a2b = data[i].DrivingAtoB,
                    autosteer = data[i].SteeringMode,
                    opmode = data[i].OperationMode,
                    reverse = data[i].DrivingDirection == DirectionStatus.Reverse,
                    width = data[i].WorkWidth
                };

                if (getStatus(pos))
                {
                    // Add to current lane
                    lane.Add(pos);
                }
                else {

                    // A run that ends at an off sample is kept when it holds at least two on
                    // samples, and the off sample is appended so the lane reaches the point where
                    // the flag dropped; single-sample runs are discarded.
                    if (lane.Count > 1)
                    {
                        lane.Add(pos);
                        Lane tmp = new Lane() { pts = lane.ToArray() };
                        addToFinishedLanes(tmp);
                    }
                    lane.Clear();
                }
            }

            // A run still open at the end of the data needs at least three samples to be kept and
            // gets no closing point.
            if (lane.Count > 2)
            {
                Lane tmp = new Lane() { pts = lane.ToArray() };
                addToFinishedLanes(tmp);
            }
        }
    
        private void addToFinishedLanes(Lane lane)
        {
            // Lane is a struct passed by value, so the points and vertices set here live in this
            // copy, which is the one stored below; the 0.10 tolerance is in position units.
            lane.pts = douglasPeuckerReduction(lane.pts, 0.10f);
            int lenPos = lane.pts.Length;
            lane.vertices = new Vector2[2 * lenPos];
            for (int i = 0; i < lenPos; ++i)
            {
                lane.vertices[2 * i] = getQuadVertex(lane.pts[i], true);
                lane.vertices[2 * i + 1] = getQuadVertex(lane.pts[i], false);
            }
            // The array grows by exactly one slot per lane, copying every earlier lane each time.
            if (finishedLanes == null)
            {
                finishedLanes = new Lane[1];
                finishedLanes[0] = lane;
            }
            else
            {
                Lane[] tmp = new Lane[finishedLanes.Length + 1];
                System.Array.Copy(finishedLanes, tmp, finishedLanes.Length);
                tmp[finishedLanes.Length] = lane;
                finishedLanes = tmp;
            }
        }
        private void finalizeLane()
        {
            // Copies only slots 0 to currPosPtr, dropping the unused buffer capacity.
            Lane finishedLane = new Lane() { pts = new glPos[currPosPtr + 1] };
            for (int i = 0; i <= currPosPtr; ++i)
            {
                finishedLane.pts[i] = currLane[i];
            }
            addToFinishedLanes(finishedLane);
            clearCurrentLane();
        }
        private void clearCurrentLane()
        {
            prevSample = new glPos();
            // With currPosPtr back at 0, Draw skips the live lane, so the null buffers are never
            // read there.
            currPosPtr = 0;
            currLane = null;
            quadVertices = null;
        }
        /// <summary>
        /// AlternatingColor is used only when UseAlternatingColors is on and the lane's a2b flag is
        /// set; otherwise DodgerBlue.
        /// </summary>
        private void setColor(bool a2b)
        {
            byte alpha = DrawAsLine ? (byte)250 : TRANSPARENCY;
            var finalColor = (UseAlternatingColors && a2b) ? AlternatingColor : Color.DodgerBlue;
            GL.Color4(finalColor.R, finalColor.G, finalColor.B, alpha);
        }
        /// <summary>
        /// Moves the position half the work width along a direction set by the heading, with the
        /// two sides pi apart; for example, width 6 and heading 0 give offsets (3, 0) and (-3, 0).
        /// Z is dropped.
        /// </summary>
        private Vector2 getQuadVertex(glPos pos, bool left)
        {
            Vector3 tmpVec, resVec;
            Matrix4 matTrans, matRot, matFinal;
            Vector3 vtx = Vector3.Zero;
            Vector3 trans = Vector3.UnitX * pos.width / 2.0f;

            Matrix4.CreateTranslation(ref trans, out matTrans);
            float angle = left ? -pos.orientation.Z : -pos.orientation.Z - MathHelper.Pi;
            Matrix4.CreateRotationZ(angle, out matRot);
            Matrix4.Mult(ref matTrans, ref matRot, out matFinal);
            Vector3.Transform(ref vtx, ref matFinal, out tmpVec);
            Vector3.Add(ref pos.location, ref tmpVec, out resVec);
            Vector2 sendOut = new Vector2(resVec.X, resVec.Y);
            return sendOut;
        }
        /// <summary>
        /// Implements the Douglas-Peucker path reduction algorithm.
        /// source: http://www.codeproject.com/KB/recipes/SimplifyGPSPath.aspx
        /// </summary>
        /// <param name="coords"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        private static glPos[] douglasPeuckerReduction(glPos[] coords, double tolerance)
        {
            int newLength = coords.Length - 1;
            ArrayList keepList = new ArrayList();
            keepList.Add(0);
            keepList.Add(newLength);

            // Trailing points equal to the first are left out of the working range so the base
            // line has two distinct ends, while the original last index stays in keepList.
            while (coords[0].Equals(coords[newLength]))
                newLength--;

            douglasPeuckerReduction(coords, 0, newLength, tolerance, ref keepList);

            ArrayList returnList = new ArrayList();
            // Indices are collected in recursion order, so sorting restores path order before they
            // are mapped back to points.
            keepList.Sort();
            foreach (int i in keepList)
            {
                returnList.Add(coords[i]);
            }
            return (glPos[])returnList.ToArray(typeof(glPos));
        }
        private static void douglasPeuckerReduction(glPos[] coords, int firstPoint,
            int lastPoint, double tolerance, ref ArrayList pointIndexsToKeep)
        {
            double maxDistance = 0.0;
            int maxDistanceFrom = 0;

            for (int i = firstPoint; i < lastPoint; i++)
            {
                double distance = perpendicularDistance(coords[firstPoint].location,
                    coords[lastPoint].location, coords[i].location);

                if (distance > maxDistance)
                {
                    maxDistance = distance;
                    maxDistanceFrom = i;
                }
            }

            // The first point lies on its own base line and cannot pass the tolerance, so a kept
            // index falls strictly inside the range; both halves therefore shrink and no index is
            // added twice.
            if (maxDistance > tolerance && maxDistanceFrom != 0)
            {
                pointIndexsToKeep.Add(maxDistanceFrom);
                douglasPeuckerReduction(coords, firstPoint, maxDistanceFrom, tolerance,
                    ref pointIndexsToKeep);
                douglasPeuckerReduction(coords, maxDistanceFrom, lastPoint,
                    tolerance, ref pointIndexsToKeep);
            }
        }
        private static double perpendicularDistance(Vector3 coord1, Vector3 coord2, Vector3 coord)
        {
            // The shoelace formula gives the triangle's area, and height = 2 * area / base. For
            // example, ends (0,0) and (4,0) with point (2,3) give area 6, base 4 and height 3. Z
            // is ignored.
            double area = System.Math.Abs(.5 * (coord1.X * coord2.Y +
                coord2.X * coord.Y + coord.X * coord1.Y - coord2.X * coord1.Y -
                coord.X * coord2.Y - coord1.X * coord.Y));
            double bottom = System.Math.Sqrt(System.Math.Pow(coord1.X - coord2.X, 2) +
                System.Math.Pow(coord1.Y - coord2.Y, 2));
            double height = area / bottom * 2;

            return height;
        }
    }
}
