/*
 * Registers UIScrollBar for Lua as a UISlider subtype without members of its own.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIScrollBar : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIScrollBar");
		createTypeMetatable(l,null, typeof(UIScrollBar),typeof(UISlider));
	}
}
