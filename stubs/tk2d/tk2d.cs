// Stand-in for the 2D Toolkit plug-in's components that the game uses: tk2dTextMesh (text and
// Commit), tk2dSprite (a sprite picked from its collection by id or name, scale, colour) and
// tk2dSpriteCollectionData (the sprite names). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	/// <summary>Puts the text on the mesh; nothing is drawn here.</summary>
	public void Commit() { }
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
	public List<string> spriteNames = new List<string>();
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Vector3 scale = Vector3.one;
	public Color color = Color.white;

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
	/// <summary>Picks the sprite by its name in the collection; an unknown name leaves it as it was.</summary>
	public void SetSprite(string spriteName)
	{
		int id = Collection.spriteNames.IndexOf(spriteName);
		if (id >= 0) spriteId = id;
	}
}
