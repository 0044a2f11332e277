/*
 * Fills a value type from the child elements of an XML element. Each child's lowercased tag picks
 * the field and unknown tags are skipped. The creation time must match yyyyMMdd_HHmm in the
 * invariant culture, or ParseExact throws. Centroid text goes through FromTuple. DistanceTo can
 * only be changed through SetDistanceTo.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Mivatix.Scu
{
  public struct Boundary
  {
    public string   Name;
    public string   Guid;
    public DateTime Created;
    public double[] Centroid;

    public float DistanceTo { get; private set; }
    public void SetDistanceTo(float d)
    {
      DistanceTo = d;
    }
    public void Load(XmlElement node)
    {
      for (var i = 0; i < node.ChildNodes.Count; i++)
      {
        var attribute = node.ChildNodes[i].Name.ToLower();
        var value = node.ChildNodes[i].InnerText;

        switch (attribute)
        {
          case "name":
            Name = value;
            break;

          case "guid":
            Guid = value;
            break;

          case "created":
            Created = DateTime.ParseExact(value, "yyyyMMdd_HHmm", CultureInfo.InvariantCulture);
            break;

          case "centroid":
            Centroid = FromTuple(value);
            break;
        }
      }
    }
    /// <summary>
    /// Splits on commas and swaps the first two parts, so "a,b" gives { b, a }. Fewer than two
    /// parts makes data[1] throw; any parts past the second are ignored.
    /// </summary>
    private double[] FromTuple(string text)
    {
      var v = new double[2];
      var data = text.Split(',');
      v[0] = double.Parse(data[1], CultureInfo.InvariantCulture);
      v[1] = double.Parse(data[0], CultureInfo.InvariantCulture);
      return v;
    }
  }
}
