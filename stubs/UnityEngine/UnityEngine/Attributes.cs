// Stand-in for the game engine's editor attributes: markers only.
using System;

namespace UnityEngine
{
    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }
    public class ExecuteInEditMode : Attribute { }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
