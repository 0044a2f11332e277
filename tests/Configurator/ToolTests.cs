/*
 * Drives three converter forms by reflection, setting their private fields and calling their
 * private handlers and worker methods directly instead of clicking through them. Each test writes
 * its input into a new temporary folder, converts it there, and reads the result back with a
 * library reader: FieldObject for the AB line KML, ShapeFile for the points, and XmlDocument for
 * the overlap KML.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mivatix.Crs;
using Mivatix.Field;
using Mivatix.Shp;
using ObroRix.Configurator.Forms;
using Xunit;

public class ToolTests
{
    /// <summary>
    /// Looks up a non-public instance method by name and invokes it with the given arguments. An
    /// unknown name gives a null method and so a NullReferenceException. The click handlers are
    /// called with two arguments, because a single null would bind as a null params array rather
    /// than as one null argument.
    /// </summary>
    static object Call(object form, string method, params object[] args) =>
        form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    [Fact]
    public void XmlToKmlWritesAShiftedAbLineThatFieldObjectReadsBack()
    {
        // The "N" format gives 32 hex digits without hyphens, so every run gets its own folder.
        string dir = Path.Combine(Path.GetTempPath(), "xml2kml" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // One line with an ABShift of 3; the check at the end measures the written B point against
        // this unshifted B.
        File.WriteAllText(Path.Combine(dir, "ab.xml"), "<ABLines><AB-line><ID>7</ID><Name>North</Name><Created>2020-05-17T14:30:15</Created>" +
            "<Owner>Jan</Owner><ABShift>3</ABShift><A><Latitude>52.1</Latitude><Longitude>5.2</Longitude></A><B><Latitude>52.101</Latitude><Longitude>5.2013</Longitude></B></AB-line></ABLines>");
        using (var form = new frmXmlToKml())
        {
            // What btnConvert2_Click does before its worker runs, and the worker's job.
            typeof(frmXmlToKml).GetField("abPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dir);
            // The list is created from the private field's own type, so it needs a public
            // parameterless constructor, and it is handled only through IList.
            var refLines = (IList)Activator.CreateInstance(typeof(frmXmlToKml).GetField("refLines", BindingFlags.NonPublic | BindingFlags.Instance).FieldType);
            typeof(frmXmlToKml).GetField("refLines", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, refLines);
            // The folder and the list must be set before the lines are loaded, and the lines
            // loaded before the conversion runs.
            Call(form, "loadStraightLines", refLines);
            // The worker is never started, so the conversion runs on the test thread;
            // WorkerReportsProgress is set because ReportProgress throws when it is false.
            Call(form, "ConvertABLinesWithoutOperations", new BackgroundWorker { WorkerReportsProgress = true });
        }
        var field = new FieldObject();
        // Index 0 throws if the conversion wrote no KML file.
        field.Load(Directory.GetFiles(dir, "*.kml")[0]);
        field.LoadReferenceLines();
        Assert.Equal("North", field.Name);
        Assert.Equal("Jan", field.Creator);
        Assert.Single(field.ReferenceLines);
        var b = new Geodetic { Latitude = 52.101, Longitude = 5.2013 };
        // Coordinates[1] is the B end; the range accepts 3 m plus or minus 5 cm.
        Assert.InRange(CrsDefs.Distance2D(field.ReferenceLines[0].Coordinates[1], b), 2.95, 3.05); // shifted 3 m
        Directory.Delete(dir, true);
    }

    // Tools, Convert, Diagnostic data: browse a file on a long path (shown shortened), convert its logs to a points shapefile.
    [Fact]
    public void BinConverterTakesALongPathAndWritesTheXmlLogsAsPoints()
    {
        // The long folder name makes the path too wide for the text box, which is why txtFile is
        // expected to show "/.../crop.xml".
        string dir = Path.Combine(Path.GetTempPath(), "a folder with a name longer than the box" + Guid.NewGuid().ToString("N"));
        string xml = Path.Combine(dir, "crop.xml");
        Directory.CreateDirectory(dir);
        File.WriteAllText(xml, "<registration><log>0;X;20200517;143015.0;52.1;N;5.2;E;10;9;4;8.5;45</log>" +
            "<log>1;X;20200517;143016.0;52.1001;N;5.2002;E;10;9;4;8.5;45</log></registration>");
        using (var form = new frmBinConverter())
        using (var answer = new Timer { Interval = 200 })
        {
            // The file dialog gets the file typed in and opened; the message box is closed.
            answer.Tick += (s, e) =>
            {
                // The list is copied with ToArray because closing a form changes
                // Application.OpenForms during the loop. A modal form with an editable combo box
                // gets the path typed and its accept button clicked; any other modal form is
                // closed.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle != ComboBoxStyle.DropDownList);
                    if (name == null) f.Close();
                    else { name.Text = xml; ((Button)f.AcceptButton).PerformClick(); }
                }
            };
            // The timer is started first because btnBrowse_Click does not return until its dialog
            // is closed.
            answer.Start();
            Call(form, "btnBrowse_Click", null, EventArgs.Empty);
            Assert.Equal("/.../crop.xml", form.Controls.Find("txtFile", true)[0].Text);
            ((ComboBox)form.Controls.Find("cmbOutput", true)[0]).SelectedIndex = 1; // XML to points SHP
            Call(form, "btnConvert_Click", null, EventArgs.Empty);
        }
        var shp = new ShapeFile();
        shp.Load(Path.Combine(dir, "crop.shp"));
        // Each point gives X before Y, so the longitudes 5.2 and 5.2002 come before the latitudes.
        Assert.Equal(new[] { 5.2, 52.1, 5.2002, 52.1001 }, shp.Points.SelectMany(p => new[] { p.X, p.Y }));
        Directory.Delete(dir, true);
    }

    // Tools, Convert, Overlap to KML: at 0% transparency the polygons are written fully opaque
    // (alpha ff, in Google Earth's aabbggrr order; the colour box starts yellow).
    [Fact]
    public void OverlapToKmlWritesOpaquePolygonsAtZeroTransparency()
    {
        string dir = Path.Combine(Path.GetTempPath(), "overlap2kml" + Guid.NewGuid().ToString("N"));
        string xml = Path.Combine(dir, "overlap.xml");
        Directory.CreateDirectory(dir);
        File.WriteAllText(xml, "<scu><reference/><polygon><coordsLeft>0.0913,0.9094 0.0914,0.9094 </coordsLeft>" +
            "<coordsRight>0.0913,0.9095 0.0914,0.9095 </coordsRight></polygon></scu>");
        using (var form = new frmOverlapToKml())
        {
            // What btnBrowse_Click keeps of the file chosen.
            typeof(frmOverlapToKml).GetField("sourceFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, xml);
            // The file name without extension decides the output, which is read back as
            // overlap.kml in the source folder.
            typeof(frmOverlapToKml).GetField("fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "overlap");
            ((NumericUpDown)form.Controls.Find("numTransparency", true)[0]).Value = 0;
            Call(form, "btnConvert_Click", null, EventArgs.Empty);
        }
        var kml = new System.Xml.XmlDocument();
        kml.Load(Path.Combine(dir, "overlap.kml"));
        Assert.Equal("ff00ffff", kml.SelectSingleNode("//PolyStyle/color").InnerText);
        Directory.Delete(dir, true);
    }
}
