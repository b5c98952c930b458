// The console player: does the Unity player's part for the game's scripts. Loads a level of the build
// (default 0) and reads the player's commands from standard input, one a line, until `quit` or the end.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		GamePlayer player = new GamePlayer();
		player.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!player.Ended && (line = Console.ReadLine()) != null) player.Execute(line);
		return 0;
	}
}
