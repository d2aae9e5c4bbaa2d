/*
 * Holds a life object sent from a position in a random direction, with speed from MyMath.Lerp(1,
 * 50), plus a stage and target position.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class life {
    public Vector2 Position;
    public Vector2 Target_Position;
    public Vector2 Direction;
    public int Stage;
    public life(Vector2 position) {
      this.Position = position;
      this.Direction = MyMath.GetVector(MathHelper.ToRadians(MyMath.Lerp(0, 360))) * MyMath.Lerp(1, 50); ;
    }
  }
}
