// Stand-in for the other classes that only the Lua binders name (SLua/BindCustom.cs) and that neither the game nor
// another stand-in holds: Unity's standard image effects, SLua's sample classes, the TapDB SDK and the Lua
// framework's own classes. Bare, so that their type tables can register.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class PostEffectsBase : MonoBehaviour
    {
    }

    public class BlurOptimized : PostEffectsBase
    {
    }
}

namespace Event
{
    public class CreateRenderTextureUI
    {
    }

    public class UIManager
    {
    }
}

public class BaseBehaviour : MonoBehaviour
{
}

public class FLEventDispatcherMono : MonoBehaviour
{
}

public class LuaBehaviour : MonoBehaviour
{
}

public class LuaUIBehaviour : LuaBehaviour
{
}

public class LuaWorker
{
}

public class CutSceneRoleData
{
}

public class Custom
{
}

public class Deleg
{
}

public class HelloWorld
{
}

public class TapDBPlugin
{
}

public class ResourceID
{
}

public class NetUtil
{
}
