// Stand-in for the scene parts UnityEngine gives objects: AudioSource (prints what it plays), ParticleSystem,
// Renderer and MeshRenderer with one Material, BoxCollider, Sprite. Nothing renders or sounds.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Print("sound: " + name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material material { get; } = new Material();
		public Material[] materials => new[] { material };
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class Material
	{
		public Color color = Color.white;
	}

	public sealed class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public sealed class Sprite : Object { }
}
