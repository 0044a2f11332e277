/*
 * Draws a vertical indicator of a height difference near the window's right edge: five upward
 * triangles above five downward ones. They are lit according to the difference divided by
 * IndicatorScale. Draw sets its own pixel orthographic projection, reuses one triangle for all ten
 * shapes, and restores both matrices afterwards.
 */
using System;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Mivatix.Gfx
{
    public class glVerticalLedBar
    {
        private const int TRIANGLE_COUNT = 5;
        private readonly glTriangle triangle;
        public int IndicatorScale { get; set; }

        public glVerticalLedBar()
        {
            triangle = new glTriangle
                       {
                           Size = new Size(50, 25),
                           BorderColor = Color.White,
                           BorderWidth = 2.5f
                       };
            IndicatorScale = 2;
        }

        public void Draw(float HeightDifference, bool NightView, Size WindowSize)
        {
            if (WindowSize.IsEmpty) return;
            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();
            GL.Ortho(0, WindowSize.Width, 0, WindowSize.Height, -1.0, 1.0);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            triangle.BorderColor = (NightView) ? Color.White : Color.Black;
            // Centres a 340-unit column, which runs from Height - offset down to offset.
            int offset = (WindowSize.Height - 340) / 2;
            GL.Translate(WindowSize.Width - triangle.Size.Width / 2 - 10, WindowSize.Height - offset, 0);
            int height = (int)HeightDifference;
            float heightInTriangle = (float)height / IndicatorScale;
            // Both branches truncate toward zero. For example, 7.8 with scale 2 gives 7 / 2 = 3.5,
            // then 3, and -7.8 gives -3.
            int indicatorHeight = (heightInTriangle >= 0) ? (int)Math.Floor(heightInTriangle) : (int)Math.Ceiling(heightInTriangle);

            triangle.Angle = 0;
            // The upper group runs downward from i = 5, so indicatorHeight 3 lights the three
            // lowest triangles, nearest the middle. Above 5, all five turn red.
            for (int i = TRIANGLE_COUNT; i > 0; i--)
            {
                if (i > 0) GL.Translate(0, -triangle.Size.Height - 5, 0);

                if (indicatorHeight > 5)
                {
                    triangle.FillColor = Color.Red;

                }
                else
                {
                    triangle.FillColor = (i <= indicatorHeight) ? Color.LimeGreen : Color.Empty;
                }
                triangle.Draw();
            }

            if (NightView == false) GL.Color3(0, 0, 0); else if (NightView == true) GL.Color3(Color.White);

            GL.Translate(0, -(triangle.Size.Height + 10), 0); GL.Translate(0, -25, 0);
            triangle.Angle = 180;
            // The lower group goes downward from the current position and lights triangles with i
            // > indicatorHeight. So -3 lights the top three and 0 lights none; below -5, all five
            // are red.
            for (int i = 0; i > -5; i--)
            {
                if (i < 0) GL.Translate(0, -triangle.Size.Height - 5, 0);

                if (indicatorHeight < -5)
                {
                    triangle.FillColor = Color.Red;

                }
                else
                {
                    triangle.FillColor = (i > indicatorHeight) ? Color.LimeGreen : Color.Empty;
                }
                triangle.Draw();
            }

            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();

        }

    }
}
