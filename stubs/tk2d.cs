// Stand-in for 2D Toolkit (tk2d), the sprite library: the sprite, animator and button parts that
// the scripts use, with nothing drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public int SortingOrder;
    public Color color = new Color(1f, 1f, 1f, 1f);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public void Play()
    {
        print("animate " + name);
    }
}

/// <summary>The scene sets the target and the message; the example makes the clicks.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    public void Click()
    {
        if (enabled)
            targetObject.SendMessage(messageName);
    }
}
