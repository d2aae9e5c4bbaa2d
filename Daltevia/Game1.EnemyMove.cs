/*
 * Advances the single active enemy by one update tick. It branches first on its demon kind (Goblin
 * or Head), then through a priority chain: a scripted alternate death, pinning the downed girl
 * while she is being beaten, being finished off by the girl, and otherwise its walking, jumping
 * and attacking behaviour. All state sits in the shared Enemy and Girl objects, and effects are
 * produced by appending to shared lists such as Splat, Blood_Stream, Fireball, Wave, Jaws,
 * Bullet_Stream and Life, or by calling Girl_Hit, Girl_Die and Splat_Choose_Random. Timers are
 * counted in calls, so the method must run exactly once per tick for the durations below to hold.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System;
using System.Collections.Generic;
#endregion

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private void Enemy_Move()
        {
            // An inactive enemy is skipped entirely, including the body hitbox refresh at the end
            // of each demon block, so its last boundary stays as it was.
            if (Enemy.Active == true)
            {
                // The countdown runs before the zero test below, so on the tick it falls from 1 to
                // 0 the enemy already acts again; while it is above zero only the body hitbox is
                // refreshed.
                if (Enemy.Hit_Counter > 0)
                    Enemy.Hit_Counter--;
                // The Goblin and Head blocks are separate ifs, but Demon is not changed inside
                // either, so at most one of them runs per call.
                if (Enemy.Demon == demon.Goblin)
                {
                    if (Enemy.Hit_Counter == 0)
                    {
                        // The branches form a priority order: alternate death wins over pinning
                        // the girl, which wins over being beaten, and the normal behaviour only
                        // runs when none of those flags apply.
                        if (Enemy.Alt_Death == true)
                        {
                            // Drops the enemy 10 units per tick onto the ground line at Y 648 and
                            // clamps there; from Y 640 it would go to 650 and be clamped back to
                            // 648.
                            if (Enemy.Position.Y < 648f)
                            {
                                Enemy.Position.Y += 10f;
                                if (Enemy.Position.Y > 648f)
                                    Enemy.Position.Y = 648f;
                            }

                            // Stage 0 steps the death animation one frame every 15 ticks; the tick
                            // that would show frame 7 instead holds frame 6, zeroes Delay and
                            // moves to stage 1.
                            if (Enemy.Death_Stage == 0)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Delay = 15;
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 7)
                                    {
                                        Enemy.Frame = 6;
                                        Enemy.Delay = 0;
                                        Enemy.Death_Stage = 1;
                                        // The blood splat uses frame indices 27 to 35 and is
                                        // placed on the ground line, offset by half the height of
                                        // image_blood[35] minus 15 so its art rests on the floor
                                        // at the enemy's X, mirrored by the enemy's facing.
                                        Splat.Add(new splat(new List<int> {27, 28, 29, 30, 31, 32, 33, 34, 35}, new Vector2(Enemy.Position.X, 648 + image_blood[35].Height / 2 - 15), 10, 120f, true, Enemy.Facing));
                                    }
                                }
                            }
                            else if (Enemy.Death_Stage == 1)
                            {
                                // Stage 1 counts Delay up from the zero set above, so the held
                                // corpse stays for 120 ticks before the enemy is deactivated.
                                Enemy.Delay++;
                                if (Enemy.Delay >= 120)
                                    Enemy.Active = false;
                            }
                        }
                        else if (Girl.Is_Being_Beaten == true && Enemy.Is_Beating == true)
                        {
                            // While the enemy is beating the downed girl it is pulled to the
                            // ground the same way as during a death, regardless of its jump state.
                            if (Enemy.Position.Y < 648f)
                            {
                                Enemy.Position.Y += 10f;
                                if (Enemy.Position.Y > 648f)
                                    Enemy.Position.Y = 648f;
                            }

                            // Slides the enemy 10 units per tick toward a spot 85 units from the
                            // girl, on the side she faces, clamping so it never overshoots; for
                            // example with the girl at X 200 facing right and the enemy at 300, it
                            // goes to 290 and then is clamped to 285.
                            if (Girl.Facing == SpriteEffects.None)
                            {
                                if (Enemy.Position.X < Girl.Position.X + 85)
                                {
                                    Enemy.Position.X += 10f;
                                    if (Enemy.Position.X > Girl.Position.X + 85)
                                        Enemy.Position.X = Girl.Position.X + 85;
                                }
                                // The second test only moves the enemy if the first did not
                                // already reach the target, because the first clamps exactly onto
                                // it.
                                if (Enemy.Position.X > Girl.Position.X + 85)
                                {
                                    Enemy.Position.X -= 10f;
                                    if (Enemy.Position.X < Girl.Position.X + 85)
                                        Enemy.Position.X = Girl.Position.X + 85;
                                }
                            }
                            else
                            {
                                if (Enemy.Position.X < Girl.Position.X - 85)
                                {
                                    Enemy.Position.X += 10f;
                                    if (Enemy.Position.X > Girl.Position.X - 85)
                                        Enemy.Position.X = Girl.Position.X - 85;
                                }
                                if (Enemy.Position.X > Girl.Position.X - 85)
                                {
                                    Enemy.Position.X -= 10f;
                                    if (Enemy.Position.X < Girl.Position.X - 85)
                                        Enemy.Position.X = Girl.Position.X - 85;
                                }
                            }

                            // Once the girl's death reaches stage 2 the enemy counts its Delay
                            // down, with whatever value it holds, and at zero drops Is_Beating and
                            // resumes walking, which also ends this branch from the next tick.
                            if (Girl.Death_Stage == 2)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Is_Beating = false;
                                    Enemy.Action = action.Walking;
                                }
                            }

                            // Copying the girl's facing keeps the enemy's sprite mirrored to match
                            // the side it was pinned to.
                            Enemy.Facing = Girl.Facing;
                        }
                        else if (Enemy.Is_Being_Beaten == true)
                        {
                            // Being finished off by the girl: the enemy is dropped to the ground
                            // first so the execution plays at floor level.
                            if (Enemy.Position.Y < 648f)
                            {
                                Enemy.Position.Y += 10f;
                                if (Enemy.Position.Y > 648f)
                                    Enemy.Position.Y = 648f;
                            }

                            // Stage 0 waits out Delay before handing control to the girl; if Delay
                            // is already zero when this branch starts, nothing here advances the
                            // stage.
                            if (Enemy.Death_Stage == 0)
                            {
                                if (Enemy.Delay > 0)
                                {
                                    Enemy.Delay--;
                                    if (Enemy.Delay <= 0)
                                    {
                                        Enemy.Death_Stage = 1;
                                        // Switching the girl into her beating state with
                                        // Girl.Delay 30 starts her wind-up; stage 1 then does
                                        // nothing until Girl.Delay has counted down to 0
                                        // elsewhere.
                                        Girl.Is_Beating = true;
                                        Girl.Delay = 30;
                                    }
                                }
                            }
                            else if (Enemy.Death_Stage == 1)
                            {
                                if (Girl.Delay == 0)
                                {
                                    // Every 15 ticks Beat_Up toggles; a count is added only on the
                                    // toggle from up to down, so after the first toggle a count
                                    // lands every 30 ticks, and five counts move to stage 2.
                                    Enemy.Beat_Delay--;
                                    if (Enemy.Beat_Delay <= 0)
                                    {
                                        Enemy.Beat_Delay = 15;
                                        // On the Goblin the knife cue plays on each upward toggle
                                        // and on the final stroke, while ordinary downward toggles
                                        // are silent.
                                        if (Enemy.Beat_Up == true)
                                        {
                                            Enemy.Beat_Up = false;
                                            Enemy.Beat_Count++;
                                            if (Enemy.Beat_Count >= 5)
                                            {
                                                // Resetting Delay to 0 lets stage 2 reuse it as a
                                                // 120 tick counter, and Girl.Beat_Finish_Delay is
                                                // set to the same 120.
                                                Enemy.Death_Stage = 2;
                                                Enemy.Delay = 0;
                                                Girl.Beat_Finish_Delay = 120;
                                                // Beat_Type picks the finishing blood: type 0 sprays
                                                // from a point 50 units up with angle 0, any other
                                                // type sprays at 90 or -90 from a point 75 units to
                                                // the side the enemy faces.
                                                if (Girl.Beat_Type == 0)
                                                    Blood_Stream.Add(new blood_stream(50, 0, Enemy.Facing, blood_target.Enemy, new Vector2(0, 50)));
                                                else
                                                {
                                                    if (Enemy.Facing == SpriteEffects.None)
                                                        Blood_Stream.Add(new blood_stream(50, 90, Enemy.Facing, blood_target.Enemy, new Vector2(75, 50)));
                                                    else
                                                        Blood_Stream.Add(new blood_stream(50, -90, Enemy.Facing, blood_target.Enemy, new Vector2(-75, 50)));
                                                }
                                                MySoundBank.PlayCue("knife");
                                                MySoundBank.PlayCue("enemy_death");
                                                // Life_Demon pickups are spawned at the enemy's
                                                // position, one life object per count; a value of
                                                // zero or less spawns none.
                                                for (int f = 0; f < Life_Demon; f++)
                                                    Life.Add(new life(Enemy.Position));
                                            }
                                        }
                                        else
                                        {
                                            Enemy.Beat_Up = true;
                                            MySoundBank.PlayCue("knife");
                                        }
                                    }
                                }
                            }
                            else if (Enemy.Death_Stage == 2)
                            {
                                // The dead enemy lingers for 120 ticks of stage 2 before it is
                                // deactivated.
                                Enemy.Delay++;
                                if (Enemy.Delay >= 120)
                                    Enemy.Active = false;
                            }
                        }
                        else
                        {
                            // Normal Goblin behaviour: each action block below is a separate if,
                            // so an action set by an earlier block in this tick is also advanced
                            // by a later block in the same tick.
                            if (Enemy.Action == action.Walking) //Move
                            {
                                // Old_X is saved before moving so the distance walked this tick
                                // can feed the walk animation.
                                Enemy.Old_X = Enemy.Position.X;
                                if (Enemy.Move_Toward == true)
                                {
                                    // In approach mode the enemy steps Speed toward the girl; if
                                    // the step carries it past her it switches to retreat and
                                    // rerolls a 30 to 120 tick spell; for example at X 500 with
                                    // the girl at 498 and Speed 4 it lands on 496 and stops
                                    // approaching.
                                    if (Girl.Position.X < Enemy.Position.X)
                                    {
                                        Enemy.Position.X -= Enemy.Speed;
                                        if(Girl.Position.X > Enemy.Position.X)
                                        {
                                            Enemy.Move_Toward = false;
                                            Enemy.Move_Counter = 0;
                                            Enemy.Move_Counter_Max = MyMath.GetRandomInteger(30, 120);
                                        }
                                    }
                                    else
                                    {
                                        Enemy.Position.X += Enemy.Speed;
                                        if (Girl.Position.X < Enemy.Position.X)
                                        {
                                            Enemy.Move_Toward = false;
                                            Enemy.Move_Counter = 0;
                                            Enemy.Move_Counter_Max = MyMath.GetRandomInteger(30, 120);
                                        }
                                    }
                                }
                                else
                                {
                                    // In retreat mode the enemy steps Speed away from whichever
                                    // side the girl is on.
                                    if (Girl.Position.X < Enemy.Position.X)
                                        Enemy.Position.X += Enemy.Speed;
                                    else
                                        Enemy.Position.X -= Enemy.Speed;
                                }

                                // Walk frames advance by distance rather than time: every 50 units
                                // moved, in either direction, steps the frame through 0 to 3 and
                                // wraps.
                                Enemy.Distance += Math.Abs(Enemy.Old_X - Enemy.Position.X);
                                if (Enemy.Distance >= 50f)
                                {
                                    Enemy.Distance = 0f;
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 4)
                                        Enemy.Frame = 0;
                                }

                                Enemy.Move_Counter++;
                                // When the spell ends the enemy turns to face the girl and picks a
                                // new random length and mode; facing is only updated here, so it
                                // can walk away from the girl while still facing her.
                                if (Enemy.Move_Counter >= Enemy.Move_Counter_Max)
                                {
                                    if (Girl.Position.X < Enemy.Position.X)
                                        Enemy.Facing = SpriteEffects.FlipHorizontally;
                                    else
                                        Enemy.Facing = SpriteEffects.None;
                                    Enemy.Move_Counter = 0;
                                    Enemy.Move_Counter_Max = MyMath.GetRandomInteger(30, 120);
                                    if (MyMath.GetRandomInteger(0, 1) == 0)
                                        Enemy.Move_Toward = true;
                                    else
                                        Enemy.Move_Toward = false;
                                }

                                // Outside the 128 to 1152 band approach mode is forced, after the
                                // reroll above, so near an edge the enemy heads back toward the
                                // girl instead of retreating further out.
                                if (Enemy.Position.X < 128f || Enemy.Position.X > 1152f)
                                    Enemy.Move_Toward = true;
                            }

                            if (Enemy.Action == action.Walking)
                            {
                                // Jumps are timed separately from walking, with a new random wait
                                // of 120 to 300 ticks after each jump starts.
                                Enemy.Jump_Timer++;
                                if (Enemy.Jump_Timer >= Enemy.Jump_Timer_Max) //Jump
                                {
                                    Enemy.Action = action.Jumping;
                                    Enemy.Gravity = -Enemy.Jump_Height;
                                    Enemy.Jump_Timer = 0;
                                    Enemy.Jump_Timer_Max = MyMath.GetRandomInteger(120, 300);
                                    // A straight-up jump uses half the jump height and is the only
                                    // kind that fires a projectile; sideways jumps use full height
                                    // and move Speed per tick left or right.
                                    if (MyMath.GetRandomInteger(0, 1) == 0)
                                    {
                                        Enemy.Jump_Direction = direction.Up;
                                        Enemy.Gravity = -Enemy.Jump_Height / 2;
                                    }
                                    else
                                    {
                                        if (MyMath.GetRandomInteger(0, 1) == 0)
                                            Enemy.Jump_Direction = direction.Left;
                                        else
                                            Enemy.Jump_Direction = direction.Right;
                                    }
                                }
                            }
                            if (Enemy.Action == action.Jumping)
                            {
                                if (Enemy.Jump_Direction == direction.Left)
                                    Enemy.Position.X -= Enemy.Speed;
                                else if (Enemy.Jump_Direction == direction.Right)
                                    Enemy.Position.X += Enemy.Speed;

                                // Simple ballistics: Y moves by Gravity and Gravity grows by 1 per
                                // tick, so a jump starting at -10 rises for ten ticks and then
                                // falls.
                                Enemy.Position.Y += Enemy.Gravity;
                                Enemy.Old_Gravity = Enemy.Gravity;
                                Enemy.Gravity++;
                                // The apex is the tick where gravity turns from non-positive to
                                // positive, for example Old_Gravity 0 becoming 1; only straight-up
                                // jumps attack there, and only while the girl is alive.
                                if (Girl.Life > 0f && Enemy.Jump_Direction == direction.Up && Enemy.Old_Gravity <= 0 && Enemy.Gravity > 0) //Attack
                                {
                                    // Attack_Range freezes vertical motion, since the jumping
                                    // block is skipped until its 30 tick Delay expires, so the
                                    // enemy hangs at the apex while it breathes fire.
                                    Enemy.Action = action.Attack_Range;
                                    Enemy.Delay = 30;
                                    // The fireball starts 65 units ahead of the enemy and 90 above
                                    // its feet, and its speed sign follows the facing so it flies
                                    // forward.
                                    if (Enemy.Facing == SpriteEffects.None)
                                        Fireball.Add(new fireball(fireball_type.Fireball, Enemy.Position + new Vector2(65f, -90f), 5f));
                                    else
                                        Fireball.Add(new fireball(fireball_type.Fireball, Enemy.Position + new Vector2(-65f, -90f), -5f));
                                    MySoundBank.PlayCue("fireball");
                                }

                                // Landing is detected by passing below Y 648; the position is
                                // clamped to the ground and gravity cleared before walking
                                // resumes.
                                if (Enemy.Position.Y > 648f)
                                {
                                    Enemy.Position.Y = 648f;
                                    Enemy.Gravity = 0f;
                                    Enemy.Action = action.Walking;
                                }
                            }

                            // A close attack needs the girl alive and not in hit recovery, the
                            // enemy walking, a random draw of zero from MyMath.GetRandomInteger(0,
                            // 60) and the girl within 325 units horizontally; the Goblin does not
                            // check which way it faces.
                            if (Girl.Life > 0f && Girl.Hit_Counter == 0 && Enemy.Action == action.Walking && MyMath.GetRandomInteger(0, 60) == 0)
                            {
                                if (Math.Abs(Enemy.Position.X - Girl.Position.X) < 325f)
                                {
                                    Enemy.Action = action.Attack_Close;
                                    Enemy.Frame = 0;
                                    Enemy.Delay = 5;
                                    MySoundBank.PlayCue("attack");
                                }
                            }
                            // Close attack timing: Delay 5 gives frame 1, then frame 2 is held for
                            // 30, frames 3 and 4 take 5 each, and reaching frame 5 returns to
                            // walking, about 50 ticks in all.
                            if (Enemy.Action == action.Attack_Close)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 2)
                                        Enemy.Delay = 30;
                                    else
                                        Enemy.Delay = 5;
                                    if (Enemy.Frame == 5)
                                    {
                                        Enemy.Action = action.Walking;
                                        Enemy.Frame = 0;
                                    }
                                }
                                // The weapon box is only live during the long frame 2 and only
                                // while the girl has no hit counter running.
                                if (Girl.Hit_Counter == 0 && Enemy.Frame == 2)
                                {
                                    if (Enemy.Facing == SpriteEffects.None)
                                    {
                                        // The blade box reaches from 68 to 304 units ahead of the
                                        // enemy and 71 to 87 units above its feet, mirrored when
                                        // it faces left.
                                        Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X + 68, Enemy.Position.Y - 87, 0f);
                                        Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X + 304, Enemy.Position.Y - 71, 0f);
                                    }
                                    else
                                    {
                                        Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X - 304, Enemy.Position.Y - 87, 0f);
                                        Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X - 68, Enemy.Position.Y - 71, 0f);
                                    }
                                    if (Enemy.Boundry_Weapon.Intersects(Girl.Boundry_Body))
                                    {
                                        // Damage is subtracted directly; a hit that leaves no life
                                        // kills the girl, otherwise she is knocked from the side
                                        // the enemy stands on and a random splat is added.
                                        Girl.Life -= Damage_Goblin_Close;
                                        if (Girl.Life <= 0f)
                                            Girl_Die(false);
                                        else
                                        {
                                            if (Enemy.Position.X < Girl.Position.X)
                                                Girl_Hit(direction.From_Left);
                                            else
                                                Girl_Hit(direction.From_Right);
                                            Splat_Choose_Random();
                                        }
                                    }
                                }
                            }
                            if (Enemy.Action == action.Attack_Range)
                            {
                                // After its 30 ticks of hovering the enemy drops back into Jumping
                                // and continues from the gravity it had at the apex.
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                    Enemy.Action = action.Jumping;
                                // While breathing fire a new random breath image is picked every 3
                                // ticks, using an index within image_goblin_breath.
                                Enemy.Breath_Counter--;
                                if (Enemy.Breath_Counter <= 0)
                                {
                                    Enemy.Breath_Counter = 3;
                                    Enemy.Breath = MyMath.GetRandomInteger(0, image_goblin_breath.Length - 1);
                                }
                            }

                            if (Girl.Life > 0f && Enemy.Action == action.Walking)
                            {
                                // Standing on top of a grounded girl, within 25 units, zeroes the
                                // maximum so the special triggers this same tick instead of
                                // waiting for the timer.
                                if (Math.Abs(Enemy.Position.X - Girl.Position.X) < 25f && Girl.Position.Y == 648f)
                                    Enemy.Special_Counter_Max = 0;
                                Enemy.Special_Counter++;
                                // Otherwise the special comes every 300 to 600 ticks of walking;
                                // it is checked after the close attack, so it cannot start on a
                                // tick when a close attack just began.
                                if (Enemy.Special_Counter >= Enemy.Special_Counter_Max)
                                {
                                    Enemy.Action = action.Attack_Special;
                                    Enemy.Frame = 0;
                                    Enemy.Delay = 5;
                                    Enemy.Special_Counter = 0;
                                    Enemy.Special_Counter_Max = MyMath.GetRandomInteger(300, 600);
                                }
                            }
                            if (Enemy.Action == action.Attack_Special)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    // Frames advance every 5 ticks; reaching frame 3 spawns a wave
                                    // at the enemy's X with the spikes cue and holds that frame 30
                                    // ticks, and reaching frame 7 ends the special.
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 3)
                                    {
                                        Enemy.Delay = 30;
                                        Wave.Add(new wave(Enemy.Position.X));
                                        MySoundBank.PlayCue("spikes");
                                    }
                                    else
                                        Enemy.Delay = 5;
                                    if (Enemy.Frame == 7)
                                    {
                                        Enemy.Action = action.Walking;
                                        Enemy.Frame = 0;
                                    }
                                }
                            }
                        }
                    }

                    // The body box is refreshed every tick, even during hit recovery or death, and
                    // spans 100 units each side and 50 to 125 units above the feet.
                    Enemy.Boundry_Body.Min = new Vector3(Enemy.Position.X - 100, Enemy.Position.Y - 125, 0f);
                    Enemy.Boundry_Body.Max = new Vector3(Enemy.Position.X + 100, Enemy.Position.Y - 50, 0f);
                }
                
                // The Head repeats the Goblin's state chain with its own numbers, projectiles and
                // attacks.
                if (Enemy.Demon == demon.Head)
                {
                    if (Enemy.Hit_Counter == 0)
                    {
                        if (Enemy.Alt_Death == true)
                        {
                            if (Enemy.Position.Y < 648f)
                            {
                                Enemy.Position.Y += 10f;
                                if (Enemy.Position.Y > 648f)
                                    Enemy.Position.Y = 648f;
                            }

                            // Same as the Goblin's death, except the animation stops one frame
                            // earlier and holds frame 5.
                            if (Enemy.Death_Stage == 0)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Delay = 15;
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 6)
                                    {
                                        Enemy.Frame = 5;
                                        Enemy.Delay = 0;
                                        Enemy.Death_Stage = 1;
                                        Splat.Add(new splat(new List<int> { 27, 28, 29, 30, 31, 32, 33, 34, 35 }, new Vector2(Enemy.Position.X, 648 + image_blood[35].Height / 2 - 15), 10, 120f, true, Enemy.Facing));
                                    }
                                }
                            }
                            else if (Enemy.Death_Stage == 1)
                            {
                                Enemy.Delay++;
                                if (Enemy.Delay >= 120)
                                    Enemy.Active = false;
                            }
                        }
                        else if (Girl.Is_Being_Beaten == true && Enemy.Is_Beating == true)
                        {
                            if (Enemy.Position.Y < 648f)
                            {
                                Enemy.Position.Y += 10f;
                                if (Enemy.Position.Y > 648f)
                                    Enemy.Position.Y = 648f;
                            }

                            // The Head pins the girl from 200 units away instead of 85, again
                            // stepping 10 units per tick and clamping to the target.
                            if (Girl.Facing == SpriteEffects.None)
                            {
                                if (Enemy.Position.X < Girl.Position.X + 200)
                                {
                                    Enemy.Position.X += 10f;
                                    if (Enemy.Position.X > Girl.Position.X + 200)
                                        Enemy.Position.X = Girl.Position.X + 200;
                                }
                                if (Enemy.Position.X > Girl.Position.X + 200)
                                {
                                    Enemy.Position.X -= 10f;
                                    if (Enemy.Position.X < Girl.Position.X + 200)
                                        Enemy.Position.X = Girl.Position.X + 200;
                                }
                            }
                            else
                            {
                                if (Enemy.Position.X < Girl.Position.X - 200)
                                {
                                    Enemy.Position.X += 10f;
                                    if (Enemy.Position.X > Girl.Position.X - 200)
                                        Enemy.Position.X = Girl.Position.X - 200;
                                }
                                if (Enemy.Position.X > Girl.Position.X - 200)
                                {
                                    Enemy.Position.X -= 10f;
                                    if (Enemy.Position.X < Girl.Position.X - 200)
                                        Enemy.Position.X = Girl.Position.X - 200;
                                }
                            }

                            if (Girl.Death_Stage == 2)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Is_Beating = false;
                                    Enemy.Action = action.Walking;
                                }
                            }

                            Enemy.Facing = Girl.Facing;
                        }
                        else if (Enemy.Is_Being_Beaten == true)
                        {
                            if (Enemy.Position.Y < 648f)
                            {
                                Enemy.Position.Y += 10f;
                                if (Enemy.Position.Y > 648f)
                                    Enemy.Position.Y = 648f;
                            }

                            if (Enemy.Death_Stage == 0)
                            {
                                if (Enemy.Delay > 0)
                                {
                                    Enemy.Delay--;
                                    if (Enemy.Delay <= 0)
                                    {
                                        Enemy.Death_Stage = 1;
                                        Girl.Is_Beating = true;
                                        Girl.Delay = 30;
                                    }
                                }
                            }
                            else if (Enemy.Death_Stage == 1)
                            {
                                // The knife cue plays one tick before the girl's wind-up ends, so
                                // the first sound leads the first stroke.
                                if (Girl.Delay == 1)
                                    MySoundBank.PlayCue("knife");
                                if (Girl.Delay == 0)
                                {
                                    Enemy.Beat_Delay--;
                                    if (Enemy.Beat_Delay <= 0)
                                    {
                                        Enemy.Beat_Delay = 15;
                                        // Unlike the Goblin, the Head plays the knife on each
                                        // downward toggle, the final one included, and the upward
                                        // toggle is silent.
                                        if (Enemy.Beat_Up == true)
                                        {
                                            Enemy.Beat_Up = false;
                                            Enemy.Beat_Count++;
                                            if (Enemy.Beat_Count >= 5)
                                            {
                                                Enemy.Death_Stage = 2;
                                                Enemy.Delay = 0;
                                                Girl.Beat_Finish_Delay = 120;
                                                // The Head's finishing blood sprays with angle 0
                                                // from an offset of 15 units toward the side behind
                                                // its facing.
                                                if (Enemy.Facing == SpriteEffects.None)
                                                    Blood_Stream.Add(new blood_stream(50, 0, Enemy.Facing, blood_target.Enemy, new Vector2(-15, 0)));
                                                else
                                                    Blood_Stream.Add(new blood_stream(50, 0, Enemy.Facing, blood_target.Enemy, new Vector2(15, 0)));
                                                MySoundBank.PlayCue("enemy_death");
                                                for (int f = 0; f < Life_Demon; f++)
                                                    Life.Add(new life(Enemy.Position));
                                            }
                                            MySoundBank.PlayCue("knife");
                                        }
                                        else
                                            Enemy.Beat_Up = true;
                                    }
                                }
                            }
                            else if (Enemy.Death_Stage == 2)
                            {
                                Enemy.Delay++;
                                if (Enemy.Delay >= 120)
                                    Enemy.Active = false;
                            }
                        }
                        else
                        {
                            // The Head's walking, turning and jumping below match the Goblin's,
                            // including the 128 to 1152 edge rule.
                            if (Enemy.Action == action.Walking) //Move
                            {
                                Enemy.Old_X = Enemy.Position.X;
                                if (Enemy.Move_Toward == true)
                                {
                                    if (Girl.Position.X < Enemy.Position.X)
                                    {
                                        Enemy.Position.X -= Enemy.Speed;
                                        if (Girl.Position.X > Enemy.Position.X)
                                        {
                                            Enemy.Move_Toward = false;
                                            Enemy.Move_Counter = 0;
                                            Enemy.Move_Counter_Max = MyMath.GetRandomInteger(30, 120);
                                        }
                                    }
                                    else
                                    {
                                        Enemy.Position.X += Enemy.Speed;
                                        if (Girl.Position.X < Enemy.Position.X)
                                        {
                                            Enemy.Move_Toward = false;
                                            Enemy.Move_Counter = 0;
                                            Enemy.Move_Counter_Max = MyMath.GetRandomInteger(30, 120);
                                        }
                                    }
                                }
                                else
                                {
                                    if (Girl.Position.X < Enemy.Position.X)
                                        Enemy.Position.X += Enemy.Speed;
                                    else
                                        Enemy.Position.X -= Enemy.Speed;
                                }

                                Enemy.Distance += Math.Abs(Enemy.Old_X - Enemy.Position.X);
                                if (Enemy.Distance >= 50f)
                                {
                                    Enemy.Distance = 0f;
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 4)
                                        Enemy.Frame = 0;
                                }

                                Enemy.Move_Counter++;
                                if (Enemy.Move_Counter >= Enemy.Move_Counter_Max)
                                {
                                    if (Girl.Position.X < Enemy.Position.X)
                                        Enemy.Facing = SpriteEffects.FlipHorizontally;
                                    else
                                        Enemy.Facing = SpriteEffects.None;
                                    Enemy.Move_Counter = 0;
                                    Enemy.Move_Counter_Max = MyMath.GetRandomInteger(30, 120);
                                    if (MyMath.GetRandomInteger(0, 1) == 0)
                                        Enemy.Move_Toward = true;
                                    else
                                        Enemy.Move_Toward = false;
                                }

                                if (Enemy.Position.X < 128f || Enemy.Position.X > 1152f)
                                    Enemy.Move_Toward = true;
                            }

                            if (Enemy.Action == action.Walking)
                            {
                                Enemy.Jump_Timer++;
                                if (Enemy.Jump_Timer >= Enemy.Jump_Timer_Max) //Jump
                                {
                                    Enemy.Action = action.Jumping;
                                    Enemy.Gravity = -Enemy.Jump_Height;
                                    Enemy.Jump_Timer = 0;
                                    Enemy.Jump_Timer_Max = MyMath.GetRandomInteger(120, 300);
                                    if (MyMath.GetRandomInteger(0, 1) == 0)
                                    {
                                        Enemy.Jump_Direction = direction.Up;
                                        Enemy.Gravity = -Enemy.Jump_Height / 2;
                                    }
                                    else
                                    {
                                        if (MyMath.GetRandomInteger(0, 1) == 0)
                                            Enemy.Jump_Direction = direction.Left;
                                        else
                                            Enemy.Jump_Direction = direction.Right;
                                    }
                                }
                            }
                            if (Enemy.Action == action.Jumping)
                            {
                                if (Enemy.Jump_Direction == direction.Left)
                                    Enemy.Position.X -= Enemy.Speed;
                                else if (Enemy.Jump_Direction == direction.Right)
                                    Enemy.Position.X += Enemy.Speed;

                                Enemy.Position.Y += Enemy.Gravity;
                                Enemy.Old_Gravity = Enemy.Gravity;
                                Enemy.Gravity++;
                                // At the apex of a straight-up jump the Head fires a laser instead
                                // of a fireball.
                                if (Girl.Life > 0f && Enemy.Jump_Direction == direction.Up && Enemy.Old_Gravity <= 0 && Enemy.Gravity > 0) //Attack
                                {
                                    Enemy.Action = action.Attack_Range;
                                    Enemy.Delay = 30;
                                    // The laser always starts directly above the enemy, 90 units
                                    // up; only its speed sign of 8 follows the facing.
                                    if (Enemy.Facing == SpriteEffects.None)
                                        Fireball.Add(new fireball(fireball_type.Laser, Enemy.Position + new Vector2(0f, -90f), 8f));
                                    else
                                        Fireball.Add(new fireball(fireball_type.Laser, Enemy.Position + new Vector2(0f, -90f), -8f));
                                    MySoundBank.PlayCue("laser");
                                }

                                if (Enemy.Position.Y > 648f)
                                {
                                    Enemy.Position.Y = 648f;
                                    Enemy.Gravity = 0f;
                                    Enemy.Action = action.Walking;
                                }
                            }

                            if (Girl.Life > 0f && Girl.Hit_Counter == 0 && Enemy.Action == action.Walking && MyMath.GetRandomInteger(0, 60) == 0)
                            {
                                // The Head's close attack reaches 365 units and also requires that
                                // it already faces the girl: left of her facing right, or right of
                                // her facing left.
                                if (Math.Abs(Enemy.Position.X - Girl.Position.X) < 365f)
                                {
                                    if((Enemy.Position.X < Girl.Position.X && Enemy.Facing == SpriteEffects.None) || (Enemy.Position.X > Girl.Position.X && Enemy.Facing == SpriteEffects.FlipHorizontally))
                                    {
                                        Enemy.Action = action.Attack_Close;
                                        Enemy.Frame = 0;
                                        Enemy.Delay = 5;
                                        MySoundBank.PlayCue("attack");
                                    }
                                }
                            }
                            if (Enemy.Action == action.Attack_Close)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 2)
                                        Enemy.Delay = 30;
                                    else
                                        Enemy.Delay = 5;
                                    if (Enemy.Frame == 5)
                                    {
                                        Enemy.Action = action.Walking;
                                        Enemy.Frame = 0;
                                    }
                                }
                                if (Girl.Hit_Counter == 0 && Enemy.Frame == 2)
                                {
                                    if (Enemy.Facing == SpriteEffects.None)
                                    {
                                        // The Head's close attack box spans 91 to 361 units ahead
                                        // and 42 to 74 units above its feet, mirrored when facing
                                        // left.
                                        Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X + 91, Enemy.Position.Y - 74, 0f);
                                        Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X + 361, Enemy.Position.Y - 42, 0f);
                                    }
                                    else
                                    {
                                        Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X - 361, Enemy.Position.Y - 74, 0f);
                                        Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X - 91, Enemy.Position.Y - 42, 0f);
                                    }
                                    if (Enemy.Boundry_Weapon.Intersects(Girl.Boundry_Body))
                                    {
                                        Girl.Life -= Damage_Head_Close;
                                        if (Girl.Life <= 0f)
                                            Girl_Die(false);
                                        else
                                        {
                                            if (Enemy.Position.X < Girl.Position.X)
                                                Girl_Hit(direction.From_Left);
                                            else
                                                Girl_Hit(direction.From_Right);
                                            Splat_Choose_Random();
                                        }
                                    }
                                }
                            }
                            // The Head only hovers through its 30 tick ranged state; it has no
                            // breath animation.
                            if (Enemy.Action == action.Attack_Range)
                            {
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                    Enemy.Action = action.Jumping;
                            }

                            // Contact with a grounded girl, within 25 units, starts the shield at
                            // once, with no timer; Special_Counter is reused as its duration and
                            // Frame as a random star image index.
                            if (Girl.Life > 0f && Enemy.Action == action.Walking && Math.Abs(Enemy.Position.X - Girl.Position.X) < 25f && Girl.Position.Y == 648f)
                            {
                                Enemy.Action = action.Attack_Special;
                                Enemy.Special_Counter = 0;
                                Enemy.Frame = MyMath.GetRandomInteger(0, image_head_star.Length - 1);
                                Enemy.Delay = 0;
                                MySoundBank.PlayCue("zap");
                            }
                            // The shield lasts 120 ticks, changing the star image every 3 ticks;
                            // on its last tick the action is already Walking but the box below is
                            // still tested once more.
                            if (Enemy.Action == action.Attack_Special)
                            {
                                Enemy.Special_Counter++;
                                if (Enemy.Special_Counter >= 120)
                                    Enemy.Action = action.Walking;
                                else
                                {
                                    Enemy.Delay++;
                                    if (Enemy.Delay >= 3)
                                    {
                                        Enemy.Delay = 0;
                                        Enemy.Frame = MyMath.GetRandomInteger(0, image_head_star.Length - 1);
                                    }
                                }
                                if (Girl.Life > 0f)
                                {
                                    // The shield box runs from 102 units behind to 65 units ahead
                                    // of the enemy and 96 to 135 units above its feet, mirrored
                                    // with facing, so it sits over the body rather than in front.
                                    if (Enemy.Facing == SpriteEffects.None)
                                    {
                                        Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X - 102, Enemy.Position.Y - 135, 0f);
                                        Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X + 65, Enemy.Position.Y - 96, 0f);
                                    }
                                    else
                                    {
                                        Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X - 65, Enemy.Position.Y - 135, 0f);
                                        Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X + 102, Enemy.Position.Y - 96, 0f);
                                    }
                                    if (Girl.Life > 0f && Girl.Hit_Counter == 0 && Enemy.Boundry_Weapon.Intersects(Girl.Boundry_Body))
                                    {
                                        // A shield kill calls Girl_Die(true), unlike the false
                                        // used for close attacks.
                                        Girl.Life -= Damage_Head_Shield;
                                        if (Girl.Life <= 0f)
                                            Girl_Die(true);
                                        else
                                        {
                                            // Knockback side ignores the enemy near the edges:
                                            // left of 320 she is always hit From_Left, right of
                                            // 960 always From_Right, and between them it depends
                                            // on which side of the enemy she stands.
                                            if (Girl.Position.X < 320f)
                                                Girl_Hit(direction.From_Left);
                                            else if (Girl.Position.X > 960f)
                                                Girl_Hit(direction.From_Right);
                                            else if (Girl.Position.X > Enemy.Position.X)
                                                Girl_Hit(direction.From_Left);
                                            else
                                                Girl_Hit(direction.From_Right);
                                            Splat_Choose_Random();
                                        }
                                    }
                                }
                            }

                            if (Girl.Life > 0f && Enemy.Action == action.Walking)
                            {
                                // The second special fires after Special2_Counter_Max ticks of
                                // walking; the counter is only reset when the special ends, not
                                // when it starts.
                                Enemy.Special2_Counter++;
                                if(Enemy.Special2_Counter >= Enemy.Special2_Counter_Max)
                                {
                                    Enemy.Action = action.Attack_Special_2;
                                    // A bullet_stream is queued and Bodies set; this method only
                                    // ever sets Bodies to true, so the special lasts until the
                                    // first tick it is found false.
                                    Bullet_Stream.Add(new bullet_stream());
                                    Enemy.Bodies = true;
                                    Enemy.Frame = MyMath.GetRandomInteger(0, image_head_star.Length - 1);
                                }
                            }
                            if (Enemy.Action == action.Attack_Special_2)
                            {
                                if (Enemy.Bodies == false)
                                {
                                    Enemy.Action = action.Walking;
                                    Enemy.Special2_Counter = 0;
                                    Enemy.Special2_Counter_Max = MyMath.GetRandomInteger(300, 600);
                                }
                                else
                                {
                                    // While the bullet stream runs the star image flickers every 3
                                    // ticks and the same shield box as the first special hurts on
                                    // contact.
                                    Enemy.Delay++;
                                    if (Enemy.Delay >= 3)
                                    {
                                        Enemy.Delay = 0;
                                        Enemy.Frame = MyMath.GetRandomInteger(0, image_head_star.Length - 1);
                                    }
                                    if (Girl.Life > 0f)
                                    {
                                        if (Enemy.Facing == SpriteEffects.None)
                                        {
                                            Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X - 102, Enemy.Position.Y - 135, 0f);
                                            Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X + 65, Enemy.Position.Y - 96, 0f);
                                        }
                                        else
                                        {
                                            Enemy.Boundry_Weapon.Min = new Vector3(Enemy.Position.X - 65, Enemy.Position.Y - 135, 0f);
                                            Enemy.Boundry_Weapon.Max = new Vector3(Enemy.Position.X + 102, Enemy.Position.Y - 96, 0f);
                                        }
                                        if (Girl.Life > 0f && Girl.Hit_Counter == 0 && Enemy.Boundry_Weapon.Intersects(Girl.Boundry_Body))
                                        {
                                            Girl.Life -= Damage_Head_Shield;
                                            if (Girl.Life <= 0f)
                                                Girl_Die(true);
                                            else
                                            {
                                                if (Girl.Position.X < 320f)
                                                    Girl_Hit(direction.From_Left);
                                                else if (Girl.Position.X > 960f)
                                                    Girl_Hit(direction.From_Right);
                                                else if (Girl.Position.X > Enemy.Position.X)
                                                    Girl_Hit(direction.From_Left);
                                                else
                                                    Girl_Hit(direction.From_Right);
                                            }
                                            Splat_Choose_Random();
                                        }
                                    }
                                }
                            }

                            // The third special is timed by its own 300 to 600 tick counter,
                            // checked after the other two, so it cannot start on a tick when
                            // either of them just started.
                            if (Girl.Life > 0f && Enemy.Action == action.Walking)
                            {
                                Enemy.Special3_Counter++;
                                if (Enemy.Special3_Counter >= Enemy.Special3_Counter_Max)
                                {
                                    Enemy.Action = action.Attack_Special_3;
                                    Enemy.Delay = 10;
                                    Enemy.Frame = 0;
                                }
                            }
                            if (Enemy.Action == action.Attack_Special_3)
                            {
                                // Frames advance every 10 ticks; frame 5 spawns jaws at the girl's
                                // X at that moment and is held for 30 ticks, and reaching frame 11
                                // ends the attack, roughly 140 ticks in all.
                                Enemy.Delay--;
                                if (Enemy.Delay <= 0)
                                {
                                    Enemy.Frame++;
                                    if (Enemy.Frame == 5)
                                    {
                                        Enemy.Delay = 30;
                                        Jaws.Add(new jaws(Girl.Position.X));
                                    }
                                    else
                                        Enemy.Delay = 10;
                                    if (Enemy.Frame >= 11)
                                    {
                                        Enemy.Action = action.Walking;
                                        Enemy.Special3_Counter = 0;
                                        Enemy.Special3_Counter_Max = MyMath.GetRandomInteger(300, 600);
                                        Enemy.Frame = 0;
                                    }
                                }
                            }
                        }
                    }

                    // The Head's body box is 165 units to each side and runs from its feet to 150
                    // units above them, refreshed every tick like the Goblin's.
                    Enemy.Boundry_Body.Min = new Vector3(Enemy.Position.X - 165, Enemy.Position.Y - 150, 0f);
                    Enemy.Boundry_Body.Max = new Vector3(Enemy.Position.X + 165, Enemy.Position.Y, 0f);
                }
            }
        }
    }
}
