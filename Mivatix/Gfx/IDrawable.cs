using OpenTK;

namespace Mivatix.Gfx
{
    /// <summary>
    /// Interface defines object oriented methods for OpenGL graphics
    /// </summary>
    public interface IDrawable
    {        
        //Render this object        
		void Draw();
		
		//Set the color of this object
		void SetColor(int red, int green, int blue);

    }
}
