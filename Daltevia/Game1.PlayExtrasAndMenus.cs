/*
 * Runs the per-frame update and draw steps for the game's side systems and menus: thrown blood
 * that can kill the ghost boss, scrolling background pictures, life orbs that fly into the girl's
 * life bar, a sliding help banner, timed ground hazards, the highscore table and name entry, main
 * menu text, screen fades, pause and error requests. Each list-based system moves its items in
 * place and removes them mid-loop with RemoveAt followed by i-- so the element that slides into
 * slot i is not skipped. Screen changes go through FadeTo, which only sets a target; FadeScreen
 * then switches State at full fade and runs that state's init. A nonzero SaveGameRequested freezes
 * the fade and blocks highscore navigation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using System.Xml.Serialization;

namespace Daltevia {
	public partial class Game1 : Game {
		
		/// <summary>
		/// Moves each thrown blood blob horizontally, leaves a trail of blood particles behind it,
		/// and checks it against the ghost boss before checking the screen edges.
		/// </summary>
		void Blood_Throw_Move() {
			for(int i = 0; i < Blood_Throw.Count; i++) {
				Blood_Throw[i].Position.X += Blood_Throw[i].Speed;

				// Some frames add an extra particle whose direction points against the throw, so
				// the trail streaks backwards from the blob's motion.
				if(MyMath.GetRandomInteger(0, 2) == 0) {
					if(Blood_Throw[i].Speed > 0) Blood.Add(new blood(Blood_Throw[i].Position, Vector2.Zero, new Vector2(-1, 0), -90));
					else Blood.Add(new blood(Blood_Throw[i].Position, Vector2.Zero, new Vector2(1, 0), 90));
				}
				Blood.Add(new blood(Blood_Throw[i].Position, Vector2.Zero));
				// The collision box has to follow the new position before the intersection test,
				// or the hit would be tested one frame behind.
				Blood_Throw[i].Boundry.Center = new Vector3(Blood_Throw[i].Position, 0);
				// Only a living ghost boss can be hit; other boss types and a dying ghost let the
				// blob pass through.
				if(Boss.Active == true && Boss.Type == boss_type.Ghost && Boss.Action != action.Dying && Blood_Throw[i].Boundry.Intersects(Boss.Boundry)) {
					Boss.Life = Boss.Life - Hit_Ghost;
					// On the killing hit, life is clamped to 0 and frame and delay are reset so
					// the dying animation starts from its first frame. Hazards are cleared and
					// Life_Ghost life orbs spawn at the boss, which Life_Move later flies to the
					// life bar.
					if(Boss.Life <= 0) {
						Boss.Life = 0;
						Boss.Frame = 0;
						Boss.Delay = 0;
						Boss.Action = action.Dying;
						Clear_All_Hazards();
						MySoundBank.PlayCue("ghost_death");
						for(int j = 0; j < Life_Ghost; j++) Life.Add(new life(Boss.Position));
					}
					// Every hit, fatal or not, bursts 25 particles and uses up the blob.
					for(int l = 0; l < 25; l++) Blood.Add(new blood(Blood_Throw[i].Position, Vector2.Zero));
					Blood_Throw.RemoveAt(i);
					i--;
				} else if(Blood_Throw[i].Position.X < -(image_blood_throw.Width) / 2 || Blood_Throw[i].Position.X > 1280 + image_blood_throw.Width / 2) {
					Blood_Throw.RemoveAt(i);
					i--;
				}
			}
		}

		void Blood_Throw_Draw() {
			for(int i = 0; i < Blood_Throw.Count; i++) {
				spriteBatch.Draw(image_blood_throw, Blood_Throw[i].Position, null, Color.White, MathHelper.ToRadians(MyMath.Lerp(0, 360)), new Vector2(image_blood_throw.Width / 2, image_blood_throw.Height / 2), 1.0f, SpriteEffects.None, 0);
			}
		}

		/// <summary>
		/// Takes a 1-based picture number and places that picture just right of the rightmost
		/// existing picture, or just past the screen's right edge (1280) if none reaches further.
		/// </summary>
		void Pic_Create(int num) {
			num -= 1;
			float x = 1280;
			for(int i = 0; i < Pic.Count; i++) {
				if(Pic[i].Position.X + image_pics[Pic[i].Num].Width / 2 > x) {
					x = Pic[i].Position.X + image_pics[Pic[i].Num].Width / 2;
				}
			}
			// x becomes the new picture's centre, so its left edge touches the right edge found
			// above.
			x = x + image_pics[num].Width / 2;
			// Keeps the picture out of a 60-pixel band centred on Back_X + 1280 and on Back_X +
			// 2560. If it overlaps a band, it is pushed wholly to the side its centre is on.
			// Example: width 200, Back_X 0, x 1250 overlaps the first band, and since 1250 < 1280
			// x becomes 1280 - 30 - 100 = 1150.
			if((x + image_pics[num].Width / 2 > Back_X + 1280 - 30 && x - image_pics[num].Width / 2 < Back_X + 1280 + 30) || (x + image_pics[num].Width / 2 > Back_X + 2560 - 30 && x - image_pics[num].Width / 2 < Back_X + 2560 + 30)) {
				if(x + image_pics[num].Width / 2 > Back_X + 1280 - 30 && x - image_pics[num].Width / 2 < Back_X + 1280 + 30) {
					if(x < Back_X + 1280) x = Back_X + 1280 - 30 - image_pics[num].Width / 2;
					else x = Back_X + 1280 + 30 + image_pics[num].Width / 2;
				} else if(x + image_pics[num].Width / 2 > Back_X + 2560 - 30 && x - image_pics[num].Width / 2 < Back_X + 2560 + 30) {
						if(x < Back_X + 2560) x = Back_X + 2560 - 30 - image_pics[num].Width / 2;
						else x = Back_X + 2560 + 30 + image_pics[num].Width / 2;
				}
			}
			// The random Y keeps the whole picture between 72 and 648 vertically.
			Pic.Add(new pic(num, new Vector2(x, MyMath.GetRandomInteger(72 + image_pics[num].Height / 2, 648 - image_pics[num].Height / 2))));
		}

		/// <summary>
		/// Scrolls pictures left with the background and counts each one's Fade down to zero. A
		/// picture is removed once its right edge has left the screen.
		/// </summary>
		void Pic_Move() {
			for(int i = 0; i < Pic.Count; i++) {
				if(Pic[i].Fade > 0) Pic[i].Fade--;
				Pic[i].Position.X -= Back_Speed;
				if(Pic[i].Position.X < -image_pics[Pic[i].Num].Width / 2) {
					Pic.RemoveAt(i); 
					i--;
				}
			}
		}

		void Pic_Draw() {
			for(int i = 0; i < Pic.Count; i++) {
				// Only the picture numbers listed here are drawn with their own Rotation; all
				// others are drawn unrotated.
				if(Pic[i].Num == 2 || Pic[i].Num == 9 || Pic[i].Num == 10 || Pic[i].Num == 18 || Pic[i].Num == 19 || Pic[i].Num == 21 || Pic[i].Num == 22 || Pic[i].Num == 23 ||
				Pic[i].Num == 28 || Pic[i].Num == 29 || Pic[i].Num == 30 || Pic[i].Num == 34 || Pic[i].Num == 36 || Pic[i].Num == 47 || Pic[i].Num == 48 || Pic[i].Num == 53 ||
				Pic[i].Num == 62 || Pic[i].Num == 64 || Pic[i].Num == 65 || Pic[i].Num == 72 || Pic[i].Num == 74 || Pic[i].Num == 83 || Pic[i].Num == 87 || Pic[i].Num == 88 ||
				Pic[i].Num == 89 || Pic[i].Num == 108)
				spriteBatch.Draw(image_pics[Pic[i].Num], Pic[i].Position, null, Color.White * MathHelper.Lerp(1, 0, Pic[i].Fade / Pic[i].Fade_Max), MathHelper.ToRadians(Pic[i].Rotation), new Vector2(image_pics[Pic[i].Num].Width / 2, image_pics[Pic[i].Num].Height / 2), 1.0f, SpriteEffects.None, 0);
				else spriteBatch.Draw(image_pics[Pic[i].Num], Pic[i].Position, null, Color.White * MathHelper.Lerp(1, 0, Pic[i].Fade / Pic[i].Fade_Max), 0, new Vector2(image_pics[Pic[i].Num].Width / 2, image_pics[Pic[i].Num].Height / 2), 1.0f, SpriteEffects.None, 0);
			}
		}

		/// <summary>
		/// Life orbs have two stages. In stage 0 they drift and slow by 10% per frame. In stage 1
		/// they fly straight at the tip of the life bar and heal the girl on arrival.
		/// </summary>
		void Life_Move() {
			for(int i = 0; i < Life.Count; i++) {
				if(Life[i].Stage == 0) {
					Life[i].Position = Life[i].Position + Life[i].Direction;
					Life[i].Direction = Life[i].Direction * 0.9f;
					// Once the drift has almost stopped, the orb aims at x = 128 + Lerp(0, 250,
					// Girl.Life), y = 85. With Girl.Life 0.5 the target is x 253. The target is
					// fixed at this moment and is not updated if life changes during the flight.
					if(Life[i].Direction.Length() < 0.1f) {
						Life[i].Stage = 1;
						Life[i].Direction = MyMath.PointTo(Life[i].Position, new Vector2(128 + ((int)MathHelper.Lerp(0, 250, Girl.Life)), 85)) * 15;
						Life[i].Target_Position = new Vector2(128 + ((int)MathHelper.Lerp(0, 250, Girl.Life)), 85);
					}
				} else {
					Life[i].Position = Life[i].Position + Life[i].Direction;
					// The arrival radius equals the 15 used to scale the flight direction above.
					if(Vector2.Distance(Life[i].Position, Life[i].Target_Position) <= 15) {
						Girl.Life = Girl.Life + Life_Gain;
						// Life is capped at 1, the full bar.
						if(Girl.Life > 1) Girl.Life = 1;
						Life.RemoveAt(i);
						i--;
						MySoundBank.PlayCue("life");
					}
				}
			}
		}

		void Life_Draw() {
			for(int i = 0; i < Life.Count; i++) {
				spriteBatch.Draw(image_life, Life[i].Position, null, Color.White, 0, new Vector2(image_life.Width / 2, image_life.Height / 2), 1.0f, SpriteEffects.None, 0);
			}
		}

		/// <summary>
		/// The help banner eases down to Y 225, stays for 8 * 60 = 480 calls, then eases up until
		/// it is half of image_help_attack's height above the top edge, where it goes inactive.
		/// </summary>
		void Help_Move() {
			if(Help.Active) {
				if(Help.Stage == 0) {
					// Each call covers a fifth of the remaining distance. Starting from Y 0, it
					// goes 0, 45, 81, and so on. Because the step keeps shrinking, the stage ends
					// when the gap is under 1 pixel rather than exactly 0.
					Help.Y = Help.Y + ((225 - Help.Y) / 5);
					if(Math.Abs(225 - Help.Y) < 1) {
						Help.Stage = 1;
					}
				} else if(Help.Stage == 1) {
					Help.Wait++;
					if(Help.Wait >= 8 * 60) {
						Help.Stage = 2;
					}
				} else if(Help.Stage == 2) {
					Help.Y = Help.Y + ((-image_help_attack.Height/2 - Help.Y) / 5);
					if(Math.Abs(-image_help_attack.Height / 2 - Help.Y) < 1) {
						Help.Active = false;
					}
				}
			}
		}

		void Help_Draw() {
			if(Help.Active) spriteBatch.Draw(Help.Image, new Vector2(1280/2, Help.Y), null, Color.White, 0, new Vector2(Help.Image.Width / 2, Help.Image.Height / 2), 1.0f, SpriteEffects.None, 0);
		}
		
		/// <summary>
		/// Spawns ground hazards on a timer that runs only on certain stages. Stages 19, 20, 21, 24
		/// and 25 spawn an arm or head every 240 calls, moving at the background speed. Stage 23
		/// spawns a car every 180 calls at speed 25 and plays a horn.
		/// </summary>
		void Jump_Stream() {
			if(Stage == 19 || Stage == 20 || Stage == 21 || Stage == 24 || Stage == 25) {
				Jump_Counter++;
				if(Jump_Counter >= 60 * 4) {
					if(MyMath.GetRandomInteger(0, 1) == 0) {
						Jump.Add(new jump(jump_type.Arm, Back_Speed));
						// New hazards start just past the right screen edge so they scroll in from
						// off-screen.
						Jump[Jump.Count - 1].X = 1280 + image_jump_arm[0].Width/2;
					} else {
						Jump.Add(new jump(jump_type.Head, Back_Speed));
						Jump[Jump.Count - 1].X = 1280 + image_jump_head[0].Width / 2;
					}
					Jump_Counter = 0;
				}
			} else if(Stage == 23) {
				Jump_Counter++;
				if(Jump_Counter >= 60 * 3) {
					Jump.Add(new jump(jump_type.Car, 25));
					Jump[Jump.Count - 1].X = 1280 + image_jump_car.Width;
					Jump_Counter = 0;
					MySoundBank.PlayCue("horn");
				}
			}
		}

		/// <summary>
		/// Moves hazards left, rebuilds each collision box on the ground line at Y 648, and damages
		/// the girl on contact.
		/// </summary>
		void Jump_Move() {
			for(int i = 0; i < Jump.Count; i++) {
				Jump[i].X = Jump[i].X - Jump[i].Speed;
				if(Jump[i].Type == jump_type.Arm) {
					// Arm and head boxes are 20 wide by 35 tall. The car box is half the car
					// image's width and 200 tall.
					Jump[i].Boundry.Min = new Vector3(Jump[i].X - 10, 648 - 35, 0);
					Jump[i].Boundry.Max = new Vector3(Jump[i].X + 10, 648, 0);
				}
				if(Jump[i].Type == jump_type.Head) {
					Jump[i].Boundry.Min = new Vector3(Jump[i].X - 10, 648 - 35, 0);
					Jump[i].Boundry.Max = new Vector3(Jump[i].X + 10, 648, 0);
				}
				if(Jump[i].Type == jump_type.Car) {
					Jump[i].Boundry.Min = new Vector3(Jump[i].X - image_jump_car.Width / 4, 648 - 200, 0);
					Jump[i].Boundry.Max = new Vector3(Jump[i].X + image_jump_car.Width / 4, 648, 0);
				}

				// Damage applies only while the girl is alive and Hit_Counter is 0. The hazard is
				// not removed on contact.
				if(Girl.Life > 0 && Girl.Hit_Counter == 0 && Jump[i].Boundry.Intersects(Girl.Boundry_Body)) {
					Girl.Life = Girl.Life - Damage_Jump;
					if(Girl.Life <= 0) Girl_Die(true);
					else {
						// Facing None is treated as a hit from the right; any other facing counts
						// as a hit from the left.
						if(Girl.Facing == SpriteEffects.None) Girl_Hit(direction.From_Right); else Girl_Hit(direction.From_Left);
						Splat_Choose_Random();
					}
				}

				// A hazard is removed once its centre is more than half its image's width past the
				// left edge.
				if(Jump[i].Type == jump_type.Arm && Jump[i].X < -image_jump_arm[0].Width / 2
				|| Jump[i].Type == jump_type.Head && Jump[i].X < -image_jump_head[0].Width / 2
				|| Jump[i].Type == jump_type.Car && Jump[i].X < -image_jump_car.Width / 2) {
					Jump.RemoveAt(i);
					i--;
				}
			}
		}

		void Jump_Draw() {
			for(int i = 0; i < Jump.Count; i++) {
				// Each draw picks a random frame of the arm or head, so it animates by flickering
				// between frames. The origin is bottom-centre so the sprite stands on Y 648.
				if(Jump[i].Type == jump_type.Arm) spriteBatch.Draw(image_jump_arm[MyMath.GetRandomInteger(0, 2)], new Vector2(Jump[i].X, 648), null, Color.White, 0, new Vector2(image_jump_arm[0].Width / 2, image_jump_arm[0].Height), 1.0f, SpriteEffects.None, 0);
				if(Jump[i].Type == jump_type.Head) spriteBatch.Draw(image_jump_head[MyMath.GetRandomInteger(0, 2)], new Vector2(Jump[i].X, 648), null, Color.White, 0, new Vector2(image_jump_head[0].Width / 2, image_jump_head[0].Height), 1.0f, SpriteEffects.None, 0);
				if(Jump[i].Type == jump_type.Car) spriteBatch.Draw(image_jump_car, new Vector2(Jump[i].X, 648), null, Color.White, 0, new Vector2(image_jump_car.Width / 2, image_jump_car.Height), 1.0f, SpriteEffects.None, 0);
			}
		}

		/// <summary>
		/// Returns to the title on Back or B. Each button's flag is cleared only on release, so a
		/// button still held from the previous screen does not trigger. Input is ignored while a
		/// save is pending.
		/// </summary>
		void Highscores_Nav() {
			Control = GamePad.GetState((PlayerIndex)Primary_Pad);
			if(Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;
			if(Control.Buttons.B == ButtonState.Released) B_Pressed = false;
			if(SaveGameRequested == 0 && ((Control.Buttons.Back == ButtonState.Pressed && Back_Pressed == false) || (Control.Buttons.B == ButtonState.Pressed && B_Pressed == false))) {
				FadeTo(state.Title);
				MySoundBank.PlayCue("click");
				Back_Pressed = true;
				B_Pressed = true;
			}
		}

		void Highscores_Init() {
			for(int i = 0; i < Highscore.Score.Length; i++) {
				// A slot that no save has filled shows the empty-slot name that Create_Set uses.
				if(Highscore.Score[i].Name == null) Highscore.Score[i].Name = "........";
				// The score is turned into text once here, so the draw step does not convert it
				// every frame.
				Highscore.Display[i] = Highscore.Score[i].Score1.ToString();
				Highscore.Scale[i] = 0.75f;
			}
		}

		/// <summary>
		/// Lays out three columns with rows 42 pixels apart from Y 255. Names are right-aligned to
		/// X 540, scores centred on X 640, and chains left-aligned from X 740. Only names use the
		/// per-row Scale.
		/// </summary>
		void Highscores_Draw() {
			spriteBatch.DrawString(Font, "NAME", new Vector2(540, 213), new Color(128, 0, 0), 0, new Vector2(Font.MeasureString("NAME").X, Font.MeasureString("0").Y / 2), 0.6f, SpriteEffects.None, 0);
			spriteBatch.DrawString(Font, "SCORE", new Vector2(640, 213), new Color(128, 0, 0), 0, new Vector2(Font.MeasureString("SCORE").X / 2, Font.MeasureString("0").Y / 2), 0.6f, SpriteEffects.None, 0);
			spriteBatch.DrawString(Font, "CHAIN", new Vector2(740, 213), new Color(128, 0, 0), 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.6f, SpriteEffects.None, 0);
			for(int i = 0; i < Highscore.Score.Length; i++) {
				spriteBatch.DrawString(Font, Highscore.Score[i].Name, new Vector2(540, i * 42 + 255), Color.White, 0, new Vector2(Font.MeasureString(Highscore.Score[i].Name).X, Font.MeasureString("0").Y / 2), Highscore.Scale[i], SpriteEffects.None, 0);
				spriteBatch.DrawString(Font, Highscore.Display[i], new Vector2(640, i * 42 + 255), Color.White, 0, new Vector2(Font.MeasureString(Highscore.Display[i]).X / 2, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
				spriteBatch.DrawString(Font, Highscore.Score[i].Score2.ToString(), new Vector2(740, i * 42 + 255), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
			}

			// The Back prompt is hidden while a save is pending, since navigation is blocked then
			// too.
			if(SaveGameRequested == 0) {
				spriteBatch.Draw(image_control_back, new Vector2(1152 - image_control_back.Width, 648 - image_control_back.Height/2), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1, SpriteEffects.None, 0);
				spriteBatch.DrawString(Font, "BACK", new Vector2(1152 - image_control_back.Width - 5 - (Font.MeasureString("BACK").X * 0.75f), 648 - image_control_back.Height / 2 + 2), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
			}
		}

		/// <summary>
		/// Called every frame of this state. A score qualifies only if Score1 is strictly greater
		/// than the last, lowest table entry. Entered stays true from qualifying until the name has
		/// been stored, which keeps the player from being prompted twice.
		/// </summary>
		void Highscores_Name_Entry() {
			//determine if the user has entered a highscore
			if(Highscore.Keyboard_Result == null) {
				Highscore.New = false;
				if(Highscore.Entered == false && Score1 > Highscore.Score[Highscore.Score.Length - 1].Score1) {
					Highscore.Entered = true;
					Highscore.New = true;
				}
			}
			// This runs on the call after the name is stored: Keyboard_Result is back to null, so
			// New became false while Entered is still true. That triggers the save request.
			if(Highscore.New == false && Highscore.Entered == true) {
				Highscore.Entered = false;
				SaveGameRequested = 30;
			}


			if(Highscore.New) {
				//if the user has entered a new highscore and has not chosen a name, query for keyboard input
				if(Highscore.Keyboard_Result == null) {
					try {
						if(Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null) Highscore.Keyboard_Result = Guide.BeginShowKeyboardInput((PlayerIndex)Primary_Pad, "NEW HIGHSCORE!", "Enter Name", "Player " + Primary_Pad.ToString(), null, null);
						else Highscore.Keyboard_Result = Guide.BeginShowKeyboardInput((PlayerIndex)Primary_Pad, "NEW HIGHSCORE!", "Enter Name", Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Gamertag, null, null);
					} catch {
						// Clearing Entered here means the next call qualifies the score again and
						// retries opening the keyboard.
						Highscore.Entered = false;
					}
				} else {
					//once the user has chosen a name, store it in the highscore array, sort, and flag for saving
					if(Highscore.Keyboard_Result.IsCompleted) {
						string name = Guide.EndShowKeyboardInput(Highscore.Keyboard_Result);
						// A null name, such as from a cancelled keyboard, falls back to the
						// gamertag, or to "Player" plus the pad number.
						if(name == null) {
							if(Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null) name = "Player " + Primary_Pad.ToString();
							else name = Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Gamertag;
						}
						// Names are cut to their first 15 characters.
						if(name.Length > 15) name = name.Remove(15, name.Length - 15);

						if(Score1 > Highscore.Score[Highscore.Score.Length - 1].Score1) {
							// The new score overwrites the lowest entry, then the table is
							// re-sorted by Score1 in descending order. List.Sort is not stable, so
							// equal scores may swap order.
							Highscore.Score[Highscore.Score.Length - 1].Name = name;
							Highscore.Score[Highscore.Score.Length - 1].Score1 = Score1;
							Highscore.Score[Highscore.Score.Length - 1].Score2 = Score2;

							List<score> temp = new List<score>();
							for(int i = 0; i < Highscore.Score.Length; i++) {
								temp.Add(Highscore.Score[i]);
							}
							temp.Sort(delegate(score s1, score s2) {
								return s2.Score1.CompareTo(s1.Score1);
							});
							for(int i = 0; i < Highscore.Score.Length; i++) {
								Highscore.Score[i] = temp[i];
							}
						}
						// Clearing the result lets the next call reach the save request above.
						Highscore.Keyboard_Result = null;
					}
				}
			}
			//after the user has chosen a name, go to the highscores (or back to the title if none was entered)
			if(Highscore.New == false || SaveGameRequested == 30) {
				// FadeTo may be called on several frames in a row. Each call sets the same target,
				// and FadeScreen holds the fade until SaveGameRequested returns to 0.
				if(SaveGameRequested == 30) FadeTo(state.Highscores);
				else FadeTo(state.Title);
			}
		}

		void Draw_Main_Menu_Short() {
			// Icons sit at x = 640 - 300 + 160 = 500, labels 30 pixels to their right, and rows
			// are 40 apart starting at Y 400.
			int x = 1280 / 2 - 300 + 160;
			int x2 = x + 30;
			int y = 40;
			int y2 = 240 + 160;

			spriteBatch.Draw(image_control_a, new Vector2(x, y2), null, Color.White, 0, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0);
			spriteBatch.DrawString(Font, "Play", new Vector2(x2, y2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

			spriteBatch.Draw(image_control_y, new Vector2(x, y2 + y), null, Color.White, 0, new Vector2(image_control_x.Width / 2, image_control_x.Height / 2), 1, SpriteEffects.None, 0);
			spriteBatch.DrawString(Font, "Northwind Studio", new Vector2(x2, y2 + y), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

			// Trial mode adds a fourth row offering the full-game unlock on X.
			if(Guide.IsTrialMode) {
				spriteBatch.Draw(image_control_b, new Vector2(x, y2 + y * 2), null, Color.White, 0, new Vector2(image_control_b.Width / 2, image_control_b.Height / 2), 1, SpriteEffects.None, 0);
				if(Music_Is_On) spriteBatch.DrawString(Font, "Music (on)", new Vector2(x2, y2 + y * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
				else spriteBatch.DrawString(Font, "Music (off)", new Vector2(x2, y2 + y * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);

				spriteBatch.Draw(image_control_x, new Vector2(x, y2 + y * 3), null, Color.White, 0, new Vector2(image_control_x.Width / 2, image_control_x.Height / 2), 1, SpriteEffects.None, 0);
				spriteBatch.DrawString(Font, "Unlock Full Game", new Vector2(x2, y2 + y * 3), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
			} else {
				spriteBatch.Draw(image_control_b, new Vector2(x, y2 + y * 2), null, Color.White, 0, new Vector2(image_control_b.Width / 2, image_control_b.Height / 2), 1, SpriteEffects.None, 0);
				if(Music_Is_On) spriteBatch.DrawString(Font, "Music (on)", new Vector2(x2, y2 + y * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
				else spriteBatch.DrawString(Font, "Music (off)", new Vector2(x2, y2 + y * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
			}
		}

		void Draw_Main_Menu_Long() {
			int x = 300;
			int y = 40;
			int y2 = 360;

			int num;
			// In trial mode every entry is listed; otherwise the last Menu_Items entry is left
			// out, so that slot must hold the trial-only item.
			if(Guide.IsTrialMode) num = Menu_Items.Length;
			else num = Menu_Items.Length - 1;

			for(int i = 0; i < num; i++) {
				if(Menu_Items[i] == "Music") {
					if(Music_Is_On) spriteBatch.DrawString(Font, Menu_Items[i] + " (on)", new Vector2(x, i * y + y2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
					else spriteBatch.DrawString(Font, Menu_Items[i] + " (off)", new Vector2(x, i * y + y2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
				} else {
					spriteBatch.DrawString(Font, Menu_Items[i], new Vector2(x, i * y + y2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1.0f, SpriteEffects.None, 0);
				}

				if(i == Menu_Selection) {
					// The pointer sits 5 pixels left of the selected row and sways by Sin(Pulse),
					// at most 1 pixel either way.
					spriteBatch.Draw(image_menu_pointer, new Vector2(x - image_menu_pointer.Width - 5 + (float)Math.Sin(Pulse), i * y + y2 - image_menu_pointer.Height / 2), Color.White);
				}
			}
		}

		/// <summary>
		/// Only records the target. The transition itself happens over later FadeScreen calls.
		/// </summary>
		void FadeTo(state next_state) {
			TargetState = next_state;
			Fade_Target = Fade_Speed;
		}

		/// <summary>
		/// Fade rises by 1 per call up to Fade_Target. At the top it swaps State, runs that state's
		/// init, and sets the target to 0 so later calls fade back in. With Fade_Speed 30, that is
		/// 30 calls out and 30 in. Nothing moves while a save is pending.
		/// </summary>
		void FadeScreen() {
			if(SaveGameRequested == 0) {
				if(Fade < Fade_Target) {
					Fade++;
					if(Fade >= Fade_Target) {
						Fade = Fade_Target;
						State = TargetState;
						if(State == state.Title) Init_Title();
						if(State == state.Play) Init_Level();
						if(State == state.Advisory) Advisory_Init();
						if(State == state.Highscores) Highscores_Init();
						Fade_Target = 0;
					}
				} else if(Fade >= Fade_Target) {
					// When Fade and the target are both 0, this dips Fade to -1 and the clamp
					// below puts it back to 0.
					Fade--;
					if(Fade <= Fade_Target) Fade = Fade_Target;
				}
			}
		}

		/// <summary>
		/// Only streams that are currently playing are paused, so UnPause_Game resumes just those.
		/// </summary>
		void Pause_Game() {
			if(VO.IsPlaying) VO.Pause();
			if(Music.IsPlaying) Music.Pause();
			Pause = true;
		}

		void UnPause_Game() {
			if(VO.IsPaused) VO.Resume();
			if(Music.IsPaused) Music.Resume();
			Pause = false;
			// Unpausing also clears Guide_Paused, whatever set the pause.
			Guide_Paused = false;
		}

		/// <summary>
		/// Only stores the message box request and its details in Error; nothing is displayed by
		/// this method.
		/// </summary>
		void Error_Call(PlayerIndex player, string title, string text, List<string> buttons, MessageBoxIcon alert) {
			Error.Player = player;
			Error.Show = true;
			Error.Requested = true;
			Error.Title = title;
			Error.Text = text;
			Error.Buttons = buttons;
			Error.Alert = alert;
		}
	}
}
