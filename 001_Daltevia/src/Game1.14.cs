using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;

namespace Daltevia
{
    public partial class Game1 : Game
    {
        void Fireball_Move()
        {
            for (int f = 0; f < Fireball.Count; f++)
            {
                // Scale grows by 0.1 per frame from wherever the shot was spawned. A shot spawned
                // at zero scale reaches the 0.95 hit threshold on its tenth frame.
                if (Fireball[f].Scale < 1)
                    Fireball[f].Scale += 0.1f;

                Fireball[f].Position.X += Fireball[f].Speed;

                if (Fireball[f].Bullet == fireball_type.Fireball)
                {
                    // The hit circle sits at the leading end of the sprite. Its centre is half the
                    // sprite width minus the radius ahead of Position, in the direction of travel.
                    if (Fireball[f].Facing == SpriteEffects.None)
                        Fireball[f].Boundry_Circle.Center = new Vector3(Fireball[f].Position.X + image_goblin_ball[0].Width / 2 - Fireball[f].Boundry_Circle.Radius, Fireball[f].Position.Y, 0);
                    else
                        Fireball[f].Boundry_Circle.Center = new Vector3(Fireball[f].Position.X - image_goblin_ball[0].Width / 2 + Fireball[f].Boundry_Circle.Radius, Fireball[f].Position.Y, 0);
                }
                else if (Fireball[f].Bullet == fireball_type.Laser)
                {
                    Fireball[f].Boundry_Square.Min = new Vector3(Fireball[f].Position.X - image_head_jump[0].Width / 2, Fireball[f].Position.Y - image_head_jump[0].Height / 2, 0);
                    Fireball[f].Boundry_Square.Max = new Vector3(Fireball[f].Position.X + image_head_jump[0].Width / 2, Fireball[f].Position.Y + image_head_jump[0].Height / 2, 0);
                }
                // A fireball or laser can only hit once it has grown almost to full size, and only
                // while Hit_Counter is zero. A freshly spawned shot passes harmlessly over the
                // heroine for its first frames.
                if (Fireball[f].Scale > 0.95f && Girl.Hit_Counter == 0 &&
                    (Fireball[f].Bullet == fireball_type.Fireball && Fireball[f].Boundry_Circle.Intersects(Girl.Boundry_Body) ||
                     Fireball[f].Bullet == fireball_type.Laser && Fireball[f].Boundry_Square.Intersects(Girl.Boundry_Body)))
                {
                    // The shot is used up only when it lands while she still has life. If life is
                    // already zero, it keeps flying and is culled off screen.
                    if (Girl.Life > 0)
                    {
                        Girl.Life -= Damage_Goblin_Fireball;

                        if (Girl.Life <= 0)
                            Girl_Die(true);
                        else
                        {
                            // The knockback side comes from the shot's facing, not from the
                            // relative positions of shot and heroine.
                            if (Fireball[f].Facing == SpriteEffects.None)
                                Girl_Hit(direction.From_Left);
                            else
                                Girl_Hit(direction.From_Right);

                            Splat_Choose_Random();
                        }

                        // Stepping the index back after RemoveAt keeps the next shot, which slides
                        // into slot f, from being skipped this frame. Every removal loop below
                        // depends on the same pairing.
                        Fireball.RemoveAt(f);
                        f--;
                    }
                }
                else if (Fireball[f].Position.X > 1280 + image_goblin_ball[0].Width / 2 || Fireball[f].Position.X < 0 - image_goblin_ball[0].Width / 2)
                {
                    Fireball.RemoveAt(f);
                    f--;
                }
            }
        }

        void Fireball_Draw()
        {
            for (int f = 0; f < Fireball.Count; f++)
            {
                if (Fireball[f].Bullet == fireball_type.Fireball)
                    spriteBatch.Draw(image_goblin_ball[MyMath.GetRandomInteger(0, image_goblin_ball.Length - 1)], Fireball[f].Position, null, Color.White, 0, new Vector2(image_goblin_ball[0].Width / 2, image_goblin_ball[0].Height), Fireball[f].Scale, Fireball[f].Facing, 0);

                if (Fireball[f].Bullet == fireball_type.Laser)
                    spriteBatch.Draw(image_head_jump[MyMath.GetRandomInteger(0, image_head_jump.Length - 1)], Fireball[f].Position, null, Color.White, 0, new Vector2(image_head_jump[0].Width / 2, image_head_jump[0].Height), Fireball[f].Scale, Fireball[f].Facing, 0);
            }
        }

