using System;
using System.Collections;
using System.IO;
using System.Drawing;		// for System.Drawing.Color
using System.Timers;

using OpenTK.Graphics.OpenGL;

using Mivatix.Crs;

namespace Mivatix.Gfx
{
	/// <summary>
	/// Class for constructing a contour domain
	/// </summary>
	public class glContour : IDisposable {
		
		/// <summary>
		/// Raised each time the sampling timer elapses
		/// </summary>
		public event System.Timers.ElapsedEventHandler SampleTimeElapsed;
		/// <summary>
		/// Raised when the sampled contour has been closed
		/// </summary>
		public event System.EventHandler ContourClosed;
		
		const float MIN_LENGTH	 		= 10f;	// min. circumference of contour domain [m]
		const float MIN_SPEED			=  0.3f;// min. speed of manipulator [m/s]
		const float SAMPLE_TIME			= 1000f;// 1 Hz
		const float COLINEAR_THRESHOLD	=  5f;	// minimum angle between two coliner regression lines [degs]
		const int VICINITY				=  10;	// range of check for redundant samples
		
		struct RegressionLine_t {
			public double A;
			public double B;
			public double R;
			public Sample_t[] Samples;
			public void Update() {
				int N = 0;
				double Sx = 0d, Sy = 0d, Sxy = 0d, Sxx = 0d, Syy = 0d;
				
				N = Samples.Length;
				
				for (int i = 0; i < Samples.Length; i++) {
					Sx  += Samples[i].XYZ.X;
					Sy  += Samples[i].XYZ.Y;
					Sxy += (Samples[i].XYZ.X * Samples[i].XYZ.Y);
					Sxx += (Samples[i].XYZ.X * Samples[i].XYZ.X);
					Syy += (Samples[i].XYZ.Y * Samples[i].XYZ.Y);
				}
				double Dxx = Sxx - Sx*Sx/N;
				double Dyy = Syy - Sy*Sy/N;
				double Dxy = Sxy - Sx*Sy/N;
				// This is the least-squares fit y = A*x + B. Dxx is 0 for a vertical run of
				// samples, which makes A infinite.
				A = Dxy / Dxx;
				B = (Sy - A*Sx) / N;
				// R is the squared correlation coefficient, from 0 to 1. A value near 1 means the
				// samples lie close to a straight line.
				R = (Dxy*Dxy) / (Dxx*Dyy);
				
			}
		}
		
		enum LineDirection {
			Unknown			= 0,
			Clockwise		= 1,
			CounterClockwise= 2
		}
		
		struct Sample_t {
			public Geodetic LLA;
			public Cartesian XYZ;
		}
		
		
		Sample_t prevSample;		// the last sample
		
		Sample_t[] samples;			// coordinates of samples
		Sample_t[] contour;			// coordinates of contour
		Sample_t[] expanded;		// coordinates of expanded contour
		int[] corners;				// indices of corners in contour
		ArrayList lines;
		
		ArrayList reference_points;	
		ArrayList samplingList = new ArrayList();
		
		Timer sampler;				// sampling timer
			
		Color lineColor = Color.ForestGreen;	// line color
		Color pointColor = Color.DarkOrchid;	// color of points in circumfence
		
		float lineWidth = 1f;		// line width of circumference of contour domain [pixels]
		float pointRadius = 0f;		// radius of point on contour
		
		float expansionDistance;
		float distanceLogged;		// distance logged since start of sampling
		bool isSaved = false;		// flag indicating whether this contour has been saved to disk
		
		double[] boundingBox;
		
		Mivatix.Crs.CoordinateConverter crs = new Mivatix.Crs.CoordinateConverter(Mivatix.Common.CoordinateType.LTP);
		
		// threshold for detecting corners: the angle between three points ABC
		float CORNER_THRESHOLD = 170f;	// default value of 170 deg.
			// ** use value of 175 deg for points with high densitities **
		
		// threshold for regression lines: the correlation of the regression line [R]
		float LINE_THRESHOLD = 0.95f;
		// distance between consequtive samples [m]
		float SAMPLE_DIST = 3f;


