/*
 * Holds one blood particle with a position and offset, direction, rotation, life and scale. It is
 * built either as a radial burst with a random heading or with a direction and rotation given by
 * the caller.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class blood {
    public bool Radial;
    public Vector2 Position;
    public Vector2 Offset;
    public Vector2 Direction;
    public float Rotation;
    public float Life;
    public float Life_Max;
    public float Scale = 1;
    public blood(Vector2 position, Vector2 offset) {
      this.Position = position;
      this.Offset = offset;
      // The heading is MyMath.Lerp(0, 360) in degrees, converted to radians, and the speed is
      // MyMath.Lerp(1, 10). Radial is set only in this constructor.
      this.Direction = MyMath.GetVector(MathHelper.ToRadians(MyMath.Lerp(0, 360))) * MyMath.Lerp(1, 10);
      this.Radial = true;
      this.Life_Max = 30;
      this.Life = this.Life_Max;
    }
    /// <summary>
    /// Life and Life_Max stay 0 here and Radial stays false.
    /// </summary>
    public blood(Vector2 position, Vector2 offset, Vector2 direction, float rotation) {
      this.Position = position;
      this.Offset = offset;
      this.Direction = direction;
      this.Rotation = rotation;
    }
  }
}
