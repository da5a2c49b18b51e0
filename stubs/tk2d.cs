// Stand-in for 2D Toolkit's sprite and button: the art is not in the project, so each sprite's
// collection starts empty and a name it does not hold yet is added as a blank placeholder.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : Behaviour {
	public Color color = new Color(1, 1, 1, 1);
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	int spriteId = -1;

	public void SetSprite (int newSpriteId) {
		spriteId = newSpriteId;
	}

	// The name of the sprite shown, for the host to read; the scene's own sprite until one is set.
	public string CurrentSpriteName {
		get { return spriteId < 0 ? "(as built)" : Collection.spriteNames[spriteId]; }
	}
}

public class tk2dSpriteCollectionData {
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName (string name) {
		if (!spriteNames.Contains(name)) spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}
}

public class tk2dButton : Behaviour {
}
