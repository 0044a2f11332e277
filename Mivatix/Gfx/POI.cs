/*
 * Draws a point of interest as the Piramid base with a white vertical stem on top and a small
 * coloured flag triangle at the stem's tip. The flag is turned by the yaw.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;


namespace Mivatix.Gfx
{
	public class POI : Piramid
	{
		/// <summary>
		/// Both constructors pass the same .4f and .3f sizes to Piramid.
		/// </summary>
		public POI():base(.4f,.3f)
		{
			
		}
		
		public POI(string Name):base(.4f,.3f)
		{
			this.Name = Name;
		}
		
		public bool HideName
		{
			get;
			set;
		}
		
		public string Name
		{
			get;
			set;
		}
		
		public override void Draw()
		{
			base.Draw();
			
			
			GL.LineWidth(1);
			GL.Begin(PrimitiveType.LineStrip);
			GL.Color4(1f, 1f, 1f, Alpha);
			// The stem runs from the base top at height up to twice height.
			GL.Vertex3(0,0,height);
			GL.Vertex3(0,0,height*2);
			GL.End();
			
			// Flag height and width are half the base height; for height 0.4 the flag spans z 0.6
			// to 0.8, tipping at x 0.2, z 0.7.
			float midHeight = height/2;
			float midWidth = midHeight;
			
			GL.PushMatrix();
			GL.Rotate(this.Orientation.Yaw,0,0,1);
			
			GL.Begin(PrimitiveType.Triangles);
			GL.Color4(Red, Green, Blue, Alpha);
			
			GL.Vertex3(0,0,2* height);
			GL.Vertex3(0,0,2 * height - midHeight);
			GL.Vertex3(midWidth,0,2 * height - midHeight/2);
			
			GL.End();
			GL.PopMatrix();
			
		}
	}
}
