// Stand-in for the Unity engine: the editor attributes the game's classes carry; they change nothing at run time.
using System;

namespace UnityEngine
{
    public sealed class ContextMenuAttribute : Attribute
    {
        public ContextMenuAttribute(string itemName)
        {
        }
    }

    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public sealed class HideInInspector : Attribute
    {
    }
}
