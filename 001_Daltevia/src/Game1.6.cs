namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws one frame of play. The trail pass runs first and renders into off-screen targets,
        /// so it has to end the batch the caller opened and reopen it on the back buffer before any
        /// of the visible scene is drawn.
        /// </summary>
        private void Play_Draw()
        {
            spriteBatch.End();
            // Each target is cleared to transparent so the trail layer composites over the
            // background, and only pixels drawn this frame or carried from the previous frame stay
            // visible.
            GraphicsDevice.SetRenderTarget(renderTarget);
            GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.Transparent);

            spriteBatch.Begin();

            // The previous trail frame is redrawn shifted left by Back_Speed so old marks scroll
            // with the background. While paused it is redrawn in place so the trail does not
            // drift.
            if (Pause == false)
                spriteBatch.Draw(image_erase_layer_2, new Microsoft.Xna.Framework.Vector2(-Back_Speed, 0), Microsoft.Xna.Framework.Color.White);
            else spriteBatch.Draw(image_erase_layer_2, Microsoft.Xna.Framework.Vector2.Zero, Microsoft.Xna.Framework.Color.White);
            // New sprites are stamped into the trail only when Draw_Counter is 0, which sets how
            // often the trail gains a fresh copy of the scene.
            if (Draw_Counter == 0) Draw_ALL();

            spriteBatch.End();
            GraphicsDevice.SetRenderTarget(null);
            // This keeps a reference to renderTarget itself, so the next frame's trail pass would
            // redraw into the same surface it is sampling. The copy into renderTarget_2 below
            // gives the next frame a separate source.
            image_erase_layer = renderTarget;

            // This empty Begin/End pair draws nothing.
            spriteBatch.Begin();
            spriteBatch.End();

            GraphicsDevice.SetRenderTarget(renderTarget_2);
            GraphicsDevice.Clear(Microsoft.Xna.Framework.Color.Transparent);
            spriteBatch.Begin();
            spriteBatch.Draw(image_erase_layer, Microsoft.Xna.Framework.Vector2.Zero, Microsoft.Xna.Framework.Color.White);
            spriteBatch.End();
            GraphicsDevice.SetRenderTarget(null);
            // image_erase_layer_2 refers to renderTarget_2, and the next frame's first pass reads
            // it as the source to shift.
            image_erase_layer_2 = renderTarget_2;
            
            spriteBatch.Begin();

            // The two background images tile side by side at 1280 px apart. Back_Switch swaps
            // which one leads, so scrolling can wrap without a seam.
            if (Back_Switch == false)
            {
                spriteBatch.Draw(image_back0, new Microsoft.Xna.Framework.Vector2(Back_X, 0), Microsoft.Xna.Framework.Color.White);
                spriteBatch.Draw(image_back1, new Microsoft.Xna.Framework.Vector2(Back_X + 1280, 0), Microsoft.Xna.Framework.Color.White);
            }
            else
            {
                spriteBatch.Draw(image_back1, new Microsoft.Xna.Framework.Vector2(Back_X, 0), Microsoft.Xna.Framework.Color.White);
                spriteBatch.Draw(image_back0, new Microsoft.Xna.Framework.Vector2(Back_X + 1280, 0), Microsoft.Xna.Framework.Color.White);
            }

            Pic_Draw();

            // The trail goes over the background and pictures but under the foreground tiles. It
            // is drawn at half alpha, so every older generation appears fainter. The trail is
            // shifted and recomposited each time it is stamped.
            spriteBatch.Draw(image_erase_layer, Microsoft.Xna.Framework.Vector2.Zero, Microsoft.Xna.Framework.Color.White * 0.5f);

            spriteBatch.Draw(image_back_t, new Microsoft.Xna.Framework.Vector2(Back_X, 0), Microsoft.Xna.Framework.Color.White);
            spriteBatch.Draw(image_back_t, new Microsoft.Xna.Framework.Vector2(Back_X + 1280, 0), Microsoft.Xna.Framework.Color.White);

            // From stage 126 on, a black screen fades out. End_Fade / End_Fade_Max moves from 0 to
            // 1, so the alpha moves from 1 to 0. End_Fade_Max must be nonzero.
            if (Stage >= 126)
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle(0, 0, 1280, 720), Microsoft.Xna.Framework.Color.Black * Microsoft.Xna.Framework.MathHelper.Lerp(1f, 0, End_Fade / End_Fade_Max));

            Help_Draw();
            
            // The scene is drawn again at full strength on top of its own faded trail.
            Draw_ALL();

            // Daltevia's bars show only between stages 19 and 119. The bar is 250 px wide and Life is
            // treated as 0..1. For example, Life 0.4 gives a 100 px bar whose colour is 40% of the
            // way from red to green.
            if (Stage > 18 && Stage < 120)
            {
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(128), (int)(72), (int)250, (int)26), Microsoft.Xna.Framework.Color.Black);
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(128), (int)(72), (int)Microsoft.Xna.Framework.MathHelper.Lerp(0, 250, Girl.Life), (int)26), Microsoft.Xna.Framework.Color.Lerp(Microsoft.Xna.Framework.Color.Red, new Microsoft.Xna.Framework.Color(0, 255, 0), Girl.Life));
                spriteBatch.Draw(image_glass, new Microsoft.Xna.Framework.Vector2(128 + 125, 72 + 13), null, Microsoft.Xna.Framework.Color.White, 0, new Microsoft.Xna.Framework.Vector2(image_glass.Width / 2, image_glass.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);

                // The heal bar appears after stage 84, and the name moves down 15 px to make room
                // for it.
                if (Stage > 84)
                {
                    spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(128), (int)(72 + 33), (int)250, (int)(10)), Microsoft.Xna.Framework.Color.Black);
                    // A full heal meter (Heal >= 1) turns the bar yellow instead of red.
                    if (Girl.Heal < 1)
                        spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(128), (int)(72 + 33), (int)Microsoft.Xna.Framework.MathHelper.Lerp(0, 250, Girl.Heal), (int)10), Microsoft.Xna.Framework.Color.Red);
                    else spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(128), (int)(72 + 33), (int)Microsoft.Xna.Framework.MathHelper.Lerp(0, 250, Girl.Heal), (int)10), Microsoft.Xna.Framework.Color.Yellow);
                    spriteBatch.Draw(image_heal_frame, new Microsoft.Xna.Framework.Vector2(128 + 125, 72 + 38), null, Microsoft.Xna.Framework.Color.White * 1, 0, new Microsoft.Xna.Framework.Vector2(image_heal_frame.Width / 2, image_heal_frame.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);

                    spriteBatch.DrawString(Font2, "Daltevia", new Microsoft.Xna.Framework.Vector2(128, 72 + 48), Microsoft.Xna.Framework.Color.White);
                }
                else spriteBatch.DrawString(Font2, "Daltevia", new Microsoft.Xna.Framework.Vector2(128, 72 + 33), Microsoft.Xna.Framework.Color.White);
            }

            // The enemy and boss bars share Life_Bar_X. If both are active in the same frame, the
            // boss bar is drawn over the enemy bar.
            if (Enemy.Active == true)
            {
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(Life_Bar_X), (int)(72), (int)250, (int)26), Microsoft.Xna.Framework.Color.Black);
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(Life_Bar_X), (int)(72), (int)Microsoft.Xna.Framework.MathHelper.Lerp(0, 250, Enemy.Life), (int)26), Microsoft.Xna.Framework.Color.Lerp(Microsoft.Xna.Framework.Color.Red, new Microsoft.Xna.Framework.Color(0, 255, 0), Enemy.Life));
                spriteBatch.Draw(image_glass, new Microsoft.Xna.Framework.Vector2(Life_Bar_X + 125, 72 + 13), null, Microsoft.Xna.Framework.Color.White, 0, new Microsoft.Xna.Framework.Vector2(image_glass.Width / 2, image_glass.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
                spriteBatch.DrawString(Font2, "Demon", new Microsoft.Xna.Framework.Vector2(Life_Bar_X, 72 + 33), new Microsoft.Xna.Framework.Color(128, 0, 0));
            }

            if (Boss.Active == true)
            {
                // The ghost boss's bar and name stay hidden until stage 75. Other bosses show
                // theirs whenever they are active.
                if (Boss.Type != boss_type.Ghost || Stage >= 75)
                {
                    spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(Life_Bar_X), (int)(72), (int)250, (int)26), Microsoft.Xna.Framework.Color.Black);
                    spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle((int)(Life_Bar_X), (int)(72), (int)Microsoft.Xna.Framework.MathHelper.Lerp(0, 250, Boss.Life), (int)26), Microsoft.Xna.Framework.Color.Lerp(Microsoft.Xna.Framework.Color.Red, new Microsoft.Xna.Framework.Color(0, 255, 0), Boss.Life));
                    spriteBatch.Draw(image_glass, new Microsoft.Xna.Framework.Vector2(Life_Bar_X + 125, 72 + 13), null, Microsoft.Xna.Framework.Color.White, 0, new Microsoft.Xna.Framework.Vector2(image_glass.Width / 2, image_glass.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);

                    if (Boss.Type == boss_type.Slut)
                        spriteBatch.DrawString(Font2, "Mary Minor", new Microsoft.Xna.Framework.Vector2(Life_Bar_X, 72 + 33), new Microsoft.Xna.Framework.Color(128, 0, 0));
                    if (Boss.Type == boss_type.Teacher)
                        spriteBatch.DrawString(Font2, "Karen Odell", new Microsoft.Xna.Framework.Vector2(Life_Bar_X, 72 + 33), new Microsoft.Xna.Framework.Color(128, 0, 0));
                    if (Boss.Type == boss_type.Cop)
                        spriteBatch.DrawString(Font2, "Lisa Neely", new Microsoft.Xna.Framework.Vector2(Life_Bar_X, 72 + 33), new Microsoft.Xna.Framework.Color(128, 0, 0));
                    if (Boss.Type == boss_type.Skull)
                        spriteBatch.DrawString(Font2, "Doctor Winters", new Microsoft.Xna.Framework.Vector2(Life_Bar_X, 72 + 33), new Microsoft.Xna.Framework.Color(128, 0, 0));
                    if (Boss.Type == boss_type.Ghost)
                        spriteBatch.DrawString(Font2, "Ghost", new Microsoft.Xna.Framework.Vector2(Life_Bar_X, 72 + 33), new Microsoft.Xna.Framework.Color(128, 0, 0));
                }
            }

            if (Stage == 17 || Stage == 125)
            {
                // Title_Stage 0 fades the title in over 60 ticks, 1 holds it, and 2 tints it
                // toward dark red while fading it out. Title_Fade is assumed to be a float;
                // integer division would jump straight from 0 to 1.
                if (Title_Stage == 0) 
                    spriteBatch.Draw(image_title_name, new Microsoft.Xna.Framework.Vector2(640, 360), null, Microsoft.Xna.Framework.Color.White * Microsoft.Xna.Framework.MathHelper.Lerp(0, 1, Title_Fade / 60), 0, new Microsoft.Xna.Framework.Vector2(image_title_name.Width / 2, image_title_name.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
                if (Title_Stage == 1) 
                    spriteBatch.Draw(image_title_name, new Microsoft.Xna.Framework.Vector2(640, 360), null, Microsoft.Xna.Framework.Color.White, 0, new Microsoft.Xna.Framework.Vector2(image_title_name.Width / 2, image_title_name.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
                if (Title_Stage == 2) 
                    spriteBatch.Draw(image_title_name, new Microsoft.Xna.Framework.Vector2(640, 360), null, Microsoft.Xna.Framework.Color.Lerp(Microsoft.Xna.Framework.Color.White, new Microsoft.Xna.Framework.Color(128, 0, 0), Title_Fade / 60) * Microsoft.Xna.Framework.MathHelper.Lerp(1, 0, Title_Fade / 60), 0, new Microsoft.Xna.Framework.Vector2(image_title_name.Width / 2, image_title_name.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
            }

            // While the Skull boss is dying, a white flash covers the screen and fades as
            // Boss_White approaches Boss_White_Max.
            if (Boss.Active == true && Boss.Type == boss_type.Skull && Boss.Action == action.Dying)
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle(0, 0, 1280, 720), Microsoft.Xna.Framework.Color.White * Microsoft.Xna.Framework.MathHelper.Lerp(1, 0, Boss_White / Boss_White_Max));
            // From stage 115 with no boss active, the white flash uses the same Boss_White
            // counter.
            if (Stage >= 115 && !Boss.Active)
                spriteBatch.Draw(image_box, new Microsoft.Xna.Framework.Rectangle(0, 0, 1280, 720), Microsoft.Xna.Framework.Color.White * Microsoft.Xna.Framework.MathHelper.Lerp(1, 0, Boss_White / Boss_White_Max));

            if (Girl.Death_Stage > 0)
                spriteBatch.Draw(image_you_died, new Microsoft.Xna.Framework.Vector2(640, 360), null, Microsoft.Xna.Framework.Color.White * Microsoft.Xna.Framework.MathHelper.Lerp(0, 1, Girl.Death_Fade / Girl.Death_Fade_Max), 0, new Microsoft.Xna.Framework.Vector2(image_you_died.Width / 2, image_you_died.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);

            if (Continue_Counter > 0)
                spriteBatch.Draw(image_continue, new Microsoft.Xna.Framework.Vector2(640, 360), null, Microsoft.Xna.Framework.Color.White * Microsoft.Xna.Framework.MathHelper.Lerp(0, 1, Continue_Counter / Continue_Counter_Max), 0, new Microsoft.Xna.Framework.Vector2(image_continue.Width / 2, image_continue.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);

            // The help panel sits in the lower-right corner with a 128 px by 72 px margin. Its
            // centre is offset by half its size because the draw origin is the texture centre.
            if (Stage < 16) spriteBatch.Draw(image_help_intro, new Microsoft.Xna.Framework.Vector2(1280 - 128 - image_help_intro.Width / 2, 720 - 72 - image_help_intro.Height / 2), null, Microsoft.Xna.Framework.Color.White * 1, 0, new Microsoft.Xna.Framework.Vector2(image_help_intro.Width / 2, image_help_intro.Height / 2), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);

            // The pause overlay is skipped when Guide_Paused is true, so it does not draw over the
            // system guide.
            if (Pause == true && Guide_Paused == false)
            {
                spriteBatch.Draw(image_sdg_bar, new Microsoft.Xna.Framework.Vector2(640 - image_sdg_bar.Width / 2, 360 - image_sdg_bar.Height / 2), Microsoft.Xna.Framework.Color.White);
                // "PAUSE" shows only while Pause_Counter is below 15, which makes it blink if the
                // counter cycles past 15. Its height comes from measuring "0" so that it lines up
                // with the other labels.
                if (Pause_Counter < 15) spriteBatch.DrawString(Font, "PAUSE", new Microsoft.Xna.Framework.Vector2(640 - Font.MeasureString("PAUSE").X / 2, 360 - Font.MeasureString("0").Y / 2 + 2), Microsoft.Xna.Framework.Color.Yellow);

                spriteBatch.Draw(image_control_b, new Microsoft.Xna.Framework.Vector2(1152 - image_control_b.Width, 360 - image_control_b.Height/2), Microsoft.Xna.Framework.Color.White);
                // This label is right-aligned against the B button image, ending 5 px to the
                // button's left, with the button's right edge at x = 1152.
                spriteBatch.DrawString(Font, "RETURN TO GAME", new Microsoft.Xna.Framework.Vector2(1152 - image_control_b.Width - 5 - Font.MeasureString("RETURN TO GAME").X, 360 - Font.MeasureString("0").Y / 2 + 2), Microsoft.Xna.Framework.Color.White);

                spriteBatch.Draw(image_control_back, new Microsoft.Xna.Framework.Vector2(128, 360 - +image_control_back.Height/2), Microsoft.Xna.Framework.Color.White);
                spriteBatch.DrawString(Font, "QUIT GAME", new Microsoft.Xna.Framework.Vector2(128+ image_control_back.Width + 5, 360 - +Font.MeasureString("0").Y / 2 + 2), Microsoft.Xna.Framework.Color.White);
            }
        }

        /// <summary>
        /// Draws every game object. The order is the layering: back splats first, front splats,
        /// blood and life pickups last, so later calls appear on top. This method is called from
        /// both the trail pass and the main pass.
        /// </summary>
        private void Draw_ALL()
        {
            Splat_Draw_Back();
            Enemy_Draw();
            Boss_Draw();
            Head_Draw();
            
            // Daltevia is not drawn from stage 127 on.
            if (Stage < 127) Girl_Draw();

            // On stage 33 the knife lies at Knife_Position until it is picked up. The origin is
            // bottom-centre, so the knife rests on that point.
            if (Stage == 33 && Girl.Weapon != weapon.Knife)
                spriteBatch.Draw(image_knife, Girl.Knife_Position, null, Microsoft.Xna.Framework.Color.White, 0, new Microsoft.Xna.Framework.Vector2(image_knife.Width / 2, image_knife.Height), 1, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
            
            Fireball_Draw();
            
            Spikes_Draw();

            Bullet_Draw();
            
            Jaws_Draw();

            Blue_Fire_Draw();

            Pit_Draw();

            Mist_Draw();

            Jump_Draw();

            Splat_Draw_Front();

            Blood_Draw();

            Blood_Throw_Draw();

            Life_Draw();
        }
    }
}
