/*
 * Holds a spikes object at an x with a facing, the wave it belongs to, frame and delay counters
 * and a box. Num is picked from GetRandomInteger(0, 2).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class spikes {
    public float X;
    public int Num;
    public int Frame;
    public int Delay;
    public SpriteEffects Facing;
    public BoundingBox Boundry;
    public int Wave;
    public spikes(float x, SpriteEffects facing, int wave) {
      this.X = x;
      this.Facing = facing;
      this.Wave = wave;
      this.Num = MyMath.GetRandomInteger(0, 2);
    }
  }
}
