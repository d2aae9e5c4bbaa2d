/*
 * Holds a fireball of a fireball_type with a position, a speed whose sign sets facing, and a
 * circle and box for collision.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class fireball {
    public float Speed;
    public float Scale;
    public Vector2 Position;
    public SpriteEffects Facing;
    public BoundingSphere Boundry_Circle;
    public BoundingBox Boundry_Square;
    public fireball_type Bullet;
    public fireball(fireball_type b, Vector2 position, float speed) {
      this.Bullet = b;
      this.Position = position;
      this.Speed = speed;
      // Positive speed leaves the sprite unflipped; zero or negative speed flips it. The circle's
      // centre is not set here.
      if (this.Speed > 0) this.Facing = SpriteEffects.None;
      else this.Facing = SpriteEffects.FlipHorizontally;
      this.Boundry_Circle.Radius = 20;
    }
  }
}
