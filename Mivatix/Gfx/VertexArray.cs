using System;
using System.Runtime.InteropServices;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    /// <summary>
    /// Draws the first count entries of a managed array of 2D float vertices. The array is pinned
    /// while GL reads it: DrawArrays reads it before returning, so no buffer is kept.
    /// </summary>
    public static class VertexArray
    {
        public static void Draw(PrimitiveType mode, Array vertices, int count)
        {
            GL.EnableClientState(ArrayCap.VertexArray);
            GCHandle pin = GCHandle.Alloc(vertices, GCHandleType.Pinned);
            try
            {
                GL.VertexPointer(2, VertexPointerType.Float, 0, pin.AddrOfPinnedObject());
                GL.DrawArrays(mode, 0, count);
            }
            finally
            {
                pin.Free();
            }
            GL.DisableClientState(ArrayCap.VertexArray);
        }
    }
}
