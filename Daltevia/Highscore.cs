/*
 * Holds a ten-entry high-score table, each entry with a display string and scale, plus flags and a
 * keyboard result. score stores a name and two integers.
 */
using System;
using Microsoft.Xna.Framework;
namespace Daltevia {
  class highscore {
    public bool Active;
    public bool New;
    public bool Entered;
    public string[] Display = new string[10];
    public float[] Scale = new float[10];
    /// <summary>
    /// All ten slots start null until filled.
    /// </summary>
    public score[] Score = new score[10];
    public IAsyncResult Keyboard_Result;

    public highscore(bool active) { this.Active = active; }
  }

  public class score {
    public string Name;
    public int Score1;
    public int Score2;

    public score() { }
  }
}