		///<summary>
		/// Constructor
		///</summary>
		public glContour() {
			sampler = new System.Timers.Timer(SAMPLE_TIME);
			sampler.Elapsed += new System.Timers.ElapsedEventHandler(onSamplerElapsed);
		}
		///<summary>
		/// Cleanup
		///</summary>
		public void Dispose() {
			sampler.Dispose();
		}
		///<summary>
		/// Start sampling the movement of a manipulator
		///</summary>
		///<param name="pos">position of the manipulator [Geodetic (LLA)]</param>
		public void Start(Geodetic pos) {
			// reset variables
			isSaved = false;
			distanceLogged = 0;
			
			boundingBox = new double[4];
			// These values act as +/- infinity, so the first real sample replaces them.
			boundingBox[0] = 2E+10;
			boundingBox[1] = 2E+10;
			boundingBox[2] = -2E+10;
			boundingBox[3] = -2E+10;
			
			samplingList = new ArrayList();
			
			Sample_t s;
			s.LLA = pos;
			
			// The tangent plane is anchored at the first position, so all XYZ values are local
			// metres around the start.
			crs.SetTangentPlane(s.LLA);
			
			s.XYZ = crs.Convert(s.LLA);
			
			samplingList.Add(s);
			prevSample = s;

			sampler.Start();
		}
		///<summary>
		/// Stop sampling
		///</summary>
		public void Stop() {
			if (sampler.Enabled) {
				sampler.Stop();
				
				samples = new Sample_t[samplingList.Count];
				
				for (int i = 0; i < samplingList.Count; i++)
					samples[i] = (Sample_t)samplingList[i];
				
				// reverse direction, if necessary
				if (calcDirection(samples) == LineDirection.CounterClockwise)
					Array.Reverse(samples);
				
				ArrayList pts = reduceSamples(SAMPLE_DIST);
				
				removeRedundantSamples(ref pts, VICINITY, SAMPLE_DIST);

				// Spike removal runs last, after thinning, so the angles are measured over points
				// about SAMPLE_DIST apart instead of GPS jitter.
				removeSpikes(ref pts, 20f);

				contour = new Sample_t[pts.Count];
				for (int i = 0; i < pts.Count; i++) contour[i] = (Sample_t)pts[i];

				if (ContourClosed != null)
					ContourClosed(this, new System.EventArgs());
				
				pts = null;
			}
		}
		///<summary>
		/// Add position of manipulator to sampling list
		///</summary>
		///<param name="pos">position of the manipulator [Geodetic (LLA)]</param>
		///<param name="speed">speed of the manipulator [m/s]</param>
		///<returns>true on success, false on failure</returns>
		public bool Add(Geodetic pos, float speed) {
			// only sample when the manipulator moves
			if (speed >= MIN_SPEED) {
				
				Sample_t s;
				s.LLA = pos;
				s.XYZ = crs.Convert(s.LLA);
				
				// calc the 3D distance between current and the previous sample
				distanceLogged += (float)s.XYZ.Distance3D(prevSample.XYZ);
				
				samplingList.Add(s);
				
				prevSample = s;
				
				if (s.XYZ.X < boundingBox[0]) boundingBox[0] = s.XYZ.X;
				if (s.XYZ.Y < boundingBox[1]) boundingBox[1] = s.XYZ.Y;
				
				if (s.XYZ.X > boundingBox[2]) boundingBox[2] = s.XYZ.X;
				if (s.XYZ.Y > boundingBox[3]) boundingBox[3] = s.XYZ.Y;
				
				// Stop runs inside Add, so ContourClosed fires on the caller's thread during this
				// call.
				if (isLastSample(s)) Stop();
				
				return true;
			}
			else
				return false;
		}
		///<summary>
		/// Add a complete contour 
		///</summary>
		///<param name="points">array of positions [Geodetic (LLA)]</param>
		public void Add(Geodetic[] points) {
			crs.SetTangentPlane(points[0]);
			
			int size = points.Length;
			
			// check and remove trailing redundant sample
			do {
				size--;
			}
			while (points[0] == points[size]);
			
			boundingBox = new double[]{ 2E+10, 2E+10, -2E+10, -2E+10 };
			
			contour = new Sample_t[size + 1];
			for (int i = 0; i < size + 1; i++) {
				contour[i].LLA = points[i];
				contour[i].XYZ = crs.Convert(contour[i].LLA);
				
				if (contour[i].XYZ.X < boundingBox[0]) boundingBox[0] = contour[i].XYZ.X;
				if (contour[i].XYZ.Y < boundingBox[1]) boundingBox[1] = contour[i].XYZ.Y;
				
				if (contour[i].XYZ.X > boundingBox[2]) boundingBox[2] = contour[i].XYZ.X;
				if (contour[i].XYZ.Y > boundingBox[3]) boundingBox[3] = contour[i].XYZ.Y;
			}
			
			if (calcDirection(contour) == LineDirection.CounterClockwise)
				Array.Reverse(contour);
		}
		///<summary>
		/// Get the reference points from the regression lines
		///</summary>
		///<returns>array of reference points</returns>		
		public Geodetic[] GetReferencePoints()
		{
			getCorners();
			
			getRegressionLines();
			
			joinRegressionLines();
			
			getReferencePoints2();
			
			Sample_t refpt;
			Geodetic[] pos = new Geodetic[reference_points.Count];
			
			for (int i = 0; i < reference_points.Count; i++) {
				refpt = (Sample_t)reference_points[i];
				pos[i] = refpt.LLA;
			}
			return pos;
		}
		///<summary>
		/// Get the points of the expanded contour domain
		///</summary>
		///<returns>array of expanded points</returns>		
		public Geodetic[] GetExpandedPoints() {
			int size = expanded.Length;
			Geodetic[] pos = new Geodetic[expanded.Length];
			for (int i = 0; i < size; i++) pos[i] = expanded[i].LLA;
			return pos;
		}
		///<summary>
		/// Get the corners in a contour domain
		///</summary>
		///<param name="cornerThreshold">threshold for corner detection (default 170 deg); for samples with a relative high density use 175 deg</param>
		public void GetCorners(float cornerThreshold) {
			// set corner threshold; default is 170 deg but should be 175 deg for samples with a relative high density
			CORNER_THRESHOLD = cornerThreshold;
			
			getCorners();
		}
		///<summary>
		/// Get the regression lines
		///</summary>
		///<param name="method1">if true method 1 is used for setting the reference points: connecting all the intersections</param>
		///<param name="lineThreshold">correlation of regression line [0..1]</param>
		public void GetRegressionLines(bool method1, float lineThreshold)
		{
			// set threshold; default value is 0.95, but for samples with a low density use 0.98
			LINE_THRESHOLD = lineThreshold;
			
			getRegressionLines();
			
			joinRegressionLines();
			
			if (method1) 
				getReferencePoints();
			else
				getReferencePoints2();
		}		
		
