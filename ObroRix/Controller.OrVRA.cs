using ObroRix.Classes;

namespace ObroRix
{
    // The variable-rate devices of the Controller, made on first use from the machine settings.
    public partial class Controller
    {
        private VRAController orVRA;

        public VRAController OrVRA
        {
            get { return orVRA ?? (orVRA = new VRAController(this)); }
        }
    }
}
