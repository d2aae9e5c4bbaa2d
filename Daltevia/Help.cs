/*
 * Holds a help panel image with an Active flag, a stage, a wait counter and a Y that starts at
 * -106.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class help {
    public bool Active;
    public int Stage;
    public int Wait;
    public float Y = -106;
    public Texture2D Image;
    public help() { }
    public help(Texture2D image) { 
      this.Active = true;
      this.Image = image;
    }
  }
}
