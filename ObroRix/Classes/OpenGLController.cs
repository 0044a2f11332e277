/*
 * Draws a vehicle guidance view with OpenTK's fixed-function OpenGL: field lines, swaths,
 * coverage, section-control overlaps, markers, the vehicle and its implements, and a pixel-space
 * HUD of gauges and text. The host calls Initialize once a GL context exists. UpdateScene then
 * copies vehicle, navigation and section state from the Controller into the glPos values, swath
 * extensions, coverage and the camera, and RenderScene draws only when an update has flagged a new
 * frame. Callers feed data through the Add, Set, Clear and section-controller event members, and
 * the collections shared with drawing are guarded by dedicated lock objects or by the lists'
 * SyncRoot. Camera and projection state (top view, zoom extend, zoom percentages, pan) changes
 * through properties and the Zoom methods, and Terminate writes it back to the active user's
 * settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Text;
using Mivatix;
using Mivatix.Cov;
using Mivatix.Crs;
using Mivatix.Common;
using Mivatix.Field;
using Mivatix.Gfx;
using Mivatix.Nav;
using Mivatix.Scu;
using PointF = System.Drawing.PointF;

namespace ObroRix.Classes
{
    #region OpenGL
    /// <summary>
    /// Most members read lists and GL objects that Initialize creates, so Initialize must run after
    /// construction and before UpdateScene, RenderScene or the Add and Draw members; the loaded
    /// flag makes UpdateScene, RenderScene and SetupViewport return early until then.
    /// </summary>
    public class OpenGLController
    {
        #region [c]onstants
        /// <summary>
        /// Half-widths in world units of the square ground grids built by CalcGrid. GRIDSIZE_100
        /// also caps both zoom percentages at 100, and GRIDSIZE_40 is the multiplier for the 2D
        /// camera height in ZoomIn and ZoomOut.
        /// </summary>
        private const int GRIDSIZE_40 = 40;
        private const int GRIDSIZE_50 = 50;
        private const int GRIDSIZE_100 = 100;
        private const int MAX_ZOOM_2D = 50;
        /// <summary>
        /// Its value 10 is also used outside zooming: as the minimum HUD height in DrawSprayerHud,
        /// and as the upper loop bound and the 10-unit spacing of the laser slope markers.
        /// </summary>
        private const int MIN_ZOOM_2D = 10;
        #endregion

        #region [v]ariables
        // controller
        readonly private Controller _controller;

		// polygons
		public List<glPolygon> PolygonList;
        public List<glPolyline> PolylineList;
        public List<glSwath> SwathList;
        public List<glSwath> SprayerSwathList;
		public List<glPolyline> HeadlandList;
		public List<glPolyline> PartFieldList;
        /// <summary>
        /// Updated by UpdateScene only when the GPS is multi-antenna: from the tractor's auxiliary
        /// NRP on a fixed frame, otherwise from the rear implement NRP with its own autosteer
        /// state.
        /// </summary>
        public glPos GLPos_Aux1;
        /// <summary>
        /// Refreshed by UpdateScene from the tractor NRP, or from the rear implement NRP when
        /// guidance is implement-only. Z is always 0, roll goes in orientation.Y and yaw in radians
        /// in orientation.Z.
        /// </summary>
        public glPos GLPos_Main;
        public List<glPlot> MiniGisPlots;

        // values for guidance
		public float GLHeading;
        public float GLSpeed;
        /// <summary>
        /// Tracks the projection last loaded; SetOrthoView clears it and SetPerspectiveView sets
        /// it, and the ZoomExtend and TopView setters read it to avoid switching to the projection
        /// already in use.
        /// </summary>
        private bool isPerspective;
        /// <summary>
        /// Set only when MinimalInterface itself hid the layer or the HUD, so that turning
        /// MinimalInterface off restores what it hid and leaves alone anything hidden before.
        /// </summary>
        private bool unhideLayer;
        private bool unhideHud;

        #region mouse control
        // camera control
		private Matrix4 cameraMatrix;
		/// <summary>
		/// Flipped on every UpdateScene call; the scene is recomputed only on the calls that flip
		/// it to true, which is every second call.
		/// </summary>
		private bool _updateScene;
		/// <summary>
		/// Gate for RenderScene: set by UpdateScene after a full update and at the end of the
		/// swath-editing methods, cleared once a frame is drawn.
		/// </summary>
		private bool _renderScene;
		private bool _nightView;
		private bool _topView;
		private bool zoomExtend;
		/// <summary>
		/// Raised by ValidateSectionController so that the next RenderScene redoes the viewport and
		/// widens the 3D zoom range before drawing.
		/// </summary>
		private bool _setScuViewport;
        Color clearColor;
        Size windowSize;
		/// <summary>
		/// Zoom percentages in the range 0 to 100, moved in steps of 5 by ZoomIn and ZoomOut and
		/// persisted to the active user by Terminate.
		/// </summary>
		int percZoom2D;
		int percZoom3D;
		/// <summary>
		/// Final eye position, recomputed by updateCameraPosition as lookatPoint plus the rotated
		/// 2D or 3D offset.
		/// </summary>
		Vector3 camLocation;
        /// <summary>
        /// Camera offsets from the look-at point before rotation by the vehicle heading; the zoom
        /// methods rewrite Z for both and Y for the 3D one.
        /// </summary>
        public Vector3 camLocation2D;
        public Vector3 camLocation3D;
        Vector3 lookatPoint;
        /// <summary>
        /// Accumulated user pan in world units, subtracted from the vehicle location to get
        /// lookatPoint; Pan only changes it in top view and the TopView setter zeroes it when
        /// leaving top view.
        /// </summary>
        Vector3 panPoint;
        private readonly Vector3 up = Vector3.UnitZ;
        /// <summary>
        /// Zoom end points for the 3D camera: X is used as the camera height and Y as the camera's
        /// offset along Y, interpolated by percZoom3D.
        /// </summary>
        Point minZoom3D;
        Point maxZoom3D;
		#endregion

		#region grids
		/// <summary>
		/// Precomputed line-segment endpoints for the three ground grids, built once in Initialize
		/// and chosen by size in DrawGrid.
		/// </summary>
		PointF[] gridSize40;
		PointF[] gridSize50;
		PointF[] gridSize100;
		#endregion

        // swaths
        public PointF[] QPoints;
        /// <summary>
        /// A position in SwathList, not a swath number; -1 means no active swath, which makes
        /// extendSwathLine do nothing.
        /// </summary>
        int _activeSwathIndex;
        /// <summary>
        /// Position of the active swath in SprayerSwathList, or -1 for none; written only by
        /// SetActiveSprayerSwath under swathListLock.
        /// </summary>
        int _activeSprayerSwathIndex = -1;
        public glRaster raster;
        PloughSteering ps;
        PloughCanSteering psc;
        OnlandPloughSteering ops;

        // VRA
        public glPolyline ConnectorLine;
        glPolyline lineAcqPath;
		public float MeasurementOffset;
        public float CameraRotation;
        public PointF VehNavPos;
        public PointF VehNavPosProj;
        /// <summary>
        /// Raised by DisplayPointOfInterestWarning and lowered by DrawPoiWarning once poiTimeOut
        /// has passed.
        /// </summary>
        bool showPoiWarning;
        DateTime poiTimeOut;
        PointObject nearestPoi;
        /// <summary>
        /// Guards PoiMarkers between AddPointOfInterest and DrawPoiMarkers.
        /// </summary>
        readonly object poiLock = new object();

        // levelling
        bool showPloughText;
        bool showOnlandPloughText;
        /// <summary>
        /// Set each HUD pass by DrawPloughHud, DrawOnlandPloughHud and DrawLevelingHud, and read
        /// later in the same pass by DrawTextOverlay, so the gauge methods must run before the text
        /// overlay.
        /// </summary>
        bool showLevellingText;
        string levellingText;

		// controlled traffic farming
		int ploughActualWidth;
		int ploughDesiredWidth;

		// laserplane
		public bool ForceTrackListUpdate;
		PointF laserLocation;
		float laserOrientation;
		/// <summary>
		/// Frame counter cycling 0 to 9 that drives the blinking of the levelling arrows.
		/// </summary>
		int blinkingLevelIndicator;

		// guidance lines
		public bool ShowGuidanceLines;
        public List<glPolyline> GuidanceLineList;

        // minigis
        int miniGisPlotIndex1 = -1;
        /// <summary>
        /// Indexes into MiniGisPlots of the plot highlighted for instance 1 and instance 2, or -1
        /// when none is highlighted.
        /// </summary>
        int miniGisPlotIndex2 = -1;

        // overlay text
        bool hasVraText;
		/// <summary>
		/// False when building the matching QFont failed in Initialize; every text drawing path
		/// checks these flags before using the fonts.
		/// </summary>
		bool hasRasterText;
        QFont vraText;
		QFont rasterText;

        // controller overlay
        public List<glLocationMarker> LocationMarkers;
        public List<glLocationMarker> PoiMarkers;
        public List<glLocationMarker> LaserMarker;
		public List<glLocationMarker> SlopeMarkers;
        public glPolyline eventMarkers;
        public glContour contour;
        glPolyline sectionBorder;
        public bool DisplayBoomSections;
        public glLegenda legend;

        // line recorder
        public List<glPolyline> lineRecorder;

        // levelbar
        public glVerticalLedBar VerticalLedBar;

		// height map
		public glHeightMap2 heightMap;

		// coverage
		readonly glCoverage coverage;
		/// <summary>
		/// Guards the coverage object between updateCoverage and the coverage drawing in
		/// DrawWorldObjects.
		/// </summary>
		readonly object coverageLock = new object();
        /// <summary>
        /// Guards both SwathList and SprayerSwathList and the swath extension work; C# locks are
        /// reentrant, so the index lookups that take it again from inside a held lock do not block.
        /// </summary>
        readonly object swathListLock = new object();
        #endregion

        #region sectioncontrol
        bool flgDisplaySprayerHud;
        bool flgDisplaySectionOverlap;
		bool flgUpdateSectionController;
		/// <summary>
		/// One entry per boom section of the current section controller, in the same order as
		/// scu.Boom.Sections; updateSectionController copies positions and states into it.
		/// </summary>
		glBoomSection[] BoomSections;
        /// <summary>
        /// Live overlap polygons keyed by PolygonId, which grow with each PolygonUpdate and are
        /// removed on PolygonClose; StoredSectionOverlaps holds the completed polygons delivered by
        /// PolygonStore.
        /// </summary>
        List<glSectionOverlap> SectionOverlaps;
        List<glSectionOverlap> StoredSectionOverlaps;
        SectionController scu;
		readonly object sectionOverlapLock = new object();
        readonly object sectionStoredOverlapLock = new object();
        public double[] c = new double[3];
        #endregion

        #region [c]onstructor
        /// <summary>
        /// Creates only the position holders, event marker line, line recorder, height map and
        /// coverage. The lists, fonts and grids are created later by Initialize, and the active
        /// swath starts as none.
        /// </summary>
        public OpenGLController(Controller controller, Size windowSize)
		{
            _controller = controller;
            this.windowSize = windowSize;
			GLPos_Main = new glPos();
			GLPos_Aux1 = new glPos();
			eventMarkers = new glPolyline(Color.ForestGreen);
			lineRecorder = new List<glPolyline>();
			heightMap = new glHeightMap2();
			_activeSwathIndex = -1;
            coverage = new glCoverage();
            ActiveLayer = Layer.Overlap;
            Enabled = true;
		}
        #endregion

        #region methods
        #region general
        /// <summary>
        /// Sets GL blending, resets the camera, restores the user's zoom percentages, builds fonts,
        /// marker and geometry lists and grids, and sets loaded last so that the per-frame methods
        /// start working only after everything else exists.
        /// </summary>
        public void Initialize()
        {
            // antialias lines and points:
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            // Alpha blending is needed for the many semi-transparent colours (alpha below 255)
            // used by the HUD, markers and overlaps.
            GL.Enable(EnableCap.Blend);
            GL.Disable(EnableCap.Multisample);

			cameraMatrix = Matrix4.Identity;

            camLocation = new Vector3(-30, 10, 10);
            camLocation2D = new Vector3(0, -.1f, 10);
            camLocation3D = new Vector3(0, -10, 5);
            lookatPoint = new Vector3(0, 0, 0);

			// Zoom percentages come from the active user's settings and go back there in
			// Terminate.
			percZoom2D = _controller.OrSettings.ActiveUser.Zoom2D;
			percZoom3D = _controller.OrSettings.ActiveUser.Zoom3D;

            // Initial 3D zoom range; RenderScene widens it to (2, -3)..(20, -25) after a section
            // controller is validated.
            minZoom3D = new Point(3, -6);
            maxZoom3D = new Point(10, -25);

            // Stepping out and back in recomputes the camera offsets from the restored percentage.
            // Since _topView is still false here, only the 3D values change; a stored 100 ends at
            // 95 because the out step is clamped and the in step is not.
            ZoomOut();
            ZoomIn();

            // If the font cannot be created, the catch below only logs the error, hasVraText stays
            // false, and all text printed with vraText is skipped.
            Font f = new Font("Monospac821 BT", 12, FontStyle.Bold);
            try
            {
                vraText = new QFont(f, new QFontBuilderConfiguration(false));
                vraText.Options.Colour = new Color4(0.1f, 0.1f, 0.1f, 1f);
                vraText.Options.Monospacing = QFontMonospacing.Yes;
                hasVraText = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error creating VRA text: " + ex.Message);
            }

			f = new Font("Monospac821 BT", 24, FontStyle.Bold);
			try
			{
				rasterText = new QFont(f, new QFontBuilderConfiguration(false));
				rasterText.Options.Colour = new Color4(0.1f, 0.1f, 0.1f, 1f);
				rasterText.Options.Monospacing = QFontMonospacing.Yes;
                hasRasterText = true;
			}
			catch (Exception ex)
			{
                Console.WriteLine("Error creating raster text: " + ex.Message);
			}

            GL.Disable(EnableCap.Texture2D);
            // The connector line starts disabled, and DrawConnectorLine also requires exactly two
            // points, so it is not drawn until another part of the program enables it and gives it
            // a second point.
            this.ConnectorLine = new glPolyline(Color.Red)
            {
                Enabled = false
            };

            lineAcqPath = new glPolyline(Color.Orange);

			this.LocationMarkers = new List<glLocationMarker>();
			this.PoiMarkers = new List<glLocationMarker>();
			this.LaserMarker = new List<glLocationMarker>();
			this.SlopeMarkers = new List<glLocationMarker>();

			this.PolylineList = new List<glPolyline>();
			this.HeadlandList = new List<glPolyline>();
			this.PartFieldList = new List<glPolyline>();
			this.PolygonList = new List<glPolygon>();
			this.SwathList = new List<glSwath>();
			this.SprayerSwathList = new List<glSwath>();
			this.GuidanceLineList = new List<glPolyline>();
            this.MiniGisPlots = new List<glPlot>();

			// Grid sizes 40 and 50 use a 1-unit spacing and size 100 uses a 2-unit spacing, which
			// keeps the 100 grid at a similar number of lines.
			this.gridSize40 = this.CalcGrid(GRIDSIZE_40, 1);
			this.gridSize50 = this.CalcGrid(50, 1);
			this.gridSize100 = this.CalcGrid(GRIDSIZE_100, 2);

            Compass = true;
			// Setting loaded only after all lists exist keeps UpdateScene, RenderScene and
			// SetupViewport from touching null members.
			loaded = true;
        }
        private bool loaded;

		/// <summary>
		/// Builds a square grid as pairs of endpoints for GL Lines: for each offset r from -size to
		/// size in resolution steps, one segment parallel to Y at x = r and one parallel to X at y
		/// = r.
		/// </summary>
		private PointF[] CalcGrid(int size, int resolution)
		{
			// Example: size 40 with resolution 1 gives 81 offsets and 324 points (162 segments);
			// size 100 with resolution 2 gives 101 offsets and 404 points.
			int numCircles = (2 * size) / resolution + 1;
			int numLines = numCircles * 4;
			PointF[] points = new PointF[numLines];
			int idx = 0;
			for (int r = -size; r <= size; r += resolution)
			{
				points[idx].X = r; points[idx++].Y = -size;
				points[idx].X = r; points[idx++].Y = size;
				points[idx].X = -size; points[idx++].Y = r;
				points[idx].X = size; points[idx++].Y = r;
			}
			return points;
		}

        /// <summary>
        /// Saves the zoom percentages and the top view flag to the active user, then drops the
        /// shared lists. The drawing helpers that check for null then skip them, while members that
        /// use the lists directly would fail.
        /// </summary>
        public void Terminate()
        {
            _controller.OrSettings.ActiveUser.Zoom3D = percZoom3D;
            _controller.OrSettings.ActiveUser.Zoom2D = percZoom2D;
            _controller.OrSettings.ActiveUser.Topview = TopView;

            // Marker and geometry lists are released here and are not recreated unless Initialize
            // runs again.
            LocationMarkers = null;
            PoiMarkers = null;
            LaserMarker = null;
            SlopeMarkers = null;
            PolylineList = null;
            PolygonList = null;
            SwathList = null;
            SprayerSwathList = null;
            HeadlandList = null;
            PartFieldList = null;
            GuidanceLineList = null;
            MiniGisPlots = null;
        }
        /// <summary>
        /// Recomputes everything a frame needs: vehicle poses, heading and speed, swath extensions,
        /// connector line, line recorder, coverage, boom sections and camera. It then sets
        /// _renderScene so the next RenderScene call draws.
        /// </summary>
        public void UpdateScene()
        {
            if (!loaded) return;

            // Example: calls 1, 2, 3 and 4 set the flag to true, false, true and false, so only
            // calls 1 and 3 do any work.
            _updateScene = !_updateScene;

            if (!_updateScene) return;

			// In implement-only guidance the rear implement stands in for the vehicle, so the
			// camera, connector line and swath extension all follow the implement.
			if (_controller.OrVehicles.IsImplementGuidanceOnly)
			{
				GLPos_Main.location.X = (float)_controller.OrVehicles.myRearImplement.NRP.X;
				GLPos_Main.location.Y = (float)_controller.OrVehicles.myRearImplement.NRP.Y;
				GLPos_Main.location.Z = 0;
				GLPos_Main.orientation.X = 0;
				GLPos_Main.orientation.Y = _controller.OrVehicles.myRearImplement.Roll;
				GLPos_Main.orientation.Z = _controller.OrVehicles.myRearImplement.Yaw;
			}
			else
			{
				GLPos_Main.location.X = (float)_controller.OrVehicles.myTractor.NRP.X;
				GLPos_Main.location.Y = (float)_controller.OrVehicles.myTractor.NRP.Y;
				GLPos_Main.location.Z = 0;
				GLPos_Main.orientation.X = 0;
				GLPos_Main.orientation.Y = _controller.OrVehicles.myTractor.Roll;
				GLPos_Main.orientation.Z = _controller.OrVehicles.myTractor.Yaw;
			}
			GLPos_Main.tow = _controller.OrVehicles.MainAntennaData.TOW;
			GLPos_Main.autosteer = _controller.OrNavigation.IsSteering_Main;
			GLPos_Main.a2b = _controller.OrFields.AtoB;
			GLPos_Main.reverse = _controller.OrVehicles.Reverse;
			GLPos_Main.rtk = _controller.OrVehicles.MainAntennaData.PositionFix;
			// The auxiliary pose is filled only with multiple antennas; otherwise GLPos_Aux1 keeps
			// whatever values it last had.
			if (_controller.OrGPS.IsMultiAntenna)
			{
				// A fixed frame uses the tractor's auxiliary NRP with the tractor yaw, no roll and
				// no autosteer; otherwise the pose follows the rear implement.
				if (_controller.OrVehicles.IsFixedFrame)
				{
					GLPos_Aux1.location.X = (float)_controller.OrVehicles.myTractor.NRPaux.X;
					GLPos_Aux1.location.Y = (float)_controller.OrVehicles.myTractor.NRPaux.Y;
					GLPos_Aux1.location.Z = 0;
					GLPos_Aux1.autosteer = false;
					GLPos_Aux1.orientation.X = 0;
					GLPos_Aux1.orientation.Y = 0;
					GLPos_Aux1.orientation.Z = _controller.OrVehicles.myTractor.Yaw;
				}
				else
				{
					GLPos_Aux1.location.X = (float)_controller.OrVehicles.myRearImplement.NRP.X;
					GLPos_Aux1.location.Y = (float)_controller.OrVehicles.myRearImplement.NRP.Y;
					GLPos_Aux1.location.Z = 0;
					GLPos_Aux1.autosteer = _controller.OrNavigation.IsSteering_Aux1;
					GLPos_Aux1.orientation.X = 0;
					GLPos_Aux1.orientation.Y = _controller.OrVehicles.myRearImplement.Roll;
					GLPos_Aux1.orientation.Z = _controller.OrVehicles.myRearImplement.Yaw;
				}
				GLPos_Aux1.tow = _controller.OrVehicles.Aux1AntennaData.TOW;
				GLPos_Aux1.rtk = _controller.OrVehicles.Aux1AntennaData.PositionFix;
			}

			// Converts yaw from radians to degrees for GL.Rotate; 57.29578 is 180/π, so a yaw of
			// π/2 gives 90.
			GLHeading = GLPos_Main.orientation.Z * 57.29578f;
            GLSpeed = _controller.OrVehicles.Speed;

			// Both extensions run under one lock so that AddSwath, ClearSwaths and active-swath
			// changes cannot replace a list entry while it is being extended.
			lock (swathListLock)
			{
				extendSwathLine();
				extendSprayerSwathLine();
			}

            // These steps read the freshly written GLPos_Main and GLSpeed, so they must follow the
            // pose update above.
            updateConnectorLine();
            updateLineRecorder();
            updateCoverage();
			updateSectionController();

            // The camera is updated last so it follows the final vehicle location of this update.
            updateCameraPosition();
			_renderScene = true;
        }

        /// <summary>
        /// Lengthens the active swath when the vehicle is near or beyond one of its ends. It finds
        /// the nearest point and, if that is the first or last point, projects the vehicle onto the
        /// end segment and lets extendSegment decide whether and at which end to extend.
        /// </summary>
        private void extendSwathLine()
        {
            if (_activeSwathIndex == -1) return;
            if (this.SwathList.Count == 0) return;
            if (_activeSwathIndex > this.SwathList.Count - 1) return;
            if (this.SwathList[_activeSwathIndex].Points.Length < 2) return;
            // Guidance-line and contour operations are never extended.
            if (_controller.OrFields.ActiveOperation.IsGuidanceLine) return;
            if (_controller.OrFields.ActiveOperation.OperationMode == FieldType.Contour) return;

            int nearestPointIndex = 0;
            // With exactly two points the only segment (0,1) is used; with more, the vehicle must
            // be nearest to an end point, and for the last point the segment is shifted to
            // (last-1, last).
            if (this.SwathList[_activeSwathIndex].Points.Length > 2)
            {
                PointF pos = new PointF(GLPos_Main.location.X, GLPos_Main.location.Y);
                nearestPointIndex = nearestCoordinate(this.SwathList[_activeSwathIndex].Points, pos);
                int lastIndex = this.SwathList[_activeSwathIndex].Points.Length - 1;
                // Nearest to an inner point means the vehicle is alongside the swath, so nothing
                // is extended.
                if ((nearestPointIndex != 0) && (nearestPointIndex != lastIndex)) return;
                if (nearestPointIndex > 0) nearestPointIndex--;
            }

            PointF a = this.SwathList[_activeSwathIndex].Points[nearestPointIndex];
            PointF b = this.SwathList[_activeSwathIndex].Points[nearestPointIndex + 1];
            PointF p = new PointF(GLPos_Main.location.X, GLPos_Main.location.Y);
            // The returned index is 0 or 1 relative to the segment, so adding nearestPointIndex
            // makes it an index into the full swath; for example a 5-point swath with segment
            // (3,4) and segment index 1 gives 4.
            glSwath.Extension e = extendSegment(a, b, p);
            e.index += nearestPointIndex;

            // A zero distance means the vehicle projects onto the middle 80 percent of the
            // segment, so there is nothing to extend.
            if (e.distance != 0)
            {
                this.SwathList[_activeSwathIndex].Extend(e);
            }
        }
        private void extendSprayerSwathLine()
        {
            if (_activeSprayerSwathIndex == -1) return;
            if (this.SprayerSwathList.Count == 0) return;
            if (_activeSprayerSwathIndex > this.SprayerSwathList.Count - 1) return;
            if (this.SprayerSwathList[_activeSprayerSwathIndex].Points.Length < 2) return;

            int nearestPointIndex = 0;
            if (this.SprayerSwathList[_activeSprayerSwathIndex].Points.Length > 2)
            {
                PointF pos = new PointF(GLPos_Main.location.X, GLPos_Main.location.Y);
                nearestPointIndex = nearestCoordinate(this.SprayerSwathList[_activeSprayerSwathIndex].Points, pos);
                int lastIndex = this.SprayerSwathList[_activeSprayerSwathIndex].Points.Length - 1;
                if ((nearestPointIndex != 0) && (nearestPointIndex != lastIndex)) return;
                if (nearestPointIndex > 0) nearestPointIndex--;
            }

            PointF a = this.SprayerSwathList[_activeSprayerSwathIndex].Points[nearestPointIndex];
            PointF b = this.SprayerSwathList[_activeSprayerSwathIndex].Points[nearestPointIndex + 1];
            PointF p = new PointF(GLPos_Main.location.X, GLPos_Main.location.Y);
            glSwath.Extension e = extendSegment(a, b, p);
            e.index += nearestPointIndex;

            if (e.distance != 0)
            {
                this.SprayerSwathList[_activeSprayerSwathIndex].Extend(e);
            }
        }
        /// <summary>
        /// Puts back the end points saved in EndCoordinates (an empty entry means that end was not
        /// changed) and then replaces EndCoordinates with two empty points. Invalid indexes and
        /// swaths with fewer than 3 points are ignored.
        /// </summary>
        private void undoSwathExtensions(int swathNumber)
        {
            if (SwathList == null) return;
            if (SwathList.Count == 0) return;
            if (swathNumber < 0) return;
            if (swathNumber > SwathList.Count - 1) return;
            // Callers must hold swathListLock, since this writes into swath points that drawing
            // reads.
            if ((this.SwathList[swathNumber].Points.Length) < 3) return;

            if (!this.SwathList[swathNumber].EndCoordinates[0].IsEmpty)
            {
                this.SwathList[swathNumber].Points[0] = this.SwathList[swathNumber].EndCoordinates[0];
            }

            if (!this.SwathList[swathNumber].EndCoordinates[1].IsEmpty)
            {
                int len = this.SwathList[swathNumber].Points.Length-1;
                this.SwathList[swathNumber].Points[len] = this.SwathList[swathNumber].EndCoordinates[1];
            }

            // A new two-element array of default PointF values counts as 'no saved ends' for the
            // next undo.
            this.SwathList[swathNumber].EndCoordinates = new PointF[2];
        }
        /// <summary>
        /// Same restore-and-reset as undoSwathExtensions, applied to SprayerSwathList; called under
        /// swathListLock from SetActiveSprayerSwath.
        /// </summary>
        private void undoSprayerSwathExtensions(int swathNumber)
        {
            if (SprayerSwathList == null) return;
            if (SprayerSwathList.Count == 0) return;
            if (swathNumber < 0) return;
            if (swathNumber > SprayerSwathList.Count - 1) return;
            if ((this.SprayerSwathList[swathNumber].Points.Length) < 3) return;

            if (!this.SprayerSwathList[swathNumber].EndCoordinates[0].IsEmpty)
            {
                this.SprayerSwathList[swathNumber].Points[0] = this.SprayerSwathList[swathNumber].EndCoordinates[0];
            }

            if (!this.SprayerSwathList[swathNumber].EndCoordinates[1].IsEmpty)
            {
                int len = this.SprayerSwathList[swathNumber].Points.Length - 1;
                this.SprayerSwathList[swathNumber].Points[len] = this.SprayerSwathList[swathNumber].EndCoordinates[1];
            }

            this.SprayerSwathList[swathNumber].EndCoordinates = new PointF[2];
        }
        /// <summary>
        /// Decides an extension from where p projects on the segment p1→p2. At or before 10 percent
        /// along it the start is extended; at or beyond 90 percent the end is; in between the
        /// default Extension with distance 0 is returned.
        /// </summary>
        private static glSwath.Extension extendSegment(PointF p1, PointF p2, PointF p)
        {
            glSwath.Extension e;
            e = new glSwath.Extension();

            float t = pointToLineProjection(p1, p2, p);

            // Example: segment (0,0)–(100,0) and p = (-5,0) give t = -0.05, so distance is 20 + 5
            // = 25 at index 0. p = (103,0) gives t = 1.03 and distance 20 + 3 = 23 at index 1.
            if (t <= 0.1)
            {
                e.distance = (float)(20 + Math.Sqrt(distance2Dsqrd(p, p1)));
                e.index = 0;
            }
            else if (t >= 0.9)
            {
                e.distance = (float)(20 + Math.Sqrt(distance2Dsqrd(p, p2)));
                e.index = 1;
            }

            return e;
        }
        /// <summary>
        /// Linear scan for the point closest to pos by squared distance (no square root needed for
        /// comparing); line must have at least one point.
        /// </summary>
        private static int nearestCoordinate(PointF[] line, PointF pos)
        {
            int nearestIndex = 0;
            double nearestDistance = distance2Dsqrd(pos, line[0]);

            for (int i = 1; i < line.Length; i++)
            {
                double currentDistance = distance2Dsqrd(pos, line[i]);
                // Using '>' means equal distances move the result forward, so on a tie the later
                // index wins.
                if (currentDistance > nearestDistance) continue;

                nearestIndex = i;
                nearestDistance = currentDistance;
            }
            return nearestIndex;
        }
        private static float distance2Dsqrd(PointF p1, PointF p2)
        {
            float dX, dY;
            dX = p2.X - p1.X;
            dY = p2.Y - p1.Y;
            return dX * dX + dY * dY;
        }
        private static float distance2D(PointF p1, PointF p2)
        {
            var distsqrd = distance2Dsqrd(p1, p2);
            return (float)Math.Sqrt(distsqrd);
        }
        /// <summary>
        /// Returns the projection parameter t of p on the line through p1 and p2: 0 at p1, 1 at p2,
        /// below 0 or above 1 outside the segment. When p1 and p2 coincide it returns the distance
        /// from p1 to p instead.
        /// </summary>
        private static float pointToLineProjection(PointF p1, PointF p2, PointF p)
        {
            float a = p2.X - p1.X;
            float b = p2.Y - p1.Y;
            if (a == 0.0 && b == 0.0) return distance2D(p1, p);

            // Example: p1 (0,0), p2 (10,0), p (5,3): numerator 50 and denominator 100 give t =
            // 0.5.
            float numerator = (p.X - p1.X) * a + (p.Y - p1.Y) * b;
            float denominator = a * a + b * b;
            return numerator / denominator;
        }
		/// <summary>
		/// Feeds coverage with the working reference point, width, speed, steering and operation
		/// mode of this update. Drain digger machines record no coverage at all.
		/// </summary>
		private void updateCoverage()
		{
			if (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDigger) return;
			if (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDiggerCan) return;

            glPos covPos = GLPos_Main;
            float width = 0f;

			// With a rear implement, or in implement-only guidance, coverage follows the
			// implement's DRP and starts from its S offset as width; otherwise it follows the
			// tractor's DRP.
			if (_controller.OrVehicles.IsImplementGuidanceOnly || (_controller.OrVehicles.HasTractor && _controller.OrVehicles.HasRearImplement))
			{
                covPos.location.X = (float)_controller.OrVehicles.myRearImplement.DRP.X;
				covPos.location.Y = (float)_controller.OrVehicles.myRearImplement.DRP.Y;
                width = _controller.OrVehicles.myRearImplement.Settings.Offsets.S;
			}
			else
			{
				covPos.location.X = (float)_controller.OrVehicles.myTractor.DRP.X;
				covPos.location.Y = (float)_controller.OrVehicles.myTractor.DRP.Y;
			}

			if (_controller.OrGPS.IsMultiAntenna && !_controller.OrVehicles.IsFixedFrame)
			{
				covPos.autosteer = GLPos_Aux1.autosteer;
			}			

			// A width of 0 (no implement, or an implement with S = 0) falls back to the active
			// operation's machine width.
			if (width == 0)
			{
				width = _controller.OrFields.ActiveOperation.MachineWidth;
			}

			// Drain steering overrides both the point and the width: coverage follows the
			// tractor's auxiliary NRP with a fixed 0.5 width.
			if ((_controller.OrNavigation.TypeOfMain == GuidanceType.DrainSteering) || (_controller.OrNavigation.TypeOfMain == GuidanceType.IsobusSteeringDrain))
			{
                covPos.location.X = (float)_controller.OrVehicles.myTractor.NRPaux.X;
                covPos.location.Y = (float)_controller.OrVehicles.myTractor.NRPaux.Y;
				width = 0.5f;
			}

            // Reversing under autosteer is recorded as not steering.
            if (covPos.reverse && covPos.autosteer)
            {
                covPos.autosteer = false;
            }

            covPos.speed = GLSpeed;
            covPos.width = width;
            covPos.opmode = _controller.OrExternalEvents.OperationMode;

			// coverage.Draw runs under the same lock, so an update and a draw never overlap.
			lock (coverageLock)
			{
				coverage.Update(covPos);
			}			
		}
		/// <summary>
		/// Keeps the first point of ConnectorLine on the vehicle position. A non-zero
		/// MeasurementOffset moves it using CrsDefs.Transform with the offset (MeasurementOffset,
		/// 0) and the negated yaw, and DrawMeasurementOffset later draws from the vehicle to that
		/// point.
		/// </summary>
		private void updateConnectorLine()
		{
			PointF p = new PointF(GLPos_Main.location.X, GLPos_Main.location.Y);
			if (MeasurementOffset != 0)
			{
				Cartesian cP = new Cartesian(p.X, p.Y);
				Cartesian c = new Cartesian(MeasurementOffset, 0);
				Cartesian offset = CrsDefs.Transform(cP, c, 0, -GLPos_Main.orientation.Z);
                p.X = (float)offset.X;
                p.Y = (float)offset.Y;
			}
			// Only point 0 is maintained here; an empty line gets it added once and is updated in
			// place afterwards.
			if (ConnectorLine.Points.Length == 0) 
				ConnectorLine.Add(p);
			else
				ConnectorLine.Points[0] = p;
		}
		/// <summary>
		/// While recording, keeps the last point of the newest recorded polyline on the chosen
		/// reference point. A new, empty polyline gets two copies of the position: a fixed start
		/// and a moving end.
		/// </summary>
		private void updateLineRecorder()
		{
			if (!IsRecordingLine) return;

			int listLen = lineRecorder.Count - 1;
			if (listLen == -1) return;
			int len = lineRecorder[listLen].Points.Length - 1;
			// A reference of 1 selects the auxiliary position; any other value selects the main
			// one.
			Vector3 vec = LineRecorderReference == 1 ? GLPos_Aux1.location : GLPos_Main.location;
			// Later updates overwrite only the last point, so the polyline gains new points only
			// when other code adds them.
			if (len == -1)
			{
				lineRecorder[listLen].Add(vec.X, vec.Y);
				lineRecorder[listLen].Add(vec.X, vec.Y);
			}
			else
			{
				lineRecorder[listLen].Points[len].X = vec.X;
				lineRecorder[listLen].Points[len].Y = vec.Y;
			}
		}
		/// <summary>
		/// Places the camera: lookatPoint is the vehicle location minus the pan, and the eye is the
		/// 2D or 3D offset rotated about Z by the negated yaw and added to it, so the view turns
		/// with the vehicle.
		/// </summary>
		private void updateCameraPosition()
		{
			// update rotating shift and active point position
			lookatPoint = GLPos_Main.location - panPoint;

			// update rotating point position
			Vector3 currentPosition = Vector3.Zero;
			Vector3 camFinalCoord;
			Matrix4 camMatrixMod;
			Matrix4 camMatrixRot;
			Matrix4.CreateRotationZ(-GLPos_Main.orientation.Z, out camMatrixRot);

			// rotate camera position around heading point with the given orientation
			if (_topView)
			{
				Matrix4.CreateTranslation(ref camLocation2D, out camMatrixMod);
			}
			else
			{
				Matrix4.CreateTranslation(ref camLocation3D, out camMatrixMod);
			}

			// -------------------------------------------------------------
			// convert panning, zoom and rotation coordinates to final camera
			// -------------------------------------------------------------
			Matrix4 totalMat;
			// Transforming the origin through translation then rotation yields the rotated offset.
			// For example, offset (0,-10,5) at yaw 0 puts the eye 10 units behind and 5 above the
			// look-at point.
			Matrix4.Mult(ref camMatrixMod, ref camMatrixRot, out totalMat);
			Vector3.Transform(ref currentPosition, ref totalMat, out camFinalCoord);
			Vector3.Add(ref lookatPoint, ref camFinalCoord, out camLocation);
		}

        /// <summary>
        /// Draws one frame and returns true, or returns false without drawing when not loaded,
        /// disabled, or when no update has set _renderScene. Top view with an orthographic
        /// projection draws a fitted map; any other combination draws the camera view with grid,
        /// walls and boom.
        /// </summary>
        public bool RenderScene()
        {
            if (!loaded) return false;
			if (!Enabled) return false;
			if (!_renderScene) return false;

			// Viewport changes requested by ValidateSectionController are applied here, at the
			// start of a frame.
			if (_setScuViewport)
			{
				_setScuViewport = false;
				try
				{
					SetupViewport(windowSize.Width, windowSize.Height);
				}
				catch (Exception ex)
				{
					Console.WriteLine("Failed to set viewport in OpenGL.ValidateSectionController()");
					Console.WriteLine(ex.Message);
				}
				// The widened range takes effect through the in-then-out step, which recomputes
				// the camera for the current percentage; a percentage of 0 ends at 5.
				minZoom3D = new Point(2, -3);
				maxZoom3D = new Point(20, -25);
				ZoomIn(); ZoomOut();
			}

			GL.MatrixMode(MatrixMode.Modelview);
			GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            // The orthographic map branch scales the bounding box of fields, guidance lines and
            // stored overlaps to fill the window, with a 5-unit margin on every side.
            if (TopView && !isPerspective)
            {
                double[] bbox = this.getBoundingBox();
                double[] areasize = new double[2];
                areasize[0] = bbox[2] - bbox[0] + 10.0;
                areasize[1] = bbox[3] - bbox[1] + 10.0;

                // Example: an 800×600 window and a bbox from (0,0) to (90,40) give an area of
                // 100×50 and scales 8 and 12, so mapscale is 8 pixels per world unit.
                double scalex = windowSize.Width / areasize[0];
                double scaley = windowSize.Height / areasize[1]; ;
                float mapscale = (float)Math.Min(scalex, scaley);

                GL.Translate(windowSize.Width / 2.0f, windowSize.Height / 2.0f, 0f);
                GL.Scale(mapscale, mapscale, 1f);
                // Together with the translation that follows, this moves the bbox centre to the
                // origin, which the first translation has put at the window centre.
                GL.Translate(-bbox[0] + 5.0, -bbox[1] + 5.0, 0.0);
                GL.Translate(-areasize[0] / 2.0, -areasize[1] / 2.0, 0.0);

                GL.PushMatrix();

                DrawGraderGrid(Vector3.Zero);
                // Rescaling by 20/mapscale makes one grid unit 20 pixels wide whatever the map
                // scale.
                GL.Scale(20f / mapscale, 20f / mapscale, 1f);
                DrawGrid(Vector3.Zero, GRIDSIZE_40);

                GL.PopMatrix();
                

				DrawWorldObjects();
                // The vehicle is drawn at 10 pixels per unit; DrawVehicle scales implements back
                // by 1/scale so they keep their world size.
                DrawVehicle(10f / mapscale);
            }
            else
            {
                // The perspective branch rebuilds the view from the camera computed in
                // updateCameraPosition, with Z as up.
                this.cameraMatrix = Matrix4.LookAt(camLocation, lookatPoint, up);
                GL.LoadMatrix(ref cameraMatrix);

				DrawGraderGrid(lookatPoint);
				// A valid section control uses the larger 100-unit grid, matching the wider field
				// of view SetPerspectiveView chooses in that case.
				int size = _controller.OrIBS.HasValidSectionControl ? GRIDSIZE_100 : GRIDSIZE_50;
                DrawGrid(lookatPoint, size);
                DrawWorldObjects();
                DrawGridWalls(lookatPoint, size);
                DrawVehicle(0f);
				DrawBoom();
            }

			// The HUD goes last, over the world, in its own pixel-space projection.
			DrawHud();

			_renderScene = false;
            return true;
        }
		/// <summary>
		/// Attaches a section controller: builds one drawable per boom section (section width by
		/// 0.4 deep), empties both overlap lists, subscribes to its events and turns on boom,
		/// overlap and sprayer HUD drawing. It also requests a viewport reset on the next frame.
		/// </summary>
		public void ValidateSectionController(SectionController controller)
		{
            scu = controller;
			int numSections = scu.Boom.NumberOfSections;
			BoomSections = new glBoomSection[numSections];
			for (int i = 0; i < numSections; i++)
			{
				float width = scu.Boom.Sections[i].Width;
				BoomSections[i] = new glBoomSection { Alpha = 150, Size = new SizeF(width, 0.4f), Location = new PointF(0f, 0f) };
			}
			lock (sectionOverlapLock)
			{
				SectionOverlaps = new List<glSectionOverlap>();
			}
			lock (sectionStoredOverlapLock)
			{
				StoredSectionOverlaps = new List<glSectionOverlap>();
			}
			// The viewport is redone in RenderScene rather than here, where the GL calls happen as
			// part of drawing a frame.
			_setScuViewport = true;

			// These handlers fill SectionOverlaps and StoredSectionOverlaps and update the
			// boundary line.
			scu.PolygonClose += scu_OnPolygonClose;
			scu.PolygonStore += scu_OnPolygonStore;
			scu.PolygonUpdate += scu_OnPolygonUpdate;
			scu.PolygonsCleared += scu_OnPolygonsCleared;
            scu.FieldControl.FieldBoundaryUpdate += scu_OnFieldBoundaryUpdate;
			DisplayBoomSections = true;
			flgUpdateSectionController = true;
			flgDisplaySectionOverlap = true;
			flgDisplaySprayerHud = true;
		}
		/// <summary>
		/// Turns the section-control display off and unsubscribes the handlers; the overlap lists
		/// are kept, and BoomSections is dropped.
		/// </summary>
		public void InvalidateSectionController()
		{
			flgDisplaySprayerHud = false;
			flgDisplaySectionOverlap = false;
			flgUpdateSectionController = false;
			DisplayBoomSections = false;

			scu.PolygonUpdate -= scu_OnPolygonUpdate;
			scu.PolygonClose -= scu_OnPolygonClose;
			scu.PolygonStore -= scu_OnPolygonStore;
            scu.FieldControl.FieldBoundaryUpdate -= scu_OnFieldBoundaryUpdate;

			BoomSections = null;
		}
        /// <summary>
        /// Replaces the section boundary line with the given points as a wide blue half-transparent
        /// polyline; null removes it.
        /// </summary>
        public void SetSectionControllerBoundary(Cartesian[] boundary)
        {
			if (boundary != null)
			{
				sectionBorder = new glPolyline(Color.DodgerBlue) { LineWidth = 4, Transparency = 50, Points = new PointF[boundary.Length] };
				for (int i = 0; i < boundary.Length; i++)
				{
					sectionBorder.Points[i] = new PointF((float)boundary[i].X, (float)boundary[i].Y);
				}
			}
			else
			{
				sectionBorder = null;
			}
        }
		/// <summary>
		/// Copies position offsets, status, operation status and command (true when ON) from each
		/// boom section into its drawable; assumes BoomSections has as many entries as
		/// scu.Boom.Sections.
		/// </summary>
		private void updateSectionController()
		{
            if (!flgUpdateSectionController) return;

			for (int i = 0; i < scu.Boom.Sections.Length; i++)
			{
				BoomSections[i].Location.X = scu.Boom.Sections[i].ERPOffset.X;
				BoomSections[i].Location.Y = scu.Boom.Sections[i].ERPOffset.Y;
				BoomSections[i].Status = scu.Boom.Sections[i].Status;
				BoomSections[i].OpStatus = scu.Boom.Sections[i].OpStatus;
				BoomSections[i].Command = (scu.Boom.Sections[i].Command == OnOffStatus.ON);
			}
		}
        /// <summary>
        /// Adds a left/right point pair to the open overlap with this id, or starts a new one with
        /// that pair when the id is not yet known.
        /// </summary>
        private void scu_OnPolygonUpdate(uint id, SectionOverlapType type, Mivatix.Scu.PointF left, Mivatix.Scu.PointF right)
        {
			lock (sectionOverlapLock)
			{
				int index = getSectionOverlapIndex(id);
				if (index == -1)
				{
					glSectionOverlap overlap = new glSectionOverlap() { PolygonId = id, Type = type };
					overlap.Add(left.X, left.Y, right.X, right.Y);
					SectionOverlaps.Add(overlap);
				}
				else
				{
					SectionOverlaps[index].Add(left.X, left.Y, right.X, right.Y);
				}
			}
        }
		/// <summary>
		/// Removes the open overlap whose id arrives as sender; unknown ids are ignored.
		/// </summary>
		private void scu_OnPolygonClose(object sender, EventArgs e)
		{
			lock (sectionOverlapLock)
			{
				// sender must be a boxed uint, since unboxing a different type throws
				// InvalidCastException.
				int index = getSectionOverlapIndex((uint)sender);
				if (index != -1)
				{
					SectionOverlaps.RemoveAt(index);
				}
			}
		}
		/// <summary>
		/// Turns a completed polygon, given as matching left and right point arrays, into a stored
		/// overlap.
		/// </summary>
		private void scu_OnPolygonStore(SectionOverlapType type, Mivatix.Scu.PointF[] left, Mivatix.Scu.PointF[] right)
		{
            // Arrays of different length are dropped entirely, since points are added in
            // left/right pairs.
            if (left.Length != right.Length) return;

			glSectionOverlap overlap = new glSectionOverlap() { Type = type };
			for (int i = 0; i < left.Length; i++)
			{
				overlap.Add(left[i].X, left[i].Y, right[i].X, right[i].Y);
			}

			lock (sectionStoredOverlapLock)
			{
				StoredSectionOverlaps.Add(overlap);
			}
		}
		/// <summary>
		/// Empties both open and stored overlaps, each under its own lock.
		/// </summary>
		private void scu_OnPolygonsCleared(object sender, EventArgs e)
		{
			lock (sectionOverlapLock)
			{
				SectionOverlaps.Clear();
			}
			lock (sectionStoredOverlapLock)
			{
				StoredSectionOverlaps.Clear();
			}
		}
        private void scu_OnFieldBoundaryUpdate(Cartesian[] boundary)
        {
            SetSectionControllerBoundary(boundary);
        }
		/// <summary>
		/// Linear search by PolygonId; returns the list position or -1. Callers hold
		/// sectionOverlapLock.
		/// </summary>
		private int getSectionOverlapIndex(uint id)
		{
			int index = 0;
			foreach (glSectionOverlap overlap in SectionOverlaps)
			{
				if (overlap.PolygonId == id)
				{
					return index;
				}
				index++;
			}
			return -1;
		}
		/// <summary>
		/// Draws the boom sections at the boom reference point, turned to the boom heading and
		/// lifted 0.1 so they sit above ground objects. Nothing is drawn in the fitted top view.
		/// </summary>
		private void DrawBoom()
		{
            if (!DisplayBoomSections || (TopView && zoomExtend)) return;

			// Boom heading is in radians; negated and converted to degrees for GL.Rotate, as for
			// the vehicle.
			float heading = -scu.Boom.Heading * 57.29578f;
			GL.PushMatrix();
			GL.Translate(scu.Boom.BRP.X, scu.Boom.BRP.Y, 0.1f);
			GL.Rotate(heading, up);

			foreach (glBoomSection section in BoomSections)
			{
				section.Draw();
			}

			GL.PopMatrix();
		}
		/// <summary>
		/// Draws open overlaps first, then stored ones; each list is walked under its own lock.
		/// </summary>
		private void DrawSectionOverlap()
		{
			if (SectionOverlaps == null) return;

			lock (sectionOverlapLock)
			{
				foreach (glSectionOverlap overlap in SectionOverlaps)
				{
					overlap.Draw();
				}
			}

			if (StoredSectionOverlaps == null) return;

			lock (sectionStoredOverlapLock)
			{
				foreach (glSectionOverlap overlap in StoredSectionOverlaps)
				{
					overlap.Draw();
				}
			}
		}
		/// <summary>
		/// Replaces the acquisition path with the given coordinates; null or empty gives an empty
		/// path, which DrawLineAqcuistionPath skips because it needs more than two points.
		/// </summary>
		public void UpdateLineAcquisitionPath(Cartesian[] path)
		{
            if (path == null || path.Length == 0)
            {
                lineAcqPath.Points = new PointF[0];
            }
            else
            {
                lineAcqPath.Points = new PointF[path.Length];
                for (int i = 0; i < path.Length; i++)
                {
                    lineAcqPath.Points[i] = new PointF((float)path[i].X, (float)path[i].Y);
                }
            }
		}
        /// <summary>
        /// Starting a confirmed operation clears recorded coverage and the location markers.
        /// </summary>
        public void OnOperationConfirmed()
        {
			ClearCoverage();
			LocationMarkers.Clear();
        }
		/// <summary>
		/// Converts the swath number to a list position; if the active swath changes, the old
		/// swath's temporary extensions are undone so only the active swath is ever extended.
		/// </summary>
		public void OnActiveSwathChanged(int swathNumber)
		{
			int oldIndex = _activeSwathIndex;
			_activeSwathIndex = GetSwathIndex(swathNumber);
			if (oldIndex != _activeSwathIndex)
			{
				lock (swathListLock)
				{
					undoSwathExtensions(oldIndex);
				}
			}
		}
		/// <summary>
		/// Stores a marker at the primary (blue) or secondary (cyan) nearest raster coordinate when
		/// a raster signal fires; other event types are ignored.
		/// </summary>
		public void OnRasterSignalRaised(object sender, RasterEventArgs e)
		{
			switch (e.Type)
			{
				case RasterEventType.Primary:
					raster.StoreSignalMarker(raster.NRC1, Color.Blue);
					break;
				case RasterEventType.Secondary:
					raster.StoreSignalMarker(raster.NRC2, Color.Cyan);
					break;
			}
		}
        #endregion
        #region swaths
        /// <summary>
        /// Adds a guidance swath, or replaces the one with the same swath number. While this runs
        /// _renderScene is false, so RenderScene skips frames.
        /// </summary>
        public void AddSwath(PointF[] pts, int swathNumber, float swathOffset, bool isSprayer)
        {
			// request a refresh of the scene
            _renderScene = false;
			try
			{
			    glSwath line = new glSwath
			    {
                    LineWidth = 2f,
                    Transparency = 25,
                    Points = pts,
                    IsSprayer = isSprayer,
                    SwathNumber = swathNumber,
                    SwathOffset = swathOffset,
                    IsActive = false
                };

                // The lookup takes the lock itself, and the replace or append happens under a
                // second lock.
                int index = GetSwathIndex(swathNumber);
                lock (swathListLock)
                {
                    if (index != -1)
                    {
                        this.SwathList[index] = line;
                    }
                    else
                    {
                        this.SwathList.Add(line);
                    }
                }
			}
			catch (Exception ex)
			{
				Console.WriteLine("AddSwath() error: " + ex.Message);
			}
			// release scene refresh request
			_renderScene = true;
        }
        /// <summary>
        /// Same add-or-replace as AddSwath for sprayer swaths, drawn wider (4 instead of 2).
        /// </summary>
        public void AddSprayerSwath(PointF[] pts, int swathNumber, float swathOffset)
        {
            // request a refresh of the scene
            _renderScene = false;
            try
            {
                glSwath line = new glSwath
                {
                    LineWidth = 4f,
                    Transparency = 25,
                    Points = pts,
                    IsSprayer = true,
                    SwathNumber = swathNumber,
                    SwathOffset = swathOffset,
                    IsActive = false
                };

                int index = GetSprayerSwathIndex(swathNumber);
                lock (swathListLock)
                {
                    if (index != -1)
                    {
                        this.SprayerSwathList[index] = line;
                    }
                    else
                    {
                        this.SprayerSwathList.Add(line);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("AddSprayerSwath() error: " + ex.Message);
            }
            // release scene refresh request
            _renderScene = true;
        }
		/// <summary>
		/// Sets the active flag of the swath at list position index, not swath number.
		/// </summary>
		public void SetSwathActiveState(int index, bool state)
		{
            if (SwathList != null && SwathList.Count > index)
            {
                lock (swathListLock) { SwathList[index].IsActive = state; }
            }
		}
        /// <summary>
        /// Returns the list position of the first swath with this number, or -1 when the list is
        /// null, empty or has no match.
        /// </summary>
        public int GetSwathIndex(int swathNumber)
        {
            int index = -1;
            if (SwathList != null && SwathList.Count > 0)
            {
                lock (swathListLock)
                {
                    index = 0;
                    foreach (glSwath line in SwathList)
                    {
                        if (line.SwathNumber == swathNumber) break;
                        index++;
                    }
                    // The loop ran off the end without a match, so index equals Count.
                    if (index == SwathList.Count) index = -1;
                }
            }
            return index;
		}
        public int GetSprayerSwathIndex(int sprayerSwathNumber)
        {
            int index = -1;
			if (SprayerSwathList != null && SprayerSwathList.Count > 0)
            {
                lock (swathListLock)
                {
                    index = 0; 
                    foreach (glSwath line in SprayerSwathList)
                    {
                        if (line.SwathNumber == sprayerSwathNumber) break;
                        index++;
                    }
                    if (index == SprayerSwathList.Count) index = -1;
                }
            }
            return index;
        }
        /// <summary>
        /// Offset of the swath at list position index, or 0 when out of range.
        /// </summary>
        public float GetSwathOffset(int index)
        {
            float offset = 0f;
            if (SwathList != null && index < SwathList.Count)
            {
                lock (swathListLock)
                {
                    offset = SwathList[index].SwathOffset;
                }
            }
            return offset;
        }
        public float GetSprayerSwathOffset(int index)
        {
            float offset = 0f;
            if (SprayerSwathList != null && index < SprayerSwathList.Count)
            {
                lock (swathListLock)
                {
                    offset = SprayerSwathList[index].SwathOffset;
                }
            }
            return offset;
        }
        /// <summary>
        /// Takes a snapshot of the list under the lock and returns the Points of the swath at that
        /// position, or an empty array when the position is past the end.
        /// </summary>
        public PointF[] GetSwathCoordinates(int index)
        {
            glSwath[] line;
            lock (swathListLock) {  line = SwathList.ToArray(); }
            return line.Length > index ? line[index].Points : new PointF[] { };
        }
		/// <summary>
		/// Enables swaths whose number lies within the inclusive range and disables the rest.
		/// </summary>
		public void EnableSwathRange(int minSwathNumber, int maxSwathNumber)
		{
            // request a refresh of the scene
            _renderScene = false;
			lock (swathListLock)
			{
				foreach (glSwath line in SwathList)
				{
					// Example: range 3..5 enables swaths 3, 4 and 5 and disables 2 and 6.
					line.Enabled = !(line.SwathNumber < minSwathNumber || line.SwathNumber > maxSwathNumber);
				}
			}
            // release scene refresh request
            _renderScene = true;
		}
		public void EnableSprayerSwathRange(int min, int max)
		{
			// request a refresh of the scene
			_renderScene = false;

			lock (swathListLock)
			{
				foreach (glSwath line in SprayerSwathList)
				{
					line.Enabled = !(line.SwathNumber < min || line.SwathNumber > max);
				}
			}

			// release scene refresh request
			_renderScene = true;
		}
        /// <summary>
        /// Marks the sprayer swath with this number active, clears the flag on the previous one and
        /// stores the new list position; if the position changed, the previous swath's extensions
        /// are undone.
        /// </summary>
        public void SetActiveSprayerSwath(int sprayerSwathNumber)
        {
            // GetSprayerSwathIndex takes the same lock again; C# locks are reentrant, so this does
            // not deadlock.
            lock (swathListLock)
            {
				if (SprayerSwathList.Count > 0)
				{
					int oldIndex = _activeSprayerSwathIndex;
					int newIndex = GetSprayerSwathIndex(sprayerSwathNumber);
					if ((newIndex != -1) && (newIndex != _activeSprayerSwathIndex))
					{
						SprayerSwathList[newIndex].IsActive = true;
						// The stored value is already a list index, so it is used directly.
						int oldSwathIndex = _activeSprayerSwathIndex;
						if (oldSwathIndex >= 0 && oldSwathIndex < SprayerSwathList.Count) SprayerSwathList[oldSwathIndex].IsActive = false;
						_activeSprayerSwathIndex = newIndex;
					}
					// Unknown numbers leave the active swath unchanged and undo nothing.
					if (oldIndex != _activeSprayerSwathIndex)
					{
						undoSprayerSwathExtensions(oldIndex);
					}
				}
            }
        }
        /// <summary>
        /// Empties both swath lists; the stored active indexes stay as they are, and the extension
        /// methods skip them because of their count checks.
        /// </summary>
        public void ClearSwaths()
        {
            lock (swathListLock)
            {
                SwathList.Clear();
				SprayerSwathList.Clear();
            }
        }
        #endregion

        #region coverage
        public void ClearCoverage()
        {
			coverage.Clear();
        }
        /// <summary>
        /// Loads previously recorded coverage samples into the coverage object.
        /// </summary>
        public void ImportCoverage(CovSample[] data)
        {
            this.coverage.Import(data);
        }
		#endregion

        #region raster
		/// <summary>
		/// Creates the raster when needed, sets its orientation and loads grid points.
		/// </summary>
		public void ImportGridFromFile(PointF[] points, float orientation)
		{
			if (this.raster == null) raster = new glRaster();
			raster.Orientation = orientation;
			raster.Import(points);
		}
		#endregion

        #region minigis
        /// <summary>
        /// Adds a translucent plot (alpha 64) from the first four polygon points; the polygon needs
        /// at least four entries.
        /// </summary>
        public void AddMiniGisPlot(Cartesian[] polygon, Color color)
        {
            glPlot p = new glPlot(color)
            {
                Alpha = 64,
                Coordinates = new PointF[4]
            };
            for (int i = 0; i < 4; i++)
            {
                p.Coordinates[i].X = (float)polygon[i].X;
                p.Coordinates[i].Y = (float)polygon[i].Y;
            }
            MiniGisPlots.Add(p);
        }
        /// <summary>
        /// Two independent highlight slots: the previous plot of a slot goes back to alpha 64 and
        /// the new one gets 192. An index out of range just clears the slot, and instances other
        /// than 1 and 2 are ignored.
        /// </summary>
        public void HighlightMiniGisPlot(byte instance, int index)
        {
            if (instance == 1)
            {
                if (miniGisPlotIndex1 != -1)
                {
                    MiniGisPlots[miniGisPlotIndex1].Alpha = 64;
                    miniGisPlotIndex1 = -1;
                }
                if (index >= 0 && index < MiniGisPlots.Count)
                {
                    miniGisPlotIndex1 = index;
                    MiniGisPlots[miniGisPlotIndex1].Alpha = 192;
                }
            }
            if (instance == 2)
            {
                if (miniGisPlotIndex2 != -1)
                {
                    MiniGisPlots[miniGisPlotIndex2].Alpha = 64;
                    miniGisPlotIndex2 = -1;
                }
                if (index >= 0 && index < MiniGisPlots.Count)
                {
                    miniGisPlotIndex2 = index;
                    MiniGisPlots[miniGisPlotIndex2].Alpha = 192;
                }
            }
        }
        #endregion

        #region graphical vehicle representation
        /// <summary>
        /// Draws the vehicle in its own frame: a small marker at the position, the arrow shifted
        /// along Y to the chosen reference, fixed-frame or twin-antenna markers, front and rear
        /// implements, and the reverse arrow. scale is 0 in the perspective view and
        /// pixels-per-unit over mapscale in the fitted map.
        /// </summary>
        private void DrawVehicle(float scale)
        {
            // draw small black rhombus
            GL.PushMatrix();
            // Everything below is drawn relative to the vehicle position and turned by the
            // heading; z = 0.1 lifts it above ground objects.
            GL.Translate(GLPos_Main.location.X, GLPos_Main.location.Y, 0.1f);
            GL.Rotate(-GLHeading, up);

            GL.Color4(.0f, .0f, .0f, .75f);
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(0, 0.1f, 0.01f);
            GL.Vertex3(-0.1f, 0, 0.01f);
            GL.Vertex3(0, -0.1f, 0.01f);
            GL.Vertex3(0.1f, 0, 0.01f);
            GL.End();

            GL.PushMatrix();
            
            // draw vehicle model
			float x = 0f;
            float y = 0f;
            
            // The arrow is shifted from the reference point along the vehicle's Y axis by machine
            // offsets; implement-only guidance places it relative to the implement's offsets
            // instead of the tractor's.
            if (_controller.OrVehicles.IsImplementGuidanceOnly)
            {
				if (_controller.OrVehicles.HasTractor)
				{
					y = _controller.OrVehicles.myTractor.Settings.Offsets.Cr + (_controller.OrVehicles.myRearImplement.Settings.Offsets.Cf - _controller.OrVehicles.myRearImplement.Settings.Offsets.E);
				}
				else
				{
					y = -_controller.OrVehicles.myRearImplement.Settings.Offsets.E;				
				}
            }
            else
            {
                // Antenna places the arrow at -E, RearAxle at -E + L, and any other value at the
                // reference point itself.
                switch (VehArrowReference)
                {
                    case ArrowReference.Antenna:
                        y = -_controller.OrVehicles.myTractor.Settings.Offsets.E;
                        break;
                    case ArrowReference.RearAxle:
                        y = -_controller.OrVehicles.myTractor.Settings.Offsets.E + _controller.OrVehicles.myTractor.Settings.Offsets.L;
                        break;
                    default:
                        y = 0f;
                        break;
                }
            }
            
            GL.Translate(x, y, 0f);

            // A scale of 0 means no rescaling (perspective view).
            if (scale != 0) GL.Scale(scale, scale, 1f);
            DrawVehicleArrow();
            GL.PopMatrix();

            // A fixed frame draws the antenna markers; otherwise only a multi-antenna setup draws
            // the twin marker.
            if (_controller.OrVehicles.IsFixedFrame)
            {
                DrawFixedFrame();
            }
			else
			{
                if (_controller.OrGPS.IsMultiAntenna)
                {
                    // draw twin marker
                    DrawTwinMarker();
                }            
			}

            // CASE 3: draw front implement
            if (_controller.OrVehicles.HasFrontImplement && !(TopView && zoomExtend))
            {
				// The front implement shifts sideways by its D offset only when rear implement
				// data comes from devices, and forward by tractor and implement offsets; a zero
				// offset in both directions skips drawing.
				x = _controller.OrVehicles.UseRearImplementFromDevices ? _controller.OrVehicles.myFrontImplement.Settings.Offsets.D : 0f;
				y = -_controller.OrVehicles.myTractor.Settings.Offsets.E + _controller.OrVehicles.myTractor.Settings.Offsets.Cf + _controller.OrVehicles.myFrontImplement.Settings.Offsets.Cf;
                if ((x != 0) || y != 0)
                {
                    GL.PushMatrix();
                    GL.Translate(x, y, 0);
                    // The implement shape points forward, so a front implement is turned 180
                    // degrees to face the tractor.
                    GL.Rotate(180, up);
                    // Undoes the arrow scaling so the implement keeps its world size in the fitted
                    // map.
                    if (scale != 0) GL.Scale(1f / scale, 1f / scale, 1f);
                    DrawImplement(_controller.OrVehicles.myFrontImplement.Settings.Offsets.S);
                    GL.PopMatrix();
                }
            }

            // CASE 1: tractor + rear implement
            if (_controller.OrVehicles.HasTractor && _controller.OrVehicles.HasRearImplement && !(TopView && zoomExtend) && !DisplayBoomSections)
            {
				// dx, dy and theta stay 0 unless multiple antennas are present, so the implement
				// is then placed only by the fixed offsets below.
				float dx = 0f;
				float dy = 0f;
				float theta = 0f;
                x = _controller.OrVehicles.UseRearImplementFromDevices ? _controller.OrVehicles.myRearImplement.Settings.Offsets.D : 0f;
                if (_controller.OrVehicles.IsImplementGuidanceOnly)
                {
                    y = -_controller.OrVehicles.myRearImplement.Settings.Offsets.E;
                    // A zero offset is nudged to 0.01.
                    if (y == 0) y = 0.01f;
                }
                else
                {
                    y = -(_controller.OrVehicles.myTractor.Settings.Offsets.E + _controller.OrVehicles.myTractor.Settings.Offsets.Cr + _controller.OrVehicles.myRearImplement.Settings.Offsets.Cf);
                }

                // curved guidance offset
				if (_controller.OrGPS.IsMultiAntenna)
				{
					// With multiple antennas the implement is placed at the measured auxiliary
					// position relative to the main one, and the fixed offsets are replaced by the
					// implement's E alone.
					dx = GLPos_Aux1.location.X - GLPos_Main.location.X;
					dy = GLPos_Aux1.location.Y - GLPos_Main.location.Y;
					theta = GLPos_Aux1.orientation.Z * 57.29578f;
					x = 0;
					y = -_controller.OrVehicles.myRearImplement.Settings.Offsets.E;
				}

                GL.PushMatrix();
                
				// The translation is applied inside a rotation by the auxiliary yaw in degrees,
				// and that rotation is then undone so the implement keeps the current frame's
				// orientation.
				GL.Rotate(theta, up);
				GL.Translate(dx, dy, 0);
				GL.Rotate(-theta, up);

                GL.Translate(x, y, 0);

                if (scale != 0) GL.Scale(1f / scale, 1f / scale, 1f);
                DrawImplement(_controller.OrVehicles.myRearImplement.Settings.Offsets.S);
                GL.PopMatrix();
            }

            // show reverse flag
            DrawReverseArrow();

            GL.PopMatrix();
        }		
        /// <summary>
        /// Draws a yellow centre line and a four-triangle arrow head; green when the position fix
        /// holds (both antennas on a fixed frame), red otherwise.
        /// </summary>
        private void DrawVehicleArrow()
        {
            // On a fixed frame both the main and the auxiliary position must report the fix.
            bool fix = _controller.OrVehicles.IsFixedFrame ? GLPos_Main.rtk  && GLPos_Aux1.rtk : GLPos_Main.rtk; 

            // draw graphical vehicle
            byte a = 220;
            byte r = fix ? (byte)0 : (byte)0xFF;
            byte g = fix ? (byte)0xFF : (byte)0;
            byte b = 0;
            
            GL.LineWidth(2f);
            GL.Color4((byte)255, (byte)255, (byte)0, (byte)a);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(0f, 2, 0); // front
            GL.Vertex3(0f, 0, 0); // rear
            GL.End();
            
            GL.Color4(r, g, b, (byte)a);
            GL.LineWidth(1f);
            GL.Begin(PrimitiveType.Triangles);
            GL.Color4(r, g, b, (byte)a);
            GL.Vertex3(0f, 1, 0);
            GL.Vertex3(0, -0.33f, 0.33f);
            GL.Vertex3(0.7f, -0.7f, 0);

            // Each face uses a darker shade of the same colour (0.4, 0.3, 0.5) to suggest relief;
            // the first face keeps full intensity.
            GL.Color4((byte)(r * 0.4f), (byte)(g * 0.4f), (byte)(b * 0.4f), a);
            GL.Vertex3(0, 1, 0);
            GL.Vertex3(-0.7f, -0.7f, 0);
            GL.Vertex3(0, -0.33f, 0.33f);

            GL.Color4((byte)(r * 0.3f), (byte)(g * 0.3f), (byte)(b * 0.3f), a);
            GL.Vertex3(0, -0.33f, 0.33f);
            GL.Vertex3(0, -0.33f, 0);    
            GL.Vertex3(0.7f, -0.7f, 0);

            GL.Color4((byte)(r * 0.5f), (byte)(g * 0.5f), (byte)(b * 0.5f), a);
            GL.Vertex3(0, -0.33f, 0.33f);
            GL.Vertex3(-0.7f, -0.7f, 0);
            GL.Vertex3(0, -0.33f, 0);            
            GL.End();
        }
        /// <summary>
        /// Draws diamonds at the main antenna and at the auxiliary position, plus an edge finder
        /// for drain steering, in black or in white at night.
        /// </summary>
        private void DrawFixedFrame()
        {
            if (NightView) 
            {
                GL.Color4(1f, 1f, 1f, .75f); 
            }
            else
            {
                GL.Color4(.0f, .0f, .0f, .75f);
            }

            GL.PushMatrix();
            // The caller's frame is turned by -GLHeading; turning back by +GLHeading restores
            // world axes so the world-space differences below can be applied directly.
            GL.Rotate(GLHeading, up);

			// cusion marker at fixed frame antenna (tractor)
            GL.PushMatrix();
            // Offset of the measured main antenna from the drawn reference point, in world units.
            float dx = (float)(_controller.OrVehicles.MainAntennaData.cPos.X - GLPos_Main.location.X);
            float dy = (float)(_controller.OrVehicles.MainAntennaData.cPos.Y - GLPos_Main.location.Y);
            GL.Translate(dx, dy, 0.1f);
            GL.Rotate(-GLHeading, up);

            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(0f, 0.2f, 0);
            GL.Vertex3(-0.2f, 0, 0);
            GL.Vertex3(0f, -0.2f, 0);
            GL.Vertex3(0.2f, 0, 0);
            GL.End();
            GL.PopMatrix();

			// cusion marker at rear
            GL.PushMatrix();
            dx = (float)(GLPos_Aux1.location.X - GLPos_Main.location.X);
            dy = (float)(GLPos_Aux1.location.Y - GLPos_Main.location.Y);
            GL.Translate(dx, dy, 0.1f);
            GL.Rotate(-GLHeading, up);

            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(0f, 0.1f, 0);
            GL.Vertex3(-0.1f, 0, 0);
            GL.Vertex3(0f, -0.1f, 0);
            GL.Vertex3(0.1f, 0, 0);
            GL.End();
            
			// draw edge finder
            if ((_controller.OrNavigation.TypeOfMain == GuidanceType.DrainSteering) || (_controller.OrNavigation.TypeOfMain == GuidanceType.IsobusSteeringDrain))
            {
                GL.PushMatrix();
                // The edge finder is shifted sideways by the negated implement D offset and drawn
                // as two angled bars.
                GL.Translate(-_controller.OrSettings.ActiveMachine.Implement.Offsets.D, 0, 0);
                GL.Begin(PrimitiveType.Quads);
                GL.Vertex3(0f, 0f, 0);

                GL.Vertex3(-1.5f, 2f, 0);
                GL.Vertex3(-1.2f, 2f, 0);
                GL.Vertex3(0f, 0.4f, 0);

                GL.Vertex3(0f, 0f, 0);
                GL.Vertex3(0f, 0.4f, 0);
                GL.Vertex3(1.2f, 2, 0);
                GL.Vertex3(1.5f, 2f, 0);
                GL.End();
                GL.PopMatrix();
            }

            // Two pops close the heading rotation and the rear marker's push, which stays open
            // while the edge finder is drawn.
            GL.PopMatrix();            
            GL.PopMatrix();
        }
		/// <summary>
		/// Draws a triangle at the auxiliary position relative to the main one, lime with a fix and
		/// red without, using the same rotate, translate and unrotate sequence as the rear
		/// implement.
		/// </summary>
		private void DrawTwinMarker()
		{
			float dx = GLPos_Aux1.location.X - GLPos_Main.location.X;
			float dy = GLPos_Aux1.location.Y - GLPos_Main.location.Y;
			float theta = GLPos_Aux1.orientation.Z * 57.29578f;

            GL.PushMatrix();
			GL.Rotate(theta, up);
			GL.Translate(dx, dy, 0.1f);
			GL.Rotate(-theta, up);

            GL.Color3(GLPos_Aux1.rtk ? Color.Lime : Color.Red);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(0f, 0.4f, 0);
			GL.Vertex3(0f, -0.2f, 0);
			GL.Vertex3(-0.4f, -0.4f, 0);
			GL.Vertex3(0f, 0.4f, 0);
			GL.Vertex3(0.4f, -0.4f, 0);
			GL.Vertex3(0f, -0.2f, 0);
			GL.End();
			GL.PopMatrix();
		}
		/// <summary>
		/// Draws the implement as a magenta outline with a translucent fill and a black centre
		/// diamond, in implement units with the hitch point forward at y = 1.
		/// </summary>
		private static void DrawImplement(float width)
		{
			int i;
			Color implement = Color.Magenta;

			if (width == 0) return;
			// Example: width 0.6 becomes 1 and then a half-width of 0.5, so the outline's sides
			// run at x = ±0.5; width 6 gives ±3.
			if (width < 1) width = 1f;
			width /= 2;
			PointF[] lines = new PointF[7];
			lines[0] = new PointF(0.0f, 1.0f);
			lines[1] = new PointF(-0.5f, 0.5f);
			lines[2] = new PointF(-width, 0.5f);
			lines[3] = new PointF(-width, -0.25f);
			lines[4] = new PointF(width, -0.25f);
			lines[5] = new PointF(width, 0.5f);
			lines[6] = new PointF(0.5f, 0.5f);                       

			GL.Color4(implement);
			GL.Begin(PrimitiveType.LineLoop);
			for (i = 0; i <= lines.Length - 1; i++)
			{
				GL.Vertex3(lines[i].X, lines[i].Y, 0);
			}
			GL.End();

			// Fills the nose triangle and the rectangle (as two triangles) at half opacity.
			GL.Color4((byte)implement.R, (byte)implement.G, (byte)implement.B, (byte)127);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(lines[0].X, lines[0].Y, 0);
			GL.Vertex3(lines[1].X, lines[1].Y, 0);
			GL.Vertex3(lines[6].X, lines[6].Y, 0);
			GL.Vertex3(lines[2].X, lines[2].Y, 0);
			GL.Vertex3(lines[3].X, lines[3].Y, 0);
			GL.Vertex3(lines[5].X, lines[5].Y, 0);            
			GL.Vertex3(lines[3].X, lines[3].Y, 0);
			GL.Vertex3(lines[4].X, lines[4].Y, 0);
			GL.Vertex3(lines[5].X, lines[5].Y, 0);
			GL.End();

			// center drawn in black
			GL.Color4(.0f, .0f, .0f, .75f);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 0.1f, 0.01f);
			GL.Vertex3(-0.1f, 0, 0.01f);
			GL.Vertex3(0, -0.1f, 0.01f);
			GL.Vertex3(0.1f, 0f, 0.01f);
			GL.End();
		}
        #endregion
        #region graphical hud representation
        /// <summary>
        /// Switches to a pixel-space orthographic projection with the origin at the bottom-left,
        /// draws the hourglass, compass, POI warning and, unless hidden, the gauges and text, then
        /// restores the projection matrix.
        /// </summary>
        private void DrawHud()
        {
			// Set up an orthographic projection equal to the window space dimensions.
			GL.MatrixMode(MatrixMode.Projection);
			GL.PushMatrix();
			GL.LoadIdentity();
			// The near and far range -5..1 keeps HUD shapes drawn at z = 0 inside the depth range.
			GL.Ortho(0, windowSize.Width, 0, windowSize.Height, -5, 1);

			// Write in window space coordinates.
			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();

            if (Hourglass)
            {
                DrawHourglass();
            }

            if (Compass)
            {
                DrawCompass();
            }

			DrawPoiWarning();

			// The gauge methods set the show flags that DrawTextOverlay reads, so they must run
			// before it.
			if (!HudIsHidden)
			{
				DrawCylinderHud();
				DrawDiskHud();
				DrawPloughHud();
                DrawOnlandPloughHud();
                DrawLevelingHud();
				DrawSprayerHud();
				DrawTextOverlay();
			}

			// Only the projection is restored; the modelview is reloaded at the start of the next
			// frame.
			GL.MatrixMode(MatrixMode.Projection);
			GL.PopMatrix();

			GL.MatrixMode(MatrixMode.Modelview);
        }
        /// <summary>
        /// Prints the numeric overlays (raster errors, levelling value, VRA rates, plough widths,
        /// recorded distance), each only when its font exists and its state is active.
        /// </summary>
        private void DrawTextOverlay()
        {
            bool vra = _controller.OrVRA.myVRADevices.Count > 0;
            bool raster = _controller.OrRaster.Initialized && this.DrawRasterGraphics;
            bool rec = _controller.OrLineRecorder.IsRecording && _controller.OrDrainage.Initialized;

            // Returning before QFont.Begin avoids a text pass when nothing needs to be printed.
            if (!vra && !raster && !showPloughText && !showOnlandPloughText && !showLevellingText && !rec) return;

			QFont.Begin();

			if (raster && hasRasterText)
			{
				GL.PushMatrix();
				// The raster box sits 100 pixels from the right edge: a dark or light border quad,
				// then a contrasting inner quad.
				GL.Translate(windowSize.Width - 100, 15, 0);

				Color c;

				c = _nightView ? Color.White : Color.Black;
				GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)180);
				GL.Begin(PrimitiveType.Quads);
				GL.Vertex3(42, -2, 0);
				GL.Vertex3(-42, -2, 0);
				GL.Vertex3(-42, 64, 0);
				GL.Vertex3(42, 64, 0);
				GL.End();

				c = _nightView ? Color.Black : Color.White;
				GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)255);
				GL.Begin(PrimitiveType.Quads);
				GL.Vertex3(40, 0, 0);
				GL.Vertex3(-40, 0, 0);
				GL.Vertex3(-40, 62, 0);
				GL.Vertex3(40, 62, 0);
				GL.End();

                // Errors are scaled by 100 and truncated toward zero: 0.057 gives 5 and -0.057
                // gives -5.
                double xte = _controller.OrRaster.Primary.XTE > 0 ? Math.Floor(_controller.OrRaster.Primary.XTE * 100) : Math.Ceiling(_controller.OrRaster.Primary.XTE * 100);
                double tcp = _controller.OrRaster.Primary.TCPError > 0 ? Math.Floor(_controller.OrRaster.Primary.TCPError * 100) : Math.Ceiling(_controller.OrRaster.Primary.TCPError * 100);
                // The TCP error is printed on the first line and the cross-track error on the
                // second.
                string txt = string.Format("{0:F0}"+Environment.NewLine+"{1:F0}", tcp, xte);
                rasterText.Print(txt, QFontAlignment.Centre);

				GL.PopMatrix();
			}

            if (showLevellingText && hasRasterText)
            {
                GL.PushMatrix();
                GL.Translate(windowSize.Width - 75, windowSize.Height / 2 - 15, 0);

				Color c;
				c = _nightView ? Color.White : Color.Black;
				GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)180);
                rasterText.Print(levellingText, QFontAlignment.Centre);
                GL.PopMatrix();
            }

			if (vra && hasVraText)
			{
				GL.PushMatrix();
				GL.Translate(4, 10, 0);
				// One line per connected VRA device, 20 pixels apart, numbered by list position
				// starting at 1.
				for (int i = 0; i < _controller.OrVRA.myVRADevices.Count; i++)
				{
					if (_controller.OrVRA.myVRADevices[i].Device.IsConnected)
					{
                        string txt = string.Format(_controller.DisplayCulture, "VRA {0}: {1:F2}", (i + 1), _controller.OrVRA.myVRADevices[i].DesiredRating);
						vraText.Print(txt, QFontAlignment.Left);
						GL.Translate(0, 20, 0);
					}
				}
				GL.PopMatrix();
			}

			if (showPloughText && hasVraText)
			{
				GL.PushMatrix();
				// Actual and desired plough widths, stored in hundredths by DrawPloughHud, are
				// printed 250 pixels right of centre near the top.
				GL.Translate(windowSize.Width / 2 + 250, windowSize.Height - 42, 0);
				vraText.Print(ploughActualWidth.ToString(), QFontAlignment.Left);
				GL.Translate(0, 16, 0);
				vraText.Print(ploughDesiredWidth.ToString(), QFontAlignment.Left);
				GL.PopMatrix();
			}

            if (showOnlandPloughText && hasVraText)
            {
                GL.PushMatrix();
                GL.Translate(windowSize.Width / 2 + 250, windowSize.Height - 25, 0);
                vraText.Print(ploughActualWidth.ToString(), QFontAlignment.Left);
                GL.PopMatrix();
            }

			if (rec && hasRasterText)
			{
				GL.PushMatrix();
				GL.Translate(windowSize.Width - 25, windowSize.Height - 42, 0);

				Color c;
				c = _nightView ? Color.White : Color.Black;
				GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)180);
				string distTxt = _controller.OrLineRecorder.DistanceLabel(_controller.IsImperial);
				rasterText.Print(distTxt, QFontAlignment.Right);

				GL.PopMatrix();
			}

			// Texturing is turned off after the text so the untextured shapes of the next frame
			// draw normally.
			GL.Disable(EnableCap.Texture2D);

			QFont.End();
        }

        /// <summary>
        /// Returns [minX, minY, maxX, maxY] over stored overlaps (when overlap display is on) and
        /// enabled polylines, guidance lines and headlands; starts from ±2e10 so the first real box
        /// replaces it.
        /// </summary>
        double[] getBoundingBox()
        {
            // Minima start at 2e10 and maxima at -2e10; a bbox[0] still equal to 2e10 means
            // nothing contributed.
            double[] bbox = new double[] { 2e10, 2e10, -2e10, -2e10 };
            if (flgDisplaySectionOverlap)
            {
                glSectionOverlap[] sl;
                lock(sectionStoredOverlapLock)
                {
                    sl = StoredSectionOverlaps.ToArray();
                }
                foreach (glSectionOverlap so in sl)
                {
                    if (so.NumPoints > 1)
                    {
                        bbox[0] = Math.Min(bbox[0], so.BoundingBox[0]);
                        bbox[1] = Math.Min(bbox[1], so.BoundingBox[1]);
                        bbox[2] = Math.Max(bbox[2], so.BoundingBox[2]);
                        bbox[3] = Math.Max(bbox[3], so.BoundingBox[3]);
                    }
                }
            }
            glPolyline[] pl = this.PolylineList.ToArray();
            foreach (glPolyline p in pl)
            {
                if (p.Enabled)
                {
                    bbox[0] = Math.Min(bbox[0], p.BoundingBox[0]);
                    bbox[1] = Math.Min(bbox[1], p.BoundingBox[1]);
                    bbox[2] = Math.Max(bbox[2], p.BoundingBox[2]);
                    bbox[3] = Math.Max(bbox[3], p.BoundingBox[3]);
                }
            }
            glPolyline[] gll = this.GuidanceLineList.ToArray();
            foreach (glPolyline p in gll)
            {
                if (p.Enabled)
                {
                    bbox[0] = Math.Min(bbox[0], p.BoundingBox[0]);
                    bbox[1] = Math.Min(bbox[1], p.BoundingBox[1]);
                    bbox[2] = Math.Max(bbox[2], p.BoundingBox[2]);
                    bbox[3] = Math.Max(bbox[3], p.BoundingBox[3]);
                }
            }
            glPolyline[] hl = this.HeadlandList.ToArray();
            foreach (glPolyline p in hl)
            {
                if (p.Enabled)
                {
                    bbox[0] = Math.Min(bbox[0], p.BoundingBox[0]);
                    bbox[1] = Math.Min(bbox[1], p.BoundingBox[1]);
                    bbox[2] = Math.Max(bbox[2], p.BoundingBox[2]);
                    bbox[3] = Math.Max(bbox[3], p.BoundingBox[3]);
                }
            }

            // With nothing to frame, or when the vehicle should stay in view, the vehicle position
            // is included; alone it gives a zero-size box that RenderScene widens to 10×10.
            if(this.KeepVehicleInTopView || bbox[0] == 2e10){
                bbox[0] = Math.Min(bbox[0], GLPos_Main.location.X);
                bbox[1] = Math.Min(bbox[1], GLPos_Main.location.Y);
                bbox[2] = Math.Max(bbox[2], GLPos_Main.location.X);
                bbox[3] = Math.Max(bbox[3], GLPos_Main.location.Y);
            }
            return bbox;
        }

		/// <summary>
		/// Draws a half-scale hourglass icon at three quarters of the window height, outlined in
		/// black or, at night, white.
		/// </summary>
		private void DrawHourglass()
		{
			GL.PushMatrix();
			GL.Translate(windowSize.Width / 2f, 3 * windowSize.Height / 4f, 0f);
			GL.Scale(0.5f, 0.5f, 0f);

			Color c = Color.DodgerBlue;

			GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)220);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(15, 20, 0);
			GL.Vertex3(-15, 20, 0);
			GL.End();

			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(-20, -25, 0);
			GL.Vertex3(20, -25, 0);
			GL.Vertex3(0, -15, 0);
			GL.End();

			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(-20, -35, 0);
			GL.Vertex3(20, -35, 0);
			GL.Vertex3(20, -25, 0);
			GL.Vertex3(-20, -25, 0);
			GL.End();

			c = _nightView ? Color.White : Color.Black;
			GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)180);

			GL.LineWidth(2f);
			GL.Begin(PrimitiveType.LineLoop);
			GL.Vertex3(20, -35, 0);
			GL.Vertex3(20, -25, 0);
			GL.Vertex3(-20, 25, 0);
			GL.Vertex3(-20, 35, 0);
			GL.Vertex3(20, 35, 0);
			GL.Vertex3(20, 25, 0);
			GL.Vertex3(-20, -25, 0);
			GL.Vertex3(-20, -35, 0);
			GL.End();
			GL.PopMatrix();
		}
		/// <summary>
		/// Draws a red and white north needle in the top-right corner, only in top view; it rotates
		/// with the heading only while the projection is perspective, where the view turns with the
		/// vehicle.
		/// </summary>
		private void DrawCompass()
        {
            if (!_topView) return;

			GL.PushMatrix();
			GL.Translate(windowSize.Width - 30, windowSize.Height - 30, 0f);
			if (isPerspective) GL.Rotate(-GLHeading, up);

			Color c = Color.Red;

			GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)220);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(-10, 0, 0);
			GL.Vertex3(0, 20, 0);
			GL.Vertex3(10, 0, 0);
			GL.End();

			c = Color.White;
			GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)220);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(-10, 0, 0);
			GL.Vertex3(10, 0, 0);
			GL.Vertex3(0, -20, 0);
			GL.End();

			c = Color.Gray;
			GL.Color4((byte)c.R, (byte)c.G, (byte)c.B, (byte)100);

			GL.LineWidth(1f);
			GL.Begin(PrimitiveType.LineLoop);
			GL.Vertex3(-10, 0, 0);
			GL.Vertex3(0, 20, 0);
			GL.Vertex3(10, 0, 0);
			GL.Vertex3(0, -20, 0);
			GL.End();
			GL.PopMatrix();
        }
		/// <summary>
		/// Draws a centre-shift gauge at the bottom centre: a blue meter, a grey block for the
		/// measured sensor value and a red marker for the sensor centre, both mapped from the
		/// sensor's left and right limits.
		/// </summary>
		private void DrawCylinderHud()
		{
            bool main = _controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShift || _controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CenterShiftCan;
            bool aux1 = _controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShift || _controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.CenterShiftCan;

            if (!main && !aux1) return;
            if (!_controller.OrNavigation.HasSensor) return;

            // The steering object comes from Main or Aux1 depending on which guidance slot is
            // centre-shift; Main wins when both are.
            SideShiftSteering s = main ? _controller.OrNavigation.Main as SideShiftSteering : _controller.OrNavigation.Aux1 as SideShiftSteering; 

			GL.PushMatrix();
			GL.Translate((windowSize.Width - 500) / 2f, 0f, 0f);

			// draw clear screen for cylinder displacement
			GL.Color3(clearColor);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(500, 0, 0);
			GL.Vertex3(500, 50, 0);
			GL.Vertex3(0, 50, 0);
			GL.End();

			// draw meter
			GL.Translate(10, 10, 0);
			GL.Begin(PrimitiveType.Quads);
			GL.Color3(Color.DodgerBlue);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(480, 0, 0);
			GL.Color3(Color.RoyalBlue);
			GL.Vertex3(480, 15, 0);
			GL.Vertex3(0, 15, 0);
			GL.End();

			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 15, 0);
			GL.Vertex3(480, 15, 0);
			GL.Color3(Color.DodgerBlue);
			GL.Vertex3(480, 30, 0);
			GL.Vertex3(0, 30, 0);
			GL.End();

			// sensor cylinder
			float xPos = 185;
			// A sensor value of exactly 0 leaves the block at 185, the middle of its 5..375
			// travel. Example: limits -100..100 and value 50 give dx 1.85, b 190 and xPos 282.5.
			if (s.SensorValue != 0)
			{
				float min = s.SensorLeft;
				float max = s.SensorRight;
				float dx = 370 / (max - min);
				float b = 5 - min * dx;
				xPos = dx * s.SensorValue + b;
			}
			GL.PushMatrix();
			GL.Translate(xPos, -5, 0);
			GL.Begin(PrimitiveType.Quads);
			GL.Color3(Color.Gray);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(100, 0, 0);
			GL.Color3(Color.LightGray);
			GL.Vertex3(100, 20, 0);
			GL.Vertex3(0, 20, 0);
			GL.End();
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 20, 0);
			GL.Vertex3(100, 20, 0);
			GL.Color3(Color.Gray);
			GL.Vertex3(100, 40, 0);
			GL.Vertex3(0, 40, 0);
			GL.End();
			GL.PopMatrix();

			// desired cylinder
			float m_SensorLeft = s.SensorLeft;
			float m_SensorRight = s.SensorRight;

			// The centre marker maps the limits onto the full 0..480 meter: limits -100..100 and
			// centre 0 give x = 240.
			float m_fConversionOffSet = 480 / (m_SensorRight - m_SensorLeft);
			float m_fOffSet = 0 - m_SensorLeft * m_fConversionOffSet;
			float m_fDrawX = m_fConversionOffSet * s.SensorCenter + m_fOffSet;

			GL.Translate(m_fDrawX, 30, 0);
			GL.Color3(Color.Red);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(10, 10, 0);
			GL.Vertex3(-10, 10, 0);
			GL.End();
            
			GL.PopMatrix();
		}
		/// <summary>
		/// For disk guidance, draws a dial at the bottom centre: a circle of radius 120, 24 ticks
		/// every 15 degrees, with the ticks at 0 and ±45 degrees in red, and an orange needle.
		/// </summary>
		private void DrawDiskHud()
		{
            if (_controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.Disk ||
                _controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.DiskCan)
            {
                GL.PushMatrix();
                GL.Translate(windowSize.Width / 2f, 0f, 0f);

                // draw limit markers
                GL.LineWidth(3.0f);
                GL.Color4(Color.DimGray.R / 255.0f, Color.DimGray.G / 255.0f, Color.DimGray.B / 255.0f, 0.75f);
                GL.PushMatrix();
                GL.Begin(PrimitiveType.LineLoop);
                for (int i = 0; i < 32; i++)
                {
                    double angle = 2.0 * Math.PI * i / 32.0;
                    GL.Vertex2(Math.Cos(angle) * 120, Math.Sin(angle) * 120);
                }
                GL.End();
                GL.PopMatrix();

                // backside line
                GL.PushMatrix();
                for (int i = 0; i < 24; i++)
                {
                    // Ticks 0, 3 and 21 lie at 0°, +45° and -45°, the same limits as the needle.
                    if (i == 0 || i == 3 || i == 21)
                    {
                        GL.Color4(1f, 0.0f, 0.0f, 1.0f);
                        GL.LineWidth(6.0f);
                    }
                    else
                    {
                        GL.Color4(Color.DimGray.R / 255.0f, Color.DimGray.G / 255.0f, Color.DimGray.B / 255.0f, 0.75f);
                        GL.LineWidth(2.0f);
                    }
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex2(0, 110);
                    GL.Vertex2(0, 120);
                    GL.End();
                    GL.Rotate((180.0 / 12.0), 0.0, 0.0, 1.0);
                }
                GL.PopMatrix();

				// The sensor value is divided by 100 and clamped to ±1, so the needle turns at
				// most 45 degrees: 50 gives 0.5 and -22.5 degrees, and 250 gives -45.
				double angle1 = _controller.OrNavigation.SensorValue / 100f;
                angle1 = Math.Min(1, angle1);
                angle1 = Math.Max(-1, angle1);
                GL.Rotate((-180.0 / 4.0) * angle1, 0.0, 0.0, 1.0);

                GL.Color4(1f, 0.0f, 0.0f, 1.0f);
                GL.Begin(PrimitiveType.Triangles);
                GL.Vertex3(-5, 100, 0f);
                GL.Vertex3(5, 100, 0f);
                GL.Vertex3(0, 110, 0f);
                GL.End();

                GL.Color4(1f, 0.5f, 0f, 1.0f);
                GL.Begin(PrimitiveType.Quads);
                GL.Vertex3(-5f, 0, 0f);
                GL.Vertex3(5f, 0, 0f);
                GL.Vertex3(5f, 100, 0f);
                GL.Vertex3(-5f, 100, 0f);
                GL.End();

                GL.PopMatrix();
            }

		}
		/// <summary>
		/// For hydraulic or CAN plough steering, draws a width gauge: desired width (blue) and
		/// sensed width (green) bars, a red desired-width marker, user limit lines, and a magenta
		/// auto-centre line. For any other machine, or a CAN plough that is not ready, it only
		/// hides the plough text.
		/// </summary>
		private void DrawPloughHud()
		{
			float leftLimit, rightLimit, minWidth, maxWidth, steeringWidth, sensedWidth, centerWidth, currentDesiredWidth;
			bool hasCentre;

			if (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.HydraulicPlough)
			{
				if (ps == null) { ps = _controller.OrNavigation.Main as PloughSteering; }
				minWidth = ps.Settings.MinWidth;
				maxWidth = ps.Settings.MaxWidth;
				leftLimit = ps.Settings.MinUserWidth;
				rightLimit = ps.Settings.MaxUserWidth;
				// For the hydraulic plough the centre offset is added to both the calculated and
				// the actual width.
				steeringWidth = ps.CalculatedWidthMean + ps.CenterOffset;
				sensedWidth = ps.ActualWidth + ps.CenterOffset;
				centerWidth = ps.AutoCenterWidth;
				currentDesiredWidth = ps.DesiredWidth;
				hasCentre = ps.Settings.HasAutoCenter;
			}
			else if (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.CanModulePlough)
			{
				if (_controller.OrNavigation.Main.Ready)
				{
					if (psc == null) { psc = _controller.OrNavigation.Main as PloughCanSteering; }
					// CAN plough widths are divided by 100 to the same unit as the hydraulic
					// settings.
					minWidth = psc.MinPhysicalWidth / 100f;
					maxWidth = psc.MaxPhysicalWidth / 100f;
					leftLimit = psc.MinUserWidth / 100f;
					rightLimit = psc.MaxUserWidth / 100f;
					steeringWidth = psc.CalculatedWidth;
					sensedWidth = psc.ActualWidth;
					centerWidth = psc.AutoCenterWidth;
					currentDesiredWidth = psc.DesiredWidth;
					hasCentre = psc.HasAutoCenter;
				}
				else
				{
					showPloughText = false;
					return;
				}
			}
			else
			{
				showPloughText = false;
				return;
			}

			showPloughText = true;
			ploughActualWidth = (int)(sensedWidth * 100.0f);
			ploughDesiredWidth = (int)(steeringWidth * 100.0f);
			GL.PushMatrix();
			GL.Translate((windowSize.Width - 500) / 2f, 0f, 0f);

			// draw clear screen for cylinder displacement
			GL.Color3(clearColor);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(500, 0, 0);
			GL.Vertex3(500, 50, 0);
			GL.Vertex3(0, 50, 0);
			GL.End();

			GL.Color3(Color.DimGray);
			GL.Begin(PrimitiveType.LineLoop);
			GL.Vertex3(10, 10, 0);
			GL.Vertex3(490, 10, 0);
			GL.Vertex3(490, 40, 0);
			GL.Vertex3(10, 40, 0);
			GL.End();

			// draw meter
			GL.Translate(10, 10, 0);

			// Widths are clamped to min..max and mapped linearly onto 480 pixels: min 0.3, max 0.6
			// and width 0.45 give 240.
			steeringWidth = Math.Min(maxWidth, steeringWidth);
			steeringWidth = Math.Max(minWidth, steeringWidth);
			float lenDesired = 480f*(1 - (maxWidth - steeringWidth)/(maxWidth - minWidth));

			GL.Color3(Color.DodgerBlue);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(lenDesired, 0, 0);
			GL.Vertex3(lenDesired, 15, 0);
			GL.Vertex3(0, 15, 0);
			GL.End();

			sensedWidth = Math.Min(maxWidth, sensedWidth);
			sensedWidth = Math.Max(minWidth, sensedWidth);
			float lenSensed = 480f * (1 - (maxWidth - sensedWidth) / (maxWidth - minWidth));
		    // The sensed bar cannot be negative.
		    if (lenSensed < 0f) lenSensed = 0f;

            GL.Color3(Color.Green);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(0, 15, 0);
			GL.Vertex3(lenSensed, 15, 0);
			GL.Vertex3(lenSensed, 30, 0);
			GL.Vertex3(0, 30, 0);
			GL.End();

			// sensor cylinder
            GL.Color3(Color.Red);
			float m_fDrawX = 480f*(1 - (maxWidth - currentDesiredWidth)/(maxWidth - minWidth));

			GL.PushMatrix();
			GL.Translate(m_fDrawX, 25, 0);
			GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(0, 0, 0);
			GL.Vertex3(10, 10, 0);
			GL.Vertex3(-10, 10, 0);
			GL.End();
			GL.PopMatrix();

			// A user limit is drawn only when it narrows the physical range.
			if (leftLimit > minWidth)
			{
				m_fDrawX = 480f*(1 - (maxWidth - leftLimit)/(maxWidth - minWidth));
				GL.PushMatrix();
				GL.Translate(m_fDrawX, 0, 0);
				GL.Begin(PrimitiveType.Lines);
				GL.Vertex3(0, 0, 0);
				GL.Vertex3(0, 30, 0);
				GL.End();
				GL.PopMatrix();
			}

			if (rightLimit < maxWidth)
			{
				m_fDrawX = 480f*(1 - (maxWidth - rightLimit)/(maxWidth - minWidth));
				GL.PushMatrix();
				GL.Translate(m_fDrawX, 0, 0);
				GL.Begin(PrimitiveType.Lines);
				GL.Vertex3(0, 0, 0);
				GL.Vertex3(0, 30, 0);
				GL.End();
				GL.PopMatrix();
			}

			// The auto-centre line is drawn only when the plough has the auto-centre feature.
			if(hasCentre)
			{
				GL.Color3(Color.Magenta);
				m_fDrawX = 480f*(1 - (maxWidth - centerWidth)/(maxWidth - minWidth));
				GL.PushMatrix();
				GL.Translate(m_fDrawX, 0, 0);
				GL.Begin(PrimitiveType.Lines);
				GL.Vertex3(0, 0, 0);
				GL.Vertex3(0, 30, 0);
				GL.End();
				GL.PopMatrix();
			}
			GL.PopMatrix();
		}
        /// <summary>
        /// For onland plough guidance, draws a shorter gauge with only the sensed width, the
        /// auto-centre line and the desired-width marker, and only once the steering reports ready.
        /// </summary>
        private void DrawOnlandPloughHud()
        {
            bool aux1 = (GuidanceType)_controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPlough ||
                (GuidanceType)_controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPloughCan;

            if (!aux1) return;

            if (ops == null) { ops = _controller.OrNavigation.Aux1 as OnlandPloughSteering; }

            float minWidth, maxWidth;
            if ((GuidanceType)_controller.OrSettings.ActiveMachine.Guidance.Aux == GuidanceType.OnlandPloughCan)
            {
                minWidth = ops.MinPhysicalWidth / 100f;
                maxWidth = ops.MaxPhysicalWidth / 100f;
            }
            else
            {
                // Non-CAN onland ploughs take the physical range from the smaller and the larger
                // of the left and right plough widths.
                minWidth= Math.Min(ops.Settings.PloughWidthLeft, ops.Settings.PloughWidthRight);
                maxWidth = Math.Max(ops.Settings.PloughWidthLeft, ops.Settings.PloughWidthRight);
            }


            GL.PushMatrix();
            GL.Translate((windowSize.Width - 500) / 2f, 0f, 0f);

            // draw clear screen for cylinder displacement
            GL.Color3(clearColor);
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(0, 0, 0);
            GL.Vertex3(500, 0, 0);
            GL.Vertex3(500, 35, 0);
            GL.Vertex3(0, 35, 0);
            GL.End();

            GL.Color3(Color.DimGray);
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex3(10, 10, 0);
            GL.Vertex3(490, 10, 0);
            GL.Vertex3(490, 25, 0);
            GL.Vertex3(10, 25, 0);
            GL.End();

            GL.Translate(10, -5, 0);

            // The text flag is set here but not cleared in this method, so once raised it stays
            // on.
            if (ops.Ready)
            {
                float sensedWidth = ops.ActualWidth; 
                showOnlandPloughText = true;
                ploughActualWidth = (int)(sensedWidth * 100.0f);
                
                sensedWidth = Math.Min(maxWidth, sensedWidth);
                sensedWidth = Math.Max(minWidth, sensedWidth);
                float lenSensed = 480f * (1 - (maxWidth - sensedWidth) / (maxWidth - minWidth));
                if (lenSensed < 0f) lenSensed = 0f;

                GL.Color3(Color.Green);
                GL.Begin(PrimitiveType.Quads);
                GL.Vertex3(0, 15, 0);
                GL.Vertex3(lenSensed, 15, 0);
                GL.Vertex3(lenSensed, 30, 0);
                GL.Vertex3(0, 30, 0);
                GL.End();

				// draw auto center if present
				if (ops.HasAutoCenter)
				{
					GL.Color3(Color.Magenta);
					float ctrX = 480f * (1 - (maxWidth - ops.AutoCenterWidth) / (maxWidth - minWidth));
					GL.PushMatrix();
					GL.Translate(ctrX, 15 ,0);
					GL.Begin(PrimitiveType.Lines);
					GL.Vertex3(0,0,0);
					GL.Vertex3(0,15,0);
					GL.End();
					GL.PopMatrix();
				}
                
				// draw desired width marker
				GL.Color3(Color.Red);
				float drawX = 480f * (1 - (maxWidth - ops.DesiredWidth) / (maxWidth - minWidth));
                GL.PushMatrix();
                GL.Translate(drawX, 25, 0);
                GL.Begin(PrimitiveType.Triangles);
                GL.Vertex3(0, 0, 0);
                GL.Vertex3(10, 10, 0);
                GL.Vertex3(-10, 10, 0);
                GL.End();
                GL.PopMatrix();
            }
            GL.PopMatrix();
        }
        #endregion

        #region sprayer section control

        /// <summary>
        /// For drain digger or drain steering, draws a level indicator: up and down arrows that
        /// blink orange-red outside the tolerance, and a centre box that is lime within it. It also
        /// prepares the value text that DrawTextOverlay prints.
        /// </summary>
        private void DrawLevelingHud()
        {
			// draw meter
            float heightDiff;
			float limit = _controller.OrSettings.ActiveMachine.Grader.MinInputError;
			showLevellingText = false;

            if ((_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDigger) || (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDiggerCan))
            {
				if (!_controller.OrGrader.Initialized) return;
					heightDiff = _controller.OrGrader.HeightDifference;
			}
            else if ((_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainSteering) || (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.IsobusSteeringDrain))
			{
				if (!_controller.OrDrainage.Initialized) return;
				heightDiff = _controller.OrDrainage.HeightDifference;
			}
			else
			{
				return;
			}

			showLevellingText = true;
			// Example: a height difference of 0.034 gives "-3", and -0.058 gives "6".
			levellingText = string.Format("{0:F0}", -(heightDiff * 100f));

            GL.PushMatrix();
            GL.Translate(windowSize.Width-150, (windowSize.Height-200)/2f, 0);

            GL.PushMatrix();
            GL.Translate(25f, 80f, 0);

            // Counts 0..9 once per HUD pass; the arrow is lit for counts 6..9, so it blinks on for
            // 4 of every 10 frames.
            blinkingLevelIndicator = (++blinkingLevelIndicator) % 10;
            
            // The upper arrow lights when the height difference is below -limit, the lower one
            // when it is above +limit.
            bool blinkState = heightDiff < -limit;
            GL.Color3(blinkState && (blinkingLevelIndicator > 5) ? Color.OrangeRed : Color.DimGray);
			GL.Translate(0, 50, 0);
            GL.Begin(PrimitiveType.Triangles);
			GL.Vertex3(50, 0, 0);
			GL.Vertex3(100, 50, 0);
			GL.Vertex3(0, 50, 0);
            GL.End();

            blinkState = heightDiff > limit;
            GL.Color3(blinkState && (blinkingLevelIndicator > 5) ? Color.OrangeRed : Color.DimGray);
            GL.Begin(PrimitiveType.Triangles);
            GL.Vertex3(50, -60, 0);
            GL.Vertex3(100, -110, 0);
            GL.Vertex3(0, -110, 0);
            GL.End();

            // Inside the inclusive tolerance band the box is lime, otherwise orange-red.
            if ((heightDiff <= limit) && (heightDiff >= -limit))
            {
                GL.Color3(Color.Lime);
            }
            else
            {
                GL.Color3(Color.OrangeRed);
            }
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(0, -10, 0);
            GL.Vertex3(100, -10, 0);
            GL.Vertex3(100, -50, 0);
            GL.Vertex3(0, -50, 0);
            GL.End();

            GL.Color3(Color.DimGray);
            GL.Begin(PrimitiveType.LineLoop);
			GL.Vertex3(50, 0, 0);
			GL.Vertex3(100, 50, 0);
			GL.Vertex3(0, 50, 0);
            GL.End();
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex3(50, -60, 0);
            GL.Vertex3(100, -110, 0);
            GL.Vertex3(0, -110, 0);
            GL.End();
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex3(0, -10, 0);
            GL.Vertex3(100, -10, 0);
            GL.Vertex3(100, -50, 0);
            GL.Vertex3(0, -50, 0);
            GL.End();

            GL.PopMatrix();
            GL.PopMatrix();
        }


		/// <summary>
		/// Draws the boom state at the bottom centre: one triangle per section coloured by switch
		/// status, then a bar per section coloured by operation status, centred on the window.
		/// </summary>
		private void DrawSprayerHud()
		{
            if (!flgDisplaySprayerHud) return;
			if (BoomSections == null) return;
			if (BoomSections.Length==0) return;

			int numSections = BoomSections.Length;
			// Example: 8 sections in an 800-pixel window give min(12, 50) = 12 pixels per
			// half-section and a height of max(10, 24) = 24.
			int sectionWidth = Math.Min(12, windowSize.Width / (2 * numSections));
			int height = Math.Max(MIN_ZOOM_2D, sectionWidth*2);

			GL.PushMatrix();
			GL.Translate(windowSize.Width / 2f, 0, 0);

			GL.Color4(clearColor);

			GL.PushMatrix();
            GL.Translate(0f, height, 0f);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(sectionWidth * numSections + 5, 25, 0);
			GL.Vertex3(sectionWidth * numSections + 5, -height + 5, 0);
			GL.Vertex3(-sectionWidth * numSections - 5, -height + 5, 0);
			GL.Vertex3(-sectionWidth * numSections - 5, 25, 0);
			GL.End();
			GL.PopMatrix();

			Color bgColorNoCmd = Color.FromArgb(150, 105, 105, 105);
			Color bgColorCmd = Color.FromArgb(200, 30, 144, 255);
			Color bgColorFault = Color.FromArgb(200, 255, 0, 0);

			int dx;
			GL.PushMatrix();
			GL.Translate(0f, height + 10, 0f);
			GL.Begin(PrimitiveType.Triangles);
			// Both branches give -(numSections-1)*sectionWidth, so the section centres are
			// symmetric about the middle: 8 sections give -84, -60, …, 84.
			if (numSections % 2 == 0)
			{
				dx = sectionWidth - sectionWidth * numSections;
			}
			else
			{
				dx = -(numSections - 1) * sectionWidth;
			}
			for (int i = 0; i < numSections; i++)
			{
				// Blue when ON, red on error, grey for any other status.
				switch (BoomSections[i].Status)
				{
					case OnOffStatus.ON:
						GL.Color4(bgColorCmd);
						break;
					case OnOffStatus.Error:
						GL.Color4(bgColorFault);
						break;
					default:
						GL.Color4(bgColorNoCmd);
						break;
				}
				GL.Vertex3(dx, 0, 0);
				GL.Vertex3(dx + sectionWidth - 1, -height, 0);
				GL.Vertex3(dx - sectionWidth + 1, -height, 0);
				dx += 2 * sectionWidth;
			}
			GL.End();
            GL.PopMatrix();

			Color op1 = Color.FromArgb(128, 255, 0, 0);
			Color op2 = Color.FromArgb(128, 0, 250, 0);
			Color op3 = Color.FromArgb(128, 128, 128, 128);
            
			GL.PushMatrix();
			GL.Translate(0f, height + 15, 0f);
            GL.Begin(PrimitiveType.Quads);
            if (numSections % 2 == 0)
            {
                dx = sectionWidth - sectionWidth * numSections;
            }
            else
            {
                dx = -(numSections - 1) * sectionWidth;
            }
            for (int i = 0; i < numSections; i++)
            {
                switch (BoomSections[i].OpStatus)
                {
                    case OperationStatus.On: // landmark
                        GL.Color4(op2);
                        break;
                    case OperationStatus.Off: // left boundary violation
                        GL.Color4(op1);
                        break;
                    default:
                        GL.Color4(op3);
                        break;
                }
				// With an odd count the middle section's bar is drawn taller (8 instead of 5).
				int py = (numSections % 2 == 1) && (i == (numSections - 1) / 2) ? 8 : 5;
				GL.Vertex3(dx + sectionWidth - 1, py, 0);
                GL.Vertex3(dx + sectionWidth - 1, -5, 0);
                GL.Vertex3(dx - sectionWidth + 1, -5, 0);
				GL.Vertex3(dx - sectionWidth + 1, py, 0);
				dx += 2 * sectionWidth;
            }
            GL.End();
            GL.PopMatrix();

			GL.PopMatrix();
		}
        /// <summary>
        /// For drain digger machines, draws an 11×11 grid around the grader's active row and column
        /// at its resolution and orientation, highlighting the active row in blue and the active
        /// column in green.
        /// </summary>
        private void DrawGraderGrid(Vector3 location)
		{
			if ((_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDigger) || 
                (_controller.OrSettings.ActiveMachine.Guidance.Main == GuidanceType.DrainDiggerCan))
			{
				if(!_controller.OrGrader2.Initialized) return;
				int res = _controller.OrGrader2.Resolution;
				int row = _controller.OrGrader2.ActiveRow;
				int col = _controller.OrGrader2.ActiveColumn;
				double orientation = _controller.OrGrader2.GridOrientation * Constants.RAD2DEG;

				GL.LineWidth(2f);				
				GL.PushMatrix();
				GL.Rotate(orientation, 0,0,-1);

				// rows
				int minX = (col - 5) * res;
				int maxX = (col + 5) * res;
				// Rows run from row-5 to row+5, and each is drawn across columns col-5 to col+5.
				for (int j = (row - 5); j <= (row + 5); j++)
				{
					if (j == row) GL.Color4(Color.Blue.R, Color.Blue.G, Color.Blue.B, (byte)200);
					else GL.Color4(Color.Gray.R, Color.Gray.G, Color.Gray.B, (byte)200);
					GL.Begin(PrimitiveType.Lines);
					GL.Vertex3(minX, j * res, 0);
					GL.Vertex3(maxX, j * res, 0);
					GL.End();
				} 

				// columns
				int minY = (row - 5) * res;
				int maxY = (row + 5) * res;
				for (int i = (col - 5); i <= (col + 5); i++)
				{
					if (i == col) GL.Color4(Color.Green.R, Color.Green.G, Color.Green.B, (byte)200);
					else GL.Color4(Color.Gray.R, Color.Gray.G, Color.Gray.B, (byte)200);
					GL.Begin(PrimitiveType.Lines);
					GL.Vertex3(i * res, minY, 0);
					GL.Vertex3(i * res, maxY, 0);
					GL.End();
				}
				GL.PopMatrix();
			}
		}
        /// <summary>
        /// Draws the chosen precomputed grid aligned to the field orientation and centred near
        /// location, moving in whole units.
        /// </summary>
        private void DrawGrid(Vector3 location, int size)
		{
            GL.LineWidth(1f);
			GL.Color4(Color.Gray.R, Color.Gray.G, Color.Gray.B, (byte)100);
            GL.PushMatrix();
            GL.Rotate(_controller.OrFields.FieldOrientation * Constants.RAD2DEG, 0, 0, -1);
            double cos = Math.Sin(_controller.OrFields.FieldOrientation);
            double sin = Math.Cos(_controller.OrFields.FieldOrientation);

            // x and y are location rotated by the field orientation; after the GL rotation by the
            // opposite angle, the translation lands back at location in world space.
            double x = location.X * sin - location.Y * cos;
            double y = location.X * cos + location.Y * sin;
            // Truncating to int snaps the grid to whole units, so its lines stay on fixed world
            // positions while the vehicle moves.
            GL.Translate((int)x, (int)y, 0);
            PointF[] grid;
			// Sizes other than 40 and 100 use the 50 grid.
			switch (size)
			{
				case GRIDSIZE_40:
					grid = gridSize40;
					break;
				case GRIDSIZE_100:
					grid = gridSize100;
					break;
				default:
					grid = gridSize50;
					break;
			}
            // The count is the number of points, which is twice the number of segments drawn.
            VertexArray.Draw(PrimitiveType.Lines, grid, grid.Length);
            GL.PopMatrix();
		}
		/// <summary>
		/// Draws four 20-unit-high walls in the background colour just outside the grid edge,
		/// aligned and snapped like DrawGrid, so distant objects beyond the grid are covered in the
		/// perspective view.
		/// </summary>
		private void DrawGridWalls(Vector3 location, int size)
		{
		    GL.PushMatrix();
			GL.Rotate(_controller.OrFields.FieldOrientation * Constants.RAD2DEG, 0, 0, -1);
            double cos = Math.Sin(_controller.OrFields.FieldOrientation);
            double sin = Math.Cos(_controller.OrFields.FieldOrientation);

		    double x = location.X * sin - location.Y * cos;
		    double y = location.X * cos + location.Y * sin;
			GL.Translate((int)x, (int) y, 0);
			// Growing the size by one places the walls one unit beyond the outermost grid line.
			size++;
			GL.Color3(clearColor);
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(-size, size, 0);
			GL.Vertex3(-size, size, 20);
			GL.Vertex3(size, size, 20);
			GL.Vertex3(size, size, 0);

			GL.Vertex3(-size, size, 0);
			GL.Vertex3(-size, size, 20);
			GL.Vertex3(-size, -size, 20);
			GL.Vertex3(-size, -size, 0);
			
			GL.Vertex3(-size, -size, 0);
			GL.Vertex3(-size, -size, 20);
			GL.Vertex3(size, -size, 20);
			GL.Vertex3(size, -size, 0);

			GL.Vertex3(size, -size, 0);
			GL.Vertex3(size, -size, 20);
			GL.Vertex3(size, size, 20);
			GL.Vertex3(size, size, 0);
			GL.End();
			GL.PopMatrix();
		}
        /// <summary>
        /// Draws X (red), Y (blue) and Z (green) axes of the given length from the current origin.
        /// </summary>
        private void DrawAxis(int size)
        {
            GL.LineWidth(2f);
            GL.Begin(PrimitiveType.Lines);
            GL.Color3(Color.Red);
            GL.Vertex3(0, 0, 0);
            GL.Vertex3(size, 0, 0);

            GL.Color3(Color.Blue);
            GL.Vertex3(0, 0, 0);
            GL.Vertex3(0, size, 0);

            GL.Color3(Color.Green);
            GL.Vertex3(0, 0, 0);
            GL.Vertex3(0, 0, size);
            GL.End();
        }
        /// <summary>
        /// Draws world content in a fixed order: the active layer (overlaps or coverage, or part
        /// fields), boundaries, lines, the height map, measurement items, contour, section border,
        /// connector and acquisition lines, swaths, guidance lines, markers, plots and raster.
        /// </summary>
        private void DrawWorldObjects()
        {
			// draw guidance coverage if present
			if (ActiveLayer == Layer.Overlap && !HideActiveLayer)
			{
                // While a section controller is displayed, its overlaps replace the guidance
                // coverage in the overlap layer.
                if (flgDisplaySectionOverlap)
                {
					DrawSectionOverlap();
                }
                else
                {
				    lock (coverageLock) 
                    { 
                        coverage.Draw(); 
				    }
                }
			}

			// draw partfield if present
			if (ActiveLayer == Layer.Task && !HideActiveLayer)
			{
				DrawPartFields();
			}

            // draw all polygons (boundaries)
            DrawPolygons();

            // draw all polylines (headlands, waterways, guidance lines)
            DrawPolylines();

			// draw map if present
            DrawMap();

			// draw local frame markers
			DrawMeasurementOffset();
            if(this.eventMarkers != null) this.eventMarkers.Draw();
			DrawDistanceMeasurement();

            // draw contour
            if (this.contour != null) this.contour.Draw();

			// draw swath border
			if (this.sectionBorder != null) this.sectionBorder.Draw();

			// draw line to nearest swath
			DrawConnectorLine();
			
			// draw the acquisition path
			DrawLineAqcuistionPath();

            // draw all swath lines
            DrawSwaths();

            // draw guidance lines
			DrawGuidanceLines();

            // draw location markers (registration markers)
			DrawLocationMarkers();

            // draw point of interest markers
			DrawPoiMarkers();

            // draw laser marker
			DrawLaserMarker();

			// draw slope markers
			DrawSlopeMarkers();

            // draw minigis plots
            DrawMiniGisPlots();

			// draw raster markers
			DrawRaster();
        }
        /// <summary>
        /// Stores the new window size and loads the orthographic projection for a fitted top view,
        /// or the perspective one otherwise, then tells QFont about the new viewport.
        /// </summary>
        public void SetupViewport(int width, int height)
        {
            if (!loaded) return;
            windowSize.Width = width;
            windowSize.Height = height;
            if (TopView && ZoomExtend)
            {
                SetOrthoView();
            }
            else
            {
                SetPerspectiveView();
            }
            QFont.RefreshViewport();
        }
		/// <summary>
		/// Pixel-space orthographic projection with the origin at the bottom-left, used by the
		/// fitted top view.
		/// </summary>
		private void SetOrthoView()
		{
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			GL.Ortho(0, windowSize.Width, 0, windowSize.Height, -1, 1);
			GL.Viewport(0, 0, windowSize.Width, windowSize.Height);
			isPerspective = false;
		}
		/// <summary>
		/// The field of view is 90 degrees with valid section control and 45 otherwise; near and
		/// far planes are 1 and 10000.
		/// </summary>
		private void SetPerspectiveView()
		{
            double fov = _controller.OrIBS.HasValidSectionControl ? Math.PI / 2 : Math.PI / 4;
			float ratio = (float)windowSize.Width / windowSize.Height;
			GL.Viewport(0, 0, windowSize.Width, windowSize.Height);
			Matrix4 projection = Matrix4.CreatePerspectiveFieldOfView((float)fov, ratio, 1.0f, 10000f);
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadMatrix(ref projection);
			isPerspective = true;
		}
		/// <summary>
		/// The height map is drawn only as the visible active layer, lifted 0.05 above the ground.
		/// </summary>
		private void DrawMap()
		{
			if (ActiveLayer == Layer.HeightMap && !HideActiveLayer)
			{
				GL.PushMatrix();
				GL.Translate(0, 0, 0.05f);
                heightMap.Draw(clearColor, windowSize);
				GL.PopMatrix();
			}
		}
		/// <summary>
		/// Copies the current raster state from the controller into the drawable each frame and
		/// draws it; absent primary or secondary signals give empty points.
		/// </summary>
		private void DrawRaster()
		{
			if (!DrawRasterGraphics) return;
			if (raster == null) raster = new glRaster();
			raster.Valid = _controller.OrRaster.Valid;
			raster.S = _controller.OrRaster.S;
			raster.D1 = _controller.OrRaster.D1;
			raster.D2 = _controller.OrRaster.D2;
			raster.D3 = _controller.OrRaster.D3;
			raster.Q2 = _controller.OrRaster.Q2;
			raster.Pattern = _controller.OrRaster.Pattern;
			raster.Mode = (byte)_controller.OrRaster.Mode;
			raster.SkewAngle = _controller.OrRaster.SkewAngle;
			raster.RowNumber = _controller.OrRaster.Primary.NRC.RowNumber;
			raster.LineNumber = _controller.OrRaster.Primary.NRC.LineNumber;
            // Without a signal the point is the default (0,0).
            raster.TCP1 = !_controller.OrRaster.HasPrimarySignal ? new PointF() : new PointF((float)_controller.OrRaster.Primary.TCP.Global.X, (float)_controller.OrRaster.Primary.TCP.Global.Y);
            raster.TCP2 = !_controller.OrRaster.HasSecondarySignal ? new PointF() : new PointF((float)_controller.OrRaster.Secondary.TCP.Global.X, (float)_controller.OrRaster.Secondary.TCP.Global.Y);
			raster.NRC1 = new PointF((float)_controller.OrRaster.Primary.NRC.Global.X, (float)_controller.OrRaster.Primary.NRC.Global.Y);
            raster.NRC2 = !_controller.OrRaster.HasSecondarySignal ? new PointF() : new PointF((float)_controller.OrRaster.Secondary.NRC.Global.X, (float)_controller.OrRaster.Secondary.NRC.Global.Y);
			raster.TRC = new PointF((float)_controller.OrRaster.Primary.TRC.Global.X, (float)_controller.OrRaster.Primary.TRC.Global.Y);
			raster.HIP1 = new PointF((float)_controller.OrRaster.Primary.HIP1.Global.X, (float)_controller.OrRaster.Primary.HIP1.Global.Y);
			raster.HIP2 = new PointF((float)_controller.OrRaster.Primary.HIP2.Global.X, (float)_controller.OrRaster.Primary.HIP2.Global.Y);
			raster.Origin = new PointF((float)_controller.OrRaster.Origin.X, (float)_controller.OrRaster.Origin.Y);
			raster.Orientation = (float)(_controller.OrRaster.Orientation * Constants.RAD2DEG);
			raster.ActiveSwathOffset = _controller.OrRaster.ActiveSwathOffset;
			raster.HasGuidancePattern = _controller.OrFields.ActiveOperation.Pattern.Enabled;
			raster.Draw();
		}
		/// <summary>
		/// Draws every recorded line under the list's SyncRoot, which any code that adds lines must
		/// also lock.
		/// </summary>
		private void DrawDistanceMeasurement()
		{
			if(lineRecorder == null) return;
			if(lineRecorder.Count == 0) return;

			ICollection c = lineRecorder as ICollection;
			lock (c.SyncRoot)
			{
				foreach (glPolyline p in lineRecorder)
				{
					if (p != null) p.Draw();
				}
			}
		}
		/// <summary>
		/// Location markers are walked under the list's SyncRoot.
		/// </summary>
		private void DrawLocationMarkers()
		{
			if (LocationMarkers == null) return;
            if (LocationMarkers.Count == 0) return;

            ICollection c = LocationMarkers;
            lock (c.SyncRoot)
            {
                foreach (glLocationMarker p in c)
                {
					p.Draw();
                }
            }
		}
        /// <summary>
        /// PoiMarkers is walked under poiLock, the same lock AddPointOfInterest takes.
        /// </summary>
        private void DrawPoiMarkers()
        {
            lock (poiLock)
            {
                foreach (glLocationMarker p in PoiMarkers)
                {
                    p.Draw();
                }
            }
        }
        /// <summary>
        /// Prints the nearest POI's name and comment on two lines near the bottom centre, and turns
        /// the warning off once the timeout has passed.
        /// </summary>
        private void DrawPoiWarning()
        {
            if (!showPoiWarning || !this.hasVraText) return;

            string msg = nearestPoi.Name + "\r\n" + nearestPoi.Comment;

            QFont.Begin();
            GL.PushMatrix();
            GL.Translate(windowSize.Width / 2f, 25, 0);
            vraText.Print(msg, QFontAlignment.Centre);
            GL.PopMatrix();

			GL.Disable(EnableCap.Texture2D);
            QFont.End();

            // The check comes after printing, so the warning is drawn once more in the frame that
            // notices the timeout.
            showPoiWarning = DateTime.Now < poiTimeOut;
        }
		/// <summary>
		/// Draws the laser markers in the laser's frame (position, then orientation in degrees
		/// around -Z); in the fitted top view markers scale freely, otherwise they fit the view.
		/// </summary>
		private void DrawLaserMarker()
		{
			if (LaserMarker == null) return;
            if (LaserMarker.Count == 0) return;

			ICollection c = LaserMarker;
			lock (c.SyncRoot)
			{
				GL.PushMatrix();
				GL.Translate(laserLocation.X, laserLocation.Y, 0.1f);
				GL.Rotate(laserOrientation, 0f, 0f, -1f);
				foreach (glLocationMarker p in c)
				{
					p.Scale = _topView && zoomExtend ? ScaleMode.ScaleFree : ScaleMode.FitInView;
					p.Draw();
				}
				GL.PopMatrix();
			}
		}
		/// <summary>
		/// Draws slope markers in the laser frame, shifted back by the drainage baseline offset,
		/// with Y snapped to a multiple of 10.
		/// </summary>
		private void DrawSlopeMarkers()
		{
			if (SlopeMarkers == null) return;
			if (SlopeMarkers.Count == 0) return;

			ICollection c = SlopeMarkers;
			lock (c.SyncRoot)
			{
				// Example: a baseline Y of 23.5 gives 20, and -23.5 gives -20, since C# % keeps
				// the sign of the dividend.
				double baseY = _controller.OrDrainage.BaselineOffset.Y - (_controller.OrDrainage.BaselineOffset.Y % 10);
				GL.PushMatrix();
				GL.Translate(laserLocation.X, laserLocation.Y, 0.1f);
				GL.Rotate(laserOrientation, 0f, 0f, -1f);
				GL.Translate(-_controller.OrDrainage.BaselineOffset.X, -baseY, 0);

				foreach (glLocationMarker p in c)
				{
					p.Scale = _topView && zoomExtend ? ScaleMode.ScaleFree : ScaleMode.FitInView;
					p.Draw();
				}
				GL.PopMatrix();
			}
		}
		/// <summary>
		/// Part fields are drawn under the list's SyncRoot when any exist.
		/// </summary>
		private void DrawPartFields()
		{
			if (PartFieldList != null && PartFieldList.Count > 0)
			{
				ICollection c2 = PartFieldList as ICollection;
				lock (c2.SyncRoot)
				{
					foreach (glPolyline p in c2)
					{
						p.Draw();
					}
				}
			}
		}
        /// <summary>
        /// Draws polylines, then headlands, each under its list's SyncRoot.
        /// </summary>
        private void DrawPolylines()
        {
            if (PolylineList != null)
            {
                ICollection c = PolylineList as ICollection;
                lock (c.SyncRoot)
                {
                    foreach (glPolyline p in c)
                    {
                        p.Draw();
                    }
                }
            }

			if (HeadlandList != null && HeadlandList.Count > 0)
			{
				ICollection c2 = HeadlandList as ICollection;
				lock (c2.SyncRoot)
				{
					foreach (glPolyline p in c2)
					{
						p.Draw();
					}
				}
			}
        }
        /// <summary>
        /// Draws boundary polygons under the list's SyncRoot.
        /// </summary>
        private void DrawPolygons()
        {
            if (this.PolygonList != null)
            {
                ICollection c = this.PolygonList as ICollection;
                lock (c.SyncRoot)
                {
                    foreach (glPolygon p in c)
                    {
                        p.Draw();
                    }
                }
            }
        }
        /// <summary>
        /// Mini GIS plots are shown only together with the raster graphics; a snapshot array is
        /// drawn, so no lock is taken.
        /// </summary>
        private void DrawMiniGisPlots()
        {
            if (!DrawRasterGraphics) return;
            if (MiniGisPlots.Count == 0) return;

            glPlot[] temp = MiniGisPlots.ToArray();
            foreach (glPlot p in temp)
            {
                p.Draw();
            }
        }
        /// <summary>
        /// Draws guidance swaths, then sprayer swaths, each pass under swathListLock; HideSwaths
        /// suppresses both.
        /// </summary>
        private void DrawSwaths()
        {
            if (HideSwaths) return;
			if (SwathList != null)
			{
				lock (swathListLock)
				{
					foreach (glSwath p in SwathList)
					{
						if (p != null) p.Draw();
					}
				}
			}
			if (SprayerSwathList != null)
			{
				lock (swathListLock)
				{
					foreach (glSwath p in SprayerSwathList)
					{
                        if (p != null) p.Draw();
					}
				}
			}
        }
        /// <summary>
        /// Drawn only when enabled and holding exactly two points.
        /// </summary>
        private void DrawConnectorLine()
        {
            if (ConnectorLine.Enabled && ConnectorLine.Points.Length == 2)
            {
                ConnectorLine.Draw();
            }
        }
        /// <summary>
        /// Drawn only when enabled by both DrawLineAcquisition and the line itself, and when the
        /// path has more than two points.
        /// </summary>
        private void DrawLineAqcuistionPath()
        {
            if (!this.DrawLineAcquisition) return;
            if (lineAcqPath.Enabled && lineAcqPath.Points.Length > 2)
            {
                lineAcqPath.Draw();
            }
        }
        /// <summary>
        /// Guidance lines are drawn only when ShowGuidanceLines is set, under the list's SyncRoot.
        /// </summary>
        private void DrawGuidanceLines()
        {
			// draw guidance lines
            if (!this.ShowGuidanceLines) return;
			if (GuidanceLineList != null)
			{
				ICollection c2 = GuidanceLineList as ICollection;
				lock (c2.SyncRoot)
				{
					foreach (glPolyline p in c2)
					{
						if (p != null) p.Draw();
					}
				}
			}
		}
		/// <summary>
		/// Draws the vertical LED bar for the grader height difference in centimetres, when the bar
		/// exists.
		/// </summary>
		private void DrawDrainage()
		{
            if (this.VerticalLedBar != null)
            {
                VerticalLedBar.Draw(_controller.OrGrader.HeightDifference * 100f, this.NightView, windowSize);
            }
		}
		/// <summary>
		/// With a non-zero offset, draws a lime line from the vehicle to the offset point kept by
		/// updateConnectorLine and a cross at that point.
		/// </summary>
		private void DrawMeasurementOffset()
		{
			if (MeasurementOffset == 0) return;

			GL.Color3(Color.Lime);
			GL.LineWidth(2f);
			GL.Begin(PrimitiveType.Lines);
			GL.Vertex3(GLPos_Main.location.X, GLPos_Main.location.Y, 0f);
			GL.Vertex3(ConnectorLine.Points[0].X, ConnectorLine.Points[0].Y, 0f);
			GL.End();

			GL.PushMatrix();
			GL.Translate(ConnectorLine.Points[0].X, ConnectorLine.Points[0].Y, 0f);
			DrawCross(0.3f);
			GL.PopMatrix();
		}
		/// <summary>
		/// While reversing, draws a half-transparent red arrow pointing backward, 2.4 units plus
		/// the tractor's E offset behind the reference point.
		/// </summary>
		private void DrawReverseArrow()
		{
			if (!GLPos_Main.reverse) return;

			GL.PushMatrix();
			{
				GL.Color4(1f, 0, 0, 0.6f);

				const float dist = 2.4f;
				float z = dist + _controller.OrVehicles.myTractor.Settings.Offsets.E;
				GL.Translate(0f, -z, 0.15f);
				GL.Rotate(180f, 0, 0, 1);
				GL.Scale(0.3f, 0.6f, 0f);

				GL.Begin(PrimitiveType.Triangles);
				GL.Vertex3(-2, 0, 0);
				GL.Vertex3(0, 2, 0);
				GL.Vertex3(2, 0, 0);
				GL.End();

				GL.Begin(PrimitiveType.Quads);
				GL.Vertex3(1, -2, 0);
				GL.Vertex3(1, 0, 0);
				GL.Vertex3(-1, 0, 0);
				GL.Vertex3(-1, -2, 0);
				GL.End();
			}
			GL.PopMatrix();
		}
        /// <summary>
        /// Draws a plus sign of two bars 0.1 wide, reaching size in each direction.
        /// </summary>
        private static void DrawCross(float size)
		{
			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(-0.05f, size, 0);
			GL.Vertex3(0.05f, size, 0);
			GL.Vertex3(0.05f, -size, 0);
			GL.Vertex3(-0.05f, -size, 0);
			GL.End();

			GL.Begin(PrimitiveType.Quads);
			GL.Vertex3(-size, -0.05f, 0);
			GL.Vertex3(-size, 0.05f, 0);
			GL.Vertex3(size, 0.05f, 0);
			GL.Vertex3(size, -0.05f, 0);
			GL.End();
		}
        #endregion

        #region mouse control
        /// <summary>
        /// Rebuilds the laser markers: a lime cross, an animated orange-red square, and 19 markers
        /// along each axis every 10 units from -100 to 90 (skipping 0), pointing by slope sign. A
        /// zero slope gives small circles, for 40 markers in all.
        /// </summary>
        public void SetLaserMarker(Cartesian location, float orientation, float slope1, float slope2)
		{
            laserOrientation = (float)(orientation * Constants.RAD2DEG);
            laserLocation.X = (float)location.X;
            laserLocation.Y = (float)location.Y;

			LaserMarker.Clear();

			glLocationMarker marker = new glLocationMarker(MarkerType.Cross2D, Color.Lime);
			marker.Render();
			LaserMarker.Add(marker);

			marker = new glLocationMarker(MarkerType.Square2D, Color.OrangeRed) 
            {
                Width = 0.5f,
                Height = 2f,
                AnimateRotation = true 
            };
			marker.Render();
			LaserMarker.Add(marker);

			// slope 1 markers
			for (int i = -10; i < MIN_ZOOM_2D; i++)
            {
                // i runs from -10 to 9, so the markers cover -100 to 90 along the laser's Y axis.
                marker = new glLocationMarker(MarkerType.VShape2D, Color.Green);
                if (slope1 == 0)
                {
                    marker.Type = MarkerType.Circle2D;
                    marker.Height = 0.2f;
                }
                marker.Transparency = 5;
                marker.Scale = ScaleMode.FitInView;
                marker.Render();
                // Arrows point one way for a positive slope and are flipped for negative
                // positions, so on both sides they point consistently relative to the laser.
                marker.Rotation = slope1 > 0 ? 180 : 0;
                if(i<0) marker.Rotation += 180;
                // Markers are spaced 10 units apart.
                marker.Location.Y = MIN_ZOOM_2D*i;
			    if(i!=0) LaserMarker.Add(marker);
            }

			// slope 2 markers
            for (int i = -10; i < MIN_ZOOM_2D; i++)
            {
                // The second slope uses blue markers along the X axis, turned 90 or 270 degrees.
                marker = new glLocationMarker(MarkerType.VShape2D, Color.Blue);
                if (slope2 == 0)
                {
                    marker.Type = MarkerType.Circle2D;
                    marker.Height = 0.2f;
                }
                marker.Transparency = 5;
                marker.Scale = ScaleMode.FitInView;
                marker.Render();
                marker.Rotation = slope2 > 0 ? 90 : 270;
                if (i < 0) marker.Rotation += 180;
                marker.Location.X = MIN_ZOOM_2D* i;
				if (i != 0) LaserMarker.Add(marker);
            }
		}
		/// <summary>
		/// Single-slope variant: lime cross and square in LaserMarker, and 20 slope markers along Y
		/// (including position 0) in SlopeMarkers, drawn with the drainage baseline shift.
		/// </summary>
		public void SetLaserMarker2(Cartesian location, float orientation, float slope)
		{
            laserOrientation = (float)(orientation * Constants.RAD2DEG);
            laserLocation.X = (float)location.X;
            laserLocation.Y = (float)location.Y;

			LaserMarker.Clear();
			SlopeMarkers.Clear();

			glLocationMarker marker = new glLocationMarker(MarkerType.Cross2D, Color.Lime);
			marker.Height = 2f;
			marker.Render();
			LaserMarker.Add(marker);

			marker = new glLocationMarker(MarkerType.Square2D, Color.OrangeRed) { Width = 0.5f, AnimateRotation = true };
			marker.Render();
			LaserMarker.Add(marker);

			// slope 1 markers
			for (int i = -10; i < MIN_ZOOM_2D; i++)
			{
				marker = new glLocationMarker(MarkerType.VShape2D, Color.Green);
				if (slope == 0)
				{
					marker.Type = MarkerType.Circle2D;
					marker.Height = 0.2f;
				}
				marker.Transparency = 5;
				marker.Scale = ScaleMode.FitInView;
				marker.Render();
				// Here the markers flip for a negative slope, with no extra turn for negative
				// positions.
				marker.Rotation = slope < 0 ? 180 : 0;
				marker.Location.Y = MIN_ZOOM_2D * i;
				SlopeMarkers.Add(marker);
			}
		}
		/// <summary>
		/// Adds an animated diamond at the POI's X and Y, coloured by its colour name and scaled by
		/// its scale mode, under poiLock.
		/// </summary>
		public void AddPointOfInterest(PointObject poi)
        {
            glLocationMarker marker = new glLocationMarker(MarkerType.Diamond3D, Color.FromName(poi.ColorName))
            {
                Scale = (ScaleMode)poi.Scale,
                Location = 
                {
                    X = (float)poi.CoordinateXYZ.X, 
                    Y = (float)poi.CoordinateXYZ.Y
                },
                AnimateRotation = true
            };
			marker.Render();
            lock (poiLock)
            {
                PoiMarkers.Add(marker);
            }
        }
        /// <summary>
        /// Shows the POI warning for 8 seconds from now.
        /// </summary>
        public void DisplayPointOfInterestWarning(PointObject poi)
        {
            nearestPoi = poi;
            showPoiWarning = true;
            poiTimeOut = DateTime.Now.AddSeconds(8);
        }
        /// <summary>
        /// Pans the top view by a screen delta, turned by the vehicle yaw so the drag follows the
        /// rotated view; other views ignore it.
        /// </summary>
        public void Pan(int dx, int dy)
        {
            if (!TopView) return;

            // rotate camera
            double cos = Math.Sin(-GLPos_Main.orientation.Z);
            double sin = Math.Cos(-GLPos_Main.orientation.Z);

            // Ten pixels move one world unit, and screen Y is inverted.
            double pdx = dx/10.0;
            double pdy = -dy/10.0;

            panPoint.X += (float)(sin * pdx - cos * pdy);
            panPoint.Y += (float)(cos * pdx + sin * pdy);
        }
        /// <summary>
        /// Steps the zoom percentage of the current view out by 5, capped at 100, and recomputes
        /// the camera offset.
        /// </summary>
        public void ZoomOut()
        {
            if (_topView)
            {
                percZoom2D += 5;
                percZoom2D = Math.Min(GRIDSIZE_100, percZoom2D);
                // The 2D height runs from 10 at 0 percent to 50 at 100 percent; 50 percent gives
                // 30.
                camLocation2D.Z = 10 + GRIDSIZE_40 * percZoom2D / 100f;
            }
            else
            {
                percZoom3D += 5;
                percZoom3D = Math.Min(GRIDSIZE_100, percZoom3D);
                // 65 percent is skipped: zooming out from 60 lands on 70.
                if (percZoom3D == 65) percZoom3D = 70;
                int dX = maxZoom3D.X - minZoom3D.X;
                int dY = maxZoom3D.Y - minZoom3D.Y;
                // With the initial range (3,-6)..(10,-25), 50 percent gives a height of 6.5 and a
                // Y offset of -15.5.
                camLocation3D.Z = minZoom3D.X + percZoom3D * dX / 100f;
                camLocation3D.Y = minZoom3D.Y + percZoom3D * dY / 100f;
            }
        }
        /// <summary>
        /// Steps the zoom percentage of the current view in by 5, floored at 0, and recomputes the
        /// camera offset.
        /// </summary>
        public void ZoomIn()
        {
            if (_topView)
            {
                percZoom2D -= 5;
                percZoom2D = Math.Max(0, percZoom2D);
                camLocation2D.Z = 10 + GRIDSIZE_40 * percZoom2D / 100f;
            }
            else
            {
                percZoom3D -= 5;
                percZoom3D = Math.Max(0, percZoom3D);
                // 65 percent is skipped here too: zooming in from 70 lands on 60.
                if (percZoom3D == 65) percZoom3D = 60;
                int dX = maxZoom3D.X - minZoom3D.X;
                int dY = maxZoom3D.Y - minZoom3D.Y;
                camLocation3D.Z = minZoom3D.X + percZoom3D * dX / 100f;
                camLocation3D.Y = minZoom3D.Y + percZoom3D * dY / 100f;
            }
        }
        /// <summary>
        /// True when the 2D zoom percentage has reached its cap of 100.
        /// </summary>
        public bool MaxZoomOut { get { return percZoom2D == GRIDSIZE_100; } }
        /// <summary>
        /// Switching the zoom extend mode also switches the projection: orthographic when turned
        /// on, perspective when turned off.
        /// </summary>
        public bool ZoomExtend
        {
            get { return zoomExtend; }
            set
            {
                if (value == zoomExtend) return;
                zoomExtend = value;
                if (zoomExtend && isPerspective) SetOrthoView();
                if (!zoomExtend && !isPerspective) SetPerspectiveView();
            }
        }
        /// <summary>
        /// Hides the active layer and the HUD when turned on, and when turned off restores only
        /// what it hid itself.
        /// </summary>
        public bool MinimalInterface
        {
            set
            {
                if (!value)
                {
                    if (this.unhideLayer)
                    {
                        this.unhideLayer = false;
                        this.HideActiveLayer = false;
                    }
                    if (this.unhideHud)
                    {
                        this.unhideHud = false;
                        this.HudIsHidden = false;
                    }
                }
                else
                {
                    if (!this.HideActiveLayer) 
                    { 
                        this.unhideLayer = true;
                        this.HideActiveLayer = true; 
                    }
                    if (!this.HudIsHidden) 
                    {
                        this.unhideHud = true;
                        this.HudIsHidden = true;
                    }
                }
            }
        }
        public bool Hourglass { get; set; }
		public bool Compass { get; set; }
        /// <summary>
        /// Entering top view either switches to orthographic (zoom extend) or refreshes the 2D
        /// camera height; leaving it clears the pan and returns to perspective. The camera is
        /// recomputed in both cases.
        /// </summary>
        public bool TopView
        {
            get
            {
                return _topView;
            }
            set
            {
                _topView = value;
                if (_topView)
                {
                    // In top view with zoom extend active, the projection switches to orthographic
                    // here.
                    if (this.zoomExtend && this.isPerspective)
                    {
                        SetOrthoView();
                    }
                    else
                    {
                        // Stepping in and back out recomputes camLocation2D from the current 2D
                        // percentage.
                        ZoomIn(); ZoomOut();
                    }
                }
                else
                {
                    // The pan only applies in top view, so it is cleared when leaving it.
                    panPoint.X = 0;
                    panPoint.Y = 0;
                    if (!isPerspective) SetPerspectiveView();
                }
                updateCameraPosition();
            }
        }
        public bool FreeCam { get; set; }

        /// <summary>
        /// The coverage properties pass straight through to the coverage object.
        /// </summary>
        public Color CoverageColor
        {
            get { return coverage.AlternatingColor; }
            set { coverage.AlternatingColor = value; }
        }
		public AutomationType CoverageTrigger
        {
            get { return coverage.StatusTrigger; }
            set { coverage.StatusTrigger = value; }
        }
        public bool DrawCoverageColorBasedOnDirection
        {
            get { return coverage.UseAlternatingColors; }
            set { coverage.UseAlternatingColors = value; }
        }

        public bool DrawCoverageAsLine
        {
            get { return coverage.DrawAsLine; }
            set { coverage.DrawAsLine = value; }
        }
        public bool DrawLineAcquisition { get; set; }
		public bool DrawRasterGraphics { get; set; }
        public bool HideSwaths { get; set; }
        public bool HudIsHidden { get; set; }
        public bool IsRecordingLine { get; set; }
        /// <summary>
        /// 1 makes the line recorder follow the auxiliary position; any other value follows the
        /// main one.
        /// </summary>
        public byte LineRecorderReference { get; set; }
		public bool IsLocalFrame { get; set; }
		/// <summary>
		/// When set, the fitted top view always includes the vehicle position in its bounding box.
		/// </summary>
		public bool KeepVehicleInTopView { get; set; }
		/// <summary>
		/// When false, RenderScene draws nothing and returns false.
		/// </summary>
		public bool Enabled {get; set;}
        /// <summary>
        /// Switches between a white and a black background and swaps the text colours to match when
        /// both fonts exist.
        /// </summary>
        public bool NightView
        {
            get
            {
                return _nightView;
            }
            set
            {
                _nightView = value;
                clearColor = _nightView ? Color.Black : Color.White;
                GL.ClearColor(clearColor);

				// The text colour changes only when both fonts were built, since the two share one
				// colour.
				if (this.hasVraText && this.hasRasterText)
				{
					vraText.Options.Colour = _nightView ? new Color4(1.0f, 1.0f, 1.0f, 1f) : new Color4(0.0f, 0.0f, 0.0f, 1f);
					rasterText.Options.Colour = vraText.Options.Colour;
				}
            }
        }
        public Scene ActiveScene { get; set; }
        public Layer ActiveLayer { get; set; }
        public bool HideActiveLayer { get; set; }
        public ArrowReference VehArrowReference { get; set; }
        /// <summary>
        /// True when there is something to fit: polylines, guidance lines, or stored overlaps while
        /// overlaps are displayed.
        /// </summary>
        public bool AllowExtendedZoom { get{ return ((this.PolylineList.Count>0) || (this.GuidanceLineList.Count>0)|| (this.flgDisplaySectionOverlap && this.StoredSectionOverlaps.Count> 0));}}
        /// <summary>
        /// The zoom percentage of whichever view is active.
        /// </summary>
        public int ZoomLevel{get{ return _topView ? percZoom2D : percZoom3D;}}
		#endregion
        #endregion
    }
    #endregion
}
