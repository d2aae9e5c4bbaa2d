/*
 * Holds a pending message box for a player: whether it was requested and shown, the asynchronous
 * result, title, text, button labels and icon.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
namespace Daltevia {
  class error {
    public PlayerIndex Player;
    public bool Requested;
    public bool Show;
    public bool No_Load;
    public IAsyncResult Result;
    public string Title;
    public string Text;
    public List<string> Buttons;
    public MessageBoxIcon Alert;

    public error() { }
  }
}
