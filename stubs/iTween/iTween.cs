// Stand-in for iTween: a component on the tweened object for each running tween (MoveTo, MoveFrom, RotateTo,
// ScaleTo, ValueTo), moving it in game time on a linear curve, looping, and sending oncomplete and onupdate.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInCirc, easeInExpo, easeOutExpo, easeInOutCubic, easeInBounce, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool running;
	float elapsed, duration;
	Vector3 from, to;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, "movefrom", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void ValueTo(GameObject target, Hashtable args) => Launch(target, "value", args);

	// The same tween again on an object running it is dropped; another of its kind replaces it.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind && !t.destroying).ToList())
		{
			if (SameArgs(running.args, args)) return;
			Engine.Remove(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	static bool SameArgs(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry e in a)
		{
			if (!b.ContainsKey(e.Key)) return false;
			object x = e.Value, y = b[e.Key];
			if (x is IConvertible && !(x is string) && y is IConvertible && !(y is string) && !(x is Enum))
			{
				if (Convert.ToDouble(x) != Convert.ToDouble(y)) return false;
			}
			else if (!Equals(x, y)) return false;
		}
		return true;
	}

	float Number(string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Target(Vector3 current)
	{
		if (args.Contains("position")) return (Vector3)args["position"];
		return new Vector3(Number("x", current.x), Number("y", current.y), Number("z", current.z));
	}

	Vector3 Current
	{
		get
		{
			switch (kind)
			{
				case "rotate": return transform.eulerAngles;
				case "scale": return transform.localScale;
				case "value": return Vector3.zero;
				default: return transform.position;
			}
		}
		set
		{
			switch (kind)
			{
				case "rotate": transform.eulerAngles = value; break;
				case "scale": transform.localScale = value; break;
				case "value": gameObject.SendMessage((string)args["onupdate"], value.x, SendMessageOptions.DontRequireReceiver); break;
				default: transform.position = value; break;
			}
		}
	}

	// A tween takes its start when it starts running.
	void Begin()
	{
		running = true;
		if (kind == "value")
		{
			from = new Vector3(Number("from", 0), 0, 0);
			to = new Vector3(Number("to", 0), 0, 0);
		}
		else if (kind == "movefrom")
		{
			to = Current;
			from = Target(to);
		}
		else
		{
			from = Current;
			to = Target(from);
		}
		object loopType = args["loopType"] ?? args["looptype"];
		loop = loopType is LoopType l ? l : loopType is string s ? (LoopType)Enum.Parse(typeof(LoopType), s) : LoopType.none;
		// Arguments such as easetype, delay and islocal are never read, so every tween starts at
		// once and runs linearly in world space, unlike iTween, which honours them.
		duration = args.Contains("speed") ? Vector3.Distance(from, to) / Number("speed", 1) : Number("time", 1);
	}

	void Update()
	{
		if (!running) Begin();
		elapsed += Engine.FrameTime;
		float p = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
		Current = Vector3.Lerp(from, to, p);
		if (p < 1) return;
		elapsed = 0;
		if (loop == LoopType.pingPong)
		{
			(from, to) = (to, from);
			return;
		}
		if (loop == LoopType.loop)
		{
			Current = from;
			return;
		}
		if (args["oncomplete"] is string message)
		{
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			target.SendMessage(message, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
		}
		Engine.Remove(this);
	}
}
