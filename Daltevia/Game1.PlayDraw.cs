/*
 * Renders the play screen each frame and keeps a fading trail of past sprites. Play_Draw first
 * builds that trail by swapping between two render targets. It draws the previous trail shifted
 * sideways, adds fresh Draw_ALL output on frames where Draw_Counter is zero, then copies the
 * result into the second target for the next frame. It then composites the scrolling background,
 * Pic_Draw, the trail at half opacity, the lighten layer and the Stage-gated HUD, title, fades,
 * ending pictures and pause menu, each drawn over the ones before it. Draw_ALL calls the
 * per-object draw methods in a fixed back-to-front order and serves both the trail and the live
 * frame. Play_Draw needs the caller's spriteBatch to be begun on entry, because it ends that batch
 * first. It leaves a new batch open at the end for the caller to close.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Daltevia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draw
        /// </summary>
        private void Play_Draw()
        {
            //draw to render target-------------------------------------------------
            //erase layer upper 
            spriteBatch.End();
            // The caller's batch is ended before the switch, so sprites it had already queued go
            // to the back buffer. Everything queued next lands in renderTarget.
            GraphicsDevice.SetRenderTarget(renderTarget);
            // Clearing to transparent keeps alpha at zero wherever nothing is drawn, so the
            // half-opacity overlay later darkens only pixels that hold trail content.
            GraphicsDevice.Clear(Color.Transparent);
            spriteBatch.Begin();

            // Last frame's trail is redrawn offset by -Back_Speed while unpaused, so older marks
            // shift a step each frame until they leave the screen. While paused the layer is
            // redrawn in place and stays still.
            if (!Pause) spriteBatch.Draw(image_erase_layer_2, new Vector2(-Back_Speed, 0), Color.White);
            else spriteBatch.Draw(image_erase_layer_2, new Vector2(0, 0), Color.White);

            // New sprites are stamped into the trail only on frames where Draw_Counter is zero. On
            // other frames the trail just carries over with its shift.
            if (Draw_Counter == 0) Draw_ALL();

            // Ending the batch flushes its draws into renderTarget before the target is unbound.
            spriteBatch.End();
            GraphicsDevice.SetRenderTarget(null);
            // RenderTarget2D is a reference type, so image_erase_layer now points at renderTarget
            // itself. This same surface is the source for the copy below and for the half-opacity
            // overlay later in this frame.
            image_erase_layer = renderTarget;

            //erase layer lower
            spriteBatch.Begin();
            spriteBatch.End();
            // The trail is copied into a second target because renderTarget is cleared at the
            // start of the next frame. The first draw of this method reads last frame's result
            // from image_erase_layer_2 instead.
            GraphicsDevice.SetRenderTarget(renderTarget_2);
            // renderTarget_2 is wiped before the copy, so none of its old content mixes with the
            // new trail.
            GraphicsDevice.Clear(Color.Transparent);

            spriteBatch.Begin();
            // The full trail is copied at the origin with no offset. All shifting happens in the
            // first pass.
            spriteBatch.Draw(image_erase_layer, new Vector2(0, 0), Color.White);
            spriteBatch.End();

            // Unbinding returns drawing to the back buffer for the visible frame that follows.
            GraphicsDevice.SetRenderTarget(null);
            // Like image_erase_layer above, this holds a reference to renderTarget_2, which the
            // first draw of this method reads on the next frame.
            image_erase_layer_2 = renderTarget_2;

            ////draw to working frame-------------------------------------------------
            spriteBatch.Begin();

            //background picture
            if (!Back_Switch)
            {
                // The second tile is placed exactly 1280 pixels right of the first, so as Back_X
                // changes the two images scroll together as one strip. For example, Back_X = -300
                // puts them at -300 and 980.
                spriteBatch.Draw(image_back0, new Vector2(Back_X, 0), Color.White);
                spriteBatch.Draw(image_back1, new Vector2(Back_X + 1280, 0), Color.White);
            }
            else
            {
                // With Back_Switch set the two images trade places, so image_back1 leads and
                // image_back0 follows at +1280.
                spriteBatch.Draw(image_back1, new Vector2(Back_X, 0), Color.White);
                spriteBatch.Draw(image_back0, new Vector2(Back_X + 1280, 0), Color.White);
            }

            // Pic_Draw runs after the background and before the trail overlay, so the half-opacity
            // trail drawn next darkens its output as well.
            Pic_Draw();

            //top layer black fade
            spriteBatch.Draw(image_erase_layer, new Vector2(0, 0), Color.White * 0.5f);

            //top layer lighten
            spriteBatch.Draw(image_back_t, new Vector2(Back_X, 0), Color.White);
            // The lighten layer uses the same Back_X and +1280 offset as the background, so it
            // scrolls in step with it.
            spriteBatch.Draw(image_back_t, new Vector2(Back_X + 1280, 0), Color.White);

            //scene change black (darken all above)
            if (Stage >= 126)
                spriteBatch.Draw(image_box, new Rectangle(0, 0, 1280, 720), Color.Black * MathHelper.Lerp(1, 0, End_Fade / End_Fade_Max));

            //game information-----------------------------------------------------
            //instruction picture
            Help_Draw();

            // This second Draw_ALL draws the live objects at full opacity on top of the trail and
            // after Help_Draw. On frames where Draw_Counter is zero, Draw_ALL therefore runs
            // twice: once into the trail and once here.
            Draw_ALL();

            //life and weapon information
            if (Stage > 18 && Stage < 120)
            {
                //lifebar
                spriteBatch.Draw(image_box, new Rectangle(128, 72, 250, 26), Color.Black);
                // Bar width is Lerp(0, 250, Girl.Life) and the colour blends from red toward green
                // by the same amount. A Life of 0.5 gives a 125-pixel bar halfway between the two
                // colours, and a Life of 1 fills all 250 pixels in green.
                spriteBatch.Draw(image_box, new Rectangle(128, 72, (int)MathHelper.Lerp(0, 250, Girl.Life), 26), Color.Lerp(Color.Red, new Color(0, 255, 0), Girl.Life));
                // The glass overlay is centred at (253, 85), which is the middle of the 250x26 bar
                // at (128, 72): 128 + 125 and 72 + 13.
                spriteBatch.Draw(image_glass, new Vector2(253, 85), null, Color.White, 0f, new Vector2(image_glass.Width / 2, image_glass.Height / 2), 1f, SpriteEffects.None, 0);

                //weapon lile bar
                if (Stage > 84)
                {
                    // From Stage 85 a second 10-pixel bar sits just under the life bar. This
                    // pushes the name text down from y = 105 to y = 120.
                    spriteBatch.Draw(image_box, new Rectangle(128, 105, 250, 10), Color.Black);

                    // The gauge is red while Heal is below 1 and turns yellow from 1 upward, so a
                    // full gauge stands out.
                    if (Girl.Heal < 1) spriteBatch.Draw(image_box, new Rectangle(128, 105, (int)MathHelper.Lerp(0, 250, Girl.Heal), 10), Color.Red);
                    else spriteBatch.Draw(image_box, new Rectangle(128, 105, (int)MathHelper.Lerp(0, 250, Girl.Heal), 10), Color.Yellow);

                    // The frame is centred on the 10-pixel bar, at 253 across and 105 + 5 down.
                    spriteBatch.Draw(image_heal_frame, new Vector2(253, 110), null, Color.White, 0f, new Vector2(image_heal_frame.Width / 2, image_heal_frame.Height / 2), 1f, SpriteEffects.None, 0);

                    // The name sits below the weapon bar here. In the else branch, with no weapon
                    // bar, it takes the bar's place at y = 105.
                    spriteBatch.DrawString(Font2, "Daltevia", new Vector2(128, 120), Color.White);
                }
                else spriteBatch.DrawString(Font2, "Daltevia", new Vector2(128, 105), Color.White);


            }

            if (Enemy.Active)
            {
                // The enemy bar uses the same 250x26 layout at Life_Bar_X. Its glass is offset by
                // +125 to sit at the bar's centre.
                spriteBatch.Draw(image_box, new Rectangle((int)Life_Bar_X, 72, 250, 26), Color.Black);
                spriteBatch.Draw(image_box, new Rectangle((int)Life_Bar_X, 72, (int)MathHelper.Lerp(0, 250, Enemy.Life), 26), Color.Lerp(Color.Red, new Color(0, 255, 0), Enemy.Life));
                spriteBatch.Draw(image_glass, new Vector2(Life_Bar_X + 125, 85), null, Color.White, 0f, new Vector2(image_glass.Width / 2, image_glass.Height / 2), 1f, SpriteEffects.None, 0);

                //enemy name tage
                spriteBatch.DrawString(Font2, "Demon", new Vector2(Life_Bar_X, 105), new Color(128, 0, 0));
            }

            // The enemy and boss bars share the same rectangle at Life_Bar_X. If both are active,
            // the boss bar is drawn later and covers the enemy's.
            if (Boss.Active)
            {
                // A Ghost boss shows no bar or name until Stage 75. Every other boss type shows
                // them whenever the boss is active.
                if (Boss.Type != boss_type.Ghost || Stage >= 75)
                {
                    // Width and colour follow Boss.Life the same way as the player bar, so a Life
                    // of 0.5 fills 125 pixels.
                    spriteBatch.Draw(image_box, new Rectangle((int)Life_Bar_X, 72, 250, 26), Color.Black);
                    spriteBatch.Draw(image_box, new Rectangle((int)Life_Bar_X, 72, (int)MathHelper.Lerp(0, 250, Boss.Life), 26), Color.Lerp(Color.Red, new Color(0, 255, 0), Boss.Life));
                    spriteBatch.Draw(image_glass, new Vector2(Life_Bar_X + 125, 85), null, Color.White, 0f, new Vector2(image_glass.Width / 2, image_glass.Height / 2), 1f, SpriteEffects.None, 0);

                    //boss name tages
                    if (Boss.Type == boss_type.Slut) spriteBatch.DrawString(Font2, "Mary Minor", new Vector2(Life_Bar_X, 105), new Color(128, 0, 0));
                    // The boss types are distinct, so at most one of these tags is drawn. All use
                    // the same dark red as the enemy tag.
                    if (Boss.Type == boss_type.Teacher) spriteBatch.DrawString(Font2, "Karen Odell", new Vector2(Life_Bar_X, 105), new Color(128, 0, 0));
                    if (Boss.Type == boss_type.Cop) spriteBatch.DrawString(Font2, "Lisa Neely", new Vector2(Life_Bar_X, 105), new Color(128, 0, 0));
                    if (Boss.Type == boss_type.Skull) spriteBatch.DrawString(Font2, "Doctor Winters", new Vector2(Life_Bar_X, 105), new Color(128, 0, 0));
                    if (Boss.Type == boss_type.Ghost) spriteBatch.DrawString(Font2, "Ghost", new Vector2(Life_Bar_X, 105), new Color(128, 0, 0));
                }
            }

            //begin & colleted title name
            if (Stage == 17 || Stage == 125)
            {
                // Title_Stage 0 fades the title in with alpha Lerp(0, 1, Title_Fade / 60),
                // reaching full opacity when Title_Fade is 60.
                if (Title_Stage == 0) spriteBatch.Draw(image_title_name, new Vector2(640, 360), null, Color.White * MathHelper.Lerp(0, 1, Title_Fade / 60), 0f, new Vector2(image_title_name.Width / 2, image_title_name.Height / 2), 1f, SpriteEffects.None, 0);
                // Title_Stage 1 holds the title fully opaque and white.
                if (Title_Stage == 1) spriteBatch.Draw(image_title_name, new Vector2(640, 360), null, Color.White, 0f, new Vector2(image_title_name.Width / 2, image_title_name.Height / 2), 1f, SpriteEffects.None, 0);
                // Title_Stage 2 tints the title toward dark red and fades it out by the same
                // ratio. At a Title_Fade of 60 it is fully transparent.
                if (Title_Stage == 2) spriteBatch.Draw(image_title_name, new Vector2(640, 360), null, Color.Lerp(Color.White, new Color(128, 0, 0), Title_Fade / 60) * MathHelper.Lerp(1, 0, Title_Fade / 60), 0f, new Vector2(image_title_name.Width / 2, image_title_name.Height / 2), 1f, SpriteEffects.None, 0);
            }

            //big head dying, white fade
            if (Boss.Active && Boss.Type == boss_type.Skull && Boss.Action == action.Dying)
                spriteBatch.Draw(image_box, new Rectangle(0, 0, 1280, 720), Color.White * MathHelper.Lerp(1, 0, Boss_White / Boss_White_Max));

            //ending white fade
            if (Stage >= 115 && !Boss.Active)
                spriteBatch.Draw(image_box, new Rectangle(0, 0, 1280, 720), Color.White * MathHelper.Lerp(1, 0, Boss_White / Boss_White_Max));

            //you died
            if (Girl.Death_Stage > 0)
                spriteBatch.Draw(image_you_died, new Vector2(640, 360), null, Color.White * MathHelper.Lerp(0, 1, Girl.Death_Fade / Girl.Death_Fade_Max), 0f, new Vector2(image_you_died.Width / 2, image_you_died.Height / 2), 1f, SpriteEffects.None, 0);

            //you died contimue
            if (Continue_Counter > 0)
                spriteBatch.Draw(image_continue, new Vector2(640, 360), null, Color.White * MathHelper.Lerp(0, 1, Continue_Counter / Continue_Counter_Max), 0f, new Vector2(image_continue.Width / 2, image_continue.Height / 2), 1f, SpriteEffects.None, 0);

            //game intro
            if (Stage < 16)
                spriteBatch.Draw(image_help_intro, new Vector2(1152 - image_help_intro.Width / 2, 648 - image_help_intro.Height / 2), null, Color.White, 0f, new Vector2(image_help_intro.Width / 2, image_help_intro.Height / 2), 1f, SpriteEffects.None, 0);

            //ending pic
            if (Stage == 127)
            {
                // Each ending picture goes through three stages on Ending_Stage: 0 fades in, 1
                // holds, 2 fades out over Ending_Fade / 60. These pictures are anchored by their
                // top-left corner at (128, 72).
                if (Ending_Stage == 0) spriteBatch.Draw(image_end[0], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(0, 1, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                if (Ending_Stage == 1) spriteBatch.Draw(image_end[0], new Vector2(128, 72), null, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                if (Ending_Stage == 2) spriteBatch.Draw(image_end[0], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(1, 0, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }

            if (Stage == 128)
            {
                // Ending_Split chooses which of two pictures Stage 128 shows: image_end[1] when it
                // is zero, otherwise image_end[2].
                if (Ending_Split == 0)
                {
                    if (Ending_Stage == 0) spriteBatch.Draw(image_end[1], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(0, 1, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 1) spriteBatch.Draw(image_end[1], new Vector2(128, 72), null, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 2) spriteBatch.Draw(image_end[1], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(1, 0, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                }
                else
                {
                    if (Ending_Stage == 0) spriteBatch.Draw(image_end[2], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(0, 1, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 1) spriteBatch.Draw(image_end[2], new Vector2(128, 72), null, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 2) spriteBatch.Draw(image_end[2], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(1, 0, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                }
            }

            if (Stage == 129)
            {
                // The same split applies at Stage 129: image_end[3] when Ending_Split is zero,
                // otherwise image_end[4].
                if (Ending_Split == 0)
                {
                    if (Ending_Stage == 0) spriteBatch.Draw(image_end[3], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(0, 1, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 1) spriteBatch.Draw(image_end[3], new Vector2(128, 72), null, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 2) spriteBatch.Draw(image_end[3], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(1, 0, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                }
                else
                {
                    if (Ending_Stage == 0) spriteBatch.Draw(image_end[4], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(0, 1, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 1) spriteBatch.Draw(image_end[4], new Vector2(128, 72), null, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                    if (Ending_Stage == 2) spriteBatch.Draw(image_end[4], new Vector2(128, 72), null, Color.White * MathHelper.Lerp(1, 0, Ending_Fade / 60), 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                }
            }

            if (Stage == 130)
            {
                // Unlike the earlier ending pictures, image_end[5] is centred on the screen
                // through its origin at half its width and height.
                if (Ending_Stage == 0) spriteBatch.Draw(image_end[5], new Vector2(640, 360), null, Color.White * MathHelper.Lerp(0, 1, Ending_Fade / 60), 0f, new Vector2(image_end[5].Width / 2, image_end[5].Height / 2), 1f, SpriteEffects.None, 0);
                if (Ending_Stage == 1) spriteBatch.Draw(image_end[5], new Vector2(640, 360), null, Color.White, 0f, new Vector2(image_end[5].Width / 2, image_end[5].Height / 2), 1f, SpriteEffects.None, 0);
                if (Ending_Stage == 2) spriteBatch.Draw(image_end[5], new Vector2(640, 360), null, Color.White * MathHelper.Lerp(1, 0, Ending_Fade / 60), 0f, new Vector2(image_end[5].Width / 2, image_end[5].Height / 2), 1f, SpriteEffects.None, 0);
            }

            ////pause------------------------------------------------------------------
            if (Pause && !Guide_Paused)
            {
                // The pause panel is centred on (640, 360) by subtracting half its size. The whole
                // menu is skipped when Guide_Paused is set.
                spriteBatch.Draw(image_mirovia_bar, new Vector2(640 - image_mirovia_bar.Width / 2, 360 - image_mirovia_bar.Height / 2), Color.White);
                // "PAUSE" is drawn only while Pause_Counter is below 15. It is centred across the
                // screen and placed vertically from half the height of "0", plus 2 pixels.
                if (Pause_Counter < 15)
                    spriteBatch.DrawString(Font, "PAUSE", new Vector2(640 - Font.MeasureString("PAUSE").X / 2, 360 - Font.MeasureString("0").Y / 2 + 2), Color.Yellow);

                // The B button icon is right-aligned so its right edge sits at 1280 - 128 = 1152.
                spriteBatch.Draw(image_control_b, new Vector2(1280 - 128 - image_control_b.Width, 360 - image_control_b.Height / 2), Color.White);
                // The label ends 5 pixels left of the icon: x = 1152 - iconWidth - 5 - textWidth.
                spriteBatch.DrawString(Font, "RETURN TO GAME", new Vector2(1280 - 128 - image_control_b.Width - 5 - Font.MeasureString("RETURN TO GAME").X, 360 - Font.MeasureString("0").Y / 2 + 2), Color.White);

                // The Back button icon starts at the left margin x = 128 and is centred vertically
                // on 360.
                spriteBatch.Draw(image_control_back, new Vector2(128, 360 + (-image_control_back.Height / 2)), Color.White);
                // The quit label starts 5 pixels right of the icon and uses the same vertical
                // placement as the other labels.
                spriteBatch.DrawString(Font, "QUIT GAME", new Vector2(128 + image_control_back.Width + 5, 360 + (-Font.MeasureString("0").Y / 2) + 2), Color.White);
            }

            ////finish-----------------------------------------------------------------
        }

        /// <summary>
        /// Draw All
        /// </summary>
        private void Draw_ALL()
        {
            //background splat mask layer
            Splat_Draw_Back();

            //demon
            Enemy_Draw();

            //small heads
            Boss_Draw();

            //big head new
            Head_Draw();

            //girl
            if (Stage < 127) Girl_Draw();

            //girl weapon knife
            if (Stage == 33 && Girl.Weapon != weapon.Knife) spriteBatch.Draw(image_knife, Girl.Knife_Position, null, Color.White, 0f, new Vector2(image_knife.Width / 2, image_knife.Height), 1f, SpriteEffects.None, 0);

            //boss skull throw ball
            Fireball_Draw();

            //girl spikes
            Spikes_Draw();

            //demon bullet
            Bullet_Draw();

            //jaws
            Jaws_Draw();

            //boss headless gun
            Blue_Fire_Draw();

            //pit
            Pit_Draw();

            //slut mist
            Mist_Draw();

            //boss skull 
            Jump_Draw();

            //splat up, normal fade
            Splat_Draw_Front();

            //girl dropping blood
            Blood_Draw();

            //girl throw blood
            Blood_Throw_Draw();

            //life items
            Life_Draw();
        }

    }
}
