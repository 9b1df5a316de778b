/*
 * Entry point: creates the game, runs its loop, and disposes it on exit.
 */
using System;

namespace ProjektStatki
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            using (var game = new Game1())
                game.Run();
        }
    }
}
