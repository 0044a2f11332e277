using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Reg;
using ObroRix;
using ObroRix.Forms;
using ObroRix.UserControls;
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

    /// <summary>
    /// The FIELD and REG screens in a started ObroRix, on a copy of the sample settings and fields.
    /// </summary>
    [Collection("MIVATIX_ROOT")]
    public partial class FieldScreenControllerTests : SampleSettingsRoot
    {
        readonly Controller controller = new Controller();
        readonly string sample;

        public FieldScreenControllerTests()
        {
            sample = Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DataFolder.Fields), "sample.kml");
            Assert.True(controller.Start(new frmSplash(controller)));
        }

        public override void Dispose()
        {
            base.Dispose();
            controller.OrDAC?.Stop();
            controller.OrNmeaOutput?.Terminate();
            foreach (Form f in Application.OpenForms.OfType<frmMain>().ToArray()) f.Hide();
        }

        // ucCreateOperation's Ready: the operation is written into the chosen field's file and
        // reads back with its name and the machine's work width.
        [Fact]
        public void NewOperationIsSavedInTheField()
        {
            var screen = new ucCreateOperation(controller);
            ((TextBox)typeof(ucCreateOperation).GetField("txtName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).Text = "Rolling";
            Assert.True(screen.L2_MouseUp());

            var back = new OperationInfo();
            back.Load(sample, 1);
            Assert.Equal("Rolling", back.Name);
            Assert.Equal(controller.OrSettings.ActiveMachine.Workwidth.Machine, back.MachineWidth);
            Assert.Equal(FieldType.Curve, back.OperationMode);
        }

        // ucPoint lists the active field's points: confirming an operation loads them and marks
        // each on the map.
        [Fact]
        public void ConfirmedOperationLoadsTheFieldsPoints()
        {
            var field = new FieldObject();
            field.Load(sample);
            var well = new Geodetic();
            well.FromDegrees(52.81, 5.0075, 43);
            field.PointsOfInterest = new System.Collections.Generic.List<PointObject> { new PointObject("POI") { ID = 7, Name = "Well", ColorName = "Red", CoordinateLLA = well } };
            field.SavePointsOfInterest();
            controller.OrFields.ActiveField = field;
            controller.OrFields.ActiveOperation.Confirm();
            Assert.Equal("Well", controller.OrFields.ActiveField.PointsOfInterest.Single().Name);
            Assert.Single(controller.OrOpenGL.PoiMarkers);
        }

        // frmMain's restore at start reads the last operation: confirming one records it.
        [Fact]
        public void ConfirmedOperationIsTheLastOperation()
        {
            controller.OrFields.ActiveField.Load(sample);
            controller.OrFields.ActiveOperation.ID = 3;
            controller.OrFields.ActiveOperation.Confirm();
            Assert.Equal(sample, controller.OrSettings.ActiveUser.LastField);
            Assert.Equal(3, controller.OrSettings.ActiveUser.LastOperationId);
        }

        // ucLoadOperation makes the operation ids of the chosen field unique before it lists them:
        // with ids 4, 3, 3 the second 3 must not become the 4 that the first operation holds, and
        // the field file keeps one id per operation.
        [Fact]
        public void DuplicateOperationIdsOfAFieldAreMadeUnique()
        {
            File.WriteAllText(sample, File.ReadAllText(sample).Replace("</Document>",
                "<Folder><name>operations</name><Operation id=\"4\"><name>Rolling</name></Operation>" +
                "<Operation id=\"3\"><name>Seeding</name></Operation><Operation id=\"3\"><name>Spraying</name></Operation></Folder></Document>"));
            var doc = new XmlDocument();
            doc.Load(sample);
            using (var screen = new ucLoadOperation(controller))
                typeof(ucLoadOperation).GetMethod("validateOperationIds", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { doc, sample });

            var back = new XmlDocument();
            back.Load(sample);
            string[] ids = back.SelectNodes("//Operation/@id").Cast<XmlNode>().Select(a => a.Value).ToArray();
            Assert.Equal(3, ids.Distinct().Count());
        }

        // ucHeightMap asks msgStartNewHeightMap: Yes starts a new map, the samples recorded before in
        // the field's height file are dropped.
        [Fact]
        public void YesOnTheHeightMapQuestionStartsANewMap()
        {
            var field = new FieldObject();
            field.Load(sample);
            controller.OrFields.ActiveField = field;
            string heights = Path.ChangeExtension(sample, "hgt");
            File.WriteAllText(heights, "52.810000000 5.007500000 43.000\n");
            using (var yes = new Timer { Interval = 200 })
            using (var screen = new ucHeightMap(controller))
            {
                yes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.DialogResult = DialogResult.Yes; };
                yes.Start();
                typeof(ucHeightMap).GetMethod("loadHeightMap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, null);
            }
            Assert.Equal("", File.ReadAllText(heights));
        }
    }
}
