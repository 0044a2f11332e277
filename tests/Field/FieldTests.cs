/*
 * Writes a field file as KML with the ge* types and runs FieldObject and OperationInfo against it.
 * Each test loads the file, may save lines or points of interest into it, then reads it again with
 * a fresh object. One round trip changes the thread culture between writing and reading. Reference
 * lines and points of interest are read only after their own load calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Kml;
using Mivatix.Reg;
using Xunit;

namespace Tests.Field
{
    public class FieldTests
    {
        /// <summary>
        /// The third argument is always 10; the checks use Distance2D, so only latitude and
        /// longitude count.
        /// </summary>
        static Geodetic G(double lat, double lon)
        {
            var g = new Geodetic();
            g.FromDegrees(lat, lon, 10);
            return g;
        }

        // A new field file as the field screens write it: the field folder with its name, creation
        // stamp and reference point, and an empty operations folder.
        public static string NewFieldFile(string name)
        {
            // The field's name goes in Snippet while Name stays the fixed "field"; the read-back
            // test expects FieldObject.Name to equal the Snippet.
            var field = new geFolder { Name = "field", Snippet = name, Creator = "Jan", TimePrimitive = new geTimeStamp(new geDateTime { dateTime = new DateTime(2020, 5, 17, 14, 30, 15) }) { ID = "0" } };
            field.Features.Add(new gePlacemark { ID = "0", Name = "Reference point", Geometry = new gePoint(new geCoordinates(new geAngle90(52.1), new geAngle180(5.2), 10)) });
            var document = new geDocument();
            document.Features.Add(field);
            document.Features.Add(new geFolder { Name = "operations" });
            // A Guid in "N" format gives each file a unique name; the caller deletes the file.
            string file = Path.Combine(Path.GetTempPath(), "field_" + Guid.NewGuid().ToString("N") + ".kml");
            File.WriteAllBytes(file, new geKML(document).ToKML());
            return file;
        }

        // Written in German, read back in Japanese.
        [Fact]
        public void FieldWithLinesAndPointReadsBack()
        {
            string file = NewFieldFile("North");
            // The culture is saved and restored in finally so that de-DE and ja-JP don't carry
            // into later tests on this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes 6.5 as "6,5", while ja-JP reads a point, so culture-bound text
                // would not read back.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                var fo = new FieldObject();
                fo.Load(file);
                // The bool picks the list: true makes a reference line, found below by the
                // returned ID, and false makes a guidance line. The float is the machine width,
                // read back as 6.5.
                int refId = fo.SaveLine(new[] { G(52.1, 5.2), G(52.101, 5.2013) }, true, 3f, "Jan");
                fo.SaveLine(new[] { G(52.1, 5.21), G(52.102, 5.21) }, false, 6.5f, "Jan");
                fo.LoadPointsOfInterest();
                fo.PointsOfInterest.Add(new PointObject("POI") { ID = 12345, Name = "Well", ColorName = "Blue", Scale = 4, CoordinateLLA = G(52.1005, 5.2005) });
                fo.SavePointsOfInterest();

                Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
                var back = new FieldObject();
                back.Load(file);
                back.LoadReferenceLines();
                back.LoadPointsOfInterest();
                Assert.Equal("North", back.Name);
                Assert.Equal(new DateTime(2020, 5, 17, 14, 30, 15), back.Created);
                LineObject line = back.ReferenceLines.Find(l => l.ID == refId);
                // Coordinates pass through text, so they are compared within 0.01 rather than for
                // equality.
                Assert.True(CrsDefs.Distance2D(line.Coordinates[1], G(52.101, 5.2013)) < 0.01);
                Assert.Single(back.GuidanceLines);
                Assert.Equal("Well", back.PointsOfInterest[0].Name);
                Assert.True(CrsDefs.Distance2D(back.PointsOfInterest[0].CoordinateLLA, G(52.1005, 5.2005)) < 0.01);

                // The guidance line's own operation loads as an operation on its line.
                var op = new OperationInfo();
                // Index 1 selects the guidance line's operation; its mode and width come from the
                // SaveLine call with false.
                op.Load(file, 1);
                Assert.True(op.IsGuidanceLine);
                Assert.Equal(FieldType.Straight, op.OperationMode);
                Assert.Equal(6.5f, op.MachineWidth);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }

        // A new field holds only its reference point, so it has no reference lines and no contour.
        [Fact]
        public void NewFieldWithoutLinesHasNoContour()
        {
            string file = NewFieldFile("East");
            try
            {
                var fo = new FieldObject();
                fo.Load(file);
                fo.LoadReferenceLines();
                Assert.False(fo.HasContour);
                Assert.Equal(0f, fo.Area);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The sample field that ships with ObroRix has no operations folder; the first guidance
        // line saved in it brings its own operation.
        [Fact]
        public void GuidanceLineSavedInTheSampleFieldGetsItsOperation()
        {
            // The sample is taken from four levels above the test assembly's folder, and a temp
            // copy keeps SaveLine from changing it.
            string sample = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(FieldTests).Assembly.Location), "../../../../ObroRix/settings/MIVATIX/Data/Fields/sample.kml"));
            string file = Path.Combine(Path.GetTempPath(), "field_" + Guid.NewGuid().ToString("N") + ".kml");
            File.Copy(sample, file);
            try
            {
                var fo = new FieldObject();
                fo.Load(file);
                fo.SaveLine(new[] { G(52.8096, 5.0066), G(52.8114, 5.0066) }, false, 6f, "Jan");

                var op = new OperationInfo();
                op.Load(file, 1);
                Assert.True(op.IsGuidanceLine);
                Assert.Equal(6f, op.MachineWidth);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
