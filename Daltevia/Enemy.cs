/*
 * Holds one enemy's state. This covers beat-up flags, movement, jump and special counters with
 * their maxima, physics values and collision boxes. The parameterless constructor gives an
 * inactive slot. The other makes an active enemy of a demon kind. That enemy enters at y 648, two
 * widths beyond a side chosen at random, facing inward. Counter maxima are drawn at random per
 * enemy, while the counters themselves start at 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class enemy {
    public bool Active;
    public bool Move_Toward;
    public bool Beat_Up;
    public bool Is_Being_Beaten;
    public bool Is_Beating;
    public bool Alt_Death;
    public bool Bodies;
    public int Frame;
    public int Move_Counter;
    public int Move_Counter_Max;
    public int Jump_Timer;
    public int Jump_Timer_Max;
    public int Jump_Height;
    public int Delay;
    public int Breath;
    public int Breath_Counter;
    public int Special_Counter;
    public int Special_Counter_Max;
    public int Hit_Counter;
    public int Death_Stage;
    public int Beat_Count;
    public int Beat_Delay;
    public int Beat_Type;
    public int Special2_Counter;
    public int Special2_Counter_Max;
    public int Special3_Counter;
    public int Special3_Counter_Max;
    public float Old_X;
    public float Distance;
    public float Speed;
    public float Gravity;
    public float Old_Gravity;
    public float Life = 1;
    public Vector2 Position;
    public demon Demon;
    public SpriteEffects Facing;
    public action Action = action.Walking;
    public direction Jump_Direction;
    public BoundingBox Boundry_Body;
    public BoundingBox Boundry_Weapon;
    public enemy() { this.Active = false; }
    public enemy(demon d, int width) { 
      this.Active = true;
      this.Demon = d;
      // Only Goblin and Head set Speed 5 and Jump_Height 25; other demon kinds keep both at 0.
      if (this.Demon == demon.Goblin) { this.Speed = 5; this.Jump_Height = 25; }
      if (this.Demon == demon.Head) { this.Speed = 5; this.Jump_Height = 25; }
      // With width 64, the right side gives x 1280 + 128 = 1408, flipped; the left side gives x
      // -128, unflipped.
      if (MyMath.GetRandomInteger(0, 1) == 0) { this.Position = new Vector2(1280 + width * 2, 648); this.Facing = SpriteEffects.FlipHorizontally; }
      else { this.Position = new Vector2(0 - width * 2, 648); this.Facing = SpriteEffects.None; }
      this.Move_Counter_Max = 300; Move_Toward = true;
      // The jump maximum is drawn from 120..300, and each of the three special maxima is drawn
      // separately from 300..600.
      this.Jump_Timer_Max = MyMath.GetRandomInteger(120, 300);
      this.Special_Counter_Max = MyMath.GetRandomInteger(300, 600);
      this.Special2_Counter_Max = MyMath.GetRandomInteger(300, 600);
      this.Special3_Counter_Max = MyMath.GetRandomInteger(300, 600);
    }
  }
}