		///<summary>
		/// simplify expanded contour domain
		///</summary>
		///<param name="param1">if a point on the polyline is located whithin param1 distance it is removed</param>
		///<returns>% of points removed</returns>
		// based on perpendicular distance analysis (or Ramer-Douglas) algorithm; http://www.softsurfer.com/Archive/algorithm_0205/algorithm_0205.htm
		public float Simplify(float param1) {
			if (expanded == null) return 0;
			
			if (expanded.Length < 3) return 0;
			
			int pi;
			int k=1;
			double dist;
			ArrayList kept = new ArrayList();
			
			// the first point will always be kept
			kept.Add(expanded[0]);
			
			// walk along contour from the start
			pi = 0;
			for (; pi < expanded.Length -2; pi++) {
				// go forward to see if two or more points are whithin the threshold distance of the next line
				do {
					// distance point towards the next line (from the previous kept point)
					dist = distPointToSegment(expanded[pi + k], expanded[pi], expanded[pi + k + 1]);
					k++;
				}
				while (dist < param1 && pi + k + 1 < expanded.Length);
				
				if (dist >= param1) 
					// distance one point too far, so the point on the go-previous location has to be kept
					kept.Add(expanded[pi + k - 1]);
				
				// after movess the next kept pointis the next location of the last point found in the forward search,
				// so we resume from the go-previous position
				pi = pi + k - 2;
				// reset k
				k = 1;
			}
			
			// in the end always include the last point as it is a control to closedness
			if (pi == expanded.Length - 2)
				kept.Add(expanded[expanded.Length - 1]);
			
			// This is a percentage of the original count. For example, 40 points reduced to 10
			// gives 75.
			float pointsRemoved = (1 - (float)kept.Count / (float)expanded.Length) * 100;
			
			// store kept points in expanded
			expanded = new Sample_t[kept.Count];
			for (pi = 0; pi < kept.Count; pi++)
				expanded[pi]= (Sample_t)kept[pi];
			
			kept = null;

			return pointsRemoved;
		}
		///<summary>
		/// Clear regression lines
		///</summary>
		public void ClearLines()
		{
			reference_points = null;
		}
		///<summary>
		/// Log samples to writer
		///</summary>
		///<param name="writer">output</param>
		public void Samples2Console(ref TextWriter writer) {
			writer.WriteLine("*** samples ***");
			for (int i = 0; i < samples.Length; i++) {
				writer.WriteLine(string.Format("{0:F7};{1:F7}", samples[i].LLA.Latitude, samples[i].LLA.Longitude));
			}
		}
		///<summary>
		/// Log outline of contour domain to writer
		///</summary>
		///<param name="writer">output</param>
		public void Contour2Console(ref TextWriter writer) {
			writer.WriteLine("*** contour ***");
			for (int i = 0; i < contour.Length; i++) {
				writer.WriteLine(string.Format("{0:F7};{1:F7}", contour[i].LLA.Latitude, contour[i].LLA.Longitude));
			}
		}
		///<summary>
		/// Log expaned contour domain to writer
		///</summary>
	 	///<param name="writer">output</param>
		public void Expanded2Console(ref TextWriter writer) {
			if (expanded == null) return;
			
			writer.WriteLine(string.Format("*** expanded contour ({0:F2}m) ***", expansionDistance));
			for (int i = 0; i < expanded.Length; i++) {
				writer.WriteLine(string.Format("{0:F7};{1:F7}", expanded[i].LLA.Latitude, expanded[i].LLA.Longitude));
			}
		}
		///<summary>
		/// Draw the domain
		///</summary>
		public void Draw() {
			if (sampler.Enabled) 
				drawSamples();
			else
			{
				drawContour();
				
				drawExpanded();
				
				drawReferenceLines();
			}
		}
		///<summary>
		/// Save polygon to file
		///</summary>
		///<param name="name">Name of domain</param>
		///<param name="path">Path of storage location</param>
		///<returns>Status code; 0 on success, -1 if contour is not present, -2 if contour has less than 3 points, -3 is polygon is self intersecting</returns>
		public int Save(string name, string path)
		{
			if (contour == null) return -1;
			
			if (contour.Length < 3) return -2;
			
			Shp.Polygon poly;
			
			// save the expanded polygon if present, otherwise the contour
			if (expanded != null)
				poly = convertToPolygonShape(expanded);
			else
				poly = convertToPolygonShape(contour);
			
			// check direction of polygon
			if (!poly.IsClockwise)
				// change direction of polygon, clockwise is conform SHP definition
				Array.Reverse(poly.Points, 0, poly.NumPoints);
			
			// only save when polygon is not selfintersecting
			if (poly.IsSelfintersecting) {
				return -3;
			}
			else
			{
				// save as shape file
				Shp.ShapeFile shpFile = new Shp.ShapeFile();
				shpFile.Polygons.Add(poly);
				shpFile.SavePolygonFile(path, name);
				isSaved = true;

				return 0;
			}
		}
		
		void onSamplerElapsed(object sender, System.Timers.ElapsedEventArgs e) {
			if (SampleTimeElapsed != null)
				SampleTimeElapsed(sender, e);
		}
		
		ArrayList reduceSamples(float sampleDistance) {
			double distance;
			Sample_t pp, p;
			ArrayList ptsArray = new ArrayList();		// points
			
			// first coordinate is always included
			ptsArray.Add(samples[0]);
			
			pp = samples[0];
			
			// iterate following pixels
			for (int i = 1; i < samples.Length; i++) {
				p = samples[i];
				
				// calc the distance
				distance = pp.XYZ.Distance3D(p.XYZ);
				
				if (distance >= sampleDistance) {
					ptsArray.Add(samples[i]);
					
					// current becomes previous
					pp = p;
				}
			}
			return ptsArray;
		}
		
		void removeSpikes(ref ArrayList ptsArray, float spikeThreshold) {
			int index;
			Sample_t[] threepxls = new Sample_t[3];
			
			// check third point
			// remove spikes: 3 samples in which the last two are reverted back to the first
			index = 0;
			do {
				// Index 0 uses the last point as its predecessor, so the spike test treats the
				// list as a closed ring.
				threepxls[0] = (index == 0) ? (Sample_t)ptsArray[ptsArray.Count - 1] : (Sample_t)ptsArray[index - 1];
				threepxls[1] = (Sample_t)ptsArray[index];
				threepxls[2] = (Sample_t)ptsArray[index + 1];
				
				// calcAngle returns the interior angle at the middle point in degrees, from 0 to
				// 180. Below spikeThreshold (20 in Stop), the outline doubles back on itself, so
				// the middle point is a spike.
				if (calcAngle(threepxls) < spikeThreshold) {
					ptsArray.RemoveAt(index);
					
					// with the removal of a sample check the previous one
					if (index > 0) index--;
				}
				else {
					index++;
				}
			}
			while (index < ptsArray.Count - 1);
		}
		
