/*
 * Advances the one active boss by a single update: it counts down the boss's hit flash and shake,
 * then runs a state machine for Boss.Type that is keyed on Boss.Action. Most types slide in on a
 * prop (Boss_Lead_In) and play a timed intro (Boss_Intro, Boss_Intro2). They then drift between
 * random targets while countdown timers switch them into attack actions, which spawn bullets,
 * pits, fire or hit circles and then return to Walking. Dying either falls or plays frames until
 * Boss.Active is cleared. All state lives on the shared Boss and Girl objects and the game-wide
 * lists (Blood_Stream, Blood, Pit, Bullet_Stream, Bullet, Blue_Fire, Mist). The blocks run top to
 * bottom, so an action set early in a call is acted on by later blocks in the same call.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each call moves every timer by exactly one step, so every duration below is a count of
        /// calls. The types are tested in an if/else chain, so only the branch matching Boss.Type
        /// runs.
        /// </summary>
        private void Boss_Move()
        {
            if (Boss.Active)
            {
                // Both counters stop at zero rather than going negative, and they tick for every
                // type and every action, including Dying.
                if (Boss.Hit_Counter > 0) Boss.Hit_Counter--;
                if (Boss.Shake > 0) Boss.Shake--;
                if (Boss.Type == boss_type.Slut)
                {
                    // Dying: the boss falls by Gravity pixels per call, and Gravity grows by 1 per
                    // call while it is under 10. Starting from 0, the steps are 0, 1, 2 … 9, then
                    // a steady 10. The fall stops at 648 minus half the height of image_boss1[10],
                    // which puts the bottom of a box of that height, centred on Position, at y
                    // 648.
                    if (Boss.Action == action.Dying)
                    {
                        if (Boss.Position.Y < 648 - image_boss1[10].Height / 2)
                        {
                            Boss.Position.Y += Boss.Gravity;
                            if (Boss.Gravity < 10) Boss.Gravity += 1;
                        }
                        else
                        {
                            // Past the floor the body keeps sinking 1 pixel per call. It is
                            // deactivated only once every blood stream has finished, so a long
                            // stream delays the end.
                            Boss.Position.Y += 1;
                            if (Blood_Stream.Count == 0) Boss.Active = false;
                        }
                    }
                    else
                    {
                        if (Boss.Action == action.Boss_Lead_In)
                        {
                            // The prop slides left 5 px per call. Once it passes 928 it is clamped
                            // there, so it always stops at the same x. The boss is then placed at
                            // a fixed offset from it (76 right, 234 up). Because of the else-if
                            // chain, the intro's first step waits for the next call.
                            Boss.Prop_Position.X -= 5;
                            if (Boss.Prop_Position.X < 928)
                            {
                                Boss.Prop_Position.X = 928;
                                Boss.Position = Boss.Prop_Position + new Vector2(76, -234);
                                Boss.Action = action.Boss_Intro;
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro)
                        {
                            Boss.Delay++;
                            // Frame_Delay holds one hold time per intro frame. Delay counts calls
                            // until it reaches the entry for the current frame, then Frame
                            // advances. Frame is read before it is incremented, and the rollover
                            // below resets it to 0 before it can index past the end of the list.
                            if (Boss.Delay >= Boss.Frame_Delay[Boss.Frame])
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                // Frames 3 to 8 each open with a short shake and a knife cue.
                                // Frame 11 gets a larger shake, a blood stream on the boss at
                                // offset (-100, 140) and a burst cue.
                                if (Boss.Frame == 3 || Boss.Frame == 4 || Boss.Frame == 5 || Boss.Frame == 6 || Boss.Frame == 7 || Boss.Frame == 8)
                                {
                                    Boss.Shake = 10;
                                    MySoundBank.PlayCue("knife");
                                }
                                if (Boss.Frame == 11)
                                {
                                    Boss.Shake = 30;
                                    Blood_Stream.Add(new blood_stream(25, 0, SpriteEffects.None, blood_target.Boss, new Vector2(-100, 140)));
                                    MySoundBank.PlayCue("burst");
                                }
                                // Reaching Frame_Delay.Count means every intro frame has been
                                // shown. Frame goes back to 0 because Boss_Intro2 counts its own
                                // frames from 0.
                                if (Boss.Frame >= Boss.Frame_Delay.Count)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Boss_Intro2;
                                }
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro2)
                        {
                            Boss.Delay++;
                            // Intro2 uses a fixed 10 calls per frame over 4 frames, 40 calls in
                            // all. It adds 10 blood particles at the boss on every one of those
                            // calls, about 400 in total.
                            if (Boss.Delay >= 10)
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                if (Boss.Frame >= 4)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Walking;
                                    // Leaving the intro gives the first random target and starts
                                    // all three attack timers at a random 300–600 calls, so the
                                    // attacks begin staggered.
                                    Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                                    Boss.Special_Counter = MyMath.GetRandomInteger(300, 600);
                                    Boss.Special_2_Counter = MyMath.GetRandomInteger(300, 600);
                                    Boss.Special_3_Counter = MyMath.GetRandomInteger(300, 600);
                                    MySoundBank.PlayCue("laugh");
                                }
                            }
                            for (int i = 0; i < 10; i++) Blood.Add(new blood(Boss.Position, Vector2.Zero));
                        }
                        // After the intro, the boss eases toward Target_Position by a fixed
                        // fraction of the remaining gap each call, so it slows as it closes in. At
                        // 1/100, a 500 px gap gives a 5 px step, then a 4.95 px step.
                        // Attack_Special uses 1/25, four times as fast.
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            if (Boss.Action == action.Attack_Special)
                            {
                                Boss.Position += (Boss.Target_Position - Boss.Position) / 25;
                                // Within 50 px a new target is drawn from x 128–1152 and y 72–648,
                                // so the boss keeps roaming and never settles on a point.
                                if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                            }
                            else
                            {
                                Boss.Position += (Boss.Target_Position - Boss.Position) / 100;
                                if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                            }
                        }
                        // Timers count down only while the boss is Walking and the girl is alive,
                        // so during one attack the other timers are frozen. The three start checks
                        // run in order, and one that fires moves the boss out of Walking, so the
                        // later checks skip that call.
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            Boss.Special_Counter--;
                            // The timer was positive and steps by 1, so it reaches exactly 0 here.
                            // Attack_Special then reuses it as a count-up from 0.
                            if (Boss.Special_Counter <= 0)
                            {
                                Boss.Action = action.Attack_Special;
                                Boss.Warning_Max = 300;
                                Boss.Warning = Boss.Warning_Max;
                                Boss.Warning_Rot = 0;
                            }
                        }
                        // This runs in the same call the attack starts. Warning counts 300 calls
                        // down while Warning_Rot turns by 2 each call, and the spikes cue plays on
                        // the call Warning hits 0.
                        if (Boss.Action == action.Attack_Special)
                        {
                            Boss.Warning_Rot += 2;
                            if (Boss.Warning > 0)
                            {
                                Boss.Warning--;
                                if (Boss.Warning == 0) MySoundBank.PlayCue("spikes");
                            }
                            else
                            {
                                // After the warning, Special_Counter climbs from 0 and one
                                // blue_fire at the boss's x is added per call until the counter
                                // reaches 600. That makes 599 fires over 599 calls, and on the
                                // last call the timer is re-rolled and the boss walks again.
                                Boss.Special_Counter++;
                                if (Boss.Special_Counter >= 600)
                                {
                                    Boss.Special_Counter = MyMath.GetRandomInteger(300, 600);
                                    Boss.Action = action.Walking;
                                }
                                else Blue_Fire.Add(new blue_fire(Boss.Position.X));
                            }
                        }
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            Boss.Special_2_Counter--;
                            if (Boss.Special_2_Counter <= 0)
                            {
                                Boss.Action = action.Attack_Special_2;
                                Boss.Shooting = true;
                            }
                        }
                        // Attack_Special_2 holds the boss until Boss.Shooting reads false. Only
                        // then does it return to Walking with a fresh 300–600 timer.
                        if (Boss.Action == action.Attack_Special_2)
                        {
                            if (Boss.Shooting == false)
                            {
                                Boss.Special_2_Counter = MyMath.GetRandomInteger(300, 600);
                                Boss.Action = action.Walking;
                            }
                            else
                            {
                                // The timer enters at 0 and is reused as a 120-call wind-up. A
                                // Fireballs stream is added on the call it reaches 120. The
                                // counter then stays at 120, so only one stream is added per
                                // attack.
                                if (Boss.Special_2_Counter < 120)
                                {
                                    Boss.Special_2_Counter++;
                                    if (Boss.Special_2_Counter >= 120) Bullet_Stream.Add(new bullet_stream(bullet_type.Fireballs));
                                }
                            }
                        }
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            Boss.Special_3_Counter--;
                            if (Boss.Special_3_Counter <= 0)
                            {
                                Boss.Action = action.Attack_Special_3;
                                Boss.Shooting = true;
                            }
                        }
                        if (Boss.Action == action.Attack_Special_3)
                        {
                            // For the whole attack, Frame is redrawn from 55–56 on every call. The
                            // wind-up below matches Attack_Special_2 but adds a Lightning stream.
                            Boss.Frame = MyMath.GetRandomInteger(55, 56);
                            if (Boss.Shooting == false)
                            {
                                Boss.Special_3_Counter = MyMath.GetRandomInteger(300, 600);
                                Boss.Action = action.Walking;
                            }
                            else
                            {
                                if (Boss.Special_3_Counter < 120)
                                {
                                    Boss.Special_3_Counter++;
                                    if (Boss.Special_3_Counter >= 120) Bullet_Stream.Add(new bullet_stream(bullet_type.Lightning));
                                }
                            }
                        }
                        // Facing is left alone during Boss_Lead_In and Boss_Intro. Otherwise the
                        // sprite is unflipped while the boss is left of the girl, and flipped when
                        // it is level with her or to her right.
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        {
                            if (Boss.Position.X < Girl.Position.X) Boss.Facing = SpriteEffects.None;
                            else Boss.Facing = SpriteEffects.FlipHorizontally;
                        }
                        // The hit box is centred on Position and reaches 1.5 times the width and
                        // height of image_boss1[10] in each direction, making it three times the
                        // image's size. A 100×80 image gives a 300×240 box. It is rebuilt after
                        // the move so it matches this call's position.
                        Boss.Boundry.Min = new Vector3(Boss.Position.X - (image_boss1[10].Width * 1.5f), Boss.Position.Y - (image_boss1[10].Height * 1.5f), 0);
                        Boss.Boundry.Max = new Vector3(Boss.Position.X + (image_boss1[10].Width * 1.5f), Boss.Position.Y + (image_boss1[10].Height * 1.5f), 0);
                    }
                }
                else if (Boss.Type == boss_type.Teacher)
                {
                    // The death is the same fall-and-sink as the first type, floored by the same
                    // image_boss1[10] height and held until Blood_Stream is empty.
                    if (Boss.Action == action.Dying)
                    {
                        if (Boss.Position.Y < 648 - image_boss1[10].Height / 2)
                        {
                            Boss.Position.Y += Boss.Gravity;
                            if (Boss.Gravity < 10) Boss.Gravity += 1;
                        }
                        else
                        {
                            Boss.Position.Y += 1;
                            if (Blood_Stream.Count == 0) Boss.Active = false;
                        }
                    }
                    else
                    {
                        if (Boss.Action == action.Boss_Lead_In)
                        {
                            // The prop slide is the same, with its own stop at 974 and a boss
                            // offset of (-90, -134).
                            Boss.Prop_Position.X -= 5;
                            if (Boss.Prop_Position.X < 974)
                            {
                                Boss.Prop_Position.X = 974;
                                Boss.Position = Boss.Prop_Position + new Vector2(-90, -134);
                                Boss.Action = action.Boss_Intro;
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro)
                        {
                            Boss.Delay++;
                            if (Boss.Delay >= Boss.Frame_Delay[Boss.Frame])
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                // Frames 13–16 each give the small shake and knife cue. Frame 24
                                // gives the large shake, a blood stream at offset (100, 90) and
                                // the burst cue.
                                if (Boss.Frame == 13 || Boss.Frame == 14 || Boss.Frame == 15 || Boss.Frame == 16)
                                {
                                    Boss.Shake = 10;
                                    MySoundBank.PlayCue("knife");
                                }
                                if (Boss.Frame == 24)
                                {
                                    Boss.Shake = 30;
                                    Blood_Stream.Add(new blood_stream(25, 0, SpriteEffects.None, blood_target.Boss, new Vector2(100, 90)));
                                    MySoundBank.PlayCue("burst");
                                }
                                if (Boss.Frame >= Boss.Frame_Delay.Count)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Boss_Intro2;
                                }
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro2)
                        {
                            Boss.Delay++;
                            if (Boss.Delay >= 10)
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                if (Boss.Frame >= 4)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Walking;
                                    Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                                    // This boss's timers start at 120–300 calls, shorter than the
                                    // first type's 300–600.
                                    Boss.Special_Counter = MyMath.GetRandomInteger(120, 300);
                                    Boss.Special_2_Counter = MyMath.GetRandomInteger(120, 300);
                                    Boss.Special_3_Counter = MyMath.GetRandomInteger(120, 300);
                                    Boss.Special_4_Counter = MyMath.GetRandomInteger(120, 300);
                                    MySoundBank.PlayCue("laugh");
                                }
                            }
                            for (int i = 0; i < 10; i++) Blood.Add(new blood(Boss.Position, Vector2.Zero));
                        }
                        // This type only ever drifts at 1/100 of the gap, because none of its
                        // attacks changes its speed or its action.
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            Boss.Position += (Boss.Target_Position - Boss.Position) / 100;
                            if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                        }
                        // These pit timers are not gated on Walking or on the girl's health. They
                        // tick on every call after the intro and never change Action, so all three
                        // run independently and can fire in the same call. Each adds one pit and
                        // re-rolls its own 120–300 timer.
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            Boss.Special_Counter--;
                            if (Boss.Special_Counter <= 0)
                            {
                                Pit.Add(new pit(pit_type.Bubble));
                                Boss.Special_Counter = MyMath.GetRandomInteger(120, 300);
                            }
                        }
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            Boss.Special_2_Counter--;
                            if (Boss.Special_2_Counter <= 0)
                            {
                                Pit.Add(new pit(pit_type.Snake));
                                Boss.Special_2_Counter = MyMath.GetRandomInteger(120, 300);
                                MySoundBank.PlayCue("spikes");
                            }
                        }
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            Boss.Special_3_Counter--;
                            if (Boss.Special_3_Counter <= 0)
                            {
                                Pit.Add(new pit(pit_type.Star));
                                Boss.Special_3_Counter = MyMath.GetRandomInteger(120, 300);
                            }
                        }
                        // Facing follows the same rule as the first type: it is held during the
                        // slide and first intro and mirrors toward the girl afterwards.
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        {
                            if (Boss.Position.X < Girl.Position.X) Boss.Facing = SpriteEffects.None;
                            else Boss.Facing = SpriteEffects.FlipHorizontally;
                        }
                        // The box uses the same 3× image_boss1[10] extents as the first type, not
                        // an image of this boss.
                        Boss.Boundry.Min = new Vector3(Boss.Position.X - (image_boss1[10].Width * 1.5f), Boss.Position.Y - (image_boss1[10].Height * 1.5f), 0);
                        Boss.Boundry.Max = new Vector3(Boss.Position.X + (image_boss1[10].Width * 1.5f), Boss.Position.Y + (image_boss1[10].Height * 1.5f), 0);
                    }
                }
                else if (Boss.Type == boss_type.Cop)
                {
                    // The death path is the same fall-and-sink as the other walking bosses.
                    if (Boss.Action == action.Dying)
                    {
                        if (Boss.Position.Y < 648 - image_boss1[10].Height / 2)
                        {
                            Boss.Position.Y += Boss.Gravity;
                            if (Boss.Gravity < 10) Boss.Gravity += 1;
                        }
                        else
                        {
                            Boss.Position.Y += 1;
                            if (Blood_Stream.Count == 0) Boss.Active = false;
                        }
                    }
                    else
                    {
                        if (Boss.Action == action.Boss_Lead_In)
                        {
                            // The prop stops at 742, and the boss is placed 4 right and 255 up
                            // from it.
                            Boss.Prop_Position.X -= 5;
                            if (Boss.Prop_Position.X < 742)
                            {
                                Boss.Prop_Position.X = 742;
                                Boss.Position = Boss.Prop_Position + new Vector2(4, -255);
                                Boss.Action = action.Boss_Intro;
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro)
                        {
                            Boss.Delay++;
                            if (Boss.Delay >= Boss.Frame_Delay[Boss.Frame])
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                // Cues are tied to specific frames. Frame 1 gives a small shake
                                // and a knife cue. Frame 7 gives a gun cue, a large shake and a
                                // blood stream with arguments (15, -45) at offset (25, 25). Frame
                                // 18 gives a burst stream at offset (0, 200).
                                if (Boss.Frame == 1)
                                {
                                    Boss.Shake = 10;
                                    MySoundBank.PlayCue("knife");
                                }
                                if (Boss.Frame == 18)
                                {
                                    Blood_Stream.Add(new blood_stream(25, 0, SpriteEffects.None, blood_target.Boss, new Vector2(0, 200)));
                                    MySoundBank.PlayCue("burst");
                                }
                                if (Boss.Frame == 7)
                                {
                                    MySoundBank.PlayCue("gun");
                                    Boss.Shake = 30;
                                    Blood_Stream.Add(new blood_stream(15, -45, SpriteEffects.None, blood_target.Boss, new Vector2(25, 25)));
                                }
                                if (Boss.Frame >= Boss.Frame_Delay.Count)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Boss_Intro2;
                                }
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro2)
                        {
                            Boss.Delay++;
                            if (Boss.Delay >= 10)
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                // Only two Intro2 frames play here, 20 calls in all. The exit also
                                // releases 100 mist objects, 50 built with true and 50 with false.
                                // The hand-pit timer starts much shorter, at 60–120 calls.
                                if (Boss.Frame >= 2)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Walking;
                                    Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                                    Boss.Special_Counter = MyMath.GetRandomInteger(300, 600);
                                    Boss.Special_2_Counter = MyMath.GetRandomInteger(60, 120);
                                    Boss.Special_3_Counter = MyMath.GetRandomInteger(300, 600);
                                    for (int i = 0; i < 50; i++) Mist.Add(new mist(true));
                                    for (int i = 0; i < 50; i++) Mist.Add(new mist(false));
                                    MySoundBank.PlayCue("laugh");
                                }
                            }
                            for (int i = 0; i < 10; i++) Blood.Add(new blood(Boss.Position, Vector2.Zero));
                        }
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            // The shield attack, Attack_Special_3, speeds the drift to 1/25 of the
                            // gap. Every other post-intro action uses 1/100.
                            if (Boss.Action == action.Attack_Special_3)
                            {
                                Boss.Position += (Boss.Target_Position - Boss.Position) / 25;
                                if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                            }
                            else
                            {
                                Boss.Position += (Boss.Target_Position - Boss.Position) / 100;
                                if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                            }
                        }
                        // Of the two attacks that leave Walking, this one is checked first, so it
                        // wins a tie with the shield timer.
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            Boss.Special_Counter--;
                            if (Boss.Special_Counter <= 0)
                            {
                                Boss.Action = action.Attack_Special;
                                Boss.Shooting = true;
                            }
                        }
                        // Mist_Balls follows the same pattern as the other shooting attacks. The
                        // timer enters at 0, one stream is added on the 120th call, and the boss
                        // waits for Boss.Shooting to read false before re-rolling 300–600 and
                        // walking.
                        if (Boss.Action == action.Attack_Special)
                        {
                            if (Boss.Shooting == false)
                            {
                                Boss.Special_Counter = MyMath.GetRandomInteger(300, 600);
                                Boss.Action = action.Walking;
                            }
                            else
                            {
                                if (Boss.Special_Counter < 120)
                                {
                                    Boss.Special_Counter++;
                                    if (Boss.Special_Counter >= 120) Bullet_Stream.Add(new bullet_stream(bullet_type.Mist_Balls));
                                }
                            }
                        }
                        // Hand pits need only Walking, not a living girl. The timer re-rolls to
                        // 60–120 on each spawn, so hands keep appearing at short intervals
                        // throughout the fight.
                        if (Boss.Action == action.Walking)
                        {
                            Boss.Special_2_Counter--;
                            if (Boss.Special_2_Counter <= 0)
                            {
                                Pit.Add(new pit(pit_type.Hand));
                                Boss.Special_2_Counter = MyMath.GetRandomInteger(60, 120);
                                MySoundBank.PlayCue("spikes");
                            }
                        }
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            Boss.Special_3_Counter--;
                            if (Boss.Special_3_Counter <= 0)
                            {
                                Boss.Action = action.Attack_Special_3;
                                // The shield starts at zero size and grows, so its reach builds up
                                // over the attack instead of appearing at full size.
                                Boss.Shield_Scale = 0;
                                MySoundBank.PlayCue("power_down");
                            }
                        }
                        if (Boss.Action == action.Attack_Special_3)
                        {
                            // Shield_Scale grows by 0.01 per call, reaching about 1 after 100
                            // calls. It scales a circle whose full radius is half the width of
                            // image_boss3[41]. With a 200 px wide image, the radius is 25 after 25
                            // calls.
                            if (Boss.Shield_Scale < 1) Boss.Shield_Scale += 0.01f;
                            Boss.Boundry_Shield.Radius = (image_boss3[41].Width / 2) * Boss.Shield_Scale;
                            Boss.Boundry_Shield.Center = new Vector3(Boss.Position, 0);
                            // The shield does contact damage only while the girl is alive and her
                            // Hit_Counter is 0. The Girl_Hit direction is the side the boss is on,
                            // so a boss to her left hits From_Left. A lethal hit goes to Girl_Die
                            // instead, with no splat.
                            if (Girl.Life > 0 && Girl.Hit_Counter == 0 && Boss.Boundry_Shield.Intersects(Girl.Boundry_Body))
                            {
                                Girl.Life -= Damage_Cop_Shield;
                                if (Girl.Life <= 0) Girl_Die(true);
                                else
                                {
                                    if (Boss.Position.X < Girl.Position.X) Girl_Hit(direction.From_Left);
                                    else Girl_Hit(direction.From_Right);
                                    Splat_Choose_Random();
                                }
                            }
                            // Special_3_Counter enters at 0 and counts up, so the shield lasts 300
                            // calls whatever its size. The timer then re-rolls to 300–600.
                            Boss.Special_3_Counter++;
                            if (Boss.Special_3_Counter >= 300)
                            {
                                Boss.Special_3_Counter = MyMath.GetRandomInteger(300, 600);
                                Boss.Action = action.Walking;
                            }
                        }
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        {
                            if (Boss.Position.X < Girl.Position.X) Boss.Facing = SpriteEffects.None;
                            else Boss.Facing = SpriteEffects.FlipHorizontally;
                        }
                        Boss.Boundry.Min = new Vector3(Boss.Position.X - (image_boss1[10].Width * 1.5f), Boss.Position.Y - (image_boss1[10].Height * 1.5f), 0);
                        Boss.Boundry.Max = new Vector3(Boss.Position.X + (image_boss1[10].Width * 1.5f), Boss.Position.Y + (image_boss1[10].Height * 1.5f), 0);
                    }
                }
                else if (Boss.Type == boss_type.Ghost)
                {
                    // The ghost has no lead-in or intro. Only Walking and Dying are handled, so
                    // any other action leaves it untouched apart from the two countdowns at the
                    // top. Walking drifts at 1/50 of the gap, twice the usual speed, and always
                    // faces the girl.
                    if (Boss.Action == action.Walking)
                    {
                        Boss.Position += (Boss.Target_Position - Boss.Position) / 50;
                        if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                        if (Boss.Position.X < Girl.Position.X) Boss.Facing = SpriteEffects.None;
                        else Boss.Facing = SpriteEffects.FlipHorizontally;
                        // This box uses half-extents of image_ghost[0], so it is exactly the
                        // image's size, unlike the 3× boxes of the earlier types.
                        Boss.Boundry.Min = new Vector3(Boss.Position.X - image_ghost[0].Width / 2, Boss.Position.Y - image_ghost[0].Height / 2, 0);
                        Boss.Boundry.Max = new Vector3(Boss.Position.X + image_ghost[0].Width / 2, Boss.Position.Y + image_ghost[0].Height / 2, 0);
                        // The ghost deals contact damage itself. It skips the girl while her
                        // Hit_Counter is nonzero or while Is_Beating or Is_Being_Beaten is set, so
                        // she cannot be hurt by it mid-beating.
                        if (Girl.Life > 0 && Girl.Hit_Counter == 0 && Girl.Is_Beating == false && Girl.Is_Being_Beaten == false && Boss.Boundry.Intersects(Girl.Boundry_Body))
                        {
                            Girl.Life -= Damage_Ghost;
                            if (Girl.Life <= 0) Girl_Die(true);
                            else
                            {
                                if (Boss.Position.X < Girl.Position.X) Girl_Hit(direction.From_Left);
                                else Girl_Hit(direction.From_Right);
                                Splat_Choose_Random();
                            }
                        }
                    }
                    if (Boss.Action == action.Dying)
                    {
                        // The death advances Frame every 5 calls and deactivates the ghost once
                        // Frame reaches 22. Unlike the falling bosses, it does not wait on
                        // Blood_Stream.
                        Boss.Delay++;
                        if (Boss.Delay >= 5)
                        {
                            Boss.Delay = 0;
                            Boss.Frame++;
                            if (Boss.Frame >= 22) Boss.Active = false;
                        }
                    }
                }
                else if (Boss.Type == boss_type.Skull)
                {
                    if (Boss.Action == action.Dying)
                    {
                        // The death also steps Boss_White down toward 0 once per call and advances
                        // Frame every 10 calls until it reaches 19.
                        if (Boss_White > 0) Boss_White--;
                        Boss.Delay++;
                        if (Boss.Delay >= 10)
                        {
                            Boss.Delay = 0;
                            Boss.Frame++;
                            if (Boss.Frame >= 19) Boss.Active = false;
                        }
                    }
                    else
                    {
                        if (Boss.Action == action.Boss_Lead_In)
                        {
                            // The prop stops at 1012, the boss is placed 11 right and 206 up from
                            // it, and the flies cue plays as the intro begins.
                            Boss.Prop_Position.X -= 5;
                            if (Boss.Prop_Position.X < 1012)
                            {
                                Boss.Prop_Position.X = 1012;
                                Boss.Position = Boss.Prop_Position + new Vector2(11, -206);
                                Boss.Action = action.Boss_Intro;
                                MySoundBank.PlayCue("flies");
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro)
                        {
                            Boss.Delay++;
                            // Frame is not reset between the two intro stages. Boss_Intro stops
                            // once Frame reaches 25, and Boss_Intro2 carries on from there to 29,
                            // giving one continuous 10-calls-per-frame sequence. Only the switch
                            // to Walking resets Frame to 0.
                            if (Boss.Delay >= 10)
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                if (Boss.Frame >= 25) Boss.Action = action.Boss_Intro2;
                            }
                        }
                        else if (Boss.Action == action.Boss_Intro2)
                        {
                            Boss.Delay++;
                            if (Boss.Delay >= 10)
                            {
                                Boss.Delay = 0;
                                Boss.Frame++;
                                if (Boss.Frame >= 29)
                                {
                                    Boss.Frame = 0;
                                    Boss.Action = action.Walking;
                                    Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                                    Boss.Special_Counter = MyMath.GetRandomInteger(120, 300);
                                    Boss.Special_2_Counter = MyMath.GetRandomInteger(120, 300);
                                    Boss.Special_3_Counter = MyMath.GetRandomInteger(120, 300);
                                    Boss.Special_4_Counter = MyMath.GetRandomInteger(120, 300);
                                }
                            }
                        }
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro && Boss.Action != action.Boss_Intro2)
                        {
                            // How the skull moves depends on the attack. Attack_Special_2 is a
                            // straight rush, Attack_Special_3 holds the skull in place, and every
                            // other action drifts at 1/100 of the gap.
                            if (Boss.Action == action.Attack_Special_2)
                            {
                                if (Boss.Rush_Right)
                                {
                                    // The rush moves 10 px per call along x only, until the skull
                                    // passes 1152 or drops below 128. From x 300 heading right, it
                                    // takes 86 calls. The rush ends by distance alone, and the
                                    // walk timer then re-rolls to 300–600.
                                    Boss.Position.X += 10;
                                    if (Boss.Position.X > 1152)
                                    {
                                        Boss.Action = action.Walking;
                                        Boss.Special_2_Counter = MyMath.GetRandomInteger(300, 600);
                                    }
                                }
                                else
                                {
                                    Boss.Position.X -= 10;
                                    if (Boss.Position.X < 128)
                                    {
                                        Boss.Action = action.Walking;
                                        Boss.Special_2_Counter = MyMath.GetRandomInteger(300, 600);
                                    }
                                }
                                // A fixed 90 px circle around the skull hurts the girl on contact
                                // whenever her Hit_Counter is 0. The knockback side follows the
                                // rush direction, so a rightward rush hits From_Left.
                                Boss.Boundry_Shield.Radius = 90;
                                Boss.Boundry_Shield.Center = new Vector3(Boss.Position, 0);
                                if (Girl.Hit_Counter == 0 && Boss.Boundry_Shield.Intersects(Girl.Boundry_Body))
                                {
                                    Girl.Life -= Damage_Skull_Rush;
                                    if (Girl.Life <= 0) Girl_Die(true);
                                    else
                                    {
                                        if (Boss.Rush_Right) Girl_Hit(direction.From_Left);
                                        else Girl_Hit(direction.From_Right);
                                        Splat_Choose_Random();
                                    }
                                }
                            }
                            else if (Boss.Action != action.Attack_Special_3)
                            {
                                // Skull_Scale grows by 0.0085 per call toward 1, about 118 calls
                                // from 0. It grows only while the skull is drifting.
                                if (Boss.Skull_Scale < 1) Boss.Skull_Scale += 0.0085f;
                                Boss.Position += (Boss.Target_Position - Boss.Position) / 100;
                                if (Vector2.Distance(Boss.Position, Boss.Target_Position) < 50) Boss.Target_Position = new Vector2(MyMath.GetRandomInteger(128, 1152), MyMath.GetRandomInteger(72, 648));
                            }
                            else if (Boss.Action == action.Attack_Special_3)
                            {
                                // The pentagram circle, radius 80, is centred on Pent_Position
                                // rather than on the skull. It hurts only once Pent_Counter has
                                // run down to 0, and the hit direction is picked at random.
                                Boss.Boundry_Shield.Radius = 80;
                                Boss.Boundry_Shield.Center = new Vector3(Boss.Pent_Position, 0);
                                if (Girl.Hit_Counter == 0 && Boss.Pent_Counter == 0 && Boss.Boundry_Shield.Intersects(Girl.Boundry_Body))
                                {
                                    Girl.Life -= Damage_Skull_Pentagram;
                                    if (Girl.Life <= 0) Girl_Die(true);
                                    else
                                    {
                                        if (MyMath.GetRandomInteger(0, 1) == 0) Girl_Hit(direction.From_Right);
                                        else Girl_Hit(direction.From_Left);
                                        Splat_Choose_Random();
                                    }
                                }
                            }
                        }
                        // Each skull timer counts down only while Walking with the girl alive, and
                        // stops at 0. The laser also needs the skull strictly inside x 440–840.
                        // Outside that band the timer waits at 0 until the drift brings the skull
                        // in.
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            if (Boss.Special_Counter > 0) Boss.Special_Counter--;
                            else if (Boss.Position.X > 440 && Boss.Position.X < 840)
                            {
                                Boss.Action = action.Attack_Special;
                                Boss.Warning_Max = 60;
                                Boss.Warning = Boss.Warning_Max;
                            }
                        }
                        // After a 60-call warning, two bullets leave from the skull, one flipped
                        // and one not, and the timer re-rolls to 120–300. This block returns to
                        // Walking before the later start checks run, so another attack can begin
                        // in the same call.
                        if (Boss.Action == action.Attack_Special)
                        {
                            if (Boss.Warning > 0) Boss.Warning -= 1;
                            else
                            {
                                Bullet.Add(new bullet(Boss.Position, SpriteEffects.FlipHorizontally));
                                Bullet.Add(new bullet(Boss.Position, SpriteEffects.None));
                                Boss.Special_Counter = MyMath.GetRandomInteger(120, 300);
                                Boss.Action = action.Walking;
                                MySoundBank.PlayCue("laser");
                            }
                        }
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            // The rush needs the skull near a side, x below 360 or above 920, and
                            // it heads for the far side.
                            if (Boss.Special_2_Counter > 0) Boss.Special_2_Counter--;
                            else if (Boss.Position.X < 360 || Boss.Position.X > 920)
                            {
                                Boss.Action = action.Attack_Special_2;
                                // Left of 640 means rush right, so x 300 rushes right and x 1000
                                // rushes left.
                                if (Boss.Position.X < 640) Boss.Rush_Right = true;
                                else Boss.Rush_Right = false;
                                Boss.Warning_Max = 30;
                                Boss.Warning = Boss.Warning_Max;
                            }
                        }
                        if (Boss.Action == action.Attack_Special_2)
                        {
                            // This 30-call warning counts down alongside the rush, which starts
                            // moving on the next call whatever the warning's value.
                            if (Boss.Warning > 0) Boss.Warning -= 1;
                        }
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            // There is no position condition here. Pent_Position is fixed 75 px
                            // above where the girl stands at this moment and does not follow her
                            // afterwards.
                            if (Boss.Special_3_Counter > 0) Boss.Special_3_Counter--;
                            else
                            {
                                Boss.Action = action.Attack_Special_3;
                                Boss.Warning_Max = 30;
                                Boss.Warning = Boss.Warning_Max;
                                Boss.Pent_Position = new Vector2(Girl.Position.X, Girl.Position.Y - 75);
                                Boss.Pent_Counter_Max = 30;
                                Boss.Pent_Counter = Boss.Pent_Counter_Max;
                                // Delay is reused as the last phase's timer. The attack runs 30
                                // calls of Warning, then 30 of Pent_Counter, then 120 of Delay
                                // during which the circle can hurt, about 180 calls in all.
                                Boss.Delay = 120;
                                MySoundBank.PlayCue("pentagram");
                            }
                        }
                        if (Boss.Action == action.Attack_Special_3)
                        {
                            if (Boss.Warning > 0) Boss.Warning -= 1;
                            else
                            {
                                if (Boss.Pent_Counter > 0) Boss.Pent_Counter--;
                                else
                                {
                                    if (Boss.Delay > 0) Boss.Delay--;
                                    else
                                    {
                                        Boss.Special_3_Counter = MyMath.GetRandomInteger(120, 300);
                                        Boss.Action = action.Walking;
                                    }
                                }
                            }
                        }
                        if (Girl.Life > 0 && Boss.Action == action.Walking)
                        {
                            // When this timer expires, eight Spike pits are added at once. A
                            // 30-call warning then runs before the skull walks again with a fresh
                            // 120–300 timer, and it keeps drifting meanwhile.
                            if (Boss.Special_4_Counter > 0) Boss.Special_4_Counter--;
                            else
                            {
                                Boss.Action = action.Attack_Special_4;
                                Boss.Warning_Max = 30;
                                Boss.Warning = Boss.Warning_Max;
                                for (int i = 0; i < 8; i++) Pit.Add(new pit(pit_type.Spike));
                            }
                        }
                        if (Boss.Action == action.Attack_Special_4)
                        {
                            if (Boss.Warning > 0) Boss.Warning -= 1;
                            else
                            {
                                Boss.Special_4_Counter = MyMath.GetRandomInteger(120, 300);
                                Boss.Action = action.Walking;
                            }
                        }
                        // Facing mirrors toward the girl once the first intro is over, the same
                        // rule as the other types.
                        if (Boss.Action != action.Boss_Lead_In && Boss.Action != action.Boss_Intro)
                        {
                            if (Boss.Position.X < Girl.Position.X) Boss.Facing = SpriteEffects.None;
                            else Boss.Facing = SpriteEffects.FlipHorizontally;
                        }
                        // The box is exactly the size of image_skull[96], using half its width and
                        // height each way, centred on Position.
                        Boss.Boundry.Min = new Vector3(Boss.Position.X - (image_skull[96].Width / 2), Boss.Position.Y - (image_skull[96].Height / 2), 0);
                        Boss.Boundry.Max = new Vector3(Boss.Position.X + (image_skull[96].Width / 2), Boss.Position.Y + (image_skull[96].Height / 2), 0);
                    }
                }
            }
        }
    }
}
