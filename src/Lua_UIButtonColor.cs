/*
 * Registers UIButtonColor for Lua, with UIWidgetContainer as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIButtonColor : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonColor");
		createTypeMetatable(l,null, typeof(UIButtonColor),typeof(UIWidgetContainer));
	}
}
