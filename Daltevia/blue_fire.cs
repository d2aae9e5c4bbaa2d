/*
 * Holds a blue fire at an x with a scale, a box, and an Up flag that starts true.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class blue_fire {
    public float X;
    public float Scale;
    public BoundingBox Boundry;
    public bool Up = true;
    public blue_fire(float x) {
      this.X = x;
    }
  }
}
