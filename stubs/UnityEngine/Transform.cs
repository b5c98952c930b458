// Stand-in for UnityEngine.Transform: world and local position, parent and children, scale, rotation.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 localPosition
		{
			get => local;
			set => local = value;
		}

		public Vector3 position
		{
			// A parent adds only its position: its rotation and scale are ignored, unlike Unity.
			get => parentTransform == null ? local : parentTransform.position + local;
			set => local = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(Vector3 angles)
		{
			eulerAngles += angles;
		}

		public void Translate(Vector3 translation)
		{
			position += translation;
		}
	}
}