        void Spikes_Move()
        {
            for (int s = 0; s < Spikes.Count; s++)
            {
                Spikes[s].Delay++;

                // Spikes advance one frame every 5 ticks, so frames 0 to 4 each last 5 ticks. Hit
                // tests and the hitbox update run only on those ticks, not every frame.
                if (Spikes[s].Delay >= 5)
                {
                    Spikes[s].Delay = 0;

                    Spikes[s].Frame++;
                    // Frames 0 and 4 share the first image, and frames 1 and 3 share the second,
                    // so the spike rises and falls through the same widths.
                    if (Spikes[s].Frame == 0 || Spikes[s].Frame == 4)
                    {
                        Spikes[s].Boundry.Min = new Vector3(Spikes[s].X - image_goblin_special[0, 0].Width / 2, 648 - image_goblin_special[0, 1].Height, 0);
                        Spikes[s].Boundry.Max = new Vector3(Spikes[s].X + image_goblin_special[0, 0].Width / 2, 648, 0);
                    }
                    if (Spikes[s].Frame == 1 || Spikes[s].Frame == 3)
                    {
                        Spikes[s].Boundry.Min = new Vector3(Spikes[s].X - image_goblin_special[0, 1].Width / 2, 648 - image_goblin_special[0, 1].Height, 0);
                        Spikes[s].Boundry.Max = new Vector3(Spikes[s].X + image_goblin_special[0, 1].Width / 2, 648, 0);
                    }
                    if (Spikes[s].Frame == 2)
                    {
                        Spikes[s].Boundry.Min = new Vector3(Spikes[s].X - image_goblin_special[0, 2].Width / 2, 648 - image_goblin_special[0, 1].Height, 0);
                        Spikes[s].Boundry.Max = new Vector3(Spikes[s].X + image_goblin_special[0, 2].Width / 2, 648, 0);
                    }

                    // Damage is checked on every frame step while the spike overlaps her, so the
                    // spike can strike again once Hit_Counter returns to zero.
                    if (Girl.Life > 0 && Girl.Hit_Counter == 0 && Spikes[s].Boundry.Intersects(Girl.Boundry_Body))
                    {
                        Girl.Life -= Damage_Goblin_Spikes;

                        if (Girl.Life <= 0)
                            Girl_Die(true);
                        else
                        {
                            // Knockback here goes by her own facing, pushing her back from where
                            // she looks, because spikes have no direction of travel.
                            if (Girl.Facing == SpriteEffects.None)
                                Girl_Hit(direction.From_Right);
                            else
                                Girl_Hit(direction.From_Left);

                            Splat_Choose_Random();
                        }
                    }
                    // Frame 5 has no image in Spikes_Draw. The spike is removed on the same tick
                    // it reaches that frame, so it is never drawn blank.
                    if (Spikes[s].Frame == 5)
                    {
                        Spikes.RemoveAt(s);
                        s--;
                    }
                }
            }
        }

        void Spikes_Draw()
        {
            for (int s = 0; s < Spikes.Count; s++)
            {
                if (Spikes[s].Frame == 0)
                    spriteBatch.Draw(image_goblin_special[Spikes[s].Num, 0], new Vector2(Spikes[s].X, 648), null, Color.White, 0, new Vector2(image_goblin_special[Spikes[s].Num, 0].Width / 2, image_goblin_special[Spikes[s].Num, 0].Height), 1f, Spikes[s].Facing, 0);

                if (Spikes[s].Frame == 1)
                    spriteBatch.Draw(image_goblin_special[Spikes[s].Num, 1], new Vector2(Spikes[s].X, 648), null, Color.White, 0, new Vector2(image_goblin_special[Spikes[s].Num, 1].Width / 2, image_goblin_special[Spikes[s].Num, 1].Height), 1f, Spikes[s].Facing, 0);

                if (Spikes[s].Frame == 2)
                    spriteBatch.Draw(image_goblin_special[Spikes[s].Num, 2], new Vector2(Spikes[s].X, 648), null, Color.White, 0, new Vector2(image_goblin_special[Spikes[s].Num, 2].Width / 2, image_goblin_special[Spikes[s].Num, 2].Height), 1f, Spikes[s].Facing, 0);

                if (Spikes[s].Frame == 3)
                    spriteBatch.Draw(image_goblin_special[Spikes[s].Num, 1], new Vector2(Spikes[s].X, 648), null, Color.White, 0, new Vector2(image_goblin_special[Spikes[s].Num, 1].Width / 2, image_goblin_special[Spikes[s].Num, 1].Height), 1f, Spikes[s].Facing, 0);

                if (Spikes[s].Frame == 4)
                    spriteBatch.Draw(image_goblin_special[Spikes[s].Num, 0], new Vector2(Spikes[s].X, 648), null, Color.White, 0, new Vector2(image_goblin_special[Spikes[s].Num, 0].Width / 2, image_goblin_special[Spikes[s].Num, 0].Height), 1f, Spikes[s].Facing, 0);
            }
        }

