using System;
using System.Drawing;
using System.Xml;
using Mivatix.Crs;

namespace ObroRix.Classes
{
    /// <summary>
    /// The drain levelling reference of the Controller's OrDrainage: a leveling plane with one
    /// slope in percent along the orientation (Slope1, none across it) and a user offset on the
    /// reference height. It gives the desired drain height under the current position and the
    /// difference with the actual height.
    /// </summary>
    public class DrainageReference : LevelingPlane
    {
        public DrainageReference(Func<Cartesian> position) : base(position)
        {
        }

        public float UserOffset { get; set; }
        public float LengthThreshold { get; set; }
        public bool LinkToOperationMode { get; set; }

        public float Slope
        {
            get { return Slope1; }
            set { Slope1 = value; }
        }

        public void Initialize(Cartesian basePoint, float orientation, float height, float userOffset)
        {
            Initialize(basePoint, orientation, height);
            UserOffset = userOffset;
        }

        /// <summary>
        /// The current position from the base point: X to the right of the baseline, Y along it.
        /// </summary>
        public PointF BaselineOffset
        {
            get { return new PointF(DistanceToBaseLine2, DistanceToBaseLine1); }
        }

        public override float DesiredHeight
        {
            get { return base.DesiredHeight + UserOffset; }
        }

        protected override void saveSettings(XmlElement folder)
        {
            add(folder, "UserOffset", UserOffset);
            add(folder, "Slope", Slope);
            add(folder, "LengthThreshold", LengthThreshold);
            add(folder, "LinkToOperationMode", LinkToOperationMode ? 1 : 0);
        }

        protected override void loadSettings(XmlNode node)
        {
            UserOffset = (float)read(node, "UserOffset");
            Slope = (float)read(node, "Slope");
            LengthThreshold = (float)read(node, "LengthThreshold");
            LinkToOperationMode = read(node, "LinkToOperationMode") != 0;
        }
    }
}
