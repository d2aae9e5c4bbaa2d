/*
 * Holds a stream of blood drops with a drop count, angle, facing, blood_target and offset, plus a
 * delay counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class blood_stream {
    public int Drops;
    public int Drop_Max;
    public int Delay;
    public float Angle;
    public Vector2 Offset;
    public SpriteEffects Facing;
    public blood_target Blood_Target;

    public blood_stream(int drops, float angle, SpriteEffects facing, 
      blood_target bt, Vector2 offset) {
      this.Drops = drops;
      this.Angle = angle;
      this.Facing = facing;
      this.Blood_Target = bt;
      this.Offset = offset;
      // Drop_Max records the starting Drops value, so the original count is kept if Drops later
      // changes.
      Drop_Max = Drops;
    }
  }
}
