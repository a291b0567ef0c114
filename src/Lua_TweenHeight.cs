/*
 * Registers TweenHeight for Lua, with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenHeight : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenHeight");
		createTypeMetatable(l,null, typeof(TweenHeight),typeof(UITweener));
	}
}
