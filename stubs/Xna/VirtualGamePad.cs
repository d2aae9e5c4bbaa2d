// Stand-in for the Xbox 360 pad, which no machine here has. When the game initialises it attaches
// an SDL virtual game controller in the SDL2 library MonoGame has loaded, so MonoGame reports it as
// an ordinary connected GamePad, and every update it sets that pad's buttons and left stick from the
// keyboard and from what a caller holds through Press, Release and LeftStick.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public class VirtualGamePad : GameComponent
    {
        const string Sdl = "libSDL2-2.0.so.0";
        const int GameControllerType = 1, Axes = 6, ButtonCount = 15;

        // SDL's game controller numbering: the virtual pad is mapped button n to this order.
        static readonly Buttons[] order =
        {
            Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
            Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        static readonly Dictionary<Buttons, Keys> keys = new Dictionary<Buttons, Keys>
        {
            { Buttons.A, Keys.A }, { Buttons.B, Keys.B }, { Buttons.X, Keys.X }, { Buttons.Y, Keys.Y },
            { Buttons.Start, Keys.Enter }, { Buttons.Back, Keys.Escape },
            { Buttons.DPadUp, Keys.Up }, { Buttons.DPadDown, Keys.Down },
            { Buttons.DPadLeft, Keys.Left }, { Buttons.DPadRight, Keys.Right }
        };

        readonly HashSet<Buttons> held = new HashSet<Buttons>();
        IntPtr joystick;

        public VirtualGamePad(Game game) : base(game) { }

        /// <summary>The left stick a caller holds, XNA's way: X right, Y up, each -1 to 1.</summary>
        public Vector2 LeftStick { get; set; }

        /// <summary>Holds a button until Release.</summary>
        public void Press(Buttons button) { held.Add(button); }

        public void Release(Buttons button) { held.Remove(button); }

        public override void Initialize()
        {
            int index = SDL_JoystickAttachVirtual(GameControllerType, Axes, ButtonCount, 0);
            if (index < 0) throw new InvalidOperationException("SDL could not attach the virtual pad: " + Marshal.PtrToStringAnsi(SDL_GetError()));
            joystick = SDL_JoystickOpen(index);
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keyboard = Keyboard.GetState();
            for (int b = 0; b < order.Length; b++)
            {
                Keys key;
                bool down = held.Contains(order[b]) || keys.TryGetValue(order[b], out key) && keyboard.IsKeyDown(key);
                SDL_JoystickSetVirtualButton(joystick, b, (byte)(down ? 1 : 0));
            }

            Vector2 stick = LeftStick;
            if (keyboard.IsKeyDown(Keys.Left)) stick.X = -1;
            if (keyboard.IsKeyDown(Keys.Right)) stick.X = 1;
            if (keyboard.IsKeyDown(Keys.Up)) stick.Y = 1;
            if (keyboard.IsKeyDown(Keys.Down)) stick.Y = -1;
            // SDL's stick Y grows downwards; XNA's grows upwards.
            SDL_JoystickSetVirtualAxis(joystick, 0, (short)(MathHelper.Clamp(stick.X, -1, 1) * short.MaxValue));
            SDL_JoystickSetVirtualAxis(joystick, 1, (short)(-MathHelper.Clamp(stick.Y, -1, 1) * short.MaxValue));
            base.Update(gameTime);
        }

        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern IntPtr SDL_GetError();
    }
}
