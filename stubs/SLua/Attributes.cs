// Stand-in for SLua's binding attributes over KeraLua: markers on binder lists and bound classes.
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute
    {
        public int order;

        public LuaBinderAttribute(int order)
        {
            this.order = order;
        }
    }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
public class CustomLuaClassAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.All)]
public class DoNotToLuaAttribute : Attribute
{
}
