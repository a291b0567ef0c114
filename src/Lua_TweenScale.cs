/*
 * Registers TweenScale for Lua with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenScale : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenScale");
		createTypeMetatable(l,null, typeof(TweenScale),typeof(UITweener));
	}
}
