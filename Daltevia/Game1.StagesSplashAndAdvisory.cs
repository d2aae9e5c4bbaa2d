/*
 * Runs the game's scripted story and its splash and advisory screens. Stage_Control is a state
 * machine keyed on the integer Stage, and each call runs at most one branch. A branch normally
 * waits for the narration cue held in VO to end. It then starts the next cue and may show
 * pictures, set help, change the weapon or spawn a boss. Some branches also wait on Enemy, Boss or
 * the player. Title and ending sequences count calls instead of waiting on audio. Screen changes
 * go through FadeTo: splash to advisory, advisory to play, and the last ending picture back to
 * advisory. Clear_All_Hazards replaces the hazard lists with empty ones.
 */
using System;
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
    /// <summary>
    /// Advances the story by at most one stage per call, because the branches form a single else-if
    /// chain. A maintainer inserting a step must renumber every later Stage value. Each "Stage ==
    /// n" test has to match the value the previous branch assigns, or the chain stops at that stage
    /// for good.
    /// </summary>
    private void Stage_Control()
    {
      // Most branches follow one pattern. When VO.IsPlaying is false, Stage rises by one, VO is
      // replaced by the next cue from the sound bank and played, and Pic_Create shows one or more
      // pictures. Gated branches add a game condition to the VO test. "!Enemy.Active" waits for
      // the enemy to be gone. "Boss.Life < 0.75f", "< 0.50f" and "< 0.25f" react to boss health,
      // and "!Boss.Active" waits for the boss to end. Example: a boss hit from 0.8 straight to 0.1
      // still passes the three thresholds one at a time, each waiting for the cue the previous one
      // started.
      if (Stage == 0) { if (!(VO.IsPlaying)) { Stage = 1; VO = MySoundBank.GetCue("002"); VO.Play(); Pic_Create(2); } }
      else if (Stage == 1) { if (!(VO.IsPlaying)) { Stage = 2; VO = MySoundBank.GetCue("003"); VO.Play(); Pic_Create(3); } }
      else if (Stage == 2) { if (!(VO.IsPlaying)) { Stage = 3; VO = MySoundBank.GetCue("004"); VO.Play(); Pic_Create(4); } }
      else if (Stage == 3) { if (!(VO.IsPlaying)) { Stage = 4; VO = MySoundBank.GetCue("005"); VO.Play(); Pic_Create(5); } }
      else if (Stage == 4) { if (!(VO.IsPlaying)) { Stage = 5; VO = MySoundBank.GetCue("006"); VO.Play(); Pic_Create(6); } }
      else if (Stage == 5) { if (!(VO.IsPlaying)) { Stage = 6; VO = MySoundBank.GetCue("007"); VO.Play(); Pic_Create(7); } }
      else if (Stage == 6) { if (!(VO.IsPlaying)) { Stage = 7; VO = MySoundBank.GetCue("008"); VO.Play(); Pic_Create(8); } }
      else if (Stage == 7) { if (!(VO.IsPlaying)) { Stage = 8; VO = MySoundBank.GetCue("009"); VO.Play(); Pic_Create(9); } }
      else if (Stage == 8) { if (!(VO.IsPlaying)) { Stage = 9; VO = MySoundBank.GetCue("010"); VO.Play(); Pic_Create(10); } }
      else if (Stage == 9) { if (!(VO.IsPlaying)) { Stage = 10; VO = MySoundBank.GetCue("011"); VO.Play(); Pic_Create(11); } }
      else if (Stage == 10) { if (!(VO.IsPlaying)) { Stage = 11; VO = MySoundBank.GetCue("012"); VO.Play(); Pic_Create(12); } }
      else if (Stage == 11) { if (!(VO.IsPlaying)) { Stage = 12; VO = MySoundBank.GetCue("013"); VO.Play(); Pic_Create(13); } }
      else if (Stage == 12) { if (!(VO.IsPlaying)) { Stage = 13; VO = MySoundBank.GetCue("014"); VO.Play(); Pic_Create(14); } }
      else if (Stage == 13) { if (!(VO.IsPlaying)) { Stage = 14; VO = MySoundBank.GetCue("015"); VO.Play(); Pic_Create(15); } }
      else if (Stage == 14) { if (!(VO.IsPlaying)) { Stage = 15; VO = MySoundBank.GetCue("016"); VO.Play(); Pic_Create(16); } }
      else if (Stage == 15) { if (!(VO.IsPlaying)) { Stage = 16; VO = MySoundBank.GetCue("017"); VO.Play(); Pic_Create(17); } }
      else if (Stage == 16) { if (!(VO.IsPlaying)) { Stage = 17; Title_Stage = 0; Title_Fade = 0.0f; VO = MySoundBank.GetCue("018"); VO.Play(); } }
      else if (Stage == 17) { if (Title_Stage == 0) { Title_Fade += 1.0f; if (Title_Fade >= 60.0f) { Title_Stage = 1; Title_Fade = 0.0f; } } else if (Title_Stage == 1) { Title_Fade += 1.0f; if (Title_Fade >= 180.0f) { Title_Stage = 2; Title_Fade = 0.0f; } } else { Title_Fade += 1.0f; if (Title_Fade >= 60.0f) { Stage = 18; VO = MySoundBank.GetCue("019"); VO.Play(); } } }
      else if (Stage == 18) { if (!(VO.IsPlaying)) { Stage = 19; VO = MySoundBank.GetCue("020"); VO.Play(); Pic_Create(18); Pic_Create(19); Help = new help(image_help_jump); } }
      else if (Stage == 19) { if (!(VO.IsPlaying)) { Stage = 20; VO = MySoundBank.GetCue("021"); VO.Play(); Pic_Create(20); } }
      else if (Stage == 20) { if (!(VO.IsPlaying)) { Stage = 21; VO = MySoundBank.GetCue("022"); VO.Play(); Pic_Create(21); Pic_Create(22); } }
      else if (Stage == 21) { if (!(VO.IsPlaying)) { Stage = 22; VO = MySoundBank.GetCue("023"); VO.Play(); Pic_Create(23); } }
      else if (Stage == 22) { if (!(VO.IsPlaying)) { Stage = 23; VO = MySoundBank.GetCue("024"); VO.Play(); Pic_Create(24); Pic_Create(25); Help = new help(image_help_double); } }
      else if (Stage == 23) { if (!(VO.IsPlaying)) { Stage = 24; VO = MySoundBank.GetCue("025"); VO.Play(); Pic_Create(26); } }
      else if (Stage == 24) { if (!(VO.IsPlaying)) { Stage = 25; VO = MySoundBank.GetCue("026"); VO.Play(); Pic_Create(27); } }
      else if (Stage == 25) { if (!(VO.IsPlaying)) { Stage = 26; VO = MySoundBank.GetCue("027"); VO.Play(); Pic_Create(28); } }
      else if (Stage == 26) { if (!(VO.IsPlaying)) { Stage = 27; VO = MySoundBank.GetCue("028"); VO.Play(); Girl.Weapon = weapon.Claw; Help = new help(image_help_attack); } }
      else if (Stage == 27) { if (!(VO.IsPlaying)) { Stage = 28; VO = MySoundBank.GetCue("029"); VO.Play(); Pic_Create(29); Pic_Create(30); Pic_Create(31); } }
      else if (Stage == 28) { if (!(VO.IsPlaying)) { Stage = 29; VO = MySoundBank.GetCue("030"); VO.Play(); Pic_Create(32); } }
      else if (Stage == 29) { if (!(VO.IsPlaying)) { Stage = 30; VO = MySoundBank.GetCue("031"); VO.Play(); Pic_Create(33); } }
      else if (Stage == 30) { if (!(VO.IsPlaying)) { Stage = 31; VO = MySoundBank.GetCue("032"); VO.Play(); Pic_Create(34); Pic_Create(35); } }
      else if (Stage == 31) { if (!(VO.IsPlaying)) { Stage = 32; VO = MySoundBank.GetCue("033"); VO.Play(); Pic_Create(36); Pic_Create(37); } }
      else if (Stage == 32) { if (!(Enemy.Active) && !(VO.IsPlaying)) { Stage = 33; VO = MySoundBank.GetCue("034"); VO.Play(); } }
      else if (Stage == 33)
      {
        // While the knife is right of x = 640 it moves left by Back_Speed on each call, so it
        // scrolls in and then stays at or just left of 640. For example, with Back_Speed 7 and a
        // start at 700, it stops at 637 after nine calls.
        if (Girl.Knife_Position.X > 640.0f) { Girl.Knife_Position.X -= Back_Speed; }
        // The knife's box is centred on Knife_Position and extends half the texture size each way.
        // Width / 2 is integer division, so a 31-pixel-wide knife gives a half-width of 15. The
        // box is rebuilt every call so it follows the scrolling position.
        Girl.Knife_Boundry.Min = new Vector3(Girl.Knife_Position.X - image_knife.Width / 2, Girl.Knife_Position.Y - image_knife.Height / 2, 0.0f);
        // Max uses the same integer half sizes as Min, so the box is symmetric about the position
        // apart from the truncation of odd sizes.
        Girl.Knife_Boundry.Max = new Vector3(Girl.Knife_Position.X + image_knife.Width / 2, Girl.Knife_Position.Y + image_knife.Height / 2, 0.0f);
        // The weapon test makes the pickup happen once. After the weapon becomes Knife, later
        // overlaps neither replay the "pickup" cue nor reassign the weapon.
        if (Girl.Weapon != weapon.Knife && Girl.Boundry_Body.Intersects(Girl.Knife_Boundry)) { Girl.Weapon = weapon.Knife; MySoundBank.PlayCue("pickup"); }
        // Both conditions are needed. Picking up the knife during the current cue does not cut the
        // cue short, and a finished cue does not advance the story until the knife is held.
        if (!(VO.IsPlaying) && Girl.Weapon == weapon.Knife) { Stage = 34; VO = MySoundBank.GetCue("035"); VO.Play(); Pic_Create(38); }
      }
      else if (Stage == 34) { if (!(VO.IsPlaying)) { Stage = 35; VO = MySoundBank.GetCue("036"); VO.Play(); Boss = new boss(boss_type.Slut); } }
      else if (Stage == 35) { if (!(VO.IsPlaying) && Boss.Life < 0.75f) { Stage = 36; VO = MySoundBank.GetCue("037"); VO.Play(); } }
      else if (Stage == 36) { if (!(VO.IsPlaying) && Boss.Life < 0.50f) { Stage = 37; VO = MySoundBank.GetCue("038"); VO.Play(); } }
      else if (Stage == 37) { if (!(VO.IsPlaying) && Boss.Life < 0.25f) { Stage = 38; VO = MySoundBank.GetCue("039"); VO.Play(); } }
      else if (Stage == 38) { if (!(VO.IsPlaying) && !(Boss.Active)) { Stage = 39; VO = MySoundBank.GetCue("040"); VO.Play(); } }
      else if (Stage == 39) { if (!(VO.IsPlaying)) { Stage = 40; VO = MySoundBank.GetCue("041"); VO.Play(); Pic_Create(39); Pic_Create(40); } }
      else if (Stage == 40) { if (!(VO.IsPlaying)) { Stage = 41; VO = MySoundBank.GetCue("042"); VO.Play(); Pic_Create(41); } }
      else if (Stage == 41) { if (!(VO.IsPlaying)) { Stage = 42; VO = MySoundBank.GetCue("043"); VO.Play(); Pic_Create(42); Pic_Create(43); } }
      else if (Stage == 42) { if (!(VO.IsPlaying)) { Stage = 43; VO = MySoundBank.GetCue("044"); VO.Play(); Pic_Create(44); } }
      else if (Stage == 43) { if (!(VO.IsPlaying)) { Stage = 44; VO = MySoundBank.GetCue("045"); VO.Play(); Pic_Create(45); Pic_Create(46); } }
      else if (Stage == 44) { if (!(VO.IsPlaying) && !(Enemy.Active)) { Stage = 45; VO = MySoundBank.GetCue("046"); VO.Play(); Pic_Create(47); } }
      else if (Stage == 45) { if (!(VO.IsPlaying)) { Stage = 46; VO = MySoundBank.GetCue("047"); VO.Play(); } }
      else if (Stage == 46) { if (!(VO.IsPlaying)) { Stage = 47; VO = MySoundBank.GetCue("048"); VO.Play(); } }
      else if (Stage == 47) { if (!(VO.IsPlaying)) { Stage = 48; VO = MySoundBank.GetCue("049"); VO.Play(); Pic_Create(48); } }
      else if (Stage == 48) { if (!(VO.IsPlaying)) { Stage = 49; VO = MySoundBank.GetCue("050"); VO.Play(); Pic_Create(49); } }
      else if (Stage == 49) { if (!(VO.IsPlaying)) { Stage = 50; VO = MySoundBank.GetCue("051"); VO.Play(); Pic_Create(50); } }
      else if (Stage == 50) { if (!(VO.IsPlaying)) { Stage = 51; VO = MySoundBank.GetCue("052"); VO.Play(); Pic_Create(51); } }
      else if (Stage == 51) { if (!(VO.IsPlaying)) { Stage = 52; VO = MySoundBank.GetCue("053"); VO.Play(); Pic_Create(52); } }
      else if (Stage == 52) { if (!(VO.IsPlaying)) { Stage = 53; VO = MySoundBank.GetCue("054"); VO.Play(); Pic_Create(53); } }
      else if (Stage == 53) { if (!(VO.IsPlaying)) { Stage = 54; VO = MySoundBank.GetCue("055"); VO.Play(); Pic_Create(54); } }
      else if (Stage == 54) { if (!(VO.IsPlaying)) { Stage = 55; VO = MySoundBank.GetCue("056"); VO.Play(); Pic_Create(55); } }
      else if (Stage == 55) { if (!(VO.IsPlaying)) { Stage = 56; VO = MySoundBank.GetCue("057"); VO.Play(); Pic_Create(56); } }
      else if (Stage == 56) { if (!(VO.IsPlaying) && !(Enemy.Active)) { Stage = 57; VO = MySoundBank.GetCue("058"); VO.Play(); Boss = new boss(boss_type.Teacher); } }
      else if (Stage == 57) { if (!(VO.IsPlaying) && Boss.Life < 0.75f) { Stage = 58; VO = MySoundBank.GetCue("059"); VO.Play(); } }
      else if (Stage == 58) { if (!(VO.IsPlaying) && Boss.Life < 0.50f) { Stage = 59; VO = MySoundBank.GetCue("060"); VO.Play(); } }
      else if (Stage == 59) { if (!(VO.IsPlaying) && Boss.Life < 0.25f) { Stage = 60; VO = MySoundBank.GetCue("061"); VO.Play(); } }
      else if (Stage == 60) { if (!(VO.IsPlaying) && !(Boss.Active)) { Stage = 61; VO = MySoundBank.GetCue("062"); VO.Play(); } }
      else if (Stage == 61) { if (!(VO.IsPlaying)) { Stage = 62; VO = MySoundBank.GetCue("063"); VO.Play(); Pic_Create(57); } }
      else if (Stage == 62) { if (!(VO.IsPlaying)) { Stage = 63; VO = MySoundBank.GetCue("064"); VO.Play(); Pic_Create(58); } }
      else if (Stage == 63) { if (!(VO.IsPlaying)) { Stage = 64; VO = MySoundBank.GetCue("065"); VO.Play(); Pic_Create(59); } }
      else if (Stage == 64) { if (!(VO.IsPlaying)) { Stage = 65; VO = MySoundBank.GetCue("066"); VO.Play(); Pic_Create(60); Pic_Create(61); } }
      else if (Stage == 65) { if (!(VO.IsPlaying)) { Stage = 66; VO = MySoundBank.GetCue("067"); VO.Play(); Pic_Create(62); } }
      else if (Stage == 66) { if (!(VO.IsPlaying) && !(Enemy.Active)) { Stage = 67; VO = MySoundBank.GetCue("068"); VO.Play(); Pic_Create(63); } }
      else if (Stage == 67) { if (!(VO.IsPlaying)) { Stage = 68; VO = MySoundBank.GetCue("069"); VO.Play(); Pic_Create(64); } }
      else if (Stage == 68) { if (!(VO.IsPlaying)) { Stage = 69; VO = MySoundBank.GetCue("070"); VO.Play(); Pic_Create(65); } }
      else if (Stage == 69) { if (!(VO.IsPlaying)) { Stage = 70; VO = MySoundBank.GetCue("071"); VO.Play(); Pic_Create(66); } }
      else if (Stage == 70) { if (!(VO.IsPlaying)) { Stage = 71; VO = MySoundBank.GetCue("072"); VO.Play(); Help = new help(image_help_ghost); } }
      else if (Stage == 71) { if (!(VO.IsPlaying)) { Stage = 72; VO = MySoundBank.GetCue("073"); VO.Play(); Pic_Create(67); } }
      else if (Stage == 72) { if (!(VO.IsPlaying)) { Stage = 73; VO = MySoundBank.GetCue("074"); VO.Play(); } }
      else if (Stage == 73) { if (!(VO.IsPlaying)) { Stage = 74; VO = MySoundBank.GetCue("075"); VO.Play(); Pic_Create(68); Boss.Action = action.Dying; MySoundBank.PlayCue("ghost_death"); } }
      else if (Stage == 74) { if (!(VO.IsPlaying)) { Stage = 75; VO = MySoundBank.GetCue("076"); VO.Play(); Pic_Create(69); } }
      else if (Stage == 75) { if (!(VO.IsPlaying)) { Stage = 76; VO = MySoundBank.GetCue("077"); VO.Play(); Pic_Create(70); } }
      else if (Stage == 76) { if (!(VO.IsPlaying)) { Stage = 77; VO = MySoundBank.GetCue("078"); VO.Play(); Pic_Create(71); } }
      else if (Stage == 77) { if (!(VO.IsPlaying)) { Stage = 78; VO = MySoundBank.GetCue("079"); VO.Play(); Pic_Create(72); } }
      else if (Stage == 78) { if (!(VO.IsPlaying)) { Stage = 79; VO = MySoundBank.GetCue("080"); VO.Play(); Pic_Create(73); } }
      else if (Stage == 79) { if (!(VO.IsPlaying)) { Stage = 80; VO = MySoundBank.GetCue("081"); VO.Play(); Pic_Create(74); Pic_Create(75); } }
      else if (Stage == 80) { if (!(VO.IsPlaying)) { Stage = 81; VO = MySoundBank.GetCue("083"); VO.Play(); Pic_Create(76); } }
      else if (Stage == 81) { if (!(VO.IsPlaying)) { Stage = 82; VO = MySoundBank.GetCue("084"); VO.Play(); Pic_Create(77); } }
      else if (Stage == 82) { if (!(VO.IsPlaying)) { Stage = 83; VO = MySoundBank.GetCue("085"); VO.Play(); Pic_Create(78); } }
      else if (Stage == 83) { if (!(VO.IsPlaying)) { Stage = 84; VO = MySoundBank.GetCue("086"); VO.Play(); Boss.Frame = 0; Boss.Delay = 0; Pic_Create(79); } }
      else if (Stage == 84) { if (!(VO.IsPlaying) && !(Boss.Active) && !(Enemy.Active)) { Stage = 85; VO = MySoundBank.GetCue("087"); VO.Play(); Help = new help(image_help_heal); } }
      else if (Stage == 85) { if (!(VO.IsPlaying)) { Stage = 86; VO = MySoundBank.GetCue("088"); VO.Play(); Pic_Create(80); } }
      else if (Stage == 86) { if (!(VO.IsPlaying)) { Stage = 87; VO = MySoundBank.GetCue("089"); VO.Play(); Boss = new boss(boss_type.Cop); } }
      else if (Stage == 87) { if (!(VO.IsPlaying) && Boss.Life < 0.75f) { Stage = 88; VO = MySoundBank.GetCue("090"); VO.Play(); } }
      else if (Stage == 88) { if (!(VO.IsPlaying) && Boss.Life < 0.50f) { Stage = 89; VO = MySoundBank.GetCue("091"); VO.Play(); } }
      else if (Stage == 89) { if (!(VO.IsPlaying) && Boss.Life < 0.25f) { Stage = 90; VO = MySoundBank.GetCue("092"); VO.Play(); } }
      else if (Stage == 90) { if (!(VO.IsPlaying) && !(Boss.Active)) { Stage = 91; VO = MySoundBank.GetCue("093"); VO.Play(); } }
      else if (Stage == 91) { if (!(VO.IsPlaying)) { Stage = 92; VO = MySoundBank.GetCue("094"); VO.Play(); Help = new help(image_help_throw); } }
      else if (Stage == 92) { if (!(VO.IsPlaying)) { Stage = 93; VO = MySoundBank.GetCue("095"); VO.Play(); Pic_Create(81); } }
      else if (Stage == 93) { if (!(VO.IsPlaying)) { Stage = 94; VO = MySoundBank.GetCue("096"); VO.Play(); Pic_Create(82); } }
      else if (Stage == 94) { if (!(VO.IsPlaying)) { Stage = 95; VO = MySoundBank.GetCue("097"); VO.Play(); Pic_Create(83); } }
      else if (Stage == 95) { if (!(VO.IsPlaying)) { Stage = 96; VO = MySoundBank.GetCue("098"); VO.Play(); Pic_Create(84); } }
      else if (Stage == 96) { if (!(VO.IsPlaying)) { Stage = 97; VO = MySoundBank.GetCue("099"); VO.Play(); Pic_Create(85); } }
      else if (Stage == 97) { if (!(VO.IsPlaying)) { Stage = 98; VO = MySoundBank.GetCue("100"); VO.Play(); Pic_Create(86); } }
      else if (Stage == 98) { if (!(VO.IsPlaying)) { Stage = 99; VO = MySoundBank.GetCue("101"); VO.Play(); Pic_Create(87); Pic_Create(88); Pic_Create(89); Pic_Create(90); Pic_Create(91); } }
      else if (Stage == 99) { if (!(VO.IsPlaying)) { Stage = 100; VO = MySoundBank.GetCue("102"); VO.Play(); Pic_Create(92); } }
      else if (Stage == 100) { if (!(VO.IsPlaying)) { Stage = 101; VO = MySoundBank.GetCue("103"); VO.Play(); Pic_Create(93); Pic_Create(94); } }
      else if (Stage == 101) { if (!(VO.IsPlaying) && !(Boss.Active)) { Stage = 102; VO = MySoundBank.GetCue("104"); VO.Play(); Pic_Create(95); Girl.Weapon = weapon.Claw; } }
      else if (Stage == 102) { if (!(VO.IsPlaying)) { Stage = 103; VO = MySoundBank.GetCue("105"); VO.Play(); Pic_Create(96); } }
      else if (Stage == 103) { if (!(VO.IsPlaying)) { Stage = 104; VO = MySoundBank.GetCue("106"); VO.Play(); Pic_Create(97); } }
      else if (Stage == 104) { if (!(VO.IsPlaying)) { Stage = 105; VO = MySoundBank.GetCue("107"); VO.Play(); Pic_Create(98); } }
      else if (Stage == 105) { if (!(VO.IsPlaying)) { Stage = 106; VO = MySoundBank.GetCue("108"); VO.Play(); Pic_Create(99); } }
      else if (Stage == 106) { if (!(VO.IsPlaying)) { Stage = 107; VO = MySoundBank.GetCue("109"); VO.Play(); Pic_Create(100); } }
      else if (Stage == 107) { if (!(VO.IsPlaying)) { Stage = 108; VO = MySoundBank.GetCue("110"); VO.Play(); Pic_Create(101); } }
      else if (Stage == 108) { if (!(VO.IsPlaying)) { Stage = 109; VO = MySoundBank.GetCue("111"); VO.Play(); Pic_Create(102); } }
      else if (Stage == 109) { if (!(VO.IsPlaying)) { Stage = 110; VO = MySoundBank.GetCue("112"); VO.Play(); Pic_Create(103); } }
      else if (Stage == 110) { if (!(VO.IsPlaying)) { Stage = 111; VO = MySoundBank.GetCue("113"); VO.Play(); Pic_Create(104); } }
      else if (Stage == 111) { if (!(VO.IsPlaying)) { Stage = 112; VO = MySoundBank.GetCue("114"); VO.Play(); Pic_Create(105); } }
      else if (Stage == 112) { if (!(VO.IsPlaying)) { Stage = 113; VO = MySoundBank.GetCue("115"); VO.Play(); Pic_Create(106); } }
      else if (Stage == 113) { if (!(VO.IsPlaying)) { Stage = 114; VO = MySoundBank.GetCue("116"); VO.Play(); Pic_Create(107); } }
      else if (Stage == 114) { if (!(VO.IsPlaying)) { Stage = 115; VO = MySoundBank.GetCue("117"); VO.Play(); Pic_Create(108); } }
      else if (Stage == 115) { if (!(VO.IsPlaying) && !(Enemy.Active) && !(Boss.Active)) { Stage = 116; VO = MySoundBank.GetCue("118"); VO.Play(); Boss = new boss(boss_type.Skull); } }
      else if (Stage == 116) { if (!(VO.IsPlaying) && Boss.Life < 0.75f) { Stage = 117; VO = MySoundBank.GetCue("119"); VO.Play(); } }
      else if (Stage == 117) { if (!(VO.IsPlaying) && Boss.Life < 0.50f) { Stage = 118; VO = MySoundBank.GetCue("120"); VO.Play(); } }
      else if (Stage == 118) { if (!(VO.IsPlaying) && Boss.Life < 0.25f) { Stage = 119; VO = MySoundBank.GetCue("121"); VO.Play(); } }
      else if (Stage == 119) { if (!(VO.IsPlaying) && !(Boss.Active)) { Stage = 120; VO = MySoundBank.GetCue("122"); VO.Play(); } }
      else if (Stage == 120) { if (!(VO.IsPlaying)) { Stage = 121; VO = MySoundBank.GetCue("123"); VO.Play(); Pic_Create(109); } }
      else if (Stage == 121) { if (!(VO.IsPlaying)) { Stage = 122; VO = MySoundBank.GetCue("124"); VO.Play(); Pic_Create(110); } }
      else if (Stage == 122) { if (!(VO.IsPlaying)) { Stage = 123; VO = MySoundBank.GetCue("125"); VO.Play(); Pic_Create(111); } }
      else if (Stage == 123) { if (!(VO.IsPlaying)) { Stage = 124; VO = MySoundBank.GetCue("126"); VO.Play(); Pic_Create(112); } }
      else if (Stage == 124) { if (!(VO.IsPlaying)) { Stage = 125; VO = MySoundBank.GetCue("127"); VO.Play(); Title_Stage = 0; Title_Fade = 0.0f; } }
      else if (Stage == 125) { if (Title_Stage == 0) { Title_Fade += 1.0f; if (Title_Fade >= 60.0f) { Title_Stage = 1; Title_Fade = 0.0f; } } else if (Title_Stage == 1) { Title_Fade += 1.0f; if (Title_Fade >= 180.0f) { Title_Stage = 2; Title_Fade = 0.0f; } } else { Title_Fade += 1.0f; if (Title_Fade >= 60.0f) { Stage = 126; VO = MySoundBank.GetCue("poem"); VO.Play(); Music.Stop(AudioStopOptions.Immediate); Music = MySoundBank.GetCue("music"); } } }
      else if (Stage == 126) { if (!(VO.IsPlaying)) { Stage = 127; Ending_Stage = 0; Ending_Fade = 0.0f; Ending_Split = MyMath.GetRandomInteger(0, 1); VO = MySoundBank.GetCue("doctor"); VO.Play(); } }
      else if (Stage >= 127 && Stage <= 130)
      {
        // Each ending picture fades in over 60 ticks, holds for 180 (at 127 and 128 also until
        // that stage's cue has ended) and fades out over 60. Then the next picture starts, and
        // after the last one the game returns to the advisory screen.
        Ending_Fade += 1.0f;
        // Ending_Fade is increased before these tests, so the fade-in ends on the 60th call of a
        // picture and the next phase starts counting from zero. The timing is counted in calls,
        // not seconds. At 60 calls per second a picture takes at least 1 s in, 3 s held and 1 s
        // out.
        if (Ending_Stage == 0) { if (Ending_Fade >= 60.0f) { Ending_Stage = 1; Ending_Fade = 0.0f; } }
        else if (Ending_Stage == 1) { if (Ending_Fade >= 180.0f && (Stage > 128 || !(VO.IsPlaying))) { Ending_Stage = 2; Ending_Fade = 0.0f; } }
        else if (Ending_Fade >= 60.0f)
        {
          // Only stage 130 leaves the sequence. Stages 127 to 129 step forward and restart the
          // fade, and only the step into 128 starts a new cue. So pictures 127 and 128 can be held
          // longer by the "doctor" and "nurse" cues, while 129 and 130 use the fixed 180-call
          // hold. Ending_Split is set from MyMath.GetRandomInteger(0, 1) when the sequence starts
          // and is not read in this file.
          if (Stage == 130) FadeTo(state.Advisory);
          else { Stage++; Ending_Stage = 0; Ending_Fade = 0.0f; if (Stage == 128) { VO = MySoundBank.GetCue("nurse"); VO.Play(); } }
        }
      }
    }

    /// <summary>
    /// Empties every hazard type by giving each field a new list instead of clearing the old one in
    /// place. Any other variable that still refers to an old list keeps that list's contents.
    /// </summary>
    private void Clear_All_Hazards()
    {
      // Each assignment creates an empty list of its own element type. A new hazard kind added
      // elsewhere also needs its own line here, or it survives the reset.
      Fireball = new System.Collections.Generic.List<fireball>();
      // Spikes gets its own empty list, so its old entries are no longer reachable through this
      // field.
      Spikes = new System.Collections.Generic.List<spikes>();
      // Wave is reset the same way, independent of the other lists.
      Wave = new System.Collections.Generic.List<wave>();
      // Bullet and Bullet_Stream are separate lists of separate types, and each is reset on its
      // own.
      Bullet = new System.Collections.Generic.List<bullet>();
      // Replacing Bullet_Stream drops every stream at once, with no per-item cleanup in this
      // method.
      Bullet_Stream = new System.Collections.Generic.List<bullet_stream>();
      // Jaws gets a fresh empty list.
      Jaws = new System.Collections.Generic.List<jaws>();
      // Blue_Fire gets a fresh empty list.
      Blue_Fire = new System.Collections.Generic.List<blue_fire>();
      // Pit is reset last. The order of these eight lines does not matter, because none of them
      // reads another.
      Pit = new System.Collections.Generic.List<pit>();
    }

    //Splash
    private void Splash_Nav()
    {
      // The counter is raised before it is tested, so the first call sees 1.
      Splash_Counter++;
      // The equality test plays the "dalsaza" cue on the first call only, as long as the counter
      // keeps rising.
      if (Splash_Counter == 1) { MySoundBank.PlayCue("dalsaza"); }
      // On the 120th call the splash fades to the advisory screen. At 60 calls per second that is
      // two seconds. Later calls reach neither test because the counter has passed 120.
      if (Splash_Counter == 120) { FadeTo(state.Advisory); }
    }

    /// <summary>
    /// Draws the splash as two textures centred on the same point, (640, 360).
    /// </summary>
    private void Splash_Draw()
    {
      // The origin is the texture's centre, so the coin spins about its middle. The spin angle is
      // Coin, in degrees, converted to radians. For example, Coin = 90 gives π/2. The integer
      // halves truncate, so a 101-pixel width gives an origin x of 50.
      spriteBatch.Draw(image_mirovia_coin, new Vector2(640.0f, 360.0f), null, Color.White, MathHelper.ToRadians(Coin), new Vector2(image_mirovia_coin.Width / 2, image_mirovia_coin.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
      // The logo is drawn after the coin at the same point with no rotation. With call-ordered
      // sorting and equal layer depth it covers the coin where they overlap.
      spriteBatch.Draw(image_mirovia_logo, new Vector2(640.0f, 360.0f), null, Color.White, 0.0f, new Vector2(image_mirovia_logo.Width / 2, image_mirovia_logo.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
    }

    //Advisory
    private void Advisory_Init() { VO.Stop(AudioStopOptions.Immediate); VO = MySoundBank.GetCue("001"); Music.Stop(AudioStopOptions.Immediate); Music = MySoundBank.GetCue("music"); }

    /// <summary>
    /// Polls every game pad and uses the first button found to decide where the advisory screen
    /// goes.
    /// </summary>
    private void Advisory_Nav()
    {
      // The loop checks indices 0 to 3, which map to PlayerIndex One to Four. Pads are handled in
      // that order within one call.
      for (int i = 0; i < 4; i++)
      {
        // Control is a shared field, overwritten for each pad. After the loop it holds the state
        // of pad 3.
        Control = GamePad.GetState((PlayerIndex)i);
        // A is tested before B, so a pad holding both starts play. Only the held state is tested,
        // not a fresh press, so a button held across calls repeats these steps every call. If two
        // pads hold A in the same call, Primary_Pad ends up as the higher index.
        if (Control.Buttons.A == ButtonState.Pressed) { Primary_Pad = i; MySoundBank.PlayCue("click"); FadeTo(state.Play); }
        else if (Control.Buttons.B == ButtonState.Pressed) { Exit(); }
      }
    }

    /// <summary>
    /// The advisory image is drawn at the top-left corner at its native size, with no tint.
    /// </summary>
    private void Advisory_Draw() { spriteBatch.Draw(image_advisory, Vector2.Zero, Color.White); }
  }
}
