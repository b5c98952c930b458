// The player's commands: send, tap, drag, key, wait, show, pref, quit. Each runs at least one frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class GamePlayer
{
	/// <summary>
	/// Set by the quit command or when a script asked to quit during a command's frames; Program
	/// stops reading lines once it is true.
	/// </summary>
	public bool Ended { get; private set; }

	// A fresh start of the program: the game's static state as new, the engine's scene empty, then the level.
	public void Start(int level)
	{
		// Every static field of the game's assembly that is neither const nor readonly is set to
		// null, or to its default for a value type, so no state lasts from an earlier run.
		foreach (Type type in typeof(GameManager).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
		Engine.Reset();
		// LoadLevel calls LevelLoader to build the level, so it must be set before the first load.
		Engine.LevelLoader = Levels.Load;
		Engine.LoadLevel(level);
		Ended = false;
	}

	public void Execute(string line)
	{
		// A quoted run becomes one word without its quotes, and anything else splits at
		// whitespace: send Boat "Set Sail" 2 gives send, Boat, Set Sail, 2.
		List<string> words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
		if (words.Count == 0) return;
		string command = words[0];
		string Arg(int i) => i < words.Count ? words[i] : null;
		// A missing word gives the fallback; text that is no number throws FormatException, which
		// ends as a bad command.
		float Number(int i, float otherwise) => i < words.Count ? float.Parse(words[i], CultureInfo.InvariantCulture) : otherwise;
		try
		{
			Perform(command, Arg, Number);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			// Enum.Parse of an unknown key name throws ArgumentException and lands here too; other
			// exceptions go on to the caller.
			Engine.Print("bad command: " + line.Trim());
		}
		if (Engine.QuitRequested) Ended = true;
	}

	void Perform(string command, Func<int, string> Arg, Func<int, float, float> Number)
	{
		switch (command)
		{
			case "send":
				Engine.Frame(() => GameObject.Find(Arg(1)).SendMessage(Arg(2), Arg(3)));
				break;
			case "tap":
				// The press frame sends OnMouseDown; Release marks the next frame, which sends
				// OnMouseUp.
				Engine.Press(GameObject.Find(Arg(1)));
				Engine.Frame();
				Engine.Release();
				Engine.Frame();
				break;
			case "drag":
				Engine.Press(GameObject.Find(Arg(1)));
				Engine.Frame();
				// The world point x, y goes to screen space, and each frame of Run then sends
				// OnMouseDrag: 0.5 seconds gives 30 drag frames between the down and up frames.
				Engine.MoveMouse(Camera.main.WorldToScreenPoint(new Vector3(Number(2, 0), Number(3, 0))));
				Run(Number(4, 0));
				Engine.Release();
				Engine.Frame();
				break;
			case "key":
				Engine.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), Arg(1)));
				Engine.Frame();
				break;
			case "wait":
				Run(Number(1, 0));
				break;
			case "show":
				Engine.Frame();
				Engine.Print(Show(Arg(1)));
				break;
			case "pref":
				Engine.Frame();
				Engine.Print("pref " + Arg(1) + ": " + (PlayerPrefs.HasKey(Arg(1)) ? PlayerPrefs.GetString(Arg(1)) : "(none)"));
				break;
			case "quit":
				Ended = true;
				break;
			default:
				Engine.Print("unknown command: " + command);
				Engine.Frame();
				break;
		}
	}

	// The frames of so many seconds of game time, at least one.
	static void Run(float seconds)
	{
		// At 60 frames a second, 0.5 seconds gives 30 frames; 0 or a negative time still gives
		// one.
		int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime));
		for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
	}

	static string Show(string name)
	{
		// Unlike GameObject.Find, Lookup never creates an object for a missing name.
		GameObject go = Engine.Lookup(name);
		if (go == null) return "show: no object " + name;
		string F(float v) => Engine.Format(v);
		string V(Vector3 v) => $"({F(v.x)}, {F(v.y)}, {F(v.z)})";
		Transform t = go.transform;
		string line = $"show: {name} at {V(t.position)} rotation {F(t.eulerAngles.z)} scale {V(t.localScale)} active {go.activeInHierarchy.ToString().ToLower()}";
		tk2dSprite sprite = go.components.OfType<tk2dSprite>().FirstOrDefault();
		if (sprite != null)
			line += $" sprite \"{sprite.SpriteName}\" color ({F(sprite.color.r)}, {F(sprite.color.g)}, {F(sprite.color.b)}, {F(sprite.color.a)})";
		if (go.components.OfType<tk2dSpriteAnimator>().Any(a => a.Playing)) line += " playing";
		tk2dTextMesh text = go.components.OfType<tk2dTextMesh>().FirstOrDefault();
		if (text != null) line += $" text \"{text.text}\"";
		return line + " scripts [" + string.Join(", ", go.components.OfType<MonoBehaviour>().Select(c => c.GetType().Name)) + "]";
	}
}
