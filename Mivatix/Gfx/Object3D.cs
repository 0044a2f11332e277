/*
 * Base for solid shapes: adds a wireframe flag and a Volume that calls ComputeVolume on every
 * read. Area and perimeter are fixed at zero.
 */
namespace Mivatix.Gfx
{
    public abstract class Object3D : Object2D
    {
        public bool IsWireframe { get; set; }

        protected double Volume
        {
            get { return ComputeVolume(); }
        }

        protected override double ComputeArea()
        {
            return 0.0;
        }

        protected override double ComputePerimeter()
        {
            return 0.0;
        }
        protected abstract double ComputeVolume();
    }
}
