using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.UserControls
{
    /// <summary>
    /// The light bar of the info bar: a row of LEDs around a centre one; the off-track error
    /// (metres) lights one LED more for every StepSize centimetres, to the side of the error.
    /// </summary>
    public class ucLedBar : UserControl
    {
        const int LEDS_PER_SIDE = 10;
        float error;
        float stepSize = 2;

        public ucLedBar()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        public float StepSize
        {
            get { return stepSize; }
            set { stepSize = value; Invalidate(); }
        }

        public float Error
        {
            get { return error; }
            set { error = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int lit = stepSize <= 0 ? 0 : (int)Math.Min(LEDS_PER_SIDE, Math.Abs(error) * 100 / stepSize);
            float width = (float)Width / (2 * LEDS_PER_SIDE + 1);
            for (int i = -LEDS_PER_SIDE; i <= LEDS_PER_SIDE; i++)
            {
                bool on = i == 0 || (Math.Sign(i) == Math.Sign(error) && Math.Abs(i) <= lit);
                Color color = i == 0 ? Color.Lime : Math.Abs(i) <= LEDS_PER_SIDE / 2 ? Color.Orange : Color.Red;
                using (Brush brush = new SolidBrush(on ? color : Color.FromArgb(40, 40, 40)))
                    e.Graphics.FillEllipse(brush, (i + LEDS_PER_SIDE) * width + 2, 2, width - 4, Height - 4);
            }
        }
    }
}
