/*
 * Picks one body sprite for the girl from the image_girl array each frame and queues it on
 * spriteBatch. The choice follows a fixed priority of states: the alternate death, beating an
 * enemy, being beaten, and otherwise the weapon she holds combined with her action, attack stage
 * and animation frame. Girl_Draw only reads Girl, Enemy and Jump_Height and writes none of them,
 * so the per-frame update must have set Frame, Action, Death_Stage and the rest before drawing.
 * Every sprite is anchored at its bottom centre, so Girl.Position marks her feet. While she heals,
 * four rotating spotlight beams are drawn over the body sprite.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;

namespace Daltevia
{
    public partial class Game1 : Game
    {

        /// <summary>
        /// Must run between spriteBatch.Begin and End, as any SpriteBatch.Draw does. The outer
        /// if/else-if chain makes the states exclusive: Alt_Death wins over Is_Beating, which wins
        /// over Is_Being_Beaten, and weapon and action matter only when none of these holds. At
        /// most one body sprite is drawn per call. A combination that no branch matches, such as a
        /// Frame value no test lists, draws nothing that frame rather than falling back to another
        /// image.
        /// </summary>
        private void Girl_Draw()
        {
            // Alternate death uses a block of sprites starting at index 96 and offset by
            // Girl.Frame, so Frame 0 draws 96 and Frame 2 draws 98. The array must hold an entry
            // for every Frame value that reaches this branch.
            if (Girl.Alt_Death)
            {
                // The origin (Width / 2, Height) uses integer division, so a 33-pixel-wide sprite
                // pivots at x = 16. Putting the bottom centre at Position keeps sprites of
                // different sizes standing on the same spot. At Death_Stage 0 the colour is
                // unchanged. At any later stage Lerp(0, 1, t) equals t, so the colour, alpha
                // included, is multiplied by Death_Fade / Death_Fade_Max: a ratio of 0.5 draws her
                // at half strength and 0 makes her invisible.
                if (Girl.Death_Stage == 0) spriteBatch.Draw(image_girl[96 + Girl.Frame], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[96 + Girl.Frame].Width / 2, image_girl[96 + Girl.Frame].Height), 1.0f, Girl.Facing, 0.0f);
                else spriteBatch.Draw(image_girl[96 + Girl.Frame], Girl.Position, null, Girl.Colour * MathHelper.Lerp(0.0f, 1.0f, Girl.Death_Fade / Girl.Death_Fade_Max), 0.0f, new Vector2(image_girl[96 + Girl.Frame].Width / 2, image_girl[96 + Girl.Frame].Height), 1.0f, Girl.Facing, 0.0f);
            }
            else if (Girl.Is_Beating)
            {
                // While beating, sprites are flipped with Enemy.Facing instead of Girl.Facing, so
                // her pose lines up with the enemy she is on. Goblin and Head are separate ifs,
                // but Enemy.Demon holds one value, so at most one runs. For any other demon no
                // sprite is drawn.
                if (Enemy.Demon == demon.Goblin)
                {
                    // Enemy Death_Stage 1 chooses a pose by Enemy.Beat_Up; any other stage falls
                    // to the else below.
                    if (Enemy.Death_Stage == 1)
                    {
                        // Girl.Beat_Type picks between two sprite sets: 0 uses 94, 93 and 95, and
                        // any other value uses 91, 90 and 92. Beat_Up true gives 94 or 91.
                        if (Enemy.Beat_Up)
                        {
                            if (Girl.Beat_Type == 0) spriteBatch.Draw(image_girl[94], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[94].Width / 2, image_girl[94].Height), 1.0f, Enemy.Facing, 0.0f);
                            else spriteBatch.Draw(image_girl[91], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[91].Width / 2, image_girl[91].Height), 1.0f, Enemy.Facing, 0.0f);
                        }
                        else
                        {
                            // Beat_Up false gives 93 or 90.
                            if (Girl.Beat_Type == 0) spriteBatch.Draw(image_girl[93], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[93].Width / 2, image_girl[93].Height), 1.0f, Enemy.Facing, 0.0f);
                            else spriteBatch.Draw(image_girl[90], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[90].Width / 2, image_girl[90].Height), 1.0f, Enemy.Facing, 0.0f);
                        }
                    }
                    else
                    {
                        // For Beat_Type 0 the position gets a fresh random offset on each axis
                        // from MyMath.GetRandomInteger every frame, so the sprite shakes in place.
                        // Any other Beat_Type draws 92 without the shake.
                        if (Girl.Beat_Type == 0) spriteBatch.Draw(image_girl[95], Girl.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Girl.Colour, 0.0f, new Vector2(image_girl[95].Width / 2, image_girl[95].Height), 1.0f, Enemy.Facing, 0.0f);
                        else spriteBatch.Draw(image_girl[92], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[92].Width / 2, image_girl[92].Height), 1.0f, Enemy.Facing, 0.0f);
                    }
                }
                // Head poses follow Enemy.Facing, except the waiting sprite 108, which keeps
                // Girl.Facing.
                if (Enemy.Demon == demon.Head)
                {
                    if (Enemy.Death_Stage == 1)
                    {
                        // While Girl.Delay is above 0, sprite 108 is held whatever Beat_Up says.
                        // Once Delay reaches 0 or below, Enemy.Beat_Up decides between 106 and
                        // 107.
                        if (Girl.Delay > 0) spriteBatch.Draw(image_girl[108], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[108].Width / 2, image_girl[108].Height), 1.0f, Girl.Facing, 0.0f);
                        else
                        {
                            // Sprite 107 is drawn 20 pixels below Position (screen Y grows
                            // downward), both here and in the other-stage branch, so its bottom
                            // edge sits under her usual feet line.
                            if (Enemy.Beat_Up) spriteBatch.Draw(image_girl[106], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[106].Width / 2, image_girl[106].Height), 1.0f, Enemy.Facing, 0.0f);
                            else spriteBatch.Draw(image_girl[107], Girl.Position + new Vector2(0, 20), null, Girl.Colour, 0.0f, new Vector2(image_girl[107].Width / 2, image_girl[107].Height), 1.0f, Enemy.Facing, 0.0f);
                        }
                    }
                    else spriteBatch.Draw(image_girl[107], Girl.Position + new Vector2(0, 20), null, Girl.Colour, 0.0f, new Vector2(image_girl[107].Width / 2, image_girl[107].Height), 1.0f, Enemy.Facing, 0.0f);
                }
            }
            else if (Girl.Is_Being_Beaten)
            {
                // Being beaten has three stages. Stage 0 alternates two sprites by Frame, stage 1
                // picks by Girl.Beat_Up, and any other value draws sprite 89 faded by Death_Fade /
                // Death_Fade_Max, the same way as the alternate death.
                if (Girl.Death_Stage == 0)
                {
                    // Only Frame 0 gives 36; every other Frame value, not just 1, gives 37.
                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[36], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[36].Width / 2, image_girl[36].Height), 1.0f, Girl.Facing, 0.0f);
                    else spriteBatch.Draw(image_girl[37], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[37].Width / 2, image_girl[37].Height), 1.0f, Girl.Facing, 0.0f);
                }
                else if (Girl.Death_Stage == 1)
                {
                    // This reads Girl.Beat_Up, not the Enemy.Beat_Up used in the beating branch.
                    if (Girl.Beat_Up) spriteBatch.Draw(image_girl[39], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[39].Width / 2, image_girl[39].Height), 1.0f, Girl.Facing, 0.0f);
                    else spriteBatch.Draw(image_girl[38], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[38].Width / 2, image_girl[38].Height), 1.0f, Girl.Facing, 0.0f);
                }
                else spriteBatch.Draw(image_girl[89], Girl.Position, null, Girl.Colour * MathHelper.Lerp(0.0f, 1.0f, Girl.Death_Fade / Girl.Death_Fade_Max), 0.0f, new Vector2(image_girl[89].Width / 2, image_girl[89].Height), 1.0f, Girl.Facing, 0.0f);
            }
            else
            {
                // In normal play Girl.Weapon picks one of three sprite sets (None, Claw, Knife),
                // which are laid out alike. A weapon value outside these three draws no body
                // sprite. The unarmed set has no Attacking or Healing branch, so those actions
                // draw no body while she is unarmed.
                if (Girl.Weapon == weapon.None)
                {
                    // A positive Hit_Counter overrides every action with that weapon's single hit
                    // sprite: 12 unarmed, 40 with the claw, 73 with the knife.
                    if (Girl.Hit_Counter > 0) spriteBatch.Draw(image_girl[12], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[12].Width / 2, image_girl[12].Height), 1.0f, Girl.Facing, 0.0f);
                    else
                    {
                        // Any action not listed here leaves the body undrawn for the frame.
                        if (Girl.Action == action.Standing) spriteBatch.Draw(image_girl[20], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[20].Width / 2, image_girl[20].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Walking)
                        {
                            // The walk cycle has four frames but three images: frames 0 to 3 draw
                            // 16, 17, 18 and 17, so the middle pose repeats and the loop swings
                            // back and forth. These are separate ifs, so a Frame above 3 draws
                            // nothing.
                            if (Girl.Frame == 0) spriteBatch.Draw(image_girl[16], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[16].Width / 2, image_girl[16].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 1) spriteBatch.Draw(image_girl[17], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[17].Width / 2, image_girl[17].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 2) spriteBatch.Draw(image_girl[18], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[18].Width / 2, image_girl[18].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 3) spriteBatch.Draw(image_girl[17], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[17].Width / 2, image_girl[17].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                        else if (Girl.Action == action.Sliding) spriteBatch.Draw(image_girl[19], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[19].Width / 2, image_girl[19].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Jumping)
                        {
                            // Jumping has three poses chosen from Girl.Gravity. A magnitude under
                            // a quarter of Jump_Height's magnitude draws 13; otherwise a negative
                            // value draws 14 and a positive one 15. With Jump_Height -20 the
                            // cut-off is 5, so Gravity -3 gives 13, -8 gives 14 and 8 gives 15.
                            // Taking Abs on both sides makes the test work whatever sign
                            // Jump_Height has.
                            if (Math.Abs(Girl.Gravity) < Math.Abs(Jump_Height * 0.25f)) spriteBatch.Draw(image_girl[13], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[13].Width / 2, image_girl[13].Height), 1.0f, Girl.Facing, 0.0f);
                            else if (Girl.Gravity < 0.0f) spriteBatch.Draw(image_girl[14], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[14].Width / 2, image_girl[14].Height), 1.0f, Girl.Facing, 0.0f);
                            else spriteBatch.Draw(image_girl[15], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[15].Width / 2, image_girl[15].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                        else if (Girl.Action == action.Double_Jumping) spriteBatch.Draw(image_girl[11], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[11].Width / 2, image_girl[11].Height), 1.0f, Girl.Facing, 0.0f);
                    }
                }
                else if (Girl.Weapon == weapon.Claw)
                {
                    // The claw set mirrors the unarmed layout, mostly with indices 40 to 52, and
                    // adds Attacking and Healing branches.
                    if (Girl.Hit_Counter > 0) spriteBatch.Draw(image_girl[40], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[40].Width / 2, image_girl[40].Height), 1.0f, Girl.Facing, 0.0f);
                    else
                    {
                        if (Girl.Action == action.Standing) spriteBatch.Draw(image_girl[52], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[52].Width / 2, image_girl[52].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Walking)
                        {
                            // Same back-and-forth walk as unarmed: 48, 49, 50, 49.
                            if (Girl.Frame == 0) spriteBatch.Draw(image_girl[48], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[48].Width / 2, image_girl[48].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 1) spriteBatch.Draw(image_girl[49], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[49].Width / 2, image_girl[49].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 2) spriteBatch.Draw(image_girl[50], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[50].Width / 2, image_girl[50].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 3) spriteBatch.Draw(image_girl[49], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[49].Width / 2, image_girl[49].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                        else if (Girl.Action == action.Sliding) spriteBatch.Draw(image_girl[51], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[51].Width / 2, image_girl[51].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Jumping)
                        {
                            // Same Gravity thresholds as the unarmed jump, giving 41, 42 or 43.
                            if (Math.Abs(Girl.Gravity) < Math.Abs(Jump_Height * 0.25f)) spriteBatch.Draw(image_girl[41], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[41].Width / 2, image_girl[41].Height), 1.0f, Girl.Facing, 0.0f);
                            else if (Girl.Gravity < 0.0f) spriteBatch.Draw(image_girl[42], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[42].Width / 2, image_girl[42].Height), 1.0f, Girl.Facing, 0.0f);
                            else spriteBatch.Draw(image_girl[43], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[43].Width / 2, image_girl[43].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                        else if (Girl.Action == action.Double_Jumping) spriteBatch.Draw(image_girl[32], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[32].Width / 2, image_girl[32].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Attacking)
                        {
                            // Attacks use one sprite set when Position.Y is exactly 648 and a
                            // second set (indices 21 to 25) at any other height. The test is an
                            // exact float comparison, so a Y of 647.9 already counts as the other
                            // case.
                            if (Girl.Position.Y == 648)
                            {
                                // Each attack stage runs three frames that start and end on the
                                // same image: Right_Arm draws 46, 47, 46 and Left_Arm draws 44,
                                // 45, 44. A Frame above 2 draws nothing.
                                if (Girl.Attack_Stage == attack_stage.Right_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[46], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[46].Width / 2, image_girl[46].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[47], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[47].Width / 2, image_girl[47].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[46], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[46].Width / 2, image_girl[46].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Left_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[44], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[44].Width / 2, image_girl[44].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[45], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[45].Width / 2, image_girl[45].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[44], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[44].Width / 2, image_girl[44].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Final)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[46], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[46].Width / 2, image_girl[46].Height), 1.0f, Girl.Facing, 0.0f);
                                    // Final reuses the Right_Arm image 46 for frames 0 and 2. Its
                                    // middle image 33 shakes by a random offset on each drawn
                                    // frame, the same way as the goblin beat.
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[33], Girl.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Girl.Colour, 0.0f, new Vector2(image_girl[33].Width / 2, image_girl[33].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[46], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[46].Width / 2, image_girl[46].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                            }
                            else
                            {
                                // At any other height the layout is the same, with 24 and 25 for
                                // Right_Arm, 22 and 23 for Left_Arm, and 21 as the shaking Final
                                // image.
                                if (Girl.Attack_Stage == attack_stage.Right_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[24], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[24].Width / 2, image_girl[24].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[25], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[25].Width / 2, image_girl[25].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[24], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[24].Width / 2, image_girl[24].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Left_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[22], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[22].Width / 2, image_girl[22].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[23], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[23].Width / 2, image_girl[23].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[22], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[22].Width / 2, image_girl[22].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Final)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[24], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[24].Width / 2, image_girl[24].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[21], Girl.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Girl.Colour, 0.0f, new Vector2(image_girl[21].Width / 2, image_girl[21].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[24], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[24].Width / 2, image_girl[24].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                            }
                        }
                        else if (Girl.Action == action.Healing)
                        {
                            // Healing alternates 34 and 35 on Frames 0 and 1. The spotlight beams
                            // are added after the weapon blocks.
                            if (Girl.Frame == 0) spriteBatch.Draw(image_girl[34], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[34].Width / 2, image_girl[34].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 1) spriteBatch.Draw(image_girl[35], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[35].Width / 2, image_girl[35].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                    }
                }
                else if (Girl.Weapon == weapon.Knife)
                {
                    // The knife set mirrors the claw with indices 64 to 85: hit 73, standing 85,
                    // walk 81, 82, 83, 82, slide 84, and double jump 69.
                    if (Girl.Hit_Counter > 0) spriteBatch.Draw(image_girl[73], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[73].Width / 2, image_girl[73].Height), 1.0f, Girl.Facing, 0.0f);
                    else
                    {
                        if (Girl.Action == action.Standing) spriteBatch.Draw(image_girl[85], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[85].Width / 2, image_girl[85].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Walking)
                        {
                            if (Girl.Frame == 0) spriteBatch.Draw(image_girl[81], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[81].Width / 2, image_girl[81].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 1) spriteBatch.Draw(image_girl[82], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[82].Width / 2, image_girl[82].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 2) spriteBatch.Draw(image_girl[83], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[83].Width / 2, image_girl[83].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 3) spriteBatch.Draw(image_girl[82], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[82].Width / 2, image_girl[82].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                        else if (Girl.Action == action.Sliding) spriteBatch.Draw(image_girl[84], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[84].Width / 2, image_girl[84].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Jumping)
                        {
                            // Same Gravity thresholds as the other jumps, giving 74, 75 or 76.
                            if (Math.Abs(Girl.Gravity) < Math.Abs(Jump_Height * 0.25f)) spriteBatch.Draw(image_girl[74], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[74].Width / 2, image_girl[74].Height), 1.0f, Girl.Facing, 0.0f);
                            else if (Girl.Gravity < 0.0f) spriteBatch.Draw(image_girl[75], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[75].Width / 2, image_girl[75].Height), 1.0f, Girl.Facing, 0.0f);
                            else spriteBatch.Draw(image_girl[76], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[76].Width / 2, image_girl[76].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                        else if (Girl.Action == action.Double_Jumping) spriteBatch.Draw(image_girl[69], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[69].Width / 2, image_girl[69].Height), 1.0f, Girl.Facing, 0.0f);
                        else if (Girl.Action == action.Attacking)
                        {
                            // Same exact 648 test. At that height the knife uses 79 and 80 for
                            // Right_Arm, 77 and 78 for Left_Arm, and 70 as the shaking Final
                            // image.
                            if (Girl.Position.Y == 648)
                            {
                                if (Girl.Attack_Stage == attack_stage.Right_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[79], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[79].Width / 2, image_girl[79].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[80], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[80].Width / 2, image_girl[80].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[79], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[79].Width / 2, image_girl[79].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Left_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[77], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[77].Width / 2, image_girl[77].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[78], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[78].Width / 2, image_girl[78].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[77], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[77].Width / 2, image_girl[77].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Final)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[79], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[79].Width / 2, image_girl[79].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[70], Girl.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Girl.Colour, 0.0f, new Vector2(image_girl[70].Width / 2, image_girl[70].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[79], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[79].Width / 2, image_girl[79].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                            }
                            else
                            {
                                // Other heights use 67 and 68, 65 and 66, and 64 for the Final
                                // middle frame.
                                if (Girl.Attack_Stage == attack_stage.Right_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[67], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[67].Width / 2, image_girl[67].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[68], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[68].Width / 2, image_girl[68].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[67], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[67].Width / 2, image_girl[67].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Left_Arm)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[65], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[65].Width / 2, image_girl[65].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[66], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[66].Width / 2, image_girl[66].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[65], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[65].Width / 2, image_girl[65].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                                else if (Girl.Attack_Stage == attack_stage.Final)
                                {
                                    if (Girl.Frame == 0) spriteBatch.Draw(image_girl[67], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[67].Width / 2, image_girl[67].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 1) spriteBatch.Draw(image_girl[64], Girl.Position + new Vector2(MyMath.GetRandomInteger(-1, 1), MyMath.GetRandomInteger(-1, 1)), null, Girl.Colour, 0.0f, new Vector2(image_girl[64].Width / 2, image_girl[64].Height), 1.0f, Girl.Facing, 0.0f);
                                    if (Girl.Frame == 2) spriteBatch.Draw(image_girl[67], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[67].Width / 2, image_girl[67].Height), 1.0f, Girl.Facing, 0.0f);
                                }
                            }
                        }
                        else if (Girl.Action == action.Healing)
                        {
                            // Knife healing alternates 71 and 72.
                            if (Girl.Frame == 0) spriteBatch.Draw(image_girl[71], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[71].Width / 2, image_girl[71].Height), 1.0f, Girl.Facing, 0.0f);
                            if (Girl.Frame == 1) spriteBatch.Draw(image_girl[72], Girl.Position, null, Girl.Colour, 0.0f, new Vector2(image_girl[72].Width / 2, image_girl[72].Height), 1.0f, Girl.Facing, 0.0f);
                        }
                    }
                }
                // The beams sit inside the normal-play branch but outside the weapon checks. They
                // are drawn after, and so on top of, the body sprite for any weapon, including
                // none, which has no healing body sprite of its own. They never appear during the
                // death or beating states.
                if (Girl.Action == action.Healing)
                {
                    // Each beam pivots at its own bottom centre, placed half the height of
                    // image_girl[0] above her feet, so the beams fan out from mid-body. Heal_Magic
                    // / Heal_Magic_Max is mapped to 0 to 360 degrees before ToRadians, so a ratio
                    // of 0.25 turns this first beam 90 degrees.
                    spriteBatch.Draw(image_spotlight, new Vector2(Girl.Position.X, Girl.Position.Y - image_girl[0].Height / 2), null, Color.White, MathHelper.ToRadians(MathHelper.Lerp(0, 360, Girl.Heal_Magic / Girl.Heal_Magic_Max)), new Vector2(image_spotlight.Width / 2, image_spotlight.Height), 1.0f, SpriteEffects.None, 0.0f);
                    // The other three beams add 90, 180 and 270 degrees, which keeps all four a
                    // quarter turn apart as they spin. At ratio 0.25 they sit at 180, 270 and 360
                    // degrees. Color.White and SpriteEffects.None draw the texture untinted and
                    // unflipped.
                    spriteBatch.Draw(image_spotlight, new Vector2(Girl.Position.X, Girl.Position.Y - image_girl[0].Height / 2), null, Color.White, MathHelper.ToRadians(MathHelper.Lerp(0, 360, Girl.Heal_Magic / Girl.Heal_Magic_Max) + 90), new Vector2(image_spotlight.Width / 2, image_spotlight.Height), 1.0f, SpriteEffects.None, 0.0f);
                    spriteBatch.Draw(image_spotlight, new Vector2(Girl.Position.X, Girl.Position.Y - image_girl[0].Height / 2), null, Color.White, MathHelper.ToRadians(MathHelper.Lerp(0, 360, Girl.Heal_Magic / Girl.Heal_Magic_Max) + 180), new Vector2(image_spotlight.Width / 2, image_spotlight.Height), 1.0f, SpriteEffects.None, 0.0f);
                    spriteBatch.Draw(image_spotlight, new Vector2(Girl.Position.X, Girl.Position.Y - image_girl[0].Height / 2), null, Color.White, MathHelper.ToRadians(MathHelper.Lerp(0, 360, Girl.Heal_Magic / Girl.Heal_Magic_Max) + 270), new Vector2(image_spotlight.Width / 2, image_spotlight.Height), 1.0f, SpriteEffects.None, 0.0f);
                }
            }
        }
    }
}