        void Wave_Move()
        {
            for (int w = 0; w < Wave.Count; w++)
            {
                Wave[w].Delay++;
                // Every 2 ticks the wave adds a pair of spikes mirrored about X, each 20 pixels
                // further out than the last pair. At Spike = 3 the pair sits at X-70 and X+70.
                if (Wave[w].Delay >= 2)
                {
                    Spikes.Add(new spikes(Wave[w].X + -10 - 20 * Wave[w].Spike, SpriteEffects.FlipHorizontally, w));
                    Spikes.Add(new spikes(Wave[w].X + 10 + 20 * Wave[w].Spike, SpriteEffects.FlipHorizontally, w));

                    Wave[w].Delay = 0;
                    Wave[w].Spike++;

                    // Spike runs from 0 to 64, so a wave makes 65 pairs. The outermost pair lies
                    // 10 + 20*64 = 1290 pixels from X, wide enough to cross the whole screen from
                    // any start.
                    if (Wave[w].Spike > 64)
                    {
                        Wave.RemoveAt(w);
                        w--;
                    }
                }
            }
        }

        void Head_Move()
        {
            for (int h = 0; h < Head.Count; h++)
            {
                // The head spins 10 degrees per frame in the direction it travels.
                if (Head[h].Direction.X > 0)
                    Head[h].Rotation += 10;
                else
                    Head[h].Rotation -= 10;

                Head[h].Position += Head[h].Direction;
                // Gravity adds 0.5 to the downward speed each frame. The head moves on its old
                // Direction first and speeds up afterwards, so the arc is a plain step-by-step
                // parabola.
                Head[h].Direction += new Vector2(0, 0.5f);

                // Heads never hit the heroine here. They are only culled once half their height
                // has dropped below the 720 floor of the screen.
                if (Head[h].Position.Y > 720 + image_goblin_head.Height / 2)
                {
                    Head.RemoveAt(h);
                    h--;
                }
            }
        }

        void Head_Draw()
        {
            for (int h = 0; h < Head.Count; h++)
            {
                spriteBatch.Draw(image_goblin_head, Head[h].Position, null, Color.White, MathHelper.ToRadians(Head[h].Rotation), new Vector2(image_goblin_head.Width / 2, image_goblin_head.Height), 1f, Head[h].Facing, 0);
            }
        }

