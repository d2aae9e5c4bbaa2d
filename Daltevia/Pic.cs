/*
 * Holds a numbered picture at a position, tilted by MyMath.Lerp(-15, 15), with Fade starting at
 * its maximum of 10.
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class pic {
    public int Num;
    public float Rotation;
    public float Fade = 10;
    public float Fade_Max = 10;
    public Vector2 Position;
    public pic(int num, Vector2 position) {
      this.Num = num;
      this.Position = position;
      this.Rotation = MyMath.Lerp(-15, 15);
    }
  }
}
