// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices, which MonoGame lacks. On the Xbox these
// are the system's services (the Guide, signed-in profiles, the Marketplace); here the Guide's
// message boxes and keyboard prompts are asked on the console, every pad has one local profile,
// and the Marketplace answers unpaid. Only the members the game calls are here.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Each Guide prompt runs as a long-running task that blocks on Console.In, so the game keeps
    /// updating while it waits. The End methods cast that task back from the IAsyncResult,
    /// IsVisible follows it, and the callback runs as its continuation.
    /// </summary>
    public enum MessageBoxIcon { None, Error, Warning, Alert }

    public enum NotificationPosition
    {
        TopLeft, TopCenter, TopRight, CenterLeft, Center, CenterRight, BottomLeft, BottomCenter, BottomRight
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        static Task prompt;

        /// <summary>True while a message box or keyboard prompt waits for its answer.</summary>
        public static bool IsVisible { get { return prompt != null && !prompt.IsCompleted; } }

        /// <summary>The Marketplace stand-in answers unpaid. Only a test may set it otherwise.</summary>
        public static bool IsTrialMode { get; set; } = true;

        public static NotificationPosition NotificationPosition { get; set; }

        /// <summary>
        /// In XNA, focusButton picks the highlighted button; this stub ignores it, and it ignores
        /// player too.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text,
            IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            var names = new List<string>(buttons);
            return Ask(() =>
            {
                Console.WriteLine("[" + icon + "] " + title + ": " + text);
                for (int i = 0; i < names.Count; i++) Console.WriteLine("  " + i + ": " + names[i]);
                Console.WriteLine("Type a button's number and Enter:");
                int chosen;
                string line = Console.In.ReadLine();
                if (line != null && int.TryParse(line.Trim(), out chosen) && chosen >= 0 && chosen < names.Count)
                    return (int?)chosen;
                return null;
            }, callback, state);
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return ((Task<int?>)result).Result;
        }

        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description,
            string defaultText, AsyncCallback callback, object state)
        {
            return Ask(() =>
            {
                Console.WriteLine(title + ": " + description + " [" + defaultText + "]");
                string line = Console.In.ReadLine();
                if (line == null) return null;
                return line.Length == 0 ? defaultText : line;
            }, callback, state);
        }

        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return ((Task<string>)result).Result;
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("The Marketplace is not here: nothing was bought, and the game stays in trial mode.");
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("Profiles are local here: every pad is signed in as " + Environment.UserName + ".");
        }

        static Task<T> Ask<T>(Func<T> question, AsyncCallback callback, object state)
        {
            // XNA throws GuideAlreadyVisibleException here; this stub throws
            // InvalidOperationException.
            if (IsVisible) throw new InvalidOperationException("The Guide is already showing a prompt.");
            var task = Task.Factory.StartNew(s => question(), state, TaskCreationOptions.LongRunning);
            if (callback != null) task.ContinueWith(t => callback(t));
            prompt = task;
            return task;
        }
    }

    public class Gamer
    {
        static readonly SignedInGamerCollection signedIn = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers { get { return signedIn; } }

        public string Gamertag { get; protected set; }
    }

    public class SignedInGamerCollection
    {
        readonly Dictionary<PlayerIndex, SignedInGamer> gamers = new Dictionary<PlayerIndex, SignedInGamer>();

        public SignedInGamer this[PlayerIndex index]
        {
            get
            {
                SignedInGamer gamer;
                // This stub makes a profile for any pad, connected or not, the first time it is
                // asked for; XNA gives null for a pad that nobody is signed in on.
                if (!gamers.TryGetValue(index, out gamer)) gamers[index] = gamer = new SignedInGamer(Environment.UserName);
                return gamer;
            }
        }
    }

    /// <summary>A local profile: not a guest, not signed in to LIVE, not allowed to buy.</summary>
    public class SignedInGamer : Gamer
    {
        internal SignedInGamer(string gamertag) { Gamertag = gamertag; }

        public bool IsGuest { get { return false; } }

        public bool IsSignedInToLive { get { return false; } }

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get { return false; } }
    }
}
