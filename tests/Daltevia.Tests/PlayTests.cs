/*
 * Each fact plays one script in a game process of its own through GameRun.Play. The scripts press
 * the virtual pad's buttons or move its stick, then wait on Game1's fields, read by reflection.
 * They cover the voiced story, pausing, skipping the intro, moving and fighting, the ending
 * pictures, and the quit prompt. The quit script replaces Console.In, so the script itself answers
 * the Guide's message box, which reads its answer from there.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Daltevia.Tests
{
    public class PlayTests
    {
        [Fact]
        public void TheStoryAdvancesAsEachVoiceCueEnds()
        {
            Assert.True(GameRun.Play<PlayTests>(nameof(Story)));
        }

        static IEnumerable<Func<bool>> Story(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlay()) yield return step;
            for (int stage = 0; stage <= 3; stage++)
            {
                Assert.Equal(stage, run.Stage);
                bool spoke = false;
                yield return () =>
                {
                    // The cue is checked on every update until the stage moves on, because it may
                    // play for only part of the stage; spoke records any update on which it was
                    // playing.
                    if (run.Stage == stage && run.Get<Cue>("VO").IsPlaying) spoke = true;
                    return run.Stage != stage;
                };
                Assert.True(spoke, "no voice cue played at stage " + stage);
            }
        }

        [Fact]
        public void StartPausesAndBResumes()
        {
            Assert.True(GameRun.Play<PlayTests>(nameof(Pause)));
        }

        static IEnumerable<Func<bool>> Pause(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlay()) yield return step;
            run.Pad.Press(Buttons.Start);
            yield return () => run.Get<bool>("Pause");
            run.Pad.Release(Buttons.Start);
            int stage = run.Stage;
            // Ninety paused updates must neither lift the pause nor move the stage.
            yield return GameRun.Updates(90);
            Assert.True(run.Get<bool>("Pause"));
            Assert.Equal(stage, run.Stage);
            run.Pad.Press(Buttons.B);
            yield return () => !run.Get<bool>("Pause");
        }

        [Fact]
        public void ADuringTheIntroSkipsToStage16()
        {
            Assert.True(GameRun.Play<PlayTests>(nameof(Skip)));
        }

        static IEnumerable<Func<bool>> Skip(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlay()) yield return step;
            yield return () => run.Get<int>("Fade") == 0;
            run.Pad.Press(Buttons.A);
            // Unskipped, the story takes about 30 updates a stage.
            int updates = 0;
            // updates counts only the checks that fail. At about 30 updates a stage, 60 updates
            // would bring the unskipped story only to about stage 2, so reaching stage 16 shows
            // the skip worked.
            yield return () => run.Stage >= 16 || ++updates > 60;
            Assert.True(run.Stage >= 16, "A left the intro at stage " + run.Stage);
        }

        [Fact]
        public void TheStickMovesTheGirlAJumpsAndXClawsAGoblin()
        {
            Assert.True(GameRun.Play<PlayTests>(nameof(Girl)));
        }

        static IEnumerable<Func<bool>> Girl(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlayAt(35)) yield return step;
            float x = run.Girl.Position.X;
            run.Pad.LeftStick = new Vector2(-1, 0);
            // With the stick held full left, she must cover more than 100 units before it is let
            // go.
            yield return () => run.Girl.Position.X < x - 100;
            run.Pad.LeftStick = Vector2.Zero;
            yield return () => run.Girl.Inertia == 0;
            run.Pad.Press(Buttons.A);
            yield return () => run.Girl.Action == action.Jumping && run.Girl.Position.Y < 600;
            run.Pad.Release(Buttons.A);
            yield return () => run.Girl.Position.Y == 648;

            run.Girl.Weapon = weapon.Claw;
            var goblin = new enemy(demon.Goblin, 164);
            // The goblin stands 60 to her left, on the same ground line of 648.
            goblin.Position = new Vector2(run.Girl.Position.X - 60, 648);
            run.Set("Enemy", goblin);
            // This allows up to ten swings, each held for 12 updates and released for 12, so 240
            // updates at most. The loop stops at the first check that finds the goblin's Life no
            // longer 1.
            for (int swing = 0; swing < 10 && goblin.Life == 1; swing++)
            {
                run.Pad.Press(Buttons.X);
                yield return GameRun.Updates(12);
                run.Pad.Release(Buttons.X);
                yield return GameRun.Updates(12);
            }
            Assert.True(goblin.Life < 1, "the claw never hit the goblin");
        }

        [Fact]
        public void TheEndingShowsItsPicturesThroughStage130AndReturnsToTheAdvisory()
        {
            Assert.True(GameRun.Play<PlayTests>(nameof(Ending)));
        }

        static IEnumerable<Func<bool>> Ending(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlay()) yield return step;
            run.Set("Stage", 126);
            var seen = new List<string>();
            var splits = new HashSet<int>();
            // From stage 127 on, this records each new pair of stage and Ending_Stage, together
            // with the Ending_Split seen at that moment, until the game is back at the advisory.
            yield return () =>
            {
                string now = run.Stage + ":" + run.Get<int>("Ending_Stage");
                if (run.Stage >= 127 && (seen.Count == 0 || seen[seen.Count - 1] != now))
                {
                    seen.Add(now);
                    splits.Add(run.Get<int>("Ending_Split"));
                }
                return run.State == state.Advisory;
            };
            var expected = new List<string>();
            for (int stage = 127; stage <= 130; stage++)
                for (int phase = 0; phase <= 2; phase++) expected.Add(stage + ":" + phase);
            // There must be twelve entries, 127:0 through 130:2 in order, so each picture phase of
            // each stage shows once and none is skipped or come back to. Ending_Split must hold a
            // single value, 0 or 1, all the way through.
            Assert.Equal(expected, seen);
            Assert.Single(splits);
            Assert.InRange(run.Get<int>("Ending_Split"), 0, 1);
        }

        [Fact]
        public void BackAsksToQuitAndTheAnswerKeepsPlayingOrReturnsToTheAdvisory()
        {
            Assert.True(GameRun.Play<PlayTests>(nameof(Quit)));
        }

        static IEnumerable<Func<bool>> Quit(GameRun run)
        {
            var answers = new AnswerReader();
            // This is set before play starts, so the prompt thread's ReadLine waits on Lines until
            // the script adds an answer.
            Console.SetIn(answers);
            foreach (Func<bool> step in run.StartPlay()) yield return step;
            foreach (string answer in new[] { "0", "1" })
            {
                run.Pad.Press(Buttons.Back);
                yield return () => Guide.IsVisible;
                run.Pad.Release(Buttons.Back);
                yield return GameRun.Updates(30);
                Assert.True(run.Get<bool>("Pause") && run.Get<bool>("Guide_Paused"), "play goes on under the prompt");
                int stage = run.Stage;
                answers.Lines.Add(answer);
                // This reads as !IsVisible && ((Fade_Target + Fade == 0) == (answer == "0")).
                // After answer 0, no fade may be under way; after answer 1, some fade must have
                // begun.
                yield return () => !Guide.IsVisible && run.Get<int>("Fade_Target") + run.Get<int>("Fade") == 0 == (answer == "0");
                if (answer == "0")
                {
                    yield return () => !run.Get<bool>("Pause");
                    Assert.Equal(state.Play, run.State);
                    Assert.False(run.Get<bool>("Guide_Paused"));
                }
            }
            // Answer 1 is left to finish its fade and return to the advisory, and that ends the
            // script.
            yield return () => run.State == state.Advisory;
        }

        /// <summary>The console the Guide stand-in reads, answered by the test when it chooses.</summary>
        sealed class AnswerReader : TextReader
        {
            public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();

            public override string ReadLine()
            {
                // Take blocks the Guide's prompt task, not the game thread, so the game keeps
                // updating while no answer is queued.
                return Lines.Take();
            }
        }
    }
}