		void removeRedundantSamples(ref ArrayList ptsArray, int lookBackNumber, float sampleDistance) {
			// check vicinity
			if (!(ptsArray.Count > lookBackNumber)) return;
			
			// remove redundant samples: i.e. a sample in a neighbourhood of previous samples
			for (int i = 0; i < ptsArray.Count; i++) {
				Sample_t current = (Sample_t)ptsArray[i];
				
				for (int j = 1; j <= lookBackNumber; j++) {
					// Adding Count before taking the modulo keeps k non-negative when i < j, so
					// the lookback wraps to the end of the closed outline. For example, with Count
					// 30, i 2 and j 5, k is 27.
					int k = (ptsArray.Count + i - j) % ptsArray.Count;
					Sample_t previous = (Sample_t)ptsArray[k];
					
					double d = previous.XYZ.Distance3D(current.XYZ);
					if (d < sampleDistance) {
						ptsArray.RemoveAt(i);
						
						// check following points if they are redundant to
						i -= j;
						if (i < -1) i = -1;
						break;
					}
				}
			}
		}
	
		// based on http://www.angusj.com/delphi/clipper/documentation/Docs/Overview/Offsets.htm
		ArrayList expandContour(float distance) {
			int index1, index2, k, l;
			double  l1, l2;
			Sample_t[] pts3 = new Sample_t[3];
			Cartesian normalVector1 = new Cartesian(), normalVector2 = new Cartesian();
			
			Cartesian[] line1 = new Cartesian[2], line2 = new Cartesian[2];
			Sample_t intersect = new Sample_t();
			ArrayList newPoints = new ArrayList();
			
			// expand contour by "distance"
			for (int i = 0; i < contour.Length; i++) {
				// create three sample points around index i
				index1 = (i > 0) ? i-1 : contour.Length - 1;
				index2 = (i + 1) % contour.Length;
				
				pts3[0] = contour[index1];
				pts3[1] = contour[i];
				pts3[2] = contour[index2];
				
				// calc for points [index1 index2]
				for (k = 0; k < 2; k++) {
					// get vector perpendicular to the right
					normalVector1.X = pts3[k + 1].XYZ.Y - pts3[k].XYZ.Y;
					normalVector1.Y = pts3[k].XYZ.X - pts3[k+ 1].XYZ.X;
					
					// make unit length, then scale to desired distance
					l1 = Math.Sqrt(normalVector1.X * normalVector1.X + normalVector1.Y * normalVector1.Y);
					// Dividing by l1/distance scales the normal to exactly distance metres. For
					// example, an edge of length 4 with distance 2 gives a divisor of 2. A
					// zero-length edge gives l1 0 and a NaN offset.
					l2 = l1 / distance;
					normalVector2.X = normalVector1.X / l2;
					normalVector2.Y = normalVector1.Y / l2;
										
					for (l = 0; l < 2; l++) {
						if (k == 0) {
							line1[l].X = pts3[k + l].XYZ.X + normalVector2.X;
							line1[l].Y = pts3[k + l].XYZ.Y + normalVector2.Y;
						}
						else
						{
							line2[l].X = pts3[k + l].XYZ.X + normalVector2.X;
							line2[l].Y = pts3[k + l].XYZ.Y + normalVector2.Y;
						}
					}
				}
				
				// calc intersection point
				intersect.XYZ = intersection(line1, line2);
				
				// convert uclidean point back to geodetic LLA
				intersect.LLA = crs.InverseTangentPlane(intersect.XYZ);
				
				// Sample_t is a struct, so Add stores a copy of intersect. Reusing intersect
				// across iterations does not alias entries already added.
				newPoints.Add(intersect);
			}
			
			return newPoints;
		}
		
		void trimContour(ref ArrayList contourList) {
			int j;
			Sample_t pt;
			Cartesian[] v1 = new Cartesian[2];
			Cartesian[] v2 = new Cartesian[2];
			
			// check all segments v1 [i i+1] AND v2 [j j+1]
			for (int i = 0; i < contourList.Count -1; i++)
			{
				pt = (Sample_t)contourList[i];
				v1[0] = pt.XYZ;
				pt = (Sample_t)contourList[i + 1];
				v1[1] = pt.XYZ;
				
				// check not v1 neighbour
				j = i + 2;
				
				while (j < contourList.Count - 1) {
					pt = (Sample_t)contourList[j];
					v2[0] = pt.XYZ;
					pt = (Sample_t)contourList[j+1];
					v2[1] = pt.XYZ;
					
					// check whether v1 and v2 intersect
					if (intersect(v1, v2)) {
						// insert intersection point into contour list and remove ...
						Sample_t intersectPt = new Sample_t();
						intersectPt.XYZ = intersection(v1, v2);
						// convert Euclidean point back to geodetic LLA
						intersectPt.LLA = crs.InverseTangentPlane(intersectPt.XYZ);
						
						int insertedPoints = j - i;
						
						// insertedPoints is the number of points in the loop between segment i and
						// segment j. If the remaining outer part is smaller than that loop, the
						// loop is the real outline: everything outside [i+1, j] is dropped, and
						// the intersection point is appended twice, at both ends, to keep the list
						// closed. For example, with Count 20, i 2 and j 15, insertedPoints is 13
						// and 20-13=7 < 13, so points 3..15 are kept.
						if (contourList.Count - insertedPoints < insertedPoints) {
							contourList.RemoveRange(j + 1, contourList.Count - j - 1);
							contourList.RemoveRange(0, i + 1);
							contourList.Add(intersectPt);
							
							contourList.Add((Sample_t)contourList[0]);
						}
						else {
							// Otherwise the self-intersecting loop i+1..j is cut out and replaced
							// by the single intersection point. For example, i 2 and j 5 remove
							// indices 3..5 and insert one point at 3.
							contourList.RemoveRange(i + 1, insertedPoints);
							contourList.Insert(i + 1, intersectPt);
						}
						
						// restart check from beginning
						j = contourList.Count;
						i = -1;
					}
					j++;
				}
			}
		}
		
