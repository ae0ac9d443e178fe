// Stand-in for the 2D Toolkit plug-in (tk2d): a sprite keeps the sprite it is set to; a scrollable area keeps its value.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public int spriteId;
    public string spriteName;

    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; spriteName = null; }
    public bool SetSprite(string name) { spriteName = name; return true; }
    public override string ToString() { return "sprite " + (spriteName ?? spriteId.ToString()); }
}

public class tk2dCamera : MonoBehaviour { }

public class tk2dUIScrollableArea : MonoBehaviour
{
    public float Value, ContentLength = 1;
    public override string ToString() { return "value " + Value; }
}
