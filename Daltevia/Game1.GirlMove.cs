/*
 * Runs one update tick of the player-controlled girl, reading the primary gamepad and moving,
 * animating and scoring her from it. Three scripted states are checked in order before normal
 * control: an alternate death, a finishing move on the current Enemy, and being beaten by that
 * Enemy. Each uses the shared Delay, Frame and Death_Stage counters as a small timed state
 * machine, and ends by calling Girl_Fade or by returning to action.Standing. Normal play handles
 * healing, the three-stage attack combo, jumping and double jumping, inertia-based walking and
 * gravity, and then clamps her position and rebuilds her body bounding box.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per update. Positions change by fixed pixel steps rather than elapsed time,
        /// so all speeds and timers here are per tick.
        /// </summary>
        private void Girl_Move()
        {
            // Control is a shared field, so later code and other methods see the same snapshot for
            // this tick.
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);

            // The three scripted states are checked with else-if, so the first true one wins and
            // normal input is skipped entirely.
            if (Girl.Alt_Death)
            {
                // Drops her 10 pixels per tick toward the floor at Y 648 and clamps there so she
                // never sinks below it.
                if (Girl.Position.Y < 648) { Girl.Position.Y += 10; if (Girl.Position.Y > 648) Girl.Position.Y = 648; }

                if (Girl.Death_Stage == 0)
                {
                    // Frames advance every 15 ticks. When Frame would reach 10 it is held at 9,
                    // the last frame, and the fade starts.
                    Girl.Delay--;
                    if (Girl.Delay <= 0)
                    {
                        Girl.Delay = 15;
                        Girl.Frame++;
                        if (Girl.Frame == 10)
                        {
                            Girl.Frame = 9;
                            Girl.Death_Stage = 1;
                            Girl.Death_Fade = Girl.Death_Fade_Max;
                        }
                    }
                }
                else if (Girl.Death_Stage == 1) Girl_Fade();
            }
            else if (Girl.Is_Beating)
            {
                // Mirrors the enemy's facing so her sprite lines up with the finishing animation.
                Girl.Facing = Enemy.Facing;

                if (Enemy.Demon == demon.Goblin)
                {
                    // Beat type 1 only ever moves her downward to the floor at 648. The other type
                    // moves her up or down onto Y 635.
                    if (Girl.Beat_Type == 1)
                    {
                        if (Girl.Position.Y < 648) { Girl.Position.Y += 10; if (Girl.Position.Y > 648) Girl.Position.Y = 648; }
                    }
                    else
                    {
                        // Each pair of lines steps 10 pixels toward a target and clamps on
                        // overshoot. For example, with Y at 612 she moves to 622, then 632, then
                        // 642, which is clamped back to 635 and stays there.
                        if (Girl.Position.Y < 635) { Girl.Position.Y += 10; if (Girl.Position.Y > 635) Girl.Position.Y = 635; }
                        if (Girl.Position.Y > 635) { Girl.Position.Y -= 10; if (Girl.Position.Y < 635) Girl.Position.Y = 635; }
                    }

                    if (Girl.Beat_Type == 1)
                    {
                        // The side she stands on depends on the enemy's facing. For beat type 1
                        // she ends 100 pixels in front of the enemy. For the other type she ends
                        // 25 pixels on the opposite side.
                        if (Enemy.Facing == SpriteEffects.None)
                        {
                            if (Girl.Position.X < Enemy.Position.X + 100) { Girl.Position.X += 10; if (Girl.Position.X > Enemy.Position.X + 100) Girl.Position.X = Enemy.Position.X + 100; }
                            if (Girl.Position.X > Enemy.Position.X + 100) { Girl.Position.X -= 10; if (Girl.Position.X < Enemy.Position.X + 100) Girl.Position.X = Enemy.Position.X + 100; }
                        }
                        else
                        {
                            if (Girl.Position.X < Enemy.Position.X - 100) { Girl.Position.X += 10; if (Girl.Position.X > Enemy.Position.X - 100) Girl.Position.X = Enemy.Position.X - 100; }
                            if (Girl.Position.X > Enemy.Position.X - 100) { Girl.Position.X -= 10; if (Girl.Position.X < Enemy.Position.X - 100) Girl.Position.X = Enemy.Position.X - 100; }
                        }
                    }
                    else
                    {
                        if (Enemy.Facing == SpriteEffects.None)
                        {
                            if (Girl.Position.X < Enemy.Position.X - 25) { Girl.Position.X += 10; if (Girl.Position.X > Enemy.Position.X - 25) Girl.Position.X = Enemy.Position.X - 25; }
                            if (Girl.Position.X > Enemy.Position.X - 25) { Girl.Position.X -= 10; if (Girl.Position.X < Enemy.Position.X - 25) Girl.Position.X = Enemy.Position.X - 25; }
                        }
                        else
                        {
                            if (Girl.Position.X < Enemy.Position.X + 25) { Girl.Position.X += 10; if (Girl.Position.X > Enemy.Position.X + 25) Girl.Position.X = Enemy.Position.X + 25; }
                            if (Girl.Position.X > Enemy.Position.X + 25) { Girl.Position.X -= 10; if (Girl.Position.X < Enemy.Position.X + 25) Girl.Position.X = Enemy.Position.X + 25; }
                        }
                    }

                    // Delay only counts down here and is not reset, so it stops at zero.
                    if (Girl.Delay > 0) Girl.Delay -= 1;
                }

                if (Enemy.Demon == demon.Head)
                {
                    // Against a Head she is brought to Y 600 and 35 pixels to one side of it,
                    // chosen by its facing.
                    if (Girl.Position.Y < 600) { Girl.Position.Y += 10; if (Girl.Position.Y > 600) Girl.Position.Y = 600; }
                    if (Girl.Position.Y > 600) { Girl.Position.Y -= 10; if (Girl.Position.Y < 600) Girl.Position.Y = 600; }

                    if (Enemy.Facing == SpriteEffects.None)
                    {
                        if (Girl.Position.X < Enemy.Position.X - 35) { Girl.Position.X += 10; if (Girl.Position.X > Enemy.Position.X - 35) Girl.Position.X = Enemy.Position.X - 35; }
                        if (Girl.Position.X > Enemy.Position.X - 35) { Girl.Position.X -= 10; if (Girl.Position.X < Enemy.Position.X - 35) Girl.Position.X = Enemy.Position.X - 35; }
                    }
                    else
                    {
                        if (Girl.Position.X < Enemy.Position.X + 35) { Girl.Position.X += 10; if (Girl.Position.X > Enemy.Position.X + 35) Girl.Position.X = Enemy.Position.X + 35; }
                        if (Girl.Position.X > Enemy.Position.X + 35) { Girl.Position.X -= 10; if (Girl.Position.X < Enemy.Position.X + 35) Girl.Position.X = Enemy.Position.X + 35; }
                    }

                    if (Girl.Delay > 0) Girl.Delay -= 1;
                }

                // The finish only starts counting once the enemy reaches death stage 2. From then
                // on Beat_Finish_Delay is decremented every tick.
                if (Enemy.Death_Stage == 2)
                {
                    Girl.Beat_Finish_Delay--;
                    if (Enemy.Demon == demon.Goblin)
                    {
                        if (Girl.Beat_Type == 1)
                        {
                            // The decrement comes before this check, so the head is spawned
                            // exactly once, on the tick the counter reaches 119. This only happens
                            // if it started above 119.
                            if (Girl.Beat_Finish_Delay == 119)
                            {
                                // The head starts 75 pixels above her and flies up and forward at
                                // 10 pixels per tick on each axis. The horizontal sign follows her
                                // facing.
                                if (Girl.Facing == SpriteEffects.None) Head.Add(new head(Girl.Position + new Vector2(0, -75), new Vector2(1, -1) * 10, Girl.Facing));
                                else Head.Add(new head(Girl.Position + new Vector2(0, -75), new Vector2(-1, -1) * 10, Girl.Facing));
                            }
                        }
                    }

                    if (Girl.Beat_Finish_Delay <= 0)
                    {
                        Girl.Is_Beating = false;
                        Girl.Action = action.Standing;
                        // A new beat type is rolled for the next finisher. Her facing is then
                        // flipped so she turns away from the finished enemy.
                        Girl.Beat_Type = MyMath.GetRandomInteger(0, 1);
                        if (Girl.Facing == SpriteEffects.None) Girl.Facing = SpriteEffects.FlipHorizontally;
                        else Girl.Facing = SpriteEffects.None;
                    }
                }
            }
            else if (Girl.Is_Being_Beaten)
            {
                // Being beaten uses three stages. Stage 0 steps Frame from 0 to 1 every 30 ticks.
                // Stage 1 counts the blows. Stage 2 fades her out.
                if (Girl.Position.Y < 648) { Girl.Position.Y += 10; if (Girl.Position.Y > 648) Girl.Position.Y = 648; }

                if (Girl.Death_Stage == 0)
                {
                    Girl.Delay--;
                    if (Girl.Delay <= 0)
                    {
                        Girl.Delay = 30;
                        // The second expiry, with Frame already past 0, enters the blow stage and
                        // plays the first attack sound.
                        if (Girl.Frame == 0) Girl.Frame = 1;
                        else
                        {
                            Girl.Death_Stage = 1;
                            MySoundBank.PlayCue("attack");
                        }
                    }
                }
                else if (Girl.Death_Stage == 1)
                {
                    // Every 15 ticks Beat_Up toggles, and only the up-to-down transition counts as
                    // a blow. Each blow therefore spans two periods, so ten blows take about 300
                    // ticks.
                    Girl.Beat_Delay--;
                    if (Girl.Beat_Delay <= 0)
                    {
                        Girl.Beat_Delay = 15;
                        if (Girl.Beat_Up)
                        {
                            Girl.Beat_Up = false;
                            Girl.Beat_Count++;
                            // On the tenth blow she moves to stage 2. The enemy gets a 60-tick
                            // delay, and a blood stream is attached to her with its offset
                            // mirrored by her facing (-45 or 45 across, 65 down).
                            if (Girl.Beat_Count >= 10)
                            {
                                Girl.Death_Stage = 2;
                                Enemy.Delay = 60;
                                if (Girl.Facing == SpriteEffects.None) Blood_Stream.Add(new blood_stream(50, 0, Girl.Facing, blood_target.Girl, new Vector2(-45, 65)));
                                else Blood_Stream.Add(new blood_stream(50, 0, Girl.Facing, blood_target.Girl, new Vector2(45, 65)));
                                Girl.Death_Fade = Girl.Death_Fade_Max;
                                MySoundBank.PlayCue("daltevia_hit");
                            }
                            // Plays on every counted blow, including the tenth, alongside the hit
                            // sound.
                            MySoundBank.PlayCue("attack");
                        }
                        else Girl.Beat_Up = true;
                    }
                }
                else if (Girl.Death_Stage == 2) Girl_Fade();
            }
            else
            {
                // While Hit_Counter is above zero all button and stick input is ignored and she
                // only slides to a stop.
                if (Girl.Hit_Counter > 0) Girl.Hit_Counter--;

                if (Girl.Hit_Counter == 0)
                {
                    // The *_Pressed flags latch a button until it is released, so holding a button
                    // triggers its action only once.
                    if (Control.Buttons.Y == ButtonState.Released) Y_Pressed = false;
                    if (Control.Buttons.X == ButtonState.Released) X_Pressed = false;
                    if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;

                    // Input is not read during healing. Y, X and A are tested with else-if, so
                    // only one of them acts per tick, in that priority order.
                    if (Girl.Action != action.Healing)
                    {
                        if (Control.Buttons.Y == ButtonState.Pressed)
                        {
                            // Healing needs Stage above 84 and at least one stored heal. It sets
                            // Life to 1, empties Heal, and starts a two-frame animation at 30
                            // ticks per frame.
                            if (Stage > 84 && Girl.Heal >= 1 && Y_Pressed == false)
                            {
                                Girl.Action = action.Healing;
                                Girl.Frame = 0;
                                Girl.Delay = 30;
                                Girl.Life = 1;
                                Girl.Heal = 0;
                                Girl.Heal_Magic = Girl.Heal_Magic_Max;
                                MySoundBank.PlayCue("heal");
                                Y_Pressed = true;
                            }
                        }
                        else if (Control.Buttons.X == ButtonState.Pressed)
                        {
                            // The first X press starts the right-arm strike. A later press only
                            // chains to the left arm, then to the final strike, if it lands while
                            // the current stage shows frame 2. Presses at other times are consumed
                            // without effect.
                            if (Girl.Weapon != weapon.None && X_Pressed == false)
                            {
                                if (Girl.Action != action.Attacking)
                                {
                                    Girl.Action = action.Attacking;
                                    Girl.Attack_Stage = attack_stage.Right_Arm;
                                    Girl.Frame = 0;
                                    Girl.Delay = 5;
                                }
                                else
                                {
                                    if (Girl.Attack_Stage == attack_stage.Right_Arm && Girl.Frame == 2)
                                    {
                                        Girl.Attack_Stage = attack_stage.Left_Arm;
                                        Girl.Frame = 0;
                                        Girl.Delay = 5;
                                    }
                                    else if (Girl.Attack_Stage == attack_stage.Left_Arm && Girl.Frame == 2)
                                    {
                                        Girl.Attack_Stage = attack_stage.Final;
                                        Girl.Frame = 0;
                                        Girl.Delay = 5;
                                    }
                                }
                                X_Pressed = true;
                            }
                        }
                        else if (Control.Buttons.A == ButtonState.Pressed)
                        {
                            if (A_Pressed == false)
                            {
                                // A double jump is allowed once per jump, and only if the first
                                // jump was started by this button.
                                if (Girl.Action == action.Jumping && Girl.Double_Jumped == false)
                                {
                                    // Gravity starts at -Jump_Height and rises by 1 each tick, so
                                    // this limits the double jump to the slow part of the arc near
                                    // the apex. If Jump_Height were 20, it would be allowed while
                                    // Gravity is between -9 and 9.
                                    if (Math.Abs(Girl.Gravity) < Math.Abs(Jump_Height * 0.5f))
                                    {
                                        Girl.Action = action.Double_Jumping;
                                        Girl.Gravity = -Jump_Height;
                                        Girl.Double_Jumped = true;
                                        MySoundBank.PlayCue("jump");
                                    }
                                }
                                else if (Girl.Jumped == false)
                                {
                                    Girl.Action = action.Jumping;
                                    Girl.Gravity = -Jump_Height;
                                    Girl.Jumped = true;
                                    // One gravity step is applied immediately so Y drops below
                                    // 648. Without it, the ground check further down would see her
                                    // still on the floor this tick and cancel the jump.
                                    Girl.Position.Y += Girl.Gravity;
                                    Girl.Gravity++;
                                    MySoundBank.PlayCue("jump");
                                }
                                A_Pressed = true;
                            }
                        }

                        if (Girl.Action != action.Healing)
                        {
                            // Any stick deflection hands movement to Girl_Stand_To_Walk with the
                            // matching facing. With the stick centred, inertia decays instead.
                            if (Control.ThumbSticks.Left.X < 0) Girl_Stand_To_Walk(SpriteEffects.FlipHorizontally);
                            else if (Control.ThumbSticks.Left.X > 0) Girl_Stand_To_Walk(SpriteEffects.None);
                            else
                            {
                                // Inertia is moved toward zero by the Inertia constant each tick.
                                // Once it is within twice that constant it snaps to exactly zero,
                                // so it cannot oscillate around zero.
                                if (Girl.Inertia > 0) Girl.Inertia -= Inertia;
                                if (Girl.Inertia < 0) Girl.Inertia += Inertia;

                                // Airborne and attacking actions are kept when she comes to rest,
                                // so landing and attack timing still finish them.
                                if (Math.Abs(Girl.Inertia) < Inertia * 2)
                                {
                                    if (Girl.Action != action.Jumping &&
                                        Girl.Action != action.Double_Jumping &&
                                        Girl.Action != action.Attacking)
                                        Girl.Action = action.Standing;
                                    Girl.Inertia = 0;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (Girl.Inertia > 0) Girl.Inertia -= Inertia;
                    if (Girl.Inertia < 0) Girl.Inertia += Inertia;

                    // While stunned, inertia decays the same way but her action is left untouched.
                    if (Math.Abs(Girl.Inertia) < Inertia * 2) Girl.Inertia = 0;
                }

                if (Girl.Action != action.Healing)
                {
                    // Old_X records the position before this tick's move so the walk animation can
                    // measure the distance actually covered.
                    Girl.Old_X = Girl.Position.X;

                    // Inertia moves her horizontally except while she attacks in the air. On the
                    // ground an attack moves her at a quarter of the normal speed (2 times inertia
                    // instead of 8).
                    if (Girl.Position.Y == 648 || Girl.Action != action.Attacking)
                    {
                        if (Girl.Action == action.Attacking) Girl.Position.X += Girl.Inertia * 2;
                        else Girl.Position.X += Girl.Inertia * 8;
                    }

                    if (Girl.Action == action.Walking)
                    {
                        // The walk cycle has four frames, advancing every 50 pixels travelled. At
                        // 8 pixels per tick that is one frame every 7 ticks.
                        Girl.Distance += Math.Abs(Girl.Old_X - Girl.Position.X);
                        if (Girl.Distance >= 50)
                        {
                            Girl.Distance = 0;
                            Girl.Frame++;
                            if (Girl.Frame == 4) Girl.Frame = 0;
                        }
                    }

                    // Y 648 is the floor. Above it she either falls under gravity, or, while
                    // attacking, hangs with a 0.25 pixel drop and drifts 2 pixels per tick in her
                    // facing direction.
                    if (Girl.Position.Y < 648)
                    {
                        if (Girl.Action == action.Attacking)
                        {
                            Girl.Position.Y += 0.25f;
                            if (Girl.Facing == SpriteEffects.None) Girl.Position.X += 2;
                            else Girl.Position.X -= 2;
                        }
                        else
                        {
                            Girl.Position.Y += Girl.Gravity;
                            Girl.Gravity++;
                        }
                    }
                    else
                    {
                        // Any Y at or below the floor snaps back to 648 and resets the jump state.
                        // The land sound only plays if a jump was in progress.
                        if (Girl.Jumped) MySoundBank.PlayCue("land");
                        Girl.Position.Y = 648;
                        Girl.Gravity = 0;
                        Girl.Jumped = false;
                        Girl.Double_Jumped = false;
                        // Walking, sliding and attacking survive landing; every other action
                        // returns to standing.
                        if (Girl.Action != action.Walking && Girl.Action != action.Sliding && Girl.Action != action.Attacking)
                            Girl.Action = action.Standing;
                    }

                    if (Girl.Action == action.Attacking)
                    {
                        Girl.Delay--;
                        if (Girl.Delay <= 0)
                        {
                            // Each attack stage runs frames 0 to 3. Frame 3 ends the attack.
                            Girl.Frame++;

                            if (Girl.Weapon == weapon.Claw)
                            {
                                if (Girl.Position.Y == 648)
                                {
                                    // The strike is applied once per stage, on the tick Frame
                                    // becomes 1. The offsets passed to Girl_Attack differ by stage
                                    // and by whether she is on the floor.
                                    if (Girl.Attack_Stage == attack_stage.Right_Arm && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(95, -112), 0));
                                    if (Girl.Attack_Stage == attack_stage.Left_Arm && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(91, -99), 0));
                                    if (Girl.Attack_Stage == attack_stage.Final && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(90, -116), 0));
                                }
                                else
                                {
                                    if (Girl.Attack_Stage == attack_stage.Right_Arm && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(91, -111), 0));
                                    if (Girl.Attack_Stage == attack_stage.Left_Arm && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(93, -101), 0));
                                    if (Girl.Attack_Stage == attack_stage.Final && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(85, -106), 0));
                                }
                            }

                            if (Girl.Weapon == weapon.Knife)
                            {
                                if (Girl.Position.Y == 648)
                                {
                                    if (Girl.Attack_Stage == attack_stage.Right_Arm && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(141, -115), 0));
                                    // For the knife's left-arm and final strikes, the weapon box
                                    // centre is also set to the same offset before Girl_Attack is
                                    // called.
                                    if (Girl.Attack_Stage == attack_stage.Left_Arm && Girl.Frame == 1) { Girl.Boundry_Weapon.Center = new Vector3(new Vector2(133, -94), 0); Girl_Attack(new Vector3(new Vector2(133, -94), 0)); }
                                    if (Girl.Attack_Stage == attack_stage.Final && Girl.Frame == 1) { Girl.Boundry_Weapon.Center = new Vector3(new Vector2(132, -116), 0); Girl_Attack(new Vector3(new Vector2(132, -116), 0)); }
                                }
                                else
                                {
                                    if (Girl.Attack_Stage == attack_stage.Right_Arm && Girl.Frame == 1) Girl_Attack(new Vector3(new Vector2(131, -112), 0));
                                    if (Girl.Attack_Stage == attack_stage.Left_Arm && Girl.Frame == 1) { Girl.Boundry_Weapon.Center = new Vector3(new Vector2(131, -108), 0); Girl_Attack(new Vector3(new Vector2(131, -108), 0)); }
                                    if (Girl.Attack_Stage == attack_stage.Final && Girl.Frame == 1) { Girl.Boundry_Weapon.Center = new Vector3(new Vector2(133, -113), 0); Girl_Attack(new Vector3(new Vector2(133, -113), 0)); }
                                }
                            }

                            // The final strike holds frame 1 for 15 ticks but frame 2 for only 2.
                            // Other frames last 10 ticks, which leaves a 10-tick window on frame 2
                            // to chain the next stage.
                            if (Girl.Attack_Stage == attack_stage.Final && Girl.Frame == 1) Girl.Delay = 15;
                            else if (Girl.Attack_Stage == attack_stage.Final && Girl.Frame == 2) Girl.Delay = 2;
                            else Girl.Delay = 10;

                            // After the final strike, or a stage that was not chained, reaching
                            // frame 3 returns her to standing.
                            if (Girl.Frame == 3) Girl.Action = action.Standing;
                        }
                    }
                }
                else
                {
                    // During healing she does not move or fall. Heal_Magic counts down each tick.
                    if (Girl.Heal_Magic > 0) Girl.Heal_Magic--;

                    Girl.Delay--;
                    if (Girl.Delay <= 0)
                    {
                        Girl.Delay = 30;
                        Girl.Frame++;
                        // After two 30-tick frames, healing ends and Heal_Recharge is set to 300.
                        if (Girl.Frame == 2)
                        {
                            Girl.Action = action.Standing;
                            Girl.Heal_Recharge = 300;
                        }
                    }
                }

                // Horizontal position is kept within 128 to 1152, and inertia is cleared at a wall
                // so she does not keep pushing into it.
                if (Girl.Position.X < 128)
                {
                    Girl.Position.X = 128;
                    Girl.Inertia = 0;
                }

                if (Girl.Position.X > 1152)
                {
                    Girl.Position.X = Girl.Position.X = 1152;
                    Girl.Inertia = 0;
                }

                // The body box is 8 pixels wide around her X and spans from 132 to 28 pixels above
                // her feet. It is rebuilt from the final position each tick.
                Girl.Boundry_Body.Min = new Vector3(Girl.Position.X - 4, Girl.Position.Y - 132, 0);
                Girl.Boundry_Body.Max = new Vector3(Girl.Position.X + 4, Girl.Position.Y - 28, 0);
            }
        }
    }
}