		public void getCorners()
		{
			Sample_t[] pts3 = new Sample_t[3];
			int polySize = contour.Length;
			ArrayList a = new ArrayList();
			
			// iterate around polyline
			for (int i = 0; i < polySize; i++) {
				pts3[0] = (i == 0) ? contour[polySize - 1] : contour[i-1];
				pts3[1] = contour[i];
				pts3[2] = (i == polySize - 1) ? contour[0] : contour[i+1];
				
				if (calcAngle(pts3) < CORNER_THRESHOLD) a.Add(i);
			}
			
			// move results to array
			polySize = a.Count;
			corners = new int[polySize];
			for (int i = 0; i < polySize; i++) {
				corners[i] = (int)a[i];
			}
			
			a = null;
		}
		
		void getRegressionLines()
		{
			int first, last, size;
			lines = new ArrayList();
			for (int c = 0; c < corners.Length; c++) {
				// The samples strictly between two corners form one edge, and the corner points
				// themselves are excluded. The last corner pairs with corners[0], so the final
				// edge wraps past the end of contour.
				first = corners[c] + 1;
				last = (c+1 < corners.Length) ? corners[c+1] : corners[0];
				size = last - first;
				
				// A negative size means the edge wraps past index 0. For example, with 50 points,
				// corners at 45 and 3 give first 46, size -43+50=7.
				if (size < 0) size += contour.Length;
				
				// Edges with 2 or fewer interior samples are skipped because they are too short
				// for a meaningful fit.
				if (size > 2) {
					RegressionLine_t r = new RegressionLine_t();
					
					r.Samples = new Sample_t[size];
					
					// collect samples in line
					for (int s = 0; s < size; s++) {
						int index = (first + s) % contour.Length;
						r.Samples[s] = contour[index];
					}
					
					// update regression line
					r.Update();
					
					// only register lines with a good correlation
					if (r.R > LINE_THRESHOLD) lines.Add(r);
				}
			}
		}
		void joinRegressionLines() {
			if (lines.Count > 0) {
				RegressionLine_t[] l = new RegressionLine_t[2];
				
				// iterate following regression lines
				for (int i = 0; i < lines.Count; i++) {
					// index of second regression line; either the next from the list or when last the first one
					int j = (i + 1 < lines.Count) ? i + 1 : 0;
					
					// check if succeding lines are identical
					l[0] = (RegressionLine_t)lines[i];
					l[1] = (RegressionLine_t)lines[j];
					
					// first condition is to verify that that this it not the last possible line combination
					if (!(i == j) && isColinear(l[0], l[1])) {
						int nSamples;
						RegressionLine_t r = new RegressionLine_t();
						
						// number of samples in each line
						int nSamplesL1 = l[0].Samples.Length;
						int nSamplesL2 = l[1].Samples.Length;
						// create a combine sample array
						nSamples = nSamplesL1 + nSamplesL2;
						r.Samples = new Sample_t[nSamples];
						
						for (int k = 0; k < nSamplesL1; k++) r.Samples[k] = l[0].Samples[k];
						for (int k = 0; k < nSamplesL2; k++) r.Samples[nSamplesL1 + k] = l[1].Samples[k];
						
						r.Update();
						
						// only register lines with a good correlation
						if (r.R > LINE_THRESHOLD) {
							// remove duplicate
							lines[i] = r;
							lines.RemoveAt(j);
							
							Console.WriteLine(string.Format("joined lines {0} and {1}",	i, j));
							// The merged line at i is compared again with its new successor, so
							// chains of collinear lines merge into one.
							i--;
						}
					}
				}
			}
			
		}
		
		void getReferencePoints() {
			Sample_t referencePoint;
			
			// point of intersection of two consequtive lines
			if (lines.Count > 2) {
				reference_points = new ArrayList();

				RegressionLine_t[] line = new RegressionLine_t[2];
				for (int l1 = 0; l1 < lines.Count; l1++) {
					int l2 = (l1 + 1 < lines.Count) ? l1 + 1 : 0;
					
					line[0] = (RegressionLine_t)lines[l1];
					line[1] = (RegressionLine_t)lines[l2];
					
					referencePoint.XYZ = new Cartesian();
					// This solves A0*x+B0 = A1*x+B1 for x. Parallel lines give a division by zero.
					referencePoint.XYZ.X = (line[1].B - line[0].B) / (line[0].A - line[1].A);
					referencePoint.XYZ.Y = line[0].A * referencePoint.XYZ.X + line[0].B;
					
					referencePoint.LLA = crs.InverseTangentPlane(referencePoint.XYZ);
					
					reference_points.Add(referencePoint);
				}
			}
			else
			{
				Console.WriteLine("Kan referentiepunten niet bepalen (minder dan 3 regressielijnen)");
			}
		}
		
		void getReferencePoints2()
		{
			Sample_t referencePoint;
			
			// intersection of the regression lines with the outmost points in the set of samples
			if (lines.Count > 0) {
				RegressionLine_t line;
				double[] x = new double[2];
				
				reference_points = new ArrayList();

				// iterate lines
				for (int l = 0; l < lines.Count; l++) {
					line = (RegressionLine_t)lines[l];
					
					// initialise x' extremes
					x[0] = 2E+10;
					x[1] = -2E+10;
					// find x extremes of samples used for estimating regression line
					for (int s = 0; s < line.Samples.Length; s++) {
						if (line.Samples[s].XYZ.X < x[0]) x[0] = line.Samples[s].XYZ.X;
						if (line.Samples[s].XYZ.X > x[1]) x[1] = line.Samples[s].XYZ.X;
					}
					
					// calc y' extremes of regr. line [y = ax + b] at x' extremes
					for (int xx = 0; xx < 2; xx++) {
						referencePoint.XYZ = new Cartesian();
						referencePoint.XYZ.X = x[xx];
						referencePoint.XYZ.Y = line.A * x[xx] + line.B;
						referencePoint.LLA = crs.InverseTangentPlane(referencePoint.XYZ);
						
						reference_points.Add(referencePoint);
					}
				}
			}
		}
		
