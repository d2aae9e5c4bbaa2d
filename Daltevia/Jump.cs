/*
 * Holds a jump object of a jump_type with a speed; the constructor leaves X and Boundry at zero.
 */
using System;
using Microsoft.Xna.Framework;
namespace Daltevia {
  class jump {
    public jump_type Type;
    public float X;
    public BoundingBox Boundry;
    public float Speed;
    public jump(jump_type type, float speed) {
      this.Type = type;
      this.Speed = speed;
    }
  }
}
