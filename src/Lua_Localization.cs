/*
 * Registers the Localization type for Lua without a constructor or members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Localization : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Localization");
		createTypeMetatable(l,null, typeof(Localization));
	}
}