		bool isRedundant(ArrayList sampleList, Sample_t pos) {
			if (sampleList.Count == 0) return false;
			
			int len = (sampleList.Count > VICINITY) ? VICINITY : sampleList.Count;
			
			int index;
			double distance;
			Sample_t s;
			// iterate VICINITY previous samples
			for (int i = 1; i <= len; i++) {
				index = sampleList.Count - i;
				
				s = (Sample_t)sampleList[index];
				
				distance = pos.XYZ.Distance3D(s.XYZ);
				
				// redundant sample					
				if (distance < SAMPLE_DIST) return true;					
			}
			
			return false;
		}
		
		bool isLastSample(Sample_t pos) {
			// check for complete contour domain
			if (distanceLogged > MIN_LENGTH) {
				// look up first sample
				Sample_t s = (Sample_t)samplingList[0];
				// calc the distance between current and the first sample
				double d = pos.XYZ.Distance3D(s.XYZ);
				
				if (d <= SAMPLE_DIST) return true;
			}
			return false;
		}
		
		bool isColinear(RegressionLine_t line1, RegressionLine_t line2) {
			// calc intersection point
			Sample_t pcenter = new Sample_t();
			
			pcenter.XYZ.X = (line2.B - line1.B) / (line1.A - line2.A);
			pcenter.XYZ.Y = line1.A * pcenter.XYZ.X + line1.B;
			
			// create a parallel line in the extreme half plane
			// E(x) = F(x) + 10m
			Sample_t pA1 = new Sample_t();
			pA1.XYZ.X = pcenter.XYZ.X + 10;
			pA1.XYZ.Y = line1.A * pA1.XYZ.X + line1.B;
			
			Sample_t pA2 = new Sample_t();
			pA2.XYZ.X = pcenter.XYZ.X + 10;
			pA2.XYZ.Y = line2.A * pA2.XYZ.X + line2.B;
								
			// catch special case y = x
			double angle = calcAngle(pA1, pcenter, pA2);
			
			// The two lines are compared 10 m along x from their crossing. An angle near 180 or
			// near 0 means the slopes are nearly equal.
			if (angle > 175 & angle < 185) return true;
			if (angle < 5) return true;
			
			return false;
		}
		// intersection of two line segments [p1 p2]
		bool intersect(Cartesian[] line1, Cartesian[] line2) {
			double Ua, Ub;

			double Div = (line2[1].Y - line2[0].Y) * (line1[1].X - line1[0].X);
			
			Div -= (line2[1].X - line2[0].X) * (line1[1].Y - line1[0].Y);
			
			Ua = (line2[1].X - line2[0].X) * (line1[0].Y - line2[0].Y);
			
			Ua -= (line2[1].Y - line2[0].Y) * (line1[0].X - line2[0].X);
			
			Ua = Ua / Div;
			
			Ub = (line1[1].X - line1[0].X) * (line1[0].Y - line2[0].Y);
			
			Ub -= (line1[1].Y - line1[0].Y) * (line1[0].X - line2[0].X);
			
			Ub = Ub / Div;
			
			if (Div == 0) {
				// lines are parallel
			}
			// Ua and Ub are computed before the Div checks, so when Div is 0 they hold infinity or
			// NaN. Every comparison in the range test below is then false, and the method returns
			// false.
			if (Div == Ua && Ua == Ub) {
				// lines are coincidend
			}
			// The strict bounds exclude touching at an endpoint, so segments that only share a
			// vertex never count as intersecting.
			if (Ua > 0 & Ua < 1)
				if (Ub > 0 & Ub < 1)
					return true;
			
			return false;

		}
		// intersection of two lines
		Cartesian intersection(Cartesian[] line1, Cartesian[] line2) {
			Cartesian p = new Cartesian();
			
			double Div = (line2[1].Y - line2[0].Y) * (line1[1].X - line1[0].X);
			
			Div -= (line2[1].X - line2[0].X) * (line1[1].Y - line1[0].Y);
			
			double Ua = (line2[1].X - line2[0].X) * (line1[0].Y - line2[0].Y);
			
			Ua -= (line2[1].Y - line2[0].Y) * (line1[0].X - line2[0].X);
			
			Ua = Ua / Div;
			
			p.X = line1[0].X + (Ua * (line1[1].X - line1[0].X));
			p.Y = line1[0].Y + (Ua * (line1[1].Y - line1[0].Y));
			
			return p;			
		}
		// angle between two segments
		double calcAngle(Sample_t[] pts) {
			return calcAngle(pts[0], pts[1], pts[2]);
		}
		// angle between to segments [p1 p2] and [p2 p3]
		double calcAngle(Sample_t p1, Sample_t p2, Sample_t p3) {
			double rad;
			Cartesian v1 = new Cartesian(), v2 = new Cartesian();
			
			v1.X = p2.XYZ.X - p1.XYZ.X;
			v1.Y = p2.XYZ.Y - p1.XYZ.Y;
			
			v2.X = p2.XYZ.X - p3.XYZ.X;
			v2.Y = p2.XYZ.Y - p3.XYZ.Y;

			rad = (v1.X * v2.X) + (v1.Y * v2.Y);
			
			rad /= Math.Sqrt((v1.X * v1.X) + (v1.Y * v1.Y));
			rad /= Math.Sqrt((v2.X * v2.X) + (v2.Y * v2.Y));
			
			return Math.Acos(rad) * 180d / Math.PI;
		}
		// distance of a point to segment [line_p1 line_p2]
		double distPointToSegment(Sample_t pt, Sample_t line_p1, Sample_t line_p2) {
			// vector u = line_p2 - line_p1
			double ux = line_p2.XYZ.X - line_p1.XYZ.X;
			double uy = line_p2.XYZ.Y - line_p1.XYZ.Y;
			// vector pt = pt - line_p1
			double vx = pt.XYZ.X - line_p1.XYZ.X;
			double vy = pt.XYZ.Y - line_p1.XYZ.Y;
			
			// vector u . v
			double uv = ux * vx + uy * vy;
			// vector u . u
			double uu = ux * ux + uy * uy;
			
			double fraction = uv / uu;
			
			// fraction (u.v / u.u) <= 0 [line_p1]
			if (uv <= 0)
				return distPointToPoint(pt, line_p1);
			// fraction(u.v / u.u >= 1) [line_p2]
			if (uu <= uv)
				return distPointToPoint(pt, line_p2);
			
			// fraction as X' pt = line_p1 + fraction (u)
			Sample_t pb = new Sample_t();
			pb.XYZ.X = line_p1.XYZ.X + fraction * ux;
			pb.XYZ.Y = line_p1.XYZ.Y + fraction * uy;
			
			return distPointToPoint(pt, pb);
		}
		// distance of two points [p0 p1]
		double distPointToPoint(Sample_t p0, Sample_t p1) {
			double dx = p1.XYZ.X - p0.XYZ.X;
			double dy = p1.XYZ.Y - p0.XYZ.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}
		// 2D "product cross" to determine the direction of a polyline
		LineDirection calcDirection(Sample_t[] polyline) {
			int size = polyline.Length;
			// Fewer than 3 points enclose no area, so no direction can be found.
			if (size < 3) return LineDirection.Unknown;
			
			double rotDir = 0;
			for (int i = 0; i < size; i++) {
				int j = (i + 1) % size;
				int k = (i + 2) % size;
				
				Sample_t p = polyline[i];
				Sample_t q = polyline[j];
				Sample_t r = polyline[k];
				
				// signed area of edge p-q (shoelace): the sum is positive for a clockwise polyline
				// (X east, Y north) and 0 gives Unknown.
				rotDir += (q.XYZ.X - p.XYZ.X) * (q.XYZ.Y + p.XYZ.Y);
			}
			
			if (rotDir < 0) return LineDirection.CounterClockwise;
			if (rotDir > 0) return LineDirection.Clockwise;
			return LineDirection.Unknown;
		}

