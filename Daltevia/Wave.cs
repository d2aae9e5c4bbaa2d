/*
 * Holds a wave at an x, with Spike and Delay integers starting at 0.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class wave {
    public float X;
    public int Spike;
    public int Delay;
    public wave(float x) {
      X = x;
    }
  }
}
