/*
 * Keeps a camera position and orientation for four preset views and switches between them. SetView
 * writes fixed coordinates into the public Location and Orientation, then records the view as
 * current. CycleView uses that record to pick the next view. Zoom stores a pull-back distance of
 * up to 50 and moves the camera only while Far2D is current, by applying that view again.
 */
namespace Mivatix.Gfx
{
    /// <summary>
    /// View zone information.
    /// </summary>
    public class Camera
    {
        #region Constants

        private const float LIMIT = -50f;

        #endregion

        #region Enumerated types

        public enum View
        {
            Near2D = 0,
            Far2D = 1,
            Near3D = 2,
            Far3D = 3
        }

        #endregion

        #region Private data types

        /// <summary>
        /// Only SetView changes this. A Camera built without a view starts as Far2D even though
        /// SetView has not yet written any coordinates.
        /// </summary>
        private View _currentView = View.Far2D;
        /// <summary>
        /// Kept as a non-negative distance, the negation of Zoom. It stays 0 until Zoom is first
        /// set.
        /// </summary>
        private float _zoomLevel;

        #endregion

        #region Construction

        public Camera()
        {
        }

        public Camera(View view)
        {
            // Field initializers run before this body, so Location and Orientation already exist
            // when SetView writes into them.
            SetView(view);
        }

        #endregion

        #region Public properties

        public float Zoom
        {
            get { return -_zoomLevel; }
            set
            {
                // Only values from -50 up to but not including 0 are accepted; anything else is
                // ignored.
                if (value < 0f & value >= LIMIT)
                {
                    _zoomLevel = -(value);
                    // Applying Far2D again moves the camera: Zoom = -10 gives _zoomLevel 10 and z
                    // = -30 - 10 = -40. In any other view the value waits for the next switch to
                    // Far2D.
                    if (_currentView == View.Far2D)
                        SetView(View.Far2D);
                }
            }
        }


        /// <summary>
        /// This property determines if we can continue zoonning or not.
        /// </summary>
        public bool IsOnLimit
        {
            get
            {
                if (-_zoomLevel <= LIMIT) return true;
                return false;
            }
        }

        public bool Is3D
        {
            get
            {
                switch (_currentView)
                {
                    case View.Far3D:
                        return true;
                    case View.Near3D:
                        return true;
                }

                return false;
            }
        }

        #endregion

        #region Public methods

        public void SetView(View newView)
        {
            switch (newView)
            {
                // The 2D views set only Pitch, so Yaw keeps its previous value; the 3D views reset
                // Yaw to 0.
                case View.Near2D:
                    Location.x = 0.0f;
                    Location.y = 0.0f;
                    Location.z = -15.0f;
                    Orientation.Pitch = 90.0f;
                    break;
                case View.Far2D:
                    Location.x = 0.0f;
                    Location.y = 0.0f;
                    Location.z = -30.0f - _zoomLevel;
                    Orientation.Pitch = 90.0f;
                    break;
                case View.Near3D:
                    Location.x = 0.0f;
                    Location.y = 5.0f;
                    Location.z = -3.5f;
                    Orientation.Yaw = 0;
                    Orientation.Pitch = 20.0f;
                    break;
                case View.Far3D:
                    Location.x = 0.0f;
                    Location.y = 14.0f;
                    Location.z = -10.0f;
                    Orientation.Yaw = 0;
                    Orientation.Pitch = 20.0f;
                    break;
            }
            _currentView = newView;
        }

        /// <summary>
        /// Order is Far2D, Near3D, Far3D, then Far2D again. Near2D is never entered here, and from
        /// Near2D the next view is Far3D.
        /// </summary>
        public void CycleView()
        {
            switch (_currentView)
            {
                case View.Far2D:
                    SetView(View.Near3D);
                    break;
                case View.Near3D:
                    SetView(View.Far3D);
                    break;
                case View.Far3D:
                    SetView(View.Far2D);
                    break;
                default:
                    SetView(View.Far3D);
                    break;
            }
        }
        #endregion
        #region Public data members

        public Location Location = new Location();
        public Orientation Orientation = new Orientation();

        #endregion
    }
}