		// convert polyline to polygon shape
		Mivatix.Shp.Polygon convertToPolygonShape(Sample_t[] polyline) {
			Sample_t pt;
			Shp.Polygon poly = new Shp.Polygon();
			Shp.Point shppt;
			
			poly.NumParts = 1;
			// The shape point list repeats the first point at the end, so the ring is explicitly
			// closed as the shapefile format requires.
			poly.NumPoints = polyline.Length + 1;// include wrap
			poly.Parts = new int[poly.NumParts];
			poly.Points = new Shp.Point[poly.NumPoints];
			poly.Box = new double[]{ 2E+10, 2E+10, -2E+10, -2E+10 };

			for(int i = 0; i < polyline.Length; i++) {
				pt = polyline[i];
				
				// Shape X is longitude and Y is latitude.
				shppt.X = pt.LLA.Longitude;
				shppt.Y = pt.LLA.Latitude;
				
				poly.Points[i] = shppt;
				
				if (shppt.X < poly.Box[0]) poly.Box[0] = shppt.X;
				if (shppt.Y < poly.Box[1]) poly.Box[1] = shppt.Y;
				
				if (shppt.X > poly.Box[2]) poly.Box[2] = shppt.X;
				if (shppt.Y > poly.Box[3]) poly.Box[3] = shppt.Y;
			}
			// close contour
			poly.Points[poly.NumPoints - 1] = poly.Points[0];
			
			return poly;
		}
		
		// draw recorded samples
		void drawSamples() {
			if (samplingList == null) return;

			GL.Color3(lineColor.R, lineColor.G, lineColor.B);
			GL.LineWidth(1.5f);
			
			GL.Begin(PrimitiveType.LineStrip);
			{
				for (int i = 0; i < samplingList.Count; i++) {
					Sample_t s = (Sample_t)samplingList[i];
					GL.Vertex3(s.XYZ.X, s.XYZ.Y, 0);
				}
			}
			GL.End();
			
			if (pointRadius > 0 & samplingList.Count < 50) {			
				Circle c = new Circle(pointRadius);
				c.SetColor(pointColor.R, pointColor.G, pointColor.B);
				c.Radius = pointRadius;
				for (int i = 0; i < samplingList.Count; i++) {
					Sample_t s = (Sample_t)samplingList[i];
					c.Location = new Location((float)s.XYZ.X, (float)s.XYZ.Y, 0);
					c.Draw();
				}
			}
		}
		// draw contour
		void drawContour() {
			if (contour == null) return;
			
			// draw contour
			if (lineWidth != 0) {
				GL.Color3(lineColor.R, lineColor.G, lineColor.B);
				GL.LineWidth(lineWidth);
			
				GL.Begin(PrimitiveType.LineStrip);
				{
					for (int i = 0; i < contour.Length; i++) {
						Sample_t p = contour[i];
						
						GL.Vertex3(p.XYZ.X, p.XYZ.Y, 0);
					}
					
					Sample_t start = contour[0];
					GL.Vertex3(start.XYZ.X, start.XYZ.Y, 0);
				}
				GL.End();
			}
			
			// draw points of contour
			if (pointRadius > 0)
			{
				int s = 0;
				
				Circle c = new Circle(pointRadius);
				c.Radius = pointRadius;

				for (int i = 0; i < contour.Length; i++) {
					// points of contour
					Sample_t p = contour[i];
					c.SetColor(pointColor.R, pointColor.G, pointColor.B);
					if (corners != null) {
						// points of corners
						if (i == corners[s])
						{
							c.SetColor(255, 128, 0);
							// This assumes corners are in ascending index order, which getCorners
							// produces. The pointer wraps to 0 after the last corner.
							s = (s < corners.Length - 1) ? s + 1 : 0;
						}
					}
					c.Location = new Location((float)p.XYZ.X, (float)p.XYZ.Y, 0);
					c.Draw();
				}
				
				c = null;
			}
		}
		
		// draw expanded contour
		void drawExpanded() {
			if (expanded == null) return;

				// draw expanded contour
				if (lineWidth != 0) {
					GL.Color3(Color.Blue);
					GL.LineWidth(2.5f);
				
					GL.Begin(PrimitiveType.LineStrip);
					{
						for (int i = 0; i < expanded.Length; i++) {
							Sample_t p = expanded[i];
							GL.Vertex3(p.XYZ.X, p.XYZ.Y, 0);
						}
						
						Sample_t start = expanded[0];
						GL.Vertex3(start.XYZ.X, start.XYZ.Y, 0);
					}
					GL.End();
				}
		}
		
