/*
 * Registers TweenOrthoSize for Lua, with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenOrthoSize : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenOrthoSize");
		createTypeMetatable(l,null, typeof(TweenOrthoSize),typeof(UITweener));
	}
}
