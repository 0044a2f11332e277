/*
 * Projects reference lines and sampled points from degrees into a pixel rectangle and paints them
 * as a coloured coverage map with a legend and title. Callers feed data through AddReferenceLine
 * or UpdateCoverageData, and every change to data, size, zoom or marker size goes through Update.
 * Update recomputes one shared scale and offset and then raises CoverageMapUpdate, and the
 * listener is expected to call Draw. Draw reads that scale and offset, so coordinates mapped
 * before the last Update may no longer match the picture.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Cov
{
    /// <summary>
    /// Holds boundary lines and value points in degree units, with X taken from element 1 and Y
    /// from element 0 of Geodetic.ToDegrees, and maps both with the same screen transform.
    /// </summary>
    public class CoverageMap
    {
        public struct Line
        {
            public string Label;
            public Color LineColor;
            public List<PointF> Points;

            /// <summary>
            /// Returns {minX, minY, maxX, maxY} of the points. With no points the result stays
            /// inverted (min at +2e10, max at -2e10), so a merge with Math.Min and Math.Max over it
            /// leaves the other boxes unchanged.
            /// </summary>
            public double[] BoundingBox
            {
                get
                {
                    double[] _bBox = new double[] { 20000000000, 20000000000, -20000000000, -20000000000 };

                    if (Points == null) return _bBox;
                    if (Points.Count == 0) return _bBox;

                    foreach (PointF p in Points)
                    {
                        _bBox[0] = (Math.Min(p.X, _bBox[0]));
                        _bBox[1] = (Math.Min(p.Y, _bBox[1]));
                        _bBox[2] = (Math.Max(p.X, _bBox[2]));
                        _bBox[3] = (Math.Max(p.Y, _bBox[3]));
                    }

                    return _bBox;
                }
            }
        }

        /// <summary>
        /// Carries the three kinds of sample the map can show: Value is used for the statistical
        /// map, Flag for the boolean map and EnumValue for the GPS solution map.
        /// </summary>
        public struct ValuePoint
        {
            public float X;
            public float Y;
            public float Value;
            public bool Flag;
            public int EnumValue;
        }
        /// <summary>
        /// A half-open colour band [Min, Max) used to classify ValuePoint.Value in DrawCoverageMap.
        /// </summary>
        private struct ValueRange
        {
            public float Min;
            public float Max;
            public Color Color;
        }

        #region Variables
        /// <summary>
        /// Percentage applied to the fitted scale; the setter keeps it between 50 and 150.
        /// </summary>
        private int mapZoom = 75;
        /// <summary>
        /// Starts at 0, so markers are drawn with no size until MarkerSize is set to a value that
        /// gets clamped into 5..15.
        /// </summary>
        private int markerSize;
        /// <summary>
        /// Pixels per degree, shared by every draw method and GetMapCoordinate and rewritten only
        /// by Update.
        /// </summary>
        private float mapScale;
        private string mapTitle;
        /// <summary>
        /// Added to a degree coordinate before scaling, so the bounding box centre lands in the
        /// middle of mapSize.
        /// </summary>
        private PointF mapOffset;
        private Rectangle mapSize;

        private CoverageType MapType = CoverageType.None;
        /// <summary>
        /// Lookup for DrawGpsModeMap; a solution type that is not a key falls back to the Unknown
        /// entry.
        /// </summary>
        private readonly Dictionary<SolutionType, Color> gpsColorTable = new Dictionary<SolutionType, Color>()
        {
            { SolutionType.NoSolution, Color.LightGray },
            { SolutionType.Unknown, Color.DarkGray },
            { SolutionType.Autonomous, Color.Red },
            { SolutionType.DGPS, Color.Yellow },
            { SolutionType.RTK_Float, Color.Orange },
            { SolutionType.RTK_Fixed, Color.Lime },
            { SolutionType.SOL_FIXEDPOS, Color.GreenYellow },
            { SolutionType.PPP, Color.DarkMagenta },
            { SolutionType.SBAS, Color.Magenta },
            { SolutionType.SOL_SSOLUT, Color.LightSkyBlue },
            { SolutionType.SOL_SFLOAT, Color.DodgerBlue },
        };

        private List<Line> MapBoundary = new List<Line>();
        private List<ValuePoint> MapData = new List<ValuePoint>();
        #endregion

        #region Accessors
        public String Title
        {
            // Stored only; it shows up on the next Draw without going through Update.
            set { mapTitle = value; }
        }

        public Size Size
        {
            // Rescales the map right away, because the fitted scale depends on the width and
            // height.
            set { mapSize.Size = value; Update(); }
        }

        public Int32 Zoom
        {
            get { return mapZoom; }
            set
            {
                // The clamp runs after the comparison, so for example setting 200 when the zoom is
                // already 150 still stores 150 and calls Update again.
                if (value != mapZoom)
                {
                    mapZoom = value;
                    mapZoom = Math.Max(mapZoom, 50);
                    mapZoom = Math.Min(mapZoom, 150);
                    Update();
                }
            }
        }

        public Int32 MarkerSize
        {
            get { return markerSize; }
            set
            {
                if (value != markerSize)
                {
                    markerSize = value;
                    markerSize = Math.Max(markerSize, 5);
                    markerSize = Math.Min(markerSize, 15);
                    Update();
                }
            }
        }

        public Color BackColor { private get; set; }
        #endregion

        #region Constructor
        public CoverageMap()
        {
        }
        #endregion

        #region Public Methods
        public void AddReferenceLine(Geodetic[] coordinates)
        {
            Line line = new Line();
            line.Points = new List<PointF>();
            // The colour is fixed when the line is added and chosen against BackColor at that
            // moment. Color.Equals also compares how the colour was created, so a white built with
            // FromArgb counts as not white and gets a white line.
            line.LineColor = BackColor.Equals(Color.White) ? Color.Black : Color.White;

            for (int i = 0; i < coordinates.Length; i++)
            {
                double[] latlon = coordinates[i].ToDegrees();
                PointF nextPoint = new PointF();
                nextPoint.X = (Single)latlon[1];
                nextPoint.Y = (Single)latlon[0];
                line.Points.Add(nextPoint);

            }

            // Lines add up across calls; only Clear removes them.
            MapBoundary.Add(line);

            Update();
        }

        public void UpdateCoverageData(ValuePoint[] mapData, CoverageType type)
        {
            MapType = type;

            // Replaces the list with a new one that holds the array's elements, so changing the
            // caller's array later does not change the map.
            MapData = new List<ValuePoint>();
            MapData.InsertRange(0, mapData);

            Update();
        }

        /// <summary>
        /// Uses the same transform as the draw methods: pixel = mapScale * (degree + mapOffset). Y
        /// is then flipped, because screen Y grows downward while the degree Y grows upward.
        /// </summary>
        public PointF GetMapCoordinate(Geodetic coordinate)
        {
            PointF point;
            double[] latlon = coordinate.ToDegrees();
            point = new PointF()
            {
                X = (Single)(mapScale * (latlon[1] + mapOffset.X)),
                Y = (Single)(mapScale * (latlon[0] + mapOffset.Y))
            };

            point.Y = mapSize.Height - point.Y;

            return point;
        }

        /// <summary>
        /// The order of the steps sets the layering: background first, then boundary lines, then
        /// data markers, with the title painted last on top.
        /// </summary>
        public void Draw(Graphics g)
        {
            SolidBrush b = new SolidBrush(BackColor);
            g.FillRectangle(b, 0, 0, mapSize.Width, mapSize.Height);

            DrawMapBoundary(g);

            switch (MapType)
            {
                case CoverageType.GPSMode:
                    DrawGpsModeMap(g);
                    break;
                case CoverageType.Guidance:
                case CoverageType.Guidance2:
                    DrawBooleanMap(g);
                    break;
                // CoverageType.None and any other type not listed here take the statistical colour
                // map.
                default:
                    DrawCoverageMap(g);
                    break;
            }

            DrawMapTitle(g);
        }

        public void Clear()
        {
            // Update is not called, so mapScale and mapOffset keep the old values until more data,
            // a new size or a new zoom comes in.
            MapBoundary = new List<Line>();
            MapData = new List<ValuePoint>();
            if (CoverageMapUpdate != null) CoverageMapUpdate(this, EventArgs.Empty);
        }
        #endregion

        #region Event Handlers
        public event EventHandler CoverageMapUpdate;
        #endregion

        #region Private Methods

        #region Data Methods
        /// <summary>
        /// Fits the combined bounding box of all lines and points to mapSize. For example, X from
        /// 10 to 20 and Y from 0 to 5 on a 400x200 map gives scale min(40, 40) = 40, which zoom 75
        /// turns into 30. The offset is then (400/60 - 15, 200/60 - 2.5), so the centre (15, 2.5)
        /// maps to pixel (200, 100).
        /// </summary>
        private void Update()
        {
            // compute bounding box
            double minX, minY;
            double maxX, maxY;

            maxX = maxY = -20000000000.0;
            minX = minY = +20000000000.0;

            foreach (Line l in MapBoundary)
            {
                minX = Math.Min(l.BoundingBox[0], minX);
                minY = Math.Min(l.BoundingBox[1], minY);

                maxX = Math.Max(l.BoundingBox[2], maxX);
                maxY = Math.Max(l.BoundingBox[3], maxY);
            }

            foreach (ValuePoint rP in MapData)
            {
                minX = Math.Min(rP.X, minX);
                minY = Math.Min(rP.Y, minY);

                maxX = Math.Max(rP.X, maxX);
                maxY = Math.Max(rP.Y, maxY);
            }

            // perform checks on the bounding box
            double boundingBoxWidth = maxX - minX;
            double boundingBoxHeight = maxY - minY;

            // compute the scale
            if (boundingBoxWidth == 0.0 && boundingBoxHeight == 0.0) 
            {
                mapScale = 0;
                mapOffset = new PointF();
            }
            else
            {
                double scaleX = (mapSize.Width / (maxX - minX));
                double scaleY = (mapSize.Height / (maxY - minY));

                // Taking the smaller axis scale keeps the aspect ratio equal and makes the whole
                // box fit inside the smaller dimension.
                mapScale = (Single)Math.Min(scaleX, scaleY);

                // apply zoom factor
                mapScale *= ((float)this.Zoom / 100);

                // compute offset
                double midX = minX + (maxX - minX) / 2.0;
                double midY = minY + (maxY - minY) / 2.0;

                // Solving pixel = scale * (mid + offset) = size / 2 for offset gives these
                // expressions.
                mapOffset = new PointF()
                {
                    X = (Single)(mapSize.Width / (2.0 * mapScale) - midX),
                    Y = (Single)(mapSize.Height / (2.0 * mapScale) - midY)
                };
            }

            // emit event to update map
            if (CoverageMapUpdate != null) CoverageMapUpdate(this, EventArgs.Empty);
        }
        #endregion

        #region Draw Methods
        private void DrawMapBoundary(Graphics gfx)
        {
            Pen pen = new Pen(Color.DarkGray);
            SolidBrush brush = new SolidBrush(Color.Orange);

            foreach (Line l in MapBoundary)
            {
                // Empty lines are skipped rather than passed to DrawLines.
                if (l.Points == null) continue;
                if (l.Points.Count <= 0) continue;

                PointF[] points = new PointF[l.Points.Count];

                for (int i = 0; i < l.Points.Count; i++)
                {
                    points[i].X = (float)(mapScale * (l.Points[i].X + mapOffset.X));
                    points[i].Y = (float)(mapScale * (l.Points[i].Y + mapOffset.Y));

                    points[i].Y = mapSize.Height - points[i].Y;
                }

                pen.Color = l.LineColor;
                gfx.DrawLines(pen, points);
            }
        }

        /// <summary>
        /// Colours points by how far Value lies from the mean, using the population standard
        /// deviation (divided by Count, not Count - 1). Bands are whole deviations wide and centred
        /// on the mean. For example, mean 10 and deviation 2 give lime 9..11, sky blue 7..9, royal
        /// blue below 7, gold 11..13 and red from 13 up.
        /// </summary>
        private void DrawCoverageMap(Graphics gfx)
        {
            SolidBrush brush = new SolidBrush(Color.Red);

            // compute mean
            float mean = 0;
            foreach (ValuePoint a in this.MapData)
            {
                mean += a.Value;
            }
            mean /= (float)this.MapData.Count;

            // compute variance
            float variance = 0;
            foreach (ValuePoint a in this.MapData)
            {
                float diff = (a.Value - mean);
                variance += (diff * diff);
            }

            // compute standard deviation
            float standardDeviation = (Single)Math.Sqrt((double)(variance / (float)this.MapData.Count));

            List<ValueRange> ranges = new List<ValueRange>();

            ValueRange rNormal = new ValueRange()
            {
                Min = mean - (standardDeviation / 2.0f),
                Max = mean + (standardDeviation / 2.0f),
                Color = Color.Lime
            };

            ValueRange rNormalLow = new ValueRange()
            {
                Min = rNormal.Min - standardDeviation,
                Max = rNormal.Min,
                Color = Color.SkyBlue
            };

            ValueRange rLow = new ValueRange()
            {
                Min = Single.MinValue,
                Max = rNormalLow.Min,
                Color = Color.RoyalBlue
            };

            ValueRange rNormalHigh = new ValueRange()
            {
                Min = rNormal.Max,
                Max = rNormal.Max + standardDeviation,
                Color = Color.Gold
            };

            ValueRange rHigh = new ValueRange()
            {
                Min = rNormalHigh.Max,
                Max = Single.MaxValue,
                Color = Color.Red
            };

            // The list goes from high to low so that the legend index i lines up with it: 0 is the
            // red band and 4 the blue one.
            ranges.Add(rHigh);
            ranges.Add(rNormalHigh);
            ranges.Add(rNormal);
            ranges.Add(rNormalLow);
            ranges.Add(rLow);

            foreach (ValuePoint a in MapData)
            {
                PointF b = new PointF();
                b.X = (Single)(mapScale * (a.X + mapOffset.X));
                b.Y = (Single)(mapScale * (a.Y + mapOffset.Y));

                b.Y = mapSize.Height - b.Y;

                foreach (ValueRange r in ranges)
                {
                    // Bands are half-open, so a value on a boundary goes to the higher band. A
                    // value that fits no band (NaN, or exactly Single.MaxValue) keeps the brush
                    // colour left by the previous marker.
                    if (a.Value >= r.Min && a.Value < r.Max)
                    {
                        brush.Color = r.Color;
                        break;
                    }
                }

                // The marker's top-left corner sits on the mapped point, so the square reaches
                // right and down from the real position.
                gfx.FillRectangle(brush, b.X, b.Y, (Single)MarkerSize, (Single)MarkerSize);
            }
            // The 30-pixel step runs before each box, so the legend boxes start at y = 150 and
            // then come at 180, 210 and so on, on the left edge.
            int y = 120;

            int i = 0;
            foreach (ValueRange r in ranges)
            {
                brush = new SolidBrush(r.Color);
                y += 20;
                y += 10;
                gfx.FillRectangle(brush, 10, y, 40, 20);
                Pen p = new Pen(Color.Black);
                gfx.DrawRectangle(p, 10, y, 40, 20);

                // The text colour is tested against black here, while AddReferenceLine tests the
                // line colour against white.
                Color textColor = BackColor.Equals(Color.Black) ? Color.White : Color.Black;
                brush = new SolidBrush(textColor);
                string label;

                switch (i)
                {
                    case 0: // high (red)
                        label = string.Format("> {0:F2}", r.Min);
                        break;
                    case 4: // low (blue)
                        label = string.Format("< {0:F2}", r.Max);
                        break;
                    default:
                        label = string.Format("{0:F2} - {1:F2}", r.Min, r.Max);
                        break;
                }

                gfx.DrawString(label, new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), brush, 60, 
                                y + 3);
                ++i;
            }
        }

        private void DrawGpsModeMap(Graphics gfx)
        {
            SolidBrush brush = new SolidBrush(Color.Red);

            // Only EnumValue is read here; Value and Flag do not change the colour.
            foreach (ValuePoint a in MapData)
            {
                PointF b = new PointF();
                b.X = (Single)(mapScale * (a.X + mapOffset.X));
                b.Y = (Single)(mapScale * (a.Y + mapOffset.Y));

                b.Y = mapSize.Height - b.Y;

                // The value goes through Byte before the enum cast. A type missing from the table
                // (dead reckoning, StarFire, OmniSTAR, ...) takes the Unknown colour.
                Color modeColor;
                brush.Color = gpsColorTable.TryGetValue((SolutionType)(Byte)a.EnumValue, out modeColor) ? modeColor : gpsColorTable[SolutionType.Unknown];
                gfx.FillRectangle(brush, b.X, b.Y, (Single)MarkerSize, (Single)MarkerSize);
            }

            int y = 120;
            // The legend lists just six of the solution types in the table; the other colours
            // appear on the map without a legend entry.
            for (int i = 0; i < 6; i++)
            {
                String label = "";
                switch (i)
                {
                    case 0:
                        brush.Color = gpsColorTable[SolutionType.Autonomous];
                        label = "GPS";
                        break;
                    case 1:
                        brush.Color = gpsColorTable[SolutionType.DGPS];
                        label = "DGPS";
                        break;
                    case 2:
                        brush.Color = gpsColorTable[SolutionType.SBAS];
                        label = "SBAS";
                        break;
                    case 3:
                        brush.Color = gpsColorTable[SolutionType.PPP];
                        label = "PPP";
                        break;
                    case 4:
                        brush.Color = gpsColorTable[SolutionType.RTK_Float];
                        label = "RTK-Float";
                        break;
                    case 5:
                        brush.Color = gpsColorTable[SolutionType.RTK_Fixed];
                        label = "RTK-Fix";
                        break;
                }

                y += 20;
                y += 10;
                gfx.FillRectangle(brush, 10, y, 40, 20);
                Pen p = new Pen(Color.Black);
                gfx.DrawRectangle(p, 10, y, 40, 20);
                // The same brush is recoloured for the label text, and the next pass sets it again
                // before filling the next legend box.
                brush.Color = BackColor.Equals(Color.Black) ? Color.White : Color.Black;

                gfx.DrawString(label, new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), brush, 60, 
                                y + 3);
            }
        }

        /// <summary>
        /// Shows only the Flag of each point, lime for true and red for false, and draws no legend.
        /// </summary>
        private void DrawBooleanMap(Graphics gfx)
        {
            SolidBrush brush = new SolidBrush(Color.Red);

            foreach (ValuePoint a in MapData)
            {
                PointF b = new PointF();
                b.X = (Single)(mapScale * (a.X + mapOffset.X));
                b.Y = (Single)(mapScale * (a.Y + mapOffset.Y));
                
                b.Y = mapSize.Height - b.Y;

                brush.Color = a.Flag ? Color.Lime : Color.Red;
                gfx.FillRectangle(brush, b.X, b.Y, (Single)MarkerSize, (Single)MarkerSize);
            }
        }

        private void DrawMapTitle(Graphics gfx)
        {
            // A null or empty title skips the title, and nothing else in the drawing depends on
            // it.
            if (string.IsNullOrEmpty(mapTitle)) return; // don't paint title

            Color textColor = BackColor.Equals(Color.Black) ? Color.White : Color.Black;
            SolidBrush brush = new SolidBrush(textColor);
            Font font = new Font("Trebuchet MS", 12, FontStyle.Bold);
            StringFormat format = new StringFormat()
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center
            };

            // Centred both ways on (Width / 2, 20), so the text is vertically centred 20 pixels
            // below the top edge.
            gfx.DrawString(mapTitle, font, brush, mapSize.Width / 2.0f, 20, format);
        }
        #endregion

        #endregion
    }
}
