/*
 * Holds one jaws object at a given x, with stage, counter, frame and left and right collision
 * boxes.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class jaws {
    public int Stage;
    public int Counter;
    public int Frame;
    public float X;
    public BoundingBox Boundry_Left;
    public BoundingBox Boundry_Right;
    public jaws(float x) {
      X = x;
    }
  }
}
