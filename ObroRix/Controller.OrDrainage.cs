using ObroRix.Classes;

namespace ObroRix
{
    // The drain levelling reference of the Controller, made on first use; it follows the Aux1
    // antenna (the drain implement), whose position ucDrainage takes as the base point.
    public partial class Controller
    {
        private DrainageReference orDrainage;

        public DrainageReference OrDrainage
        {
            get { return orDrainage ?? (orDrainage = new DrainageReference(() => OrVehicles.Aux1AntennaData.cPos)); }
        }
    }
}
