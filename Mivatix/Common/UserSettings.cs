/*
 * The operator's preferences are public fields whose initializers are the defaults a new instance
 * starts with. Coverage options sit in a nested CoverageSettings object. Its Color field is left
 * out of XML serialization and is carried instead as an ARGB integer through a property.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace Mivatix.Common
{
    /// <summary>
    /// The settings of the operator (user.xml): language, look, units and what is restored.
    /// </summary>
    public class UserSettings
    {
        public string Name = "";
        public Language Language;
        public InterfaceTheme Theme;
        public KeyboardAlphabet Alphabet;
        public bool ImperialSystem;
        public int UtcOffset;
        public bool Nightview;
        public bool Topview;
        public bool HideHUD;
        public bool BasicOpMode;
        public byte Brightness = 100;
        public byte Volume = 100;
        public int Zoom2D;
        public int Zoom3D;
        public float LightBarScale = 0.1f;
        public float UserShift;
        public SortMethod FieldSorting;
        public SortMethod OperationSorting;
        public SortMethod MapSorting;
        public bool AutoRestoreOperation = true;
        public string LastField = "";
        public int LastOperationId;
        public float HeadlandDistance;
        public bool PoiBeep;
        public float PoiWarningDistance = 50;
        public int ElevationMask = 10;
        public double MinimumReflineLength = 10;
        public bool ActivateSteeringInReverse;
        public bool DisablePointReductionInLineRecorder;
        /// <summary>
        /// Created here so that a new instance always has a Coverage object to read and set.
        /// </summary>
        public CoverageSettings Coverage = new CoverageSettings();
    }

    public class CoverageSettings
    {
        public AutomationType Trigger;
        public int MarkerSize = 1;
        public bool UseDirection;
        /// <summary>
        /// XmlIgnore keeps the Color struct out of the XML; its value is stored through
        /// AlternatingColorArgb instead.
        /// </summary>
        [XmlIgnore] public Color AlternatingColor = Color.Yellow;

        // AlternatingColor as an ARGB number in the file.
        public int AlternatingColorArgb
        {
            get { return AlternatingColor.ToArgb(); }
            // FromArgb keeps all four channels, alpha included. It gives an unnamed Color, so a
            // value read back has the same ARGB number as Color.Yellow but is not the named
            // colour.
            set { AlternatingColor = Color.FromArgb(value); }
        }
    }
}
