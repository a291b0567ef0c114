// Stand-in for the Unity engine: namespaces the game names only in using lines; nothing in them is used.
namespace UnityEngine.UI
{
    internal static class Placeholder
    {
    }
}

namespace UnityEngine.SceneManagement
{
    internal static class Placeholder
    {
    }
}
