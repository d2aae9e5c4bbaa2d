/*
 * Tests that drive the game through GameRun.Play, each naming a static iterator whose yielded
 * Func<bool> steps run against the live game, with plain asserts between them. Start checks that
 * loading filled every texture, font and audio field and that states went Load, Splash, Advisory.
 * StartPlay and Quit press pad buttons on the advisory screen; Quit expects Play to return false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Daltevia.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsEverythingAndReachesTheAdvisoryThroughTheSplash()
        {
            Assert.True(GameRun.Play<StartTests>(nameof(Start)));
        }

        static IEnumerable<Func<bool>> Start(GameRun run)
        {
            var seen = new List<state>();
            yield return () =>
            {
                // Only state changes are recorded, so Load, Load, Splash gives seen as Load,
                // Splash.
                if (seen.Count == 0 || seen[seen.Count - 1] != run.State) seen.Add(run.State);
                return run.State == state.Advisory;
            };
            // Reflection walks all non-public instance fields of Game1, so a newly added texture
            // field is checked without editing this test.
            foreach (FieldInfo field in typeof(Game1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                // The erase layers are made by Init_Level when play starts.
                if (field.Name.StartsWith("image_erase_layer")) continue;
                object value = field.GetValue(run.Game1);
                if (field.FieldType == typeof(Texture2D)) Assert.True(value != null, field.Name + " is not loaded");
                // Texture2D arrays are checked element by element, since a single unloaded slot
                // leaves the array itself non-null.
                if (value is Array images && images.GetType().GetElementType() == typeof(Texture2D))
                    foreach (object image in images) Assert.True(image != null, "an image of " + field.Name + " is not loaded");
            }
            Assert.NotNull(run.Get<SpriteFont>("Font"));
            Assert.NotNull(run.Get<SpriteFont>("Font2"));
            Assert.NotNull(run.Get<WaveBank>("MyWaveBank"));
            Assert.NotNull(run.Get<SoundBank>("MySoundBank"));
            // Name is read because AudioCategory is an XNA struct, which NotNull cannot catch by
            // itself.
            Assert.NotNull(run.Get<AudioCategory>("Volume").Name);
            // The exact sequence fails if any other state appears before the advisory.
            Assert.Equal(new[] { state.Load, state.Splash, state.Advisory }, seen);
        }

        [Fact]
        public void AOnTheAdvisoryStartsPlayWithThatPad()
        {
            Assert.True(GameRun.Play<StartTests>(nameof(StartPlay)));
        }

        static IEnumerable<Func<bool>> StartPlay(GameRun run)
        {
            // Starting from 3 means a 0 afterwards can only come from play starting.
            run.Set("Primary_Pad", 3);
            foreach (Func<bool> step in run.StartPlay()) yield return step;
            Assert.Equal(state.Play, run.State);
            Assert.Equal(0, run.Get<int>("Primary_Pad"));
        }

        [Fact]
        public void BOnTheAdvisoryEndsTheGame()
        {
            Assert.False(GameRun.Play<StartTests>(nameof(Quit)));
        }

        static IEnumerable<Func<bool>> Quit(GameRun run)
        {
            // The B press is made only once the advisory is showing and Fade is 0.
            yield return () => run.State == state.Advisory && run.Get<int>("Fade") == 0;
            run.Pad.Press(Buttons.B);
            yield return GameRun.Updates(600);
        }
    }
}
