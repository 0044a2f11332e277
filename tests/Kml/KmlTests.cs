/*
 * Builds a KML document holding a field folder (timestamp, point and line placemarks) and an
 * operations folder. It serializes the document under a German culture and checks the XML through
 * XPath queries, parsing in English. Read turns a geKML's serialized bytes into an XmlDocument,
 * and C makes coordinates that all share an altitude of 12.5. The asserts pin the element names,
 * attribute positions and invariant number format that readers of this KML rely on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Mivatix.Kml;
using Xunit;

namespace Tests.Kml
{
    public class KmlTests
    {
        /// <summary>
        /// Loads the bytes from ToKML into a DOM so each assertion can query the output with XPath.
        /// </summary>
        static XmlDocument Read(geKML kml)
        {
            var doc = new XmlDocument();
            doc.Load(new MemoryStream(kml.ToKML()));
            return doc;
        }

        /// <summary>
        /// Every coordinate gets altitude 12.5, so each parsed tuple ends in 12.5.
        /// </summary>
        static geCoordinates C(double lat, double lon) => new geCoordinates(new geAngle90(lat), new geAngle180(lon), 12.5f);

        // Written in German (decimal comma), read back in English with the readers' own XPaths
        // (010 FieldObject.Load/LoadReferenceLines, 019 OperationInfo.Load).
        [Fact]
        public void FieldAndOperationReadBackThroughTheReadersPaths()
        {
            var created = new DateTime(2020, 5, 17, 14, 30, 15);
            var field = new geFolder { Name = "field", Snippet = "North", Creator = "Jan", TimePrimitive = new geTimeStamp(new geDateTime { dateTime = created }) { ID = "0" } };
            field.Features.Add(new gePlacemark { ID = "0", Name = "Reference point", Geometry = new gePoint(C(52.25, -5.125)) });
            field.Features.Add(new gePlacemark { ID = "1", Geometry = new geLineString(new List<geCoordinates> { C(52.5, 5.75), C(-33.125, 151.5) }) });
            var op = new geOperation { ID = "1", Name = "GUIDANCE LINE", OperationMode = geOperationModeEnum.Spiral, Offset = -1.5f, SprayerOffsets = new[] { 0.5f, 2.25f }, SwathLimit = -3 };
            op.ReferenceIds.Add(1);
            op.WorkWidth = new geWorkWidth { Machine = 3.5f, Sprayer = 21.5f, Pattern = new gePattern { Enabled = true, PathLeft = 0.25f, PathRight = 0.75f, LanesToFirst = 2, LanesInBetween = 4 } };
            op.Headlands.Add(new geHeadland { ReferenceId = 1, Distance = 12.5f });
            var ops = new geFolder { Name = "operations" };
            ops.Features.Add(op);
            var document = new geDocument();
            document.Features.Add(field);
            document.Features.Add(ops);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            XmlDocument xd, single;
            try
            {
                // Culture-sensitive formatting under de-DE writes 1.5 as "1,5", so the later
                // string asserts such as "-1.5" hold only if serialization ignores the current
                // culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                xd = Read(new geKML(document));
                single = Read(new geKML(op));
                // The timestamp is parsed under en-US, as a reader on another culture would parse
                // it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Assert.Equal("North", xd.SelectSingleNode("/kml/Document/Folder[name='field']/snippet").InnerText);
                Assert.Equal(created, DateTime.Parse(xd.SelectSingleNode("//Folder/TimeStamp[@id='0']/when").InnerText));
            }
            finally
            {
                // Restores the thread culture even on failure, so later tests on this thread are
                // not affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            XmlNode nd = xd.SelectSingleNode("//Folder/Placemark[@id='0']");
            Assert.Equal(new[] { 52.25, -5.125, 12.5 }, geCoordinates.ParseTuple(nd.SelectSingleNode("//Point/coordinates").InnerText));
            XmlNodeList nodes = xd.SelectNodes("//Folder[name='field']/Placemark");
            // nodes[1] is the line-string placemark, and its first attribute holds its id 1.
            Assert.Equal(1, int.Parse(nodes[1].Attributes[0].InnerText));
            string[] tuple = nodes[1].SelectSingleNode("LineString/coordinates").InnerText.Split(' ');
            // Two points were written, so splitting on spaces gives two tuples; the second is the
            // southern-hemisphere point with altitude 12.5.
            Assert.Equal(new[] { -33.125, 151.5, 12.5 }, geCoordinates.ParseTuple(tuple[1]));
            Assert.Equal(2, tuple.Length);

            Assert.NotNull(single.SelectSingleNode("/kml/Operation"));
            XmlNode o = xd.SelectSingleNode(string.Format("//Operation[@id=\"{0}\"]", 1));
            Assert.Equal("1", o.Attributes[0].InnerText);
            // The mode is written as its integer value and cast back to the enum here.
            Assert.Equal(geOperationModeEnum.Spiral, (geOperationModeEnum)int.Parse(o.SelectSingleNode("operationMode").InnerText));
            Assert.Equal("1", o.SelectSingleNode("referenceId").InnerText);
            Assert.Equal("-1.5", o.SelectSingleNode("offset").InnerText);
            Assert.Equal("0.5 2.25", o.SelectSingleNode("sprayerOffset").InnerText);
            Assert.Equal("-3", o.SelectSingleNode("SwathLimit").InnerText);
            Assert.Equal("3.5", o.SelectSingleNode("WorkWidth/machine").Attributes[0].InnerText);
            Assert.Equal("21.5", o.SelectSingleNode("WorkWidth/sprayer").Attributes[0].InnerText);
            var pattern = (XmlElement)o.SelectSingleNode("WorkWidth/Pattern");
            // The Pattern attributes A to D carry PathLeft, PathRight, LanesToFirst and
            // LanesInBetween, in that order.
            Assert.Equal(new[] { "0.25", "0.75", "2", "4" }, new[] { pattern.GetAttribute("A"), pattern.GetAttribute("B"), pattern.GetAttribute("C"), pattern.GetAttribute("D") });
            // Headland stores its reference id in A and its distance in B.
            Assert.Equal("12.5", ((XmlElement)xd.SelectSingleNode("//Document/Folder/Operation/Headland[@A='1']")).GetAttribute("B"));
        }
    }
}
