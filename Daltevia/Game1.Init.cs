/*
 * Sets up game state at three points: once at startup, on each return to the title screen, and at
 * the start of each level. All three work on fields of the Game1 partial class. Init_Level
 * restarts the music, replaces every per-level entity list and object with a new one, resets
 * counters, and starts a voice cue.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        void Init_Game()
        {
            // In trial mode the purchase flag is cleared; otherwise it keeps its current value.
            if (Guide.IsTrialMode) I_Bought_The_Game = false;
            // The bound comes from Highscore.Score, so savegamedata.Scores must be at least as
            // long.
            for (int i = 0; i < Highscore.Score.Length; i++)
            {
                Highscore.Score[i] = new score();
                savegamedata.Scores[i] = new score();
            }
            Guide.NotificationPosition = NotificationPosition.BottomCenter;
            renderTarget = new RenderTarget2D(GraphicsDevice, 1280, 720);
            renderTarget_2 = new RenderTarget2D(GraphicsDevice, 1280, 720);
        }

        void Init_Title()
        {
            // Only when Press_Start is set does it drop the chosen storage device, container and
            // result.
            if (Press_Start)
            {
                StorageDeviceSelected = false;
                Storage_Device = null;
                Storage_Container = null;
                Container_Result = null;
            }
            Menu_Selection = 0;
            State = state.Title;
            Pause = false;
            Guide_Paused = false;
        }

        void Init_Level()
        {
            // The current cue must already exist, because Stop is called on it before it is
            // replaced.
            Music.Stop(AudioStopOptions.Immediate);
            Music = MySoundBank.GetCue("music");
            Music.Play();
            // Two new blank 1280x720 textures are made for each level.
            image_erase_layer = new Texture2D(GraphicsDevice, 1280, 720);
            image_erase_layer_2 = new Texture2D(GraphicsDevice, 1280, 720);
            Head = new List<head>();
            Wave = new List<wave>();
            Spikes = new List<spikes>();
            Fireball = new List<fireball>();
            Enemy = new enemy();
            Bullet = new List<bullet>();
            Bullet_Stream = new List<bullet_stream>();
            Jaws = new List<jaws>();
            Splat = new List<splat>();
            Blue_Fire = new List<blue_fire>();
            Pit = new List<pit>();
            Girl = new girl();
            Mist = new List<mist>();
            Blood = new List<blood>();
            Blood_Stream = new List<blood_stream>();
            Blood_Throw = new List<blood_throw>();
            Pic = new List<pic>();
            Life = new List<life>();
            Help = new help();
            Jump = new List<jump>();
            Pause = false;
            Guide_Paused = false;
            // Boss keeps its object and is only deactivated, while Enemy, created above, is also
            // deactivated.
            Boss.Active = false;
            Enemy.Active = false;
            Back_X = 0f;
            End_Fade = End_Fade_Max;
            Boss_White = Boss_White_Max;
            Life_Bar_Target_X = 902f;
            // Both values start at 902.
            Life_Bar_X = Life_Bar_Target_X;
            Continue_Counter = 0f;
            Jump_Counter = 240;
            Stage = 0;
            VO = MySoundBank.GetCue("001");
            VO.Play();
            // Runs after Pic has been recreated as an empty list.
            Pic_Create(1);
        }
    }
}
