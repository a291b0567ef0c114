/*
 * Registers TweenPosition for Lua, with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenPosition : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenPosition");
		createTypeMetatable(l,null, typeof(TweenPosition),typeof(UITweener));
	}
}
