/*
 * Runs the game's top-level XNA loop. The constructor and Initialize set up a 1280x720 back
 * buffer, gamer services and XACT audio, and LoadContent loads two fonts and the loading-screen
 * image. Each frame, Update and Draw branch on State to the per-state handlers. Update holds back
 * those handlers while an error or the Guide is showing, while a save countdown runs, or while a
 * fade is under way, and it pauses play when the Guide opens. Draw renders the current state, then
 * any saving or loading overlay, then a black fade layer.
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
using Microsoft.Xna.Framework.Storage;

#region mirovia Using Directives

using System.Xml.Serialization;

#endregion

namespace Daltevia {
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        
        GamePadState Control;
        
        /// <summary>
        /// Update checks Error.Show every frame before anything else, and Draw reads Error.No_Load
        /// to decide whether to show the loading overlay.
        /// </summary>
        error Error = new error();
        highscore Highscore = new highscore(false);
        
        /// <summary>
        /// State chooses which Nav method Update calls and which Draw method Draw calls; any value
        /// not tested explicitly falls through to Play_Nav and Play_Draw. It starts at Load, so the
        /// first frames run Load() and show the upsell loading screen.
        /// </summary>
        state State = state.Load, TargetState;
        
        SpriteFont Font, Font2;
        
        int Score1, Score2;
        SaveGameData savegamedata = new SaveGameData();
        string File_Name = "Game_Save";
        
        /// <summary>
        /// Draw shows the LOADING overlay only when Uses_Data is set, Press_Start is false,
        /// DataLoaded is false and Error.No_Load is false.
        /// </summary>
        bool DataLoaded = false, Press_Start = true;
        
        StorageDevice Storage_Device;
        StorageContainer Storage_Container;
        IAsyncResult Selector_Result = null, Container_Result = null;
        
        bool StorageDeviceSelected = false;
        /// <summary>
        /// Frame countdown for a pending save. Update calls SaveData only on the frame it equals 1
        /// and decrements it every frame it is above zero. For example, a value of 3 saves on the
        /// third frame, and the SAVING overlay stays on screen the whole time. While it is above
        /// zero, no state handler runs.
        /// </summary>
        int SaveGameRequested = 0;
        
        AudioCategory Volume;
        
        AudioEngine MyAudioEngine;
        WaveBank MyWaveBank;
        SoundBank MySoundBank;
        
        Cue Music, VO;
        
        #region mirovia Textures
        
        Texture2D image_title, image_box;
        
        Texture2D image_mirovia_bar;
        
        Texture2D image_mirovia_logo, image_mirovia_coin;
        
        Texture2D image_control_a, image_control_b, image_control_x,
         image_control_y, image_control_back;
        
        Texture2D image_menu_pointer;
        
        Texture2D image_upsell;
        
        #endregion
        
        bool Back_Pressed = false, Start_Pressed = false, A_Pressed = false,
         B_Pressed = false, X_Pressed = false, Y_Pressed = false,
         Move_Pressed = false;
        
        bool I_Bought_The_Game;
        
        bool Pause = false, Guide_Paused = false;
        
        int Primary_Pad, Secondary_Pad;
        
        /// <summary>
        /// Update runs state handlers only when Fade and Fade_Target are both 0. Draw turns Fade
        /// into black opacity Fade / Fade_Speed, so with Fade_Speed 15, a Fade of 5 gives about
        /// 0.33 opacity and a Fade of 15 gives full black.
        /// </summary>
        int Fade = 0, Fade_Speed = 15, Fade_Target = 0;
        
        int Splash_Counter;
        
        /// <summary>
        /// Five entries, indexed by Menu_Selection.
        /// </summary>
        string[] Menu_Items = { "Play", "Highscores", "Music",
         "AldaTia", "Unlock Full Game" };
        
        int Menu_Selection = 0;
        
        int Pause_Counter = 0;
        
        Color Text_Color = Color.White;
        float Pulse = 0.0f;
        /// <summary>
        /// Incremented once per Update while State is Splash, and reset to 0 when it reaches 360,
        /// so it cycles through 0 to 359.
        /// </summary>
        float Coin = 0.0f;
        
        bool Music_Is_On = true, Menu_Short = true, Uses_Data = false;
        /// <summary>
        /// Load_Counter feeds the loading-screen percentage in Draw, which treats 13 as complete.
        /// </summary>
        int Stage = 0, Title_Stage = 0, Load_Delay, Load_Wait = 3,
         Load_Counter = 0, Draw_Counter = 0, Jump_Counter = 0;
        
        Texture2D image_goblin_head, image_back0, image_back1, image_drop,
         image_drop2, image_erase_layer, image_erase_layer_2, image_title_name,
         image_life, image_knife, image_blood_throw, image_back_t, image_glass,
         image_advisory, image_heal_frame, image_spotlight, image_you_died,
         image_continue, image_help_jump, image_help_double, image_help_attack,
         image_help_ghost, image_help_throw, image_help_heal, image_help_intro,
         image_jump_car;
        
        Texture2D[] image_jump_arm = new Texture2D[3],
         image_jump_head = new Texture2D[3], image_goblin_ball =
         new Texture2D[3], image_goblin_breath = new Texture2D[3];
        
        Texture2D[,] image_goblin_special = new Texture2D[3, 3];
        
        Texture2D[] image_head_eye = new Texture2D[3],
         image_head_jump = new Texture2D[3], image_head_body =
         new Texture2D[5], image_head_star = new Texture2D[3];
        
        Texture2D[] image_blood = new Texture2D[49];
        
        Texture2D[] image_pics = new Texture2D[112];
        
        Texture2D[] image_girl = new Texture2D[109];
        
        Texture2D[] image_goblin = new Texture2D[31];
        
        Texture2D[] image_head = new Texture2D[33];
        
        Texture2D[] image_boss1 = new Texture2D[57];
        
        Texture2D[] image_boss2 = new Texture2D[81];
        
        Texture2D[] image_boss3 = new Texture2D[46];
        
        Texture2D[] image_ghost = new Texture2D[30];
        
        Texture2D[] image_skull = new Texture2D[127];
        
        girl Girl = new girl();
        boss Boss = new boss(), Ghost = new boss();
        enemy Enemy = new enemy();
        help Help = new help();
        
        List<fireball>        Fireball = new List<fireball>();
        List<spikes>           Spikes = new List<spikes>();
        List<wave>               Wave = new List<wave>();
        List<head>               Head = new List<head>();
        List<bullet>           Bullet = new List<bullet>();
        List<bullet_stream> Bullet_Stream = new List<bullet_stream>();
        List<jaws>           Jaws = new List<jaws>();
        List<splat>         Splat = new List<splat>();
        List<blue_fire>   Blue_Fire = new List<blue_fire>();
        List<pit>               Pit = new List<pit>();
        List<mist>             Mist = new List<mist>();
        List<blood>           Blood = new List<blood>();
        List<blood_stream> Blood_Stream = new List<blood_stream>();
        List<blood_throw>     Blood_Throw = new List<blood_throw>();
        List<pic>               Pic = new List<pic>();
        List<life>             Life = new List<life>();
        List<jump>             Jump =  new List<jump>();
        
        float Inertia = 0.04f, Jump_Height = 20f, Back_Speed = 2f,
         Back_X = 0.0f, Title_Fade;
        
        float Life_Bar_X, Life_Bar_Target_X;
        
        bool Back_Switch = false;
        
        RenderTarget2D renderTarget, renderTarget_2;
        
        #region Boss_Stuff
        
        float End_Fade = 0.0f, End_Fade_Max = 180f;
        
        float Boss_White = 0.0f, Boss_White_Max = 180f;
        
        float Continue_Counter = 0.0f, Continue_Counter_Max = 180f;
        
        Texture2D[] image_end = new Texture2D[6];
        
        int Ending_Stage = 0, Ending_Split = 0;
        
        float Ending_Fade = 0.0f;
        
        #endregion
        
        #region mirovia Enemy Damage
        
        float Damage_Goblin_Close = 0.04f, Damage_Goblin_Fireball = 0.09f,
         Damage_Goblin_Spikes = 0.02f, Damage_Head_Close = 0.03f,
         Damage_Head_Shield = 0.04f, Damage_Head_Jaws = 0.09f,
         Damage_Head_Bodies = 0.06f, Damage_Slut_Fireball = 0.06f,
         Damage_Slut_Lightning = 0.04f, Damage_Slut_Blue = 0.02f,
         Damage_Teacher_Bubble = 0.04f, Damage_Teacher_Star = 0.04f,
         Damage_Teacher_Snake = 0.04f, Damage_Cop_Mist_Ball = 0.05f,
         Damage_Cop_Hand = 0.06f, Damage_Cop_Shield = 0.02f,
         Damage_Skull_Rush = 0.06f, Damage_Skull_Pentagram = 0.06f,
         Damage_Skull_Eye_Laser = 0.04f, Damage_Skull_Pillar = 0.03f,
         Damage_Ghost = 0.03f, Hit_Enemy = 0.14f, Hit_Slut = 0.05f,
         Hit_Teacher = 0.04f, Hit_Cop = 0.035f, Hit_Skull = 0.025f,
         Hit_Ghost = 0.16f, Life_Gain = 0.04f;
        
        int Life_Demon = 10, Life_Boss = 20, Life_Ghost = 5;
        
        #endregion
        
        float Damage_Jump = 0.01f;
        
        /// <summary>
        /// Requests a 1280x720 back buffer; the fixed screen coordinates in Draw, such as the
        /// 640,360 centre and the full-screen fade rectangle, assume this size.
        /// </summary>
        public Game1() {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            
            Content.RootDirectory = "Content";
            
            // Gamer services must be registered for the Guide calls in Update to work.
            Components.Add(new GamerServicesComponent(this));
        }
        
        protected override void Initialize() {
            // The engine, wave bank and sound bank are loaded from XACT files under Content before
            // any cue is fetched, since the banks depend on the engine.
            MyAudioEngine = new AudioEngine(@"Content\audio.xgs");
            MyWaveBank = new WaveBank(MyAudioEngine, @"Content\Wave Bank.xwb");
            MySoundBank = new SoundBank(MyAudioEngine, @"Content\Sound Bank.xsb");
            // Volume keeps the Music category from the XACT project so its level can be changed as
            // a group.
            Volume = MyAudioEngine.GetCategory("Music");
            
            // Both cues are fetched once here and kept in fields, so later code works with these
            // same Cue objects.
            VO = MySoundBank.GetCue("001");
            Music = MySoundBank.GetCue("music");
            
            base.Initialize();
        }
        
        protected override void LoadContent() {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            Font = Content.Load<SpriteFont>("Font");
            Font2 = Content.Load<SpriteFont>("Font2");
            image_upsell = Content.Load<Texture2D>("upsell");
        }
        
        protected override void UnloadContent() {
        }
        
        protected override void Update(GameTime gameTime) {
            // Error_Show runs first. Its result is then rechecked on the next line, so an error
            // that is still showing blocks saving and all state input for this frame.
            if (Error.Show) Error_Show();
            
            if (!Error.Show && !Guide.IsVisible) {
                // A pending save takes the whole frame. State navigation resumes only after the
                // countdown reaches zero.
                if (SaveGameRequested > 0) {
                    if (SaveGameRequested == 1) SaveData();
                    
                    SaveGameRequested--;
                } else {
                    // Input is handled only when no fade is running or queued, so presses during a
                    // transition are ignored.
                    if (Fade == 0 && Fade_Target == 0) {
                        if (State == state.Load) Load(); else if (State == state.Splash)
                         Splash_Nav(); else if (State == state.Title) Title_Nav();
                        else if (State == state.Advisory) Advisory_Nav(); else if
                         (State == state.Highscores) Highscores_Nav(); else Play_Nav();
                        
                        // The profile and trial checks run only on frames where a state handler
                        // ran, not during fades, saves, errors or while the Guide is open.
                        Check_Profile();
                        Check_Trial_Mode();
                    }
                }
            }
            
            // The Coin counter advances even while an error or the Guide is showing, because this
            // block sits outside the guarded section above.
            if (State == state.Splash) {
                Coin++;
                
                if (Coin == 360) Coin = 0;
            }
            
            // When the Guide opens during unpaused play, the game pauses itself and sets
            // Guide_Paused to record that it was the Guide that paused it.
            if (Guide.IsVisible && State == state.Play && !Pause) {
                Guide_Paused = true;
                
                Pause_Game();
            }
            
            // Only a pause with Guide_Paused set is undone when the Guide closes. A game paused
            // with Guide_Paused false stays paused.
            if (!Guide.IsVisible && State == state.Play && Pause && Guide_Paused)
             UnPause_Game();
            
            // XACT needs the audio engine updated once per frame for cues to play and change
            // state.
            MyAudioEngine.Update();
            
            base.Update(gameTime);
        }
        
        protected override void Draw(GameTime gameTime) {
            GraphicsDevice.Clear(Color.Black);
            
            // Every state's drawing, plus the overlays and the fade, happens between this Begin
            // and the End below.
            spriteBatch.Begin();
            
            if (State == state.Load) {
                spriteBatch.Draw(image_upsell, Vector2.Zero,
                 Color.White);
                
                // The percentage is Load_Counter / 13 * 100, truncated to an int. For example, 6
                // gives 46% and 13 gives 100%. The origin is measured from the fixed text "LOADING
                // 00%", so the label is positioned by that width at 991,285 and drawn at 0.75
                // scale, whatever digits are shown.
                spriteBatch.DrawString(Font, "LOADING " + (int)(Load_Counter /
                 13f * 100f) + "%", new Vector2(991f, 285f), Color.White, 0.0f,
                 new Vector2(Font.MeasureString("LOADING 00%").X / 2f,
                 Font.MeasureString("0").Y / 2f), 0.75f, SpriteEffects.None,
                 0.0f);
            } else if (State == state.Title) Title_Draw(); else if
             (State == state.Splash) Splash_Draw(); else if (State == state.Advisory)
             Advisory_Draw(); else if (State == state.Highscores) Highscores_Draw();
            else Play_Draw();
            
            // Both overlays are drawn over the state's frame, so they cover whatever screen is
            // showing. The SAVING overlay tracks the same counter that Update uses to delay
            // SaveData.
            if (Uses_Data) {
                if (SaveGameRequested > 0) {
                    spriteBatch.Draw(image_mirovia_bar, new Vector2(640f, 360f), null,
                     Color.White, 0f, new Vector2(image_mirovia_bar.Width / 2,
                     image_mirovia_bar.Height / 2), 1f, SpriteEffects.None, 0f);
                    
                    spriteBatch.DrawString(Font, "SAVING", new Vector2(640f, 360f),
                     Color.White, 0.0f, new Vector2(Font.MeasureString("SAVING").X / 2, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                }
                
                // This shows LOADING while saved data has not yet loaded, unless loading has
                // failed with No_Load set.
                if (!Press_Start && !DataLoaded && !Error.No_Load) {
                    spriteBatch.Draw(image_mirovia_bar, new Vector2(640f, 360f), null,
                     Color.White, 0f, new Vector2(image_mirovia_bar.Width / 2,
                     image_mirovia_bar.Height / 2), 1f, SpriteEffects.None, 0f);
                    
                    spriteBatch.DrawString(Font, "LOADING", new Vector2(640f, 360f),
                     Color.White, 0.0f, new Vector2(Font.MeasureString("LOADING").X / 2f, Font.MeasureString("0").Y / 2f), 1.0f, SpriteEffects.None, 0f);
                }
            }
            
            // FadeScreen runs before the overlay so that the Fade value it sets this frame is the
            // one used for the opacity below.
            FadeScreen();
            
            // The black layer is drawn last, so it darkens everything, including the SAVING and
            // LOADING overlays. At Fade 0 nothing is drawn.
            if (Fade > 0)
             spriteBatch.Draw(image_box, new Rectangle(0, 0, 1280, 720),
             new Color(0, 0, 0) * MathHelper.Lerp(0f, 1f, Fade /
             (float)Fade_Speed));
            
            spriteBatch.End();
            
            base.Draw(gameTime);
        }
    }
}
