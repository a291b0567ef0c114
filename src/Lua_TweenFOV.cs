/*
 * Registers TweenFOV for Lua with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenFOV : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenFOV");
		createTypeMetatable(l,null, typeof(TweenFOV),typeof(UITweener));
	}
}
