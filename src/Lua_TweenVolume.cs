/*
 * Registers TweenVolume for Lua, with UITweener as its base and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_TweenVolume : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenVolume");
		createTypeMetatable(l,null, typeof(TweenVolume),typeof(UITweener));
	}
}
