/*
 * Exposes CAvatarPartType to Lua as an enum table whose integer values follow the C# numbering.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CAvatarPartType : LuaObject
{
    public static void reg(IntPtr l)
    {
        getEnumTable(l, "CAvatarPartType");
        addMember(l, 0, "None");
        addMember(l, 1, "Skeleton");
        addMember(l, 2, "Body");
        addMember(l, 2, "Body");
        addMember(l, 3, "PartEnd");
        addMember(l, 3, "PartEnd");
        addMember(l, 4, "HairLink");
        addMember(l, 4, "HairLink");
        addMember(l, 5, "FaceLink");
        addMember(l, 6, "BackLink");
        addMember(l, 7, "HelmetLink");
        // All has no entry of its own; in Lua its value 8 is reachable only as ShoseLink.
        addMember(l, 8, "ShoseLink");
        addMember(l, 8, "ShoseLink");
        addMember(l, 9, "Count");
        LuaDLL.lua_pop(l, 1);
    }
}
