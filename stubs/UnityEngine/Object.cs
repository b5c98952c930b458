// Stand-in for UnityEngine's Object, Component, Behaviour and MonoBehaviour: a headless Unity 4 player.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Object's equality folds destroyed objects into null, so a script's null check also catches
	/// an object that Engine.Destroy has marked. Component reaches name, transform and the other
	/// parts through its GameObject. MonoBehaviour hands its coroutines to Engine, and Coroutine
	/// and the wait classes only carry internal state for it.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		internal bool destroying;

		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		// The first component of that type on an active object of the scene, or null.
		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components)
				.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject?.transform;

		public override string name
		{
			get => gameObject?.name;
			set { if (gameObject != null) gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public ParticleSystem particleSystem => gameObject.particleSystem;
	}

	public class Behaviour : Component
	{
		// Per-frame work of an engine part (an animator), run by the engine's frame.
		internal virtual void Tick() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal float resumeAt;
		internal bool endOfFrame;
		internal Coroutine waitFor;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame { }
}
