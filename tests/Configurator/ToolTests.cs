using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Mivatix.Crs;
using Mivatix.Field;
using ObroRix.Configurator.Forms;
using Xunit;

public class ToolTests
{
    static object Call(object form, string method, params object[] args) =>
        form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    [Fact]
    public void XmlToKmlWritesAnAbLineThatFieldObjectReadsBack()
    {
        string dir = Path.Combine(Path.GetTempPath(), "xml2kml" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "ab.xml"), "<ABLines><AB-line><ID>7</ID><Name>North</Name><Created>2020-05-17T14:30:15</Created>" +
            "<Owner>Jan</Owner><A><Latitude>52.1</Latitude><Longitude>5.2</Longitude></A><B><Latitude>52.101</Latitude><Longitude>5.2013</Longitude></B></AB-line></ABLines>");
        using (var form = new frmXmlToKml())
        {
            // What btnConvert2_Click does before its worker runs, and the worker's job.
            typeof(frmXmlToKml).GetField("abPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dir);
            var refLines = (IList)Activator.CreateInstance(typeof(frmXmlToKml).GetField("refLines", BindingFlags.NonPublic | BindingFlags.Instance).FieldType);
            typeof(frmXmlToKml).GetField("refLines", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, refLines);
            Call(form, "loadStraightLines", refLines);
            Call(form, "ConvertABLinesWithoutOperations", new BackgroundWorker { WorkerReportsProgress = true });
        }
        var field = new FieldObject();
        field.Load(Directory.GetFiles(dir, "*.kml")[0]);
        field.LoadReferenceLines();
        Assert.Equal("North", field.Name);
        Assert.Equal("Jan", field.Creator);
        Assert.Single(field.ReferenceLines);
        var b = new Geodetic { Latitude = 52.101, Longitude = 5.2013 };
        Assert.True(CrsDefs.Distance2D(field.ReferenceLines[0].Coordinates[1], b) < 0.01);
        Directory.Delete(dir, true);
    }
}
