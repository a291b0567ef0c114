/*
 * Registers UIRichLabel for Lua as a UILabel subtype with no own members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIRichLabel : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIRichLabel");
		createTypeMetatable(l,null, typeof(UIRichLabel),typeof(UILabel));
	}
}
