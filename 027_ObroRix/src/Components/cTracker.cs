using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObroRix.Components
{
    /// <summary>
    /// Scrolling chart of one value (the one-trace form of the Configurator's cTracker): every
    /// RefreshingTime milliseconds the current Value is sampled and the chart moves left by two
    /// pixels. The band from LowerRange to UpperRange is drawn as a light strip.
    /// </summary>
    public class cTracker : Control
    {
        const int intDivision = 2;

        private readonly List<int> values = new List<int>();
        private readonly Timer tmrSample = new Timer();
        private int mover;
        private int mGrid = 12;
        private int mMinimum;
        private int mMaximum = 500;
        private int mLower = 240;
        private int mUpper = 260;
        private int mValue = 250;
        private Pen mPen = new Pen(Color.Red);

        public cTracker()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            RefreshingTime = 1000;
            tmrSample.Tick += tmrSample_Tick;
            tmrSample.Start();
        }

        public int Grid
        {
            get { return mGrid; }
            set { if (value > 0) mGrid = value; }
        }

        /// <summary>Sample period in milliseconds.</summary>
        public int RefreshingTime
        {
            get { return tmrSample.Interval; }
            set { tmrSample.Interval = value; }
        }

        /// <summary>The value plotted next, clamped to Minimum..Maximum.</summary>
        public int Value
        {
            get { return mValue; }
            set { mValue = Math.Max(mMinimum, Math.Min(mMaximum, value)); }
        }

        public int Minimum
        {
            get { return mMinimum; }
            set { mMinimum = Math.Min(value, mLower); Invalidate(); }
        }

        public int Maximum
        {
            get { return mMaximum; }
            set { mMaximum = Math.Max(value, mUpper); Invalidate(); }
        }

        public int UpperRange
        {
            get { return mUpper; }
            set { mUpper = Math.Max(mLower, Math.Min(mMaximum, value)); Invalidate(); }
        }

        public int LowerRange
        {
            get { return mLower; }
            set { mLower = Math.Max(mMinimum, Math.Min(mUpper, value)); Invalidate(); }
        }

        /// <summary>Pen of the trace; a new pen restarts the chart from the right edge.</summary>
        public Pen LinePen
        {
            set { mPen = value; values.Clear(); }
        }

        private void tmrSample_Tick(object sender, EventArgs e)
        {
            mover = (mover >= mGrid - intDivision) ? 0 : mover + intDivision;
            values.Add(mValue);
            if (values.Count > Math.Max(1, Width / intDivision)) values.RemoveAt(0);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 1; i <= Height / mGrid; i++)
                e.Graphics.DrawLine(Pens.DarkGreen, 0, i * mGrid, Width, i * mGrid);
            for (int i = 1; i <= Width / mGrid; i++)
                e.Graphics.DrawLine(Pens.DarkGreen, i * mGrid - mover, 0, i * mGrid - mover, Height);

            // sample i sits 2 x (Count - i) pixels left of the right edge; Maximum is at the top
            for (int i = 1; i < values.Count; i++)
                e.Graphics.DrawLine(mPen,
                    Width - intDivision * (values.Count - i), toY(values[i]),
                    Width - intDivision * (values.Count - i + 1), toY(values[i - 1]));

            ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height, Border3DStyle.Sunken);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            using (SolidBrush blendBrush = new SolidBrush(Color.FromArgb(64, Color.White)))
                pevent.Graphics.FillRectangle(blendBrush, 0, toY(mUpper), Width, toY(mLower) - toY(mUpper));
        }

        private int toY(int value)
        {
            return (Height * (mMaximum - value)) / Math.Max(1, mMaximum - mMinimum);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tmrSample.Dispose();
            base.Dispose(disposing);
        }

        protected override Size DefaultSize
        {
            get { return new Size(200, 100); }
        }
    }
}
