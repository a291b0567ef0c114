/*
 * Publishes the EStateType values 0 to 4 as named Lua enum members, then pops one value off the
 * Lua stack.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EStateType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"EStateType");
		addMember(l,0,"PreLoad");
		addMember(l,1,"Login");
		addMember(l,2,"Initial");
		addMember(l,3,"PreMatch");
		addMember(l,4,"Match");
		LuaDLL.lua_pop(l, 1);
	}
}