		// draw [regression] lines
		void drawReferenceLines() {
			if (reference_points == null) return;
			
			// draw message lines
			Color c;
			if (lineWidth != 0) {
				c = System.Drawing.Color.Red;
				GL.Color3(c.R, c.G, c.B);
	
				GL.LineWidth(2.0f);

				// After method 1 there is one point per line, so they connect as a strip. Method 2
				// yields two points per line, so they are drawn as separate segments.
				if (reference_points.Count == lines.Count) {
					GL.Begin(PrimitiveType.LineStrip);
				}
				else
				{
					GL.Begin(PrimitiveType.Lines);
				}
				{
					for (int i = 0; i < reference_points.Count; i++) {
						Sample_t p = (Sample_t)reference_points[i];
						GL.Vertex3(p.XYZ.X, p.XYZ.Y, 0);
					}
					Sample_t start = (Sample_t)reference_points[0];
					GL.Vertex3(start.XYZ.X, start.XYZ.Y, 0);
				}
				GL.End();
			}
			if (pointRadius > 0) {
				// draw points of first outline
				c = System.Drawing.Color.MediumSeaGreen;
				Circle cir = new Circle(pointRadius);
				cir.SetColor(c.R, c.G, c.B);
				cir.Radius = 0.5f;
				for (int i = 0; i < reference_points.Count; i++) {
					// points of contour
					Sample_t p = (Sample_t)reference_points[i];
					cir.Location = new Location((float)p.XYZ.X, (float)p.XYZ.Y, 0);
					cir.Draw();
				}
			}
		}

		/// <summary>
		/// State property of saving file to disk
		/// </summary>
		public bool IsSaved {
			get {
				return isSaved;
			}
		}
		
		/// <summary>
		/// State property of sampling
		/// </summary>
		public bool IsSampling {
			get {
				return sampler.Enabled;
			}
		}
		/// <summary>
		/// Length of contour domain [m]
		/// </summary>
		public float Length {
			get {
				// calc & return perimeter of manipulator's movements
				if (sampler.Enabled) return distanceLogged;
				
				// calc & return length of contour
				double length = 0d;
				
				// polygon closed via connecting last positions
				if (expanded != null) {
					Sample_t p0 = expanded[0];
					Sample_t p1;
					// This sums only the open chain. The closing edge from the last point back to
					// the first is not included.
					for (int i = 1; i < expanded.Length; i++) {
						p1 = expanded[i];
						
						length += p0.XYZ.Distance3D(p1.XYZ);
						p0 = p1;
					}
				}
				else
				{
					Sample_t p0 = contour[0];
					
					Sample_t p1;
					for (int i = 1; i < contour.Length; i++) {
						p1 = contour[i];
						
						length += p0.XYZ.Distance3D(p1.XYZ);
						p0 = p1;
					}
				}
				return (float)length;
			}
		}
		
		/// <summary>
		/// Area of contour domain [m2]
		/// </summary>
		public float Area {
			get {
				if (sampler.Enabled) return 0;
				
				int s;
				double fTotalArea;
				Sample_t[] samples;
				
				// copy samples to array
				if (expanded != null) {
					samples = new Sample_t[expanded.Length + 1];
					
					for (s = 0; s < expanded.Length; s++) {
						samples[s] = expanded[s];
					}
					samples[s] = samples[0];
				}
				else
				{
					samples = new Sample_t[contour.Length + 1];
					
					for (s = 0; s < contour.Length; s++) {
						samples[s] = contour[s];
					}
					samples[s] = samples[0];
				}
				// reverse vertices if polygon is clockwise
				if (calcDirection(samples) == LineDirection.Clockwise) Array.Reverse(samples);
				
				fTotalArea = 0.0f;
				
				// calculate area using shoestring algorithm. For an explanation and proof of the
				// algorithm see http://www.mathwords.com/a/area_by_trapazoid_formula.htm
				for (int i = 0; i < samples.Length-1; i++)
				{
					Sample_t p1 = samples[i];
					Sample_t p2 = samples[i+1];
					// For example, a unit square (0,0),(1,0),(1,1),(0,1) gives terms 0+1+1+0 = 2,
					// and 2/2 = 1.
					fTotalArea += p1.XYZ.X * p2.XYZ.Y - p2.XYZ.X * p1.XYZ.Y;
				}
				
				return (float)Math.Abs(fTotalArea / 2.0f);
			}
		}

		
		/// <summary>
		/// Expanded contour domain; the contour is inflated by the given distance [m]
		/// </summary>
		public float Expansion {
			get {
				return expansionDistance;
			}
			set {
				expansionDistance = value;
				
				// no contour available
				if (contour == null) return;
				
				if (contour.Length < 3) return;
				
				// expand outline
				ArrayList ccontour = expandContour(expansionDistance);
				
				// trim expanded shape
				trimContour(ref ccontour);
				
				// save
				expanded = new Sample_t[ccontour.Count];
				for (int i = 0; i < ccontour.Count; i++) {
					expanded[i] = (Sample_t)ccontour[i];
					
					// update bounding box
					if (expanded[i].XYZ.X < boundingBox[0]) boundingBox[0] = expanded[i].XYZ.X;
					if (expanded[i].XYZ.Y < boundingBox[1]) boundingBox[1] = expanded[i].XYZ.Y;
					
					if (expanded[i].XYZ.X > boundingBox[2]) boundingBox[2] = expanded[i].XYZ.X;
					if (expanded[i].XYZ.Y > boundingBox[3]) boundingBox[3] = expanded[i].XYZ.Y;
				}
			}
		}
		/// <summary>
		/// Bounding box of contour [x1 y1 x2 y2]
		/// </summary>
		public double[] BoundingBox {
			get {
				return boundingBox;
			}
		}
	}
}
