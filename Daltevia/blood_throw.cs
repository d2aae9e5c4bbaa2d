/*
 * Holds a thrown blood object with position, speed and a collision sphere of radius 20; the
 * sphere's centre is not set here.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class blood_throw {
    public Vector2 Position;
    public float Speed;
    public BoundingSphere Boundry;
    public blood_throw(Vector2 position, float speed) {
      this.Position = position;
      this.Speed = speed;
      this.Boundry.Radius = 20;
    }
  }
}
