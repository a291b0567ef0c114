/*
 * Registers TweenWidth for Lua with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenWidth : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenWidth");
		createTypeMetatable(l,null, typeof(TweenWidth),typeof(UITweener));
	}
}
