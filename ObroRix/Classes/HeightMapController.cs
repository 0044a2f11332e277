/*
 * Records the height of the tractor's NRP once a second while the main antenna data is valid and
 * recording is not paused. Initialize must run first: it picks the file, clears or reloads the
 * samples, recomputes the statistics, sets ReferenceHeight and starts the timer. Each tick of
 * sample then updates Minimum, Maximum and Mean incrementally, hands the new point to the height
 * map layer and appends it to the file. Refresh recomputes the statistics and redraws the layer
 * from every sample.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mivatix.Crs;
using Mivatix.Gfx;

namespace ObroRix.Classes
{
    /// <summary>
    /// Records the height of the tractor's reference point while driving in the active field
    /// (Controller.OrHeightMap, shown by ucHeightMap). The samples are drawn on the height map
    /// layer of the map (OrOpenGL.heightMap) and kept in a file beside the field file.
    /// </summary>
    public class HeightMapController
    {
        private const int RESOLUTION = 1;
        private readonly Controller appController;
        private readonly List<glPoint3D> samples = new List<glPoint3D>();
        private readonly System.Windows.Forms.Timer tmrSample = new System.Windows.Forms.Timer { Interval = 1000 };
        private string filePath;

        public HeightMapController(Controller controller)
        {
            appController = controller;
            tmrSample.Tick += (s, e) => sample();
        }

        public bool Initialized { get; private set; }
        public bool Pauzed { get; set; }
        public float Minimum { get; private set; }
        public float Maximum { get; private set; }
        public float Mean { get; private set; }
        public float ReferenceHeight { get; set; }

        /// <summary>
        /// Starts a new map for the active field, or loads the one recorded before.
        /// </summary>
        public void Initialize(bool startNew)
        {
            // Path.ChangeExtension swaps the field file's extension, so each field has its own
            // .hgt file.
            filePath = Path.ChangeExtension(appController.OrFields.ActiveField.FilePath, "hgt");
            samples.Clear();
            if (startNew || !File.Exists(filePath))
            {
                // Starting new empties an existing file instead of adding to it.
                File.WriteAllText(filePath, "");
            }
            else
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    string[] v = line.Split(' ');
                    Geodetic g = new Geodetic();
                    // Each line holds the three degree values that sample writes, space-separated
                    // and in invariant culture; a malformed line makes Initialize throw.
                    g.FromDegrees(double.Parse(v[0], CultureInfo.InvariantCulture), double.Parse(v[1], CultureInfo.InvariantCulture), double.Parse(v[2], CultureInfo.InvariantCulture));
                    Cartesian c = appController.OrCrs.Convert(g);
                    samples.Add(new glPoint3D((float)c.X, (float)c.Y, (float)c.Z));
                }
            }
            Refresh();
            // With no samples Mean is 0, so the reference height becomes 0.
            ReferenceHeight = Mean;
            Initialized = true;
            tmrSample.Start();
        }

        /// <summary>
        /// Computes the statistics again and redraws the layer from every sample.
        /// </summary>
        public void Refresh()
        {
            Minimum = Maximum = Mean = 0;
            if (samples.Count > 0)
            {
                // The extreme starting values let the first sample set both Minimum and Maximum.
                Minimum = float.MaxValue;
                Maximum = float.MinValue;
                float sum = 0;
                foreach (glPoint3D p in samples)
                {
                    Minimum = Math.Min(Minimum, p.Z);
                    Maximum = Math.Max(Maximum, p.Z);
                    sum += p.Z;
                }
                Mean = sum / samples.Count;
            }
            appController.OrOpenGL.heightMap.Initialize(samples.ToArray(), RESOLUTION, Mean);
        }

        private void sample()
        {
            if (Pauzed || !appController.OrVehicles.MainAntennaData.Valid) return;

            Cartesian c = appController.OrVehicles.myTractor.NRP;
            glPoint3D p = new glPoint3D((float)c.X, (float)c.Y, (float)c.Z);
            samples.Add(p);
            // The first sample must replace the zeros that Refresh leaves for an empty list, not
            // be compared with them.
            Minimum = samples.Count == 1 ? p.Z : Math.Min(Minimum, p.Z);
            Maximum = samples.Count == 1 ? p.Z : Math.Max(Maximum, p.Z);
            // This is a running mean: for a mean of 10 over 2 samples and a new height of 13, the
            // result is 10 + 3/3 = 11.
            Mean += (p.Z - Mean) / samples.Count;
            appController.OrOpenGL.heightMap.Update(p, Mean);

            double[] g = appController.OrCrs.InverseTangentPlane(c).ToDegrees();
            // The line's format matches what Initialize parses back when the file is reloaded.
            File.AppendAllText(filePath, string.Format(CultureInfo.InvariantCulture, "{0:F9} {1:F9} {2:F3}\n", g[0], g[1], g[2]));
        }
    }
}