        void Bullet_Move()
        {
            for (int b = 0; b < Bullet.Count; b++)
            {
                if (Bullet[b].Type == bullet_type.Eye_Laser)
                {
                    if (Bullet[b].Scale < 1)
                        Bullet[b].Scale += 0.05f;

                    Bullet[b].Position += Bullet[b].Direction;

                    // The eye laser's frame follows its growth. The cast truncates, so Scale 0.5
                    // gives 38.5, which becomes 38. Frame 40 is reached only once Scale hits 1.
                    Bullet[b].Frame = (int)MathHelper.Lerp(37, 40, Bullet[b].Scale);
                }
                else if (Bullet[b].Type == bullet_type.Lightning)
                {
                    Bullet[b].Position += Bullet[b].Direction;

                    Bullet[b].Frame = MyMath.GetRandomInteger(50, 53);
                }
                else if (Bullet[b].Type == bullet_type.Bubble)
                {
                    Bullet[b].Position.Y -= 1f;
                }
                else if (Bullet[b].Type == bullet_type.Star)
                {
                    Bullet[b].Position.Y += 1f;
                }
                else
                {
                    // Every other type falls with gravity growing 0.5 per frame, up to 15. From
                    // rest it reaches full speed after 30 frames.
                    Bullet[b].Position.Y += Bullet[b].Gravity;
                    Bullet[b].Gravity += 0.5f;
                    if (Bullet[b].Gravity > 15)
                        Bullet[b].Gravity = 15;
                }

                if (Bullet[b].Type == bullet_type.Bodies)
                {
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - image_head_body[Bullet[b].Body].Width / 2, Bullet[b].Position.Y - image_head_body[Bullet[b].Body].Height / 2, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + image_head_body[Bullet[b].Body].Width / 2, Bullet[b].Position.Y + image_head_body[Bullet[b].Body].Height / 2, 0);
                }
                else if (Bullet[b].Type == bullet_type.Fireballs)
                {
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - image_boss1[11].Width / 2, Bullet[b].Position.Y - image_boss1[11].Height / 2, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + image_boss1[11].Width / 2, Bullet[b].Position.Y + image_boss1[11].Height / 2, 0);
                }
                else if (Bullet[b].Type == bullet_type.Lightning)
                {
                    // Lightning and star boxes are fixed squares, 50 and 30 pixels wide, rather
                    // than taken from a sprite, because their images change or spin each frame.
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - 25, Bullet[b].Position.Y - 25, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + 25, Bullet[b].Position.Y + 25, 0);
                }
                else if (Bullet[b].Type == bullet_type.Bubble)
                {
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - image_boss2[16].Width / 2, Bullet[b].Position.Y - image_boss2[16].Height / 2, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + image_boss2[16].Width / 2, Bullet[b].Position.Y + image_boss2[16].Height / 2, 0);
                }
                else if (Bullet[b].Type == bullet_type.Star)
                {
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - 15, Bullet[b].Position.Y - 15, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + 15, Bullet[b].Position.Y + 15, 0);
                }
                else if (Bullet[b].Type == bullet_type.Mist_Balls)
                {
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - image_boss3[8].Width / 2, Bullet[b].Position.Y - image_boss3[8].Height / 2, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + image_boss3[8].Width / 2, Bullet[b].Position.Y + image_boss3[8].Height / 2, 0);
                }
                else if (Bullet[b].Type == bullet_type.Eye_Laser)
                {
                    // The eye laser box uses the current frame's image, so the box grows with the
                    // laser. Frame must be set before this line, which the move step above does.
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - image_skull[Bullet[b].Frame].Width / 2, Bullet[b].Position.Y - image_skull[Bullet[b].Frame].Height / 2, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + image_skull[Bullet[b].Frame].Width / 2, Bullet[b].Position.Y + image_skull[Bullet[b].Frame].Height / 2, 0);
                }

                // Bullets of any type deal their own damage constant. Unlike fireballs, a bullet
                // is always removed on contact, even if this hit kills her.
                if (Girl.Life > 0 && Girl.Hit_Counter == 0 && Bullet[b].Boundry.Intersects(Girl.Boundry_Body))
                {
                    if (Bullet[b].Type == bullet_type.Bodies)
                        Girl.Life -= Damage_Head_Bodies;
                    if (Bullet[b].Type == bullet_type.Bubble)
                        Girl.Life -= Damage_Teacher_Bubble;
                    if (Bullet[b].Type == bullet_type.Eye_Laser)
                        Girl.Life -= Damage_Skull_Eye_Laser;
                    if (Bullet[b].Type == bullet_type.Fireballs)
                        Girl.Life -= Damage_Slut_Fireball;
                    if (Bullet[b].Type == bullet_type.Lightning)
                        Girl.Life -= Damage_Slut_Lightning;
                    if (Bullet[b].Type == bullet_type.Mist_Balls)
                        Girl.Life -= Damage_Cop_Mist_Ball;
                    if (Bullet[b].Type == bullet_type.Star)
                        Girl.Life -= Damage_Teacher_Star;

                    if (Girl.Life <= 0)
                        Girl_Die(true);
                    else
                    {
                        // Knockback goes by which side of the bullet she stands on, so a falling
                        // object pushes her away from its centre.
                        if (Girl.Position.X > Bullet[b].Position.X)
                            Girl_Hit(direction.From_Left);
                        else
                            Girl_Hit(direction.From_Right);
                    }

                    Splat_Choose_Random();

                    Bullet.RemoveAt(b);
                    b--;
                }
                else if (Bullet[b].Type == bullet_type.Eye_Laser)
                {
                    // Eye lasers are culled only past the edge they travel toward, by half the
                    // widest laser frame. Gravity and the other bounds below do not apply to them.
                    if (Bullet[b].Facing == SpriteEffects.FlipHorizontally && Bullet[b].Position.X < 0 - image_skull[40].Width / 2 || Bullet[b].Facing == SpriteEffects.None && Bullet[b].Position.X > 1280 + image_skull[40].Width / 2)
                    {
                        Bullet.RemoveAt(b);
                        b--;
                    }
                }
                else if (Bullet[b].Type == bullet_type.Bubble && Bullet[b].Position.Y < 0 - image_boss2[16].Height / 2)
                {
                    Bullet.RemoveAt(b);
                    b--;
                }
                else if (Bullet[b].Position.Y > 720 + 200 || Bullet[b].Position.X < 0 - 200 || Bullet[b].Position.X > 1280 + 200)
                {
                    Bullet.RemoveAt(b);
                    b--;
                }
            }
        }

        void Bullet_Draw()
        {
            for (int b = 0; b < Bullet.Count; b++)
            {
                if (Bullet[b].Type == bullet_type.Bodies)
                    spriteBatch.Draw(image_head_body[Bullet[b].Body], Bullet[b].Position, null, Color.White, 0, new Vector2(image_head_body[Bullet[b].Body].Width / 2, image_head_body[Bullet[b].Body].Height / 2), 1f, Bullet[b].Facing, 0);

                if (Bullet[b].Type == bullet_type.Fireballs)
                    spriteBatch.Draw(image_boss1[MyMath.GetRandomInteger(11, 15)], Bullet[b].Position, null, Color.White, 0, new Vector2(image_boss1[11].Width / 2, image_boss1[11].Height / 2), 1f, Bullet[b].Facing, 0);

                // Lightning, bubbles and stars take a fresh rotation every draw, so they spin or
                // jitter frame to frame and never hold an angle.
                if (Bullet[b].Type == bullet_type.Lightning)
                    spriteBatch.Draw(image_boss1[Bullet[b].Frame], Bullet[b].Position, null, Color.White, MathHelper.ToRadians(MyMath.Lerp(0, 360)), new Vector2(image_boss1[Bullet[b].Frame].Width / 2, image_boss1[Bullet[b].Frame].Height / 2), 1f, Bullet[b].Facing, 0);

                if (Bullet[b].Type == bullet_type.Bubble)
                    spriteBatch.Draw(image_boss2[16], Bullet[b].Position, null, Color.White, MathHelper.ToRadians(MyMath.Lerp(0, 360)), new Vector2(image_boss2[16].Width / 2, image_boss2[16].Height / 2), 1f, Bullet[b].Facing, 0);

                if (Bullet[b].Type == bullet_type.Star)
                    spriteBatch.Draw(image_boss2[MyMath.GetRandomInteger(70, 73)], Bullet[b].Position, null, Color.White, MathHelper.ToRadians(MyMath.Lerp(0, 360)), new Vector2(image_boss2[70].Width / 2, image_boss2[70].Height / 2), 1f, Bullet[b].Facing, 0);

                if (Bullet[b].Type == bullet_type.Mist_Balls)
                    spriteBatch.Draw(image_boss3[MyMath.GetRandomInteger(8, 12)], Bullet[b].Position, null, Color.White, 0, new Vector2(image_boss3[8].Width / 2, image_boss3[8].Height / 2), 1f, Bullet[b].Facing, 0);

                if (Bullet[b].Type == bullet_type.Eye_Laser)
                    spriteBatch.Draw(image_skull[Bullet[b].Frame], Bullet[b].Position, null, Color.White, 0, new Vector2(image_skull[Bullet[b].Frame].Width / 2, image_skull[Bullet[b].Frame].Height / 2), 1f, Bullet[b].Facing, 0);
            }
        }

        void Bullet_Stream_Move()
        {
            for (int b = 0; b < Bullet_Stream.Count; b++)
            {
                // Delay counts down before the check, so a stream created with Delay 1 fires on
                // its first frame.
                Bullet_Stream[b].Delay--;

                if (Bullet_Stream[b].Delay <= 0)
                {
                    // Lightning fires on a steady 60-tick beat. Other streams wait a random 20 to
                    // 40 ticks between objects.
                    if (Bullet_Stream[b].Type == bullet_type.Lightning)
                        Bullet_Stream[b].Delay = 60;
                    else
                        Bullet_Stream[b].Delay = MyMath.GetRandomInteger(20, 40);

                    if (Bullet_Stream[b].Type == bullet_type.Bodies)
                    {
                        Bullet.Add(new bullet(bullet_type.Bodies));
                        MySoundBank.PlayCue("fall_scream");
                    }
                    if (Bullet_Stream[b].Type == bullet_type.Fireballs)
                    {
                        Bullet.Add(new bullet(bullet_type.Fireballs));
                        MySoundBank.PlayCue("fireball");
                    }
                    if (Bullet_Stream[b].Type == bullet_type.Lightning)
                    {
                        // Lightning is aimed from the boss toward where the heroine stands at the
                        // moment of firing.
                        Bullet.Add(new bullet(Boss.Position, Girl.Position));
                        MySoundBank.PlayCue("electric");
                    }
                    if (Bullet_Stream[b].Type == bullet_type.Mist_Balls)
                    {
                        Bullet.Add(new bullet(bullet_type.Mist_Balls));
                        MySoundBank.PlayCue("fireball");
                    }

                    // Objects counts the shots still to fire. When it runs out, the flag that
                    // started the stream is cleared, so the enemy or boss can act again.
                    Bullet_Stream[b].Objects--;
                    if (Bullet_Stream[b].Objects <= 0)
                    {
                        if (Bullet_Stream[b].Type == bullet_type.Bodies)
                            Enemy.Bodies = false;

                        if (Bullet_Stream[b].Type == bullet_type.Fireballs || Bullet_Stream[b].Type == bullet_type.Lightning || Bullet_Stream[b].Type == bullet_type.Mist_Balls)
                            Boss.Shooting = false;

                        Bullet_Stream.RemoveAt(b);
                        b--;
                    }
                }
            }
        }

        void Jaws_Move()
        {
            for (int j = 0; j < Jaws.Count; j++)
            {
                // Jaws have three stages. Stage 0 shows frames 0 to 2, 15 ticks each, with both
                // halves held 300 pixels from X. Stage 1 closes them over 15 ticks. Stage 2 holds
                // them shut for 30 ticks, then removes the jaws.
                if (Jaws[j].Stage == 0)
                {
                    Jaws[j].Counter++;
                    if (Jaws[j].Counter >= 15)
                    {
                        Jaws[j].Counter = 0;
                        Jaws[j].Frame++;
                        if (Jaws[j].Frame >= 3)
                        {
                            Jaws[j].Stage = 1;
                            Jaws[j].Counter = 0;
                        }
                    }
                    // This guard skips the hit test on the tick Frame reaches 3, since
                    // image_head_eye is read only for frames 0 to 2.
                    if (Jaws[j].Frame < 3)
                    {
                        // Both jaw halves span from 468 to 648, 180 pixels tall, above the same
                        // 648 ground line the spikes stand on.
                        Jaws[j].Boundry_Left.Min = new Vector3(Jaws[j].X - 300, 468, 0);
                        Jaws[j].Boundry_Left.Max = new Vector3(Jaws[j].X - 300 + image_head_eye[Jaws[j].Frame].Width, 648, 0);

                        Jaws[j].Boundry_Right.Min = new Vector3(Jaws[j].X + 300 - image_head_eye[Jaws[j].Frame].Width, 468, 0);
                        Jaws[j].Boundry_Right.Max = new Vector3(Jaws[j].X + 300, 648, 0);

                        if (Girl.Life > 0 && Girl.Hit_Counter == 0 && (Jaws[j].Boundry_Left.Intersects(Girl.Boundry_Body) || Jaws[j].Boundry_Right.Intersects(Girl.Boundry_Body)))
                        {
                            Girl.Life -= Damage_Head_Jaws;

                            if (Girl.Life <= 0)
                                Girl_Die(true);
                            else
                            {
                                // When she overlaps both halves, the left half wins the knockback
                                // direction.
                                if (Jaws[j].Boundry_Left.Intersects(Girl.Boundry_Body))
                                    Girl_Hit(direction.From_Left);
                                else
                                    Girl_Hit(direction.From_Right);
                            }

                            Splat_Choose_Random();
                        }
                    }
                }
                else if (Jaws[j].Stage == 1)
                {
                    Jaws[j].Counter++;

                    // The 15f makes this a float division, so the halves slide smoothly rather
                    // than jumping at the end. With an image 200 wide and Counter 5, the offset is
                    // Lerp(300, 100, 1/3), about 233.
                    Jaws[j].Boundry_Left.Min = new Vector3(Jaws[j].X - MathHelper.Lerp(300, image_head_eye[2].Width / 2, Jaws[j].Counter / 15f), 468, 0);
                    Jaws[j].Boundry_Left.Max = new Vector3(Jaws[j].X - MathHelper.Lerp(300, image_head_eye[2].Width / 2, Jaws[j].Counter / 15f) + image_head_eye[2].Width, 648, 0);

                    Jaws[j].Boundry_Right.Min = new Vector3(Jaws[j].X + MathHelper.Lerp(300, image_head_eye[2].Width / 2, Jaws[j].Counter / 15f) - image_head_eye[2].Width, 468, 0);
                    Jaws[j].Boundry_Right.Max = new Vector3(Jaws[j].X + MathHelper.Lerp(300, image_head_eye[2].Width / 2, Jaws[j].Counter / 15f), 648, 0);

                    if (Girl.Life > 0 && Girl.Hit_Counter == 0 && (Jaws[j].Boundry_Left.Intersects(Girl.Boundry_Body) || Jaws[j].Boundry_Right.Intersects(Girl.Boundry_Body)))
                    {
                        Girl.Life -= Damage_Head_Jaws;

                        if (Girl.Life <= 0)
                            Girl_Die(true);
                        else
                        {
                            if (Jaws[j].Boundry_Left.Intersects(Girl.Boundry_Body))
                                Girl_Hit(direction.From_Left);
                            else
                                Girl_Hit(direction.From_Right);
                        }

                        Splat_Choose_Random();
                    }

                    // The crunch cue plays once, on the tick the jaws finish closing and move on
                    // to the held stage.
                    if (Jaws[j].Counter >= 15)
                    {
                        Jaws[j].Stage = 2;
                        Jaws[j].Counter = 0;

                        MySoundBank.PlayCue("crunch");
                    }
                }
                else
                {
                    Jaws[j].Counter++;

                    // The held stage keeps the same boxes as the last closing tick: each half is
                    // centred on X, so the two fully overlap.
                    Jaws[j].Boundry_Left.Min = new Vector3(Jaws[j].X - image_head_eye[2].Width / 2, 468, 0);
                    Jaws[j].Boundry_Left.Max = new Vector3(Jaws[j].X - image_head_eye[2].Width / 2 + image_head_eye[2].Width, 648, 0);

                    Jaws[j].Boundry_Right.Min = new Vector3(Jaws[j].X + image_head_eye[2].Width / 2 - image_head_eye[2].Width, 468, 0);
                    Jaws[j].Boundry_Right.Max = new Vector3(Jaws[j].X + image_head_eye[2].Width / 2, 648, 0);

                    if (Girl.Life > 0 && Girl.Hit_Counter == 0 && (Jaws[j].Boundry_Left.Intersects(Girl.Boundry_Body) || Jaws[j].Boundry_Right.Intersects(Girl.Boundry_Body)))
                    {
                        Girl.Life -= Damage_Head_Jaws;

                        if (Girl.Life <= 0)
                            Girl_Die(true);
                        else
                        {
                            if (Jaws[j].Boundry_Left.Intersects(Girl.Boundry_Body))
                                Girl_Hit(direction.From_Left);
                            else
                                Girl_Hit(direction.From_Right);
                        }

                        Splat_Choose_Random();
                    }

                    if (Jaws[j].Counter >= 30)
                    {
                        Jaws.RemoveAt(j);
                        j--;
                    }
                }
            }
        }
    }
}
