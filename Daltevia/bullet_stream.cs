/*
 * Holds a bullet stream of a bullet_type with Objects set to 12. Delay is drawn from
 * GetRandomInteger(30, 60).
 */
using Microsoft.Xna.Framework;
namespace Daltevia {
  class bullet_stream {
    public int Delay;
    public bullet_type Type;
    public int Objects = 12;
    public bullet_stream(bullet_type type) { 
      this.Type = type;
      this.Delay = MyMath.GetRandomInteger(30, 60);
    }
    /// <summary>
    /// Without a type argument the stream uses Bodies.
    /// </summary>
    public bullet_stream() {
      this.Type = bullet_type.Bodies;
      this.Delay = MyMath.GetRandomInteger(30, 60);
    }
  }
}
