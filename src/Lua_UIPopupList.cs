/*
 * Registers UIPopupList for Lua with no bound members, below UIWidgetContainer in the type chain.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIPopupList : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPopupList");
		createTypeMetatable(l,null, typeof(UIPopupList),typeof(UIWidgetContainer));
	}
}
