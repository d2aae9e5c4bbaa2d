/*
 * Holds one boss's state: frame and attack counters, warning and scale values, positions and
 * collision shapes. The constructor marks the boss active and picks settings by boss_type. Most
 * types fill Frame_Delay with per-frame delays and set Prop_Position. A Ghost instead starts just
 * past one side edge with a random target and switches Action to Walking. Each type has its own if
 * block, so only the block matching Type runs. Action starts at Boss_Lead_In unless the Ghost
 * block changes it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Daltevia {
  class boss {
    public bool Active;
    public bool Shooting;
    public bool Rush_Right;
    public int Frame;
    public int Delay;
    public int Hit_Counter;
    public int Shake;
    public int Special_Counter;
    public int Special_2_Counter;
    public int Special_3_Counter;
    public int Special_4_Counter;
    public float Warning;
    public float Warning_Max;
    public float Warning_Rot;
    public float Shield_Scale;
    public float Skull_Scale;
    public float Pent_Counter;
    public float Pent_Counter_Max;
    public float Life = 1;
    public float Gravity;
    
    public boss_type Type;
    public action Action = action.Boss_Lead_In;
    public List<int> Frame_Delay;
    public Vector2 Prop_Position;
    public Vector2 Position;
    public Vector2 Target_Position;
    public Vector2 Pent_Position;
    public SpriteEffects Facing;
    public BoundingBox Boundry;
    public BoundingSphere Boundry_Shield;

    /// <summary>
    /// Leaves Active false, Type at its default and Frame_Delay null.
    /// </summary>
    public boss() { }
    public boss(boss_type type) {
      this.Active = true;
      this.Type = type;
      if (Type == boss_type.Slut) {
        // Slut has 20 delays, one of which is 0.
        Frame_Delay = new List<int>() { 60, 60, 60, 
          30, 30, 30, 30, 30, 30, 10, 120, 5, 5, 5, 
          120, 10, 10, 10, 0, 10
        };
        this.Prop_Position = new Vector2(1504, 648);
      }
      if (Type == boss_type.Teacher) {
        // Teacher has 34 delays.
        Frame_Delay = new List<int>() { 
          10, 10, 10, 10, 10, 10, 10, 60, 10, 60, 
          10, 60, 30, 30, 30, 30, 30, 10, 10, 10, 
          10, 10, 10, 60, 10, 10, 10, 10, 10, 10,
          10, 10, 10, 60
        };
        this.Prop_Position = new Vector2(1458, 648);
      }
      if (Type == boss_type.Cop) {
        // Cop has 25 delays: one 60, then twelve, then twelve more.
        this.Frame_Delay = new List<int>() { 
          60, 
          10, 10, 10, 10, 10, 60, 2, 2, 2, 2, 2, 60,
          10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10
        };
        this.Prop_Position = new Vector2(1690, 648);
      }
      if (Type == boss_type.Ghost) {
        // The boss spawns 140 past x 1280 (x 1420) or 140 before x 0 (x -140), both at y 360.
        if (MyMath.GetRandomInteger(0, 1) == 0) this.Position = new Vector2(1280 + 140, 360);
        else this.Position = new Vector2(0 - 140, 360);
        // The target is drawn from x 128..1152 and y 72..648. Ghost sets no Frame_Delay or
        // Prop_Position, so Frame_Delay stays null.
        this.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
        Action = action.Walking;
      }
      if (Type == boss_type.Skull) {
        // Skull has 53 delays, all 10.
        Frame_Delay = new List<int>() { 
          10,10,10,10,10,10,10,10,10,10,
          10,10,10,10,10,10,10,10,10,10,
          10,10,10,10,10,10,10,10,10,10,
          10,10,10,10,10,10,10,10,10,10,
          10,10,10,10,10,10,10,10,10,10,
          10,10,10
        };
        this.Prop_Position = new Vector2(1420, 648);
      }
    }
  }
}
