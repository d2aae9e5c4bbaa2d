/*
 * Holds a pit of a pit_type at a random x from 128..1152, with frame and delay counters and a
 * collision box.
 */
using System;
using Microsoft.Xna.Framework;
namespace Daltevia {
  class pit {
    public float X;
    public int Frame;
    public int Delay;
    public pit_type Type;
    public BoundingBox Boundry;
    public pit(pit_type type) {
      this.Type = type;
      this.X = MyMath.GetRandomInteger(128, 1152);
    }
  }
}
