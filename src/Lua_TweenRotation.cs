/*
 * Registers TweenRotation for Lua, with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenRotation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenRotation");
		createTypeMetatable(l,null, typeof(TweenRotation),typeof(UITweener));
	}
}
