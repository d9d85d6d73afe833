// Stand-in for 2D Toolkit's sprite parts (a paid asset no registry serves): a sprite keeps the name
// it now shows, an animator is only switched on or off.
using UnityEngine;

public class tk2dSprite : Component
{
	public string spriteName = "";
	public void SetSprite(string name) => spriteName = name;
}

public class tk2dSpriteAnimator : Behaviour { }
