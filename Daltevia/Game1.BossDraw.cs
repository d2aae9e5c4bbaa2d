/*
 * Draws the current boss with spriteBatch, choosing textures from the image_boss1, image_boss2,
 * image_boss3, image_ghost and image_skull arrays by Boss.Type and then by Boss.Action. The code
 * only reads the Boss state: Frame, Shake, Hit_Counter, Warning, Warning_Max and the
 * special-attack counters become texture indices, pixel offsets, rotations, scales and fades.
 * Props and intro sprites use a bottom-centre origin on Prop_Position, while bodies and attack
 * effects are centred on Position. Every call passes layer depth 0.0f, so depth gives no ordering
 * and the sequence of calls in each branch is what stacks the sprites.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Draw_Boss

        /// <summary>
        /// Issues only spriteBatch.Draw calls and returns nothing, so it has to be called between
        /// the batch's Begin and End, as XNA requires for any Draw call.
        /// </summary>
        private void Boss_Draw()
        {
            // Nothing is drawn while Boss.Active is false. The type blocks below are separate ifs
            // rather than else-ifs, but each tests a different Boss.Type value, so at most one of
            // them runs.
            if (Boss.Active)
            {
                // Slut
                if (Boss.Type == boss_type.Slut)
                {
                    // Static chair
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        spriteBatch.Draw(image_boss1[45], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss1[45].Width / 2, image_boss1[45].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // Body
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                    {
                        // While Hit_Counter is above zero, the body is drawn at Position plus a
                        // new MyMath.GetRandomInteger(-2, 2) offset on each axis on every call, so
                        // it jitters by a few pixels. Otherwise it stays still. Boss.Facing
                        // mirrors it in both cases.
                        if (Boss.Hit_Counter > 0)
                            spriteBatch.Draw(image_boss1[10], Boss.Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_boss1[10].Width / 2, image_boss1[10].Height / 2), 1.0f, Boss.Facing, 0.0f);
                        else
                            spriteBatch.Draw(image_boss1[10], Boss.Position, null, Color.White, 0.0f, new Vector2(image_boss1[10].Width / 2, image_boss1[10].Height / 2), 1.0f, Boss.Facing, 0.0f);
                    }

                    // States
                    if (Boss.Action == action.Boss_Lead_In)
                    {
                        // The lead-in holds image_boss1[26], the same texture the intro draws at
                        // Frame 0, so the intro starts with no jump. The origin (Width / 2,
                        // Height), with integer halving, pins the sprite's bottom centre to
                        // Prop_Position.
                        spriteBatch.Draw(image_boss1[26], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss1[26].Width / 2, image_boss1[26].Height), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro)
                    {
                        // Intro frames count up from index 26 by Boss.Frame; for example, Frame 5
                        // draws image_boss1[31]. While Shake is above zero, that frame gets a
                        // random offset on each axis around Prop_Position.
                        if (Boss.Shake > 0)
                            spriteBatch.Draw(image_boss1[26 + Boss.Frame], Boss.Prop_Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_boss1[26 + Boss.Frame].Width / 2, image_boss1[26 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);
                        else
                            spriteBatch.Draw(image_boss1[26 + Boss.Frame], Boss.Prop_Position, null, Color.White, 0.0f,
                                new Vector2(image_boss1[26 + Boss.Frame].Width / 2, image_boss1[26 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);

                        // From Frame 16 on, image_boss1[46] is also drawn centred on Position.
                        // That is the texture Boss_Intro2 draws at Frame 0 (46 + 0), so the body
                        // is already in place when the action changes.
                        if (Boss.Frame >= 16)
                            spriteBatch.Draw(image_boss1[46], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss1[46].Width / 2, image_boss1[46].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro2)
                        spriteBatch.Draw(image_boss1[46 + Boss.Frame], Boss.Position, null, Color.White, 0.0f,
                            new Vector2(image_boss1[46 + Boss.Frame].Width / 2, image_boss1[46 + Boss.Frame].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    else if (Boss.Action == action.Attack_Special)
                    {
                        // Eight sprites sit 45 degrees apart, turned by Warning_Rot, and each is
                        // rotated by its own direction angle so it points outward. The ratio
                        // Warning / Warning_Max pulls them in and shrinks them: at 0 they sit 100
                        // px out at scale 1, at 0.5 they sit 50 px out at scale 0.5, and at 1 they
                        // meet at Position with scale 0. Each sprite gets a random texture from 5
                        // to 9, but its origin always comes from image_boss1[5].
                        for (int i = 0; i < 8; i++)
                            spriteBatch.Draw(image_boss1[MyMath.GetRandomInteger(5, 9)], Boss.Position + MyMath.GetVector(MathHelper.ToRadians(i * 45 + Boss.Warning_Rot)) * MathHelper.Lerp(100, 0, Boss.Warning / Boss.Warning_Max), null, Color.White, MathHelper.ToRadians(i * 45 + Boss.Warning_Rot),
                                new Vector2(image_boss1[5].Width / 2, image_boss1[5].Height / 2), MathHelper.Lerp(1.0f, 0, Boss.Warning / Boss.Warning_Max), SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Attack_Special_2)
                    {
                        // For the first 120 counts, (int)Lerp(16, 20, counter / 120f) steps
                        // through textures 16 to 19. For example, counter 60 gives 18 and counter
                        // 119 gives 19.83, which truncates to 19. Index 20 would only appear at
                        // 120, which goes to the else branch, where a random texture from 21 to 25
                        // is drawn on each call.
                        if (Boss.Special_2_Counter < 120)
                            spriteBatch.Draw(image_boss1[(int)MathHelper.Lerp(16, 20, Boss.Special_2_Counter / 120f)], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss1[16].Width / 2, image_boss1[16].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                        else
                            spriteBatch.Draw(image_boss1[MyMath.GetRandomInteger(21, 25)], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss1[21].Width / 2, image_boss1[21].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Attack_Special_3)
                    {
                        // Below 120 counts, image_boss1[54] is rotated one degree per count of
                        // Special_3_Counter, so it has turned 119 degrees just before the switch.
                        // After that, the texture is picked directly by Boss.Frame from the start
                        // of the array.
                        if (Boss.Special_3_Counter < 120)
                            spriteBatch.Draw(image_boss1[54], Boss.Position, null, Color.White, MathHelper.ToRadians(Boss.Special_3_Counter),
                                new Vector2(image_boss1[54].Width / 2, image_boss1[54].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                        else
                            spriteBatch.Draw(image_boss1[Boss.Frame], Boss.Position, null, Color.White, MathHelper.ToRadians(MyMath.Lerp(0f, 360f)),
                                new Vector2(image_boss1[Boss.Frame].Width / 2, image_boss1[Boss.Frame].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }
                }
                // Teacher
                if (Boss.Type == boss_type.Teacher)
                {
                    // Static chair
                    if (Boss.Action != action.Boss_Lead_In && (Boss.Action != action.Boss_Intro || Boss.Frame >= 7))
                        spriteBatch.Draw(image_boss2[63], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss2[63].Width / 2, image_boss2[63].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // Static hat
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        spriteBatch.Draw(image_boss2[62], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss2[62].Width / 2, image_boss2[62].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // Body
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                    {
                        // The Teacher's chair appears during the intro once Frame reaches 7, while
                        // its hat waits until the intro is over. The body draw below follows the
                        // same hit-jitter rule as the other bosses and is skipped during all three
                        // intro actions.
                        if (Boss.Hit_Counter > 0)
                            spriteBatch.Draw(image_boss1[10], Boss.Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_boss1[10].Width / 2, image_boss1[10].Height / 2), 1.0f, Boss.Facing, 0.0f);
                        else
                            spriteBatch.Draw(image_boss1[10], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss1[10].Width / 2, image_boss1[10].Height / 2), 1.0f, Boss.Facing, 0.0f);
                    }

                    // States
                    if (Boss.Action == action.Boss_Lead_In)
                    {
                        // The lead-in shows image_boss2[29], which is the intro's Frame 0 texture,
                        // so the intro picks up from the same image.
                        spriteBatch.Draw(image_boss2[29], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss2[29].Width / 2, image_boss2[29].Height), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro)
                    {
                        // Intro frames index from 29 by Boss.Frame, so Frame 30 draws
                        // image_boss2[59]. Shake adds the same random jitter of a few pixels
                        // around Prop_Position as the other bosses use.
                        if (Boss.Shake > 0)
                            spriteBatch.Draw(image_boss2[29 + Boss.Frame], Boss.Prop_Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_boss2[29 + Boss.Frame].Width / 2, image_boss2[29 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);
                        else
                            spriteBatch.Draw(image_boss2[29 + Boss.Frame], Boss.Prop_Position, null, Color.White, 0.0f,
                                new Vector2(image_boss2[29 + Boss.Frame].Width / 2, image_boss2[29 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);

                        // From Frame 30, image_boss2[17] is also drawn centred on Position. It
                        // matches Boss_Intro2 at Frame 0 (17 + 0), which hands the body over to
                        // the next action.
                        if (Boss.Frame >= 30)
                            spriteBatch.Draw(image_boss2[17], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss2[17].Width / 2, image_boss2[17].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro2)
                        spriteBatch.Draw(image_boss2[17 + Boss.Frame], Boss.Position, null, Color.White, 0.0f,
                            new Vector2(image_boss2[17 + Boss.Frame].Width / 2, image_boss2[17 + Boss.Frame].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                }

                // Cop
                if (Boss.Type == boss_type.Cop)
                {
                    // Static chair
                    if (Boss.Action != action.Boss_Lead_In && (Boss.Action != action.Boss_Intro || Boss.Frame > 16))
                        spriteBatch.Draw(image_boss3[29], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss3[29].Width / 2, image_boss3[29].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // Static shield
                    if (Boss.Action != action.Boss_Lead_In && (Boss.Action != action.Boss_Intro || Boss.Frame >= 17))
                        spriteBatch.Draw(image_boss3[2], Boss.Prop_Position + new Vector2(-40, 0), null, Color.White, 0.0f,
                            new Vector2(image_boss3[2].Width / 2, image_boss3[2].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // Body
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                    {
                        // For an integer Frame, the chair test Frame > 16 and the shield test
                        // Frame >= 17 give the same result, so both appear together from intro
                        // Frame 17. The shield is drawn 40 px left of Prop_Position,
                        // bottom-anchored, before the body, so it sits behind it.
                        if (Boss.Hit_Counter > 0)
                            spriteBatch.Draw(image_boss1[10], Boss.Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_boss1[10].Width / 2, image_boss1[10].Height / 2), 1.0f, Boss.Facing, 0.0f);
                        else
                            spriteBatch.Draw(image_boss1[10], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss1[10].Width / 2, image_boss1[10].Height / 2), 1.0f, Boss.Facing, 0.0f);
                    }

                    // States
                    if (Boss.Action == action.Boss_Lead_In)
                    {
                        // The lead-in holds image_boss3[13], the intro's Frame 0 texture.
                        spriteBatch.Draw(image_boss3[13], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss3[13].Width / 2, image_boss3[13].Height), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro)
                    {
                        // Intro frames index from 13 by Boss.Frame, with random jitter on each
                        // axis while Shake is above zero.
                        if (Boss.Shake > 0)
                            spriteBatch.Draw(image_boss3[13 + Boss.Frame], Boss.Prop_Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_boss3[13 + Boss.Frame].Width / 2, image_boss3[13 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);
                        else
                            spriteBatch.Draw(image_boss3[13 + Boss.Frame], Boss.Prop_Position, null, Color.White, 0.0f,
                                new Vector2(image_boss3[13 + Boss.Frame].Width / 2, image_boss3[13 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);

                        // From Frame 22, image_boss3[0] is drawn centred on Position. Boss_Intro2
                        // indexes image_boss3 directly by Frame, so this is its Frame 0 image.
                        if (Boss.Frame >= 22)
                            spriteBatch.Draw(image_boss3[0], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_boss3[0].Width / 2, image_boss3[0].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro2)
                        spriteBatch.Draw(image_boss3[Boss.Frame], Boss.Position, null, Color.White, 0.0f,
                            new Vector2(image_boss3[Boss.Frame].Width / 2, image_boss3[Boss.Frame].Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                    // Forground
                    if (Boss.Action == action.Boss_Lead_In || Boss.Action == action.Boss_Intro && Boss.Frame < 17)
                        spriteBatch.Draw(image_boss3[2], Boss.Prop_Position + new Vector2(-40, 0), null, Color.White, 0.0f,
                            new Vector2(image_boss3[2].Width / 2, image_boss3[2].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // The shield call just above runs after the intro sprite, so it covers that
                    // sprite during the lead-in and for intro Frames 0 to 16. From Frame 17 it is
                    // drawn earlier, before the body, instead. Because && binds tighter than ||,
                    // that test reads as lead-in, or intro with Frame below 17. image_boss3[37]
                    // comes after the body here, so it is layered on top of it outside the lead-in
                    // and intro.
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        spriteBatch.Draw(image_boss3[37], Boss.Prop_Position, null, Color.White, 0.0f,
                            new Vector2(image_boss3[37].Width / 2, image_boss3[37].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // During Attack_Special_3, image_boss3[41] is drawn last, centred on Position
                    // and scaled by Shield_Scale, so it covers every other Cop sprite.
                    if (Boss.Action == action.Attack_Special_3)
                        spriteBatch.Draw(image_boss3[41], Boss.Position, null, Color.White, MathHelper.ToRadians(MyMath.Lerp(0f, 360f)),
                            new Vector2(image_boss3[41].Width / 2, image_boss3[41].Height / 2), Boss.Shield_Scale, SpriteEffects.None, 0.0f);
                }

                // Ghost
                if (Boss.Type == boss_type.Ghost)
                {
                    // While walking, each call picks a random texture from 0 to 6. The origin
                    // always comes from image_ghost[0], and Facing mirrors the sprite.
                    if (Boss.Action == action.Walking)
                        spriteBatch.Draw(image_ghost[MyMath.GetRandomInteger(0, 6)], Boss.Position, null, Color.White, 0.0f,
                            new Vector2(image_ghost[0].Width / 2, image_ghost[0].Height / 2), 1.0f, Boss.Facing, 0.0f);

                    // The dying animation needs Boss.Frame to stay within the range of overlay
                    // textures that image_ghost holds from index 7 up.
                    if (Boss.Action == action.Dying)
                    {
                        // Multiplying Color.White by Lerp(1, 0, Frame / 21f) fades the ghost out.
                        // Frame 0 is opaque, Frame 7 gives about 0.67, and Frame 21 is fully
                        // transparent.
                        spriteBatch.Draw(image_ghost[0], Boss.Position, null, Color.White * MathHelper.Lerp(1.0f, 0.0f, Boss.Frame / 21f), 0.0f,
                            new Vector2(image_ghost[0].Width / 2, image_ghost[0].Height / 2), 1.0f, Boss.Facing, 0.0f);

                        // The overlay sits 60 px above Position and 10 px to the side. The
                        // horizontal offset changes sign when Facing is flipped, so the overlay
                        // stays on the same side of the mirrored sprite.
                        if (Boss.Facing == SpriteEffects.None)
                            spriteBatch.Draw(image_ghost[7 + Boss.Frame], Boss.Position + new Vector2(10, -60), null, Color.White, 0.0f,
                                new Vector2(image_ghost[7].Width / 2, image_ghost[7].Height / 2), 1.0f, Boss.Facing, 0.0f);
                        else
                            spriteBatch.Draw(image_ghost[7 + Boss.Frame], Boss.Position + new Vector2(-10, -60), null, Color.White, 0.0f,
                                new Vector2(image_ghost[7].Width / 2, image_ghost[7].Height / 2), 1.0f, Boss.Facing, 0.0f);
                    }
                }

                // Skull
                if (Boss.Type == boss_type.Skull)
                {
                    // Body
                    if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2 && Boss.Action != action.Attack_Special &&
                        Boss.Action != action.Attack_Special_2 && Boss.Action != action.Attack_Special_3 && Boss.Action != action.Attack_Special_4 && Boss.Action != action.Dying)
                    {
                        // The Skull's body is drawn only outside the intro, special-attack and
                        // dying actions, since each of those draws its own head. It is scaled by
                        // Skull_Scale and jitters by up to about 2 px while Hit_Counter is above
                        // zero.
                        if (Boss.Hit_Counter > 0)
                            spriteBatch.Draw(image_skull[96], Boss.Position + new Vector2(MyMath.GetRandomInteger(-2, 2), MyMath.GetRandomInteger(-2, 2)), null, Color.White, 0.0f,
                                new Vector2(image_skull[96].Width / 2, image_skull[96].Height / 2), Boss.Skull_Scale, Boss.Facing, 0.0f);
                        else
                            spriteBatch.Draw(image_skull[96], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_skull[96].Width / 2, image_skull[96].Height / 2), Boss.Skull_Scale, Boss.Facing, 0.0f);
                    }

                    // States
                    if (Boss.Action == action.Boss_Lead_In)
                        spriteBatch.Draw(image_skull[17], Boss.Prop_Position, null, Color.White, 0.0f, new Vector2(image_skull[17].Width / 2, image_skull[17].Height), 1.0f, SpriteEffects.None, 0.0f);

                    // The lead-in above and this intro both use image_skull[17] as a
                    // bottom-anchored base on Prop_Position. Unlike the other bosses, the intro
                    // layers three sprites.
                    if (Boss.Action == action.Boss_Intro)
                    {
                        // The base sprite stays until Frame 22 and disappears from Frame 23 on.
                        if (Boss.Frame <= 22)
                            spriteBatch.Draw(image_skull[17], Boss.Prop_Position, null, Color.White, 0.0f, new Vector2(image_skull[17].Width / 2, image_skull[17].Height), 1.0f, SpriteEffects.None, 0.0f);

                        // Texture 62 + Frame is centred half of image_skull[17]'s height above
                        // Prop_Position. Since that base is bottom-anchored, this is the vertical
                        // middle of the base sprite.
                        spriteBatch.Draw(image_skull[62 + Boss.Frame], new Vector2(Boss.Prop_Position.X, Boss.Prop_Position.Y - image_skull[17].Height / 2), null, Color.White, 0.0f,
                            new Vector2(image_skull[62 + Boss.Frame].Width / 2, image_skull[62 + Boss.Frame].Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                        // Texture 98 + Frame is bottom-anchored on Prop_Position and drawn last,
                        // so it covers the other two. Boss_Intro2 keeps indexing from 98 by Frame.
                        spriteBatch.Draw(image_skull[98 + Boss.Frame], Boss.Prop_Position, null, Color.White, 0.0f, new Vector2(image_skull[98 + Boss.Frame].Width / 2, image_skull[98 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Boss_Intro2)
                        spriteBatch.Draw(image_skull[98 + Boss.Frame], Boss.Prop_Position, null, Color.White, 0.0f, new Vector2(image_skull[98 + Boss.Frame].Width / 2, image_skull[98 + Boss.Frame].Height), 1.0f, SpriteEffects.None, 0.0f);
                    else if (Boss.Action == action.Attack_Special)
                    {
                        // The head is drawn unmirrored with the arms over it. The arm texture is
                        // (int)Lerp(48, 41, Warning / Warning_Max), so it counts down as the ratio
                        // rises: ratio 0 gives 48, ratio 0.5 gives 44.5, which truncates to 44,
                        // and ratio 1 gives 41. The origin is always taken from image_skull[41].
                        spriteBatch.Draw(image_skull[97], Boss.Position, null, Color.White, 0.0f,
                            new Vector2(image_skull[97].Width / 2, image_skull[97].Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                        // Arms
                        spriteBatch.Draw(image_skull[(int)MathHelper.Lerp(48, 41, Boss.Warning / Boss.Warning_Max)], Boss.Position, null, Color.White, 0.0f,
                            new Vector2(image_skull[41].Width / 2, image_skull[41].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }
                    else if (Boss.Action == action.Attack_Special_2)
                    {
                        // Bull skull mode
                        if (Boss.Rush_Right)
                        {
                            // With Rush_Right set, the head is unmirrored and the arm is placed
                            // 100 px to its left. Its texture comes from (int)Lerp(94, 87, Warning
                            // / Warning_Max), which steps from 94 down to 87 as the ratio goes
                            // from 0 to 1.
                            spriteBatch.Draw(image_skull[95], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_skull[95].Width / 2, image_skull[95].Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                            // Bull skull arm
                            spriteBatch.Draw(image_skull[(int)MathHelper.Lerp(94, 87, Boss.Warning / Boss.Warning_Max)], new Vector2(Boss.Position.X - 100, Boss.Position.Y), null, Color.White, 0.0f,
                                new Vector2(image_skull[(int)MathHelper.Lerp(94, 87, Boss.Warning / Boss.Warning_Max)].Width / 2,
                                image_skull[(int)MathHelper.Lerp(94, 87, Boss.Warning / Boss.Warning_Max)].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        else
                        {
                            // Without Rush_Right, the same head and arm are mirrored horizontally
                            // and the arm moves 100 px to the right of Position, so the pose faces
                            // the other way.
                            spriteBatch.Draw(image_skull[95], Boss.Position, null, Color.White, 0.0f,
                                new Vector2(image_skull[95].Width / 2, image_skull[95].Height / 2), 1.0f, SpriteEffects.FlipHorizontally, 0.0f);

                            // Bull skull arm
                            spriteBatch.Draw(image_skull[(int)MathHelper.Lerp(94, 87, Boss.Warning / Boss.Warning_Max)], new Vector2(Boss.Position.X + 100, Boss.Position.Y), null, Color.White, 0.0f,
                                new Vector2(image_skull[(int)MathHelper.Lerp(94, 87, Boss.Warning / Boss.Warning_Max)].Width / 2,
                                image_skull[(int)MathHelper.Lerp(94, 87, Boss.Warning / Boss.Warning_Max)].Height / 2), 1.0f, SpriteEffects.FlipHorizontally, 0.0f);
                        }
                    }
                    else if (Boss.Action == action.Attack_Special_3)
                    {
                        // Head
                        spriteBatch.Draw(image_skull[97], Boss.Position, null, Color.White, 0.0f, new Vector2(image_skull[97].Width / 2, image_skull[97].Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                        // Beard
                        spriteBatch.Draw(image_skull[(int)MathHelper.Lerp(16, 8, Boss.Warning / Boss.Warning_Max)], new Vector2(Boss.Position.X, Boss.Position.Y + 55), null, Color.White, 0.0f,
                            new Vector2(image_skull[(int)MathHelper.Lerp(16, 8, Boss.Warning / Boss.Warning_Max)].Width / 2, image_skull[(int)MathHelper.Lerp(16, 8, Boss.Warning / Boss.Warning_Max)].Height / 2),
                            1.0f, SpriteEffects.FlipHorizontally, 0.0f);

                        // The beard above sits 55 px below Position and steps from texture 16 down
                        // to 8 as Warning / Warning_Max goes from 0 to 1. The sprite at
                        // Pent_Position appears only once Warning is exactly 0.
                        if (Boss.Warning == 0)
                        {
                            // The texture (int)Lerp(6, 0, Pent_Counter / Pent_Counter_Max) counts
                            // down as the counter rises: at Pent_Counter_Max it is 0, at half it
                            // is 3, and at 0 it is 6. While the counter is above zero, the sprite
                            // stays still. At zero, it shows texture 6 with a random offset of
                            // about 5 px on each axis.
                            if (Boss.Pent_Counter > 0)
                                spriteBatch.Draw(image_skull[(int)MathHelper.Lerp(6, 0, Boss.Pent_Counter / Boss.Pent_Counter_Max)], Boss.Pent_Position, null, Color.White, 0.0f,
                                    new Vector2(image_skull[(int)MathHelper.Lerp(6, 0, Boss.Pent_Counter / Boss.Pent_Counter_Max)].Width / 2, image_skull[(int)MathHelper.Lerp(6, 0, Boss.Pent_Counter / Boss.Pent_Counter_Max)].Height / 2),
                                    1.0f, SpriteEffects.FlipHorizontally, 0.0f);
                            else
                                spriteBatch.Draw(image_skull[(int)MathHelper.Lerp(6, 0, Boss.Pent_Counter / Boss.Pent_Counter_Max)], Boss.Pent_Position + new Vector2(MyMath.GetRandomInteger(-5, 5), MyMath.GetRandomInteger(-5, 5)), null, Color.White, 0.0f,
                                    new Vector2(image_skull[(int)MathHelper.Lerp(6, 0, Boss.Pent_Counter / Boss.Pent_Counter_Max)].Width / 2, image_skull[(int)MathHelper.Lerp(6, 0, Boss.Pent_Counter / Boss.Pent_Counter_Max)].Height / 2),
                                    1.0f, SpriteEffects.FlipHorizontally, 0.0f);
                        }
                    }
                    else if (Boss.Action == action.Attack_Special_4)
                    {
                        // Head
                        spriteBatch.Draw(image_skull[97], Boss.Position, null, Color.White, 0.0f, new Vector2(image_skull[97].Width / 2, image_skull[97].Height / 2), 1.0f, SpriteEffects.None, 0.0f);

                        // The head is drawn first, then a random texture from 57 to 61 is centred
                        // 40 px above Position on each call. Its origin uses two more random picks
                        // from the same range.
                        spriteBatch.Draw(image_skull[MyMath.GetRandomInteger(57, 61)], new Vector2(Boss.Position.X, Boss.Position.Y - 40), null, Color.White, 0.0f,
                            new Vector2(image_skull[MyMath.GetRandomInteger(57, 61)].Width / 2, image_skull[MyMath.GetRandomInteger(57, 61)].Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                    }

                    // The dying fade is the same as the Ghost's. Frame 0 is opaque and Frame 21 is
                    // transparent, for example 0.5 alpha at Frame 10.5.
                    if (Boss.Action == action.Dying)
                    {
                        spriteBatch.Draw(image_skull[97], Boss.Position, null, Color.White * MathHelper.Lerp(1.0f, 0.0f, Boss.Frame / 21f), 0.0f, new Vector2(image_skull[97].Width / 2, image_skull[97].Height / 2), 1.0f, Boss.Facing, 0.0f);

                        // The overlay texture counts up from 18 by Frame and sits 95 px above
                        // Position. Its 52 px horizontal offset flips with Facing, so it stays on
                        // the same side of the mirrored head.
                        if (Boss.Facing == SpriteEffects.None)
                            spriteBatch.Draw(image_skull[18 + Boss.Frame], Boss.Position + new Vector2(52, -95), null, Color.White, 0.0f, new Vector2(image_skull[18].Width / 2, image_skull[18].Height / 2), 1.0f, Boss.Facing, 0.0f);
                        else
                            spriteBatch.Draw(image_skull[18 + Boss.Frame], Boss.Position + new Vector2(-52, -95), null, Color.White, 0.0f, new Vector2(image_skull[18].Width / 2, image_skull[18].Height / 2), 1.0f, Boss.Facing, 0.0f);
                    }
                }
            }
        }

        #endregion Draw_Boss
    }
}
