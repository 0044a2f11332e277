using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Mivatix.Crs;

namespace ObroRix.Classes
{
    /// <summary>
    /// The drain levelling reference of the Controller's OrDrainage: a base point, an orientation
    /// (radians, 0 along +Y, clockwise, as CrsDefs.LineHeading), the reference height at the base
    /// point, a user offset on it and one slope in percent along the orientation. It gives the
    /// desired drain height under the current position and the difference with the actual height.
    /// </summary>
    public class DrainageReference
    {
        private readonly Func<Cartesian> currentPosition;

        public DrainageReference(Func<Cartesian> position)
        {
            currentPosition = position;
        }

        public bool Initialized { get; private set; }
        public Cartesian BasePoint { get; private set; }
        public float Orientation { get; private set; }
        public float ReferenceHeight { get; private set; }
        public float UserOffset { get; set; }
        public float Slope { get; set; }
        public float LengthThreshold { get; set; }
        public bool LinkToOperationMode { get; set; }

        public void Initialize(Cartesian basePoint, float orientation, float height, float userOffset)
        {
            BasePoint = basePoint;
            Orientation = orientation;
            ReferenceHeight = height;
            UserOffset = userOffset;
            Initialized = true;
        }

        /// <summary>
        /// The current position from the base point: X to the right of the baseline, Y along it.
        /// </summary>
        public PointF BaselineOffset
        {
            get
            {
                Cartesian p = currentPosition();
                double dx = p.X - BasePoint.X, dy = p.Y - BasePoint.Y;
                return new PointF((float)(dx * Math.Cos(Orientation) - dy * Math.Sin(Orientation)),
                    (float)(dx * Math.Sin(Orientation) + dy * Math.Cos(Orientation)));
            }
        }

        public float ActualHeight
        {
            get { return (float)currentPosition().Z; }
        }

        public float DesiredHeight
        {
            get { return ReferenceHeight + UserOffset + Slope * BaselineOffset.Y / 100f; }
        }

        /// <summary>Actual minus desired height: positive when above the drain line.</summary>
        public float HeightDifference
        {
            get { return Initialized ? ActualHeight - DesiredHeight : 0f; }
        }

        /// <summary>
        /// The reference as the field file's leveling folder holds it (its children, with the
        /// folder's name, are copied into the folder).
        /// </summary>
        public XmlNode Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement folder = doc.CreateElement("Folder");
            add(folder, "name", "leveling");
            add(folder, "X", BasePoint.X);
            add(folder, "Y", BasePoint.Y);
            add(folder, "Z", BasePoint.Z);
            add(folder, "Orientation", Orientation);
            add(folder, "ReferenceHeight", ReferenceHeight);
            add(folder, "UserOffset", UserOffset);
            add(folder, "Slope", Slope);
            add(folder, "LengthThreshold", LengthThreshold);
            add(folder, "LinkToOperationMode", LinkToOperationMode ? 1 : 0);
            doc.AppendChild(folder);
            return folder;
        }

        public void Load(XmlNode node)
        {
            Cartesian p = new Cartesian();
            p.X = read(node, "X");
            p.Y = read(node, "Y");
            p.Z = read(node, "Z");
            Initialize(p, (float)read(node, "Orientation"), (float)read(node, "ReferenceHeight"), (float)read(node, "UserOffset"));
            Slope = (float)read(node, "Slope");
            LengthThreshold = (float)read(node, "LengthThreshold");
            LinkToOperationMode = read(node, "LinkToOperationMode") != 0;
        }

        private static void add(XmlElement parent, string name, double value)
        {
            add(parent, name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private static void add(XmlElement parent, string name, string value)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = value;
            parent.AppendChild(e);
        }

        private static double read(XmlNode node, string name)
        {
            XmlNode n = node.SelectSingleNode(name);
            return n == null ? 0 : double.Parse(n.InnerText, CultureInfo.InvariantCulture);
        }
    }
}
