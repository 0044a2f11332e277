using ObroRix.Classes;

namespace ObroRix
{
    // The grading references of the Controller, made on first use; both take the tractor's
    // drawbar reference point (DRP) as the current position, as ucGrader does.
    public partial class Controller
    {
        private LevelingPlane orGrader;
        private LevelingGrid orGrader2;

        public LevelingPlane OrGrader
        {
            get { return orGrader ?? (orGrader = new LevelingPlane(() => OrVehicles.myTractor.DRP)); }
        }

        public LevelingGrid OrGrader2
        {
            get { return orGrader2 ?? (orGrader2 = new LevelingGrid(() => OrVehicles.myTractor.DRP)); }
        }
    }
}
