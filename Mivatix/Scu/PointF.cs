/*
 * A two-float point value type with component-wise + and - operators. == compares X and Y with
 * exact float equality, and != is its exact negation, so NaN components are never equal.
 */
namespace Mivatix.Scu
{
  public struct PointF
  {
    public float X, Y;
    public PointF(float x, float y)
    {
      X = x;
      Y = y;
    }
    public static PointF operator +(PointF c1, PointF c2)
    {
      return new PointF
             {
               X = (c1.X + c2.X), 
               Y = (c1.Y + c2.Y)
             };
    }
    public static PointF operator -(PointF c1, PointF c2)
    {
      return new PointF
             {
               X = (c1.X - c2.X),
               Y = (c1.Y - c2.Y)
             };
    }
    public static bool operator ==(PointF c1, PointF c2)
    {
      return (c1.X == c2.X) && (c1.Y == c2.Y);
    }
    public static bool operator !=(PointF c1, PointF c2)
    {
      return (c1.X != c2.X) || (c1.Y != c2.Y);
    }
  }
}
