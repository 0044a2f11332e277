using ObroRix.Classes;

namespace ObroRix
{
    public partial class Controller
    {
        private HeightMapController orHeightMap;

        /// <summary>
        /// The height map recorder of ucHeightMap, made on first use.
        /// </summary>
        public HeightMapController OrHeightMap
        {
            get { return orHeightMap ?? (orHeightMap = new HeightMapController(this)); }
        }
    }
}
