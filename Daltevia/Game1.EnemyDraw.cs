/*
 * Draws the current enemy for one frame. It picks one sprite texture, or a sprite plus an effect
 * overlay, from the enemy's state and submits it to the shared spriteBatch. Enemy_Draw reads
 * fields of Enemy, and of Girl for the beating pose, but assigns none of them. The update code
 * that advances Frame, Delay, Death_Stage and the flags therefore fully decides what appears. Each
 * branch computes an index into image_goblin, image_head, image_goblin_breath or image_head_star,
 * so those textures must be loaded before the first call. A state that matches no branch draws
 * nothing that frame.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
#endregion

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Game1
        /// <summary>
        /// Must run while spriteBatch is between Begin and End, as SpriteBatch.Draw requires.
        /// Nearly every call passes an origin of (Width / 2, Height), the bottom-centre of the
        /// texture. Enemy.Position is therefore the point the sprite stands on, and textures of
        /// different sizes line up on the same ground line. Facing mirrors the sprite around that
        /// point. Scale is 1, and rotation and layer depth are 0 in every call.
        /// </summary>
        private void Enemy_Draw()
        {
            #region Enemy Draw
            // An inactive enemy draws nothing at all; every branch below is skipped.
            if (Enemy.Active)
            {
                #region Goblin Draw

                // The goblin and head blocks are independent ifs, but Demon holds one value, so at
                // most one of them runs; any other Demon value draws nothing. Inside each block
                // the checks form a priority chain: alternate death beats beating the girl, which
                // beats being beaten, which beats the hit shake. Only when none of these applies
                // does Action choose the sprite.
                if (Enemy.Demon == demon.Goblin)
                {
                    // Alternate death plays image_goblin from index 24 onward, offset by Frame, so
                    // Frame 2 shows image_goblin[26]. The update code has to keep 24 + Frame
                    // inside the array.
                    if (Enemy.Alt_Death)
                    {
                        // Stage 0 is fully opaque. Any later stage scales White by Lerp(1, 0,
                        // Delay / 120), so Delay 0 is opaque, Delay 60 is half strength and Delay
                        // 120 is fully transparent.
                        if (Enemy.Death_Stage == 0)
                            spriteBatch.Draw(image_goblin[24 + Enemy.Frame], Enemy.Position,
                                null, Color.White, 0, new Vector2(image_goblin[24 + Enemy.Frame].Width / 2, image_goblin[24 + Enemy.Frame].Height),
                                1f, Enemy.Facing, 0f);
                        else
                            spriteBatch.Draw(image_goblin[24 + Enemy.Frame], Enemy.Position,
                                null, Color.White * MathHelper.Lerp(1f, 0f, (float)Enemy.Delay / 120), 0,
                                new Vector2(image_goblin[24 + Enemy.Frame].Width / 2, image_goblin[24 + Enemy.Frame].Height),
                                1f, Enemy.Facing, 0f);
                    }
                    else if (Enemy.Is_Beating)
                    {
                        // While the goblin is beating the girl, its pose follows Girl.Death_Stage
                        // rather than its own: stage 0 holds image_goblin[12], and stage 1 swaps
                        // between 12 and 13. Any later stage holds 13 at a position offset by
                        // MyMath.GetRandomInteger on each axis. That offset is drawn again on
                        // every call, so the sprite shakes from frame to frame.
                        if (Girl.Death_Stage == 0)
                            spriteBatch.Draw(image_goblin[12], Enemy.Position, null, Color.White, 0,
                                new Vector2(image_goblin[12].Width / 2, image_goblin[12].Height), 1f, Enemy.Facing, 0f);
                        else if (Girl.Death_Stage == 1)
                        {
                            // Each toggle of Girl.Beat_Up by the update code flips the goblin
                            // between 12 and 13, which is what animates this stage.
                            if (Girl.Beat_Up)
                                spriteBatch.Draw(image_goblin[12], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_goblin[12].Width / 2, image_goblin[12].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_goblin[13], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_goblin[13].Width / 2, image_goblin[13].Height), 1f, Enemy.Facing, 0f);
                        }
                        else
                            spriteBatch.Draw(image_goblin[13], Enemy.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Color.White, 0,
                                new Vector2(image_goblin[13].Width / 2, image_goblin[13].Height), 1f, Enemy.Facing, 0f);
                    }
                    else if (Enemy.Is_Being_Beaten)
                    {
                        // When the goblin itself is being beaten, its own Death_Stage decides: 0
                        // shows image_goblin[19], 1 animates, and later stages show a fading final
                        // pose. Beat_Type picks between two sprite sets, with type 0 using 4 and 5
                        // and any other value using 6 and 7.
                        if (Enemy.Death_Stage == 0)
                            spriteBatch.Draw(image_goblin[19], Enemy.Position, null, Color.White, 0,
                                new Vector2(image_goblin[19].Width / 2, image_goblin[19].Height), 1f, Enemy.Facing, 0f);
                        else if (Enemy.Death_Stage == 1)
                        {
                            // Beat_Up true shows the Beat_Type pose 4 or 6, while false shows the
                            // shared 20, so toggling Beat_Up alternates between them.
                            if (Enemy.Beat_Up)
                            {
                                // Any nonzero Beat_Type, not only 1, takes the second set.
                                if (Enemy.Beat_Type == 0)
                                    spriteBatch.Draw(image_goblin[4], Enemy.Position, null, Color.White, 0,
                                        new Vector2(image_goblin[4].Width / 2, image_goblin[4].Height), 1f, Enemy.Facing, 0f);
                                else
                                    spriteBatch.Draw(image_goblin[6], Enemy.Position, null, Color.White, 0,
                                        new Vector2(image_goblin[6].Width / 2, image_goblin[6].Height), 1f, Enemy.Facing, 0f);
                            }
                            else
                                spriteBatch.Draw(image_goblin[20], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_goblin[20].Width / 2, image_goblin[20].Height), 1f, Enemy.Facing, 0f);
                        }
                        else
                        {
                            // The last stage uses the same Delay / 120 fade as the alternate
                            // death, showing 5 for type 0 and 7 otherwise. The body vanishes as
                            // Delay climbs from 0 to 120.
                            if (Enemy.Beat_Type == 0)
                                spriteBatch.Draw(image_goblin[5], Enemy.Position, null, Color.White * MathHelper.Lerp(1f, 0f, (float)Enemy.Delay / 120), 0,
                                    new Vector2(image_goblin[5].Width / 2, image_goblin[5].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_goblin[7], Enemy.Position, null, Color.White * MathHelper.Lerp(1f, 0f, (float)Enemy.Delay / 120), 0,
                                    new Vector2(image_goblin[7].Width / 2, image_goblin[7].Height), 1f, Enemy.Facing, 0f);
                        }
                    }

                    else if (Enemy.Hit_Counter > 0)
                        spriteBatch.Draw(image_goblin[8], Enemy.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Color.White, 0,
                            new Vector2(image_goblin[8].Width / 2, image_goblin[8].Height), 1f, Enemy.Facing, 0f);
                    else
                    {
                        // Reached only when no death, beating or being-beaten state applies. A
                        // positive Hit_Counter is checked just before this and shows
                        // image_goblin[8] with the same random shake instead of an action pose.
                        if (Enemy.Action == action.Walking)
                        {
                            // Walking runs Frame 0 to 3 through 21, 22, 23, 22, so the cycle
                            // passes back through the middle pose before repeating. These are
                            // separate ifs, but Frame has one value, so at most one draws. A Frame
                            // outside 0 to 3 leaves the goblin undrawn this frame.
                            if (Enemy.Frame == 0)
                                spriteBatch.Draw(image_goblin[21], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[21].Width / 2, image_goblin[21].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 1)
                                spriteBatch.Draw(image_goblin[22], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[22].Width / 2, image_goblin[22].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 2)
                                spriteBatch.Draw(image_goblin[23], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[23].Width / 2, image_goblin[23].Height), 1f, Enemy.Facing, 0f);
                            // Frame 3 reuses texture 22 instead of needing a fourth walking
                            // texture.
                            if (Enemy.Frame == 3)
                                spriteBatch.Draw(image_goblin[22], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[22].Width / 2, image_goblin[22].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Jumping)
                        {
                            // The jump sprite comes from comparing Gravity with a quarter of
                            // Jump_Height, both taken as magnitudes, so the sign of Jump_Height
                            // does not matter. With Jump_Height 20 the band is 5: Gravity 3 or -3
                            // shows 9, Gravity -12 shows 10, and Gravity 8 shows 11. The band
                            // covers the part of the arc where Gravity is near zero.
                            if (Math.Abs(Enemy.Gravity) < Math.Abs(Enemy.Jump_Height * 0.25f))
                                spriteBatch.Draw(image_goblin[9], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[9].Width / 2, image_goblin[9].Height), 1f, Enemy.Facing, 0f);
                            else if (Enemy.Gravity < 0)
                                spriteBatch.Draw(image_goblin[10], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[10].Width / 2, image_goblin[10].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_goblin[11], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[11].Width / 2, image_goblin[11].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Close)
                        {
                            // Close attack plays 1, 2, 3, 2, 1 over Frame 0 to 4, ending on the
                            // pose it started from.
                            if (Enemy.Frame == 0)
                                spriteBatch.Draw(image_goblin[1], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[1].Width / 2, image_goblin[1].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 1)
                                spriteBatch.Draw(image_goblin[2], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[2].Width / 2, image_goblin[2].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 2)
                                spriteBatch.Draw(image_goblin[3], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[3].Width / 2, image_goblin[3].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 3)
                                spriteBatch.Draw(image_goblin[2], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[2].Width / 2, image_goblin[2].Height), 1f, Enemy.Facing, 0f);
                            // A Frame value past 4 matches no check, so nothing is drawn for the
                            // goblin that frame.
                            if (Enemy.Frame == 4)
                                spriteBatch.Draw(image_goblin[1], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[1].Width / 2, image_goblin[1].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Range)
                        {
                            #region Breath
                            // With no flip, the breath is anchored 105 pixels right of and 90
                            // above Position, since screen Y grows downward. It uses origin (0,
                            // Height), the texture's bottom-left corner, so it extends rightward
                            // from that point. When flipped, the offset becomes -105 and the
                            // origin (Width, Height) is the bottom-right corner, so the flipped
                            // breath extends leftward. Enemy.Breath picks the texture and must
                            // stay within image_goblin_breath.
                            if (Enemy.Facing == SpriteEffects.None)
                                spriteBatch.Draw(image_goblin_breath[Enemy.Breath], Enemy.Position + new Vector2(105f, -90f), null, Color.White, 0, new Vector2(0, image_goblin_breath[Enemy.Breath].Height),
                                    1f, SpriteEffects.None, 0f);
                            else
                                spriteBatch.Draw(image_goblin_breath[Enemy.Breath], Enemy.Position + new Vector2(-105f, -90f), null, Color.White, 0, new Vector2(image_goblin_breath[Enemy.Breath].Width, image_goblin_breath[Enemy.Breath].Height),
                                    1f, SpriteEffects.FlipHorizontally, 0f);
                            #endregion
                            // The body holds the single still image_goblin[0] for the whole ranged
                            // attack. The breath is submitted first, so under a call-order sort
                            // the body covers the breath where they overlap.
                            spriteBatch.Draw(image_goblin[0], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[0].Width / 2, image_goblin[0].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Special)
                        {
                            // Special attack plays 14 up to 17 and back down to 14 over Frame 0 to
                            // 6, seven steps in all.
                            if (Enemy.Frame == 0)
                                spriteBatch.Draw(image_goblin[14], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[14].Width / 2, image_goblin[14].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 1)
                                spriteBatch.Draw(image_goblin[15], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[15].Width / 2, image_goblin[15].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 2)
                                spriteBatch.Draw(image_goblin[16], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[16].Width / 2, image_goblin[16].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 3)
                                spriteBatch.Draw(image_goblin[17], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[17].Width / 2, image_goblin[17].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 4)
                                spriteBatch.Draw(image_goblin[16], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[16].Width / 2, image_goblin[16].Height), 1f, Enemy.Facing, 0f);
                            // Frames 4 to 6 replay 16, 15 and 14 in reverse, so no extra textures
                            // are needed for the way back.
                            if (Enemy.Frame == 5)
                                spriteBatch.Draw(image_goblin[15], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[15].Width / 2, image_goblin[15].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 6)
                                spriteBatch.Draw(image_goblin[14], Enemy.Position, null, Color.White, 0, new Vector2(image_goblin[14].Width / 2, image_goblin[14].Height), 1f, Enemy.Facing, 0f);
                        }
                    }
                }
                #endregion

                #region Head Draw
                // The head follows the same priority chain as the goblin, with its own indices
                // into image_head.
                if (Enemy.Demon == demon.Head)
                {
                    // Unlike the goblin, the head's alternate death indexes image_head with Frame
                    // directly, with no base offset. Frame 3 shows image_head[3], and after stage
                    // 0 it fades by the same Delay / 120 rule.
                    if (Enemy.Alt_Death)
                    {
                        if (Enemy.Death_Stage == 0)
                            spriteBatch.Draw(image_head[Enemy.Frame], Enemy.Position, null, Color.White, 0,
                                new Vector2(image_head[Enemy.Frame].Width / 2, image_head[Enemy.Frame].Height), 1f, Enemy.Facing, 0f);
                        else
                            spriteBatch.Draw(image_head[Enemy.Frame], Enemy.Position, null, Color.White * MathHelper.Lerp(1f, 0f, (float)Enemy.Delay / 120), 0,
                                new Vector2(image_head[Enemy.Frame].Width / 2, image_head[Enemy.Frame].Height), 1f, Enemy.Facing, 0f);
                    }
                    else if (Enemy.Is_Beating)
                    {
                        // Beating the girl mirrors the goblin. It shows 12 at Girl stage 0, then
                        // 12 or 13 by Girl.Beat_Up at stage 1, and a randomly shaken 13 at any
                        // later stage.
                        if (Girl.Death_Stage == 0)
                            spriteBatch.Draw(image_head[12], Enemy.Position, null, Color.White, 0,
                                new Vector2(image_head[12].Width / 2, image_head[12].Height), 1f, Enemy.Facing, 0f);
                        else if (Girl.Death_Stage == 1)
                        {
                            if (Girl.Beat_Up)
                                spriteBatch.Draw(image_head[12], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_head[12].Width / 2, image_head[12].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_head[13], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_head[13].Width / 2, image_head[13].Height), 1f, Enemy.Facing, 0f);
                        }
                        else
                            spriteBatch.Draw(image_head[13], Enemy.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Color.White, 0,
                                new Vector2(image_head[13].Width / 2, image_head[13].Height), 1f, Enemy.Facing, 0f);
                    }
                    else if (Enemy.Is_Being_Beaten)
                    {
                        // Being beaten has a single sprite set here, since Beat_Type is not read.
                        // It shows 14 at stage 0 and 14 or 15 by Enemy.Beat_Up at stage 1. The
                        // last stage shows 16, fading with Delay / 120.
                        if (Enemy.Death_Stage == 0)
                            spriteBatch.Draw(image_head[14], Enemy.Position, null, Color.White, 0,
                                new Vector2(image_head[14].Width / 2, image_head[14].Height), 1f, Enemy.Facing, 0f);
                        else if (Enemy.Death_Stage == 1)
                        {
                            if (Enemy.Beat_Up)
                                spriteBatch.Draw(image_head[14], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_head[14].Width / 2, image_head[14].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_head[15], Enemy.Position, null, Color.White, 0,
                                    new Vector2(image_head[15].Width / 2, image_head[15].Height), 1f, Enemy.Facing, 0f);
                        }
                        else
                            spriteBatch.Draw(image_head[16], Enemy.Position, null, Color.White * MathHelper.Lerp(1f, 0f, (float)Enemy.Delay / 120), 0,
                                new Vector2(image_head[16].Width / 2, image_head[16].Height), 1f, Enemy.Facing, 0f);
                    }

                    else if (Enemy.Hit_Counter > 0)
                        spriteBatch.Draw(image_head[18], Enemy.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Color.White, 0,
                            new Vector2(image_head[18].Width / 2, image_head[18].Height), 1f, Enemy.Facing, 0f);
                    else
                    {
                        // Reached only when none of the states above apply. A positive
                        // Hit_Counter, checked just before, draws a shaking image_head[18]
                        // instead. Walking cycles 30, 31, 32, 31 over Frame 0 to 3.
                        if (Enemy.Action == action.Walking)
                        {
                            if (Enemy.Frame == 0)
                                spriteBatch.Draw(image_head[30], Enemy.Position, null, Color.White, 0, new Vector2(image_head[30].Width / 2, image_head[30].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 1)
                                spriteBatch.Draw(image_head[31], Enemy.Position, null, Color.White, 0, new Vector2(image_head[31].Width / 2, image_head[31].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 2)
                                spriteBatch.Draw(image_head[32], Enemy.Position, null, Color.White, 0, new Vector2(image_head[32].Width / 2, image_head[32].Height), 1f, Enemy.Facing, 0f);
                            // As with the goblin, a Frame outside 0 to 3 draws nothing.
                            if (Enemy.Frame == 3)
                                spriteBatch.Draw(image_head[31], Enemy.Position, null, Color.White, 0, new Vector2(image_head[31].Width / 2, image_head[31].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Jumping)
                        {
                            // This is the same magnitude test as the goblin's jump. Inside a
                            // quarter of Jump_Height it shows 19, negative Gravity outside the
                            // band shows 20, and positive Gravity shows 21.
                            if (Math.Abs(Enemy.Gravity) < Math.Abs(Enemy.Jump_Height * 0.25f))
                                spriteBatch.Draw(image_head[19], Enemy.Position, null, Color.White, 0, new Vector2(image_head[19].Width / 2, image_head[19].Height), 1f, Enemy.Facing, 0f);
                            else if (Enemy.Gravity < 0)
                                spriteBatch.Draw(image_head[20], Enemy.Position, null, Color.White, 0, new Vector2(image_head[20].Width / 2, image_head[20].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_head[21], Enemy.Position, null, Color.White, 0, new Vector2(image_head[21].Width / 2, image_head[21].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Close)
                        {
                            // Close attack plays 27, 28, 29, 28, 27 over Frame 0 to 4.
                            if (Enemy.Frame == 0)
                                spriteBatch.Draw(image_head[27], Enemy.Position, null, Color.White, 0, new Vector2(image_head[27].Width / 2, image_head[27].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 1)
                                spriteBatch.Draw(image_head[28], Enemy.Position, null, Color.White, 0, new Vector2(image_head[28].Width / 2, image_head[28].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 2)
                                spriteBatch.Draw(image_head[29], Enemy.Position, null, Color.White, 0, new Vector2(image_head[29].Width / 2, image_head[29].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 3)
                                spriteBatch.Draw(image_head[28], Enemy.Position, null, Color.White, 0, new Vector2(image_head[28].Width / 2, image_head[28].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 4)
                                spriteBatch.Draw(image_head[27], Enemy.Position, null, Color.White, 0, new Vector2(image_head[27].Width / 2, image_head[27].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Range)
                        {
                            // The ranged attack ignores Frame and switches on Delay. It shows 23
                            // while Delay is above 25 and 24 from 25 down, so Delay 26 shows 23
                            // and Delay 25 shows 24. Which pose comes first depends on which way
                            // the update code moves Delay.
                            if (Enemy.Delay > 25)
                                spriteBatch.Draw(image_head[23], Enemy.Position, null, Color.White, 0, new Vector2(image_head[23].Width / 2, image_head[23].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_head[24], Enemy.Position, null, Color.White, 0, new Vector2(image_head[24].Width / 2, image_head[24].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Special)
                        {
                            // The body is held on image_head[26] while a star overlay animates by
                            // Frame from image_head_star, so Frame must stay within that array.
                            spriteBatch.Draw(image_head[26], Enemy.Position, null, Color.White, 0, new Vector2(image_head[26].Width / 2, image_head[26].Height), 1f, Enemy.Facing, 0f);
                            // The star sits 30 pixels above Position, 25 to the left when
                            // unflipped and 25 to the right when flipped. It therefore stays on
                            // the same side of the mirrored body. It also takes the body's Facing
                            // flip and its own bottom-centre origin.
                            if (Enemy.Facing == SpriteEffects.None)
                                spriteBatch.Draw(image_head_star[Enemy.Frame], new Vector2(Enemy.Position.X - 25f, Enemy.Position.Y - 30f), null, Color.White, 0, new Vector2(image_head_star[Enemy.Frame].Width / 2, image_head_star[Enemy.Frame].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_head_star[Enemy.Frame], new Vector2(Enemy.Position.X + 25f, Enemy.Position.Y - 30f), null, Color.White, 0, new Vector2(image_head_star[Enemy.Frame].Width / 2, image_head_star[Enemy.Frame].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Special_2)
                        {
                            // Special 2 draws exactly the same body and star as Special 1, so the
                            // two actions look identical on screen.
                            spriteBatch.Draw(image_head[26], Enemy.Position, null, Color.White, 0, new Vector2(image_head[26].Width / 2, image_head[26].Height), 1f, Enemy.Facing, 0f);
                            // The same mirrored 25-pixel star offset applies here.
                            if (Enemy.Facing == SpriteEffects.None)
                                spriteBatch.Draw(image_head_star[Enemy.Frame], new Vector2(Enemy.Position.X - 25f, Enemy.Position.Y - 30f), null, Color.White, 0, new Vector2(image_head_star[Enemy.Frame].Width / 2, image_head_star[Enemy.Frame].Height), 1f, Enemy.Facing, 0f);
                            else
                                spriteBatch.Draw(image_head_star[Enemy.Frame], new Vector2(Enemy.Position.X + 25f, Enemy.Position.Y - 30f), null, Color.White, 0, new Vector2(image_head_star[Enemy.Frame].Width / 2, image_head_star[Enemy.Frame].Height), 1f, Enemy.Facing, 0f);
                        }
                        else if (Enemy.Action == action.Attack_Special_3)
                        {
                            // Attack_Special_3 plays 6 through 11 and back to 6 over Frame 0 to
                            // 10.
                            if (Enemy.Frame == 0)
                                spriteBatch.Draw(image_head[6], Enemy.Position, null, Color.White, 0, new Vector2(image_head[6].Width / 2, image_head[6].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 1)
                                spriteBatch.Draw(image_head[7], Enemy.Position, null, Color.White, 0, new Vector2(image_head[7].Width / 2, image_head[7].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 2)
                                spriteBatch.Draw(image_head[8], Enemy.Position, null, Color.White, 0, new Vector2(image_head[8].Width / 2, image_head[8].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 3)
                                spriteBatch.Draw(image_head[9], Enemy.Position, null, Color.White, 0, new Vector2(image_head[9].Width / 2, image_head[9].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 4)
                                spriteBatch.Draw(image_head[10], Enemy.Position, null, Color.White, 0, new Vector2(image_head[10].Width / 2, image_head[10].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 5)
                                spriteBatch.Draw(image_head[11], Enemy.Position, null, Color.White, 0, new Vector2(image_head[11].Width / 2, image_head[11].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 6)
                                spriteBatch.Draw(image_head[10], Enemy.Position, null, Color.White, 0, new Vector2(image_head[10].Width / 2, image_head[10].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 7)
                                spriteBatch.Draw(image_head[9], Enemy.Position, null, Color.White, 0, new Vector2(image_head[9].Width / 2, image_head[9].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 8)
                                spriteBatch.Draw(image_head[8], Enemy.Position, null, Color.White, 0, new Vector2(image_head[8].Width / 2, image_head[8].Height), 1f, Enemy.Facing, 0f);
                            if (Enemy.Frame == 9)
                                spriteBatch.Draw(image_head[7], Enemy.Position, null, Color.White, 0, new Vector2(image_head[7].Width / 2, image_head[7].Height), 1f, Enemy.Facing, 0f);
                            // A Frame past 10 matches no check, leaving the head undrawn for that
                            // frame.
                            if (Enemy.Frame == 10)
                                spriteBatch.Draw(image_head[6], Enemy.Position, null, Color.White, 0, new Vector2(image_head[6].Width / 2, image_head[6].Height), 1f, Enemy.Facing, 0f);
                        }
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
