/*
 * Holds one projectile of a bullet_type, with one constructor per kind. An Eye_Laser gets a
 * horizontal Direction of 15 along its facing. A Bubble or Star is placed at a given x. Lightning
 * is aimed from the boss position toward the girl position. The type-only constructor starts the
 * bullet at a random x, y -200, with a random facing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class bullet {
    public int Body;
    public int Frame;
    public Vector2 Position;
    public Vector2 Direction;
    public float Gravity;
    public float Scale;
    public SpriteEffects Facing;
    public BoundingBox Boundry;
    public bullet_type Type;
    public bullet(Vector2 position, SpriteEffects facing) {
      this.Position = position;
      this.Facing = facing;
      // FlipHorizontally gives Direction (-15, 0); any other facing gives (15, 0).
      if (this.Facing == SpriteEffects.FlipHorizontally) this.Direction = new Vector2(-15, 0);
      else this.Direction = new Vector2(15, 0);
      Type = bullet_type.Eye_Laser;
    }
    public bullet(float x, bullet_type type) {
      Type = type;
      // Types other than Bubble and Star keep Position at zero, and this constructor leaves
      // Direction at zero.
      if (this.Type == bullet_type.Bubble) this.Position = new Vector2(x, 575);
      if (this.Type == bullet_type.Star) this.Position = new Vector2(x, 200);
    }
    public bullet(Vector2 position_boss, Vector2 position_girl) {
      Type = bullet_type.Lightning;
      Position = position_boss;
      // Direction is MyMath.PointTo from boss to girl, scaled by 5. Frame is drawn from
      // GetRandomInteger(50, 53).
      Direction = MyMath.PointTo(position_boss, position_girl) * 5;
      Frame = MyMath.GetRandomInteger(50, 53);
    }
    public bullet(bullet_type type) {
      Type = type;
      // Only Bodies gets a Body index; other types keep 0.
      if (this.Type == bullet_type.Bodies) this.Body = MyMath.GetRandomInteger(0, 4);
      this.Position = new Vector2(MyMath.GetRandomInteger(128, 1152), 0 - 200);
      if (MyMath.GetRandomInteger(0, 1) == 0) this.Facing = SpriteEffects.None;
      else this.Facing = SpriteEffects.FlipHorizontally;
    }
  }
}
