using System.IO;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Reg;
using Xunit;

namespace Tests.ObroRix
{
    public class FieldScreenTests
    {
        // ucPolyLine's job: a line recorded from positions while driving (auto-sampled every
        // metre, stopped at the last position), reduced and saved as a reference line of the
        // field, comes back from the field file with its length.
        [Fact]
        public void RecordedLineIsSavedToTheField()
        {
            string file = Tests.Field.FieldTests.NewFieldFile("Line");
            try
            {
                var recorder = new LineRecorder();
                recorder.Start();
                for (int i = 0; i <= 60; i++)
                {
                    var g = new Geodetic();
                    g.FromDegrees(52.1 + i * 0.00001, 5.2, 10);   // about 1.11 m north each step
                    recorder.Update(g);
                    if (recorder.SampleDistance > 1.0f) recorder.Add();
                }
                recorder.Add();
                recorder.Stop();
                Geodetic[] line = CrsDefs.DouglasPeuckerReduction(recorder.GetCoordinates(), 0.000001);

                var field = new FieldObject();
                field.Load(file);
                field.SaveLine(line, true, 3f, "Jan");

                var back = new FieldObject();
                back.Load(file);
                back.LoadReferenceLines();
                Assert.Single(back.ReferenceLines);
                Assert.Equal(2, back.ReferenceLines[0].Coordinates.Length);
                Assert.Equal(66.7, back.ReferenceLineLengths[0], 0);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
