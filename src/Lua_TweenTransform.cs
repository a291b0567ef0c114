/*
 * Registers TweenTransform for Lua, with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenTransform : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenTransform");
		createTypeMetatable(l,null, typeof(TweenTransform),typeof(UITweener));
	}
}
