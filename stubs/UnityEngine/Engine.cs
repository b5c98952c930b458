// The headless player loop of the engine stand-in: frames at 60 a second, Start and Update, coroutines,
// mouse events, Destroy at the frame's end and level loads. Not a Unity API: the console player drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Object> destroyQueue = new List<Object>();
		static List<Action> nextFrame = new List<Action>();
		static int? pendingLevel;
		static GameObject pressed;
		static bool pressStarted, releaseNow;

		internal static float time;

		// Builds level n of the build into the empty scene: the console player's level table.
		public static Action<int> LevelLoader;
		public static bool QuitRequested { get; internal set; }

		public static void Print(string line)
		{
			Console.Out.WriteLine(line);
		}

		internal static string Format(float value)
		{
			return (Math.Abs(value) < 0.0005f ? 0f : value).ToString("0.###", CultureInfo.InvariantCulture);
		}

		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			nextFrame.Clear();
			pendingLevel = null;
			pressed = null;
			pressStarted = releaseNow = false;
			time = 0;
			QuitRequested = false;
			Input.Reset();
			PlayerPrefs.Reload();
			AdsHandler.Reset();
			FB.Reset();
		}

		// A scene's object: it has the parts a scene gives it.
		public static GameObject SceneObject(string name, Vector3 position = default)
		{
			GameObject go = new GameObject(name, true);
			go.transform.position = position;
			return go;
		}

		// The object of that name, active first, without making one.
		public static GameObject Lookup(string name)
		{
			List<GameObject> named = objects.Where(o => !o.destroyed && o.name == name).ToList();
			return named.FirstOrDefault(o => o.activeInHierarchy) ?? named.FirstOrDefault();
		}

		public static void LoadLevel(int level)
		{
			foreach (GameObject go in objects.ToList())
				if (!go.transform.root.gameObject.keep) Remove(go);
			Print("level " + level);
			LevelLoader?.Invoke(level);
		}

		internal static void RequestLevel(int level)
		{
			pendingLevel = level;
		}

		public static void Press(GameObject target)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
			pressed = target;
			pressStarted = true;
			Input.buttonDown = Input.buttonHeld = true;
		}

		public static void MoveMouse(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
		}

		public static void Release()
		{
			releaseNow = true;
			Input.buttonHeld = false;
			Input.buttonUp = true;
		}

		public static void HoldKey(KeyCode key)
		{
			Input.keys.Add(key);
		}

		internal static void Later(Action action)
		{
			nextFrame.Add(action);
		}

		// One frame: Start of new scripts, the input (mouse events and what the player sends), Update,
		// coroutines, then Destroy and a level asked for.
		public static void Frame(Action input = null)
		{
			// Game time grows by exactly one sixtieth of a second each frame, unlike Unity, where
			// frame time follows the real clock.
			time += FrameTime;
			List<Action> due = nextFrame;
			nextFrame = new List<Action>();
			foreach (Action action in due) Guard(action);

			List<Behaviour> live = objects.Where(o => !o.destroyed && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<Behaviour>()).ToList();
			foreach (MonoBehaviour script in live.OfType<MonoBehaviour>())
			{
				if (script.started || script.destroyed) continue;
				script.started = true;
				Call(script, "Start");
			}

			if (input != null) Guard(input);
			if (pressed != null)
			{
				// Mouse messages go straight to the pressed object's scripts with no collider
				// test, unlike Unity, which sends them to the collider under the mouse.
				if (pressStarted) SendMouse("OnMouseDown");
				else if (!releaseNow) SendMouse("OnMouseDrag");
				if (releaseNow) { SendMouse("OnMouseUp"); pressed = null; }
			}

			foreach (Behaviour part in live)
			{
				if (part.destroyed || !part.gameObject.activeInHierarchy) continue;
				if (part is MonoBehaviour script) { if (script.started) Call(script, "Update"); }
				else Guard(part.Tick);
			}

			foreach (Coroutine c in coroutines.ToList())
				if (!c.endOfFrame && c.waitFor == null && time >= c.resumeAt - 0.0001f) Resume(c);
			foreach (Coroutine c in coroutines.ToList())
				if (c.endOfFrame) { c.endOfFrame = false; Resume(c); }
			foreach (Coroutine c in coroutines.ToList())
				if (c.waitFor != null && c.waitFor.done) { c.waitFor = null; Resume(c); }

			foreach (Object o in destroyQueue.ToList()) Remove(o);
			destroyQueue.Clear();

			pressStarted = releaseNow = false;
			Input.EndFrame();

			if (pendingLevel is int level)
			{
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		static void SendMouse(string message)
		{
			foreach (MonoBehaviour script in pressed.components.OfType<MonoBehaviour>().ToList())
				if (!script.destroyed) Call(script, message);
		}

		internal static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			obj.destroying = true;
			destroyQueue.Add(obj);
		}

		// Takes an object, with its children, or a component out of the scene now.
		internal static void Remove(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
				go.transform.parent?.children.Remove(go.transform);
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component component && component.gameObject != null)
				component.gameObject.components.Remove(component);
		}

		internal static MethodInfo FindMethod(Type type, string name, bool withArgument)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo[] methods = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				MethodInfo method = methods.FirstOrDefault(m => m.GetParameters().Length == (withArgument ? 1 : 0)) ?? methods.FirstOrDefault();
				if (method != null) return method;
			}
			return null;
		}

		internal static object ConvertArg(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		// Calls a message of a script with no argument, if it has one; a coroutine runs as one.
		internal static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = FindMethod(script.GetType(), name, false);
			if (method != null && method.GetParameters().Length == 0) Invoke(script, method, null);
		}

		internal static void Invoke(MonoBehaviour script, MethodInfo method, object[] args)
		{
			object result = null;
			Guard(() => result = method.Invoke(script, args));
			if (result is IEnumerator routine) StartCoroutine(script, routine);
		}

		// An exception in a script is printed as Unity logs it, and the frame goes on.
		internal static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				System.Diagnostics.StackFrame frame = new System.Diagnostics.StackTrace(e).GetFrames()
					.FirstOrDefault(f => f.GetMethod()?.DeclaringType?.Assembly.GetName().Name is string a && a != "Stubs" && !a.StartsWith("System"));
				MethodBase where = frame?.GetMethod();
				Print($"{e.GetType().Name}: {e.Message}" + (where == null ? "" : $" ({where.DeclaringType?.Name}.{where.Name})"));
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			if (c.owner.destroyed || (c.owner.gameObject != null && c.owner.gameObject.destroyed))
			{
				Finish(c);
				return;
			}
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more = false;
				Guard(() => more = top.MoveNext());
				if (!more) { c.stack.Pop(); continue; }
				switch (top.Current)
				{
					case WaitForSeconds wait: c.resumeAt = time + wait.seconds; return;
					case WaitForEndOfFrame _: c.endOfFrame = true; return;
					case Coroutine other: if (!other.done) { c.waitFor = other; return; } continue;
					case IEnumerator nested: c.stack.Push(nested); continue;
					default: c.resumeAt = time + FrameTime / 2; return;
				}
			}
			Finish(c);
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			coroutines.Remove(c);
		}
	}
}
