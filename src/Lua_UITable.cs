/*
 * Registers UITable for Lua under UIWidgetContainer, binding no members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UITable : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITable");
		createTypeMetatable(l,null, typeof(UITable),typeof(UIWidgetContainer));
	}
}
