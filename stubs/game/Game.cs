// Stand-in for the game client: writes the arguments it was started with to game.log beside it
// and exits. The launcher names it with backslashes, which Mono keeps in the assembly's location.
using System;
using System.IO;

static class Game
{
    static void Main(string[] args)
    {
        string self = typeof(Game).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(self), "game.log"), string.Join(" ", args) + Environment.NewLine);
    }
}
