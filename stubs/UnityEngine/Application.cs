// Stand-in for UnityEngine's Application, RuntimePlatform, PlayerPrefs and Debug. The data folder
// (persistentDataPath) is the environment variable PIRATE_DOCTOR_DATA, else ./data; a test may set it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>
		/// Always Android, unlike Unity, which reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static string persistentDataPath => Path.GetFullPath(Environment.GetEnvironmentVariable("PIRATE_DOCTOR_DATA") ?? "data");

		public static void LoadLevel(int index)
		{
			Engine.RequestLevel(index);
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url: " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.QuitRequested = true;
		}

		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(persistentDataPath);
			string path = Path.Combine(persistentDataPath, filename);
			// Writes a blank image of the screen size, unlike Unity, which captures the rendered
			// frame.
			File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
			Engine.Print("screenshot: " + path);
		}
	}

	// Kept in a file in the data folder, so that they last from one start of the player to the next.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

		internal static void Reload()
		{
			values = null;
		}

		static Dictionary<string, string> Values()
		{
			if (values != null && loadedFrom == FilePath) return values;
			loadedFrom = FilePath;
			values = new Dictionary<string, string>();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
				}
			return values;
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			// The whole file is rewritten on every set, unlike Unity, which writes prefs on Save
			// or quit.
			File.WriteAllLines(FilePath, values.Select(p => p.Key + "\t" + p.Value.Replace("\n", "\\n")));
		}

		public static bool HasKey(string key) => Values().ContainsKey(key);

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values().TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values().TryGetValue(key, out string v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value ?? "");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}
	}
}
