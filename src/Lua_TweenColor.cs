/*
 * Registers TweenColor for Lua with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenColor : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenColor");
		createTypeMetatable(l,null, typeof(TweenColor),typeof(UITweener));
	}
}
