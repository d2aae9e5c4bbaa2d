/*
 * Runs the title screen and the in-game frame for the game's menus and play, reading gamepads
 * through latch flags such as A_Pressed and Back_Pressed so that holding a button acts only once
 * per press. Title_Nav waits on "PRESS START" until some pad presses Start, makes that pad the
 * Primary_Pad, then drives a short or long main menu from that pad alone. Title_Draw renders
 * whichever title state Title_Nav left behind. Play_Nav handles pause, the quit prompt, every
 * per-frame mover, stage-based spawning and the life bar's slide.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace Daltevia
{
    public partial class Game1 : Game
    {
        private void Title_Nav(){
            if (Press_Start)
            {
            
                
	                // While any of the four pads still holds Back, Back_Pressed keeps its value.
	                // So after Back returns here from the menu, the game does not exit until Back
	                // is let go.
	                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed
		                || GamePad.GetState(PlayerIndex.Two).Buttons.Back == ButtonState.Pressed
		                || GamePad.GetState(PlayerIndex.Three).Buttons.Back == ButtonState.Pressed
		                || GamePad.GetState(PlayerIndex.Four).Buttons.Back == ButtonState.Pressed)
				
			
			
	                {
	                }
	                else
		                Back_Pressed = false;
			
	                if (Back_Pressed == false)
	                {
		                // The first pad found pressing Start becomes Primary_Pad, and break stops
		                // the scan there. A pad pressing Back exits only if no earlier pad pressed
		                // Start this frame.
		                for (int i=0; i<4; i++)
		                {
		                        Control = GamePad.GetState((PlayerIndex)i);
			
		                        if (Control.Buttons.Start == ButtonState.Pressed)
		                        {
			                        // With Uses_Data set, DataLoaded and StorageDeviceSelected are
			                        // cleared. The menu branch below then stays idle until
			                        // DataLoaded is set again.
			                        if (Uses_Data)
			                        {
				                        Create_Set();
				                        DataLoaded = false;
				                        StorageDeviceSelected = false;
			                        }
			                        else
				                        DataLoaded = true;

			                        Menu_Selection = 0;
			                        Press_Start = false;
			                        Primary_Pad = i;
			
			                        MySoundBank.PlayCue("click");
			                        break;

		                        }

		                        if (Control.Buttons.Back == ButtonState.Pressed)
			                        this.Exit();
		                }
	                }

                
            }
            else
            {
                // && binds tighter than ||, so the menu runs either when no data is used, or when
                // the data is loaded, the device is present and connected, and no save is pending.
                if (!Uses_Data || DataLoaded && Storage_Device != null && Storage_Device.IsConnected && SaveGameRequested == 0)
                {
	
	                Control = GamePad.GetState((PlayerIndex)Primary_Pad);

	                // Each latch is cleared on release and set when its action fires. Its action
	                // therefore happens once per press, not on every frame the button is held.
	                if (Control.Buttons.A == ButtonState.Released)
		                A_Pressed = false;

	                if (Control.Buttons.Back == ButtonState.Released)
		                Back_Pressed = false;

	                if (Menu_Short)
	                {
		                if (Control.Buttons.B == ButtonState.Released)
			                B_Pressed = false;

		                if (Control.Buttons.X == ButtonState.Released)
			                X_Pressed = false;

		                // In the short menu, A starts play, B toggles music between volume 0 and
		                // 1, and X offers the marketplace in trial mode. Only one button is
		                // handled per frame, in the order A, B, Y, X.
		                if (Control.Buttons.A == ButtonState.Pressed)
		                {	
			                if (A_Pressed == false)
			                {
				                FadeTo(state.Play);

				                MySoundBank.PlayCue("click");
				                A_Pressed = true;	
			                }
		                }
		                else if (Control.Buttons.B == ButtonState.Pressed)
		                {
			                if (B_Pressed == false)
			                {
                                
				                if (Music_Is_On == true)
				                {
					                Music_Is_On = false;
					                Volume.SetVolume(0);
				                }
                                
				                else
				                {
					                Music_Is_On = true;
					                Volume.SetVolume(1);
				                }
                                
				                MySoundBank.PlayCue("click");
				                B_Pressed = true;
			                }
		                }
		                else if (Control.Buttons.Y == ButtonState.Pressed)
		                {
			                MySoundBank.PlayCue("click");
		                }
		                else if (Control.Buttons.X == ButtonState.Pressed)
		                {
			                if (X_Pressed == false)
			                {
				                if (Guide.IsTrialMode)
				                {                    
					                // The marketplace opens only for a profile on this pad that is
					                // signed in to LIVE and may purchase content. Otherwise a
					                // message box is raised for that player, numbered from 1.
					                if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsSignedInToLive == true && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Privileges.AllowPurchaseContent)
					                {
						                MySoundBank.PlayCue("click");
						                Guide.ShowMarketplace((PlayerIndex)Primary_Pad);
					                }
					                else
					                Error_Call((PlayerIndex)Primary_Pad,"MESSAGE FOR PLAYER " + (Primary_Pad+1).ToString(),"A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.",new List<String>(new string[] {"Ok"}),MessageBoxIcon.Alert);
					
				                }
                                
				                X_Pressed = true;
			                }
		                }
	                }
	                else
	                {
		                // The move latch clears only when both D-pad directions are up and the
		                // stick's Y is exactly 0. Any stick deflection, even a slight one, keeps
		                // the latch set.
		                if (Control.DPad.Down == ButtonState.Released && Control.DPad.Up == ButtonState.Released && Control.ThumbSticks.Left.Y == 0)
			                Move_Pressed = false;

		                if (Control.DPad.Down == ButtonState.Pressed || Control.ThumbSticks.Left.Y < 0)
		                {
			                if (Move_Pressed == false)
			                {
				                Menu_Selection += 1;
				
				                // The last item is reachable only in trial mode. For example, with
				                // five items, full mode cycles 0 to 3 and trial mode cycles 0 to
				                // 4.
				                if (Guide.IsTrialMode && Menu_Selection == Menu_Items.Length || !Guide.IsTrialMode && Menu_Selection == Menu_Items.Length-1)
					                Menu_Selection = 0;
				
				                MySoundBank.PlayCue("nav");

				
				                Move_Pressed = true;	
			                }
		                }
		                else if (Control.DPad.Up == ButtonState.Pressed || Control.ThumbSticks.Left.Y > 0)
		                {
			                if (Move_Pressed == false)
			                {
				                Menu_Selection -= 1;
				
				                // Going up from 0 wraps to the top entry of the same range used
				                // for going down, Length - 1 in trial mode or Length - 2
				                // otherwise.
				                if (Menu_Selection == -1)
				                {
					                if (Guide.IsTrialMode)
						                Menu_Selection = Menu_Items.Length - 1;
					                else
						                Menu_Selection = Menu_Items.Length - 2;
				                }
				
				
				                MySoundBank.PlayCue("nav");

				
				                Move_Pressed = true;	
			                }
		                }
		                else if (Control.Buttons.A == ButtonState.Pressed)
		                {
			                if (A_Pressed == false)
			                {
				                // Selection 0 fades to play, 1 fades to highscores and 2 toggles
				                // music. Selection 4 resets the selection to 0 before opening the
				                // marketplace, so the cursor is at the top on return.
				                if (Menu_Selection == 0)
				                {
                                    FadeTo(state.Play);
				                }
                                if (Menu_Selection == 1)
                                {
                                    FadeTo(state.Highscores);
                                }
                                
				                if (Menu_Selection == 2)
				                {
					
					                if (Music_Is_On == true)
					                {
						                Music_Is_On = false;
						                Volume.SetVolume(0);
					                }
					
					                else
					                {
						                Music_Is_On = true;
						                Volume.SetVolume(1);
					                }
				                }
				                else if (Menu_Selection == 4)
				                {
					                if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsSignedInToLive == true && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Privileges.AllowPurchaseContent)
					                {
						                Menu_Selection = 0;
						                MySoundBank.PlayCue("click");
						                Guide.ShowMarketplace((PlayerIndex)Primary_Pad);
					                }
					                else
					                Error_Call((PlayerIndex)Primary_Pad,"MESSAGE FOR PLAYER " + (Primary_Pad+1).ToString(),"A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.",new List<String>(new string[] {"Ok"}),MessageBoxIcon.Alert);
				                }
                                
				                MySoundBank.PlayCue("click");
				                A_Pressed = true;
			                }
		                }
	                }


	                // Back returns to "PRESS START" and drops the storage device, container and
	                // result. The next Start then goes through device selection again, and the
	                // latch keeps that Back from also exiting.
	                if (Control.Buttons.Back == ButtonState.Pressed)
	                {
		                if (Back_Pressed == false)
		                {
			                Press_Start = true;
			                StorageDeviceSelected = false;
			                Storage_Device = null;
			                Storage_Container = null;
			                Container_Result = null;

			                MySoundBank.PlayCue("click");
			                Back_Pressed = true;
		                }
	                }



                
                }
            }


            Pulse += .1f;
            // Pulse is the phase of the sine that scales "PRESS START". It wraps at one full
            // turn, 2π, so the text's scale pulses on without a jump.
            if (Pulse >= MathHelper.TwoPi)
                Pulse -= MathHelper.TwoPi;

        }

        private void Title_Draw()
        {
            spriteBatch.Draw(image_title, Vector2.Zero, Color.White);

            // The origin is half the text width and half the height of "0", so the text is centred
            // on (640, 560). The scale swings between 0.70 and 0.80 as sin(Pulse)/20 runs from
            // -0.05 to +0.05.
            if (Press_Start)
            spriteBatch.DrawString(Font, "PRESS START", new Vector2(640, 560), Text_Color, 0, new Vector2(Font.MeasureString("PRESS START").X / 2, Font.MeasureString("0").Y / 2), .75f + (float)Math.Sin(Pulse) / 20, SpriteEffects.None, 0);
            else
            if (DataLoaded == true && SaveGameRequested == 0)
            {
                if (Menu_Short == true)
                Draw_Main_Menu_Short();
                else
                Draw_Main_Menu_Long();
               
            }
            // The origin is at half the icon's height, so its centre sits at y = 648 - Height/2.
            // The label is drawn 5 px to its right and 2 px lower, and reads EXIT or NEW PROFILE
            // to match what Back does in Title_Nav.
            spriteBatch.Draw(image_control_back, new Vector2(128, 648 - image_control_back.Height / 2), null, Color.White, 0, new Vector2(0f, image_control_back.Height / 2), 1, SpriteEffects.None, 0f);

            if (Press_Start)
            spriteBatch.DrawString(Font, "EXIT", new Vector2(128 + image_control_back.Width + 5, 648 - image_control_back.Height / 2 + 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y/2), .75f, SpriteEffects.None, 0);
            else
                spriteBatch.DrawString(Font, "NEW PROFILE", new Vector2(128 + image_control_back.Width + 5, 648 - image_control_back.Height / 2 + 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), .75f, SpriteEffects.None, 0);
        
        }
        

/// <summary>
/// Runs once per frame during play, reading only Primary_Pad.
/// </summary>
private void Play_Nav(){

	Control = GamePad.GetState((PlayerIndex)Primary_Pad);

	if (!Control.IsConnected)
	{
		Error_Call((PlayerIndex)Primary_Pad,"GAMEPAD " + (Primary_Pad+1).ToString()+ " DISCONNECTED", "Your Xbox 360 Gamepad has become disconnected!", new List<String>(new string[] {"Ok"}) ,MessageBoxIcon.Alert);
        
	}

	if (!Pause)
	{
		if (Control.Buttons.Start == ButtonState.Released)
			Start_Pressed = false;



		// Start pauses only while its latch is clear. The latch stays set until Start is released,
		// which stops the same press from pausing and unpausing.
		if (Control.Buttons.Start == ButtonState.Pressed)
		{
			if (Start_Pressed == false)
			{
				Pause_Game();

				MySoundBank.PlayCue("click");
				Start_Pressed = true;
			}
		}
	}
	else
	{
		if (Control.Buttons.Start == ButtonState.Released)
			Start_Pressed = false;

		if (Control.Buttons.B == ButtonState.Released)
			B_Pressed = false;

		if (Control.Buttons.A == ButtonState.Released)
			A_Pressed = false;




		if (Control.Buttons.Start == ButtonState.Pressed || Control.Buttons.B == ButtonState.Pressed)
		{
			// Both latches must be clear, so a Start still held from pausing cannot unpause until
			// it is released.
			if (Start_Pressed == false && B_Pressed == false)
			{
				UnPause_Game();

				MySoundBank.PlayCue("click");
				Start_Pressed = true;
				B_Pressed = true;
			}
		}
		else if (Control.Buttons.A == ButtonState.Pressed)
		{
			if (A_Pressed == false)
			{
				MySoundBank.PlayCue("click");
				A_Pressed = true;
			}
		}

        
		// Pause_Counter cycles through 0 to 30 only while paused.
		Pause_Counter++;

		if (Pause_Counter > 30)
			Pause_Counter = 0;
	}

	if (!Pause)
	{
		Enemy_Move();

		// Below stage 127, stages above 18 run Girl_Move and stage 18 slides the girl left at the
		// scroll speed. Below 16, A stops VO and jumps the stage to 16, and stages 16 and 17 do
		// none of these.
		if (Stage < 127)
		{
			if (Stage > 18)
				Girl_Move();
			else if (Stage > 17)
				Girl.Position.X -= Back_Speed;
			else if (Stage < 16)
			{
				if (Control.Buttons.A == ButtonState.Released)
					A_Pressed = false;

				if (Control.Buttons.A == ButtonState.Pressed)
				{
					if (A_Pressed == false)
					{
						VO.Stop(AudioStopOptions.AsAuthored);
						Stage = 16;
						A_Pressed = true;
					}
				}
			}
		}


		// The movers run in this fixed order every unpaused frame, before the scroll and
		// Stage_Control.
		Fireball_Move();
		Spikes_Move();
		Wave_Move();
		Head_Move();
		Bullet_Move();
		Bullet_Stream_Move();
		Jaws_Move();
		Splat_Move();
		Boss_Move();
		Blue_Fire_Move();
		Pit_Move();
		Mist_Move();
		Blood_Move();
		Blood_Stream_Move();
		Blood_Throw_Move();
		Pic_Move();
		Life_Move();
		Help_Move();
		Jump_Stream();
		Jump_Move();

		Back_X -= Back_Speed;

		// Adding back 1280 keeps the overshoot, so -1278 minus a speed of 4 gives -1282, which
		// becomes -2. Back_Switch flips on each wrap.
		if (Back_X <= -1280)
		{
			Back_X += 1280;
			Back_Switch = !Back_Switch;
		}

		Stage_Control();

		// Spawning happens only when the slot is free. Goblins come at stages 27–32 and 39–42, and
		// heads at 46–54 and 61–64.
		if (Stage > 26 && Stage < 33 || Stage > 38 && Stage < 43)
		{
			if (!Enemy.Active)
			{
				Enemy = new enemy(demon.Goblin, 164);
			}
		}



		if (Stage > 45 && Stage < 55 || Stage > 60 && Stage < 65)
		{
			if (!Enemy.Active)
			{
				Enemy = new enemy(demon.Head, 286);
			}
		}


		// Stages 75–82 spawn a goblin when the random call returns 0 and a head otherwise. The
		// Ghost boss spawns at 71–73 and 92–99, and stage 74 spawns nothing.
		if (Stage > 70 && Stage < 83 || Stage > 91 && Stage < 100)
		{
			if (Stage > 74 && Stage < 83)
			{
				if (!Enemy.Active)
				{
					if (MyMath.GetRandomInteger(0, 1) == 0)
						Enemy = new enemy(demon.Goblin, 164);
					else
						Enemy = new enemy(demon.Head, 286);
				}
			}
			else
			{
				if (!Boss.Active)
				{
					if ((Stage < 74 || Stage > 91 && Stage < 100))
						Boss = new boss(boss_type.Ghost);
				}
			}
		}


		// At stages 103–113, while neither slot is active, x picks a goblin for 1, a head for 2
		// and the Ghost boss for 3.
		if (Stage > 102 && Stage < 114)
		{
			if (!Enemy.Active && !Boss.Active)
			{
				int x = MyMath.GetRandomInteger(1, 3);

				if (x == 1)
					Enemy = new enemy(demon.Goblin, 164);
				if (x == 2)
					Enemy = new enemy(demon.Head, 286);
				if (x == 3)
					Boss = new boss(boss_type.Ghost);
			}
		}


		// The bar targets x 902 during a live fight and 1290 otherwise. Each frame it moves a
		// fifth of the remaining gap, so going from 1290 to 902 the first step is about -77.
		if (Boss.Active && Boss.Action != action.Dying || Enemy.Active && !Enemy.Alt_Death && !Enemy.Is_Being_Beaten)
			Life_Bar_Target_X = 902;
		else
			Life_Bar_Target_X = 1290;

		Life_Bar_X += (Life_Bar_Target_X - Life_Bar_X) / 5;

		if (Stage == 126 && End_Fade > 0)
			End_Fade--;

		// From stage 115, with no boss active, Boss_White counts up to Boss_White_Max.
		if (Stage >= 115 && !Boss.Active && Boss_White < Boss_White_Max)
			Boss_White++;

		// Heal rises 0.00025 per frame until it reaches 1, so going from 0 takes 4000 frames.
		if (Girl.Heal < 1)
			Girl.Heal += .00025f;

		if (Continue_Counter > 0)
			Continue_Counter--;

		// Draw_Counter cycles through 0 to 120 while unpaused.
		Draw_Counter++;

		if (Draw_Counter > 120)
			Draw_Counter = 0;

	}






	// Back is checked whether or not the game is paused, and it raises a quit prompt once per
	// press.
	if (Control.Buttons.Back == ButtonState.Released)
		Back_Pressed = false;

	if (Control.Buttons.Back == ButtonState.Pressed)
	{
		if (Back_Pressed == false)
		{
			Error_Call((PlayerIndex)Primary_Pad, "WARNING", "QUIT GAME?", new List<String>(new string[] { "Keep Playing", "Return To Title Screen" }), MessageBoxIcon.Warning);
			MySoundBank.PlayCue("click");
			Back_Pressed = true;
		}
	}
}

    }
}
