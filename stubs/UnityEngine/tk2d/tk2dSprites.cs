// Stand-in for 2D Toolkit's sprites (tk2dBaseSprite and kin): they hold the colour, sprite and size that the scripts set.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour { }

public class tk2dBaseSprite : MonoBehaviour
{
    public Color color = Color.white;
    public Vector3 scale = Vector3.one;
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dSlicedSprite : tk2dBaseSprite
{
    public Vector2 dimensions;
}

public class tk2dTiledSprite : tk2dBaseSprite
{
    public Vector2 dimensions;
}

public static class tk2dSystem
{
    public static string CurrentPlatform;
}
