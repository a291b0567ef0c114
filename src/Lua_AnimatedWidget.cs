/*
 * Exposes AnimatedWidget to Lua through SLua: a type table plus a metatable based on
 * MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_AnimatedWidget : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimatedWidget");
		createTypeMetatable(l,null, typeof(AnimatedWidget),typeof(UnityEngine.MonoBehaviour));
	}
}
