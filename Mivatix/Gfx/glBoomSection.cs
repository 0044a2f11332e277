using System.Drawing;

using Mivatix.Common;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    /// <summary>
    /// Draws a boom section
    /// </summary>
    public class glBoomSection
    {
        /// <summary>
        /// Alpha level
        /// </summary>
        public byte Alpha;

        /// <summary>
        /// Size
        /// </summary>
        public SizeF Size;

        /// <summary>
        /// Location
        /// </summary>
        public PointF Location;

        /// <summary>
        /// The operations status of @this part
        /// </summary>
        public OperationStatus OpStatus;

        /// <summary>
        /// section status
        /// </summary>
        public OnOffStatus Status;

        /// <summary>
        /// Section Command
        /// </summary>
        public bool Command;

        /// <summary>
        /// Constructor
        /// </summary>
        public glBoomSection()
        {
            // Sections are fully opaque unless the caller lowers Alpha.
            Alpha = 255;
        }

        /// <summary>
        /// Draw filled section with outline
        /// </summary>
        public void Draw()
        {
            // SizeF.IsEmpty is true only when both width and height are zero. A section with just
            // one zero dimension is still drawn, degenerate.
            if (Size.IsEmpty)
                return;

            float sy_mm, sx_mm;
            Color fill;
            
            // mm
            sy_mm = Size.Height / 2;
            // The rectangle is centered on Location, so it extends half the size on each side.
            sx_mm = Size.Width / 2;


            // Push and pop keep the translate from leaking into whatever the caller draws next.
            GL.PushMatrix();  
            GL.LineWidth(1.0f);

          // Position at rig
          GL.Translate (Location.X, Location.Y, 0);            

            // Only TurnedOff and Operating have dedicated colors. Every other state, including new
            // enum values, draws gray.
            switch ( OpStatus )
            {
                case OperationStatus.Off:
                    fill = Color.Red;
                    break;
                case OperationStatus.On:
                    fill = Color.Lime;
                    break;
                default:
                    fill = Color.Gray;
                    break;
            }        

            GL.Color4(fill.R, fill.G, fill.B, Alpha);
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(-sx_mm, sy_mm, 0);
            GL.Vertex3(sx_mm, sy_mm, 0);
            GL.Vertex3(sx_mm, -sy_mm, 0);
            GL.Vertex3(-sx_mm, -sy_mm, 0);
            GL.End();

            // The outline is drawn after the fill so it stays visible on top of it, in near-black,
            // using the same alpha as the fill.
            GL.Color4( (byte) 10, (byte) 10, (byte) 10, Alpha);
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex3(-sx_mm, sy_mm, 0);
            GL.Vertex3(sx_mm, sy_mm, 0);
            GL.Vertex3(sx_mm, -sy_mm, 0);
            GL.Vertex3(-sx_mm, -sy_mm, 0);
            GL.End();

          
            GL.PopMatrix();
        }
    }
}
