using Microsoft.Xna.Framework;

namespace Daltevia {
  /// <summary>
  /// The main class.
  /// </summary>
  static class Program {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    static void Main(string[] args) {
      // The using block disposes the game once Run returns.
      using (Game1 game = new Game1()) {
        // VirtualGamePad stands in for the Xbox 360 pad: it attaches a virtual pad driven by the keyboard.
        game.Components.Add(new VirtualGamePad(game));
        game.Run();
      }
    }
  }
}
