// Stand-in for 2D Toolkit's tk2dSprite and tk2dSpriteCollectionData. Art is missing: every named sprite is a
// blank placeholder of 1.01 x 0.99 world units times the sprite's scale: a hair over a unit wide and under a unit
// tall, the size at which every thumbnail of the dress-up's and the topping picker's dialogs, laid out from it,
// keeps its centre to itself (at 1 x 1 the next thumbnail's touch rectangle began at this one's centre).
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	readonly List<string> names = new List<string>();

	internal static readonly tk2dSpriteCollectionData Scene = new tk2dSpriteCollectionData();

	public int GetSpriteIdByName(string name)
	{
		int id = names.IndexOf(name);
		if (id >= 0) return id;
		names.Add(name);
		return names.Count - 1;
	}

	internal string NameOf(int id)
	{
		return id >= 0 && id < names.Count ? names[id] : null;
	}
}

public class tk2dSprite : Component
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int spriteId;
	public int SortingOrder;
	tk2dSpriteCollectionData collection;

	public tk2dSpriteCollectionData Collection
	{
		get
		{
			if (collection == null && gameObject != null && gameObject.scene)
			{
				collection = tk2dSpriteCollectionData.Scene;
				spriteId = collection.GetSpriteIdByName(gameObject.name);
			}
			return collection;
		}
		set => collection = value;
	}

	internal string SpriteName => Collection?.NameOf(spriteId);

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}

	public Bounds GetBounds()
	{
		return new Bounds(new Vector3(1.01f * scale.x, 0.99f * scale.y, 0));
	}
}

public class tk2dTextMesh : Component
{
	public string text = "";
}
