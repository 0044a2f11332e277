/*
 * Holds a running minimum and maximum per axis; Init seeds opposite extremes so that in-range
 * values replace them.
 */
namespace Mivatix.Shp
{
    public struct BoundingBox
    {
        public double Xmin, Xmax, Ymin, Ymax, Zmin, Zmax, Mmin, Mmax;
        public void Init()
        {
            Xmin = Ymin = Zmin = Mmin = 20000000000;
            Xmax = Ymax = Zmax = Mmax = -20000000000;
        }
    }
}
