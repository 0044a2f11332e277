using Mivatix.Gfx;
using OpenTK;
using System.Collections.Generic;

namespace Mivatix.Gfx
{
	/// <summary>
	/// Splits a polygon into triangles.
	/// </summary>
	public class Triangulator
	{		
		public Triangulator ()
		{
		}
		
		/// <summary>
		/// Triangles whose doubled area is below this value are treated as flat or wrongly turned
		/// and are not cut.
		/// </summary>
		private const double EPSILON = 1e-20;

	    //paramter: polygon of points
	    //returns: signed area of the polygon
	    static double Area(IList<glPoint> contour)
	    {

	        int n = contour.Count;

	        double A=0.0f;

	        // Shoelace sum over each edge from the last point back to the first; the sign shows
	        // the winding.
	        for(int p=n-1,q=0; q<n; p=q++)
	        {
	            A+= contour[p].X*contour[q].Y - contour[q].X*contour[p].Y;
	        }
	        return A*0.5f;
	    }

		//parameter: 3 triangle points, and a paramter
	    //returns: true if p inside triange
	    static bool InsideTriangle(double Ax, double Ay,
	                      double Bx, double By,
	                      double Cx, double Cy,
	                      double Px, double Py)

	    {
	        double ax, ay, bx, by, cx, cy, apx, apy, bpx, bpy, cpx, cpy;
	        double cCROSSap, bCROSScp, aCROSSbp;

	        ax = Cx - Bx;  ay = Cy - By;
	        bx = Ax - Cx;  by = Ay - Cy;
	        cx = Bx - Ax;  cy = By - Ay;
	        apx= Px - Ax;  apy= Py - Ay;
	        bpx= Px - Bx;  bpy= Py - By;
	        cpx= Px - Cx;  cpy= Py - Cy;

	        aCROSSbp = ax*bpy - ay*bpx;
	        cCROSSap = cx*apy - cy*apx;
	        bCROSScp = bx*cpy - by*cpx;

	        // Points on an edge count as inside, so a collinear vertex blocks the cut.
	        return ((aCROSSbp >= 0.0f) && (bCROSScp >= 0.0f) && (cCROSSap >= 0.0f));
	    }

		//parameter: point vector, index of point vector
	    //returns: true if the triangle u,v,w can be cut off the polygon
		static bool Snip(IList<glPoint> contour, int u, int v, int w, int n, int[] V)   
	    {
	        int p;
	        double Ax, Ay, Bx, By, Cx, Cy, Px, Py;
			
	        Ax = contour[V[u]].X;
	        Ay = contour[V[u]].Y;

	        Bx = contour[V[v]].X;
	        By = contour[V[v]].Y;

	        Cx = contour[V[w]].X;
	        Cy = contour[V[w]].Y;


	        // Rejects corners that are reflex or degenerate in the working order.
	        if ( EPSILON > (((Bx-Ax)*(Cy-Ay)) - ((By-Ay)*(Cx-Ax))) ) return false;

	        for (p=0;p<n;p++)
	        {
	            if( (p == u) || (p == v) || (p == w) ) continue;
		
	            Px = contour[V[p]].X;
	            Py = contour[V[p]].Y;

	            if (InsideTriangle(Ax,Ay,Bx,By,Cx,Cy,Px,Py)) return false;

	        }

	        return true;
	    }

	    /// <summary>
	    /// Ear clipping: adds three points per triangle to result, with n-2 triangles for a simple
	    /// polygon.
	    /// </summary>
	    public static bool Process(IList<glPoint> contour, ICollection<glPoint> result)
	    {
			int n = contour.Count;

	        // Fewer than three points give no triangle and leave result unchanged.
	        if(n < 3) 
				return false;
	        int[] V = new int[n];

	        int nv, count, m, u, v, w;

			//if points are not ordered clock wise
			if(0.0f < Area(contour))
			{
				// V is ordered so the working polygon is always counter-clockwise.
				for (m = 0; m < n; m++)
					V[m] = m;
			}
			else
			{
				//for each point in polygon set add point in V-1 index order, reverse clockwise
				for(m=0; m<n; m++)
					V[m] = (n-1) - m;
			}

	        nv = n;

	        // Protects against endless loops: if 2*nv tries pass with no ear found, the polygon is
	        // bad and false is returned, with part of result already filled.
	        count = 2*nv;
			for(m=0, v=nv-1; nv>2;)
	        {
	            //if count descreases to zero
				if((count--) <= 0)
					return false;

	            //u,v,w set to counter
				u = v; if (nv <=u) 
					u = 0;	 
				// u, v, w wrap around the nv live entries of V.
				v = u + 1; if (nv <=v) 
					v = 0;	
				w = v + 1; 	if (nv <=w) 
					w = 0;	

	            if(Snip(contour,u,v,w,nv,V))
	            {

	                int a,b,c,s,t;

	                //set indexes of triangle points
	                a = V[u]; 
					b = V[v]; 
					c = V[w];
	                
					//add triangle points to result polygon
					result.Add(contour[a]);
	                result.Add(contour[b]);
	                result.Add(contour[c]);
	                
					//increment result count
	                m++;

					//advance V to delete space occupied by triangle indexs
					for(s=v,t=v+1;t<nv;s++,t++) V[s] = V[t];
						// Removes the ear tip v from V; the loop ends when two entries remain.
						nv--;
	                
					//continue iterating through polygon
	                count = 2 * nv;
	            }
	        }

	        return true;
	    }

	}
}
