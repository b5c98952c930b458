// Plays levels through the player's own level table and commands, on a data folder of the test's own.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static string NewDataFolder()
	{
		// A new folder for each call, so runs share prefs only when they pass the same folder.
		string folder = Path.Combine(Path.GetTempPath(), "pirate-doctor-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	// A data folder after the game's first start (level 0 up to the main menu).
	public static string FirstStart()
	{
		string data = NewDataFolder();
		Level(data, 0, "wait 12");
		return data;
	}

	// The game's own unlock of Character 3 and the nail colours: the first start, then three Facebook shares from
	// Character 1's final screen.
	public static string Shared()
	{
		string data = FirstStart();
		Level(data, 8, "send FinalSceneObject FacebookButtonUp", "send FinalSceneObject CallFBInit", "wait 1",
			"send FinalSceneObject CallFBInit", "wait 1", "send FinalSceneObject CallFBInit", "wait 1");
		return data;
	}

	public static string Level(int level, params string[] commands)
	{
		return Level(NewDataFolder(), level, commands);
	}

	public static string Level(string dataFolder, int level, params string[] commands)
	{
		// The player reads its data folder from this variable, where prefs and screenshots live.
		Environment.SetEnvironmentVariable("PIRATE_DOCTOR_DATA", dataFolder);
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// Console.Out is process-wide, which is why parallel test runs are turned off.
		Console.SetOut(output);
		try
		{
			GamePlayer player = new GamePlayer();
			player.Start(level);
			foreach (string command in commands)
			{
				// Commands after the game has ended, for example by quitting, are skipped.
				if (player.Ended) break;
				player.Execute(command);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		// Newlines are normalised so that checks such as "level 10\nlevel 10" hold on every
		// platform.
		return output.ToString().Replace("\r\n", "\n");
	}

	// The lines in this order in the output, others between them.
	public static void InOrder(string output, params string[] lines)
	{
		int at = 0;
		foreach (string line in lines)
		{
			int found = output.IndexOf(line, at, StringComparison.Ordinal);
			Assert.True(found >= 0, $"missing, or out of order: {line}\n--- output ---\n{output}");
			// The next search begins after this match, so a line named twice must occur twice.
			at = found + line.Length;
		}
	}
}
