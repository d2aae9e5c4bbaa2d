/*
 * Holds a mist object with Life from MyMath.Lerp(0, 1), Num from GetRandomInteger(42, 44), and a
 * random x from 0..1280. It starts either above y 0 or below y 720, as Top selects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
namespace Daltevia {
  class mist {
    public bool Top;
    public float Life = MyMath.Lerp(0.0f, 1.0f);
    public Vector2 Position;
    public BoundingBox Boundry;
    public int Num = MyMath.GetRandomInteger(42, 44);
    public mist(bool top) {
      this.Top = top;
      // A top puff starts from y -90 upward by up to 50; otherwise it starts from y 810 downward
      // by up to 50.
      if (Top == true) this.Position = new Vector2(MyMath.GetRandomInteger(0, 1280), -90 - MyMath.GetRandomInteger(0, 50));
      else this.Position = new Vector2(MyMath.GetRandomInteger(0, 1280), 810 + MyMath.GetRandomInteger(0, 50));
    }
  }
}
