// Stand-in for 2D Toolkit (tk2d): sprites, the clipped sprite, the sprite animator and the button.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }
	public void Play() { Playing = true; }
	public void Stop() { Playing = false; }
}

// A click on the button's collider, while the button is enabled, sends its message (with its argument, where one is set) to its target.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName, messageArgument);
	}
}
