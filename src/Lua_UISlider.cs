/*
 * Registers UISlider under UIProgressBar, so Lua reaches its value through that base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UISlider : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISlider");
		createTypeMetatable(l,null, typeof(UISlider),typeof(UIProgressBar));
	}
}
