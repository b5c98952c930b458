// Stand-in for UnityEngine.GameObject: named objects of the running scene with their components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		// The parts a scene gives its objects: the first GetComponent of one of these adds it.
		static readonly Type[] sceneParts =
		{
			typeof(AudioSource), typeof(Renderer), typeof(Camera), typeof(ParticleSystem), typeof(BoxCollider),
			typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(tk2dTextMesh)
		};

		internal readonly List<Component> components = new List<Component>();
		internal bool scene;
		internal bool keep;
		bool active = true;

		public Transform transform { get; }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool sceneObject)
		{
			this.name = name;
			scene = sceneObject;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// Only sets the flag: no OnEnable or OnDisable is called, unlike Unity.
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			return type == null ? null : AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
				if (!components.Any(c => required.type.IsInstanceOfType(c)))
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour) Engine.Call(behaviour, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			// A scene object that lacks one of the scene parts gets it added here, unlike Unity,
			// which returns null.
			if (scene && sceneParts.Contains(typeof(T))) return AddComponent(typeof(T)) as T;
			return null;
		}

		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = Engine.FindMethod(script.GetType(), methodName, value != null);
				if (method == null) continue;
				received = true;
				object[] args = method.GetParameters().Length == 0 ? null
					: new[] { Engine.ConvertArg(value, method.GetParameters()[0].ParameterType) };
				Engine.Invoke(script, method, args);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Print($"error: SendMessage {methodName} has no receiver! ({name})");
		}

		public static GameObject Find(string name)
		{
			GameObject found = null;
			bool exists = false;
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || go.name != name) continue;
				exists = true;
				if (go.activeInHierarchy) { found = go; break; }
			}
			// With no object of that name, one is created, unlike Unity, which returns null.
			if (found == null && !exists) found = new GameObject(name, true);
			return found;
		}
	}
}
