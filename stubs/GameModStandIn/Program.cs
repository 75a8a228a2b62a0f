// Stand-in for the game with its mod (a host program, not rebuilt): creates the channels and answers the editor until Enter is pressed.
using System;
using System.IO;
using GameModStandIn;

string folder = args.Length > 0 ? args[0] : null;
using (GameMod mod = new GameMod(folder, Path.Combine(AppContext.BaseDirectory, "data.json"), Console.Out))
{
    mod.Start();
    Console.WriteLine("Game mod stand-in listening in " + mod.Folder + "; press Enter to stop.");
    Console.ReadLine();
}
