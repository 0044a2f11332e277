/*
 * Draws a set of filled polygons, using the stencil buffer so that polygons flagged Overlap take
 * precedence over the rest. Each call triangulates every polygon and marks the overlap polygons'
 * area in the stencil. It then draws the other polygons only outside that area, and finally draws
 * the overlap polygons on top with stencil testing off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx {
    public class glShapefile {
        public List<glPolygon> Polygons;
        public List<glPolyline> Polylines;

        public void Draw() {
            if (!Visible) return;
            if (Count > 0 && Polygons != null) {
                foreach (var p in Polygons) {
                    p.Triangulate();
                }
                // The stencil is cleared on each call, so marks from an earlier frame never mask
                // this one.
                GL.Enable(EnableCap.StencilTest);
                GL.Clear(ClearBufferMask.StencilBufferBit);
                // Fragments that fail the Equal-1 test still write 1 through the Replace fail op,
                // so this pass records the overlap area. It must run before the Notequal pass
                // reads that area.
                foreach (var p in Polygons.FindAll(IsOverlap)) {
                    GL.StencilFunc(StencilFunction.Equal, 1, 1);
                    GL.StencilOp(StencilOp.Replace, StencilOp.Replace, StencilOp.Replace);
                    p.DrawFill();
                }

                foreach (var p in Polygons.FindAll(IsNotOverlap)) {
                    GL.StencilFunc(StencilFunction.Notequal, 1, 1);
                    GL.StencilOp(StencilOp.Keep, StencilOp.Keep, StencilOp.Keep);
                    Color color = p.FillColor;
                    GL.Color4(color.R, color.G, color.B, (byte)100);
                    p.DrawFill();
                }
                GL.Disable(EnableCap.StencilTest);
                foreach (var p in Polygons.FindAll(IsOverlap)) {
                    Color color = p.FillColor;
                    GL.Color4(color.R, color.G, color.B, (byte)100);
                    p.DrawFill();
                }
            }

        }

        private static bool IsOverlap(glPolygon obj) {
            return obj.Overlap;
        }
        private static bool IsNotOverlap(glPolygon obj) {
            return !obj.Overlap;
        }

        /// <summary>
        /// Treats a null list as empty.
        /// </summary>
        private int Count {
            get {
                int count = 0;
                if (Polylines != null) {
                    count += Polylines.Count;
                }
                if (Polygons != null) {
                    count += Polygons.Count;
                }
                return count;
            }
        }

        public bool Visible {
            get;
            set;
        }
    }
}
