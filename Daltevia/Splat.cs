/*
 * Holds a splat animation. The caller supplies the frame list, position, speed, final frame, back
 * flag and facing, and Frame and Delay start at 0.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class splat {
    public bool Back;
    public int Delay;
    public int Speed;
    public float Final_Frame;
    public int Frame;
    public Vector2 Position;
    public List<int> Frames;
    public SpriteEffects Facing;
    public splat(List<int> frames, Vector2 position, int speed, float final_frame, bool back, SpriteEffects facing) {
      // The list reference is stored as given, so later changes the caller makes to that list show
      // up here.
      this.Frames = frames;
      this.Position = position;
      this.Speed = speed;
      this.Final_Frame = final_frame;
      this.Back = back;
      this.Facing = facing;
    }
  }
}
