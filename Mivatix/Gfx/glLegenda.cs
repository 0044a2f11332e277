/*
 * Builds a colour legend from a set of data values and draws it as a column of coloured boxes in
 * window pixel coordinates. The constructor reduces the values to at most five descending upper
 * bounds, each paired with a colour. GetColor and SetColor both pick the entry whose bound is the
 * smallest one not below a value. SetColor stores that index so the next Draw places a yellow
 * marker beside that box. Draw renders nothing until WindowSize is set.
 */
using System;
using System.Collections;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx {
    public class glLegenda {
        private readonly Color[] legendColors;
        private readonly float[] legendValues;
        private readonly float max;
        private readonly float min;

        public Color FillColor;
        public SizeF LegendSize;
        public PointF Location;
        public Size WindowSize;
        /// <summary>
        /// Index of the entry to mark in Draw; -1 means no marker.
        /// </summary>
        private int activeIndex;

        #region Constructors

        /// <summary>
        /// Needs at least one value, since an empty array makes al[0] fail. Duplicates are dropped
        /// before the ascending sort.
        /// </summary>
        public glLegenda(float[] values) {
            int i;
            var al=new ArrayList();
            for (i = 0; i <= values.Length - 1; i++) {
                if (al.IndexOf(values[i]) < 0) al.Add(values[i]);
            }
            al.Sort();
            min = (float)al[0];
            max = (float)al[al.Count - 1];

            // With more than five distinct values, five equal steps up to max become the bounds.
            // For example, values 0 to 10 give d = 2 and bounds 2, 4, 6, 8, 10, so min itself is
            // not a bound.
            if (al.Count > 5) {
                legendValues = new float[5];
                float d = (max - min) / 5f;
                for (i = 0; i <= 4; i++) {
                    legendValues[i] = (min + d * (i + 1));
                }
            }
            else {
                legendValues = (float[])al.ToArray(typeof(Single));
            }


            // Bounds are kept descending, so index 0 is the largest; SetColor and GetColor rely on
            // this order.
            Array.Reverse(legendValues);
            int legendCount = legendValues.Length;
            LegendSize = new SizeF(50, 30 * legendCount);
            legendColors = new Color[legendCount];
            switch (legendCount) {
                case 1:
                    legendColors[0] = Color.FromArgb(0, 0, 255);
                    break;
                case 2:
                    legendColors[0] = Color.FromArgb(0, 0, 255);
                    legendColors[1] = Color.FromArgb(255, 0, 0);
                    break;
                case 3:
                    legendColors[0] = Color.FromArgb(255, 0, 0);
                    legendColors[1] = Color.FromArgb(0, 255, 0);
                    legendColors[2] = Color.FromArgb(0, 0, 255);
                    break;
                case 4:
                    legendColors[0] = Color.FromArgb(0, 255, 0);
                    legendColors[1] = Color.FromArgb(255, 255, 0);
                    legendColors[2] = Color.FromArgb(255, 128, 0);
                    legendColors[3] = Color.FromArgb(255, 0, 0);
                    break;
                // Reached only with five entries. The three-argument FromArgb takes red, green,
                // blue, so green rises from 51 to 255 and blue falls from 204 to 0 in steps of 51.
                default:
                    int r = 0;
                    int b = 255;
                    for (int k = 0; k < legendValues.Length; k++) {
                        r += 255 / legendValues.Length;
                        b -= 255 / legendValues.Length;
                        legendColors[k] = Color.FromArgb(0, r, b);
                    }
                    break;
            }
            activeIndex = -1;
        }

        #endregion Constructors

        public void Draw() {
            if (LegendSize.IsEmpty || WindowSize.IsEmpty) return;
            // Sets an orthographic projection with the origin at the bottom left and one unit per
            // pixel; both pushed matrices are popped at the end.
            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();
            GL.Ortho(0, WindowSize.Width, 0, WindowSize.Height, -1.0, 1.0);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            GL.Translate(Location.X, Location.Y, 0);

            var rect = new glRectangle();
            rect.Size.Width = LegendSize.Width * 0.9f;
            rect.Size.Height = LegendSize.Height * 0.9f / legendColors.Length;
            rect.BorderColor = Color.Black;
            rect.BorderWidth = .5f;
            rect.Alpha = 230;
            // Boxes are stacked upward by relative translations after a 5% margin, so entry 0, the
            // largest bound, sits at the bottom.
            for (int i = 0; i <= legendColors.Length - 1; i++) {
                if (i == 0) {
                    GL.Translate(LegendSize.Width * 0.05f, LegendSize.Height * 0.05f, 0);
                } else {
                    GL.Translate(0, rect.Size.Height, 0);
                }
                rect.FillColor = legendColors[i];
                rect.Draw();
            }
            // Continues from the translation left by the box pass, moving right and back down,
            // then up one box height per entry. The left-pointing triangle's tip ends 5 units
            // right of the box edge, and its translation is undone so later steps stay aligned.
            for (int i = 0; i <= legendColors.Length - 1; i++) {
                if (i == 0) {
                    GL.Translate(20, -(rect.Size.Height * 0.9f * (legendColors.Length - 1)), 0);
                } else {
                    GL.Translate(0, rect.Size.Height, 0);
                }
                if (activeIndex == i) {
                    GL.Translate(rect.Size.Width, (float)(rect.Size.Height * 0.7 / 2), 0);
                    GL.Color3(Color.Yellow);
                    GL.Begin(PrimitiveType.Triangles);
                    GL.Vertex3(-15, 0, 0);
                    GL.Vertex3(0, 10, 0);
                    GL.Vertex3(0, -10, 0);
                    GL.End();
                    GL.Translate(-rect.Size.Width, -(float)(rect.Size.Height * 0.7 / 2), 0);
                }
            }
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();
        }

        /// <summary>
        /// Zero clears the marker. Otherwise the last matching index wins: with bounds 10, 8, 6, 4,
        /// 2 and Value 5, the result is index 2. A value above every bound keeps the previous
        /// marker.
        /// </summary>
        public void SetColor(float Value) {
            if (Value == 0) {
                activeIndex = -1;
                return;
            }
            for (int i = 0; i <= legendValues.Length - 1; i++) {
                if (Value <= legendValues[i]) activeIndex = i;
            }
        }

        /// <summary>
        /// Uses the same selection without the zero case; a value above every bound returns the
        /// default Color.
        /// </summary>
        public Color GetColor(float Value) {
            Color color = new Color();
            for (int i = 0; i <= legendValues.Length - 1; i++) {
                if (Value <= legendValues[i]) color = legendColors[i];
            }

            return color;
        }

    }

}
