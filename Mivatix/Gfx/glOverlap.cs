using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace Mivatix.Gfx
{
	public class glOverlap
	{
		const int LOG_DISTANCE = 1; // 1m
		const int LOG_TIME = 1000; // 1s
		const int GROW_SIZE_LANE = 100;
		const int GROW_SIZE_QUAD = 2 * GROW_SIZE_LANE;
		/// <summary>
		/// Used as the alpha of the colour, so higher values give a more opaque blue.
		/// </summary>
		const byte TRANSPARENCY = 120; //0=opaque to 255=transparent	
			
		bool prevAS = false;
		int currPosPtr;
		glPos[] currLane;
		Lane[] finishedLanes;
		Vector2[] quadVertices;
		
	
		/// <summary>
		/// true if shapes should be drawn to the screen; false if not
		/// </summary>
		bool visible;
		/// <summary>
		/// The width of the visualisation
		/// </summary>
		float width;
		/// <summary>
		/// Just draw the overlap as a line rather than a surface
		/// </summary>
		bool drawAsLine;

		#region properties
		public bool Visible {
			get { return visible; }
			set { visible = value; }
		}
		public float Width {
			get { return width; }
			set { width = value; }
		}
		public bool DrawAsLine {
			get { return drawAsLine; }
			set { drawAsLine = value; }
		}
		
		/// <summary>
		/// Each lane point has a left and a right vertex, so point k maps to vertices 2k and 2k+1;
		/// point 3 starts at vertex 6.
		/// </summary>
		int quadPosPtr {
			get { return 2 * currPosPtr; }
		}
		#endregion

		public glOverlap() {
			visible = true;
		}
		public void Update(glPos pos, float speed, float width) {
			Width = width;
			if (speed <= 0) return;
			if (pos.location.LengthFast == 0) return;

			// Autosteer state changed.
			if (prevAS != pos.autosteer) {
				prevAS = pos.autosteer;
				
				// Apparently just switched to auto steer.
				if (pos.autosteer) {
					// Start a new lane.
					currLane = new glPos[GROW_SIZE_LANE];
					// Slots 0 and 1 start equal so the strip already has one zero-length segment
					// to draw, and updates move only slot 1.
					currLane[0] = pos;
					currLane[1] = pos;
					quadVertices = new Vector2[GROW_SIZE_QUAD];
					quadVertices[0] = getQuadVertex(pos, true);
					quadVertices[1] = getQuadVertex(pos, false);
					quadVertices[2] = quadVertices[0];
					quadVertices[3] = quadVertices[1];
					currPosPtr = 1;
				}
				
				// Apparently just switched to manual driving.
				else {
					// The point where steering stops is written into the tail before the lane is
					// frozen, so it becomes the last point kept.
					currLane[currPosPtr] = pos;
					quadVertices[quadPosPtr] = getQuadVertex(pos, true);
					quadVertices[quadPosPtr+1] = getQuadVertex(pos, false);
					finalizeLane();
				}
			}
					
			// No change in autosteer occured.
			else {
				if (!pos.autosteer) return;

				// Update the current position.
				currLane[currPosPtr] = pos;
				quadVertices[quadPosPtr] = getQuadVertex(pos, true);
				quadVertices[quadPosPtr+1] = getQuadVertex(pos, false);
				
				// We are in auto steer and may have to grow the lane.
				int timeDelta = currLane[currPosPtr].tow - currLane[currPosPtr-1].tow;
				// A negative delta means tow went backwards, so it is treated as a full interval
				// and the point may be logged at once.
				if (timeDelta < 0) timeDelta = LOG_TIME;
				if (timeDelta < LOG_TIME) return;
				
				float dx = currLane[currPosPtr-1].location.X - currLane[currPosPtr].location.X;
				float dy = currLane[currPosPtr-1].location.Y - currLane[currPosPtr].location.Y;
				double dist = Math.Sqrt(dx*dx + dy*dy);
				if (dist < LOG_DISTANCE) return;
				
				currPosPtr = currPosPtr + 1;
				if (currPosPtr == currLane.Length) {
					int n = currLane.Length;
					glPos[] tmpPos = new glPos[n + GROW_SIZE_LANE];
					Array.Copy(currLane, tmpPos, n);
					currLane = tmpPos;
					// quadVertices holds two vertices per lane point, so its used length is twice
					// the old lane length; with n = 100 that copies 200 vertices into a 400-slot
					// array.
					n = 2*n;
					Vector2[] tmpV = new Vector2[n + GROW_SIZE_QUAD];
					Array.Copy(quadVertices, tmpV, n);
					quadVertices = tmpV;
				}
				// The new tail starts as a copy of the point just kept, so Draw never reads an
				// unset slot before the next update.
				currLane[currPosPtr] = currLane[currPosPtr-1];
				quadVertices[quadPosPtr] = quadVertices[quadPosPtr-2];
				quadVertices[quadPosPtr+1] = quadVertices[quadPosPtr-1];
			}
		}
		public void Draw()
		{
			if (!visible) return;

			Color c = Color.DodgerBlue;
			GL.Color4(c.R, c.G, c.B, TRANSPARENCY);
			
			if (this.drawAsLine || this.Width == 0) {
				// currPosPtr stays 0 between lanes, which is how Draw tells that no lane is being
				// recorded.
				if (currPosPtr > 0) {
					GL.Begin(BeginMode.LineStrip);
					for (int i = 0; i <= currPosPtr; i++) {
						GL.Vertex2(currLane[i].location.X, currLane[i].location.Y);
					}
					GL.End();
				}
				if (finishedLanes != null) {
					for (int i = 0; i < finishedLanes.Length; i++) {
						finishedLanes[i].DrawAsLine();
					}
				}
			}			
			else {
				if (currPosPtr > 0) {
					// Two vertices per point up to and including the tail gives quadPosPtr + 2
					// vertices; with currPosPtr = 3 that is 8.
					VertexArray.Draw(PrimitiveType.QuadStrip, quadVertices, quadPosPtr+2);
				}
				if (finishedLanes != null) {
					for (int i = 0; i < finishedLanes.Length; i++) {
						finishedLanes[i].DrawAsSurface();
					}
				}
			}
		}
		public void Clear() {
			finishedLanes = null;
			clearCurrentLane();
		}

		// Will move points to an array of lane structures that can be visualized as a surface
		void finalizeLane() {
			Lane lane = new Lane();
			
			lane.pts = new glPos[currPosPtr+1];
			for (int i = 0; i <= currPosPtr; i++) {
				lane.pts[i] = currLane[i];
			}

			// At this point, the lane should be trimmed            
			lane.pts = douglasPeuckerReduction(lane.pts, 0.1f);
					
			int n = lane.pts.Length;
			// The band is rebuilt from the reduced points using the width current at the moment
			// steering stops.
			lane.vertices = new Vector2[2*n];
			for (int i = 0; i < n; i++) {
				lane.vertices[2*i] = getQuadVertex(lane.pts[i], true);
				lane.vertices[2*i+1] = getQuadVertex(lane.pts[i], false);
			}

			if (finishedLanes == null) {
				finishedLanes = new Lane[1];
				finishedLanes[0] = lane;
			}
			else {
				Lane[] tmp = new Lane[finishedLanes.Length+1];
				Array.Copy(finishedLanes, tmp, finishedLanes.Length);
				tmp[finishedLanes.Length] = lane;
				finishedLanes = tmp;
			}
			clearCurrentLane();
		}
		void clearCurrentLane() {
			// Clearing prevAS makes the next autosteer update open a new lane.
			prevAS = false;
			currPosPtr = 0;
			currLane = null;
			quadVertices = null;
		}
		Vector2 getQuadVertex(glPos pos, bool left) {
			Vector3 v = Vector3.Zero; 

			Vector3 d3 = Vector3.Multiply(Vector3.UnitX, width/2);
			Matrix4 m1 = Matrix4.CreateTranslation(d3);

			// Rotating by -orientation.Z offsets the point half the width to one side; adding pi
			// turns the offset to the other side.
			float fi = left ? -pos.orientation.Z : -pos.orientation.Z-(float)Math.PI;
			Matrix4 m2 = Matrix4.CreateRotationZ(fi);
			Matrix4 m3 = Matrix4.Mult(m1, m2);
			
			Vector3.Transform(ref v, ref m3, out v);
			Vector3.Add(ref pos.location, ref v, out v);
				
			return new Vector2(v.X, v.Y);
		}
		
		#region Laneline reduction
		static glPos[] douglasPeuckerReduction(glPos[] coords, double tolerance) {
			int lastCoord = coords.Length-1;
			
			System.Collections.ArrayList pointIndexsToKeep = new System.Collections.ArrayList();
			
			//Add the first and last index to the keepers
			pointIndexsToKeep.Add(0);
			pointIndexsToKeep.Add(lastCoord);
	
			//The first and the last point cannot be the same
			while(coords[0].Equals(coords[lastCoord])) {
				lastCoord--;
			}
			
			// The outer indices 0 and lastCoord, which can differ when trailing points were
			// skipped, are already in the keep list; recursion adds only the interior points.
			douglasPeuckerReduction(coords, 0, lastCoord, tolerance, ref pointIndexsToKeep);		
	
			System.Collections.ArrayList tmp = new System.Collections.ArrayList();
			
			pointIndexsToKeep.Sort();
			foreach (int i in pointIndexsToKeep) {
				tmp.Add(coords[i]);
			}
			return (glPos[])tmp.ToArray(typeof(glPos));		
		}

		static void douglasPeuckerReduction(glPos[] coords, int firstPoint, int lastPoint, double tolerance, ref System.Collections.ArrayList pointIndexsToKeep) {
			double maxDistance = 0;
			int indexFarthest = 0;
			
			for (int index = firstPoint; index < lastPoint; index++) {
				double distance = perpendicularDistance(coords[firstPoint].location, coords[lastPoint].location, coords[index].location);
				if (distance > maxDistance) {
					maxDistance = distance;
					indexFarthest = index;
				}
			}

			// Index 0 is the default when no point lies farther than zero, so it also stops a
			// split when nothing is found.
			if (maxDistance > tolerance && indexFarthest != 0) {
			  //Add the largest point that exceeds the tolerance
				pointIndexsToKeep.Add(indexFarthest);
				
				douglasPeuckerReduction(coords, firstPoint, indexFarthest, tolerance,  ref pointIndexsToKeep);
				douglasPeuckerReduction(coords, indexFarthest, lastPoint, tolerance, ref pointIndexsToKeep);
			}
		}

		static double perpendicularDistance(Vector3 coord1, Vector3 coord2, Vector3 coord) {
			//Area = |(1/2)(x1y2 + x2y3 + x3y1 - x2y1 - x3y2 - x1y3)|   *Area of triangle
			//Base = v((x1-x2)²+(y1-y2)²)                               *Base of Triangle*
			//Area = .5*Base*H                                          *Solve for height
			//Height = Area/.5/Base

			double area = Math.Abs(.5 * (coord1.X * coord2.Y + coord2.X * coord.Y + coord.X * coord1.Y - coord2.X * coord1.Y - coord.X * coord2.Y - coord1.X * coord.Y));
			double bottom = Math.Sqrt(Math.Pow(coord1.X - coord2.X, 2) + Math.Pow(coord1.Y - coord2.Y, 2));
			// Twice the triangle area over its base is the height, which is the distance from
			// coord to the line through coord1 and coord2.
			double height = area / bottom * 2;

			return height;
		}
		
		
		#endregion
		
		// structure to store one lane with quad strip vertices
		struct Lane
		{
			public glPos[] pts;
			public Vector2[] vertices;
			
			public void DrawAsLine() {
				GL.Begin(BeginMode.LineStrip);
				for (int i = 0; i < pts.Length; i++) {
					GL.Vertex2(pts[i].location.X, pts[i].location.Y);
				}
				GL.End();
			}
			public void DrawAsSurface() {
				VertexArray.Draw(PrimitiveType.QuadStrip, vertices, vertices.Length);
			}
		}
	}
}
