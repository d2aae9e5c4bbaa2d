/*
 * Holds the girl's state. This covers position and knife position, facing, action, weapon, beat-up
 * and jump flags, counters, and life, healing and death-fade values, plus collision shapes. Fields
 * start at fixed values such as Life 1, Heal 1, Death_Fade_Max 300 and Heal_Magic_Max 60.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class girl {
    public Vector2 Position = new Vector2(1440, 440);
    public Vector2 Knife_Position = new Vector2(1294, 450);
    public SpriteEffects Facing = SpriteEffects.None;
    public action Action = action.Standing;
    public weapon Weapon = weapon.None;
    public bool Is_Beating;
    public bool Is_Being_Beaten;
    public bool Beat_Up;
    public bool Move_X_Set;
    public bool Move_Y_Set;
    public bool Jumped;
    public bool Double_Jumped;
    public bool Alt_Death;
    public int Frame;
    public int Delay;
    public int Hit_Counter;
    public int Heal_Recharge;
    public int Beat_Type;
    public int Death_Stage;
    public int Beat_Delay;
    public int Beat_Count;
    public int Beat_Finish_Delay;
    public float Life = 1;
    public float Old_X;
    public float Distance;
    public float Inertia;
    public float Gravity;
    public float Death_Fade;
    public float Death_Fade_Max = 300;
    public float Heal = 1;
    public float Heal_Magic;
    public float Heal_Magic_Max = 60;
    public attack_stage Attack_Stage;
    public Color Colour = Color.White;
    public BoundingSphere Boundry_Weapon;
    public BoundingBox Boundry_Body;
    public BoundingBox Knife_Boundry;
    public girl() {
      // Only the weapon sphere's radius is set; its centre and both boxes stay zero. Beat_Type
      // comes from GetRandomInteger(0, 1).
      Boundry_Weapon.Radius = 25;
      this.Beat_Type = MyMath.GetRandomInteger(0, 1);
    }
  }
}
