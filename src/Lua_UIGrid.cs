/*
 * Registers UIGrid for Lua with UIWidgetContainer as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIGrid : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIGrid");
		createTypeMetatable(l,null, typeof(UIGrid),typeof(UIWidgetContainer));
	}
}
