/*
 * Handles the player character's movement ramp, knockback, sword-style attacks, death and respawn
 * by changing the shared Game1 state in place rather than returning values. Walking adjusts
 * Girl.Inertia from the left thumbstick and picks walking or sliding. An attack places the weapon
 * bounds relative to the girl and applies damage to the current Enemy and Boss, adding splats,
 * blood streams and life pickups. Dying starts a death sequence, and Girl_Fade is then called
 * repeatedly until the fade and blood streams finish, rebuilds the girl and rewinds Stage to a
 * checkpoint.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each call moves Girl.Inertia toward the facing direction by the Inertia field scaled by
        /// stick deflection; with a step of 0.1 and the stick at 0.5, it changes by 0.05. The limit
        /// is only checked before the step, so the value can pass ±1 by up to one step.
        /// </summary>
        private void Girl_Stand_To_Walk(SpriteEffects facing)
        {
            if (facing == SpriteEffects.FlipHorizontally && Girl.Inertia > -1)
                Girl.Inertia -= MathHelper.Lerp(0, Inertia, (Math.Abs(Control.ThumbSticks.Left.X)));

            if (facing == SpriteEffects.None && Girl.Inertia < 1)
                Girl.Inertia += MathHelper.Lerp(0, Inertia, (Math.Abs(Control.ThumbSticks.Left.X)));

            // Restarts the animation at frame 0 when leaving the standing pose.
            if (Girl.Action == action.Standing)
                Girl.Frame = 0;

            Girl.Facing = facing;

            // While jumping, double jumping or attacking, only facing and inertia change; the
            // action is kept.
            if (Girl.Action != action.Jumping && Girl.Action != action.Double_Jumping && Girl.Action != action.Attacking)
            {
                // Facing against the current momentum gives sliding until inertia crosses zero,
                // after which the next call gives walking.
                if ((Girl.Facing == SpriteEffects.None && Girl.Inertia < 0) || (Girl.Facing == SpriteEffects.FlipHorizontally && Girl.Inertia > 0))
                    Girl.Action = action.Sliding;

                else
                    Girl.Action = action.Walking;
            }
        }

        /// <summary>
        /// Knocks the girl away from the attacker and turns her toward it: a hit from the left sets
        /// inertia to +1 and a flipped (left) facing.
        /// </summary>
        private void Girl_Hit(direction dir)
        {
            if (dir == direction.From_Left)
            {
                Girl.Hit_Counter = 20;
                Girl.Inertia = 1;
                Girl.Facing = SpriteEffects.FlipHorizontally;
            }

            else
            {
                Girl.Hit_Counter = 20;
                Girl.Inertia = -1;
                Girl.Facing = SpriteEffects.None;
            }

            Girl.Action = action.Standing;

              MySoundBank.PlayCue("daltevia_hit");
        }

        /// <summary>
        /// The boundry argument is an offset for a right-facing girl; it is mirrored on X when
        /// flipped, so an offset of (30, -10) facing left ends up at Position + (-30, -10).
        /// </summary>
        private void Girl_Attack(Vector3 boundry)
        {
            Girl.Boundry_Weapon.Center = boundry;

            if (Girl.Facing == SpriteEffects.FlipHorizontally)
                Girl.Boundry_Weapon.Center.X *= -1;

            Girl.Boundry_Weapon.Center = new Vector3(Girl.Position.X + Girl.Boundry_Weapon.Center.X, Girl.Position.Y + Girl.Boundry_Weapon.Center.Y, 0);

            // Against the Ghost boss past stage 91, every swing throws blood at speed 15 in the
            // facing direction, whether or not anything is hit.
            if (Boss.Active && Boss.Type == boss_type.Ghost && Stage > 91)
            {
                if (Girl.Facing == SpriteEffects.None)
                    Blood_Throw.Add(new blood_throw(new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y), 15));
                else
                    Blood_Throw.Add(new blood_throw(new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y), -15));
            }
            // The enemy takes a hit only when active, alive, past its hit counter and not in its
            // alternate death; a Head demon cannot be hit during either special attack.
            if (Enemy.Active && Enemy.Life > 0 && Enemy.Hit_Counter == 0 && Enemy.Alt_Death == false && Girl.Boundry_Weapon.Intersects(Enemy.Boundry_Body) && ((Enemy.Demon != demon.Head) || ((Enemy.Action != action.Attack_Special) && Enemy.Action != action.Attack_Special_2)))
            {
                if (Girl.Weapon == weapon.Claw)
                {
                    Splat.Add(new splat(new List<int> { 0, 1, 2 }, new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y), 20, 20, false, Girl.Facing));

                    MySoundBank.PlayCue("claw");
                }

                if (Girl.Weapon == weapon.Knife)
                {
                    Splat.Add(new splat(new List<int> { 9, 10, 11 }, new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y), 20, 20, false, Girl.Facing));

                    MySoundBank.PlayCue("knife");
                }

                // The blood splat sits 60 units below the weapon center and uses the enemy's
                // facing.
                Splat.Add(new splat(new List<int> { 3, 4, 5, 6, 7, 8 }, new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y + 60), 20, 120, true, Enemy.Facing));

                // The stream angle is -90 or 90, chosen by the girl's facing, plus a
                // MyMath.Lerp(-90, 90) value.
                if (Girl.Facing == SpriteEffects.None)
                    Blood_Stream.Add(new blood_stream(25, -90 + MyMath.Lerp(-90, 90), Enemy.Facing, blood_target.Enemy, Vector2.Zero));
                else
                    Blood_Stream.Add(new blood_stream(25, 90 + MyMath.Lerp(-90, 90), Enemy.Facing, blood_target.Enemy, Vector2.Zero));

                Enemy.Life -= Hit_Enemy;

                // Life is clamped to 0, then one of two death paths is picked at random: being
                // beaten, or the alternate death.
                if (Enemy.Life <= 0)
                {
                    Enemy.Life = 0;
                    Enemy.Frame = 0;

                    if (MyMath.GetRandomInteger(0, 1) == 0)
                    {
                        Enemy.Delay = 30;
                        Enemy.Beat_Delay = 15;
                        Enemy.Is_Being_Beaten = true;
                        Enemy.Beat_Type = Girl.Beat_Type;
                        Girl.Move_X_Set = false;
                        Girl.Move_Y_Set = false;
                    }

                    else
                    {
                        Enemy.Delay = 15;
                        Enemy.Alt_Death = true;

                        MySoundBank.PlayCue("enemy_death");

                        // Only the alternate death drops Life_Demon life pickups at the enemy's
                        // position.
                        for (int i = 0; i < Life_Demon; i++)
                            Life.Add(new life(Enemy.Position));
                    }

                    Clear_All_Hazards();
                }

                else
                {
                    // A non-lethal hit sets a 10-step counter; the Hit_Counter == 0 check above
                    // stops further hits until it runs out, and the enemy turns to face the girl.
                    Enemy.Hit_Counter = 10;

                    if (Enemy.Position.X < Girl.Position.X)
                        Enemy.Facing = SpriteEffects.None;
                    else
                        Enemy.Facing = SpriteEffects.FlipHorizontally;
                }
            }

            // The Ghost boss is left out here and is reached only through the blood throw above;
            // the boss also cannot be hit during its lead-in or either intro action.
            if (Boss.Active && Boss.Type != boss_type.Ghost && Boss.Life > 0 && Boss.Hit_Counter == 0 && Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2 && Girl.Boundry_Weapon.Intersects(Boss.Boundry))
            {
                if (Girl.Weapon == weapon.Claw)
                {
                    Splat.Add(new splat(new List<int> { 0, 1, 2 }, new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y), 20, 20, false, Girl.Facing));

                    MySoundBank.PlayCue("claw");
                }

                if (Girl.Weapon == weapon.Knife)
                {
                    Splat.Add(new splat(new List<int> { 9, 10, 11 }, new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y), 20, 20, false, Girl.Facing));

                    MySoundBank.PlayCue("knife");
                }

                Splat.Add(new splat(new List<int> { 3, 4, 5, 6, 7, 8 }, new Vector2(Girl.Boundry_Weapon.Center.X, Girl.Boundry_Weapon.Center.Y + 60), 20, 120, true, Boss.Facing));

                Blood_Stream.Add(new blood_stream(25, MyMath.Lerp(0, 360), Boss.Facing, blood_target.Boss, Vector2.Zero));

                // Damage depends on boss type; any type not listed here takes none.
                if (Boss.Type == boss_type.Cop)
                    Boss.Life -= Hit_Cop;

                if (Boss.Type == boss_type.Skull)
                    Boss.Life -= Hit_Skull;

                if (Boss.Type == boss_type.Slut)
                    Boss.Life -= Hit_Slut;

                if (Boss.Type == boss_type.Teacher)
                    Boss.Life -= Hit_Teacher;

                if (Boss.Life <= 0)
                {
                    Boss.Life = 0;
                    Boss.Frame = 0;
                    Boss.Delay = 0;
                    Boss.Action = action.Dying;

                    // A Skull death gets no 75-strength blood burst.
                    if (Boss.Type != boss_type.Ghost && Boss.Type != boss_type.Skull)
                        Blood_Stream.Add(new blood_stream(75, MyMath.Lerp(0, 360), Boss.Facing, blood_target.Boss, Vector2.Zero));

                    Clear_All_Hazards();

                    if (Boss.Type == boss_type.Skull)
                    {
                        MySoundBank.PlayCue("final_death");
                    }

                    else
                    {
                        MySoundBank.PlayCue("boss_death");
                    }

                    for (int i = 0; i < Life_Boss; i++)
                        Life.Add(new life(Boss.Position));
                }

                else
                    Boss.Hit_Counter = 10;
            }

            // The swoosh cue plays on every swing, hit or miss.
            MySoundBank.PlayCue("swoosh");
        }

        /// <summary>
        /// Pending life pickups are discarded, and the two death paths match the enemy's: a
        /// 15-delay alternate death or a 30-delay beating.
        /// </summary>
        private void Girl_Die(bool alt_death)
        {
            Life = new List<life>();

            Girl.Life = 0;
            Girl.Frame = 0;

            if (alt_death)
            {
                Girl.Delay = 15;
                Girl.Alt_Death = true;
            }

            else
            {
                Girl.Delay = 30;
                Girl.Beat_Delay = 15;
                Girl.Is_Being_Beaten = true;
                // The beating path marks the current Enemy as the one doing the beating.
                Enemy.Is_Beating = true;
            }

            MySoundBank.PlayCue("daltevia_hit");
        }

        private void Girl_Fade()
        {
            // Death_Fade counts down first; the reset then waits until every blood stream is gone.
            if (Girl.Death_Fade > 0)
                Girl.Death_Fade--;

            else if (Blood_Stream.Count == 0)
            {
                // The weapon is carried over because the girl object is replaced with a fresh one.
                weapon hold;

                hold = Girl.Weapon;

                Girl = new girl();

                Girl.Position = new Vector2(640, -100);

                Girl.Weapon = hold;

                // A death at stage 43 or below fades to the Advisory state; otherwise Stage
                // rewinds to its checkpoint: 44–65 to 44, 66–100 to 66, 101–124 to 101, so stage
                // 80 becomes 66, and 125 or above is left unchanged.
                if (Stage <= 43)
                    FadeTo(state.Advisory);

                if (Stage > 43 && Stage < 66)
                    Stage = 44;

                if (Stage >= 66 && Stage < 101)
                    Stage = 66;

                if (Stage >= 101 && Stage < 125)
                    Stage = 101;

                Boss.Active = false;
                Enemy.Active = false;

                // The continue counter is restored to its maximum for the next prompt.
                Continue_Counter = Continue_Counter_Max;

                Clear_All_Hazards();
            }
        }
    }
}
