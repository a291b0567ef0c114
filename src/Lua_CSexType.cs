/*
 * Publishes CSexType to Lua, mapping None, Male, Female and Common to 0 through 3.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CSexType : LuaObject
{
    public static void reg(IntPtr l)
    {
        getEnumTable(l, "CSexType");
        addMember(l, 0, "None");
        addMember(l, 1, "Male");
        addMember(l, 2, "Female");
        addMember(l, 3, "Common");
        LuaDLL.lua_pop(l, 1);
    }
}
