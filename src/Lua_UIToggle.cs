/*
 * Registers UIToggle for Lua as a UIWidgetContainer subtype with no own members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIToggle : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggle");
		createTypeMetatable(l,null, typeof(UIToggle),typeof(UIWidgetContainer));
	}
}
