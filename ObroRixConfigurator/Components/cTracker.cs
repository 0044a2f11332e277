/*
 * Draws a scrolling strip chart of one or two integer values over a green grid, with a shaded band
 * between LowerRange and UpperRange. The constructor starts a background thread that samples
 * Value1 and Value2 every RefreshingTime milliseconds into two history lists, scrolls the vertical
 * grid lines and invalidates the control. OnPaint then plots the histories right-aligned at two
 * pixels per sample. The thread, OnPaint and OnResize share both lists, and each takes a lock on
 * values1 before touching either one. Sampling continues until Dispose sets done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ObroRix.Configurator.Components
{
    public class cTracker : Control
    {
        /// <summary>
        /// Number of pixels the grid shifts per tick; OnResize also keeps at most Width /
        /// intDivision samples.
        /// </summary>
        const int intDivision = 2; //---> Snelheid

        private readonly Thread oThread;
        private readonly ThreadStart threadStart;

        /// <summary>
        /// Loop flag for MyThreadProc, set only by Dispose. The loop sees the change after its
        /// current sleep.
        /// </summary>
        private bool done;
        private int mMinimum;
        /// <summary>
        /// Horizontal scroll offset of the vertical grid lines. It steps by intDivision each tick
        /// and wraps below mGrid: with mGrid 12 it runs 0, 2, 4, 6, 8, 10, 0.
        /// </summary>
        private int mover;
        /// <summary>
        /// Sample history, oldest first, with the newest entry drawn at the right edge. This list
        /// is also the lock object that guards values2.
        /// </summary>
        private readonly List<int> values1 = new List<int>();
        private readonly List<int> values2 = new List<int>();
        private int mGrid = 12;
        private int mLower = 240;
        private int mMaximum = 500;
        private Pen _mPen1 = new Pen(Color.Red);
        private Pen _mPen2 = new Pen(Color.Yellow);
        private int mUpper = 260;
        private int mValue1 = 250;
        private int mValue2 = 250;
        private System.ComponentModel.IContainer components = null;

        public cTracker()
        {
            Channels = 1;
            RefreshingTime = 1000;
            threadStart = MyThreadProc;
            oThread = new Thread(threadStart);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Sampling runs from construction until Dispose sets done.
            oThread.Start();
        }

        public int Grid
        {
            get
            {
                return mGrid;
            }
            set
            {
                // Values of zero or less are ignored, so OnPaint's Height / mGrid and Width /
                // mGrid loops and the mover wrap stay well defined.
                if (value > 0) mGrid = value;
            }
        }


        /// <summary>
        /// Sleep time in milliseconds between samples; the constructor sets 1000.
        /// </summary>
        public int RefreshingTime { get; set; } 


        public int Value1
        {
            get
            {
                return mValue1;
            }
            // Clamped into [Minimum, Maximum]. There is no Invalidate here, because the value only
            // appears once the thread samples it on its next tick.
            set
            {
                if (value > mMaximum)
                {
                    mValue1 = mMaximum;
                }
                else if (value < mMinimum)
                {
                    mValue1 = mMinimum;
                }
                else
                {
                    mValue1 = value;
                }
            }
        }

        public int Value2
        {
            get
            {
                return mValue2;
            }
            set
            {
                if (value > mMaximum)
                {
                    mValue2 = mMaximum;
                }
                else if (value < mMinimum)
                {
                    mValue2 = mMinimum;
                }
                else
                {
                    mValue2 = value;
                }
            }
        }

        public int Minimum
        {
            get
            {
                return mMinimum;
            }
            // Clamped so Minimum never exceeds LowerRange. The band and every plotted y divide by
            // Maximum - Minimum, so the two must differ.
            set
            {
                if (value > mLower)
                {
                    mMinimum = mLower;
                }
                else
                {
                    mMinimum = value;
                }
                Invalidate();
            }
        }

        public int Maximum
        {
            get
            {
                return mMaximum;
            }
            // Clamped so Maximum never drops below UpperRange: with UpperRange 260, a request of
            // 200 yields 260.
            set
            {
                if (value < mUpper)
                {
                    mMaximum = mUpper;
                }
                else
                {
                    mMaximum = value;
                }
                Invalidate();
            }
        }

        public int UpperRange
        {
            get
            {
                return mUpper;
            }
            // Kept within [LowerRange, Maximum], so the shaded band never has a negative height or
            // extends past the plot.
            set
            {
                if (value > mMaximum)
                {
                    mUpper = mMaximum;
                }
                else if (value < mLower)
                {
                    mUpper = mLower;
                }
                else
                {
                    mUpper = value;
                }
                Invalidate();
            }
        }

        public int LowerRange
        {
            get
            {
                return mLower;
            }
            // Kept within [Minimum, UpperRange], mirroring UpperRange.
            set
            {
                if (value > mUpper)
                {
                    mLower = mUpper;
                }
                else if (value < mMinimum)
                {
                    mLower = mMinimum;
                }
                else
                {
                    mLower = value;
                }
                Invalidate();
            }
        }

        public Pen LinePen1
        {
            // Changing a pen clears that channel's history, so the line restarts from the right
            // edge in the new pen.
            set
            {
                _mPen1 = value;
                lock (values1) values1.Clear();
            }
        }

        public Pen LinePen2
        {
            set
            {
                _mPen2 = value;
                lock (values1) values2.Clear();
            }
        }

        /// <summary>
        /// The second line is drawn only when this is above 1; values2 is sampled either way.
        /// </summary>
        public int Channels { get; set; }


        #region " Functions Thread "

        /// <summary>
        /// Runs on its own thread and changes the lists that OnPaint reads on the UI thread,
        /// under a lock on values1.
        /// </summary>
        public void MyThreadProc()
        {
            while (!done)
            {
                // if done is false the thread runs.
                if (mover >= mGrid - intDivision) mover = 0; else mover += intDivision;

                // One lock covers both lists, so OnPaint never sees a half-shifted history.
                lock (values1)
                {
                // Capacity is half the width in samples and at least 1; a 200-pixel control keeps
                // 100 samples.
                int intwidth = Math.Max(2, Width);
                // The list grows until full. After that, every entry moves one place left and the
                // last slot is overwritten, which drops the oldest sample.
                if (values1.Count < intwidth / 2)
                {
                    values1.Add(mValue1);
                }
                else
                {
                    for (int i = 0; i <= values1.Count - 2; i++)
                    {
                        values1[i] = values1[i + 1];
                    }
                    values1[values1.Count - 1] = mValue1;
                }

                // The second channel follows the same fill-then-shift rule.
                if (values2.Count < intwidth / 2)
                {
                    values2.Add(mValue2);
                }
                else
                {
                    for (int i = 0; i <= values2.Count - 2; i++)
                    {
                        values2[i] = values2[i + 1];
                    }
                    values2[values2.Count - 1] = mValue2;
                }
                }
                Invalidate();
                System.Threading.Thread.Sleep(RefreshingTime); //Snelheid
            }

            // Abort the thread.
            oThread.Abort();
        }

        #endregion " Functions Thread "

        // paint grid
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            for (int i = 1; i <= Height / mGrid; i++)
            {
                e.Graphics.DrawLine(Pens.DarkGreen, 0, i * mGrid, Width, i * mGrid);
            }

            for (int i = 1; i <= Width / mGrid; i++)
            {
                // Vertical lines are shifted left by mover, so the grid scrolls along with the
                // data.
                e.Graphics.DrawLine(Pens.DarkGreen, (i * mGrid - mover), 0, (i * mGrid - mover), Height);
            }

            lock (values1)
            {
            // redraw line
            for (int i = 1; i <= values1.Count - 1; i++)
            {
                // Sample i is drawn at x = Width - 2 * (Count - i), which puts the newest two
                // pixels from the right edge. For y, Maximum maps to the top and Minimum to the
                // bottom: with Height 100, range 0..500 and value 250, y = 100 * 250 / 500 = 50.
                e.Graphics.DrawLine(_mPen1,
                    Width - (2 * (values1.Count - i)), (Height * (Maximum - values1[i])) / (Maximum - Minimum),
                    Width - (2 * (values1.Count - i + 1)), (Height * (Maximum - values1[i - 1])) / (Maximum - Minimum)
                );
            }

            if (Channels > 1)
                for (int i = 1; i <= values2.Count - 1; i++)
                {
                    e.Graphics.DrawLine(_mPen2,
                        Width - (2 * (values2.Count - i)), (Height * (Maximum - values2[i])) / (Maximum - Minimum),
                        Width - (2 * (values2.Count - i + 1)), (Height * (Maximum - values2[i - 1])) / (Maximum - Minimum)
                    );
                }

            }
            // The border is drawn last so it stays on top of the grid and the lines.
            ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height, Border3DStyle.Sunken);
        }

        // paint range
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);

            // White at alpha 64 lightens the band while the background still shows through.
            Color oBlendClr = Color.FromArgb(64, Color.White);
            SolidBrush blendBrush = new SolidBrush(oBlendClr);

            // The band runs from UpperRange down to LowerRange. With 240..260, range 0..500 and
            // Height 100, it starts at y 48 and is 4 pixels tall.
            Rectangle r = new Rectangle(
                0, ((Maximum - UpperRange) * Height) / (Maximum - Minimum),
                Width, ((UpperRange - LowerRange) * Height) / (Maximum - Minimum));
            pevent.Graphics.FillRectangle(blendBrush, r);
        }

        //Alleen de data bewaren die op het scherm past!
        //en de data bijvullen als het scherm terug uit de maximalized mode komt
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Shrinking drops the oldest samples so the history fits the new width: 150 samples at
            // a new width of 200 leaves the last 100.
            lock (values1)
            {

            //values1
            if (values1.Count > Width / intDivision)
            {
                //Alleen de data bewaren die op het scherm past!
                values1.RemoveRange(0, (values1.Count - Width / intDivision));
            }
            //values2
            if (values2.Count > Width / intDivision)
            {
                //Alleen de data bewaren die op het scherm past!
                values2.RemoveRange(0, (values2.Count - Width / intDivision));
            }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // if you don't set eval done to true, the thread is still running in background after thowing close event.
            done = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Initialize "

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion " Initialize "

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                // A 200 by 100 pixel default gives room for 100 samples.
                return new Size(200, 100);
            }
        }
    }
}
