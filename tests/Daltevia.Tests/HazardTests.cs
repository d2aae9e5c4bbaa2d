/*
 * Each fact runs one script in a game process of its own through GameRun.Play, and passes only if
 * the script reaches its end. The scripts put hazards, a dying girl or a rushing Skull into live
 * play at a quiet stage, then read Game1's fields by reflection after each condition they wait
 * for. A failed Assert inside a script ends that game, and Play then fails with its message.
 * Damage is checked against Game1's own damage fields, so the checks hold whatever values those
 * fields have.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Daltevia.Tests
{
    public class HazardTests
    {
        [Fact]
        public void HazardsHurtByTheirConstantAndEndTheirLists()
        {
            Assert.True(GameRun.Play<HazardTests>(nameof(Hazards)));
        }

        static IEnumerable<Func<bool>> Hazards(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlayAt(35)) yield return step;

            // The list is fetched once and used both to add pits and to wait on them, which holds
            // only while the game keeps this same list object in its Pit field.
            var pits = run.Get<List<pit>>("Pit");
            // Each entry gives the list the hazard lives in, the Game1 field that holds its
            // damage, and how to put one at a given X; the three kinds of pit share the Pit list.
            var hazards = new (string List, string Damage, Action<float> Add)[]
            {
                ("Blue_Fire", "Damage_Slut_Blue", x => run.Get<List<blue_fire>>("Blue_Fire").Add(new blue_fire(x))),
                ("Pit", "Damage_Teacher_Snake", x => pits.Add(new pit(pit_type.Snake) { X = x })),
                ("Pit", "Damage_Cop_Hand", x => pits.Add(new pit(pit_type.Hand) { X = x })),
                ("Pit", "Damage_Skull_Pillar", x => pits.Add(new pit(pit_type.Spike) { X = x })),
            };
            foreach (var hazard in hazards)
            {
                // Waiting out any earlier hit and knockback first means the life drop measured
                // next comes from this hazard alone.
                yield return () => run.Girl.Hit_Counter == 0 && run.Girl.Inertia == 0;
                float life = run.Girl.Life;
                hazard.Add(run.Girl.Position.X);
                // The hazard has to remove itself for this wait to end, and then the drop in her
                // life must equal that hazard's damage field to four decimal places.
                yield return () => run.Get<IList>(hazard.List).Count == 0;
                Assert.Equal(life - run.Get<float>(hazard.Damage), run.Girl.Life, 4);
            }

            // A laser shot hits where it is drawn, standing on its position: one just over her
            // body flies past, one just reaching its foot hits.
            int laser = run.Get<Texture2D[]>("image_head_jump")[0].Height;
            // Both shots start 200 to her left and fly at speed 8. The second shot's bottom
            // follows half the height of image_head_jump's first frame, so it tracks that texture.
            foreach (var (bottom, hits) in new[] { (run.Girl.Position.Y - 133, false), (run.Girl.Position.Y - 27 + laser / 2, true) })
            {
                yield return () => run.Girl.Hit_Counter == 0 && run.Girl.Inertia == 0;
                float life = run.Girl.Life;
                run.Get<List<fireball>>("Fireball").Add(new fireball(fireball_type.Laser, new Vector2(run.Girl.Position.X - 200, bottom), 8f));
                yield return () => run.Get<List<fireball>>("Fireball").Count == 0;
                Assert.Equal(hits ? life - run.Get<float>("Damage_Goblin_Fireball") : life, run.Girl.Life, 4);
            }
            Assert.NotEmpty(run.Get<List<splat>>("Splat"));

            // Bubble and star pits do no damage themselves: they end by letting their bullet go.
            var bullets = run.Get<List<bullet>>("Bullet");
            foreach (pit_type type in new[] { pit_type.Bubble, pit_type.Star })
            {
                pits.Add(new pit(type) { X = 200 });
                yield return () => pits.Count == 0;
                // The newest bullet is the one the pit let go: a bubble pit at X 200 gives a
                // bullet at (200, 575), and a star pit gives one at (200, 200).
                bullet bullet = bullets[bullets.Count - 1];
                Assert.Equal(type == pit_type.Bubble ? bullet_type.Bubble : bullet_type.Star, bullet.Type);
                Assert.Equal(new Vector2(200, type == pit_type.Bubble ? 575 : 200), bullet.Position);
            }

            // The jaws are drawn through all their stages, closed ones included, until they go.
            var jaws = run.Get<List<jaws>>("Jaws");
            jaws.Add(new jaws(200));
            // The jaws must remove themselves for this wait to end. An exception while drawing
            // them would end the process before the script finishes, and that fails the test.
            yield return () => jaws.Count == 0;

            // The mist stays while the Cop is up and withdraws once she is gone; the splats of
            // the hits have faded away by then.
            var mist = run.Get<List<mist>>("Mist");
            // This adds fifty mists with Top true and fifty with it false. While the Cop is set,
            // the top ones must sit at Y 0 and the others at Y 720.
            for (int i = 0; i < 50; i++)
            {
                mist.Add(new mist(true));
                mist.Add(new mist(false));
            }
            run.Set("Boss", new boss(boss_type.Cop));
            // Two hundred updates give the mist time to settle, and not one of the 100 may leave
            // while the boss is active.
            yield return GameRun.Updates(200);
            Assert.Equal(100, mist.Count);
            Assert.All(mist, m => Assert.True(m.Top ? m.Position.Y == 0 : m.Position.Y == 720));
            run.Get<boss>("Boss").Active = false;
            yield return () => mist.Count == 0 && run.Get<List<splat>>("Splat").Count == 0;
        }

        [Fact]
        public void ADeadGirlRespawnsAtHerChapterOnceTheBloodHasRunOrElseGoesToTheAdvisory()
        {
            Assert.True(GameRun.Play<HazardTests>(nameof(Death)));
        }

        static IEnumerable<Func<bool>> Death(GameRun run)
        {
            // Stage 58 waits on the Teacher, who is not there; its chapter starts at 44.
            foreach (Func<bool> step in run.StartPlayAt(58)) yield return step;
            // The knife is set before she dies so the respawn can be shown to keep it.
            run.Girl.Weapon = weapon.Knife;
            run.Girl.Life = 0.01f;
            var streams = run.Get<List<blood_stream>>("Blood_Stream");
            // This stream on the girl is what the respawn must wait out: she must still be dead on
            // the update when the stream list empties.
            streams.Add(new blood_stream(250, 0, SpriteEffects.None, blood_target.Girl, new Vector2(-45, 65)));
            run.Get<List<pit>>("Pit").Add(new pit(pit_type.Snake) { X = run.Girl.Position.X });
            yield return () => run.Girl.Alt_Death;
            yield return () => streams.Count == 0;
            Assert.True(run.Girl.Alt_Death, "she came back before the blood had run");
            yield return () => !run.Girl.Alt_Death;
            // Back at 44, which passes on to 45 at once when no demon is up.
            Assert.InRange(run.Stage, 44, 45);
            Assert.Equal(1, run.Girl.Life);
            Assert.Equal(weapon.Knife, run.Girl.Weapon);
            Assert.Equal(new Vector2(640, -100), run.Girl.Position);
            yield return () => run.Get<List<blood>>("Blood").Count == 0;

            // At stage 43 and below there is no chapter to go back to.
            run.Set("Stage", 36);
            yield return () => run.Girl.Position.Y == 648;
            run.Girl.Life = 0.01f;
            run.Get<List<pit>>("Pit").Add(new pit(pit_type.Snake) { X = run.Girl.Position.X });
            yield return () => run.State == state.Advisory;
        }

        [Fact]
        public void TheSkullsRushKnocksTheGirlTheWayItTravels()
        {
            Assert.True(GameRun.Play<HazardTests>(nameof(Rush)));
        }

        static IEnumerable<Func<bool>> Rush(GameRun run)
        {
            foreach (Func<bool> step in run.StartPlayAt(35)) yield return step;
            var skull = new boss(boss_type.Skull) { Special_Counter = 10000, Special_3_Counter = 10000, Special_4_Counter = 10000 };
            run.Set("Boss", skull);
            foreach (bool right in new[] { true, false })
            {
                yield return () => run.Girl.Hit_Counter == 0;
                // Each pass forces the rush by hand. The Skull starts at X 128 to run right, or at
                // X 1152 to run left, with the girl at 640 between them, and after the hit her
                // Inertia must be 1 or -1 to match the rush's direction.
                skull.Action = action.Attack_Special_2;
                skull.Special_2_Counter = 10000;
                skull.Rush_Right = right;
                skull.Position = new Vector2(right ? 128 : 1152, 560);
                run.Girl.Position.X = 640;
                yield return () => run.Girl.Hit_Counter > 0;
                Assert.Equal(right ? 1 : -1, run.Girl.Inertia);
            }
        }
    }
}
