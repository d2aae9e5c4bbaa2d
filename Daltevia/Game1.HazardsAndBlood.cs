/*
 * Advances, collides and draws the hazards that hurt the girl and the blood effects that follow a
 * hit, one update or draw pass per call. Each Move method walks its list once per tick and changes
 * positions, frames and timers. It removes finished entries in place with RemoveAt and then steps
 * the loop index back, so the entry that slides into that slot is not skipped. The damaging ones
 * rebuild a box or circle from the current picture size; while Girl.Hit_Counter is 0 and that
 * shape meets Girl.Boundry_Body, they take damage off Girl.Life, then call Girl_Die or Girl_Hit
 * with a knock direction, and often Splat_Choose_Random. Some lists feed others: waves add spikes,
 * bullet streams and pits add bullets, blood streams add drops, and hits add splats. The Draw
 * methods read the same state through spriteBatch, stand ground hazards on the 648 line, and the
 * culling tests treat 1280 by 720 as the play area.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;

namespace Daltevia
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Moves each goblin shot along X by Speed, whose sign sets the direction. It then
        /// refreshes the one hit shape its type uses: a circle for a fireball, a box for a laser.
        /// </summary>
        void Fireball_Move()
        {
            for (int f = 0; f < Fireball.Count; f++)
            {
                // Shots grow in by 0.1 a tick until Scale reaches 1, and the hit test below needs
                // Scale above 0.95, so a shot starting from 0 can first hurt on its tenth tick.
                if (Fireball[f].Scale < 1)
                    Fireball[f].Scale += 0.1f;

                Fireball[f].Position.X += Fireball[f].Speed;

                if (Fireball[f].Bullet == fireball_type.Fireball)
                {
                    // The circle is kept inside the right end of the sprite when Facing is None
                    // and inside the left end when flipped, so its rim touches that end. Its
                    // centre sits on Position.Y, the sprite's bottom edge, because the draw origin
                    // is bottom-centre. The full-size width is used whatever the Scale.
                    if (Fireball[f].Facing == SpriteEffects.None)
                        Fireball[f].Boundry_Circle.Center = new Vector3(Fireball[f].Position.X + image_goblin_ball[0].Width / 2 - Fireball[f].Boundry_Circle.Radius, Fireball[f].Position.Y, 0);
                    else
                        Fireball[f].Boundry_Circle.Center = new Vector3(Fireball[f].Position.X - image_goblin_ball[0].Width / 2 + Fireball[f].Boundry_Circle.Radius, Fireball[f].Position.Y, 0);
                }
                else if (Fireball[f].Bullet == fireball_type.Laser)
                {
                    // The laser is drawn standing on Position (bottom-centre origin), so its box
                    // spans the sprite's height above Position.
                    Fireball[f].Boundry_Square.Min = new Vector3(Fireball[f].Position.X - image_head_jump[0].Width / 2, Fireball[f].Position.Y - image_head_jump[0].Height, 0);
                    Fireball[f].Boundry_Square.Max = new Vector3(Fireball[f].Position.X + image_head_jump[0].Width / 2, Fireball[f].Position.Y, 0);
                }
                // The test uses the circle for fireballs and the box for lasers. A shot that
                // overlaps her while her Life is already 0 or less is neither removed nor culled
                // on this tick, and it keeps flying.
                if (Fireball[f].Scale > 0.95f && Girl.Hit_Counter == 0 &&
                    (Fireball[f].Bullet == fireball_type.Fireball && Fireball[f].Boundry_Circle.Intersects(Girl.Boundry_Body) ||
                     Fireball[f].Bullet == fireball_type.Laser && Fireball[f].Boundry_Square.Intersects(Girl.Boundry_Body)))
                {
                    if (Girl.Life > 0)
                    {
                        // Lasers take Damage_Goblin_Fireball as well; no separate laser damage is
                        // used here.
                        Girl.Life -= Damage_Goblin_Fireball;

                        if (Girl.Life <= 0)
                            Girl_Die(true);
                        else
                        {
                            // The knock direction comes from the shot's Facing, not from where the
                            // shot is: Facing None knocks her as if from the left.
                            if (Fireball[f].Facing == SpriteEffects.None)
                                Girl_Hit(direction.From_Left);
                            else
                                Girl_Hit(direction.From_Right);

                            // The splat is only sprayed on a hit she survives; a fatal hit goes
                            // straight to Girl_Die.
                            Splat_Choose_Random();
                        }

                        // The shot is spent on any hit, fatal or not, and f-- keeps the loop from
                        // skipping the next shot, which slides into slot f.
                        Fireball.RemoveAt(f);
                        f--;
                    }
                }
                else if (Fireball[f].Position.X > 1280 + image_goblin_ball[0].Width / 2 || Fireball[f].Position.X < 0 - image_goblin_ball[0].Width / 2)
                {
                    // Both types are culled once they are half the fireball picture's width past
                    // either side of the 1280 wide area, whichever way they travel.
                    Fireball.RemoveAt(f);
                    f--;
                }
            }
        }

        /// <summary>
        /// Draws each shot bottom-centred on Position with its own Scale and Facing. The picture is
        /// picked again at random on every draw, so the shot flickers between its frames, while the
        /// origin always uses frame 0's size.
        /// </summary>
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

        /// <summary>
        /// Steps each spike's animation one frame every 5 ticks. Boxes are rebuilt and the girl is
        /// tested only on those stepping ticks, so a spike can hurt at most once per 5 ticks.
        /// </summary>
        void Spikes_Move()
        {
            for (int s = 0; s < Spikes.Count; s++)
            {
                Spikes[s].Delay++;

                if (Spikes[s].Delay >= 5)
                {
                    Spikes[s].Delay = 0;

                    Spikes[s].Frame++;
                    // Frames 0 and 4 use picture 0, frames 1 and 3 use picture 1, and frame 2 uses
                    // picture 2, so the box widens as the spike rises and narrows as it sinks,
                    // matching Spikes_Draw. Widths come from row 0 of image_goblin_special
                    // whatever Num the spike draws with, and the height is always picture 1's,
                    // standing on the 648 ground line.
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

                    // On frame 5 the box is not rebuilt, so this test uses the frame 4 box one
                    // last time before the spike is removed.
                    if (Girl.Life > 0 && Girl.Hit_Counter == 0 && Spikes[s].Boundry.Intersects(Girl.Boundry_Body))
                    {
                        Girl.Life -= Damage_Goblin_Spikes;

                        if (Girl.Life <= 0)
                            Girl_Die(true);
                        else
                        {
                            // Unlike the shots, the knock direction follows the girl's Facing, not
                            // the spike's position: Facing None knocks her as if from the right.
                            if (Girl.Facing == SpriteEffects.None)
                                Girl_Hit(direction.From_Right);
                            else
                                Girl_Hit(direction.From_Left);

                            Splat_Choose_Random();
                        }
                    }
                    // Frame 5 ends the spike. For example, a spike starting at Frame 0 and Delay 0
                    // steps at ticks 5, 10, 15, 20 and 25, and is removed at tick 25.
                    if (Spikes[s].Frame == 5)
                    {
                        Spikes.RemoveAt(s);
                        s--;
                    }
                }
            }
        }

        /// <summary>
        /// Draws frames 0 to 4 as pictures 0, 1, 2, 1, 0 from row Num, bottom-centred at X on the
        /// 648 ground line; any other frame draws nothing.
        /// </summary>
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

        /// <summary>
        /// Every 2 ticks a wave adds a pair of spikes, both flipped, each 20 px farther out than
        /// the last pair. With Spike 0 the pair stands at X-10 and X+10, and with Spike 1 at X-30
        /// and X+30.
        /// </summary>
        void Wave_Move()
        {
            for (int w = 0; w < Wave.Count; w++)
            {
                Wave[w].Delay++;
                if (Wave[w].Delay >= 2)
                {
                    Spikes.Add(new spikes(Wave[w].X + -10 - 20 * Wave[w].Spike, SpriteEffects.FlipHorizontally, w));
                    Spikes.Add(new spikes(Wave[w].X + 10 + 20 * Wave[w].Spike, SpriteEffects.FlipHorizontally, w));

                    Wave[w].Delay = 0;
                    Wave[w].Spike++;

                    // The wave ends once Spike passes 64. Counting from 0 that is 65 pairs, the
                    // last at X-1290 and X+1290, so a wave started anywhere in the 1280 wide area
                    // reaches past both edges.
                    if (Wave[w].Spike > 64)
                    {
                        Wave.RemoveAt(w);
                        w--;
                    }
                }
            }
        }

        /// <summary>
        /// Thrown heads spin 10 degrees a tick and fall under a gravity of 0.5 px per tick added to
        /// their vertical speed. The sign of the spin follows Direction.X, so a head moving left
        /// spins the other way, and a zero X counts as left. No hit test is made on heads here.
        /// </summary>
        void Head_Move()
        {
            for (int h = 0; h < Head.Count; h++)
            {
                if (Head[h].Direction.X > 0)
                    Head[h].Rotation += 10;
                else
                    Head[h].Rotation -= 10;

                // Position moves by the old Direction before gravity is added, so the first tick
                // uses the throw speed exactly as given.
                Head[h].Position += Head[h].Direction;
                Head[h].Direction += new Vector2(0, 0.5f);

                // A head is removed once Position, its bottom-centre drawing point, is more than
                // half a head height below the 720 bottom edge.
                if (Head[h].Position.Y > 720 + image_goblin_head.Height / 2)
                {
                    Head.RemoveAt(h);
                    h--;
                }
            }
        }

        /// <summary>
        /// Rotation is kept in degrees and turned to radians here. The head turns about its
        /// bottom-centre, the same point that Position names.
        /// </summary>
        void Head_Draw()
        {
            for (int h = 0; h < Head.Count; h++)
            {
                spriteBatch.Draw(image_goblin_head, Head[h].Position, null, Color.White, MathHelper.ToRadians(Head[h].Rotation), new Vector2(image_goblin_head.Width / 2, image_goblin_head.Height), 1f, Head[h].Facing, 0);
            }
        }

        /// <summary>
        /// Moves each boss bullet by its type, rebuilds its box centred on Position, tests it
        /// against the girl, and culls it once it leaves the area. The box is set after the move,
        /// so the test uses this tick's position.
        /// </summary>
        void Bullet_Move()
        {
            for (int b = 0; b < Bullet.Count; b++)
            {
                if (Bullet[b].Type == bullet_type.Eye_Laser)
                {
                    // An eye laser grows by 0.05 a tick until its Scale reaches 1.
                    if (Bullet[b].Scale < 1)
                        Bullet[b].Scale += 0.05f;

                    Bullet[b].Position += Bullet[b].Direction;

                    // The picture index follows Scale from 37 to 40 with the fraction dropped:
                    // Scale 0.5 gives 38.5, so frame 38, and frame 40 appears only once Scale
                    // reaches 1.
                    Bullet[b].Frame = (int)MathHelper.Lerp(37, 40, Bullet[b].Scale);
                }
                else if (Bullet[b].Type == bullet_type.Lightning)
                {
                    Bullet[b].Position += Bullet[b].Direction;

                    // Lightning shows a frame picked at random between 50 and 53 each tick;
                    // Bullet_Draw reads that frame from image_boss1.
                    Bullet[b].Frame = MyMath.GetRandomInteger(50, 53);
                }
                else if (Bullet[b].Type == bullet_type.Bubble)
                {
                    // Bubbles rise and stars fall at a fixed 1 px a tick, straight up or down.
                    Bullet[b].Position.Y -= 1f;
                }
                else if (Bullet[b].Type == bullet_type.Star)
                {
                    Bullet[b].Position.Y += 1f;
                }
                else
                {
                    // Bodies, fireballs and mist balls fall straight down, their speed growing by
                    // 0.5 a tick up to 15. From Gravity 0 they reach full speed after 30 ticks,
                    // and their X never changes.
                    Bullet[b].Position.Y += Bullet[b].Gravity;
                    Bullet[b].Gravity += 0.5f;
                    if (Bullet[b].Gravity > 15)
                        Bullet[b].Gravity = 15;
                }

                // Each box is centred on Position and sized from the picture Bullet_Draw uses.
                // Lightning and stars are the exceptions, with fixed 50 by 50 and 30 by 30 boxes.
                // Eye lasers use their current frame, so their box grows with the frame.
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
                    Bullet[b].Boundry.Min = new Vector3(Bullet[b].Position.X - image_skull[Bullet[b].Frame].Width / 2, Bullet[b].Position.Y - image_skull[Bullet[b].Frame].Height / 2, 0);
                    Bullet[b].Boundry.Max = new Vector3(Bullet[b].Position.X + image_skull[Bullet[b].Frame].Width / 2, Bullet[b].Position.Y + image_skull[Bullet[b].Frame].Height / 2, 0);
                }

                // A hit costs only the damage of the bullet's own type, since Type matches at most
                // one of the checks below.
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
                        // She is knocked from the side the bullet is on: if she stands to its
                        // right, From_Left, and a bullet at her exact X knocks From_Right.
                        if (Girl.Position.X > Bullet[b].Position.X)
                            Girl_Hit(direction.From_Left);
                        else
                            Girl_Hit(direction.From_Right);
                    }

                    // Here the splat is sprayed even on a fatal hit, unlike with the goblin shots
                    // and spikes.
                    Splat_Choose_Random();

                    Bullet.RemoveAt(b);
                    b--;
                }
                else if (Bullet[b].Type == bullet_type.Eye_Laser)
                {
                    // Eye lasers are culled only past the edge they travel toward, by half the
                    // width of frame 40, and never by the general margins below.
                    if (Bullet[b].Facing == SpriteEffects.FlipHorizontally && Bullet[b].Position.X < 0 - image_skull[40].Width / 2 || Bullet[b].Facing == SpriteEffects.None && Bullet[b].Position.X > 1280 + image_skull[40].Width / 2)
                    {
                        Bullet.RemoveAt(b);
                        b--;
                    }
                }
                else if (Bullet[b].Type == bullet_type.Bubble && Bullet[b].Position.Y < 0 - image_boss2[16].Height / 2)
                {
                    // Bubbles are removed once they are wholly above the top edge. A bubble that
                    // has not got there yet still goes through the general margin test below.
                    Bullet.RemoveAt(b);
                    b--;
                }
                else if (Bullet[b].Position.Y > 720 + 200 || Bullet[b].Position.X < 0 - 200 || Bullet[b].Position.X > 1280 + 200)
                {
                    // Any other bullet is removed once it is 200 px past the bottom or either
                    // side. There is no top margin, so nothing is culled here for being above the
                    // area.
                    Bullet.RemoveAt(b);
                    b--;
                }
            }
        }

        /// <summary>
        /// Draws each bullet centred on Position. Fireballs, stars and mist balls pick a random
        /// frame from their range on every draw and take their origin from the first frame of that
        /// range. Lightning, bubbles and stars also get a fresh angle from MyMath.Lerp(0, 360) each
        /// draw, so they spin and flicker.
        /// </summary>
        void Bullet_Draw()
        {
            for (int b = 0; b < Bullet.Count; b++)
            {
                if (Bullet[b].Type == bullet_type.Bodies)
                    spriteBatch.Draw(image_head_body[Bullet[b].Body], Bullet[b].Position, null, Color.White, 0, new Vector2(image_head_body[Bullet[b].Body].Width / 2, image_head_body[Bullet[b].Body].Height / 2), 1f, Bullet[b].Facing, 0);

                if (Bullet[b].Type == bullet_type.Fireballs)
                    spriteBatch.Draw(image_boss1[MyMath.GetRandomInteger(11, 15)], Bullet[b].Position, null, Color.White, 0, new Vector2(image_boss1[11].Width / 2, image_boss1[11].Height / 2), 1f, Bullet[b].Facing, 0);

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

        /// <summary>
        /// Runs each stream's countdown. When it runs out, the stream fires one bullet, resets the
        /// countdown and spends one of its Objects. Lightning fires every 60 ticks; the others fire
        /// every 20 to 40 ticks, picked anew each time.
        /// </summary>
        void Bullet_Stream_Move()
        {
            for (int b = 0; b < Bullet_Stream.Count; b++)
            {
                Bullet_Stream[b].Delay--;

                if (Bullet_Stream[b].Delay <= 0)
                {
                    if (Bullet_Stream[b].Type == bullet_type.Lightning)
                        Bullet_Stream[b].Delay = 60;
                    else
                        Bullet_Stream[b].Delay = MyMath.GetRandomInteger(20, 40);

                    // Only Bodies, Fireballs, Lightning and Mist_Balls fire here; a stream of any
                    // other type still counts its Objects down and ends without firing.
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
                        // Lightning is built from the boss's and the girl's positions at the
                        // moment it fires, not from a type like the others.
                        Bullet.Add(new bullet(Boss.Position, Girl.Position));
                        MySoundBank.PlayCue("electric");
                    }
                    if (Bullet_Stream[b].Type == bullet_type.Mist_Balls)
                    {
                        Bullet.Add(new bullet(bullet_type.Mist_Balls));
                        MySoundBank.PlayCue("fireball");
                    }

                    // Objects 3, for example, fires three bullets, and the stream is removed on
                    // the tick of the third. When it ends it clears the flag for its type:
                    // Enemy.Bodies for bodies, or Boss.Shooting for the boss's three types.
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

        /// <summary>
        /// Runs each pair of jaws through three stages. Stage 0 opens them over 3 frames of 15
        /// ticks with the halves' outer edges 600 px apart, stage 1 slides the halves together over
        /// 15 ticks, and stage 2 holds them shut for 30 ticks before removal. Every box spans y 468
        /// to 648 and hurts on each tick it overlaps her while Hit_Counter is 0.
        /// </summary>
        void Jaws_Move()
        {
            for (int j = 0; j < Jaws.Count; j++)
            {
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
                    // On the tick Frame reaches 3 the boxes are not rebuilt and no hit is tested,
                    // so image_head_eye[3] is never read. While open, the left half's outer edge
                    // sits at X-300 and the right half's at X+300, each half as wide as the
                    // current frame.
                    if (Jaws[j].Frame < 3)
                    {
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
                                // When both halves touch her, the left one decides, and she is
                                // knocked From_Left.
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

                    // The outer-edge distance runs from 300 down to half the closed picture's
                    // width as Counter goes from 1 to 15. With a 100 px wide picture, Counter 6
                    // gives 300 + (50 - 300) × 0.4 = 200, so the left box spans X-200 to X-100; at
                    // 15 both boxes span X-50 to X+50.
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

                    // The crunch plays on the tick the halves meet.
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

                    // Shut, both boxes cover the same span: the closed picture's width, centred on
                    // X.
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

                    // After entering stage 2 the jaws last 30 ticks.
                    if (Jaws[j].Counter >= 30)
                    {
                        Jaws.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        void Jaws_Draw()
        {
            for (int j = 0; j < Jaws.Count; j++)
            {
                // Each half is drawn bottom-centred in its box on the 648 ground line, the right
                // half mirrored. Frame picks the picture while the jaws open; once they close,
                // Frame has run on to 3, so the last picture is used, as Jaws_Move does.
                int frame = Jaws[j].Stage == 0 ? Jaws[j].Frame : 2;

                spriteBatch.Draw(image_head_eye[frame], new Vector2((Jaws[j].Boundry_Left.Min.X + Jaws[j].Boundry_Left.Max.X) / 2, 648), null, Color.White, 0, new Vector2(image_head_eye[frame].Width / 2, image_head_eye[frame].Height), 1f, SpriteEffects.None, 0);
                spriteBatch.Draw(image_head_eye[frame], new Vector2((Jaws[j].Boundry_Right.Min.X + Jaws[j].Boundry_Right.Max.X) / 2, 648), null, Color.White, 0, new Vector2(image_head_eye[frame].Width / 2, image_head_eye[frame].Height), 1f, SpriteEffects.FlipHorizontally, 0);
            }
        }

        void Splat_Move()
        {
            for (int s = 0; s < Splat.Count; s++)
            {
                Splat[s].Delay++;

                // Each frame in Frames shows for Speed ticks. The last one stays for Final_Frame
                // ticks while it fades out, and then the splat is removed.
                if (Splat[s].Frame < Splat[s].Frames.Count - 1)
                {
                    // The Delay reset on the step into the last frame starts that frame's
                    // Final_Frame count; a one-frame splat starts counting at once.
                    if (Splat[s].Delay >= Splat[s].Speed)
                    {
                        Splat[s].Delay = 0;
                        Splat[s].Frame++;
                    }
                }
                else if (Splat[s].Delay >= Splat[s].Final_Frame)
                {
                    Splat.RemoveAt(s);
                    s--;
                }
            }
        }

        void Splat_Draw_Back()
        {
            Splat_Draw(true);
        }

        void Splat_Draw_Front()
        {
            Splat_Draw(false);
        }

        /// <summary>
        /// Draws the splats of one layer: Back ones under every character, the others over them.
        /// Splats are centred on Position, and the last frame fades out over Final_Frame ticks.
        /// </summary>
        void Splat_Draw(bool back)
        {
            for (int s = 0; s < Splat.Count; s++)
            {
                if (Splat[s].Back == back)
                {
                    float fade = 1;

                    if (Splat[s].Frame == Splat[s].Frames.Count - 1)
                        fade = MathHelper.Lerp(1, 0, Splat[s].Delay / Splat[s].Final_Frame);

                    // Frames holds indices into image_blood, and Frame indexes Frames.
                    Texture2D image = image_blood[Splat[s].Frames[Splat[s].Frame]];
                    spriteBatch.Draw(image, Splat[s].Position, null, Color.White * fade, 0, new Vector2(image.Width / 2, image.Height / 2), 1f, Splat[s].Facing, 0);
                }
            }
        }

        void Splat_Choose_Random()
        {
            // A blow sprays one of the five three-frame splats 12 to 26 from the middle of her
            // body, and leaves one of the drops 36 to 48 behind her, as her own hits do on a
            // demon. The spray faces the way the blow travels, away from where she now faces.
            int first = 12 + 3 * MyMath.GetRandomInteger(0, 4);
            SpriteEffects away = Girl.Facing == SpriteEffects.None ? SpriteEffects.FlipHorizontally : SpriteEffects.None;

            Splat.Add(new splat(new List<int> { first, first + 1, first + 2 }, new Vector2(Girl.Position.X, Girl.Position.Y - 80), 20, 20, false, away));
            Splat.Add(new splat(new List<int> { MyMath.GetRandomInteger(36, 48) }, new Vector2(Girl.Position.X, Girl.Position.Y - 20), 20, 120, true, Girl.Facing));
        }

        void Blue_Fire_Move()
        {
            for (int b = 0; b < Blue_Fire.Count; b++)
            {
                // A flame grows to full size over 10 ticks, dies down over the next 20 and is
                // removed, so the trail under the boss burns out behind her.
                if (Blue_Fire[b].Up)
                {
                    Blue_Fire[b].Scale += 0.1f;
                    if (Blue_Fire[b].Scale >= 1)
                    {
                        Blue_Fire[b].Scale = 1;
                        Blue_Fire[b].Up = false;
                    }
                }
                else
                    Blue_Fire[b].Scale -= 0.05f;

                // Removal is checked after the scale change, so a flame that reaches 0 gets no box
                // or hit test on that tick.
                if (Blue_Fire[b].Scale <= 0)
                {
                    Blue_Fire.RemoveAt(b);
                    b--;
                }
                else
                {
                    // The box stands on the 648 ground line and grows with the flame.
                    Blue_Fire[b].Boundry.Min = new Vector3(Blue_Fire[b].X - image_boss1[0].Width / 2 * Blue_Fire[b].Scale, 648 - image_boss1[0].Height * Blue_Fire[b].Scale, 0);
                    Blue_Fire[b].Boundry.Max = new Vector3(Blue_Fire[b].X + image_boss1[0].Width / 2 * Blue_Fire[b].Scale, 648, 0);

                    // A flame hurts on each tick it overlaps her, knocking her away from its X.
                    Hazard_Hit(Blue_Fire[b].Boundry, Damage_Slut_Blue, Blue_Fire[b].X);
                }
            }
        }

        /// <summary>
        /// A ground hazard standing at x hits the girl when its box meets her: she loses the
        /// damage and is knocked away from it, or dies when her life runs out.
        /// </summary>
        void Hazard_Hit(BoundingBox boundry, float damage, float x)
        {
            if (Girl.Life > 0 && Girl.Hit_Counter == 0 && boundry.Intersects(Girl.Boundry_Body))
            {
                Girl.Life -= damage;

                if (Girl.Life <= 0)
                    Girl_Die(true);
                else
                {
                    // A hazard at her exact X knocks her From_Right.
                    if (x < Girl.Position.X)
                        Girl_Hit(direction.From_Left);
                    else
                        Girl_Hit(direction.From_Right);

                    // As with the goblin shots, only a hit she survives sprays blood.
                    Splat_Choose_Random();
                }
            }
        }

        /// <summary>
        /// Each flame shows a picture picked at random between 0 and 4 on every draw. It is scaled
        /// about its bottom-centre on the ground line, so it grows upward like its box; the origin
        /// uses picture 0's size.
        /// </summary>
        void Blue_Fire_Draw()
        {
            for (int b = 0; b < Blue_Fire.Count; b++)
            {
                spriteBatch.Draw(image_boss1[MyMath.GetRandomInteger(0, 4)], new Vector2(Blue_Fire[b].X, 648), null, Color.White, 0, new Vector2(image_boss1[0].Width / 2, image_boss1[0].Height), Blue_Fire[b].Scale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// The picture of a pit's current frame, or null once its frames have run out. Bubble,
        /// Snake and Star come from the Teacher's pictures, Hand from the Cop's, and Spike is the
        /// Skull's fire blast.
        /// </summary>
        Texture2D Pit_Image(pit pit)
        {
            if (pit.Type == pit_type.Bubble)
                return pit.Frame < 16 ? image_boss2[pit.Frame] : null;
            if (pit.Type == pit_type.Snake)
                return pit.Frame < 8 ? image_boss2[21 + pit.Frame] : null;
            if (pit.Type == pit_type.Star)
                return pit.Frame < 7 ? image_boss2[74 + pit.Frame] : null;
            if (pit.Type == pit_type.Hand)
                return pit.Frame < 5 ? image_boss3[3 + pit.Frame] : null;

            // Any other type, such as Spike, uses 8 frames starting at image_skull[49].
            return pit.Frame < 8 ? image_skull[49 + pit.Frame] : null;
        }

        void Pit_Move()
        {
            for (int p = 0; p < Pit.Count; p++)
            {
                Pit[p].Delay++;

                // A pit steps one frame every 5 ticks, like the spikes.
                if (Pit[p].Delay >= 5)
                {
                    Pit[p].Delay = 0;
                    Pit[p].Frame++;
                }

                // A null picture means the frames have run out. A star pit with 7 frames, for
                // example, starting at Frame 0 and Delay 0, reaches Frame 7 on tick 35 and lets
                // its star go then. Bubble and star pits get no box, so they never hurt while they
                // animate.
                Texture2D image = Pit_Image(Pit[p]);

                if (image == null)
                {
                    // A bubble or star pit ends by letting its bullet go, which then does the
                    // damage: the bubble rises from the ground and the star falls from above.
                    if (Pit[p].Type == pit_type.Bubble)
                        Bullet.Add(new bullet(Pit[p].X, bullet_type.Bubble));
                    if (Pit[p].Type == pit_type.Star)
                        Bullet.Add(new bullet(Pit[p].X, bullet_type.Star));

                    Pit.RemoveAt(p);
                    p--;
                }
                else if (Pit[p].Type == pit_type.Snake || Pit[p].Type == pit_type.Hand || Pit[p].Type == pit_type.Spike)
                {
                    // Snakes, hands and spikes rise from the 648 ground line and hurt while they
                    // overlap her.
                    Pit[p].Boundry.Min = new Vector3(Pit[p].X - image.Width / 2, 648 - image.Height, 0);
                    Pit[p].Boundry.Max = new Vector3(Pit[p].X + image.Width / 2, 648, 0);

                    if (Pit[p].Type == pit_type.Snake)
                        Hazard_Hit(Pit[p].Boundry, Damage_Teacher_Snake, Pit[p].X);
                    if (Pit[p].Type == pit_type.Hand)
                        Hazard_Hit(Pit[p].Boundry, Damage_Cop_Hand, Pit[p].X);
                    if (Pit[p].Type == pit_type.Spike)
                        Hazard_Hit(Pit[p].Boundry, Damage_Skull_Pillar, Pit[p].X);
                }
            }
        }

        /// <summary>
        /// Pit_Image returns null once a pit's frames run out. Only Pit_Move's removal in that same
        /// tick keeps a null picture from reaching Draw, so Pit_Move has to run before Pit_Draw
        /// with no frame step between them.
        /// </summary>
        void Pit_Draw()
        {
            for (int p = 0; p < Pit.Count; p++)
            {
                Texture2D image = Pit_Image(Pit[p]);

                // The star gathers up where its bullet will appear, at y 200. Every other pit
                // stands on the ground line.
                if (Pit[p].Type == pit_type.Star)
                    spriteBatch.Draw(image, new Vector2(Pit[p].X, 200), null, Color.White, 0, new Vector2(image.Width / 2, image.Height / 2), 1f, SpriteEffects.None, 0);
                else
                    spriteBatch.Draw(image, new Vector2(Pit[p].X, 648), null, Color.White, 0, new Vector2(image.Width / 2, image.Height), 1f, SpriteEffects.None, 0);
            }
        }

        void Mist_Move()
        {
            for (int m = 0; m < Mist.Count; m++)
            {
                // While the Cop is up, the mist creeps in 1 px a tick until it sits on the top and
                // bottom edges of the screen. Once she is gone it draws back out at 2 px a tick
                // and is removed past the farthest point it started from.
                if (Boss.Active && Boss.Type == boss_type.Cop && Boss.Action != action.Dying)
                {
                    // Top puffs stop moving at Y 0 and bottom ones at Y 720; a puff that is
                    // already past its edge stays where it is.
                    if (Mist[m].Top && Mist[m].Position.Y < 0)
                        Mist[m].Position.Y += 1;
                    if (!Mist[m].Top && Mist[m].Position.Y > 720)
                        Mist[m].Position.Y -= 1;
                }
                else
                {
                    if (Mist[m].Top)
                        Mist[m].Position.Y -= 2;
                    else
                        Mist[m].Position.Y += 2;

                    // Drawing back at 2 px a tick, a puff is removed once it is above -140 or
                    // below 860.
                    if (Mist[m].Position.Y < -90 - 50 || Mist[m].Position.Y > 810 + 50)
                    {
                        Mist.RemoveAt(m);
                        m--;
                    }
                }
            }
        }

        void Mist_Draw()
        {
            for (int m = 0; m < Mist.Count; m++)
            {
                // Life is each puff's own random opacity, so the mist looks uneven.
                spriteBatch.Draw(image_boss3[Mist[m].Num], Mist[m].Position, null, Color.White * Mist[m].Life, 0, new Vector2(image_boss3[Mist[m].Num].Width / 2, image_boss3[Mist[m].Num].Height / 2), 1f, SpriteEffects.None, 0);
            }
        }

        void Blood_Move()
        {
            for (int b = 0; b < Blood.Count; b++)
            {
                // Both kinds move by Direction first; only directional drops then change it.
                Blood[b].Position += Blood[b].Direction;

                if (Blood[b].Radial)
                {
                    // A radial drop flies straight out and fades away over its Life.
                    Blood[b].Life--;

                    if (Blood[b].Life <= 0)
                    {
                        Blood.RemoveAt(b);
                        b--;
                    }
                }
                else
                {
                    // A directional drop falls with gravity, as the thrown heads do, and points
                    // along its path. It is removed once it has dropped below the screen.
                    Blood[b].Direction += new Vector2(0, 0.5f);
                    // Rotation is stored in degrees from the direction of travel and turned back
                    // to radians in Blood_Draw.
                    Blood[b].Rotation = MathHelper.ToDegrees(MyMath.GetAngle(Blood[b].Direction));

                    // The test adds Offset because a drop is drawn at Position plus Offset. Radial
                    // drops have no such test and end only when their Life runs out.
                    if (Blood[b].Position.Y + Blood[b].Offset.Y > 720 + image_drop.Height)
                    {
                        Blood.RemoveAt(b);
                        b--;
                    }
                }
            }
        }

        void Blood_Draw()
        {
            for (int b = 0; b < Blood.Count; b++)
            {
                // Radial drops are the round drop, fading with Life. Directional drops are the
                // long drop, turned to their path at full strength.
                if (Blood[b].Radial)
                    spriteBatch.Draw(image_drop2, Blood[b].Position + Blood[b].Offset, null, Color.White * (Blood[b].Life / Blood[b].Life_Max), 0, new Vector2(image_drop2.Width / 2, image_drop2.Height / 2), Blood[b].Scale, SpriteEffects.None, 0);
                else
                    spriteBatch.Draw(image_drop, Blood[b].Position + Blood[b].Offset, null, Color.White, MathHelper.ToRadians(Blood[b].Rotation), new Vector2(image_drop.Width / 2, image_drop.Height / 2), Blood[b].Scale, SpriteEffects.None, 0);
            }
        }

        void Blood_Stream_Move()
        {
            for (int s = 0; s < Blood_Stream.Count; s++)
            {
                // A stream spurts one drop every 2 ticks from its target, within 10 degrees of its
                // Angle. The spurts weaken from 10 to 2 px a tick as the stream runs dry, and the
                // stream is removed with its last drop.
                Blood_Stream[s].Delay--;

                if (Blood_Stream[s].Delay <= 0)
                {
                    Blood_Stream[s].Delay = 2;

                    // The target's position is read again at each spurt, so the stream follows a
                    // moving target; Offset is passed along to each drop.
                    Vector2 position = Girl.Position;
                    if (Blood_Stream[s].Blood_Target == blood_target.Enemy)
                        position = Enemy.Position;
                    if (Blood_Stream[s].Blood_Target == blood_target.Boss)
                        position = Boss.Position;

                    float angle = Blood_Stream[s].Angle + MyMath.Lerp(-10, 10);
                    // The cast makes the division fractional. With Drop_Max 20, Drops 20 gives 10
                    // px a tick, Drops 10 gives 6, and the last drop gives 2.4.
                    float speed = MathHelper.Lerp(2, 10, Blood_Stream[s].Drops / (float)Blood_Stream[s].Drop_Max);
                    // MyMath.GetVector turns the angle into a direction, which speed scales into
                    // the drop's velocity; the angle itself is also passed to the drop.
                    Blood.Add(new blood(position, Blood_Stream[s].Offset, MyMath.GetVector(MathHelper.ToRadians(angle)) * speed, angle));

                    Blood_Stream[s].Drops--;
                    if (Blood_Stream[s].Drops <= 0)
                    {
                        Blood_Stream.RemoveAt(s);
                        s--;
                    }
                }
            }
        }
    }
}
