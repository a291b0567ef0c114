// Stand-in for SLua's LuaInterface layer (native callback type and stack helper) over KeraLua.
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaDLL
    {
        public static void lua_pop(IntPtr l, int n)
        {
            KeraLua.Lua.FromIntPtr(l).Pop(n);
        }

        public static int lua_gettop(IntPtr l)
        {
            return KeraLua.Lua.FromIntPtr(l).GetTop();
        }
    }
}
