using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Daltevia.Tests
{
    /// <summary>
    /// Runs Game1 the way Program.Main does, with the pad stand-in, and drives it from a script.
    /// The script runs after the game's own update: each condition it yields is waited for, one
    /// check an update, and the game exits when the script ends. Every game runs in a process of
    /// its own, as the program does: MonoGame's DesktopGL does not survive a second game in one
    /// process.
    /// </summary>
    sealed class GameRun : GameComponent
    {
        const int MaxWait = 60 * 60;
        const int Finished = 0, Failed = 1, Ended = 2;

        public readonly Game1 Game1;
        public readonly VirtualGamePad Pad;
        IEnumerator<Func<bool>> steps;
        Exception failure;
        bool finished;
        int waited;

        GameRun(Game1 game, VirtualGamePad pad) : base(game)
        {
            Game1 = game;
            Pad = pad;
        }

        /// <summary>
        /// Plays the script, a static method of T taking a GameRun, in a new process. Returns
        /// true when it ran to its end, and false when the game ended first.
        /// </summary>
        public static bool Play<T>(string script)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.ArgumentList.Add(typeof(GameRun).Assembly.Location);
            start.ArgumentList.Add(typeof(T).Name + "." + script);
            using (Process process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != Finished && process.ExitCode != Ended)
                    Assert.Fail("The game failed (exit code " + process.ExitCode + "):\n" + output + error.Result);
                return process.ExitCode == Finished;
            }
        }

        static int Main(string[] args)
        {
            string[] name = args[0].Split('.');
            MethodInfo script = typeof(GameRun).Assembly.GetType(typeof(GameRun).Namespace + "." + name[0])
                .GetMethod(name[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            GameRun run;
            using (Game1 game = new Game1())
            {
                var pad = new VirtualGamePad(game);
                game.Components.Add(pad);
                run = new GameRun(game, pad);
                run.steps = ((IEnumerable<Func<bool>>)script.Invoke(null, new object[] { run })).GetEnumerator();
                game.Components.Add(run);
                game.Run();
            }
            if (run.failure != null)
            {
                Console.WriteLine(run.failure);
                return Failed;
            }
            return run.finished ? Finished : Ended;
        }

        public override void Update(GameTime gameTime)
        {
            try
            {
                if (steps.Current == null || steps.Current())
                {
                    waited = 0;
                    if (!steps.MoveNext())
                    {
                        finished = true;
                        Game.Exit();
                    }
                }
                else if (++waited > MaxWait)
                    throw new TimeoutException("a condition did not come true in " + MaxWait + " updates");
            }
            catch (Exception e)
            {
                failure = e;
                Game.Exit();
            }
        }

        public T Get<T>(string field)
        {
            return (T)Field(field).GetValue(Game1);
        }

        public void Set(string field, object value)
        {
            Field(field).SetValue(Game1, value);
        }

        public state State { get { return Get<state>("State"); } }

        public int Stage { get { return Get<int>("Stage"); } }

        public girl Girl { get { return Get<girl>("Girl"); } }

        /// <summary>A condition that comes true after the given number of updates.</summary>
        public static Func<bool> Updates(int count)
        {
            return () => --count < 0;
        }

        /// <summary>Waits for the advisory screen, starts play with A, and waits for play to show.</summary>
        public IEnumerable<Func<bool>> StartPlay()
        {
            yield return () => State == state.Advisory && Get<int>("Fade") == 0;
            Pad.Press(Buttons.A);
            yield return () => Get<state>("TargetState") == state.Play;
            Pad.Release(Buttons.A);
            yield return () => State == state.Play;
        }

        /// <summary>
        /// Starts play, moves the story to the given stage, and waits for the girl to land. Stage
        /// 35, on which tests play out of the way, waits for a boss that nothing brings on, so the
        /// story stays there with no demon coming.
        /// </summary>
        public IEnumerable<Func<bool>> StartPlayAt(int stage)
        {
            foreach (Func<bool> step in StartPlay()) yield return step;
            Set("Stage", stage);
            yield return () => Girl.Position.Y == 648;
        }

        static FieldInfo Field(string name)
        {
            FieldInfo field = typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field == null) throw new ArgumentException("Game1 has no field " + name);
            return field;
        }
    }
}
