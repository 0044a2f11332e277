using System;
using System.Globalization;
using System.Xml;
using Mivatix.Crs;

namespace ObroRix.Classes
{
    /// <summary>
    /// The grading (laser) plane of the Controller's OrGrader: a base point, an orientation
    /// (radians, 0 along +Y, clockwise), the reference height at the base point and two slopes in
    /// percent, Slope1 along the orientation and Slope2 across it (positive to the right). It gives
    /// the desired height of the plane under the current position and the difference with the
    /// actual height there.
    /// </summary>
    public class LevelingPlane
    {
        private readonly Func<Cartesian> currentPosition;

        public LevelingPlane(Func<Cartesian> position)
        {
            currentPosition = position;
        }

        public bool Initialized { get; private set; }
        public Cartesian BasePoint { get; private set; }
        public float Orientation { get; private set; }
        public float ReferenceHeight { get; set; }
        public float Slope1 { get; set; }
        public float Slope2 { get; set; }

        public void Initialize(Cartesian basePoint, float orientation, float height)
        {
            BasePoint = basePoint;
            Orientation = orientation;
            ReferenceHeight = height;
            Initialized = true;
        }

        /// <summary>Signed distance along the orientation from the line across it through the base point.</summary>
        public float DistanceToBaseLine1
        {
            get
            {
                Cartesian p = currentPosition();
                return (float)((p.X - BasePoint.X) * Math.Sin(Orientation) + (p.Y - BasePoint.Y) * Math.Cos(Orientation));
            }
        }

        /// <summary>Signed distance to the right of the line along the orientation through the base point.</summary>
        public float DistanceToBaseLine2
        {
            get
            {
                Cartesian p = currentPosition();
                return (float)((p.X - BasePoint.X) * Math.Cos(Orientation) - (p.Y - BasePoint.Y) * Math.Sin(Orientation));
            }
        }

        public float ActualHeight
        {
            get { return (float)currentPosition().Z; }
        }

        public virtual float DesiredHeight
        {
            get { return ReferenceHeight + (Slope1 * DistanceToBaseLine1 + Slope2 * DistanceToBaseLine2) / 100f; }
        }

        /// <summary>Actual minus desired height: positive when above the plane.</summary>
        public float HeightDifference
        {
            get { return Initialized ? ActualHeight - DesiredHeight : 0f; }
        }

        /// <summary>
        /// The plane as the field file's leveling folder holds it (its children, with the folder's
        /// name, are copied into the folder).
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
            saveSettings(folder);
            doc.AppendChild(folder);
            return folder;
        }

        /// <summary>The slopes, after the base point, orientation and height.</summary>
        protected virtual void saveSettings(XmlElement folder)
        {
            add(folder, "Slope1", Slope1);
            add(folder, "Slope2", Slope2);
        }

        public void Load(XmlNode node)
        {
            Cartesian p = new Cartesian();
            p.X = read(node, "X");
            p.Y = read(node, "Y");
            p.Z = read(node, "Z");
            Initialize(p, (float)read(node, "Orientation"), (float)read(node, "ReferenceHeight"));
            loadSettings(node);
        }

        protected virtual void loadSettings(XmlNode node)
        {
            Slope1 = (float)read(node, "Slope1");
            Slope2 = (float)read(node, "Slope2");
        }

        protected static void add(XmlElement parent, string name, double value)
        {
            add(parent, name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        private static void add(XmlElement parent, string name, string value)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = value;
            parent.AppendChild(e);
        }

        protected static double read(XmlNode node, string name)
        {
            XmlNode n = node.SelectSingleNode(name);
            return n == null ? 0 : double.Parse(n.InnerText, CultureInfo.InvariantCulture);
        }
    }
}
